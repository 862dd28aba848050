/*
 * Keeps the analysis charts' axis scales, their scale text boxes and the stored per-axis scale
 * objects in step. SetChartAxisScale takes an axis that was zoomed, scrolled or scaled and matches
 * it against five known axes. It asks a log or linear helper for the new limits and then writes
 * them to that chart's text boxes. SetConcentrationInfoOnClick works the other way for the
 * concentration chart: it restores checkbox state, enables or disables manual entry, and pushes
 * the stored values to the text boxes and back onto the axes through UpdateAxis. The shared state
 * is the XAxis/YAxis/Y2Axis objects on the child controls, whose Fixed fields the helpers may
 * rewrite through ref.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static ZenraBex.MainForm;
using WelnoRel;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        #region Event/Control Handlers

        /// <summary>
        /// Sets the axis scale info and the text boxes in the chart user controls based on the axis
        /// </summary>
        /// <param name="axis">The chart axis which was zoomed/scrolled/scaled</param>
        /// <returns>True if successful</returns>
        public bool SetChartAxisScale(Axis axis)
        {
            // All five results start at zero because only one helper runs per branch. A linear
            // axis leaves maxLog and minLog unset, and a log axis leaves max, min and interval
            // unset. Definite assignment still requires every argument passed to
            // SetTextBoxAxisScaleInfo to have a value, so the zeros are what is passed for the
            // unused scale.
            double max = 0;
            double min = 0;
            double interval = 0;
            double maxLog = 0;
            double minLog = 0;
            // Axes are matched by reference against each known chart's Default area. An axis from
            // any other chart or area falls through every branch, and the method then only returns
            // true.
            if (axis == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY)
            {
                // The axis's current IsLogarithmic flag decides which helper computes the scale.
                // Only the value set that matches the axis mode is refreshed; the other set is not
                // touched.
                if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // The checkbox states and the stored MaxLog/MinLog go in by value. FixedMaxLog
                    // and FixedMinLog are passed by ref, so the helper can update the stored fixed
                    // limits. The computed limits come back only in the locals, and YAxis.MaxLog
                    // and YAxis.MinLog are left as they were.
                    SetAxisScaleInfoLog(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.MaxLog,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.MinLog,
                    ref qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMaxLog,
                    ref qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMinLog,
                    out maxLog,
                    out minLog);
                }
                else
                {
                    // The linear case mirrors the log one but adds the interval. FixedMax,
                    // FixedMin and FixedInterval are ref, so the helper may rewrite them, while
                    // the resulting max, min and interval land only in locals.
                    SetAxisScaleInfoLinear(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval,
                    ref qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMax,
                    ref qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMin,
                    ref qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedInterval,
                    out max,
                    out min,
                    out interval);
                }

                // The text boxes receive the mode flag plus both the linear and the log values.
                // Whichever group was not computed above is still zero, e.g. a log axis passes
                // max, min and interval as 0 next to the helper's maxLog and minLog.
                SetTextBoxAxisScaleInfo(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMax,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMin,
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval,
                    max,
                    min,
                    interval,
                    maxLog,
                    minLog);
            }
            else if (axis == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY)
            {
                // Same flow as the FAM amplitude chart, but using the VIC control's own
                // checkboxes, stored YAxis values and Y text boxes.
                if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    SetAxisScaleInfoLog(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.MaxLog,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.MinLog,
                    ref qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMaxLog,
                    ref qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMinLog,
                    out maxLog,
                    out minLog);
                }
                else
                {
                    SetAxisScaleInfoLinear(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval,
                    ref qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMax,
                    ref qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMin,
                    ref qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedInterval,
                    out max,
                    out min,
                    out interval);
                }

                // Results for the VIC axis go only to the VIC control's Y text boxes; nothing in
                // this branch touches the FAM control.
                SetTextBoxAxisScaleInfo(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMax,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMin,
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYInterval,
                    max,
                    min,
                    interval,
                    maxLog,
                    minLog);
            }
            else if (axis == qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisY)
            {
                // The FAM-versus-VIC chart has a single pair of auto and fixed scale checkboxes,
                // which both this Y branch and the X branch below read.
                if (qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // This branch passes the YAxis state object and the X branch passes XAxis, so
                    // each axis keeps separate fixed limits even though the checkboxes are shared.
                    SetAxisScaleInfoLog(qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked,
                    qsFAMvsVICChartCtrl1.checkBoxFixedScale.Checked,
                    qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisY,
                    qsFAMvsVICChartCtrl1.YAxis.MaxLog,
                    qsFAMvsVICChartCtrl1.YAxis.MinLog,
                    ref qsFAMvsVICChartCtrl1.YAxis.FixedMaxLog,
                    ref qsFAMvsVICChartCtrl1.YAxis.FixedMinLog,
                    out maxLog,
                    out minLog);
                }
                else
                {
                    SetAxisScaleInfoLinear(qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked,
                    qsFAMvsVICChartCtrl1.checkBoxFixedScale.Checked,
                    qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisY,
                    qsFAMvsVICChartCtrl1.YAxis.Max,
                    qsFAMvsVICChartCtrl1.YAxis.Min,
                    qsFAMvsVICChartCtrl1.YAxis.Interval,
                    ref qsFAMvsVICChartCtrl1.YAxis.FixedMax,
                    ref qsFAMvsVICChartCtrl1.YAxis.FixedMin,
                    ref qsFAMvsVICChartCtrl1.YAxis.FixedInterval,
                    out max,
                    out min,
                    out interval);
                }
            
              // Only the Y text boxes of the FAM-versus-VIC control are written, so a Y change
              // leaves the X boxes showing their earlier values.
              SetTextBoxAxisScaleInfo(qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic,
                                            qsFAMvsVICChartCtrl1.textBoxYMax,
                                            qsFAMvsVICChartCtrl1.textBoxYMin,
                                            qsFAMvsVICChartCtrl1.textBoxYInterval,
                                            max,
                                            min,
                                            interval,
                                            maxLog,
                                            minLog);
            }
            else if (axis == qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisX)
            {
                // This is the only X axis handled by SetChartAxisScale. It reads its own
                // IsLogarithmic flag, so it can be logarithmic independently of the chart's Y
                // axis.
                if (qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    SetAxisScaleInfoLog(qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked,
                    qsFAMvsVICChartCtrl1.checkBoxFixedScale.Checked,
                    qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisX,
                    qsFAMvsVICChartCtrl1.XAxis.MaxLog,
                    qsFAMvsVICChartCtrl1.XAxis.MinLog,
                    ref qsFAMvsVICChartCtrl1.XAxis.FixedMaxLog,
                    ref qsFAMvsVICChartCtrl1.XAxis.FixedMinLog,
                    out maxLog,
                    out minLog);
                }
                else
                {
                    SetAxisScaleInfoLinear(qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked,
                    qsFAMvsVICChartCtrl1.checkBoxFixedScale.Checked,
                    qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisX,
                    qsFAMvsVICChartCtrl1.XAxis.Max,
                    qsFAMvsVICChartCtrl1.XAxis.Min,
                    qsFAMvsVICChartCtrl1.XAxis.Interval,
                    ref qsFAMvsVICChartCtrl1.XAxis.FixedMax,
                    ref qsFAMvsVICChartCtrl1.XAxis.FixedMin,
                    ref qsFAMvsVICChartCtrl1.XAxis.FixedInterval,
                    out max,
                    out min,
                    out interval);
                }
            
               // X results go to the X text boxes, so a change on this axis leaves the Y text
               // boxes of the same chart as they were.
               SetTextBoxAxisScaleInfo(qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic,
                                            qsFAMvsVICChartCtrl1.textBoxXMax,
                                            qsFAMvsVICChartCtrl1.textBoxXMin,
                                            qsFAMvsVICChartCtrl1.textBoxXInterval,
                                            max,
                                            min,
                                            interval,
                                            maxLog,
                                            minLog);
            }

            else if (axis == qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY)
            {
                // Unlike the other branches, the concentration chart's results are written
                // straight back into its YAxis fields through out. The stored scale is therefore
                // updated here, and SetConcentrationInfoOnClick later reads it.
                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // YAxis.MaxLog and YAxis.MinLog appear both as by-value inputs and as out
                    // targets. The inputs are evaluated before the call starts, so the helper sees
                    // the previous stored values, and its results then overwrite those fields.
                    SetAxisScaleInfoLog(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked,
                    qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY,
                    qsConcentrationChartCtrl1.YAxis.MaxLog,
                    qsConcentrationChartCtrl1.YAxis.MinLog,
                    ref qsConcentrationChartCtrl1.YAxis.FixedMaxLog,
                    ref qsConcentrationChartCtrl1.YAxis.FixedMinLog,
                    out qsConcentrationChartCtrl1.YAxis.MaxLog,
                    out qsConcentrationChartCtrl1.YAxis.MinLog);
                }
                else
                {
                    // The linear path likewise passes the previous YAxis.Max, Min and Interval as
                    // inputs and overwrites them with the computed values.
                    SetAxisScaleInfoLinear(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked,
                    qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY,
                    qsConcentrationChartCtrl1.YAxis.Max,
                    qsConcentrationChartCtrl1.YAxis.Min,
                    qsConcentrationChartCtrl1.YAxis.Interval,
                    ref qsConcentrationChartCtrl1.YAxis.FixedMax,
                    ref qsConcentrationChartCtrl1.YAxis.FixedMin,
                    ref qsConcentrationChartCtrl1.YAxis.FixedInterval,
                    out qsConcentrationChartCtrl1.YAxis.Max,
                    out qsConcentrationChartCtrl1.YAxis.Min,
                    out qsConcentrationChartCtrl1.YAxis.Interval);
                }

               // The text box values are read from the YAxis fields just updated. The group not
               // computed in this call, such as the log values on a linear axis, still holds
               // whatever was stored before, not zero.
               SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                            qsConcentrationChartCtrl1.textBoxYMax,
                                            qsConcentrationChartCtrl1.textBoxYMin,
                                            qsConcentrationChartCtrl1.textBoxYInterval,
                                            qsConcentrationChartCtrl1.YAxis.Max,
                                            qsConcentrationChartCtrl1.YAxis.Min,
                                            qsConcentrationChartCtrl1.YAxis.Interval,
                                            qsConcentrationChartCtrl1.YAxis.MaxLog,
                                            qsConcentrationChartCtrl1.YAxis.MinLog);
            }
            // The result is always true, even when the axis matched none of the charts, so callers
            // cannot use it to detect an unknown axis.
            return true;
        }

        /// <summary>
        /// Refreshes the concentration chart's scale controls and axes from stored values when an
        /// axis is clicked. The axis argument is compared with chartArea's AxisY and AxisY2 to
        /// choose which values to show, but the text boxes and UpdateAxis always target the chart's
        /// Default area. The X axis section at the end runs whichever axis was clicked.
        /// </summary>
        public void SetConcentrationInfoOnClick(ChartArea chartArea, Axis axis)
        {
            // The checkbox states are restored from the autoConcYFixedScale and autoConcYScale
            // flags, and are assigned only when they differ. The stored flags, not the checkbox's
            // current state, decide the result.
            if (qsConcentrationChartCtrl1.checkBoxFixedScale.Checked != qsConcentrationChartCtrl1.autoConcYFixedScale)
            {
                qsConcentrationChartCtrl1.checkBoxFixedScale.Checked = qsConcentrationChartCtrl1.autoConcYFixedScale;
            }

            if (qsConcentrationChartCtrl1.checkBoxAutoScale.Checked != qsConcentrationChartCtrl1.autoConcYScale)
            {
                qsConcentrationChartCtrl1.checkBoxAutoScale.Checked = qsConcentrationChartCtrl1.autoConcYScale;
            }

            // The chained assignment gives every manual scale button and text box the same Enabled
            // value: they are editable only while auto scaling is off. This must run after the
            // checkbox sync above so that it reflects the restored auto-scale state.
            qsConcentrationChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                qsConcentrationChartCtrl1.textBorderlessButtonYMax.Enabled = qsConcentrationChartCtrl1.textBoxYMax.Enabled =
                qsConcentrationChartCtrl1.textBorderlessButtonYMin.Enabled = qsConcentrationChartCtrl1.textBoxYMin.Enabled =
                qsConcentrationChartCtrl1.textBorderlessButtonYInterval.Enabled = qsConcentrationChartCtrl1.textBoxYInterval.Enabled =
                !qsConcentrationChartCtrl1.checkBoxAutoScale.Checked;

            //Set current text in the text boxes based on axis set
            if (axis == chartArea.AxisY)
            {
                // Shows the stored Y values, which SetChartAxisScale keeps current for this chart.
                // UpdateAxis then applies the same values to the axis so that the chart and the
                // text boxes agree.
                SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                            qsConcentrationChartCtrl1.textBoxYMax,
                                            qsConcentrationChartCtrl1.textBoxYMin,
                                            qsConcentrationChartCtrl1.textBoxYInterval,
                                            qsConcentrationChartCtrl1.YAxis.Max,
                                            qsConcentrationChartCtrl1.YAxis.Min,
                                            qsConcentrationChartCtrl1.YAxis.Interval,
                                            qsConcentrationChartCtrl1.YAxis.MaxLog,
                                            qsConcentrationChartCtrl1.YAxis.MinLog);

                UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY,
                qsConcentrationChartCtrl1.YAxis.Max,
                qsConcentrationChartCtrl1.YAxis.Min,
                qsConcentrationChartCtrl1.YAxis.Interval,
                qsConcentrationChartCtrl1.YAxis.MaxLog,
                qsConcentrationChartCtrl1.YAxis.MinLog);
            }

            //Since the Y2Axis can show CNV(for FAM), Ratio(FAMvsVIC) or Conc(for VIC)
            //we display the current CNV, Ratio or Conc values on click
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                // In the combined FAM/VIC concentration view, the Y2 values are refreshed only
                // when checkBoxShowY2Axis is checked. A click on Y2 with that box cleared changes
                // nothing here.
                if (axis == chartArea.AxisY2 && qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked)
                {
                    // The radio buttons choose which stored Y2 object feeds the shared Y2 text
                    // boxes and axis: CNV first, then Ratio, and Conc whenever neither of those is
                    // checked.
                    if (qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                    {
                        SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                                    qsConcentrationChartCtrl1.textBoxY2Max,
                                                    qsConcentrationChartCtrl1.textBoxY2Min,
                                                    qsConcentrationChartCtrl1.textBoxY2Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.Min,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);

                        UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2,
                        qsConcentrationChartCtrl1.Y2AxisCNV.Max,
                        qsConcentrationChartCtrl1.Y2AxisCNV.Min,
                        qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                        qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog,
                        qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                    }
                    else if(qsConcentrationChartCtrl1.radioButtonShowRatio.Checked)
                    {
                        // Ratio values use the same Y2 text boxes and axis as CNV. Changing the
                        // radio button and clicking again therefore replaces what those controls
                        // show.
                        SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                                    qsConcentrationChartCtrl1.textBoxY2Max,
                                                    qsConcentrationChartCtrl1.textBoxY2Min,
                                                    qsConcentrationChartCtrl1.textBoxY2Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.Min,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);

                        UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2,
                        qsConcentrationChartCtrl1.Y2AxisRatio.Max,
                        qsConcentrationChartCtrl1.Y2AxisRatio.Min,
                        qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                        qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog,
                        qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                    }
                    else
                    {
                        // This is the fallback for this chart type: with CNV and Ratio both
                        // unchecked, the Conc values fill the Y2 boxes and axis.
                        SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                                    qsConcentrationChartCtrl1.textBoxY2Max,
                                                    qsConcentrationChartCtrl1.textBoxY2Min,
                                                    qsConcentrationChartCtrl1.textBoxY2Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisConc.Max,
                                                    qsConcentrationChartCtrl1.Y2AxisConc.Min,
                                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisConc.MaxLog,
                                                    qsConcentrationChartCtrl1.Y2AxisConc.MinLog);

                        UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2,
                            qsConcentrationChartCtrl1.Y2AxisConc.Max,
                            qsConcentrationChartCtrl1.Y2AxisConc.Min,
                            qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                            qsConcentrationChartCtrl1.Y2AxisConc.MaxLog,
                            qsConcentrationChartCtrl1.Y2AxisConc.MinLog);
                    }
                }
            }
            else if (axis == chartArea.AxisY2)
            {
                // For other chart types the Y2 checkbox is not consulted. CNV is used only when
                // its radio button is enabled and checked, and Ratio only when it is visible and
                // checked. If neither holds, there is no Conc fallback, and the Y2 boxes and axis
                // keep their current values.
                if (qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                                    qsConcentrationChartCtrl1.textBoxY2Max,
                                                    qsConcentrationChartCtrl1.textBoxY2Min,
                                                    qsConcentrationChartCtrl1.textBoxY2Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.Min,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog,
                                                    qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);

                    UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2,
                    qsConcentrationChartCtrl1.Y2AxisCNV.Max,
                    qsConcentrationChartCtrl1.Y2AxisCNV.Min,
                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                    qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog,
                    qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                }
                else if (qsConcentrationChartCtrl1.radioButtonShowRatio.Visible && qsConcentrationChartCtrl1.radioButtonShowRatio.Checked)
                {
                    // The Ratio button is tested on Visible rather than Enabled. A checked Ratio
                    // button that is visible but disabled still selects the ratio values.
                    SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                                    qsConcentrationChartCtrl1.textBoxY2Max,
                                                    qsConcentrationChartCtrl1.textBoxY2Min,
                                                    qsConcentrationChartCtrl1.textBoxY2Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.Min,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog,
                                                    qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);

                    UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2,
                    qsConcentrationChartCtrl1.Y2AxisRatio.Max,
                    qsConcentrationChartCtrl1.Y2AxisRatio.Min,
                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                    qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog,
                    qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                }
            }

            // X axis handling runs on every call, whichever axis was clicked. With checkBoxValue
            // checked, the stored X values are shown and applied; otherwise the X axis is set to
            // the fixed label spacing below.
            if (qsConcentrationChartCtrl1.checkBoxValue.Checked)
            {
                SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                                            qsConcentrationChartCtrl1.textBoxXMax,
                                            qsConcentrationChartCtrl1.textBoxXMin,
                                            qsConcentrationChartCtrl1.textBoxXInterval,
                                            qsConcentrationChartCtrl1.XAxis.Max,
                                            qsConcentrationChartCtrl1.XAxis.Min,
                                            qsConcentrationChartCtrl1.XAxis.Interval,
                                            qsConcentrationChartCtrl1.XAxis.MaxLog,
                                            qsConcentrationChartCtrl1.XAxis.MinLog);

                // UpdateAxis must run before the two label style lines, because they copy the
                // interval and offset the axis has after this call.
                UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX,
                    qsConcentrationChartCtrl1.XAxis.Max,
                    qsConcentrationChartCtrl1.XAxis.Min,
                    qsConcentrationChartCtrl1.XAxis.Interval,
                    qsConcentrationChartCtrl1.XAxis.MaxLog,
                    qsConcentrationChartCtrl1.XAxis.MinLog);
                // Labels are tied to the axis's own interval and offset, so each interval step
                // gets one label. If this ran before UpdateAxis, the labels would keep the
                // previous spacing.
                qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval;
                qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IntervalOffset;
            }
            else
            {
                //Log X-Axis cannot have an interval 
                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 0;

                // The label interval and offset are both reset to 1 only when the interval is not
                // already 1. If the interval is already 1, the offset keeps whatever value it had,
                // such as one copied earlier from the axis.
                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval != 1)
                {
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                }
            }
        }
        #endregion
    }
}
