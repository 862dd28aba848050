/*
 * Applies the manual scale typed into the axis text boxes to one chart axis and then, when the
 * value checkbox is ticked, to the X axis. The axis argument picks the primary Y branch or a
 * secondary Y2 branch, and the Y2 branch uses the radio buttons to pick one scale record: CNV,
 * Ratio, or (for FAM_VIC_CONCENTRATION charts only) Conc. Every branch follows the same sequence.
 * It parses and range-checks Max, Min and Interval into the record, rejects Max not above Min, and
 * tidies a linear interval. It then hands the values to the analyze-charts form, optionally stores
 * fixed values, rebuilds scale info, rewrites the text boxes and applies the result to the chart
 * axis. Any failed check returns from the whole method, so the X axis is not touched on that call.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// UpdateFixedValues decides whether SetFixedValues overwrites the record's fixed Max, Min
        /// and Interval from the new values, and it is also forwarded to SetFixedAxisScaleInfo.
        /// chartArea is only compared against axis to choose a branch. Every read and write goes
        /// through chart.ChartAreas["Default"], so passing a different area still changes the
        /// "Default" area. An axis that is neither AxisY nor AxisY2 touches no Y scale and goes
        /// straight to the X-axis step at the end.
        /// </summary>
        public void textBorderlessButtonConcSetManualScale_CheckedChanged(bool UpdateFixedValues, ChartArea chartArea, Axis axis)
        {
            // MaxMinValue and MinMinValue only supply the numbers in the Max <= Min message. Each
            // path assigns them just before the MessageBox that reads them, which satisfies C#
            // definite assignment. No other line reads them.
            double MaxMinValue;
            double MinMinValue;

            // This is a reference comparison: the caller must pass the very Axis object that
            // chartArea exposes as AxisY. A copy or another area's axis falls to the else branch.
            if (axis == chartArea.AxisY)
            {
                #region Error Checking

                // CheckScaleValue reads textBoxYMax against the range 0 to 1e9, with
                // YAxis.MaxDefault as the fallback. Because YAxis.Max is an out argument, the
                // callee must assign it before returning, so the field is overwritten even when
                // the call reports false.
                if (QSAnalyzeCharts.CheckScaleValue(textBoxYMax, 0.0, 1e9, YAxis.MaxDefault, out YAxis.Max, false) == false)
                {
                    // A bad Y Max is handed to the charts form's SetChartAxisScale for the Y axis
                    // before returning. The Y2 and X branches instead rebuild scale info and text
                    // boxes themselves from their records.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chart.ChartAreas["Default"].AxisY);
                    return;
                }

                // Log and linear Y axes validate differently. The log path checks only Min,
                // against a positive floor, and repairs Max itself. The linear path checks Min and
                // Interval and leaves a bad Max/Min pair to the check further down.
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // A logarithmic axis cannot include zero or negative values, but the Max check
                    // above allows 0. So a Max of 0 is replaced with 1 before Min is read.
                    if (YAxis.Max <= 0)
                    {
                        YAxis.Max = 1;
                    }

                    // CheckLogScaleValue uses 1e-10 both as the lower bound and as the fallback,
                    // so Min stays strictly positive. No interval is read on a log axis, so
                    // YAxis.Interval keeps whatever it held from earlier calls.
                    if (QSAnalyzeCharts.CheckLogScaleValue(textBoxYMin, 1e-10, 1e9, 1e-10, out YAxis.Min) == false)
                    {
                        return;
                    }
                    // Here a Max not above Min is repaired rather than rejected: Min 5 with Max 3
                    // becomes Max 6. Min 0.001 with a Max of 1 (from the zero repair above) is
                    // left alone because 1 is already larger.
                    if (YAxis.Max <= YAxis.Min)
                    {
                        YAxis.Max = YAxis.Min + 1;
                    }
                }
                else
                {
                    if (QSAnalyzeCharts.CheckScaleValue(textBoxYMin, 0.0, 1e9, YAxis.MinDefault, out YAxis.Min, false) == false)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chart.ChartAreas["Default"].AxisY);
                        return;
                    }

                    if (QSAnalyzeCharts.CheckScaleValue(textBoxYInterval, 0.0, 1e9, YAxis.IntervalDefault, out YAxis.Interval, false) == false)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chart.ChartAreas["Default"].AxisY);
                        return;
                    }
                }

                // Only the linear path can arrive here with Max <= Min, because the log path has
                // just lifted Max above Min. The chart axis is not changed. One or both text boxes
                // are reset to what the chart currently shows, and the return also skips the
                // X-axis section.
                if (YAxis.Max <= YAxis.Min)
                {
                    MaxMinValue = 1e9;
                    MinMinValue = 0;
                    // Plain double ToString gives "0" and "1000000000" for these two values, so
                    // the message quotes that range whatever the axis is.
                    MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " + MinMinValue.ToString() + " and " + MaxMinValue.ToString(),
                        "Incorrect Value", MessageBoxButtons.OK);

                    // A non-positive entry is replaced by the chart's current bound. The cast to
                    // int truncates toward zero, so a chart minimum of 2.7 shows as "2". With
                    // "g7", a whole number of eight or more digits is written in exponent form.
                    if (YAxis.Min <= 0)
                    {
                        textBoxYMin.Text = ((int)chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    }
                    // This can only apply when CheckScaleValue let 0 through for Max, since its
                    // range starts at 0. It then restores the chart's current maximum as text.
                    if (YAxis.Max <= 0)
                    {
                        textBoxYMax.Text = ((int)chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    }

                    // Exactly one of the boxes is reset by this if/else, on top of any reset
                    // above. With the chart at 0 to 100, entering Max 5, Min 10 resets Min to "0"
                    // and keeps "5". Entering Max 0, Min 0 resets Max to "100" twice, once above
                    // and once here.
                    if (YAxis.Min != chart.ChartAreas["Default"].AxisY.Minimum)
                    {
                        textBoxYMin.Text = ((int)chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    }
                    else
                    {
                        textBoxYMax.Text = ((int)chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    }

                    return;
                }
                #endregion

                // Interval tidying is limited to linear axes. A logarithmic Y axis keeps its
                // previous interval and skips the rounding and the text-box update below.
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                {
                    // A zero or negative interval becomes a fifth of the range, kept at no less
                    // than 1e-10 so the tick-count division below has a positive divisor. Max 100,
                    // Min 0 gives 20. Max 3, Min 2.5 gives 0.1. A range of 1e-12 gives the floor,
                    // 1e-10.
                    if (YAxis.Interval <= 0)
                    {
                        YAxis.Interval = Math.Max(1e-10, (YAxis.Max - YAxis.Min) / 5);
                    }

                    // TempInterval is the interval passed through
                    // MathHelper.RoundToSignificantFigures with 5. It is written to the box in
                    // "g7" form before the tick-count test, so the box shows it even when the test
                    // then replaces it.
                    double TempInterval = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
                    textBoxYInterval.Text = TempInterval.ToString("g7");

                    // Range divided by interval is the number of steps on the axis. More than 50
                    // or fewer than 1 swaps in a fiftieth of the range. Max 1000, Min 0, Interval
                    // 10 is 100 steps, so the interval becomes 20. Max 10, Min 0, Interval 20 is
                    // 0.5 steps, so it becomes 0.2. The test reads the unrounded interval, not
                    // TempInterval.
                    if ((((YAxis.Max - YAxis.Min) / YAxis.Interval) > 50) || (((YAxis.Max - YAxis.Min) / YAxis.Interval) < 1))
                    {
                        YAxis.Interval = Math.Max(1e-10, (YAxis.Max - YAxis.Min) / 50);
                        TempInterval = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
                        textBoxYInterval.Text = TempInterval.ToString("g7");
                    }
                    // The stored interval ends as the rounded TempInterval from whichever path
                    // ran, so the field and the text box hold the same value.
                    YAxis.Interval = TempInterval;
                }

                // The Y branch sets only the first of the five trailing flags. The other branches
                // each use their own pattern: CNV the second and third, Ratio the second and
                // fifth, Conc the second, and X the fourth. Copying a branch means adjusting this
                // pattern to match.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                    YAxis.Max, YAxis.Min, YAxis.Interval, true, false, false, false, false);

                // RecalculateAxesScale takes six flags and runs right after CheckManualAxesScale
                // with the matching pattern for the same axis. Every branch keeps this order.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                    true, false, false, false, false, false);

                // Only when the caller asks does SetFixedValues get the fixed-scale checkbox, the
                // log flag and the new values. It can rewrite all five fixed fields in place
                // through ref.
                if (UpdateFixedValues)
                {
                    QSAxis.SetFixedValues(
                        checkBoxFixedScale.Checked,
                        chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                        YAxis.Max,
                        YAxis.Min,
                        YAxis.Interval,
                        ref YAxis.FixedMax,
                        ref YAxis.FixedMin,
                        ref YAxis.FixedInterval,
                        ref YAxis.FixedMaxLog,
                        ref YAxis.FixedMinLog);
                }

                // The log call receives MaxLog and MinLog rather than the Max and Min validated
                // above, and writes both back through out. The fixed log values go in by ref.
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(
                        checkBoxAutoScale.Checked,
                        checkBoxFixedScale.Checked,
                        chart.ChartAreas["Default"].AxisY,
                        YAxis.MaxLog,
                        YAxis.MinLog,
                        ref YAxis.FixedMaxLog,
                        ref YAxis.FixedMinLog,
                        out YAxis.MaxLog,
                        out YAxis.MinLog);
                }
                else
                {
                    // The doubles are passed by value and the same fields are named as out
                    // targets. SetAxisScaleInfoLinear therefore reads the validated values as they
                    // were before the call while writing their replacements.
                    QSAxis.SetAxisScaleInfoLinear(
                        checkBoxAutoScale.Checked,
                        checkBoxFixedScale.Checked,
                        chart.ChartAreas["Default"].AxisY,
                        YAxis.Max,
                        YAxis.Min,
                        YAxis.Interval,
                        ref YAxis.FixedMax,
                        ref YAxis.FixedMin,
                        ref YAxis.FixedInterval,
                        out YAxis.Max,
                        out YAxis.Min,
                        out YAxis.Interval);
                }

                // The boxes are refilled from whatever the scale-info call just produced, which
                // can differ from what the user typed. Both the linear and the log values are
                // passed, and the log flag is passed with them.
                QSAxis.SetTextBoxAxisScaleInfo(
                    chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                    textBoxYMax,
                    textBoxYMin,
                    textBoxYInterval,
                    YAxis.Max,
                    YAxis.Min,
                    YAxis.Interval,
                    YAxis.MaxLog,
                    YAxis.MinLog);

                // This runs on every successful pass whatever UpdateFixedValues is; the flag is
                // forwarded. The current fixed values go in by value, and the replacements come
                // back out into the same five fields.
                QSAxis.SetFixedAxisScaleInfo(
                    UpdateFixedValues,
                    checkBoxFixedScale.Checked,
                    chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                    YAxis.Max,
                    YAxis.Min,
                    YAxis.Interval,
                    YAxis.FixedMax,
                    YAxis.FixedMin,
                    YAxis.FixedInterval,
                    YAxis.FixedMaxLog,
                    YAxis.FixedMinLog,
                    out YAxis.FixedMax,
                    out YAxis.FixedMin,
                    out YAxis.FixedInterval,
                    out YAxis.FixedMaxLog,
                    out YAxis.FixedMinLog);

                // Only here does the chart's Y axis change. It receives both the linear and the
                // log values with the same argument order used for Y2 and X.
                // FixForYAxisLogScaleBug is called afterwards, so it operates on the axis as just
                // updated.
                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
            }
            else
            {
                // Secondary-axis handling depends on the chart type. FAM_VIC_CONCENTRATION charts
                // change Y2 only while the Y2 checkbox is ticked and add a Conc choice for VIC.
                // Other chart types change Y2 whenever it is the axis passed, and only know CNV
                // and Ratio.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    // Any other axis, or an unticked Y2 checkbox, leaves Y and Y2 unchanged and
                    // moves on to the X-axis section.
                    if (axis == chartArea.AxisY2 && checkBoxShowY2Axis.Checked == true)
                    {
                        #region Error Checking

                        // The series is chosen by first match. CNV wins when its radio is enabled
                        // and checked. Otherwise Ratio is used when either ratio radio is visible
                        // and checked. Otherwise VIC is used when enabled and checked. With none
                        // of these, Y2 stays as it is.
                        if (radioButtonShowCNV.Enabled == true && radioButtonShowCNV.Checked == true)
                        {
                            // CNV scale values are kept in Y2AxisCNV. On failure, Max holds
                            // whatever CheckScaleValue wrote through out, and that is the value
                            // the recovery below passes on.
                            if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Max, 0.0, 1e9, Y2AxisCNV.MaxDefault, out Y2AxisCNV.Max, false) == false)
                            {
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    // Recovery on Y2 stays inside this control: scale info is
                                    // rebuilt from the record and written back to the boxes.
                                    // UpdateAxis is not called, so the chart's Y2 keeps its
                                    // previous range.
                                    QSAxis.SetAxisScaleInfoLog(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisCNV.MaxLog,
                                        Y2AxisCNV.MinLog,
                                        ref Y2AxisCNV.FixedMaxLog,
                                        ref Y2AxisCNV.FixedMinLog,
                                        out Y2AxisCNV.MaxLog,
                                        out Y2AxisCNV.MinLog);
                                }
                                else
                                {
                                    QSAxis.SetAxisScaleInfoLinear(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisCNV.Max,
                                        Y2AxisCNV.Min,
                                        Y2AxisCNV.Interval,
                                        ref Y2AxisCNV.FixedMax,
                                        ref Y2AxisCNV.FixedMin,
                                        ref Y2AxisCNV.FixedInterval,
                                        out Y2AxisCNV.Max,
                                        out Y2AxisCNV.Min,
                                        out Y2AxisCNV.Interval);
                                }

                                QSAxis.SetTextBoxAxisScaleInfo(
                                    chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    textBoxY2Max,
                                    textBoxY2Min,
                                    textBoxY2Interval,
                                    Y2AxisCNV.Max,
                                    Y2AxisCNV.Min,
                                    Y2AxisCNV.Interval,
                                    Y2AxisCNV.MaxLog,
                                    Y2AxisCNV.MinLog);

                                // Returning here also skips the X-axis section for this call, even
                                // when checkBoxValue is ticked.
                                return;
                            }
                            else
                            {
                                // These are the same log-axis repairs as on Y. A non-positive Max
                                // becomes 1, Min must be at least 1e-10, and Max is lifted to Min
                                // + 1 when it is not larger. Min 2 with Max 1 becomes Max 3.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (Y2AxisCNV.Max <= 0)
                                    {
                                        Y2AxisCNV.Max = 1;
                                    }

                                    if (QSAnalyzeCharts.CheckLogScaleValue(textBoxY2Min, 1e-10, 1e9, 1e-10, out Y2AxisCNV.Min) == false)
                                    {
                                        // A rejected log Min returns without rebuilding or
                                        // refilling the boxes, unlike the Max and linear Min
                                        // failures.
                                        return;
                                    }
                                    if (Y2AxisCNV.Max <= Y2AxisCNV.Min)
                                    {
                                        Y2AxisCNV.Max = Y2AxisCNV.Min + 1;
                                    }
                                }
                                else
                                {
                                    // The linear CNV Min may be 0 and falls back to MinDefault. On
                                    // failure, the record's values are pushed back into the Y2
                                    // boxes before returning.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Min, 0.0, 1e9, Y2AxisCNV.MinDefault, out Y2AxisCNV.Min, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.MaxLog,
                                                Y2AxisCNV.MinLog,
                                                ref Y2AxisCNV.FixedMaxLog,
                                                ref Y2AxisCNV.FixedMinLog,
                                                out Y2AxisCNV.MaxLog,
                                                out Y2AxisCNV.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.Max,
                                                Y2AxisCNV.Min,
                                                Y2AxisCNV.Interval,
                                                ref Y2AxisCNV.FixedMax,
                                                ref Y2AxisCNV.FixedMin,
                                                ref Y2AxisCNV.FixedInterval,
                                                out Y2AxisCNV.Max,
                                                out Y2AxisCNV.Min,
                                                out Y2AxisCNV.Interval);
                                        }

                                        // The boxes are refilled from Y2AxisCNV, which already
                                        // holds the new Max and whatever the failed Min check
                                        // wrote. The boxes therefore show those values rather than
                                        // the chart's.
                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisCNV.Max,
                                            Y2AxisCNV.Min,
                                            Y2AxisCNV.Interval,
                                            Y2AxisCNV.MaxLog,
                                            Y2AxisCNV.MinLog);

                                        return;
                                    }

                                    // The interval bound is written 0.00, which is the same double
                                    // as 0.0 elsewhere. A non-positive interval that passes is
                                    // replaced further down.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Interval, 0.00, 1e9, Y2AxisCNV.IntervalDefault, out Y2AxisCNV.Interval, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.MaxLog,
                                                Y2AxisCNV.MinLog,
                                                ref Y2AxisCNV.FixedMaxLog,
                                                ref Y2AxisCNV.FixedMinLog,
                                                out Y2AxisCNV.MaxLog,
                                                out Y2AxisCNV.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.Max,
                                                Y2AxisCNV.Min,
                                                Y2AxisCNV.Interval,
                                                ref Y2AxisCNV.FixedMax,
                                                ref Y2AxisCNV.FixedMin,
                                                ref Y2AxisCNV.FixedInterval,
                                                out Y2AxisCNV.Max,
                                                out Y2AxisCNV.Min,
                                                out Y2AxisCNV.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisCNV.Max,
                                            Y2AxisCNV.Min,
                                            Y2AxisCNV.Interval,
                                            Y2AxisCNV.MaxLog,
                                            Y2AxisCNV.MinLog);

                                        // Any failed linear check ends the call here, so the
                                        // tidy-up, fixed values and chart update below run only on
                                        // complete, valid input.
                                        return;
                                    }
                                }
                                // This bad pair is only reported. Unlike the Y branch, no text box
                                // is reset, so the user's entries stay visible for correction.
                                if (Y2AxisCNV.Max <= Y2AxisCNV.Min)
                                {
                                    MaxMinValue = 1e9;
                                    MinMinValue = 0;
                                    MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " + MinMinValue.ToString() + " and " + MaxMinValue.ToString(),
                                        "Incorrect Value", MessageBoxButtons.OK);
                                    return;
                                }
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic == false)
                                {
                                    if (Y2AxisCNV.Interval <= 0)
                                    {
                                        // Unlike the Y axis, the CNV interval is rounded to a
                                        // whole number, unless that gives 0, before the floor is
                                        // applied. Max 1000, Min
                                        // 0 gives 200. Max 12.5, Min 0 gives 2.5, which Math.Round
                                        // takes to 2 because midpoints go to the even neighbour.
                                        Y2AxisCNV.Interval = Math.Max(1e-10, Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 5) > 0 ? Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 5) : (Y2AxisCNV.Max - Y2AxisCNV.Min) / 5);
                                    }

                                    // The rounded interval is shown in the Y2 box straight away,
                                    // before the tick-count test may replace it.
                                    double TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisCNV.Interval, 5);
                                    textBoxY2Interval.Text = TempInterval.ToString("g7");

                                    // The fallback interval is again rounded to a whole number
                                    // unless that gives 0. Max 1000, Min 0, Interval 5 is 200
                                    // steps, so the interval becomes Math.Round(20) = 20. Max 10,
                                    // Min 0, Interval 20 is 0.5 steps, and Math.Round(0.2) is 0,
                                    // so the plain 0.2 is used.
                                    if ((((Y2AxisCNV.Max - Y2AxisCNV.Min) / Y2AxisCNV.Interval) > 50) || (((Y2AxisCNV.Max - Y2AxisCNV.Min) / Y2AxisCNV.Interval) < 1))
                                    {
                                        Y2AxisCNV.Interval = Math.Max(1e-10, Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 50) > 0 ? Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 50) : (Y2AxisCNV.Max - Y2AxisCNV.Min) / 50);
                                        TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisCNV.Interval, 5);
                                        textBoxY2Interval.Text = TempInterval.ToString("g7");
                                    }
                                    // The CNV record ends with the rounded value from whichever
                                    // path ran.
                                    Y2AxisCNV.Interval = TempInterval;
                                }
                                #endregion

                                // CNV sets the second and third flags in both calls. Ratio sets
                                // the second and fifth, and Conc only the second, so the pattern
                                // is what tells these calls apart on the same Y2 axis.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, false, true, true, false, false);

                                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    false, true, true, false, false, false);

                                // Fixed CNV values are refreshed only inside this success block,
                                // so no failed check can overwrite them.
                                if (UpdateFixedValues)
                                {
                                    QSAxis.SetFixedValues(
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                        Y2AxisCNV.Max,
                                        Y2AxisCNV.Min,
                                        Y2AxisCNV.Interval,
                                        ref Y2AxisCNV.FixedMax,
                                        ref Y2AxisCNV.FixedMin,
                                        ref Y2AxisCNV.FixedInterval,
                                        ref Y2AxisCNV.FixedMaxLog,
                                        ref Y2AxisCNV.FixedMinLog);
                                }
                            }

                            // This common tail is reached only after every check above has passed,
                            // because each failure returns. It rebuilds scale info in log or
                            // linear form to match the axis.
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                QSAxis.SetAxisScaleInfoLog(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisCNV.MaxLog,
                                    Y2AxisCNV.MinLog,
                                    ref Y2AxisCNV.FixedMaxLog,
                                    ref Y2AxisCNV.FixedMinLog,
                                    out Y2AxisCNV.MaxLog,
                                    out Y2AxisCNV.MinLog);
                            }
                            else
                            {
                                QSAxis.SetAxisScaleInfoLinear(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisCNV.Max,
                                    Y2AxisCNV.Min,
                                    Y2AxisCNV.Interval,
                                    ref Y2AxisCNV.FixedMax,
                                    ref Y2AxisCNV.FixedMin,
                                    ref Y2AxisCNV.FixedInterval,
                                    out Y2AxisCNV.Max,
                                    out Y2AxisCNV.Min,
                                    out Y2AxisCNV.Interval);
                            }

                            // The Y2 boxes now show the values produced by the scale-info call
                            // just made.
                            QSAxis.SetTextBoxAxisScaleInfo(
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                textBoxY2Max,
                                textBoxY2Min,
                                textBoxY2Interval,
                                Y2AxisCNV.Max,
                                Y2AxisCNV.Min,
                                Y2AxisCNV.Interval,
                                Y2AxisCNV.MaxLog,
                                Y2AxisCNV.MinLog);

                            // The CNV fixed values are cycled through SetFixedAxisScaleInfo with
                            // the same in/out pairing used on Y.
                            QSAxis.SetFixedAxisScaleInfo(
                                UpdateFixedValues,
                                checkBoxFixedScale.Checked,
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                Y2AxisCNV.Max,
                                Y2AxisCNV.Min,
                                Y2AxisCNV.Interval,
                                Y2AxisCNV.FixedMax,
                                Y2AxisCNV.FixedMin,
                                Y2AxisCNV.FixedInterval,
                                Y2AxisCNV.FixedMaxLog,
                                Y2AxisCNV.FixedMinLog,
                                out Y2AxisCNV.FixedMax,
                                out Y2AxisCNV.FixedMin,
                                out Y2AxisCNV.FixedInterval,
                                out Y2AxisCNV.FixedMaxLog,
                                out Y2AxisCNV.FixedMinLog);

                            // The chart's Y2 axis takes the CNV range, and the log-scale call
                            // follows for Y2 just as it does for Y.
                            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, Y2AxisCNV.MaxLog, Y2AxisCNV.MinLog);
                            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
                        }
                        else if ((radioButtonShowRatio.Visible == true && radioButtonShowRatio.Checked == true) ||
                                 (radioButtonShowRatio2.Visible == true && radioButtonShowRatio2.Checked == true))
                        {
                            #region Error Checking

                            // The Ratio scale is kept in its own record, Y2AxisRatio, so switching
                            // between CNV and Ratio keeps each series' last manual scale
                            // separately.
                            if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Max, 0.0, 1e9, Y2AxisRatio.MaxDefault, out Y2AxisRatio.Max, false) == false)
                            {
                                // A bad Ratio Max rebuilds scale info from the Ratio record and
                                // refills the boxes. The chart axis is left as it was.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    QSAxis.SetAxisScaleInfoLog(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisRatio.MaxLog,
                                        Y2AxisRatio.MinLog,
                                        ref Y2AxisRatio.FixedMaxLog,
                                        ref Y2AxisRatio.FixedMinLog,
                                        out Y2AxisRatio.MaxLog,
                                        out Y2AxisRatio.MinLog);
                                }
                                else
                                {
                                    QSAxis.SetAxisScaleInfoLinear(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisRatio.Max,
                                        Y2AxisRatio.Min,
                                        Y2AxisRatio.Interval,
                                        ref Y2AxisRatio.FixedMax,
                                        ref Y2AxisRatio.FixedMin,
                                        ref Y2AxisRatio.FixedInterval,
                                        out Y2AxisRatio.Max,
                                        out Y2AxisRatio.Min,
                                        out Y2AxisRatio.Interval);
                                }

                                QSAxis.SetTextBoxAxisScaleInfo(
                                    chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    textBoxY2Max,
                                    textBoxY2Min,
                                    textBoxY2Interval,
                                    Y2AxisRatio.Max,
                                    Y2AxisRatio.Min,
                                    Y2AxisRatio.Interval,
                                    Y2AxisRatio.MaxLog,
                                    Y2AxisRatio.MinLog);

                                // This return also skips the X-axis section.
                                return;
                            }
                            else
                            {
                                // Log repairs for Ratio match the other records. For example, Min
                                // 0.5 with a non-positive Max gives Max 1, and Min 1 with Max 1
                                // becomes Max 2.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (Y2AxisRatio.Max <= 0)
                                    {
                                        Y2AxisRatio.Max = 1;
                                    }

                                    if (QSAnalyzeCharts.CheckLogScaleValue(textBoxY2Min, 1e-10, 1e9, 1e-10, out Y2AxisRatio.Min) == false)
                                    {
                                        return;
                                    }
                                    if (Y2AxisRatio.Max <= Y2AxisRatio.Min)
                                    {
                                        Y2AxisRatio.Max = Y2AxisRatio.Min + 1;
                                    }
                                }
                                else
                                {
                                    // The linear Ratio Min check uses the same 0 to 1e9 range and
                                    // falls back to MinDefault.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Min, 0.0, 1e9, Y2AxisRatio.MinDefault, out Y2AxisRatio.Min, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.MaxLog,
                                                Y2AxisRatio.MinLog,
                                                ref Y2AxisRatio.FixedMaxLog,
                                                ref Y2AxisRatio.FixedMinLog,
                                                out Y2AxisRatio.MaxLog,
                                                out Y2AxisRatio.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.Max,
                                                Y2AxisRatio.Min,
                                                Y2AxisRatio.Interval,
                                                ref Y2AxisRatio.FixedMax,
                                                ref Y2AxisRatio.FixedMin,
                                                ref Y2AxisRatio.FixedInterval,
                                                out Y2AxisRatio.Max,
                                                out Y2AxisRatio.Min,
                                                out Y2AxisRatio.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisRatio.Max,
                                            Y2AxisRatio.Min,
                                            Y2AxisRatio.Interval,
                                            Y2AxisRatio.MaxLog,
                                            Y2AxisRatio.MinLog);

                                        // Leaving after a bad Min means the Ratio interval box is
                                        // neither checked nor tidied on this call.
                                        return;
                                    }

                                    // The Ratio interval falls back to IntervalDefault. A
                                    // non-positive value that passes is replaced with a rounded
                                    // fifth of the range below.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Interval, 0.00, 1e9, Y2AxisRatio.IntervalDefault, out Y2AxisRatio.Interval, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.MaxLog,
                                                Y2AxisRatio.MinLog,
                                                ref Y2AxisRatio.FixedMaxLog,
                                                ref Y2AxisRatio.FixedMinLog,
                                                out Y2AxisRatio.MaxLog,
                                                out Y2AxisRatio.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.Max,
                                                Y2AxisRatio.Min,
                                                Y2AxisRatio.Interval,
                                                ref Y2AxisRatio.FixedMax,
                                                ref Y2AxisRatio.FixedMin,
                                                ref Y2AxisRatio.FixedInterval,
                                                out Y2AxisRatio.Max,
                                                out Y2AxisRatio.Min,
                                                out Y2AxisRatio.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisRatio.Max,
                                            Y2AxisRatio.Min,
                                            Y2AxisRatio.Interval,
                                            Y2AxisRatio.MaxLog,
                                            Y2AxisRatio.MinLog);

                                        return;
                                    }
                                }

                                // Only reachable with Max <= Min from the linear path, since the
                                // log path lifts Max above Min.
                                if (Y2AxisRatio.Max <= Y2AxisRatio.Min)
                                {
                                    MaxMinValue = 1e9;
                                    MinMinValue = 0;
                                    MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " + MinMinValue.ToString() + " and " + MaxMinValue.ToString(),
                                        "Incorrect Value", MessageBoxButtons.OK);
                                    return;
                                }
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic == false)
                                {
                                    if (Y2AxisRatio.Interval <= 0)
                                    {
                                        // Ratio intervals are rounded to whole numbers like CNV,
                                        // unless that gives 0, e.g. Max 500, Min 0 gives 100.
                                        Y2AxisRatio.Interval = Math.Max(1e-10, Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 5) > 0 ? Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 5) : (Y2AxisRatio.Max - Y2AxisRatio.Min) / 5);
                                    }

                                    double TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisRatio.Interval, 5);
                                    textBoxY2Interval.Text = TempInterval.ToString("g7");

                                    // A fiftieth of the range is rounded to a whole number unless
                                    // that gives 0. Max 0.5, Min 0, Interval 0.001 is 500 steps,
                                    // and Math.Round(0.01) is 0, so the interval becomes 0.01.
                                    if ((((Y2AxisRatio.Max - Y2AxisRatio.Min) / Y2AxisRatio.Interval) > 50) || (((Y2AxisRatio.Max - Y2AxisRatio.Min) / Y2AxisRatio.Interval) < 1))
                                    {
                                        Y2AxisRatio.Interval = Math.Max(1e-10, Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 50) > 0 ? Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 50) : (Y2AxisRatio.Max - Y2AxisRatio.Min) / 50);
                                        TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisRatio.Interval, 5);
                                        textBoxY2Interval.Text = TempInterval.ToString("g7");
                                    }
                                    Y2AxisRatio.Interval = TempInterval;
                                }
                                #endregion

                                // Ratio sets the second and fifth flags of CheckManualAxesScale
                                // and the second and fifth of the six RecalculateAxesScale flags.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, false, true, false, false, true);

                                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    false, true, false, false, true, false);

                                // Fixed Ratio values are updated only on request and only after
                                // validation has passed.
                                if (UpdateFixedValues)
                                {
                                    QSAxis.SetFixedValues(
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                        Y2AxisRatio.Max,
                                        Y2AxisRatio.Min,
                                        Y2AxisRatio.Interval,
                                        ref Y2AxisRatio.FixedMax,
                                        ref Y2AxisRatio.FixedMin,
                                        ref Y2AxisRatio.FixedInterval,
                                        ref Y2AxisRatio.FixedMaxLog,
                                        ref Y2AxisRatio.FixedMinLog);
                                }
                            }

                            // This tail mirrors the CNV tail, reading and writing only Y2AxisRatio
                            // fields.
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                QSAxis.SetAxisScaleInfoLog(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisRatio.MaxLog,
                                    Y2AxisRatio.MinLog,
                                    ref Y2AxisRatio.FixedMaxLog,
                                    ref Y2AxisRatio.FixedMinLog,
                                    out Y2AxisRatio.MaxLog,
                                    out Y2AxisRatio.MinLog);
                            }
                            else
                            {
                                QSAxis.SetAxisScaleInfoLinear(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisRatio.Max,
                                    Y2AxisRatio.Min,
                                    Y2AxisRatio.Interval,
                                    ref Y2AxisRatio.FixedMax,
                                    ref Y2AxisRatio.FixedMin,
                                    ref Y2AxisRatio.FixedInterval,
                                    out Y2AxisRatio.Max,
                                    out Y2AxisRatio.Min,
                                    out Y2AxisRatio.Interval);
                            }

                            QSAxis.SetTextBoxAxisScaleInfo(
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                textBoxY2Max,
                                textBoxY2Min,
                                textBoxY2Interval,
                                Y2AxisRatio.Max,
                                Y2AxisRatio.Min,
                                Y2AxisRatio.Interval,
                                Y2AxisRatio.MaxLog,
                                Y2AxisRatio.MinLog);

                            // The fixed Ratio fields are both inputs and out targets here; the
                            // values passed in are captured before the call writes back.
                            QSAxis.SetFixedAxisScaleInfo(
                                UpdateFixedValues,
                                checkBoxFixedScale.Checked,
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                Y2AxisRatio.Max,
                                Y2AxisRatio.Min,
                                Y2AxisRatio.Interval,
                                Y2AxisRatio.FixedMax,
                                Y2AxisRatio.FixedMin,
                                Y2AxisRatio.FixedInterval,
                                Y2AxisRatio.FixedMaxLog,
                                Y2AxisRatio.FixedMinLog,
                                out Y2AxisRatio.FixedMax,
                                out Y2AxisRatio.FixedMin,
                                out Y2AxisRatio.FixedInterval,
                                out Y2AxisRatio.FixedMaxLog,
                                out Y2AxisRatio.FixedMinLog);

                            // The chart's Y2 takes the Ratio range, followed by the same log-scale
                            // call used after every Y or Y2 update.
                            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog);
                            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
                        }
                        else if (radioButtonShowVIC.Enabled == true && radioButtonShowVIC.Checked == true)
                        {
                            #region Error Checking

                            // VIC on FAM_VIC_CONCENTRATION charts scales Y2 from Y2AxisConc. This
                            // record exists only in this chart-type branch.
                            if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Max, 0.0, 1e9, Y2AxisConc.MaxDefault, out Y2AxisConc.Max, false) == false)
                            {
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    QSAxis.SetAxisScaleInfoLog(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisConc.MaxLog,
                                        Y2AxisConc.MinLog,
                                        ref Y2AxisConc.FixedMaxLog,
                                        ref Y2AxisConc.FixedMinLog,
                                        out Y2AxisConc.MaxLog,
                                        out Y2AxisConc.MinLog);
                                }
                                else
                                {
                                    QSAxis.SetAxisScaleInfoLinear(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisConc.Max,
                                        Y2AxisConc.Min,
                                        Y2AxisConc.Interval,
                                        ref Y2AxisConc.FixedMax,
                                        ref Y2AxisConc.FixedMin,
                                        ref Y2AxisConc.FixedInterval,
                                        out Y2AxisConc.Max,
                                        out Y2AxisConc.Min,
                                        out Y2AxisConc.Interval);
                                }

                                // A bad Conc Max refills the Y2 boxes from Y2AxisConc and returns
                                // without changing the chart.
                                QSAxis.SetTextBoxAxisScaleInfo(
                                    chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    textBoxY2Max,
                                    textBoxY2Min,
                                    textBoxY2Interval,
                                    Y2AxisConc.Max,
                                    Y2AxisConc.Min,
                                    Y2AxisConc.Interval,
                                    Y2AxisConc.MaxLog,
                                    Y2AxisConc.MinLog);

                                return;
                            }
                            else
                            {
                                // Log repairs for Conc are the same as for the other records: Max
                                // 0 becomes 1, and Max is lifted to Min + 1 when needed.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (Y2AxisConc.Max <= 0)
                                    {
                                        Y2AxisConc.Max = 1;
                                    }

                                    if (QSAnalyzeCharts.CheckLogScaleValue(textBoxY2Min, 1e-10, 1e9, 1e-10, out Y2AxisConc.Min) == false)
                                    {
                                        return;
                                    }
                                    if (Y2AxisConc.Max <= Y2AxisConc.Min)
                                    {
                                        Y2AxisConc.Max = Y2AxisConc.Min + 1;
                                    }
                                }
                                else
                                {
                                    // The Conc Min check mirrors CNV and Ratio and falls back to
                                    // MinDefault.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Min, 0.0, 1e9, Y2AxisConc.MinDefault, out Y2AxisConc.Min, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisConc.MaxLog,
                                                Y2AxisConc.MinLog,
                                                ref Y2AxisConc.FixedMaxLog,
                                                ref Y2AxisConc.FixedMinLog,
                                                out Y2AxisConc.MaxLog,
                                                out Y2AxisConc.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisConc.Max,
                                                Y2AxisConc.Min,
                                                Y2AxisConc.Interval,
                                                ref Y2AxisConc.FixedMax,
                                                ref Y2AxisConc.FixedMin,
                                                ref Y2AxisConc.FixedInterval,
                                                out Y2AxisConc.Max,
                                                out Y2AxisConc.Min,
                                                out Y2AxisConc.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisConc.Max,
                                            Y2AxisConc.Min,
                                            Y2AxisConc.Interval,
                                            Y2AxisConc.MaxLog,
                                            Y2AxisConc.MinLog);

                                        return;
                                    }

                                    // The Conc interval falls back to IntervalDefault on a failed
                                    // check.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Interval, 0.00, 1e9, Y2AxisConc.IntervalDefault, out Y2AxisConc.Interval, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisConc.MaxLog,
                                                Y2AxisConc.MinLog,
                                                ref Y2AxisConc.FixedMaxLog,
                                                ref Y2AxisConc.FixedMinLog,
                                                out Y2AxisConc.MaxLog,
                                                out Y2AxisConc.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisConc.Max,
                                                Y2AxisConc.Min,
                                                Y2AxisConc.Interval,
                                                ref Y2AxisConc.FixedMax,
                                                ref Y2AxisConc.FixedMin,
                                                ref Y2AxisConc.FixedInterval,
                                                out Y2AxisConc.Max,
                                                out Y2AxisConc.Min,
                                                out Y2AxisConc.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisConc.Max,
                                            Y2AxisConc.Min,
                                            Y2AxisConc.Interval,
                                            Y2AxisConc.MaxLog,
                                            Y2AxisConc.MinLog);

                                        return;
                                    }
                                }
                                // A Conc bad pair is reported and the boxes keep the user's
                                // entries.
                                if (Y2AxisConc.Max <= Y2AxisConc.Min)
                                {
                                    MaxMinValue = 1e9;
                                    MinMinValue = 0;
                                    MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " + MinMinValue.ToString() + " and " + MaxMinValue.ToString(),
                                        "Incorrect Value", MessageBoxButtons.OK);
                                    return;
                                }
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic == false)
                                {
                                    // Conc intervals, like Y, are not rounded to whole numbers:
                                    // Max 12.5, Min 0 gives 2.5, and Max 1, Min 0 gives 0.2.
                                    if (Y2AxisConc.Interval <= 0)
                                    {
                                        Y2AxisConc.Interval = Math.Max(1e-10, (Y2AxisConc.Max - Y2AxisConc.Min) / 5);
                                    }

                                    double TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisConc.Interval, 5);
                                    textBoxY2Interval.Text = TempInterval.ToString("g7");

                                    // Max 1000, Min 0, Interval 1 is 1000 steps, so the interval
                                    // becomes 20. Max 1, Min 0, Interval 2 is 0.5 steps, so it
                                    // becomes 0.02. This is a fiftieth of the range, unrounded,
                                    // with the 1e-10 floor.
                                    if ((((Y2AxisConc.Max - Y2AxisConc.Min) / Y2AxisConc.Interval) > 50) || (((Y2AxisConc.Max - Y2AxisConc.Min) / Y2AxisConc.Interval) < 1))
                                    {
                                        Y2AxisConc.Interval = Math.Max(1e-10, (Y2AxisConc.Max - Y2AxisConc.Min) / 50);
                                        TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisConc.Interval, 5);
                                        textBoxY2Interval.Text = TempInterval.ToString("g7");
                                    }
                                    Y2AxisConc.Interval = TempInterval;
                                }
                                #endregion

                                // Conc sets only the second flag in both calls, which separates it
                                // from CNV and Ratio on the same axis.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    Y2AxisConc.Max, Y2AxisConc.Min, Y2AxisConc.Interval, false, true, false, false, false);

                                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    false, true, false, false, false, false);

                                // Fixed Conc values change only when requested and only after
                                // every check has passed.
                                if (UpdateFixedValues)
                                {
                                    QSAxis.SetFixedValues(
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                        Y2AxisConc.Max,
                                        Y2AxisConc.Min,
                                        Y2AxisConc.Interval,
                                        ref Y2AxisConc.FixedMax,
                                        ref Y2AxisConc.FixedMin,
                                        ref Y2AxisConc.FixedInterval,
                                        ref Y2AxisConc.FixedMaxLog,
                                        ref Y2AxisConc.FixedMinLog);
                                }
                            }

                            // This tail mirrors CNV and Ratio, using Y2AxisConc throughout.
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                QSAxis.SetAxisScaleInfoLog(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisConc.MaxLog,
                                    Y2AxisConc.MinLog,
                                    ref Y2AxisConc.FixedMaxLog,
                                    ref Y2AxisConc.FixedMinLog,
                                    out Y2AxisConc.MaxLog,
                                    out Y2AxisConc.MinLog);
                            }
                            else
                            {
                                QSAxis.SetAxisScaleInfoLinear(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisConc.Max,
                                    Y2AxisConc.Min,
                                    Y2AxisConc.Interval,
                                    ref Y2AxisConc.FixedMax,
                                    ref Y2AxisConc.FixedMin,
                                    ref Y2AxisConc.FixedInterval,
                                    out Y2AxisConc.Max,
                                    out Y2AxisConc.Min,
                                    out Y2AxisConc.Interval);
                            }

                            QSAxis.SetTextBoxAxisScaleInfo(
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                textBoxY2Max,
                                textBoxY2Min,
                                textBoxY2Interval,
                                Y2AxisConc.Max,
                                Y2AxisConc.Min,
                                Y2AxisConc.Interval,
                                Y2AxisConc.MaxLog,
                                Y2AxisConc.MinLog);

                            // The Conc fixed fields round-trip through SetFixedAxisScaleInfo as on
                            // the other axes.
                            QSAxis.SetFixedAxisScaleInfo(
                                UpdateFixedValues,
                                checkBoxFixedScale.Checked,
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                Y2AxisConc.Max,
                                Y2AxisConc.Min,
                                Y2AxisConc.Interval,
                                Y2AxisConc.FixedMax,
                                Y2AxisConc.FixedMin,
                                Y2AxisConc.FixedInterval,
                                Y2AxisConc.FixedMaxLog,
                                Y2AxisConc.FixedMinLog,
                                out Y2AxisConc.FixedMax,
                                out Y2AxisConc.FixedMin,
                                out Y2AxisConc.FixedInterval,
                                out Y2AxisConc.FixedMaxLog,
                                out Y2AxisConc.FixedMinLog);

                            // The chart's Y2 takes the Conc range, and the log-scale call follows.
                            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisConc.Max, Y2AxisConc.Min, Y2AxisConc.Interval, Y2AxisConc.MaxLog, Y2AxisConc.MinLog);
                            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
                        }
                    }
                }
                else
                {
                    // For chart types other than FAM_VIC_CONCENTRATION, Y2 is processed whenever
                    // it is the axis passed; checkBoxShowY2Axis is not consulted here.
                    if (axis == chartArea.AxisY2)
                    {
                        #region Error Checking

                        // CNV handling here uses the same fields, bounds, flag patterns and
                        // rounding as on FAM_VIC_CONCENTRATION charts. A change made to one copy
                        // needs the same change in the other.
                        if (radioButtonShowCNV.Enabled == true && radioButtonShowCNV.Checked == true)
                        {
                            // A bad CNV Max is handled as in the other chart-type branch: the
                            // record is pushed back to the boxes and the call returns.
                            if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Max, 0.0, 1e9, Y2AxisCNV.MaxDefault, out Y2AxisCNV.Max, false) == false)
                            {
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    QSAxis.SetAxisScaleInfoLog(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisCNV.MaxLog,
                                        Y2AxisCNV.MinLog,
                                        ref Y2AxisCNV.FixedMaxLog,
                                        ref Y2AxisCNV.FixedMinLog,
                                        out Y2AxisCNV.MaxLog,
                                        out Y2AxisCNV.MinLog);
                                }
                                else
                                {
                                    QSAxis.SetAxisScaleInfoLinear(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisCNV.Max,
                                        Y2AxisCNV.Min,
                                        Y2AxisCNV.Interval,
                                        ref Y2AxisCNV.FixedMax,
                                        ref Y2AxisCNV.FixedMin,
                                        ref Y2AxisCNV.FixedInterval,
                                        out Y2AxisCNV.Max,
                                        out Y2AxisCNV.Min,
                                        out Y2AxisCNV.Interval);
                                }

                                QSAxis.SetTextBoxAxisScaleInfo(
                                    chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    textBoxY2Max,
                                    textBoxY2Min,
                                    textBoxY2Interval,
                                    Y2AxisCNV.Max,
                                    Y2AxisCNV.Min,
                                    Y2AxisCNV.Interval,
                                    Y2AxisCNV.MaxLog,
                                    Y2AxisCNV.MinLog);

                                return;
                            }
                            else
                            {
                                // The log repairs raise Max to 1 when it is non-positive and to
                                // Min + 1 when it is not above Min.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (Y2AxisCNV.Max <= 0)
                                    {
                                        Y2AxisCNV.Max = 1;
                                    }

                                    if (QSAnalyzeCharts.CheckLogScaleValue(textBoxY2Min, 1e-10, 1e9, 1e-10, out Y2AxisCNV.Min) == false)
                                    {
                                        return;
                                    }
                                    if (Y2AxisCNV.Max <= Y2AxisCNV.Min)
                                    {
                                        Y2AxisCNV.Max = Y2AxisCNV.Min + 1;
                                    }
                                }
                                else
                                {
                                    // The linear CNV Min check uses the same range and fallback as
                                    // elsewhere.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Min, 0.0, 1e9, Y2AxisCNV.MinDefault, out Y2AxisCNV.Min, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.MaxLog,
                                                Y2AxisCNV.MinLog,
                                                ref Y2AxisCNV.FixedMaxLog,
                                                ref Y2AxisCNV.FixedMinLog,
                                                out Y2AxisCNV.MaxLog,
                                                out Y2AxisCNV.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.Max,
                                                Y2AxisCNV.Min,
                                                Y2AxisCNV.Interval,
                                                ref Y2AxisCNV.FixedMax,
                                                ref Y2AxisCNV.FixedMin,
                                                ref Y2AxisCNV.FixedInterval,
                                                out Y2AxisCNV.Max,
                                                out Y2AxisCNV.Min,
                                                out Y2AxisCNV.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisCNV.Max,
                                            Y2AxisCNV.Min,
                                            Y2AxisCNV.Interval,
                                            Y2AxisCNV.MaxLog,
                                            Y2AxisCNV.MinLog);

                                        return;
                                    }

                                    // The CNV interval check uses IntervalDefault as its fallback.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Interval, 0.00, 1e9, Y2AxisCNV.IntervalDefault, out Y2AxisCNV.Interval, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.MaxLog,
                                                Y2AxisCNV.MinLog,
                                                ref Y2AxisCNV.FixedMaxLog,
                                                ref Y2AxisCNV.FixedMinLog,
                                                out Y2AxisCNV.MaxLog,
                                                out Y2AxisCNV.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisCNV.Max,
                                                Y2AxisCNV.Min,
                                                Y2AxisCNV.Interval,
                                                ref Y2AxisCNV.FixedMax,
                                                ref Y2AxisCNV.FixedMin,
                                                ref Y2AxisCNV.FixedInterval,
                                                out Y2AxisCNV.Max,
                                                out Y2AxisCNV.Min,
                                                out Y2AxisCNV.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisCNV.Max,
                                            Y2AxisCNV.Min,
                                            Y2AxisCNV.Interval,
                                            Y2AxisCNV.MaxLog,
                                            Y2AxisCNV.MinLog);

                                        return;
                                    }
                                }
                                // A bad pair ends the call with a message only; neither box is
                                // reset.
                                if (Y2AxisCNV.Max <= Y2AxisCNV.Min)
                                {
                                    MaxMinValue = 1e9;
                                    MinMinValue = 0;
                                    MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " + MinMinValue.ToString() + " and " + MaxMinValue.ToString(),
                                        "Incorrect Value", MessageBoxButtons.OK);
                                    return;
                                }
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic == false)
                                {
                                    if (Y2AxisCNV.Interval <= 0)
                                    {
                                        // As on the secondary axis for FAM_VIC_CONCENTRATION
                                        // charts, CNV intervals are whole numbers unless that gives
                                        // 0. Max 1000, Min 0 gives 200, and Max 12.5, Min 0 gives 2
                                        // under midpoint-to-even rounding.
                                        Y2AxisCNV.Interval = Math.Max(1e-10, Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 5) > 0 ? Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 5) : (Y2AxisCNV.Max - Y2AxisCNV.Min) / 5);
                                    }

                                    double TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisCNV.Interval, 5);
                                    textBoxY2Interval.Text = TempInterval.ToString("g7");

                                    // Max 2, Min 0, Interval 0.01 is 200 steps, and
                                    // Math.Round(0.04) is 0, so the unrounded 0.04 is kept.
                                    if ((((Y2AxisCNV.Max - Y2AxisCNV.Min) / Y2AxisCNV.Interval) > 50) || (((Y2AxisCNV.Max - Y2AxisCNV.Min) / Y2AxisCNV.Interval) < 1))
                                    {
                                        Y2AxisCNV.Interval = Math.Max(1e-10, Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 50) > 0 ? Math.Round((Y2AxisCNV.Max - Y2AxisCNV.Min) / 50) : (Y2AxisCNV.Max - Y2AxisCNV.Min) / 50);
                                        TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisCNV.Interval, 5);
                                        textBoxY2Interval.Text = TempInterval.ToString("g7");
                                    }
                                    Y2AxisCNV.Interval = TempInterval;
                                }
                                #endregion

                                // The flag patterns are the same as in the FAM_VIC_CONCENTRATION
                                // CNV branch.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, false, true, true, false, false);

                                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    false, true, true, false, false, false);

                                if (UpdateFixedValues)
                                {
                                    QSAxis.SetFixedValues(
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                        Y2AxisCNV.Max,
                                        Y2AxisCNV.Min,
                                        Y2AxisCNV.Interval,
                                        ref Y2AxisCNV.FixedMax,
                                        ref Y2AxisCNV.FixedMin,
                                        ref Y2AxisCNV.FixedInterval,
                                        ref Y2AxisCNV.FixedMaxLog,
                                        ref Y2AxisCNV.FixedMinLog);
                                }
                            }

                            // This tail is reached only after all CNV checks above succeed.
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                QSAxis.SetAxisScaleInfoLog(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisCNV.MaxLog,
                                    Y2AxisCNV.MinLog,
                                    ref Y2AxisCNV.FixedMaxLog,
                                    ref Y2AxisCNV.FixedMinLog,
                                    out Y2AxisCNV.MaxLog,
                                    out Y2AxisCNV.MinLog);
                            }
                            else
                            {
                                QSAxis.SetAxisScaleInfoLinear(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisCNV.Max,
                                    Y2AxisCNV.Min,
                                    Y2AxisCNV.Interval,
                                    ref Y2AxisCNV.FixedMax,
                                    ref Y2AxisCNV.FixedMin,
                                    ref Y2AxisCNV.FixedInterval,
                                    out Y2AxisCNV.Max,
                                    out Y2AxisCNV.Min,
                                    out Y2AxisCNV.Interval);
                            }

                            QSAxis.SetTextBoxAxisScaleInfo(
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                textBoxY2Max,
                                textBoxY2Min,
                                textBoxY2Interval,
                                Y2AxisCNV.Max,
                                Y2AxisCNV.Min,
                                Y2AxisCNV.Interval,
                                Y2AxisCNV.MaxLog,
                                Y2AxisCNV.MinLog);

                            QSAxis.SetFixedAxisScaleInfo(
                                UpdateFixedValues,
                                checkBoxFixedScale.Checked,
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                Y2AxisCNV.Max,
                                Y2AxisCNV.Min,
                                Y2AxisCNV.Interval,
                                Y2AxisCNV.FixedMax,
                                Y2AxisCNV.FixedMin,
                                Y2AxisCNV.FixedInterval,
                                Y2AxisCNV.FixedMaxLog,
                                Y2AxisCNV.FixedMinLog,
                                out Y2AxisCNV.FixedMax,
                                out Y2AxisCNV.FixedMin,
                                out Y2AxisCNV.FixedInterval,
                                out Y2AxisCNV.FixedMaxLog,
                                out Y2AxisCNV.FixedMinLog);

                            // The chart's Y2 takes the CNV range here as well.
                            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, Y2AxisCNV.MaxLog, Y2AxisCNV.MinLog);
                            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
                        }
                        else if ((radioButtonShowRatio.Visible == true && radioButtonShowRatio.Checked == true) ||
                                 (radioButtonShowRatio2.Visible == true && radioButtonShowRatio2.Checked == true))
                        {
                            #region Error Checking

                            // The Ratio record is the same Y2AxisRatio used on
                            // FAM_VIC_CONCENTRATION charts, so both chart types share its values.
                            if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Max, 0.0, 1e9, Y2AxisRatio.MaxDefault, out Y2AxisRatio.Max, false) == false)
                            {
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    QSAxis.SetAxisScaleInfoLog(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisRatio.MaxLog,
                                        Y2AxisRatio.MinLog,
                                        ref Y2AxisRatio.FixedMaxLog,
                                        ref Y2AxisRatio.FixedMinLog,
                                        out Y2AxisRatio.MaxLog,
                                        out Y2AxisRatio.MinLog);
                                }
                                else
                                {
                                    QSAxis.SetAxisScaleInfoLinear(
                                        checkBoxAutoScale.Checked,
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2,
                                        Y2AxisRatio.Max,
                                        Y2AxisRatio.Min,
                                        Y2AxisRatio.Interval,
                                        ref Y2AxisRatio.FixedMax,
                                        ref Y2AxisRatio.FixedMin,
                                        ref Y2AxisRatio.FixedInterval,
                                        out Y2AxisRatio.Max,
                                        out Y2AxisRatio.Min,
                                        out Y2AxisRatio.Interval);
                                }

                                QSAxis.SetTextBoxAxisScaleInfo(
                                    chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    textBoxY2Max,
                                    textBoxY2Min,
                                    textBoxY2Interval,
                                    Y2AxisRatio.Max,
                                    Y2AxisRatio.Min,
                                    Y2AxisRatio.Interval,
                                    Y2AxisRatio.MaxLog,
                                    Y2AxisRatio.MinLog);

                                return;
                            }
                            else
                            {
                                // The log repairs match every other record.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (Y2AxisRatio.Max <= 0)
                                    {
                                        Y2AxisRatio.Max = 1;
                                    }

                                    if (QSAnalyzeCharts.CheckLogScaleValue(textBoxY2Min, 1e-10, 1e9, 1e-10, out Y2AxisRatio.Min) == false)
                                    {
                                        return;
                                    }
                                    if (Y2AxisRatio.Max <= Y2AxisRatio.Min)
                                    {
                                        Y2AxisRatio.Max = Y2AxisRatio.Min + 1;
                                    }
                                }
                                else
                                {
                                    // Linear Ratio Min is checked with the same bounds and
                                    // fallback.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Min, 0.0, 1e9, Y2AxisRatio.MinDefault, out Y2AxisRatio.Min, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.MaxLog,
                                                Y2AxisRatio.MinLog,
                                                ref Y2AxisRatio.FixedMaxLog,
                                                ref Y2AxisRatio.FixedMinLog,
                                                out Y2AxisRatio.MaxLog,
                                                out Y2AxisRatio.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.Max,
                                                Y2AxisRatio.Min,
                                                Y2AxisRatio.Interval,
                                                ref Y2AxisRatio.FixedMax,
                                                ref Y2AxisRatio.FixedMin,
                                                ref Y2AxisRatio.FixedInterval,
                                                out Y2AxisRatio.Max,
                                                out Y2AxisRatio.Min,
                                                out Y2AxisRatio.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisRatio.Max,
                                            Y2AxisRatio.Min,
                                            Y2AxisRatio.Interval,
                                            Y2AxisRatio.MaxLog,
                                            Y2AxisRatio.MinLog);

                                        return;
                                    }

                                    // The Ratio interval falls back to IntervalDefault.
                                    if (QSAnalyzeCharts.CheckScaleValue(textBoxY2Interval, 0.00, 1e9, Y2AxisRatio.IntervalDefault, out Y2AxisRatio.Interval, false) == false)
                                    {
                                        if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                        {
                                            QSAxis.SetAxisScaleInfoLog(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.MaxLog,
                                                Y2AxisRatio.MinLog,
                                                ref Y2AxisRatio.FixedMaxLog,
                                                ref Y2AxisRatio.FixedMinLog,
                                                out Y2AxisRatio.MaxLog,
                                                out Y2AxisRatio.MinLog);
                                        }
                                        else
                                        {
                                            QSAxis.SetAxisScaleInfoLinear(
                                                checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY2,
                                                Y2AxisRatio.Max,
                                                Y2AxisRatio.Min,
                                                Y2AxisRatio.Interval,
                                                ref Y2AxisRatio.FixedMax,
                                                ref Y2AxisRatio.FixedMin,
                                                ref Y2AxisRatio.FixedInterval,
                                                out Y2AxisRatio.Max,
                                                out Y2AxisRatio.Min,
                                                out Y2AxisRatio.Interval);
                                        }

                                        QSAxis.SetTextBoxAxisScaleInfo(
                                            chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                            textBoxY2Max,
                                            textBoxY2Min,
                                            textBoxY2Interval,
                                            Y2AxisRatio.Max,
                                            Y2AxisRatio.Min,
                                            Y2AxisRatio.Interval,
                                            Y2AxisRatio.MaxLog,
                                            Y2AxisRatio.MinLog);

                                        return;
                                    }
                                }

                                // Report-only rejection; the entered values stay in the boxes.
                                if (Y2AxisRatio.Max <= Y2AxisRatio.Min)
                                {
                                    MaxMinValue = 1e9;
                                    MinMinValue = 0;
                                    MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " + MinMinValue.ToString() + " and " + MaxMinValue.ToString(),
                                        "Incorrect Value", MessageBoxButtons.OK);
                                    return;
                                }
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic == false)
                                {
                                    if (Y2AxisRatio.Interval <= 0)
                                    {
                                        // Max 0.5, Min 0 gives Math.Round(0.1) = 0, so the
                                        // unrounded 0.1 is kept. Max 40, Min 0 gives 8.
                                        Y2AxisRatio.Interval = Math.Max(1e-10, Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 5) > 0 ? Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 5) : (Y2AxisRatio.Max - Y2AxisRatio.Min) / 5);
                                    }

                                    double TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisRatio.Interval, 5);
                                    textBoxY2Interval.Text = TempInterval.ToString("g7");

                                    // Max 1000, Min 0, Interval 2 is 500 steps, so Math.Round(20)
                                    // = 20 is used.
                                    if ((((Y2AxisRatio.Max - Y2AxisRatio.Min) / Y2AxisRatio.Interval) > 50) || (((Y2AxisRatio.Max - Y2AxisRatio.Min) / Y2AxisRatio.Interval) < 1))
                                    {
                                        Y2AxisRatio.Interval = Math.Max(1e-10, Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 50) > 0 ? Math.Round((Y2AxisRatio.Max - Y2AxisRatio.Min) / 50) : (Y2AxisRatio.Max - Y2AxisRatio.Min) / 50);
                                        TempInterval = MathHelper.RoundToSignificantFigures(Y2AxisRatio.Interval, 5);
                                        textBoxY2Interval.Text = TempInterval.ToString("g7");
                                    }
                                    Y2AxisRatio.Interval = TempInterval;
                                }
                                #endregion

                                // The Ratio flag pattern matches the FAM_VIC_CONCENTRATION Ratio
                                // branch: the second and fifth flags.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, false, true, false, false, true);

                                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                                    false, true, false, false, true, false);

                                if (UpdateFixedValues)
                                {
                                    QSAxis.SetFixedValues(
                                        checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                        Y2AxisRatio.Max,
                                        Y2AxisRatio.Min,
                                        Y2AxisRatio.Interval,
                                        ref Y2AxisRatio.FixedMax,
                                        ref Y2AxisRatio.FixedMin,
                                        ref Y2AxisRatio.FixedInterval,
                                        ref Y2AxisRatio.FixedMaxLog,
                                        ref Y2AxisRatio.FixedMinLog);
                                }
                            }

                            // This tail mirrors the other Ratio tail field for field.
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                QSAxis.SetAxisScaleInfoLog(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisRatio.MaxLog,
                                    Y2AxisRatio.MinLog,
                                    ref Y2AxisRatio.FixedMaxLog,
                                    ref Y2AxisRatio.FixedMinLog,
                                    out Y2AxisRatio.MaxLog,
                                    out Y2AxisRatio.MinLog);
                            }
                            else
                            {
                                QSAxis.SetAxisScaleInfoLinear(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisY2,
                                    Y2AxisRatio.Max,
                                    Y2AxisRatio.Min,
                                    Y2AxisRatio.Interval,
                                    ref Y2AxisRatio.FixedMax,
                                    ref Y2AxisRatio.FixedMin,
                                    ref Y2AxisRatio.FixedInterval,
                                    out Y2AxisRatio.Max,
                                    out Y2AxisRatio.Min,
                                    out Y2AxisRatio.Interval);
                            }

                            QSAxis.SetTextBoxAxisScaleInfo(
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                textBoxY2Max,
                                textBoxY2Min,
                                textBoxY2Interval,
                                Y2AxisRatio.Max,
                                Y2AxisRatio.Min,
                                Y2AxisRatio.Interval,
                                Y2AxisRatio.MaxLog,
                                Y2AxisRatio.MinLog);

                            QSAxis.SetFixedAxisScaleInfo(
                                UpdateFixedValues,
                                checkBoxFixedScale.Checked,
                                chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                Y2AxisRatio.Max,
                                Y2AxisRatio.Min,
                                Y2AxisRatio.Interval,
                                Y2AxisRatio.FixedMax,
                                Y2AxisRatio.FixedMin,
                                Y2AxisRatio.FixedInterval,
                                Y2AxisRatio.FixedMaxLog,
                                Y2AxisRatio.FixedMinLog,
                                out Y2AxisRatio.FixedMax,
                                out Y2AxisRatio.FixedMin,
                                out Y2AxisRatio.FixedInterval,
                                out Y2AxisRatio.FixedMaxLog,
                                out Y2AxisRatio.FixedMinLog);

                            // The chart's Y2 takes the Ratio range.
                            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog);
                            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
                        }

                    }
                }
            }

            // The X axis is applied on every call that gets this far, whichever axis was passed
            // in, as long as checkBoxValue is ticked. Otherwise only the X label spacing is
            // adjusted. An earlier return skips both.
            if (checkBoxValue.Checked)
            {
                #region Error Checking

                // X values are kept in XAxis and checked with the same 0 to 1e9 range as the other
                // axes.
                if (QSAnalyzeCharts.CheckScaleValue(textBoxXMax, 0.0, 1e9, XAxis.MaxDefault, out XAxis.Max, false) == false)
                {
                    // Recovery for X rebuilds from XAxis and refills the X boxes without calling
                    // UpdateAxis, so the chart's X range is unchanged.
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        QSAxis.SetAxisScaleInfoLog(
                            checkBoxAutoScale.Checked,
                            checkBoxFixedScale.Checked,
                            chart.ChartAreas["Default"].AxisX,
                            XAxis.MaxLog,
                            XAxis.MinLog,
                            ref XAxis.FixedMaxLog,
                            ref XAxis.FixedMinLog,
                            out XAxis.MaxLog,
                            out XAxis.MinLog);
                    }
                    else
                    {
                        QSAxis.SetAxisScaleInfoLinear(
                            checkBoxAutoScale.Checked,
                            checkBoxFixedScale.Checked,
                            chart.ChartAreas["Default"].AxisX,
                            XAxis.Max,
                            XAxis.Min,
                            XAxis.Interval,
                            ref XAxis.FixedMax,
                            ref XAxis.FixedMin,
                            ref XAxis.FixedInterval,
                            out XAxis.Max,
                            out XAxis.Min,
                            out XAxis.Interval);
                    }

                    QSAxis.SetTextBoxAxisScaleInfo(
                        chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                        textBoxXMax,
                        textBoxXMin,
                        textBoxXInterval,
                        XAxis.Max,
                        XAxis.Min,
                        XAxis.Interval,
                        XAxis.MaxLog,
                        XAxis.MinLog);

                    // The method ends here with the X axis untouched.
                    return;
                }
                else
                {
                    // Log X gets the same repairs as Y: non-positive Max becomes 1, Min is at
                    // least 1e-10, and Max is lifted to Min + 1.
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        if (XAxis.Max <= 0)
                        {
                            XAxis.Max = 1;
                        }

                        if (QSAnalyzeCharts.CheckLogScaleValue(textBoxXMin, 1e-10, 1e9, 1e-10, out XAxis.Min) == false)
                        {
                            return;
                        }
                        if (XAxis.Max <= XAxis.Min)
                        {
                            XAxis.Max = XAxis.Min + 1;
                        }
                    }
                    else
                    {
                        // The linear X Min check falls back to MinDefault.
                        if (QSAnalyzeCharts.CheckScaleValue(textBoxXMin, 0.0, 1e9, XAxis.MinDefault, out XAxis.Min, false) == false)
                        {
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                QSAxis.SetAxisScaleInfoLog(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisX,
                                    XAxis.MaxLog,
                                    XAxis.MinLog,
                                    ref XAxis.FixedMaxLog,
                                    ref XAxis.FixedMinLog,
                                    out XAxis.MaxLog,
                                    out XAxis.MinLog);
                            }
                            else
                            {
                                QSAxis.SetAxisScaleInfoLinear(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisX,
                                    XAxis.Max,
                                    XAxis.Min,
                                    XAxis.Interval,
                                    ref XAxis.FixedMax,
                                    ref XAxis.FixedMin,
                                    ref XAxis.FixedInterval,
                                    out XAxis.Max,
                                    out XAxis.Min,
                                    out XAxis.Interval);
                            }

                            QSAxis.SetTextBoxAxisScaleInfo(
                                chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                                textBoxXMax,
                                textBoxXMin,
                                textBoxXInterval,
                                XAxis.Max,
                                XAxis.Min,
                                XAxis.Interval,
                                XAxis.MaxLog,
                                XAxis.MinLog);

                            return;
                        }

                        // The X interval check falls back to IntervalDefault.
                        if (QSAnalyzeCharts.CheckScaleValue(textBoxXInterval, 0.00, 1e9, XAxis.IntervalDefault, out XAxis.Interval, false) == false)
                        {
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                QSAxis.SetAxisScaleInfoLog(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisX,
                                    XAxis.MaxLog,
                                    XAxis.MinLog,
                                    ref XAxis.FixedMaxLog,
                                    ref XAxis.FixedMinLog,
                                    out XAxis.MaxLog,
                                    out XAxis.MinLog);
                            }
                            else
                            {
                                QSAxis.SetAxisScaleInfoLinear(
                                    checkBoxAutoScale.Checked,
                                    checkBoxFixedScale.Checked,
                                    chart.ChartAreas["Default"].AxisX,
                                    XAxis.Max,
                                    XAxis.Min,
                                    XAxis.Interval,
                                    ref XAxis.FixedMax,
                                    ref XAxis.FixedMin,
                                    ref XAxis.FixedInterval,
                                    out XAxis.Max,
                                    out XAxis.Min,
                                    out XAxis.Interval);
                            }

                            QSAxis.SetTextBoxAxisScaleInfo(
                                chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                                textBoxXMax,
                                textBoxXMin,
                                textBoxXInterval,
                                XAxis.Max,
                                XAxis.Min,
                                XAxis.Interval,
                                XAxis.MaxLog,
                                XAxis.MinLog);

                            return;
                        }
                    }

                    // X, like Y2, only reports a bad pair and leaves the boxes as typed.
                    if (XAxis.Max <= XAxis.Min)
                    {
                        MaxMinValue = 1e9;
                        MinMinValue = 0;
                        MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " + MinMinValue.ToString() + " and " + MaxMinValue.ToString(),
                            "Incorrect Value", MessageBoxButtons.OK);
                        return;
                    }
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == false)
                    {
                        if (XAxis.Interval <= 0)
                        {
                            // X intervals are whole numbers like CNV and Ratio, unless that gives
                            // 0, e.g. Max 1000, Min 0 gives 200.
                            XAxis.Interval = Math.Max(1e-10, Math.Round((XAxis.Max - XAxis.Min) / 5) > 0 ? Math.Round((XAxis.Max - XAxis.Min) / 5) : (XAxis.Max - XAxis.Min) / 5);
                        }

                        double TempInterval = MathHelper.RoundToSignificantFigures(XAxis.Interval, 5);
                        textBoxXInterval.Text = TempInterval.ToString("g7");

                        // Max 30, Min 0, Interval 0.1 is 300 steps, and Math.Round(0.6) = 1
                        // becomes the interval. Max 2, Min 0, Interval 0.01 gives Math.Round(0.04)
                        // = 0, so 0.04 is used.
                        if ((((XAxis.Max - XAxis.Min) / XAxis.Interval) > 50) || (((XAxis.Max - XAxis.Min) / XAxis.Interval) < 1))
                        {
                            XAxis.Interval = Math.Max(1e-10, Math.Round((XAxis.Max - XAxis.Min) / 50) > 0 ? Math.Round((XAxis.Max - XAxis.Min) / 50) : (XAxis.Max - XAxis.Min) / 50);
                            TempInterval = MathHelper.RoundToSignificantFigures(XAxis.Interval, 5);
                            textBoxXInterval.Text = TempInterval.ToString("g7");
                        }
                        XAxis.Interval = TempInterval;
                    }
                }
                #endregion

                // X sets only the fourth flag of CheckManualAxesScale and the fourth of
                // RecalculateAxesScale.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                    XAxis.Max, XAxis.Min, XAxis.Interval, false, false, false, true, false);

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
                    false, false, false, true, false, false);

                // Fixed X values are updated only when requested, after validation.
                if (UpdateFixedValues)
                {
                    QSAxis.SetFixedValues(
                        checkBoxFixedScale.Checked,
                        chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                        XAxis.Max,
                        XAxis.Min,
                        XAxis.Interval,
                        ref XAxis.FixedMax,
                        ref XAxis.FixedMin,
                        ref XAxis.FixedInterval,
                        ref XAxis.FixedMaxLog,
                        ref XAxis.FixedMinLog);
                }

                // The X tail mirrors the Y tail, using XAxis fields and the chart's AxisX.
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(
                        checkBoxAutoScale.Checked,
                        checkBoxFixedScale.Checked,
                        chart.ChartAreas["Default"].AxisX,
                        XAxis.MaxLog,
                        XAxis.MinLog,
                        ref XAxis.FixedMaxLog,
                        ref XAxis.FixedMinLog,
                        out XAxis.MaxLog,
                        out XAxis.MinLog);
                }
                else
                {
                    QSAxis.SetAxisScaleInfoLinear(
                        checkBoxAutoScale.Checked,
                        checkBoxFixedScale.Checked,
                        chart.ChartAreas["Default"].AxisX,
                        XAxis.Max,
                        XAxis.Min,
                        XAxis.Interval,
                        ref XAxis.FixedMax,
                        ref XAxis.FixedMin,
                        ref XAxis.FixedInterval,
                        out XAxis.Max,
                        out XAxis.Min,
                        out XAxis.Interval);
                }

                QSAxis.SetTextBoxAxisScaleInfo(
                    chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                    textBoxXMax,
                    textBoxXMin,
                    textBoxXInterval,
                    XAxis.Max,
                    XAxis.Min,
                    XAxis.Interval,
                    XAxis.MaxLog,
                    XAxis.MinLog);
                // The fixed X values round-trip as on the other axes.
                QSAxis.SetFixedAxisScaleInfo(
                    UpdateFixedValues,
                    checkBoxFixedScale.Checked,
                    chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                    XAxis.Max,
                    XAxis.Min,
                    XAxis.Interval,
                    XAxis.FixedMax,
                    XAxis.FixedMin,
                    XAxis.FixedInterval,
                    XAxis.FixedMaxLog,
                    XAxis.FixedMinLog,
                    out XAxis.FixedMax,
                    out XAxis.FixedMin,
                    out XAxis.FixedInterval,
                    out XAxis.FixedMaxLog,
                    out XAxis.FixedMinLog);
                // Unlike the Y and Y2 updates, no log-scale call follows for X.
                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisX, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);
                // LabelStyle keeps its own interval and offset apart from the axis. Copying both
                // from the axis just updated makes the labels follow the new grid steps; without
                // this they keep whatever spacing they had before.
                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
            }
            else
            {
                // With the value option off, a log X axis gets Interval 0, which MS Chart treats
                // as an automatic interval.
                if(chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                {
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                }
                // Labels are forced to every 1 unit with offset 1. Because of this check, the
                // offset is only written when the interval was not already 1, so an existing
                // interval of 1 with another offset is left alone.
                if (chart.ChartAreas["Default"].AxisX.LabelStyle.Interval != 1)
                {
                    chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                }
            }
        }
    }
}
