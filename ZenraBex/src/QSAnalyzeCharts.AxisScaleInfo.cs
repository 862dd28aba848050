/*
 * Works out and applies the value ranges of the analysis chart axes, for both linear and
 * logarithmic scales. SetAxisScaleInfo reads an axis's current bounds and, depending on whether
 * the fixed or the auto labelling option is checked, replaces them with stored fixed or auto
 * values, handing off to a log or a linear helper. Both helpers guard against empty or inverted
 * ranges and round their results to five significant figures. UpdateAxis then writes a chosen
 * minimum, maximum and interval back onto an axis, and FixForYAxisLogScaleBug adjusts label
 * formatting and pads the top of log axes. CheckForValuesInSelectedWells separately reports
 * whether any selected well has a sample name that parses as a number, scanning merged or unmerged
 * selections per chart.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        // helper function to determine if chart has data points in selected wells
     
        //*****************************************************************************
        //
        //
        //*****************************************************************************
        public bool CheckForValuesInSelectedWells(QSChart chart)
        {
            // Returns true as soon as one selected well passes the numeric test. It returns false
            // when the chart is none of the five chart controls compared below, or when the chosen
            // selection list is empty or holds no name that parses. Only whether TryParse succeeds
            // decides the result; the parsed number itself is not used.
            bool retVal = false;
            {
                double dVal = 0;
                string strResult;

                // Each chart control carries its own merge check box, which decides whether the
                // merged selection list or the plate's selected-well list is scanned.
                if (chart == qsConcentrationChartCtrl1.chart)
                {
                    if (this.qsConcentrationChartCtrl1.checkBoxMerge.Checked)
                    {
                        QSMiniWellInfoCtrl qSMiniWellInfoCtrl = null;
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                        {
                            qSMiniWellInfoCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                            // For the concentration chart the numeric test runs on the string
                            // returned by ExtractDecimalNumbers rather than on the raw sample
                            // name, unlike the four charts below.
                            strResult = ExtractDecimalNumbers(qSMiniWellInfoCtrl.w.SampleName);
                            // double.TryParse without a format provider uses the current culture's
                            // number format, so the decimal separator it accepts follows the
                            // user's settings.
                            if (double.TryParse(strResult, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Unmerged mode scans the plate's selected wells instead, with the same
                        // exit on the first match.
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                        {
                            strResult = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (double.TryParse(strResult, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
                else if (chart == this.qsCNVChartCtrl1.chart)
                {
                    if (this.qsCNVChartCtrl1.checkBoxMerge.Checked)
                    {
                        QSMiniWellInfoCtrl qSMiniWellInfoCtrl = null;
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                        {
                            qSMiniWellInfoCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                            strResult = ExtractDecimalNumbers(qSMiniWellInfoCtrl.w.SampleName);
                            // Here the parse is applied to the raw SampleName, so a name such as
                            // "12" counts while one with any letters around the number does not.
                            if (double.TryParse(qSMiniWellInfoCtrl.w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                        {
                            strResult = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            // Same raw-name test for unmerged selections of the CNV chart.
                            if (double.TryParse(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
                else if (chart == this.qsRatioChartCtrl1.chart)
                {
                    // Same merged and unmerged scans and raw-name test as the CNV branch, here for
                    // the ratio chart.
                    if (this.qsRatioChartCtrl1.checkBoxMerge.Checked)
                    {
                        QSMiniWellInfoCtrl qSMiniWellInfoCtrl = null;
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                        {
                            qSMiniWellInfoCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                            strResult = ExtractDecimalNumbers(qSMiniWellInfoCtrl.w.SampleName);
                            if (double.TryParse(qSMiniWellInfoCtrl.w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                        {
                            strResult = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (double.TryParse(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
                else if (chart == this.qsRatio2ChartCtrl1.chart)
                {
                    // Same scans and raw-name test as the CNV branch, for the second ratio chart.
                    if (this.qsRatio2ChartCtrl1.checkBoxMerge.Checked)
                    {
                        QSMiniWellInfoCtrl qSMiniWellInfoCtrl = null;
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                        {
                            qSMiniWellInfoCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                            strResult = ExtractDecimalNumbers(qSMiniWellInfoCtrl.w.SampleName);
                            if (double.TryParse(qSMiniWellInfoCtrl.w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                        {
                            strResult = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (double.TryParse(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
                else if (chart == this.qsEventsChartCtrl1.chart)
                {
                    // Same scans and raw-name test as the CNV branch, for the events chart.
                    if (this.qsEventsChartCtrl1.checkBoxMerge.Checked)
                    {
                        QSMiniWellInfoCtrl qSMiniWellInfoCtrl = null;
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                        {
                            qSMiniWellInfoCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                            strResult = ExtractDecimalNumbers(qSMiniWellInfoCtrl.w.SampleName);
                            if (double.TryParse(qSMiniWellInfoCtrl.w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                        {
                            strResult = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (double.TryParse(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, out dVal))
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
            }

            // retVal stays false unless one of the loops above set it before breaking.
            return retVal;
        }

        /// <summary>
        /// Helper function to update axis info
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="intervalVal"></param>
        /// <param name="maxValLog"></param>
        /// <param name="minValLog"></param>
        public void UpdateAxis(Axis axis, double maxVal, double minVal, double intervalVal, double maxValLog, double minValLog)
        {
            // Every input is first rounded to five significant figures, so the axis receives the
            // same precision the scale-info helpers return.
            double MaxVal = MathHelper.RoundToSignificantFigures(maxVal, 5);
            double MinVal = MathHelper.RoundToSignificantFigures(minVal, 5);
            double IntervalVal = MathHelper.RoundToSignificantFigures(intervalVal, 5);
            double MaxValLogNew = MathHelper.RoundToSignificantFigures(maxValLog, 5);
            double MinValLogNew = MathHelper.RoundToSignificantFigures(minValLog, 5);
            // A log axis has no place for zero, so a log minimum of exactly 0 is replaced by the
            // class default before the branch below.
            if (MinValLogNew == 0)
            {
                MinValLogNew = QSAnalyzeCharts.MinChartScaleLogDefault;
            }
            // update min/max and interval labels
            if (axis.IsLogarithmic == false)
            {
                // Linear axes take all three values directly, including the spacing between
                // labels.
                axis.Minimum = MinVal;
                axis.Maximum = MaxVal;
                axis.Interval = IntervalVal;
            }
            else
            {
                // The log bounds are assigned first and the minimum is then clamped in place on
                // the axis.
                axis.Minimum = MinValLogNew;
                axis.Maximum = MaxValLogNew;
                // A log minimum of -1 is raised to at least MinChartScaleLogDefault; any other
                // value is raised to at least 1e-10, so -5 becomes 1e-10 while 0.02 stays 0.02.
                if (MinValLogNew == -1)
                {
                    axis.Minimum = Math.Max(QSAnalyzeCharts.MinChartScaleLogDefault, axis.Minimum);
                }
                else
                {
                    axis.Minimum = Math.Max(1e-10, axis.Minimum);
                }
                // An interval of 0 leaves label spacing on the log axis to the chart control's
                // automatic choice.
                axis.Interval = 0;
            }
        }

        /// <summary>
        /// Function to get next axis info
        /// </summary>
        /// <param name="IsLog"></param>
        /// <param name="AutoLabelChecked"></param>
        /// <param name="FixedLabelChecked"></param>
        /// <param name="axis"></param>
        /// <param name="AutoMax"></param>
        /// <param name="AutoMin"></param>
        /// <param name="AutoInterval"></param>
        /// <param name="AutoMaxLog"></param>
        /// <param name="AutoMinLog"></param>
        /// <param name="FixedMax"></param>
        /// <param name="FixedMin"></param>
        /// <param name="FixedInterval"></param>
        /// <param name="FixedMaxLog"></param>
        /// <param name="FixedMinLog"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="intervalVal"></param>
        public void SetAxisScaleInfo(bool IsLog,
                                     bool AutoLabelChecked,
                                     bool FixedLabelChecked,
                                     Axis axis,
                                     double AutoMax,
                                     double AutoMin,
                                     double AutoInterval,
                                     double AutoMaxLog,
                                     double AutoMinLog,
                                     double FixedMax,
                                     double FixedMin,
                                     double FixedInterval,
                                     double FixedMaxLog,
                                     double FixedMinLog,
                                     out double maxVal,
                                     out double minVal,
                                     out double intervalVal)
        {
            // set y axis log scale values
            if (IsLog == true)
            {
                // The Fixed values passed by ref here are this method's own value parameters, so
                // any defaults the helpers store into them stay local and do not reach this
                // method's caller; only the three out values do.
                SetAxisScaleInfoLog(AutoLabelChecked,
                                    FixedLabelChecked,
                                    axis,
                                    AutoMaxLog,
                                    AutoMinLog,
                                    ref FixedMaxLog,
                                    ref FixedMinLog,
                                    out maxVal,
                                    out minVal);

                // Log axes have no user interval, so the log helper returns only bounds and the
                // interval is forced to 0, which matches what UpdateAxis writes for log axes.
                intervalVal = 0;
            }
            // set y axis linear scale values
            else
            {
                SetAxisScaleInfoLinear(AutoLabelChecked,
                                       FixedLabelChecked,
                                       axis,
                                       AutoMax,
                                       AutoMin,
                                       AutoInterval,
                                       ref FixedMax,
                                       ref FixedMin,
                                       ref FixedInterval,
                                       out maxVal,
                                       out minVal,
                                       out intervalVal);
            }
        }

        /// <summary>
        /// Function to helping with getting Axis Scale Info with Log transform
        /// </summary>
        /// <param name="AutoLabelChecked"></param>
        /// <param name="FixedLabelChecked"></param>
        /// <param name="axis"></param>
        /// <param name="AutoMaxLog"></param>
        /// <param name="AutoMinLog"></param>
        /// <param name="FixedMaxLog"></param>
        /// <param name="FixedMinLog"></param>
        /// <param name="maxValLogNew"></param>
        /// <param name="minValLogNew"></param>
        public void SetAxisScaleInfoLog(bool AutoLabelChecked, bool FixedLabelChecked, Axis axis, double AutoMaxLog, double AutoMinLog, ref double FixedMaxLog, ref double FixedMinLog, out double maxValLogNew, out double minValLogNew)
        {
            // Starts from the axis's current bounds rounded to five significant figures; these are
            // used when neither option is checked, or when the stored values still hold their
            // unset markers.
            double minValueLog = MathHelper.RoundToSignificantFigures(axis.Minimum, 5);
            double maxValueLog = MathHelper.RoundToSignificantFigures(axis.Maximum, 5);

            // fixed bounds for y axis
            if (FixedLabelChecked == true)
            {
                // The rounded minimum decides the case, but the clamp uses the unrounded
                // axis.Minimum: a minimum of -1 or 0 is raised to at least
                // MinChartScaleLogDefault, any other to at least 1e-10.
                if (minValueLog == -1 || minValueLog == 0)
                {
                    minValueLog = Math.Max(QSAnalyzeCharts.MinChartScaleLogDefault, axis.Minimum);
                }
                else
                {
                    minValueLog = Math.Max(1e-10, axis.Minimum);
                }

                // handle current bounds if zero buffer not entered
                if (FixedMinLog == -1)
                {
                    // FixedMinLog of -1 marks fixed log bounds that have not been set yet, so the
                    // current axis range is repaired and stored back into the ref parameters as
                    // the new fixed bounds.
                    if (maxValueLog <= 0)
                    {
                        maxValueLog = 1;
                    }
                    // make sure min and max are mutually exclusive
                    if (maxValueLog <= minValueLog)
                    {
                        // Pushes the maximum above a minimum it had met or crossed; for example,
                        // min 5 and max 3 give max 6, and min 5 and max 5 also give 6.
                        maxValueLog = minValueLog + 1;
                    }
                    FixedMaxLog = MathHelper.RoundToSignificantFigures(maxValueLog, 5);
                    FixedMinLog = MathHelper.RoundToSignificantFigures(minValueLog, 5);
                }
                // handle case if user has user modified Buffer Values, but not yet clicked main Apply button 
                else
                {
                    // Otherwise the stored fixed bounds are taken as given here, and only the
                    // final guards below check them.
                    minValueLog = FixedMinLog;
                    maxValueLog = FixedMaxLog;
                }
            }
            // autoscaling for y axis
            else if (AutoLabelChecked == true)
            {
                // Same minimum clamp as the fixed branch, based on the current axis minimum.
                if (minValueLog == -1 || minValueLog == 0)
                {
                    minValueLog = Math.Max(QSAnalyzeCharts.MinChartScaleLogDefault, axis.Minimum);
                }
                else
                {
                    minValueLog = Math.Max(1e-10, axis.Minimum);
                }

                // The pair AutoMaxLog 0 and AutoMinLog -1 marks auto bounds not set yet; the
                // repaired axis range is then used but, unlike the fixed branch, nothing is
                // written back to the caller.
                if (AutoMaxLog == 0 && AutoMinLog == -1)
                {
                    if (maxValueLog <= 0)
                    {
                        maxValueLog = 1;
                    }
                    // make sure min and max are mutually exclusive
                    if (maxValueLog <= minValueLog)
                    {
                        maxValueLog = minValueLog + 1;
                    }
                }
                else
                {
                    // Any other pair replaces the axis range outright, including a minimum the
                    // clamp above had just raised.
                    minValueLog = AutoMinLog;
                    maxValueLog = AutoMaxLog;
                }
            }
            // handle case if user sets to zero or negative number
            if (maxValueLog <= 0)
            {
                // These guards run on every path, including when neither option is checked and the
                // axis bounds are used unclamped; for example, bounds of min 2 and max 0 end as
                // min 2 and max 3, since max first becomes 1 and then min + 1.
                maxValueLog = 1;
            }
            // make sure min and max are mutually exclusive
            if (maxValueLog <= minValueLog)
            {
                maxValueLog = minValueLog + 1;
            }
            // Both outputs are rounded again because the values taken from the parameters or the
            // guards may carry more than five significant figures.
            maxValLogNew = MathHelper.RoundToSignificantFigures(maxValueLog, 5);
            minValLogNew = MathHelper.RoundToSignificantFigures(minValueLog, 5);
        }

        /// <summary>
        /// helper function to SetAxisScaleInfo
        /// </summary>
        /// <param name="AutoLabelChecked"></param>
        /// <param name="FixedLabelChecked"></param>
        /// <param name="axis"></param>
        /// <param name="AutoMax"></param>
        /// <param name="AutoMin"></param>
        /// <param name="AutoInterval"></param>
        /// <param name="FixedMax"></param>
        /// <param name="FixedMin"></param>
        /// <param name="FixedInterval"></param>
        /// <param name="maxVal"></param>
        /// <param name="minVal"></param>
        /// <param name="intervalVal"></param>
        public void SetAxisScaleInfoLinear(bool AutoLabelChecked, bool FixedLabelChecked, Axis axis, double AutoMax, double AutoMin, double AutoInterval, ref double FixedMax, ref double FixedMin, ref double FixedInterval, out double maxVal, out double minVal, out double intervalVal)
        {
            // Starts from the axis's current minimum, maximum and interval, each rounded to five
            // significant figures; these are returned unchanged when neither option is checked.
            minVal = MathHelper.RoundToSignificantFigures(axis.Minimum, 5);
            maxVal = MathHelper.RoundToSignificantFigures(axis.Maximum, 5);
            intervalVal = MathHelper.RoundToSignificantFigures(axis.Interval, 5);

            // fixed bounds for y axis
            if (FixedLabelChecked == true)
            {
                // only update on initial load/reset
                if (FixedMin == 0 && FixedMax == 0 && FixedInterval == 0)
                {
                    // All three fixed values at 0 are read as an initial load or reset, so the
                    // fixed bounds are seeded from the axis. If only the interval is nonzero, the
                    // else branch takes FixedMin and FixedMax as given, even when both are 0.
                    FixedMin = minVal;
                    FixedMax = maxVal;
                }
                // handle case if user has user modified bounds values, but not yet clicked main Apply button
                else
                {
                    minVal = FixedMin;
                    maxVal = FixedMax;
                }
                // The interval is handled on its own: 0 means unset, so the axis interval seeds
                // FixedInterval, while a nonzero value overrides the axis interval.
                if (FixedInterval == 0)
                {
                    intervalVal = MathHelper.RoundToSignificantFigures(axis.Interval, 5);
                    FixedInterval = intervalVal;
                }
                // handle case if user has user modified interval values, but not yet clicked main Apply button
                else
                {
                    intervalVal = FixedInterval;
                }
            }
            // autoscaling for y axis
            else if (AutoLabelChecked == true)
            {
                // handle case if user has user modified bounds values, but not yet clicked main Apply button
                if (AutoMin != 0 || AutoMax != 0 || AutoInterval != 0)
                {
                    // Any nonzero auto value counts as user input, so both auto bounds are used
                    // together; for example, AutoMin 0, AutoMax 0 and AutoInterval 2 give bounds 0
                    // to 0 with interval 2. Unlike the fixed branch, nothing is written back.
                    minVal = AutoMin;
                    maxVal = AutoMax;
                }
                if (AutoInterval == 0)
                {
                    // An auto interval of 0 falls back to the axis's own interval.
                    intervalVal = MathHelper.RoundToSignificantFigures(axis.Interval, 5);
                }
                else
                {
                    intervalVal = AutoInterval;
                }
            }
            // final zero sig figs check.
            minVal = MathHelper.RoundToSignificantFigures(minVal, 5);
            // The final rounding also covers values taken unrounded from the fixed or auto
            // parameters.
            maxVal = MathHelper.RoundToSignificantFigures(maxVal, 5);
            intervalVal = MathHelper.RoundToSignificantFigures(intervalVal, 5);
        }

        /// <summary>
        /// Helper function to FixForYAxisLogScaleBug
        /// </summary>
        /// <param name="axis"></param>
        public void FixForYAxisLogScaleBug(Axis axis)
        {
            // Only log axes get a computed label format and a padded maximum; linear axes have
            // their end labels shown and use general format with up to seven significant digits.
            if (axis.IsLogarithmic == true)
            {
                // use log value length for min and max to determine appropriate log scale label display
                string strMax = axis.Minimum.ToString("0.0000000000000000").TrimEnd('0');
                string strMin = axis.Maximum.ToString("0.0000000000000000").TrimEnd('0');
                // Each bound is formatted with sixteen fixed decimals and its trailing zeros
                // trimmed, so string length reflects the digits actually needed. minValueLength
                // belongs to axis.Minimum and maxValueLength to axis.Maximum: 0.001 gives "0.001"
                // (length 5) and 100 gives "100." (length 4).
                int minValueLength = strMax.Length;
                int maxValueLength = strMin.Length;
                double tempMin = axis.Minimum;
                double tempMax = axis.Maximum;

                // Counts the decimal places in the fractional part of the minimum: 0.001 % 1 is
                // 0.001, which trims to "0.001", and removing the two characters of "0." gives 3.
                // A whole-number minimum trims to "0." and gives 0.
                int logLabelMaxLen = (tempMin % 1).ToString("0.0000000000000000").TrimEnd('0').Length - 2;
                // need to buffer maximum by 10% for labels to be visible
                if (tempMax % 10 == 0)
                {
                    // A maximum that is an exact multiple of 10, such as 100, is raised by 10% to
                    // 110; this changes the axis before the format is chosen.
                    axis.Maximum = axis.Maximum * 1.1;
                }
                if (minValueLength > maxValueLength && logLabelMaxLen > 0)
                {
                    // When the minimum needs a longer string than the maximum and has decimals,
                    // labels get exactly that many decimal places; with minimum 0.001 and maximum
                    // 100 the format becomes "0.000".
                    string strFormatLog = "0.";
                    int j = 0;
                    while (j < logLabelMaxLen)
                    {
                        strFormatLog += "0";
                        j++;
                    }
                    axis.LabelStyle.Format = strFormatLog;
                }
                else
                {
                    // Otherwise labels fall back to general format with up to seven significant
                    // digits.
                    axis.LabelStyle.Format = "G7";
                }
            }
            else
            {
                axis.LabelStyle.IsEndLabelVisible = true;
                axis.LabelStyle.Format = "G7";
            }
        }
    }
}
