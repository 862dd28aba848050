/*
 * Sets one axis of an analysis chart to automatic or fixed limits: chartType picks the child chart
 * control and the bool flags pick the axis. Each case first clears NaN values and then tests that
 * control's auto flag. Automatic mode either computes limits from plotted data through
 * GetMinMaxValues and SetScatterChartScalesAndInterval or SetScatterChartScaleAndInterval, or just
 * resets the tick interval to 0. Manual mode keeps its limits in stored axis fields on the child
 * control; while a stored Interval is 0, the matching text boxes are parsed into them through
 * CheckScaleValue or CheckLogScaleValue in the order Max, Min, Interval. The stored values then go
 * to CheckManualAxesScale and to the "Default" area of chart, rounded for most types and, on
 * logarithmic axes, clamped to at least 1e-10 and widened when Max equals Min.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;
using WelnoRel;
using System.Net.NetworkInformation;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Rescales one axis of the chart chosen by chartType. Every case clears NaN axis values
        /// first. It then either returns the axis to automatic scaling or applies manual Max, Min
        /// and Interval, taken from the control's stored limits or its text boxes. The flags choose
        /// the axis, and chart is the chart whose "Default" area receives manual limits. A rejected
        /// entry returns at once, before any new limit is assigned to chart.
        /// </summary>
        public void RecalculateAxesScale(MainForm.ChartType chartType, QSChart chart, bool YAxis = true, bool Y2Axis = false, bool isCNV = false, bool XAxis = false, bool isRatio = false, bool isRatio2 = false)
        {
            // chartType alone picks the child control and its stored limit fields. The bool flags
            // are read only in the FAM_VERSUS_VIC, concentration, CNV, RATIO, RATIO_2 and EVENTS
            // cases, so the FAM and VIC cases always work on the Y axis whatever flags are passed.
            switch (chartType)
            {
                // Chart types without a case here are left unchanged.
                default:
                    // Returning here leaves chart and every stored limit as they were. Not even
                    // the NaN check runs for these types.
                    return;
                // The combined FAM/VIC view only has NaN values cleared; no limits are applied to
                // either amplitude chart in this case.
                case MainForm.ChartType.FAM_VIC:
                    // The NaN check comes first in every case, so it takes effect even when a
                    // rejected entry later makes the method return early.
                    checkAxisForNaN(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);
                    // Both amplitude charts are checked, but chart is never read or written in
                    // this case, so the caller's chart gets no new limits from it.
                    checkAxisForNaN(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude);
                    return;
                // Only the FAM child control's flag, stored YAxis and text boxes are read here.
                // chart is only the target that receives the computed or stored limits.
                case MainForm.ChartType.FAM:
                    // FAM Amplitude charts
                    checkAxisForNaN(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);

                    // In auto mode the limits come from the plotted data via GetMinMaxValues,
                    // reached through the analyze-charts instance held by the main form. Max
                    // default, interval, min and max are then applied together.
                    if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale)
                    {
                        // The four locals only collect the out results. Their zero initialisers
                        // are overwritten, because C# requires GetMinMaxValues to assign every out
                        // parameter before it returns normally.
                        double fMax = 0, fMin = 0, fInterval = 0, fMaxDefault = 0;
                        // The limits are derived from chart, the same object that
                        // SetScatterChartScalesAndInterval then rescales, so whatever series chart
                        // currently holds decide the automatic range.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chart, out fMaxDefault, out fInterval, out fMin, out fMax);
                        // The four values are passed on positionally in the order they came back.
                        // A change to the parameter order of either method must be mirrored here
                        // and in the VIC case.
                        SetScatterChartScalesAndInterval(chart, fMaxDefault, fInterval, fMin, fMax);
                    }
                    else
                    {
                        // A stored interval of 0 marks the manual limits as not yet read. Only
                        // then are the text boxes parsed, in the order Max, Min, Interval,
                        // stopping at the first rejected entry. With a nonzero interval the stored
                        // Max, Min and Interval are reapplied as they are, and edited text is not
                        // read.
                        if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval == 0)
                        {
                            // CheckScaleValue writes straight into the stored YAxis field through
                            // out. C# requires an out argument to be assigned before a normal
                            // return, so a rejected entry still leaves whatever the method
                            // assigned in that field. The early return only keeps the chart axis
                            // itself unchanged. Entries here are bounded by MinChartScaleAmplitude
                            // and 1e+09.
                            if (!CheckScaleValue(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1e+09, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.MaxDefault, out qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, false))
                                return;
                            // Min is read only after Max has been accepted. If Max is rejected,
                            // the Min and Interval boxes are not read and the stored Interval is
                            // still 0, so the next call parses all three boxes again.
                            if (!CheckScaleValue(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1e+09, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.MinDefault, out qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, false))
                                return;
                            // Interval is written last, so the stored Interval can become nonzero
                            // only after Max and Min have both passed. An interval that ends up 0
                            // keeps the parse-once test true, and the boxes are read again on the
                            // next call.
                            if (!CheckScaleValue(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1e+09, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.IntervalDefault, out qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, false))
                                return;
                        }
                        // Manual scaling changes only the Y axis of the amplitude charts; their X
                        // axis is not touched in the FAM and VIC cases.
                        CheckManualAxesScale(MainForm.ChartType.FAM, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, true, false, false, false, false);
                        // The stored values are written as they are, without the
                        // RoundToSignificantFigures step that the concentration, CNV, ratio and
                        // events axes use.
                        chart.ChartAreas["Default"].AxisY.Maximum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max;
                        chart.ChartAreas["Default"].AxisY.Minimum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min;
                        // No logarithmic handling exists in this case: Minimum and Interval are
                        // applied as stored, with no clamp to 1e-10 and no widening step like the
                        // ones used further down.
                        chart.ChartAreas["Default"].AxisY.Interval = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval;
                    }

                    // Automatic and manual scaling both end the method here, so only the FAM
                    // amplitude chart and chart are affected.
                    return;
                // VIC mirrors FAM, using the VIC control's auto flag, stored YAxis and text boxes.
                case MainForm.ChartType.VIC:
                    // VIC Amplitude charts
                    checkAxisForNaN(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude);

                    // Only the VIC control's autoYScale decides the mode. The FAM control's flag
                    // plays no part in this case.
                    if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale)
                    {
                        double fMax = 0, fMin = 0, fInterval = 0, fMaxDefault = 0;
                        // As in the FAM case, the automatic range is computed from chart, not from
                        // the VIC amplitude chart named in the NaN check above.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chart, out fMaxDefault, out fInterval, out fMin, out fMax);
                        SetScatterChartScalesAndInterval(chart, fMaxDefault, fInterval, fMin, fMax);
                    }
                    else
                    {
                        // The VIC stored YAxis is separate from the FAM one, so each amplitude
                        // chart has its own parse-once state. Entering FAM limits does not make
                        // the VIC case skip its own text boxes.
                        if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval == 0)
                        {
                            // A rejected VIC Max returns before VIC's Min and Interval boxes are
                            // parsed, with the same MinChartScaleAmplitude and 1e+09 bounds as
                            // FAM.
                            if (!CheckScaleValue(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1e+09, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.MaxDefault, out qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max, false))
                                return;
                            if (!CheckScaleValue(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1e+09, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.MinDefault, out qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min, false))
                                return;
                            // The VIC interval is the last entry read. Once it is stored as
                            // nonzero, edits to the three VIC boxes are not read by later calls.
                            if (!CheckScaleValue(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1e+09, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.IntervalDefault, out qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, false))
                                return;
                        }
                        // The VIC amplitude chart is handed to CheckManualAxesScale together with
                        // the stored triple, and chart receives the same triple just after.
                        CheckManualAxesScale(MainForm.ChartType.VIC, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, true, false, false, false, false);
                        chart.ChartAreas["Default"].AxisY.Maximum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max;
                        chart.ChartAreas["Default"].AxisY.Minimum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min;
                        // As for FAM, Maximum, Minimum and Interval reach chart unrounded, and a
                        // logarithmic axis gets no special treatment.
                        chart.ChartAreas["Default"].AxisY.Interval = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval;
                    }

                    return;
                // One control holds both axes of the FAM versus VIC plot. Each axis has its own
                // auto flag, stored limits and text boxes.
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    // The NaN check runs before the axis choice, so it happens for X-axis and
                    // Y-axis calls alike.
                    checkAxisForNaN(qsFAMvsVICChartCtrl1.chartFAMvsVIC);

                    // Here a false YAxis selects the X axis, whatever XAxis holds. Auto scaling
                    // reads and writes chartFAMvsVIC directly, while manual limits are written to
                    // chart.
                    if (YAxis)
                    {
                        // Y axis
                        if (qsFAMvsVICChartCtrl1.autoFAMvsVICYScale)
                        {
                            double fMax = 0, fMin = 0, fInterval = 0, fMaxDefault = 0;
                            // GetMinMaxValues is asked about chartFAMvsVIC, and the caller's chart
                            // is not read anywhere in the automatic Y path.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(qsFAMvsVICChartCtrl1.chartFAMvsVIC, out fMaxDefault, out fInterval, out fMin, out fMax);
                            // Auto Y scaling applies the computed minimum and maximum to the Y
                            // axis only.
                            SetScatterChartScaleAndInterval(qsFAMvsVICChartCtrl1.chartFAMvsVIC, qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisY, fMin, fMax, false);
                        }
                        else
                        {
                            // Y and X keep separate stored Interval fields, so the parse-once
                            // state of one axis does not affect the other.
                            if (qsFAMvsVICChartCtrl1.YAxis.Interval == 0)
                            {
                                // This scatter plot's Y entries reuse the amplitude lower bound
                                // MinChartScaleAmplitude and the upper bound 1e+09.
                                if (!CheckScaleValue(qsFAMvsVICChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1e+09, qsFAMvsVICChartCtrl1.YAxis.MaxDefault, out qsFAMvsVICChartCtrl1.YAxis.Max, false))
                                    return;
                                if (!CheckScaleValue(qsFAMvsVICChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1e+09, qsFAMvsVICChartCtrl1.YAxis.MinDefault, out qsFAMvsVICChartCtrl1.YAxis.Min, false))
                                    return;
                                if (!CheckScaleValue(qsFAMvsVICChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1e+09, qsFAMvsVICChartCtrl1.YAxis.IntervalDefault, out qsFAMvsVICChartCtrl1.YAxis.Interval, false))
                                    return;
                            }
                            // Here CheckManualAxesScale gets the literal FAM_VERSUS_VIC type. The
                            // concentration, CNV, ratio and events cases pass the main form's
                            // current chart type instead.
                            CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chart, qsFAMvsVICChartCtrl1.YAxis.Max, qsFAMvsVICChartCtrl1.YAxis.Min, qsFAMvsVICChartCtrl1.YAxis.Interval, true, false, false, false, false);
                            // The manual Y limits go to chart, while automatic scaling above only
                            // changes chartFAMvsVIC. The two paths therefore agree only when chart
                            // is chartFAMvsVIC.
                            chart.ChartAreas["Default"].AxisY.Maximum = qsFAMvsVICChartCtrl1.YAxis.Max;
                            chart.ChartAreas["Default"].AxisY.Minimum = qsFAMvsVICChartCtrl1.YAxis.Min;
                            chart.ChartAreas["Default"].AxisY.Interval = qsFAMvsVICChartCtrl1.YAxis.Interval;
                        }
                    }
                    else
                    {
                        // autoFAMvsVICXScale is independent of autoFAMvsVICYScale, so one axis can
                        // be automatic while the other keeps fixed limits.
                        if (qsFAMvsVICChartCtrl1.autoFAMvsVICXScale)
                        {
                            double fMax = 0, fMin = 0, fInterval = 0, fMaxDefault = 0;
                            // The same GetMinMaxValues call as for Y is made again. fMin and fMax
                            // from this call are not used below.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(qsFAMvsVICChartCtrl1.chartFAMvsVIC, out fMaxDefault, out fInterval, out fMin, out fMax);
                            // Auto X scaling recomputes the values from the same chart and applies
                            // fMaxDefault and fInterval to the X axis only.
                            SetScatterChartScaleAndInterval(qsFAMvsVICChartCtrl1.chartFAMvsVIC, qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisX, fMaxDefault, fInterval, false);
                        }
                        else
                        {
                            // The X axis is parsed from its own textBoxX boxes into XAxis, with
                            // the same Max, Min, Interval order and the same early return as the Y
                            // axis.
                            if (qsFAMvsVICChartCtrl1.XAxis.Interval == 0)
                            {
                                if (!CheckScaleValue(qsFAMvsVICChartCtrl1.textBoxXMax, MinChartScaleAmplitude, 1e+09, qsFAMvsVICChartCtrl1.XAxis.MaxDefault, out qsFAMvsVICChartCtrl1.XAxis.Max, false))
                                    return;
                                if (!CheckScaleValue(qsFAMvsVICChartCtrl1.textBoxXMin, MinChartScaleAmplitude, 1e+09, qsFAMvsVICChartCtrl1.XAxis.MinDefault, out qsFAMvsVICChartCtrl1.XAxis.Min, false))
                                    return;
                                if (!CheckScaleValue(qsFAMvsVICChartCtrl1.textBoxXInterval, MinChartScaleAmplitude, 1e+09, qsFAMvsVICChartCtrl1.XAxis.IntervalDefault, out qsFAMvsVICChartCtrl1.XAxis.Interval, false))
                                    return;
                            }
                            // All five flags are false in this X-axis call, whereas the X-axis
                            // calls of the concentration, CNV, ratio and events cases set the
                            // fourth flag.
                            CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chart, qsFAMvsVICChartCtrl1.XAxis.Max, qsFAMvsVICChartCtrl1.XAxis.Min, qsFAMvsVICChartCtrl1.XAxis.Interval, false, false, false, false, false);
                            // Like the Y limits, the X limits go unrounded to chart's Default
                            // area, with no logarithmic clamp.
                            chart.ChartAreas["Default"].AxisX.Maximum = qsFAMvsVICChartCtrl1.XAxis.Max;
                            chart.ChartAreas["Default"].AxisX.Minimum = qsFAMvsVICChartCtrl1.XAxis.Min;
                            chart.ChartAreas["Default"].AxisX.Interval = qsFAMvsVICChartCtrl1.XAxis.Interval;
                        }
                    }
                    return;
                // The three concentration views share one control and this one branch. The first
                // matching flag picks the axis, in this order: YAxis, then Y2Axis with isCNV, then
                // Y2Axis with isRatio, then Y2Axis alone, then XAxis. With isCNV and isRatio both
                // true, the CNV branch runs.
                case MainForm.ChartType.FAM_CONCENTRATION:
                // The stacked labels make all three concentration types run the same code.
                // chartType still matters in one place: the redraw test in the CNV and ratio
                // secondary auto branches.
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    // Concentration Charts
                    checkAxisForNaN(qsConcentrationChartCtrl1.chart);

                    // YAxis wins even when Y2Axis or XAxis is also true, because the other
                    // branches are reached only through else.
                    if (YAxis)
                    {
                        // Y Axis
                        if (qsConcentrationChartCtrl1.autoConcYScale)
                        {
                            // An Interval of 0 is the Chart control's automatic setting. Only the
                            // tick spacing is handed back; Maximum and Minimum left by an earlier
                            // manual pass are not reset here.
                            chart.ChartAreas["Default"].AxisY.Interval = 0;
                        }
                        else
                        {
                            // Concentration entries are bounded below by 0 rather than
                            // MinChartScaleAmplitude, so an entered Max of 0 lies within the
                            // bounds passed.
                            if (qsConcentrationChartCtrl1.YAxis.Interval == 0)
                            {
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxYMax, 0, 1e+09, qsConcentrationChartCtrl1.YAxis.MaxDefault, out qsConcentrationChartCtrl1.YAxis.Max, false))
                                    return;
                                // On a log axis the minimum goes through CheckLogScaleValue with a
                                // lower bound of 1e-10, since a logarithmic scale has no position
                                // for zero or negative values. The interval box is skipped, so the
                                // stored Interval stays 0 and the boxes are parsed again on every
                                // later call.
                                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                                {
                                    // MinChartScaleLogDefault sits where the per-axis MinDefault
                                    // is passed on linear axes.
                                    if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxYMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsConcentrationChartCtrl1.YAxis.Min))
                                        return;
                                }
                                else
                                {
                                    // On a linear axis Min and Interval are both read. After a
                                    // successful pass the stored Interval, if nonzero, stops later
                                    // calls from reading the boxes again.
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxYMin, 0, 1e+09, qsConcentrationChartCtrl1.YAxis.MinDefault, out qsConcentrationChartCtrl1.YAxis.Min, false))
                                        return;
                                    // The primary interval uses the overload with an explicit
                                    // range of 0 to 1e+09. The secondary concentration axes use
                                    // the overload taking true and short.MinValue.
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxYInterval, 0, 1e+09, qsConcentrationChartCtrl1.YAxis.IntervalDefault, out qsConcentrationChartCtrl1.YAxis.Interval, false))
                                        return;
                                }
                            }

                            // CheckManualAxesScale is given the chart type the main form is
                            // showing, not chartType.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsConcentrationChartCtrl1.YAxis.Max, qsConcentrationChartCtrl1.YAxis.Min, qsConcentrationChartCtrl1.YAxis.Interval, true, false, false, false, false);
                            // Limits are rounded to five significant figures before reaching the
                            // axis. On a log axis these two values are overwritten by the clamped
                            // ones below.
                            chart.ChartAreas["Default"].AxisY.Maximum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.YAxis.Max, 5);
                            // These two writes happen whatever the axis type. On a linear axis
                            // they are the final limits.
                            chart.ChartAreas["Default"].AxisY.Minimum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.YAxis.Min, 5);

                            // This test reads chart, while the parsing above tested
                            // qsConcentrationChartCtrl1.chart. When both are the same object, an
                            // axis parsed with CheckLogScaleValue also takes this branch.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                // Math.Max(1e-10, …) lifts a zero or negative limit, which a log
                                // axis cannot plot, to 1e-10. Max was parsed with a lower bound of
                                // 0, so this clamp is what keeps it positive.
                                chart.ChartAreas["Default"].AxisY.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.YAxis.Max, 5));
                                // Example: a rounded Min of -2 becomes 1e-10 on the axis, while a
                                // rounded Min of 0.5 stays 0.5.
                                chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.YAxis.Min, 5));
                                // Equal limits would give the axis no span, so Maximum is raised
                                // by 10. Example: Max entered as 0 and Min as 1e-10 are both 1e-10
                                // after the clamp, and Maximum becomes 10.0000000001, about eleven
                                // decades. Min and Max of 5 give an axis from 5 to 15.
                                if (chart.ChartAreas["Default"].AxisY.Maximum == chart.ChartAreas["Default"].AxisY.Minimum)
                                    chart.ChartAreas["Default"].AxisY.Maximum += 10;
                                // A log axis always gets automatic tick spacing; the stored
                                // interval is applied only on a linear axis.
                                chart.ChartAreas["Default"].AxisY.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY.Interval = qsConcentrationChartCtrl1.YAxis.Interval;
                        }
                    }
                    else if (Y2Axis && isCNV)
                    {
                        // Sec Y Axis CNV
                        if (qsConcentrationChartCtrl1.autoConcY2CNVScale)
                        {
                            // In auto mode only the CNV and ratio secondary axes ask for a redraw.
                            // They do so only when chartType is the type the main form is
                            // currently showing.
                            chart.ChartAreas["Default"].AxisY2.Interval = 0;
                            // The test compares the caller's chartType with QSAnalyzeChartType. Of
                            // the three stacked concentration types, only the one the main form
                            // shows triggers showChartDisplay.
                            if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
                                showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                            // Ending here skips nothing else, because the manual CNV branch also
                            // returns and the shared return after the chain would follow anyway.
                            return;
                        }
                        else
                        {
                            // The CNV secondary axis keeps its own stored limits in Y2AxisCNV.
                            // Changing isCNV and isRatio between calls changes which stored set is
                            // filled and applied.
                            if (qsConcentrationChartCtrl1.Y2AxisCNV.Interval == 0)
                            {
                                // The CNV, ratio and concentration secondary axes all read the
                                // same textBoxY2 boxes. isCNV and isRatio decide whether an entry
                                // lands in Y2AxisCNV, Y2AxisRatio or Y2AxisConc.
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e+09, qsConcentrationChartCtrl1.Y2AxisCNV.MaxDefault, out qsConcentrationChartCtrl1.Y2AxisCNV.Max, false))
                                    return;
                                // The secondary log test reads AxisY2 of the control's own chart,
                                // and the result decides whether the Min box goes through
                                // CheckLogScaleValue.
                                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 1e-10, 1e+09, MinChartScaleLogDefault, out qsConcentrationChartCtrl1.Y2AxisCNV.Min))
                                        return;
                                }
                                else
                                {
                                    // On a linear secondary axis Min keeps the lower bound of 0
                                    // used on the primary axis.
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e+09, qsConcentrationChartCtrl1.Y2AxisCNV.MinDefault, out qsConcentrationChartCtrl1.Y2AxisCNV.Min, false))
                                        return;
                                    // The interval goes through the other CheckScaleValue
                                    // overload, called with true and short.MinValue in place of an
                                    // explicit 0 to 1e+09 range.
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, qsConcentrationChartCtrl1.Y2AxisCNV.IntervalDefault,
                                            out qsConcentrationChartCtrl1.Y2AxisCNV.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            // The flag pattern false, true, true, false, false marks the CNV
                            // secondary axis. The ratio secondary axis passes the same pattern.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsConcentrationChartCtrl1.Y2AxisCNV.Max,
                                qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval, false, true, true, false, false);
                            // Secondary limits go to AxisY2 of chart, leaving the primary AxisY as
                            // an earlier call set it.
                            chart.ChartAreas["Default"].AxisY2.Maximum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Max, 5);
                            chart.ChartAreas["Default"].AxisY2.Minimum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Min, 5);

                            // Same log handling as the primary axis: positive clamp, widening by
                            // 10 when Max equals Min, and automatic tick spacing.
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic) {
                                chart.ChartAreas["Default"].AxisY2.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Max, 5));
                                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Min, 5));
                                // Example: rounded Max and Min of 3 stay 3 after the clamp and are
                                // equal, so Maximum becomes 13 and the axis spans from 3 to 13.
                                if (chart.ChartAreas["Default"].AxisY2.Maximum == chart.ChartAreas["Default"].AxisY2.Minimum)
                                    chart.ChartAreas["Default"].AxisY2.Maximum += 10;
                                chart.ChartAreas["Default"].AxisY2.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY2.Interval = qsConcentrationChartCtrl1.Y2AxisCNV.Interval;
                            // This explicit return ends the CNV branch. The ratio and
                            // concentration secondary branches instead fall through to the shared
                            // return after the chain, with the same effect.
                            return;
                        }
                    }
                    else if (Y2Axis && isRatio)
                    {
                        // Sec Y Axis FAM/VIC
                        if (qsConcentrationChartCtrl1.autoConcY2RatioScale)
                        {
                            // Resetting only Interval leaves any manual Maximum and Minimum
                            // already on AxisY2 in place.
                            chart.ChartAreas["Default"].AxisY2.Interval = 0;
                            // Redraw only when chartType matches the main form's current type,
                            // then return without touching the limits.
                            if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
                                showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                            return;
                        }
                        else
                        {
                            // The ratio secondary axis follows the same parse-once rule, keyed on
                            // Y2AxisRatio.Interval being 0.
                            if (qsConcentrationChartCtrl1.Y2AxisRatio.Interval == 0)
                            {
                                // The ratio axis reads the same textBoxY2Max as the CNV axis, but
                                // it stores into Y2AxisRatio and uses that field's own defaults.
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e+09, qsConcentrationChartCtrl1.Y2AxisRatio.MaxDefault, out qsConcentrationChartCtrl1.Y2AxisRatio.Max, false))
                                    return;
                                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    // Every CheckLogScaleValue call in this method gets the shared
                                    // MinChartScaleLogDefault in this argument position, never a
                                    // per-axis default.
                                    if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 1e-10, 1e+09, MinChartScaleLogDefault, out qsConcentrationChartCtrl1.Y2AxisRatio.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e+09, qsConcentrationChartCtrl1.Y2AxisRatio.MinDefault, out qsConcentrationChartCtrl1.Y2AxisRatio.Min, false))
                                        return;
                                    // As for the CNV interval, true and short.MinValue are passed,
                                    // and the result is written to Y2AxisRatio.Interval. That
                                    // field decides whether the boxes are read on the next call.
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, qsConcentrationChartCtrl1.Y2AxisRatio.IntervalDefault,
                                            out qsConcentrationChartCtrl1.Y2AxisRatio.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            // The ratio call passes the same flag pattern as the CNV call, so only
                            // the stored values differ between the two.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsConcentrationChartCtrl1.Y2AxisRatio.Max,
                                qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval, false, true, true, false, false);
                            // The ratio Max and Min are rounded and written first. They are
                            // overwritten with the clamped values if AxisY2 is logarithmic.
                            chart.ChartAreas["Default"].AxisY2.Maximum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Max, 5);
                            chart.ChartAreas["Default"].AxisY2.Minimum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Min, 5);
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisY2.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Max, 5));
                                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Min, 5));
                                // Example: a rounded Max and Min of 0.01 stay 0.01 after the clamp
                                // and are equal, so Maximum becomes 10.01.
                                if (chart.ChartAreas["Default"].AxisY2.Maximum == chart.ChartAreas["Default"].AxisY2.Minimum)
                                    chart.ChartAreas["Default"].AxisY2.Maximum += 10;
                                chart.ChartAreas["Default"].AxisY2.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY2.Interval = qsConcentrationChartCtrl1.Y2AxisRatio.Interval;
                        }
                    }
                    else if (Y2Axis && (!isCNV) && (!isRatio))
                    {
                        // Sec Y Axis Conc
                        if (qsConcentrationChartCtrl1.autoConcY2VICConcScale)
                        {
                            // The concentration secondary axis in auto mode only resets its
                            // interval; no redraw is requested here.
                            chart.ChartAreas["Default"].AxisY2.Interval = 0;
                        }
                        else
                        {
                            // This branch runs when Y2Axis is true and both isCNV and isRatio are
                            // false. Its limits are kept in Y2AxisConc.
                            if (qsConcentrationChartCtrl1.Y2AxisConc.Interval == 0)
                            {
                                // The shared textBoxY2Max is read here too, so whichever secondary
                                // axis the flags select takes the box's current text.
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e+09, qsConcentrationChartCtrl1.Y2AxisConc.MaxDefault, out qsConcentrationChartCtrl1.Y2AxisConc.Max, false))
                                    return;
                                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 1e-10, 1e+09, MinChartScaleLogDefault, out qsConcentrationChartCtrl1.Y2AxisConc.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e+09, qsConcentrationChartCtrl1.Y2AxisConc.MinDefault, out qsConcentrationChartCtrl1.Y2AxisConc.Min, false))
                                        return;
                                    // The concentration secondary interval goes through the same
                                    // overload as the CNV and ratio intervals, with true and
                                    // short.MinValue.
                                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, qsConcentrationChartCtrl1.Y2AxisConc.IntervalDefault,
                                        out qsConcentrationChartCtrl1.Y2AxisConc.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            // This call differs from the CNV and ratio secondary axes only in the
                            // third flag.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsConcentrationChartCtrl1.Y2AxisConc.Max,
                                qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval, false, true, false, false, false);
                            // Rounded limits go to AxisY2 before the log test, just as in the CNV
                            // and ratio branches.
                            chart.ChartAreas["Default"].AxisY2.Maximum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisConc.Max, 5);
                            chart.ChartAreas["Default"].AxisY2.Minimum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisConc.Min, 5);
                            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisY2.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisConc.Max, 5));
                                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisConc.Min, 5));
                                // Example: Max and Min both 1000 give equal limits, so Maximum
                                // becomes 1010, a span of well under one decade on a log axis.
                                if (chart.ChartAreas["Default"].AxisY2.Maximum == chart.ChartAreas["Default"].AxisY2.Minimum)
                                    chart.ChartAreas["Default"].AxisY2.Maximum += 10;
                                chart.ChartAreas["Default"].AxisY2.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY2.Interval = qsConcentrationChartCtrl1.Y2AxisConc.Interval;
                        }
                    }
                    else if (XAxis)
                    {
                        // X Axis Conc
                        if (qsConcentrationChartCtrl1.XAxis.Interval == 0)
                        {
                            // The concentration X axis has no automatic mode and is always set
                            // from the stored or entered limits. Its linear interval is rounded to
                            // five significant figures, like Max and Min.
                            if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxXMax, 0, 1e+09, qsConcentrationChartCtrl1.XAxis.MaxDefault, out qsConcentrationChartCtrl1.XAxis.Max, false))
                                return;
                            // The X log test reads chart's AxisX. The Y and Y2 tests in this case
                            // read qsConcentrationChartCtrl1.chart instead.
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxXMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsConcentrationChartCtrl1.XAxis.Min))
                                    return;
                            }
                            else
                            {
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxXMin, 0, 1e+09, qsConcentrationChartCtrl1.XAxis.MinDefault, out qsConcentrationChartCtrl1.XAxis.Min, false))
                                    return;
                                // The linear X interval uses the explicit range of 0 to 1e+09,
                                // matching the primary Y axis of this case.
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxXInterval, 0, 1e+09, qsConcentrationChartCtrl1.XAxis.IntervalDefault, out qsConcentrationChartCtrl1.XAxis.Interval, false))
                                    return;
                            }
                        }
                        // The fourth flag marks the X axis, and the three Y-related flags are all
                        // false.
                        CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval, false, false, false, true, false);
                        chart.ChartAreas["Default"].AxisX.Maximum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.XAxis.Max, 5);
                        chart.ChartAreas["Default"].AxisX.Minimum = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.XAxis.Min, 5);
                        // The X axis gets the same log clamp and widening as the Y axes, with
                        // interval 0 on a log axis.
                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            // Example: a rounded Max of 50 and a rounded Min of 0 become 50 and
                            // 1e-10, unequal, so no widening happens and the axis spans about
                            // eleven and a half decades.
                            chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.XAxis.Max, 5));
                            chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.XAxis.Min, 5));
                            if (chart.ChartAreas["Default"].AxisX.Maximum == chart.ChartAreas["Default"].AxisX.Minimum)
                                chart.ChartAreas["Default"].AxisX.Maximum += 10;
                            chart.ChartAreas["Default"].AxisX.Interval = 0;
                        }
                        else
                            chart.ChartAreas["Default"].AxisX.Interval = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.XAxis.Interval, 5);

                    }
                    // Every concentration branch ends here, including a call with no flag set. In
                    // that call only the NaN check has run.
                    return;
                // The CNV chart has no secondary-axis handling. Only YAxis and XAxis are
                // consulted; Y2Axis, isCNV and isRatio are ignored.
                case MainForm.ChartType.CNV:
                    // CNV Chart
                    checkAxisForNaN(qsCNVChartCtrl1.chart);

                    // The auto flag is tested before YAxis and XAxis. While it is set, a call for
                    // the X axis only resets the Y interval and leaves the X axis untouched.
                    // Manual X limits therefore apply only with automatic Y scaling off.
                    if (qsCNVChartCtrl1.autoCNVYScale)
                    {
                        // Only the Y tick spacing is reset. The stored YAxisCNV and XAxisCNV
                        // limits and the axis Maximum and Minimum stay as they were.
                        chart.ChartAreas["Default"].AxisY.Interval = 0;
                    }
                    else
                    {
                        // With neither YAxis nor XAxis set, nothing beyond the NaN check happens.
                        if (YAxis)
                        {
                            // Y Axis
                            if (qsCNVChartCtrl1.YAxisCNV.Interval == 0)
                            {
                                // The CNV Y axis reads the CNV control's own Max box into
                                // YAxisCNV, with bounds 0 and 1e+09.
                                if (!CheckScaleValue(qsCNVChartCtrl1.textBoxYMax, 0, 1e+09, qsCNVChartCtrl1.YAxisCNV.MaxDefault, out qsCNVChartCtrl1.YAxisCNV.Max, false))
                                    return;
                                // Log mode for parsing comes from the control's own chart, while
                                // the later clamp decision reads chart.
                                if (qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsCNVChartCtrl1.textBoxYMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsCNVChartCtrl1.YAxisCNV.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsCNVChartCtrl1.textBoxYMin, 0, 1e+09, qsCNVChartCtrl1.YAxisCNV.MinDefault, out qsCNVChartCtrl1.YAxisCNV.Min, false))
                                        return;
                                    // The CNV interval uses the overload without an explicit
                                    // range, as the secondary concentration axes do.
                                    if (!CheckScaleValue(qsCNVChartCtrl1.textBoxYInterval, qsCNVChartCtrl1.YAxisCNV.IntervalDefault, out qsCNVChartCtrl1.YAxisCNV.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            // The main form's current chart type is passed, as in the
                            // concentration case, with the primary-Y flag pattern.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsCNVChartCtrl1.YAxisCNV.Max, qsCNVChartCtrl1.YAxisCNV.Min, qsCNVChartCtrl1.YAxisCNV.Interval, true, false, false, false, false);
                            chart.ChartAreas["Default"].AxisY.Maximum = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.YAxisCNV.Max, 5);
                            chart.ChartAreas["Default"].AxisY.Minimum = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.YAxisCNV.Min, 5);

                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.YAxisCNV.Max, 5));
                                chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.YAxisCNV.Min, 5));
                                // Example: a rounded Max and Min of 1 are equal, so Maximum
                                // becomes 11 and the axis covers just over one decade.
                                if (chart.ChartAreas["Default"].AxisY.Maximum == chart.ChartAreas["Default"].AxisY.Minimum)
                                    chart.ChartAreas["Default"].AxisY.Maximum += 10;
                                chart.ChartAreas["Default"].AxisY.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY.Interval = qsCNVChartCtrl1.YAxisCNV.Interval;
                        }
                        else if (XAxis)
                        {
                            // X Axis
                            if (qsCNVChartCtrl1.XAxisCNV.Interval == 0)
                            {
                                // The X axis is reached only when YAxis is false, so a call with
                                // both flags set scales Y alone.
                                if (!CheckScaleValue(qsCNVChartCtrl1.textBoxXMax, 0, 1e+09, qsCNVChartCtrl1.XAxisCNV.MaxDefault, out qsCNVChartCtrl1.XAxisCNV.Max, false))
                                    return;
                                // Here the log test reads chart, the same object the X limits are
                                // written to.
                                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsCNVChartCtrl1.textBoxXMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsCNVChartCtrl1.XAxisCNV.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsCNVChartCtrl1.textBoxXMin, 0, 1e+09, qsCNVChartCtrl1.XAxisCNV.MinDefault, out qsCNVChartCtrl1.XAxisCNV.Min, false))
                                        return;
                                    // The CNV X interval uses the overload taking true and
                                    // short.MinValue, the same one used for the CNV Y interval.
                                    if (!CheckScaleValue(qsCNVChartCtrl1.textBoxXInterval, qsCNVChartCtrl1.XAxisCNV.IntervalDefault, out qsCNVChartCtrl1.XAxisCNV.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            // CNV X limits reach CheckManualAxesScale with the fourth flag set, as
                            // in every X-axis call except the FAM_VERSUS_VIC one.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval, false, false, false, true, false);
                            chart.ChartAreas["Default"].AxisX.Maximum = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.XAxisCNV.Max, 5);
                            chart.ChartAreas["Default"].AxisX.Minimum = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.XAxisCNV.Min, 5);
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.XAxisCNV.Max, 5));
                                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.XAxisCNV.Min, 5));
                                if (chart.ChartAreas["Default"].AxisX.Maximum == chart.ChartAreas["Default"].AxisX.Minimum)
                                    chart.ChartAreas["Default"].AxisX.Maximum += 10;
                                chart.ChartAreas["Default"].AxisX.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisX.Interval = qsCNVChartCtrl1.XAxisCNV.Interval;
                        }
                    }

                    // All CNV paths, automatic or manual, end here.
                    return;
                // The ratio chart follows CNV's structure on qsRatioChartCtrl1, with stored limits
                // in YAxisRatio and XAxisRatio.
                case MainForm.ChartType.RATIO:
                    // Ratio chart
                    checkAxisForNaN(qsRatioChartCtrl1.chart);

                    // As for CNV, the auto Y flag is checked first and also blocks manual X
                    // scaling while it is set.
                    if (qsRatioChartCtrl1.autoRatioYScale)
                    {
                        // As with CNV, only AxisY.Interval is reset, and the X axis keeps any
                        // manual limits.
                        chart.ChartAreas["Default"].AxisY.Interval = 0;
                    }
                    else
                    {
                        if (YAxis)
                        {
                            // Y Axis
                            if (qsRatioChartCtrl1.YAxisRatio.Interval == 0)
                            {
                                // Ratio Max is read with a lower bound of 0, like every Max
                                // outside the amplitude and FAM versus VIC cases.
                                if (!CheckScaleValue(qsRatioChartCtrl1.textBoxYMax, 0, 1e+09, qsRatioChartCtrl1.YAxisRatio.MaxDefault, out qsRatioChartCtrl1.YAxisRatio.Max, false))
                                    return;
                                if (qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsRatioChartCtrl1.textBoxYMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsRatioChartCtrl1.YAxisRatio.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsRatioChartCtrl1.textBoxYMin, 0, 1e+09, qsRatioChartCtrl1.YAxisRatio.MinDefault, out qsRatioChartCtrl1.YAxisRatio.Min, false))
                                        return;
                                    // On success the ratio Y interval is written to
                                    // YAxisRatio.Interval, which decides whether the boxes are
                                    // read again on the next call.
                                    if (!CheckScaleValue(qsRatioChartCtrl1.textBoxYInterval, qsRatioChartCtrl1.YAxisRatio.IntervalDefault, out qsRatioChartCtrl1.YAxisRatio.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsRatioChartCtrl1.YAxisRatio.Max, qsRatioChartCtrl1.YAxisRatio.Min, qsRatioChartCtrl1.YAxisRatio.Interval, true, false, false, false, false);
                            chart.ChartAreas["Default"].AxisY.Maximum = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.YAxisRatio.Max, 5);
                            chart.ChartAreas["Default"].AxisY.Minimum = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.YAxisRatio.Min, 5);

                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.YAxisRatio.Max, 5));
                                chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.YAxisRatio.Min, 5));
                                // Example: a rounded Max and Min of 0.5 are equal, so Maximum
                                // becomes 10.5.
                                if (chart.ChartAreas["Default"].AxisY.Maximum == chart.ChartAreas["Default"].AxisY.Minimum)
                                    chart.ChartAreas["Default"].AxisY.Maximum += 10;
                                chart.ChartAreas["Default"].AxisY.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY.Interval = qsRatioChartCtrl1.YAxisRatio.Interval;
                        }
                        else if (XAxis)
                        {
                            // X Axis
                            if (qsRatioChartCtrl1.XAxisRatio.Interval == 0)
                            {
                                if (!CheckScaleValue(qsRatioChartCtrl1.textBoxXMax, 0, 1e+09, qsRatioChartCtrl1.XAxisRatio.MaxDefault, out qsRatioChartCtrl1.XAxisRatio.Max, false))
                                    return;
                                // Log mode for the ratio X axis is read from chart, while the Y
                                // test above read qsRatioChartCtrl1.chart.
                                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsRatioChartCtrl1.textBoxXMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsRatioChartCtrl1.XAxisRatio.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsRatioChartCtrl1.textBoxXMin, 0, 1e+09, qsRatioChartCtrl1.XAxisRatio.MinDefault, out qsRatioChartCtrl1.XAxisRatio.Min, false))
                                        return;
                                    if (!CheckScaleValue(qsRatioChartCtrl1.textBoxXInterval, qsRatioChartCtrl1.XAxisRatio.IntervalDefault, out qsRatioChartCtrl1.XAxisRatio.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval, false, false, false, true, false);
                            chart.ChartAreas["Default"].AxisX.Maximum = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.XAxisRatio.Max, 5);
                            chart.ChartAreas["Default"].AxisX.Minimum = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.XAxisRatio.Min, 5);
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.XAxisRatio.Max, 5));
                                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.XAxisRatio.Min, 5));
                                if (chart.ChartAreas["Default"].AxisX.Maximum == chart.ChartAreas["Default"].AxisX.Minimum)
                                    chart.ChartAreas["Default"].AxisX.Maximum += 10;
                                chart.ChartAreas["Default"].AxisX.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisX.Interval = qsRatioChartCtrl1.XAxisRatio.Interval;
                        }
                    }
                    // Ends the ratio case whichever axis, if any, was rescaled.
                    return;
                // RATIO_2 has its own control, so its stored limits and parse-once state are
                // independent of RATIO's, even though the field names match.
                case MainForm.ChartType.RATIO_2:
                    // Ratio 2 chart
                    checkAxisForNaN(qsRatio2ChartCtrl1.chart);

                    // RATIO_2 repeats RATIO on qsRatio2ChartCtrl1, with its own auto flag and
                    // stored limits.
                    if (qsRatio2ChartCtrl1.autoRatioYScale)
                    {
                        // Automatic mode on RATIO_2 resets only AxisY.Interval and leaves the
                        // limits and the X axis as they were.
                        chart.ChartAreas["Default"].AxisY.Interval = 0;
                    }
                    else
                    {
                        if (YAxis)
                        {
                            // Y Axis
                            if (qsRatio2ChartCtrl1.YAxisRatio.Interval == 0)
                            {
                                if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxYMax, 0, 1e+09, qsRatio2ChartCtrl1.YAxisRatio.MaxDefault, out qsRatio2ChartCtrl1.YAxisRatio.Max, false))
                                    return;
                                if (qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsRatio2ChartCtrl1.textBoxYMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsRatio2ChartCtrl1.YAxisRatio.Min))
                                        return;
                                }
                                else
                                {
                                    // The Min default comes from qsRatio2ChartCtrl1's YAxisRatio,
                                    // not from the RATIO control.
                                    if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxYMin, 0, 1e+09, qsRatio2ChartCtrl1.YAxisRatio.MinDefault, out qsRatio2ChartCtrl1.YAxisRatio.Min, false))
                                        return;
                                    if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxYInterval, qsRatio2ChartCtrl1.YAxisRatio.IntervalDefault, out qsRatio2ChartCtrl1.YAxisRatio.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            // The main form's chart type, not RATIO_2, is passed to
                            // CheckManualAxesScale.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsRatio2ChartCtrl1.YAxisRatio.Max, qsRatio2ChartCtrl1.YAxisRatio.Min, qsRatio2ChartCtrl1.YAxisRatio.Interval, true, false, false, false, false);
                            chart.ChartAreas["Default"].AxisY.Maximum = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.YAxisRatio.Max, 5);
                            chart.ChartAreas["Default"].AxisY.Minimum = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.YAxisRatio.Min, 5);

                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.YAxisRatio.Max, 5));
                                chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.YAxisRatio.Min, 5));
                                if (chart.ChartAreas["Default"].AxisY.Maximum == chart.ChartAreas["Default"].AxisY.Minimum)
                                    chart.ChartAreas["Default"].AxisY.Maximum += 10;
                                chart.ChartAreas["Default"].AxisY.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY.Interval = qsRatio2ChartCtrl1.YAxisRatio.Interval;
                        }
                        else if (XAxis)
                        {
                            // X Axis
                            if (qsRatio2ChartCtrl1.XAxisRatio.Interval == 0)
                            {
                                // Each rejected entry returns before chart is changed, so
                                // RATIO_2's X axis keeps its previous limits.
                                if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxXMax, 0, 1e+09, qsRatio2ChartCtrl1.XAxisRatio.MaxDefault, out qsRatio2ChartCtrl1.XAxisRatio.Max, false))
                                    return;
                                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(qsRatio2ChartCtrl1.textBoxXMin, 1e-10, 1e+09, MinChartScaleLogDefault, out qsRatio2ChartCtrl1.XAxisRatio.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxXMin, 0, 1e+09, qsRatio2ChartCtrl1.XAxisRatio.MinDefault, out qsRatio2ChartCtrl1.XAxisRatio.Min, false))
                                        return;
                                    if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxXInterval, qsRatio2ChartCtrl1.XAxisRatio.IntervalDefault, out qsRatio2ChartCtrl1.XAxisRatio.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval, false, false, false, true, false);
                            chart.ChartAreas["Default"].AxisX.Maximum = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.XAxisRatio.Max, 5);
                            chart.ChartAreas["Default"].AxisX.Minimum = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.XAxisRatio.Min, 5);
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.XAxisRatio.Max, 5));
                                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.XAxisRatio.Min, 5));
                                if (chart.ChartAreas["Default"].AxisX.Maximum == chart.ChartAreas["Default"].AxisX.Minimum)
                                    chart.ChartAreas["Default"].AxisX.Maximum += 10;
                                chart.ChartAreas["Default"].AxisX.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisX.Interval = qsRatio2ChartCtrl1.XAxisRatio.Interval;
                        }
                    }
                    // Ends the RATIO_2 case for automatic, Y, X and no-axis calls alike.
                    return;
                // The events chart keeps the same order of tests: auto flag, then YAxis, then
                // XAxis. Its defaults are class-level fields rather than fields of the stored
                // axis.
                case MainForm.ChartType.EVENTS:
                    // Events Chart
                    checkAxisForNaN(qsEventsChartCtrl1.chart);

                    // Same precedence as CNV and RATIO: auto Y scaling also leaves the X axis
                    // unchanged.
                    if (qsEventsChartCtrl1.autoEventsYScale)
                    {
                        chart.ChartAreas["Default"].AxisY.Interval = 0;
                    }
                    else
                    {
                        if (YAxis)
                        {
                            // Y Axis
                            if (qsEventsChartCtrl1.YAxisEvents.Interval == 0)
                            {
                                // Events use the class-wide EventsYMaxDefault and
                                // EventsYMinDefault instead of the per-axis defaults used by the
                                // other charts.
                                if (!CheckScaleValue(qsEventsChartCtrl1.textBoxYMax, 0, 1e+09,
                                    EventsYMaxDefault,
                                    out qsEventsChartCtrl1.YAxisEvents.Max, false))
                                    return;
                                if (qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                                {
                                    // Here the log minimum is bounded below by 1, not 1e-10. When
                                    // Min comes from the box, the 1e-10 clamp below therefore only
                                    // affects Max.
                                    if (!CheckLogScaleValue(qsEventsChartCtrl1.textBoxYMin, 1d, 1e+09, MinChartScaleLogDefault, out qsEventsChartCtrl1.YAxisEvents.Min))
                                        return;
                                }
                                else
                                {
                                    // EventsYMinDefault is passed for the linear Min, where the
                                    // other charts pass their axis's MinDefault.
                                    if (!CheckScaleValue(qsEventsChartCtrl1.textBoxYMin, 0, 1e+09,
                                        EventsYMinDefault,
                                        out qsEventsChartCtrl1.YAxisEvents.Min, false))
                                        return;
                                    // The events Y interval uses the explicit-range overload with
                                    // bounds short.MinValue, which is -32768, and 1e+09.
                                    if (!CheckScaleValue(qsEventsChartCtrl1.textBoxYInterval, short.MinValue, 1e+09,
                                        EventsYIntervalDefault,
                                        out qsEventsChartCtrl1.YAxisEvents.Interval, false))
                                        return;
                                }
                            }
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsEventsChartCtrl1.YAxisEvents.Max, qsEventsChartCtrl1.YAxisEvents.Min, qsEventsChartCtrl1.YAxisEvents.Interval, true, false, false, false, false);
                            chart.ChartAreas["Default"].AxisY.Maximum = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.YAxisEvents.Max, 5);
                            chart.ChartAreas["Default"].AxisY.Minimum = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.YAxisEvents.Min, 5);

                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.YAxisEvents.Max, 5));
                                chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.YAxisEvents.Min, 5));
                                // Example: rounded Max and Min of 1 are equal, so Maximum becomes
                                // 11.
                                if (chart.ChartAreas["Default"].AxisY.Maximum == chart.ChartAreas["Default"].AxisY.Minimum)
                                    chart.ChartAreas["Default"].AxisY.Maximum += 10;
                                chart.ChartAreas["Default"].AxisY.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisY.Interval = qsEventsChartCtrl1.YAxisEvents.Interval;
                        }
                        else if (XAxis)
                        {
                            // X Axis
                            if (qsEventsChartCtrl1.XAxisEvents.Interval == 0)
                            {
                                // The X axis likewise takes EventsXMaxDefault, EventsXMinDefault
                                // and EventsXIntervalDefault from the class.
                                if (!CheckScaleValue(qsEventsChartCtrl1.textBoxXMax, 0, 1e+09,
                                    EventsXMaxDefault,
                                    out qsEventsChartCtrl1.XAxisEvents.Max, false))
                                    return;
                                // The X log test reads chart's AxisX, while the Y test above reads
                                // the events control's own chart.
                                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                {
                                    // The X log minimum is bounded below by 1, like the Y one,
                                    // with MinChartScaleLogDefault in the default position.
                                    if (!CheckLogScaleValue(qsEventsChartCtrl1.textBoxXMin, 1d, 1e+09, MinChartScaleLogDefault, out qsEventsChartCtrl1.XAxisEvents.Min))
                                        return;
                                }
                                else
                                {
                                    if (!CheckScaleValue(qsEventsChartCtrl1.textBoxXMin, 0, 1e+09,
                                        EventsXMinDefault,
                                        out qsEventsChartCtrl1.XAxisEvents.Min, false))
                                        return;
                                    // Unlike the events Y interval, the X interval uses the
                                    // overload taking true and short.MinValue, with the class
                                    // default EventsXIntervalDefault.
                                    if (!CheckScaleValue(qsEventsChartCtrl1.textBoxXInterval, EventsXIntervalDefault,
                                        out qsEventsChartCtrl1.XAxisEvents.Interval, true, short.MinValue))
                                        return;
                                }
                            }
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval, false, false, false, true, false);
                            chart.ChartAreas["Default"].AxisX.Maximum = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.XAxisEvents.Max, 5);
                            chart.ChartAreas["Default"].AxisX.Minimum = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.XAxisEvents.Min, 5);
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.XAxisEvents.Max, 5));
                                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1e-10, MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.XAxisEvents.Min, 5));
                                if (chart.ChartAreas["Default"].AxisX.Maximum == chart.ChartAreas["Default"].AxisX.Minimum)
                                    chart.ChartAreas["Default"].AxisX.Maximum += 10;
                                chart.ChartAreas["Default"].AxisX.Interval = 0;
                            }
                            else
                                chart.ChartAreas["Default"].AxisX.Interval = qsEventsChartCtrl1.XAxisEvents.Interval;
                        }
                    }
                    // Ends the events case. Every case returns before the end of the switch, so no
                    // code runs after it for any chart type.
                    return;
            }
        }
    }
}
