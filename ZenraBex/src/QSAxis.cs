using System;
using System.Windows.Forms;
using SysDataVis = System.Windows.Forms.DataVisualization.Charting;
using Zedg = ZedGraph;

namespace ZenraBex
{
    /// <summary>
    /// Holds axis limits in three sets (current, auto, fixed), each with a linear and a log
    /// variant, plus defaults. A MinLog of -1 marks a log minimum not yet set, since a real log
    /// minimum is always positive. Each public method exists twice with the same rules, once for an
    /// MSChart axis and once for a ZedGraph axis.
    /// </summary>
    public class QSAxis
    {
        public double Max;
        public double Min;
        public double Interval;
        public double MaxLog;
        public double MinLog = -1.0;
        public double AutoMax;
        public double AutoMin;
        public double AutoInterval;
        public double AutoMaxLog;
        public double AutoMinLog = -1.0;
        public double FixedMax;
        public double FixedMin;
        public double FixedInterval;
        public double FixedMaxLog;
        public double FixedMinLog = -1.0;
        public double MaxDefault;
        public double MinDefault;
        public double IntervalDefault;

        /// <summary>
        /// Only the defaults are set. The current, auto and fixed values start at 0, and the MinLog
        /// fields start at -1.
        /// </summary>
        public QSAxis(double maxDefault, double minDefault, double intervalDefault)
        {
            MaxDefault = maxDefault; ;
            MinDefault = minDefault;
            IntervalDefault = intervalDefault;
        }

        #region MSChart axis methods

        /// <summary>
        /// A range under about one decade counts as narrow: min 0 with max up to 10, or |max| at
        /// most ten times |min|. So 2 to 15 is narrow (15 ≤ 20), while 1 to 100 is not. Narrow
        /// ranges get minor grid and ticks; wide ones lose them.
        /// </summary>
        public static void UpdateAxisMinorGridAndTick(SysDataVis.Axis axis)
        {
            axis.MinorTickMark.Interval = 1;
            axis.MinorGrid.Interval = 1;

            bool axisScaleIsNarrow = false;
            double axisMax = axis.Maximum;
            double axisMin = axis.Minimum;
            if (axisMin == 0.0)
            {
                if (axisMax <= 10)
                    axisScaleIsNarrow = true;
            }
            else
            {
                if (Math.Abs(axisMax) <= 10 * Math.Abs(axisMin))
                    axisScaleIsNarrow = true;
            }

            if (axisScaleIsNarrow == true)
            {
                // Create small tick marks
                axis.LabelStyle.Enabled = true;
                // Every major interval is zeroed so none keeps a value from an earlier linear
                // setting.
                axis.Interval = 0;
                axis.LabelStyle.Interval = 0;
                axis.LabelStyle.IntervalOffset = 0;
                axis.MajorGrid.Interval = 0;
                axis.MajorTickMark.Interval = 0;
                axis.LabelStyle.Format = "G7";
                axis.MinorGrid.Enabled = true;
                axis.MinorTickMark.Enabled = true;
                
            }
            else
            {
                axis.LabelStyle.Enabled = true;
                axis.LabelStyle.Interval = 0;
                axis.LabelStyle.IntervalOffset = 0;
                axis.MajorGrid.Interval = 0;
                axis.MajorTickMark.Interval = 0;

                // Disable minor gridsand tick marks.
                axis.MinorGrid.Enabled = false;
                axis.MinorTickMark.Enabled = false;
            }
        }

        /// <summary>
        /// Updates an axis with a max-value, min-value, and interval value.
        /// This method will disable the MinorTickMark and MinorGrid lines only if you are NOT using
        /// a log scale. If you use a log scale, the MinorTickMark and MinorGrid lines will appear, 
        /// but you will need to set the Interval and IntervalOffset to get the kind of MinorTickMark 
        /// and MinorGrid lines you desire.
        /// </summary>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        /// <param name="maxVal">The max value on the axis</param>
        /// <param name="minVal">The min value on the axis</param>
        /// <param name="intervalVal">The interval size of the axis</param>
        public static void UpdateAxis(SysDataVis.Axis axis, double maxVal, double minVal, double intervalVal, double maxValLog, double minValLog)
        {
            // Every value gets the 5-significant-figure rounding used throughout this class.
            double axisMax = MathHelper.RoundToSignificantFigures((double)maxVal, 5);
            double axisMin = MathHelper.RoundToSignificantFigures((double)minVal, 5);
            double axisInterval = MathHelper.RoundToSignificantFigures((double)intervalVal, 5);

            double axisMaxLog = MathHelper.RoundToSignificantFigures((double)maxValLog, 5);
            double axisMinLog = MathHelper.RoundToSignificantFigures((double)minValLog, 5);

            // A log axis cannot start at 0, so a zero minimum becomes 0.01.
            if (axisMinLog == 0.0)
            {
                axisMinLog = 0.01;
            }

            // Not using a log scale
            if (!axis.IsLogarithmic)
            {
                axis.Minimum = axisMin;
                axis.Maximum = axisMax;
                axis.MajorTickMark.Interval = axis.MajorGrid.Interval = axis.LabelStyle.Interval = axis.Interval = axisInterval;
                // Linear axes always show major ticks and grid, never minor ones. The offsets and
                // interval types are reset so that no earlier setting shifts the labels.
                axis.MinorTickMark.Enabled = axis.MinorGrid.Enabled = false;
                axis.MajorTickMark.Enabled = axis.MajorGrid.Enabled = true;
                axis.MajorTickMark.IntervalOffset = axis.MajorGrid.IntervalOffset = axis.LabelStyle.IntervalOffset = 0;
                axis.LabelStyle.IntervalType = axis.MajorTickMark.IntervalType = axis.MajorGrid.IntervalType = SysDataVis.DateTimeIntervalType.Auto; // Default
                axis.LabelStyle.IntervalOffsetType = axis.MajorTickMark.IntervalOffsetType = axis.MajorGrid.IntervalOffsetType  = SysDataVis.DateTimeIntervalType.Auto; // Default

                return;
            }
            // Using a log scale
            else
            {
                axis.Minimum = axisMinLog;
                axis.Maximum = axisMaxLog;
                // After the step above the minimum is never 0. The unset marker -1 becomes 0.01
                // and anything else is floored at 1e-10, so -5 becomes 1e-10.
                if (axisMinLog == -1)
                    axis.Minimum = Math.Max(0.01, axis.Minimum);
                else axis.Minimum = Math.Max(1e-10, axis.Minimum);
                axis.Interval = 0;
                UpdateAxisMinorGridAndTick(axis);
            }
        }

        /// <summary>
        /// Makes adjustments to the max, min, and interval values of the axis
        /// so the appearance is better.  Makes certain adjustments depending on
        /// whether the axis is using a log scale or a linear scale.
        /// </summary>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        public static void FixForYAxisLogScaleBug(SysDataVis.Axis axis)
        {
            // On a log axis only the label format changes; the limits are untouched. Linear axes
            // get G7 labels with the end label visible.
            if (axis.IsLogarithmic)
            {
                double axisMin = axis.Minimum;
                double axisMax = axis.Maximum;

                // Fixed 16-decimal text with trailing zeros trimmed measures how many digits a
                // value needs. Example: min 0.125 gives "0.125" (length 5) and max 10 gives "10."
                // (length 3). The fraction 0.125 gives 3 decimals, so the format becomes "0.000".
                // An integer minimum yields 0 decimals and falls through to G7.
                int minForm = axisMin.ToString("0.0000000000000000").TrimEnd(new char[] { '0' }).Length;
                int maxForm = axisMax.ToString("0.0000000000000000").TrimEnd(new char[] { '0' }).Length;
                int decPlaces = (((axisMin % 1.0).ToString("0.0000000000000000").TrimEnd(new char[] { '0' }).Length) - 2);

                // Scientific labels are used when either end lies outside 1e-4 to 1e4, or when the
                // range spans more than four decades. Min 0.001 with max 100000 gives a log10 of
                // 5, which is over 4.
                if(Math.Abs(Math.Log10(axisMin)) > 4 || Math.Abs(Math.Log10(axisMax)) > 4 || Math.Log10(axisMax) - Math.Log10(axisMin) > 4){
                    axis.LabelStyle.Format = "0.0##E+00";
                }
                else if (minForm > maxForm && decPlaces > 0)
                {
                    string format = "0.";
                    for (int i = 0; i < decPlaces; ++i) format += "0";

                    axis.LabelStyle.Format = format;
                }
                else
                {
                    axis.LabelStyle.Format = "G7";
                }


            }
            else
            {
                axis.LabelStyle.IsEndLabelVisible = true;
                axis.LabelStyle.Format = "G7";
            }
        }

        /// <summary>
        /// Need to call this function when setting the axes because there is a bug 
        /// in the MSChart code that makes the intervals (for the grids and tick marks) 
        /// become very large values on a log scale.
        /// </summary>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        public static void LogScaleFixes(SysDataVis.Axis axis)
        {
            // Linear axes are left as they are.
            if (axis.IsLogarithmic)
            {
                axis.Interval = 0;
                axis.LabelStyle.Interval = 0;
                axis.LabelStyle.IntervalOffset = 0;
                axis.MajorGrid.Interval = 0;
                axis.MajorTickMark.Interval = 0;
            }
        }

        /// <summary>
        /// Sets up the axis
        /// </summary>
        /// <param name="IsLog">Whether or not it is a log scale</param>
        /// <param name="AutoLabelChecked">Whether or not the auto labels option is checked</param>
        /// <param name="FixedLabelChecked">Whether or not the fixed labels option is checked</param>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        /// <param name="AutoMax">The auto max value</param>
        /// <param name="AutoMin">The auto min value</param>
        /// <param name="AutoInterval">The auto interval value</param>
        /// <param name="FixedMax">The user set max value</param>
        /// <param name="FixedMin">The user set min value</param>
        /// <param name="FixedInterval">The user set interval value</param>
        /// <param name="maxVal">The output max value</param>
        /// <param name="minVal">The output min value</param>
        /// <param name="intervalVal">The output interval value</param>
        public static void SetAxisScaleInfo(bool IsLog, bool AutoLabelChecked, bool FixedLabelChecked, SysDataVis.Axis axis, double AutoMax, double AutoMin, double AutoInterval, double AutoMaxLog, double AutoMinLog,
                                                                                double FixedMax, double FixedMin, double FixedInterval, double FixedMaxLog, double FixedMinLog,
                                                 out double maxVal, out double minVal, out double intervalVal)
        {
            // Log axes always report an interval of 0, matching UpdateAxis, which zeroes the
            // interval on log axes.
            if (IsLog)
            {
                SetAxisScaleInfoLog(AutoLabelChecked, FixedLabelChecked, axis, AutoMaxLog, AutoMinLog, ref FixedMaxLog, ref FixedMinLog, out maxVal, out minVal);
                intervalVal = 0;
            }
            else
            {
                // Get the settings for the current y-axis
                SetAxisScaleInfoLinear(AutoLabelChecked, FixedLabelChecked, axis, AutoMax, AutoMin, AutoInterval, ref FixedMax, ref FixedMin, ref FixedInterval, out maxVal, out minVal, out intervalVal);
            }
        }

        /// <summary>
        /// Starts from the axis's current limits. Fixed mode reuses the stored fixed limits once
        /// they are set, and otherwise seeds them. Auto mode uses the auto limits unless both still
        /// hold their initial 0 and -1. With neither mode checked, the axis limits pass through.
        /// The result always has max above 0 and above min.
        /// </summary>
        public static void SetAxisScaleInfoLog(bool AutoLabelChecked, bool FixedLabelChecked, SysDataVis.Axis axis, double AutoMaxLog, double AutoMinLog, ref double FixedMaxLog, ref double FixedMinLog,
                                               out double maxValLogNew, out double minValLogNew)
        {
            double minValLog = MathHelper.RoundToSignificantFigures(axis.Minimum, 5);
            double maxValLog = MathHelper.RoundToSignificantFigures(axis.Maximum, 5);

            if (FixedLabelChecked)
            {
                // The test uses the rounded minimum, but the floor uses the raw axis value. A 0 or
                // -1 becomes 0.01; any other value below 1e-10 becomes 1e-10.
                if (minValLog == -1 || minValLog == 0)
                    minValLog = Math.Max(0.01, (double)axis.Minimum);
                else minValLog = Math.Max(1e-10, (double)axis.Minimum);

                // The floors above keep the seeded minimum away from -1, so seeding through the
                // ref parameters happens only once.
                if (FixedMinLog == -1) // haven't run the Format dialog from the UI since the program started
                {
                    if (maxValLog <= 0)
                        maxValLog = 1;

                    if (maxValLog <= minValLog)
                        maxValLog = minValLog + 1;

                    FixedMaxLog = MathHelper.RoundToSignificantFigures((double)maxValLog, 5);
                    FixedMinLog = MathHelper.RoundToSignificantFigures((double)minValLog, 5);
                }
                else
                {
                    minValLog = FixedMinLog;
                    maxValLog = FixedMaxLog;
                }
            }
            else if (AutoLabelChecked)
            {
                if (minValLog == -1 || minValLog == 0)
                    minValLog = Math.Max(0.01, (double)axis.Minimum);
                else minValLog = Math.Max(1e-10, (double)axis.Minimum);

                // Stored auto limits are only read here and never written back.
                if (AutoMaxLog == 0 && AutoMinLog == -1) // haven't run the Format dialog from the UI since the program started
                {
                    if (maxValLog <= 0)
                        maxValLog = 1;

                    if (maxValLog <= minValLog)
                        maxValLog = minValLog + 1;
                }
                else
                {
                    minValLog = AutoMinLog;
                    maxValLog = AutoMaxLog;
                }
            }
            
            // These guards apply to every branch, stored limits included. A max of 0 becomes 1,
            // and fixed limits of 50 and 20 become 50 and 51. The minimum gets no further floor
            // here.
            if (maxValLog <= 0)
            {
                maxValLog = 1;
            }

            if (maxValLog <= minValLog)
            {
                maxValLog = minValLog + 1;
            }

            maxValLogNew = MathHelper.RoundToSignificantFigures((double)maxValLog, 5);
            minValLogNew = MathHelper.RoundToSignificantFigures((double)minValLog, 5);
        }

        /// <summary>
        /// Fixed mode treats min, max and interval all equal to 0 as never set, and seeds min and
        /// max from the axis. A stored 0-to-0 range with a nonzero interval counts as set. The
        /// interval is seeded separately whenever it is 0. Auto mode uses the auto range if any
        /// auto value is nonzero, and never writes it back.
        /// </summary>
        public static void SetAxisScaleInfoLinear(bool AutoLabelChecked, bool FixedLabelChecked, SysDataVis.Axis axis, double AutoMax, double AutoMin, double AutoInterval,
                                                 ref double FixedMax, ref double FixedMin, ref double FixedInterval,
                                                 out double maxVal, out double minVal, out double intervalVal)
        {
            minVal = MathHelper.RoundToSignificantFigures((double)axis.Minimum, 5);
            maxVal = MathHelper.RoundToSignificantFigures((double)axis.Maximum, 5);
            intervalVal = MathHelper.RoundToSignificantFigures((double)axis.Interval, 5);

            if (FixedLabelChecked)
            {
                if (FixedMin == 0.0 && FixedMax == 0.0 && FixedInterval == 0.0)
                {
                    FixedMin = minVal;
                    FixedMax = maxVal;
                }
                else
                {
                    minVal = FixedMin;
                    maxVal = FixedMax;
                }

                if (FixedInterval == 0)
                {
                    intervalVal = MathHelper.RoundToSignificantFigures((double)axis.Interval, 5);
                    FixedInterval = intervalVal;
                }
                else
                {
                    intervalVal = FixedInterval;
                }
            }
            else if (AutoLabelChecked)
            {
                if (AutoMin != 0.0 || AutoMax != 0.0 || AutoInterval != 0.0)
                {
                    minVal = AutoMin;
                    maxVal = AutoMax;
                }

                if (AutoInterval == 0)
                {
                    intervalVal = MathHelper.RoundToSignificantFigures((double)axis.Interval, 5);
                }
                else
                {
                    intervalVal = AutoInterval;
                }
            }

            // Stored fixed and auto values are copied above without rounding, so every result is
            // rounded here.
            minVal = MathHelper.RoundToSignificantFigures((double)minVal, 5);
            maxVal = MathHelper.RoundToSignificantFigures((double)maxVal, 5);
            intervalVal = MathHelper.RoundToSignificantFigures((double)intervalVal, 5);
        }

        #endregion

        #region ZedGraph axis methods

        /// <summary>
        /// Uses the same narrow-range rule as the MSChart overload.
        /// </summary>
        public static void UpdateAxisMinorGridAndTick(Zedg.Axis axis)
        {
            axis.Scale.MinorStep = 1;

            bool axisScaleIsNarrow = false;
            double axisMax = axis.Scale.Max;
            double axisMin = axis.Scale.Min;
            if (axisMin == 0.0)
            {
                if (axisMax <= 10)
                    axisScaleIsNarrow = true;
            }
            else
            {
                if (Math.Abs(axisMax) <= 10 * Math.Abs(axisMin))
                    axisScaleIsNarrow = true;
            }

            if (axisScaleIsNarrow == true)
            {
                // Create small tick marks
                axis.Scale.MajorStep = 0;
                // Overrides the 1 set above, so only the wide case keeps MinorStep 1, with its
                // minor grid hidden.
                axis.Scale.MinorStep = 0;
                axis.MinorGrid.IsVisible = true;
            }
            else
            {
                // Disable minor grids and tick marks.
                axis.Scale.MajorStep = 0; // This will make the labels revert back to showing all labels. Otherwise, weird things can happen because ZedGraph will reset the value automatically on its own
                axis.MinorGrid.IsVisible = false;
            }
        }

        /// <summary>
        /// Updates an axis with a max-value, min-value, and interval value.
        /// This method will disable the MinorTickMark and MinorGrid lines only if you are NOT using
        /// a log scale. If you use a log scale, the MinorTickMark and MinorGrid lines will appear,
        /// but you will need to set the Interval and IntervalOffset to get the kind of MinorTickMark
        /// and MinorGrid lines you desire.
        /// </summary>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        /// <param name="maxVal">The max value on the axis</param>
        /// <param name="minVal">The min value on the axis</param>
        /// <param name="intervalVal">The interval size of the axis</param>
        public static void UpdateAxis(Zedg.Axis axis, double maxVal, double minVal, double intervalVal, double maxValLog, double minValLog)
        {
            // Same rules as the MSChart overload. The linear branch sets only the limits and step
            // and leaves grid visibility alone.
            double axisMax = MathHelper.RoundToSignificantFigures((double)maxVal, 5);
            double axisMin = MathHelper.RoundToSignificantFigures((double)minVal, 5);
            double axisInterval = MathHelper.RoundToSignificantFigures((double)intervalVal, 5);

            double axisMaxLog = MathHelper.RoundToSignificantFigures((double)maxValLog, 5);
            double axisMinLog = MathHelper.RoundToSignificantFigures((double)minValLog, 5);

            if (axisMinLog == 0.0)
            {
                axisMinLog = 0.01;
            }

            if (!axis.Scale.IsLog)
            {
                axis.Scale.Min = axisMin;
                axis.Scale.Max = axisMax;
                axis.Scale.MajorStep = axisInterval;
            }
            else
            {
                axis.Scale.Min = axisMinLog;
                axis.Scale.Max = axisMaxLog;
                if (axisMinLog == -1)
                    axis.Scale.Min = Math.Max(0.01, axis.Scale.Min);
                else axis.Scale.Min = Math.Max(1e-10, axis.Scale.Min);
                axis.Scale.MajorStep = 0;
                UpdateAxisMinorGridAndTick(axis);
            }
        }

        /// <summary>
        /// Makes adjustments to the max, min, and interval values of the axis
        /// so the appearance is better.  Makes certain adjustments depending on
        /// whether the axis is using a log scale or a linear scale.
        /// </summary>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        public static void FixForYAxisLogScaleBug(Zedg.Axis axis)
        {
            if(axis.Scale.IsLog)
            {
                double axisMin = axis.Scale.Min;
                double axisMax = axis.Scale.Max;

                // Here the default ToString is used and there is no scientific branch. Min 0.125
                // gives "0.125" (length 5) and max 10 gives "10" (length 2), so the format becomes
                // "0.000".
                int minForm = axisMin.ToString().Length;
                int maxForm = axisMax.ToString().Length;
                int decPlaces = (((axisMin % 1.0).ToString().Length)-2);

                // A maximum that is a multiple of 10 is raised by 10%, so 100 becomes 110. This
                // changes the axis limit itself, not just its labels.
                if(axisMax % 10 == 0) axis.Scale.Max = 1.1*axis.Scale.Max;
                if (minForm > maxForm && decPlaces > 0)
                {
                    string format = "0.";
                    for (int i = 0; i < decPlaces; ++i)
                        format += "0";
                    axis.Scale.Format = format;
                }
                else
                    axis.Scale.Format = "G7";
            }else
                axis.Scale.Format = "G7";
        }

        /// <summary>
        /// Need to call this function when setting the axes because there is a bug
        /// in the MSChart code that makes the intervals (for the grids and tick marks)
        /// become very large values on a log scale.
        /// </summary>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        public static void LogScaleFixes(Zedg.Axis axis)
        {
            // Only MajorStep is reset; linear axes are left alone.
            if (axis.Scale.IsLog)
            {
                axis.Scale.MajorStep = 0;
            }
        }

        /// <summary>
        /// Sets up the axis
        /// </summary>
        /// <param name="IsLog">Whether or not it is a log scale</param>
        /// <param name="AutoLabelChecked">Whether or not the auto labels option is checked</param>
        /// <param name="FixedLabelChecked">Whether or not the fixed labels option is checked</param>
        /// <param name="axis">The Axis object on the ChartArea object to update</param>
        /// <param name="AutoMax">The auto max value</param>
        /// <param name="AutoMin">The auto min value</param>
        /// <param name="AutoInterval">The auto interval value</param>
        /// <param name="FixedMax">The user set max value</param>
        /// <param name="FixedMin">The user set min value</param>
        /// <param name="FixedInterval">The user set interval value</param>
        /// <param name="maxVal">The output max value</param>
        /// <param name="minVal">The output min value</param>
        /// <param name="intervalVal">The output interval value</param>
        public static void SetAxisScaleInfo(bool IsLog, bool AutoLabelChecked, bool FixedLabelChecked, Zedg.Axis axis, double AutoMax, double AutoMin, double AutoInterval, double AutoMaxLog, double AutoMinLog,
                                                                                double FixedMax, double FixedMin, double FixedInterval, double FixedMaxLog, double FixedMinLog,
                                             out double maxVal, out double minVal, out double intervalVal)
        {
            // Same as the MSChart overload.
            if (IsLog)
            {
                SetAxisScaleInfoLog(AutoLabelChecked, FixedLabelChecked, axis, AutoMaxLog, AutoMinLog, ref FixedMaxLog, ref FixedMinLog, out maxVal, out minVal);
                intervalVal = 0;
            }
            else
            {
                // Get the settings for the current y-axis
                SetAxisScaleInfoLinear(AutoLabelChecked, FixedLabelChecked, axis, AutoMax, AutoMin, AutoInterval, ref FixedMax, ref FixedMin, ref FixedInterval, out maxVal, out minVal, out intervalVal);
            }
        }

        /// <summary>
        /// Mirrors the MSChart overload, reading Scale.Min and Scale.Max.
        /// </summary>
        public static void SetAxisScaleInfoLog(bool AutoLabelChecked, bool FixedLabelChecked, Zedg.Axis axis, double AutoMaxLog, double AutoMinLog, ref double FixedMaxLog, ref double FixedMinLog,
                                               out double maxValLogNew, out double minValLogNew)
        {
            double minValLog = MathHelper.RoundToSignificantFigures(axis.Scale.Min, 5);
            double maxValLog = MathHelper.RoundToSignificantFigures(axis.Scale.Max, 5);

            if (FixedLabelChecked)
            {
                if (minValLog == -1 || minValLog == 0)
                    minValLog = Math.Max(0.01, axis.Scale.Min);
                else minValLog = Math.Max(1e-10, axis.Scale.Min);

                if (FixedMinLog == -1) // haven't run the Format dialog from the UI since the program started
                {
                    if (maxValLog <= 0)
                        maxValLog = 1;

                    if (maxValLog <= minValLog)
                        maxValLog = minValLog + 1;

                    FixedMaxLog = MathHelper.RoundToSignificantFigures((double)maxValLog, 5);
                    FixedMinLog = MathHelper.RoundToSignificantFigures((double)minValLog, 5);
                }
                else
                {
                    minValLog = FixedMinLog;
                    maxValLog = FixedMaxLog;
                }
            }
            else if (AutoLabelChecked)
            {
                if (minValLog == -1 || minValLog == 0)
                    minValLog = Math.Max(0.01, axis.Scale.Min);
                else minValLog = Math.Max(1e-10, axis.Scale.Min);

                if (AutoMaxLog == 0 && AutoMinLog == -1) // haven't run the Format dialog from the UI since the program started
                {
                    if (maxValLog <= 0)
                        maxValLog = 1;

                    if (maxValLog <= minValLog)
                        maxValLog = minValLog + 1;
                }
                else
                {
                    minValLog = AutoMinLog;
                    maxValLog = AutoMaxLog;
                }
            }

            if (maxValLog <= 0)
            {
                maxValLog = 1;
            }

            if (maxValLog <= minValLog)
            {
                maxValLog = minValLog + 1;
            }

            maxValLogNew = MathHelper.RoundToSignificantFigures((double)maxValLog, 5);
            minValLogNew = MathHelper.RoundToSignificantFigures((double)minValLog, 5);
        }

        /// <summary>
        /// Mirrors the MSChart overload, with Scale.MajorStep as the axis interval.
        /// </summary>
        public static void SetAxisScaleInfoLinear(bool AutoLabelChecked, bool FixedLabelChecked, Zedg.Axis axis, double AutoMax, double AutoMin, double AutoInterval,
                                                 ref double FixedMax, ref double FixedMin, ref double FixedInterval,
                                                 out double maxVal, out double minVal, out double intervalVal)
        {
            minVal = MathHelper.RoundToSignificantFigures(axis.Scale.Min, 5);
            maxVal = MathHelper.RoundToSignificantFigures(axis.Scale.Max, 5);
            intervalVal = MathHelper.RoundToSignificantFigures(axis.Scale.MajorStep, 5);

            if (FixedLabelChecked)
            {
                if (FixedMin == 0.0 && FixedMax == 0.0 && FixedInterval == 0.0)
                {
                    FixedMin = minVal;
                    FixedMax = maxVal;
                }
                else
                {
                    minVal = FixedMin;
                    maxVal = FixedMax;
                }

                if (FixedInterval == 0)
                {
                    intervalVal = MathHelper.RoundToSignificantFigures(axis.Scale.MajorStep, 5);
                    FixedInterval = intervalVal;
                }
                else
                {
                    intervalVal = FixedInterval;
                }
            }
            else if (AutoLabelChecked)
            {
                if (AutoMin != 0.0 || AutoMax != 0.0 || AutoInterval != 0.0)
                {
                    minVal = AutoMin;
                    maxVal = AutoMax;
                }

                if (AutoInterval == 0)
                {
                    intervalVal = MathHelper.RoundToSignificantFigures(axis.Scale.MajorStep, 5);
                }
                else
                {
                    intervalVal = AutoInterval;
                }
            }

            minVal = MathHelper.RoundToSignificantFigures((double)minVal, 5);
            maxVal = MathHelper.RoundToSignificantFigures((double)maxVal, 5);
            intervalVal = MathHelper.RoundToSignificantFigures((double)intervalVal, 5);
        }

        #endregion

        #region helper functions

        /// <summary>
        /// In fixed mode, copies the given limits into the fixed set. Log mode sets only the log
        /// pair: min is floored (-1 or 0 becomes 0.01, anything else at least 1e-10) and max is
        /// kept above 0 and above min. Linear mode copies all three values. All five are rounded
        /// even when fixed mode is off.
        /// </summary>
        public static void SetFixedValues(bool FixedLabelChecked, bool IsLogarithmic, double maxVal, double minVal, double intervalVal, ref double FixedMax, ref double FixedMin, ref double FixedInterval, ref double FixedMaxLog, ref double FixedMinLog)
        {
            if (FixedLabelChecked)
            {
                if (IsLogarithmic)
                {
                    FixedMaxLog = maxVal;
                    if (minVal == -1 || minVal == 0)
                        FixedMinLog = Math.Max(0.01, minVal);
                    else FixedMinLog = Math.Max(1e-10, minVal);

                    if (FixedMaxLog <= 0)
                        FixedMaxLog = 1;

                    if (FixedMaxLog <= FixedMinLog)
                        FixedMaxLog = FixedMinLog + 1;
                }
                else
                {
                    FixedMax = maxVal;
                    FixedMin = minVal;
                    FixedInterval = intervalVal;
                }
            }

            FixedMax = MathHelper.RoundToSignificantFigures((double)FixedMax, 5);
            FixedMin = MathHelper.RoundToSignificantFigures((double)FixedMin, 5);
            FixedInterval = MathHelper.RoundToSignificantFigures((double)FixedInterval, 5);
            FixedMaxLog = MathHelper.RoundToSignificantFigures((double)FixedMaxLog, 5);
            FixedMinLog = MathHelper.RoundToSignificantFigures((double)FixedMinLog, 5);
        }

        /// <summary>
        /// Starts from the defaults and overwrites them only when both fixed mode and
        /// UpdateFixedValues are set.
        /// </summary>
        public static void SetFixedAxisScaleInfo(bool UpdateFixedValues, bool FixedLabelChecked, bool IsLogarithmic, double maxVal, double minVal, double intervalVal,
                                                 double FixedMaxDefault, double FixedMinDefault, double FixedIntervalDefault,double FixedMaxLogDefault, double FixedMinLogDefault,
                                                 out double FixedMax, out double FixedMin, out double FixedInterval, out double FixedMaxLog, out double FixedMinLog)
        {
            FixedMax = FixedMaxDefault;
            FixedMin = FixedMinDefault;
            FixedInterval = FixedIntervalDefault;
            FixedMaxLog = FixedMaxLogDefault;
            FixedMinLog = FixedMinLogDefault;

            if (FixedLabelChecked)
            {
                if (IsLogarithmic)
                {
                    if (UpdateFixedValues)
                    {
                        FixedMaxLog = maxVal;
                        // Unlike SetFixedValues, only -1 maps to 0.01 here; a minimum of 0 is
                        // floored to 1e-10.
                        if (minVal == -1)
                            FixedMinLog = Math.Max(0.01, minVal);
                        else FixedMinLog = Math.Max(1e-10, minVal);

                        if (FixedMaxLog <= 0)
                        {
                            FixedMaxLog = 1;
                        }

                        if (FixedMaxLog <= FixedMinLog)
                        {
                            FixedMaxLog = FixedMinLog + 1;
                        }
                    }
                }
                else
                {
                    if (UpdateFixedValues)
                    {
                        FixedMax = maxVal;
                        FixedMin = minVal;
                        FixedInterval = intervalVal;
                    }
                }
            }
            
            FixedMax = MathHelper.RoundToSignificantFigures((double)FixedMax, 5);
            FixedMin = MathHelper.RoundToSignificantFigures((double)FixedMin, 5);
            FixedInterval = MathHelper.RoundToSignificantFigures((double)FixedInterval, 5);
            FixedMaxLog = MathHelper.RoundToSignificantFigures((double)FixedMaxLog, 5);
            FixedMinLog = MathHelper.RoundToSignificantFigures((double)FixedMinLog, 5);
        }

        /// <summary>
        /// In log mode the interval box is left unchanged.
        /// </summary>
        public static void SetTextBoxAxisScaleInfo(bool IsLogScale, TextBox textBoxMax, TextBox textBoxMin, TextBox textBoxInterval,
                                                   double maxVal, double minVal, double intervalVal, double maxValLog, double minValLog)
        {
            double maxValNew = MathHelper.RoundToSignificantFigures((double)maxVal, 5);
            double minValNew = MathHelper.RoundToSignificantFigures((double)minVal, 5);
            double intervalValNew = MathHelper.RoundToSignificantFigures((double)intervalVal, 5);

            double maxValLogNew = MathHelper.RoundToSignificantFigures((double)maxValLog, 5);
            double minValLogNew = MathHelper.RoundToSignificantFigures((double)minValLog, 5);

            if (!IsLogScale)
            {
                textBoxMax.Text = maxValNew.ToString("g7");
                textBoxMin.Text = minValNew.ToString("g7");
                textBoxInterval.Text = intervalValNew.ToString("g7");
            }
            else
            {
                textBoxMax.Text = maxValLogNew.ToString("g7");
                double minValLogNew2 = minValLogNew;
                // The floor uses the unrounded minimum. A -1 shows as "0.01" and a 0 shows as
                // "1e-10", lower-case because of "g7".
                if (minValLog == -1)
                    minValLogNew2 = Math.Max(0.01, minValLog);
                else minValLogNew2 = Math.Max(1e-10, minValLog);
                textBoxMin.Text = minValLogNew2.ToString("g7");
            }
        }

        #endregion
    }

}
