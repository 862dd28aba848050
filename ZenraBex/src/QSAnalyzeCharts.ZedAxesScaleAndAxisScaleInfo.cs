/*
 * Sets the axis ranges, steps and label formats of the ZedGraph-based QSZedChart controls on this
 * analysis control, and keeps each histogram chart's X axis in step with the Y axis of its
 * amplitude chart. ResetAxesScale is the main path. It collects the extremes of the matching
 * series, rounds them through MainForm.CalculateAxisInfo, trims the maximum to within one step of
 * the data, and then clamps the minimum according to ShowNegativeScale or the log-axis floor.
 * SetHistogramChartScale either autoscales a log Y axis or delegates to ResetAxesScale with the
 * "Default" prefix, and then copies the amplitude range onto the histogram X axis.
 * SetAxisScaleInfo resolves user-entered fixed or auto values against the current axis, and
 * UpdateAxis writes the rounded results back to an axis. These methods share the chart fields,
 * ShowNegativeScale and MinChartScaleLogDefault.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq.Expressions;
using WelnoRel;
using ZedGraph;
using System.IO.Ports;
using System.Media;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ZenraBex
{
	public partial class QSAnalyzeCharts : UserControl
	{
        #region " Chart Functions "

        /// <summary>
        /// Recomputes both axes of chart from the points of every curve whose label starts with
        /// seriesName, so a label such as "Default3" matches the prefix "Default".
        /// </summary>
        public void ResetAxesScale(QSZedChart chart, string seriesName, int increment = 1)
        {
            // A FAM amplitude chart with autoYScale turned off takes its Y max, min and interval
            // from the control's YAxis. These values go to CheckManualAxesScale and then
            // RecalculateAxesScale, and the data-driven rescale below is skipped.
            if (chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude && !qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale)
            {
                CheckManualAxesScale(MainForm.ChartType.FAM, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, true, false, false, false, false);
                RecalculateAxesScale(MainForm.ChartType.FAM, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, true, false, false, false, false, false);
                return;
            }
            // Same manual-scale path as the FAM branch, applied to the VIC amplitude chart.
            if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude && !qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale)
            {
                CheckManualAxesScale(MainForm.ChartType.VIC, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, true, false, false, false, false);
                RecalculateAxesScale(MainForm.ChartType.VIC, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, true, false, false, false, false, false);
                return;
            }
            // The extremes start at 0, so the scanned range always includes zero: Y points from 5
            // to 20 give min_Y 0 and max_Y 20. With no matching curve, all four stay 0.
            double d = 0, d1 = 0, d2 = 0, min_X, max_X, min_Y, max_Y;
            min_X = min_Y = 0;
            max_X = max_Y = 0;

            int i, j = 0;
            int k = seriesName.Length;

            for (j = 0; j < chart.GraphPane.CurveList.Count; j++)
            {
                string name = chart.Series(j).Label.Text;
                // Labels shorter than the prefix are skipped here, so Substring is never asked for
                // more characters than the label has.
                if (name.Length < k) continue;
                if (name.Substring(0, k) == seriesName)
                {
                    for (i = 0; i < chart.Series(name, false).Points.Count; i++)
                    {
                        min_X = Math.Min(min_X, chart.Series(name, false).Points[i].X);
                        max_X = Math.Max(max_X, chart.Series(name, false).Points[i].X);
                        min_Y = Math.Min(min_Y, chart.Series(name, false).Points[i].Y);
                        max_Y = Math.Max(max_Y, chart.Series(name, false).Points[i].Y);
                    }
                }
            }
            // The raw extremes are kept before max_X and max_Y are adjusted below; the log-axis
            // branches test them to decide whether autoscaling is worthwhile.
            double x_max_absolute = max_X;
            double x_min_absolute = min_X;
            double y_min_absolute = min_Y;
            double y_max_absolute = max_Y;
            // CalculateAxisInfo fills d, d1 and d2 by reference. The later uses show that d
            // becomes the axis minimum, d1 the candidate maximum and d2 the major step.
            MainForm.CalculateAxisInfo(min_X, max_X, ref d, ref d1, ref d2, 10, false, false, 7);
            chart.GraphPane.XAxis.Scale.Min = d;
            // For a range under 10, max_X is replaced by d1, or by 10 when it already equals d1.
            // For example, data 0..4 with d1 = 5 gives max_X = 5, which then skips the trimming
            // below because it is not above 10.
            if (max_X - min_X < 10)
            {
                if (max_X == d1)
                {
                    max_X = 10;
                }
                else
                {
                    max_X = d1;
                }
            }
            if (max_X > 10)
            {
                // Pulls d1 down one step at a time until the data maximum lies within the top
                // step. With max_X 23, d1 50 and d2 10, d1 goes 50 → 40 → 30 and stops, because 23
                // is not below 20.
                while (max_X < d1 - d2)
                {
                    d1 -= d2;
                }
                if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude ||
                    chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    d1 = max_X + 1;
                }
            }
            chart.GraphPane.XAxis.Scale.Max = d1;
            chart.GraphPane.XAxis.Scale.MajorStep = d2;
            // A histogram's X axis takes the min, max and step of its amplitude chart's Y axis, so
            // both charts show the same value range.
            if (chart == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                chart.GraphPane.XAxis.Scale.Min = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                chart.GraphPane.XAxis.Scale.Max = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
                chart.GraphPane.XAxis.Scale.MajorStep = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;
            }
            else if (chart == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                chart.GraphPane.XAxis.Scale.Min = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                chart.GraphPane.XAxis.Scale.Max = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
                chart.GraphPane.XAxis.Scale.MajorStep = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;
            }


            // The histogram Y calculation differs from the other charts' only in the seventh
            // argument passed to CalculateAxisInfo.
            if (chart == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram || chart == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                MainForm.CalculateAxisInfo(min_Y, max_Y, ref d, ref d1, ref d2, 10, true, false, 7);
            }
            else
            {
                MainForm.CalculateAxisInfo(min_Y, max_Y, ref d, ref d1, ref d2, 10, false, false, 7);
            }
            chart.GraphPane.YAxis.Scale.Min = d;
            // Same small-range and trimming rules as the X axis, applied to the Y extremes.
            if (max_Y - min_Y < 10)
            {
                if (max_Y == d1)
                {
                    max_Y = 10;
                }
                else
                {
                    max_Y = d1;
                }
            }
            if (max_Y > 10)
            {
                while (max_Y < d1 - d2)
                {
                    d1 -= d2;
                }
            }
            chart.GraphPane.YAxis.Scale.Max = d1;
            chart.GraphPane.YAxis.Scale.MajorStep = d2;
            if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude ||
                chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
            {
                chart.GraphPane.XAxis.Scale.Max = max_X + 1;
            }
            if (chart == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram ||
                chart == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                // Keeps a histogram's Y maximum at least max_Y, whatever CalculateAxisInfo and the
                // trimming produced.
                chart.GraphPane.YAxis.Scale.Max = Math.Max(chart.GraphPane.YAxis.Scale.Max, max_Y);
            }

            if (!chart.GraphPane.YAxis.Scale.IsLog)
            {
                // On a linear Y axis, a hidden negative scale clamps a negative minimum up to 0.
                // Otherwise the minimum is pulled down to at least 0, so zero stays visible.
                if (!ShowNegativeScale)
                {
                    if (chart.GraphPane.YAxis.Scale.Min < 0)
                    {
                        chart.GraphPane.YAxis.Scale.Min = 0;
                    }
                }
                else
                {
                    chart.GraphPane.YAxis.Scale.Min = Math.Min(chart.GraphPane.YAxis.Scale.Min, 0);
                }
            }
            else
            {
                // On a log Y axis, ZedGraph autoscales only when the series named exactly
                // seriesName has points and both raw Y extremes are at least 1. The temporary
                // Graphics is disposed by the using statement.
                if (chart.Series(seriesName, false).Points.Count > 0 && (y_min_absolute >= 1 && y_max_absolute >= 1)) 
                    using (var g = chart.CreateGraphics()) chart.GraphPane.YAxis.ResetAutoScale(chart.GraphPane, g);
                // A log axis cannot start at zero or below, so the minimum is floored at 1.
                if (chart.GraphPane.YAxis.Scale.Min < 1)
                {
                    chart.GraphPane.YAxis.Scale.Min = 1;
                }
            }

            // The X axis gets the same negative-scale and log-floor rules as the Y axis above.
            if (!chart.GraphPane.XAxis.Scale.IsLog)
            {
                if (!ShowNegativeScale)
                {
                    if (chart.GraphPane.XAxis.Scale.Min < 0)
                    {
                        chart.GraphPane.XAxis.Scale.Min = 0;
                    }
                }
                else
                {
                    chart.GraphPane.XAxis.Scale.Min = Math.Min(chart.GraphPane.XAxis.Scale.Min, 0);
                }
            }
            else
            {
                if (chart.Series(seriesName, false).Points.Count > 0 && (x_min_absolute >= 1 && x_max_absolute >= 1)) 
                using (var g = chart.CreateGraphics()) chart.GraphPane.XAxis.ResetAutoScale(chart.GraphPane, g);
                if (chart.GraphPane.XAxis.Scale.Min < 1)
                {
                    chart.GraphPane.XAxis.Scale.Min = 1;
                }
            }
        }

        /// <summary>
        /// Rounds the chart's current X and Y ranges through the same CalculateAxisInfo and
        /// trimming rules as ResetAxesScale. MajorStep is left as it is on both axes.
        /// </summary>
        public void SetXYMinAndMaxValues(QSZedChart chart)
        {
            double d = 0, d1 = 0, d2 = 0;

            // A NaN bound means the axis has not been scaled yet, so ZedGraph autoscales it first
            // to give real numbers to round.
            if (double.IsNaN(chart.GraphPane.XAxis.Scale.Min) || double.IsNaN(chart.GraphPane.XAxis.Scale.Max))
                using (var g = chart.CreateGraphics()) chart.GraphPane.XAxis.ResetAutoScale(chart.GraphPane, g);
            if (double.IsNaN(chart.GraphPane.YAxis.Scale.Min) || double.IsNaN(chart.GraphPane.YAxis.Scale.Max))
                using (var g = chart.CreateGraphics()) chart.GraphPane.YAxis.ResetAutoScale(chart.GraphPane, g);
            double min_X = chart.GraphPane.XAxis.Scale.Min;
            double max_X = chart.GraphPane.XAxis.Scale.Max;
            double min_Y = chart.GraphPane.YAxis.Scale.Min;
            double max_Y = chart.GraphPane.YAxis.Scale.Max;

            MainForm.CalculateAxisInfo(min_X, max_X, ref d, ref d1, ref d2, 10, false, false, 7);
            chart.GraphPane.XAxis.Scale.Min = d;
            if (max_X - min_X < 10)
            {
                if (max_X == d1)
                {
                    max_X = 10;
                }
                else
                {
                    max_X = d1;
                }
            }
            if (max_X > 10)
            {
                while (max_X < d1 - d2)
                {
                    d1 -= d2;
                }
            }
            chart.GraphPane.XAxis.Scale.Max = d1;
            // The by-ref outputs are cleared so the Y call starts from the same zero values as the
            // X call.
            d = 0;
            d1 = 0;
            d2 = 0;
            MainForm.CalculateAxisInfo(min_Y, max_Y, ref d, ref d1, ref d2, 10, false, false, 7);
            chart.GraphPane.YAxis.Scale.Min = d;
            if (max_Y - min_Y < 10)
            {
                if (max_Y == d1)
                {
                    max_Y = 10;
                }
                else
                {
                    max_Y = d1;
                }
            }
            if (max_Y > 10)
            {
                while (max_Y < d1 - d2)
                {
                    d1 -= d2;
                }
            }
            chart.GraphPane.YAxis.Scale.Max = d1;

        }

        /// <summary>
        /// Scales a histogram chart. A log Y axis is autoscaled by ZedGraph; a linear one is
        /// rebuilt from the "Default" series. In both cases the X range is then copied from the
        /// matching amplitude chart.
        /// </summary>
        public void SetHistogramChartScale(QSZedChart chart)
        {
            if (chart.GraphPane.YAxis.Scale.IsLog)
            {
                try
                {
                    // Setting Min and Max to NaN before ResetAutoScale lets ZedGraph choose the
                    // log range itself.
                    chart.GraphPane.YAxis.Scale.Max = Double.NaN;
                    chart.GraphPane.YAxis.Scale.Min = Double.NaN;
                    chart.GraphPane.YAxis.Scale.MajorStep = 1;
                    using (var g = chart.CreateGraphics()) chart.GraphPane.YAxis.ResetAutoScale(chart.GraphPane, g);
                }
                catch
                {
                    // If autoscaling throws, the current bounds are rounded to 3 significant
                    // figures and the usual negative or log-minimum clamps are applied.
                    chart.GraphPane.XAxis.Scale.Min = MathHelper.RoundToSignificantFigures(chart.GraphPane.XAxis.Scale.Min, 3);
                    chart.GraphPane.XAxis.Scale.Max = MathHelper.RoundToSignificantFigures(chart.GraphPane.XAxis.Scale.Max, 3);
                    chart.GraphPane.YAxis.Scale.Min = MathHelper.RoundToSignificantFigures(chart.GraphPane.YAxis.Scale.Min, 3);
                    chart.GraphPane.YAxis.Scale.Max = MathHelper.RoundToSignificantFigures(chart.GraphPane.YAxis.Scale.Max, 3);
                    if (!chart.GraphPane.YAxis.Scale.IsLog)
                    {
                        if (!ShowNegativeScale)
                        {
                            if (chart.GraphPane.YAxis.Scale.Min < 0)
                            {
                                chart.GraphPane.YAxis.Scale.Min = 0;
                            }
                        }
                        else
                        {
                            chart.GraphPane.YAxis.Scale.Min = Math.Min(chart.GraphPane.YAxis.Scale.Min, 0);
                        }
                    }
                    else
                    {
                        if (chart.GraphPane.YAxis.Scale.Min < 1)
                        {
                            chart.GraphPane.YAxis.Scale.Min = 1;
                        }
                    }
                }
                // After the try/catch, the minimum is clamped again: at least 1 on a log axis, or
                // by the ShowNegativeScale rule on a linear one.
                if (!chart.GraphPane.YAxis.Scale.IsLog)
                {
                    if (!ShowNegativeScale)
                    {
                        if (chart.GraphPane.YAxis.Scale.Min < 0)
                        {
                            chart.GraphPane.YAxis.Scale.Min = 0;
                        }
                    }
                    else
                    {
                        chart.GraphPane.YAxis.Scale.Min = Math.Min(chart.GraphPane.YAxis.Scale.Min, 0);
                    }
                }
                else
                {
                    if (chart.GraphPane.YAxis.Scale.Min < 1)
                    {
                        chart.GraphPane.YAxis.Scale.Min = 1;
                    }
                }
            }
            else
            {
                // MajorStep 0 is set before ResetAxesScale, which then writes its own step from
                // CalculateAxisInfo.
                chart.GraphPane.YAxis.Scale.MajorStep = 0;
                ResetAxesScale(chart, "Default");
            }

            // Runs for both the log and linear branches, so a log-scaled histogram also gets its X
            // range from the amplitude chart's Y axis.
            if (chart == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                chart.GraphPane.XAxis.Scale.Min = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                chart.GraphPane.XAxis.Scale.Max = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
                chart.GraphPane.XAxis.Scale.MajorStep = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;
            }
            else if (chart == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                chart.GraphPane.XAxis.Scale.Min = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                chart.GraphPane.XAxis.Scale.Max = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
                chart.GraphPane.XAxis.Scale.MajorStep = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;
            }
        }

        /// <summary>
        /// Makes the histogram match the amplitude chart's Y scale type. The threshold strip curve
        /// is hidden on log scales and shown on linear ones, but only when that curve exists.
        /// </summary>
        public void SetHistogramChartScaleBasedOnAmplitudeChartScale(QSZedChart histogramChart, QSZedChart amplitudeChart)
        {
            const string seriesThresholdStrip = "seriesThresholdStrip0";
            if (amplitudeChart.GraphPane.YAxis.Scale.IsLog)
            {
                int index = histogramChart.GraphPane.CurveList.IndexOf(seriesThresholdStrip);
                if (index >= 0)
                    histogramChart.Series(seriesThresholdStrip, false).IsVisible = false;
            }
            else
            {
                int index = histogramChart.GraphPane.CurveList.IndexOf(seriesThresholdStrip);
                if (index >= 0)
                    histogramChart.Series(seriesThresholdStrip, false).IsVisible = true;
            }
            // Copies the axis type, such as linear or log, while the range itself is copied by
            // SetHistogramChartScale.
            histogramChart.GraphPane.XAxis.Type = amplitudeChart.GraphPane.YAxis.Type;
            
        }

        /// <summary>
        /// The X axis Min, Max and MajorStep are set from the rounded range.
        /// </summary>
        public void SetXMinMaxIncForChart(QSZedChart chart, double xMin, double xMax)
        {
            double d = 0, d1 = 0, d2 = 0;

            MainForm.CalculateAxisInfo(xMin, xMax, ref d, ref d1, ref d2, 10, false, false, 7);
            chart.GraphPane.XAxis.Scale.Min = d;
            // Same rules as ResetAxesScale. For example, xMax 72, d1 100 and d2 20 trims d1 to 80
            // and stops, because 72 is not below 60.
            if (xMax - xMin < 10)
            {
                if (xMax == d1)
                {
                    xMax = 10;
                }
                else
                {
                    xMax = d1;
                }
            }
            if (xMax > 10)
            {
                while (xMax < d1 - d2)
                {
                    d1 -= d2;
                }
            }
            chart.GraphPane.XAxis.Scale.Max = d1;
            chart.GraphPane.XAxis.Scale.MajorStep = d2;
        }

        /// <summary>
        /// Applies caller-supplied bounds rounded to 5 significant figures. Linear axes take the
        /// min, max and interval; log axes take the log min and max with MajorStep 0.
        /// </summary>
        public void UpdateAxis(Axis axis, double maxVal, double minVal, double intervalVal, double maxValLog, double minValLog)
        {
            double newMaxVal = MathHelper.RoundToSignificantFigures(maxVal, 5);
            double newMinVal = MathHelper.RoundToSignificantFigures(minVal, 5);
            double newIntervalVal = MathHelper.RoundToSignificantFigures(intervalVal, 5);
            double newMaxLogVal = MathHelper.RoundToSignificantFigures(maxValLog, 5);
            double newMinLogVal = MathHelper.RoundToSignificantFigures(minValLog, 5);
            // A log minimum that rounds to 0 is replaced by MinChartScaleLogDefault before it is
            // used.
            if (newMinLogVal == 0) newMinLogVal = MinChartScaleLogDefault;
            if (!axis.Scale.IsLog)
            {
                axis.Scale.Min = newMinVal;
                axis.Scale.Max = newMaxVal;
                axis.Scale.MajorStep = newIntervalVal;
            }
            else
            {
                axis.Scale.Min = newMinLogVal;
                axis.Scale.Max = newMaxLogVal;
                // A log minimum of -1 is raised to at least MinChartScaleLogDefault. Any other
                // value is floored at 1e-10, so the log axis keeps a positive lower bound.
                if (newMinLogVal == -1)
                {
                    axis.Scale.Min = Math.Max(MinChartScaleLogDefault, axis.Scale.Min);
                }
                else
                {
                    axis.Scale.Min = Math.Max(1e-10, axis.Scale.Min);
                }
                axis.Scale.MajorStep = 0;
            }
        }

        /// <summary>
        /// Routes to the log or linear resolver by IsLog, and the log path always returns interval
        /// 0. The Fixed values are passed in by value, so anything the helpers write back into them
        /// stays local to this method.
        /// </summary>
        public void SetAxisScaleInfo(bool IsLog, bool AutoLabelChecked, bool FixedLabelChecked, Axis axis, double AutoMax, double AutoMin, double AutoInterval, double AutoMaxLog, double AutoMinLog, double FixedMax, double FixedMin, double FixedInterval, double FixedMaxLog, double FixedMinLog, out double maxVal, out double minVal, out double intervalVal)
        {
            if (IsLog)
            {
                SetAxisScaleInfoLog(AutoLabelChecked, FixedLabelChecked, axis, AutoMaxLog, AutoMinLog, ref FixedMaxLog, ref FixedMinLog, out maxVal, out minVal);
                intervalVal = 0;
            }
            else
            {
                SetAxisScaleInfoLinear(AutoLabelChecked, FixedLabelChecked, axis, AutoMax, AutoMin, AutoInterval, ref FixedMax, ref FixedMin, ref FixedInterval, out maxVal, out minVal, out intervalVal);
            }
        }

        /// <summary>
        /// Works out the log min and max to show, starting from the axis bounds rounded to 5
        /// significant figures. Fixed mode treats FixedMinLog == -1 as "nothing entered" and writes
        /// the derived bounds back into the Fixed references. Auto mode treats AutoMaxLog 0 with
        /// AutoMinLog -1 the same way. Otherwise the user's values replace the derived ones.
        /// </summary>
        public void SetAxisScaleInfoLog(bool AutoLabelChecked, bool FixedLabelChecked, Axis axis, double AutoMaxLog, double AutoMinLog, ref double FixedMaxLog, ref double FixedMinLog, out double maxValLogNew, out double minValLogNew)
        {
            // --- Ensure that the default inputs are valid
            double newMinVal = MathHelper.RoundToSignificantFigures(axis.Scale.Min, 5);
            double newMaxVal = MathHelper.RoundToSignificantFigures(axis.Scale.Max, 5);
            if (FixedLabelChecked)
            {
                // --- Checking min value
                if (newMinVal == -1 || newMinVal == 0)
                {
                    // A rounded minimum of -1 or 0 is raised to at least MinChartScaleLogDefault;
                    // any other value is floored at 1e-10. Both use the unrounded axis minimum.
                    newMinVal = Math.Max(MinChartScaleLogDefault, axis.Scale.Min);
                }
                else
                {
                    newMinVal = Math.Max(1e-10, axis.Scale.Min);
                }
                
                // --- Check if the user has entered any values
                if (FixedMinLog == -1)
                {
                    if (newMaxVal <= 0)
                    {
                        newMaxVal = 1;
                    }
                    if (newMaxVal <= newMinVal)
                    {
                        newMaxVal = newMinVal + 1;
                    }
                    FixedMaxLog = MathHelper.RoundToSignificantFigures(newMaxVal, 5);
                    FixedMinLog = MathHelper.RoundToSignificantFigures(newMinVal, 5);
                }
                else
                {
                    // --- If the user has entered values, overwrite the plot defaults with them.
                    newMinVal = FixedMinLog;
                    newMaxVal = FixedMaxLog;
                }
            }
            else if (AutoLabelChecked)
            {
                // --- Checking min value
                if (newMinVal == -1 || newMinVal == 0)
                {
                    newMinVal = Math.Max(MinChartScaleLogDefault, axis.Scale.Min);
                }
                else
                {
                    newMinVal = Math.Max(1e-10, axis.Scale.Min);
                }

                // --- Check if the user has entered any values
                if (AutoMaxLog == 0 && AutoMinLog == -1)
                {
                    if (newMaxVal <= 0)
                    {
                        newMaxVal = 1;
                    }
                    if (newMaxVal <= newMinVal)
                    {
                        newMaxVal = newMinVal + 1;
                    }
                }
                else
                {
                    // --- If the user has entered values, overwrite the plot defaults with them.
                    newMinVal = AutoMinLog;
                    newMaxVal = AutoMaxLog;
                }
            }
            // These final guards run in every mode, including when neither option is checked. A
            // non-positive maximum becomes 1, and a maximum not above the minimum becomes min + 1,
            // so min 5 with max 3 gives max 6.
            if (newMaxVal <= 0)
            {
                newMaxVal = 1;
            }
            if (newMaxVal <= newMinVal)
            {
                newMaxVal = newMinVal + 1;
            }
            maxValLogNew = MathHelper.RoundToSignificantFigures(newMaxVal, 5);
            minValLogNew = MathHelper.RoundToSignificantFigures(newMinVal, 5);
        }

        /// <summary>
        /// Works out the linear min, max and interval, starting from the axis rounded to 5
        /// significant figures. In fixed mode, all three Fixed values being zero means nothing was
        /// entered, so the axis bounds are written back into FixedMin and FixedMax. Any nonzero
        /// Fixed value makes the Fixed min and max replace the axis bounds, even where one of them
        /// is zero.
        /// </summary>
        public void SetAxisScaleInfoLinear(bool AutoLabelChecked, bool FixedLabelChecked, Axis axis, double AutoMax, double AutoMin, double AutoInterval, ref double FixedMax, ref double FixedMin, ref double FixedInterval, out double maxVal, out double minVal, out double intervalVal)
        {
            // --- Ensure that the default inputs are valid
            minVal = MathHelper.RoundToSignificantFigures(axis.Scale.Min, 5);
            maxVal = MathHelper.RoundToSignificantFigures(axis.Scale.Max, 5);
            intervalVal = MathHelper.RoundToSignificantFigures(axis.Scale.MajorStep, 5);
            if (FixedLabelChecked)
            {
                // --- Check if the user has entered any values
                if (FixedMin == 0 && FixedMax == 0 && FixedInterval == 0)
                {
                    FixedMin = minVal;
                    FixedMax = maxVal;
                }
                else
                {
                    // --- If the user has entered any values, overwrite the plot defaults with them
                    minVal = FixedMin;
                    maxVal = FixedMax;
                }
                // The interval is resolved separately. A zero FixedInterval takes the axis
                // MajorStep and writes it back; a nonzero one is used as given.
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
                // --- Check if the user has entered any values
                if (AutoMin != 0 || AutoMax != 0 || AutoInterval != 0)
                {
                    // --- If the user has entered any values, overwrite the plot defaults with them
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
            minVal = MathHelper.RoundToSignificantFigures(minVal, 5);
            maxVal = MathHelper.RoundToSignificantFigures(maxVal, 5);
            intervalVal = MathHelper.RoundToSignificantFigures(intervalVal, 5);
        }

        /// <summary>
        /// Adjusts a log axis so its scale can change and its labels show enough decimals; linear
        /// axes just get the "G7" format. When the max is a multiple of 10 it is raised by 10%, so
        /// 1000 becomes 1100.
        /// </summary>
        public void FixForYAxisLogScaleBug(Axis axis)
        {
            if (axis.Scale.IsLog)
            {
                double minVal = axis.Scale.Min;
                double maxVal = axis.Scale.Max;

                int leftLength = minVal.ToString().Length;
                int rightLength = maxVal.ToString().Length;
                // Counts the digits after the point in the minimum's fractional part; the 2 covers
                // the leading "0.". For min 0.025 and max 100, "0.025" is longer than "100" and
                // gives 3, so the format becomes "0.000". An integer minimum gives -1 and falls
                // back to "G7".
                int lengthOfFraction = (minVal % 1).ToString().Length - 2;
               
                // --- To avoid a bug where the scale won't change, add this check
                if (maxVal % 10 == 0)
                {
                    axis.Scale.Max = 1.1 * axis.Scale.Max;
                }
                if (leftLength > rightLength && lengthOfFraction > 0)
                {
                    string maxValStr = "0.";
                    for (int i = 0; i < lengthOfFraction; i++)
                    {
                        maxValStr += "0";
                    }
                    axis.Scale.Format = maxValStr;
                }
                else
                {
                    axis.Scale.Format = "G7";
                }
            }
            else
            {
                axis.Scale.Format = "G7";
            }
        }

        /// <summary>
        /// Moves each curve named dataSeriesName followed by 0 up to the colour-level count to
        /// index 0 of CurveList. Each move goes to the front, so the highest-numbered curve found
        /// ends up first, and ZedGraph draws the first curve in the list on top.
        /// </summary>
        public void BringSeriesToFront(QSZedChart chartControl, string dataSeriesName)
        {
            LineItem lineItem = null;
            int index = 0;
            int max = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
            for (int i = 0; i <= max; i++)
            {
                string seriesName = dataSeriesName + i.ToString();
                lineItem = null;
                if ((index = chartControl.GraphPane.CurveList.IndexOf(seriesName)) >= 0)
                {
                    lineItem = chartControl.Series(index);
                    //move the current series to 0th index
                    chartControl.GraphPane.CurveList.RemoveAt(index);
                    chartControl.GraphPane.CurveList.Insert(0, lineItem);
                }
            }
        }

        /// <summary>
        /// Moves "seriesThreshold" to index 0 only when it sits at index 1 or later, so one that is
        /// already first stays put.
        /// </summary>
        public void ReOrderThreshold(QSZedChart chartControl)
        {
            LineItem lineItem = null;
            int index = 0;
            // --- This function is to move order the threshold line correctly, otherwise it won't be shown at some zoom levels.

            if (chartControl == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude || chartControl == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
            {
                if ((index = chartControl.GraphPane.CurveList.IndexOf("seriesThreshold")) >= 1)
                {
                    lineItem = chartControl.Series(index);
                    //move the current series to 0th index
                    chartControl.GraphPane.CurveList.RemoveAt(index);
                    chartControl.GraphPane.CurveList.Insert(0, lineItem);
                }
            }
            // The FAM-versus-VIC chart matches both conditions. The second check finds the curve
            // already at index 0 and leaves it there.
            if (chartControl == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude || chartControl == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
            {
                if ((index = chartControl.GraphPane.CurveList.IndexOf("seriesThreshold")) >= 1)
                {
                    lineItem = chartControl.Series(index);
                    //move the current series to 0th index
                    chartControl.GraphPane.CurveList.RemoveAt(index);
                    chartControl.GraphPane.CurveList.Insert(0, lineItem);
                }
            }
        }
        #endregion

    }
}
