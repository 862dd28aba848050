/*
 * Copies a chart control's manually entered axis range (Min, Max, Interval) onto a Windows Forms
 * chart axis, after first correcting that range. CheckManualAxesScale picks the chart control from
 * the ChartType and picks the axis from the YAxis, Y2Axis, XAxis, isCNV and isRatio flags. It then
 * applies three fixes to that control's stored axis in order: widen a zero-width range, derive a
 * missing interval, and cap the tick count at 50. The corrected values go to the "Default" chart
 * area, and the minimum is raised to a floor when that axis is logarithmic. These fixes are
 * written back into the control's stored axis, so they persist for later calls. When the control's
 * auto-scale flag is set, nothing is copied; the FAM, VIC and FAM-versus-VIC types just return,
 * while the other types may ask showChartDisplay to redraw the currently selected chart.
 */
#pragma warning disable 219

namespace ZenraBex
{
  using System.Windows.Forms;
  using static ZenraBex.MainForm;
  using System.Drawing;
  using System.Linq;
  using ZedGraph;
  using System.Windows.Forms.DataVisualization.Charting;
  using System.Drawing.Drawing2D;
  using Rectangle = System.Drawing.Rectangle;
  using Point = System.Drawing.Point;

    /// <summary>
    /// Summary description for QSAnalyzeCharts view all stages and different types of charts used for visualizing data
    /// Different controls for different charts
    /// </summary>
    public partial class QSAnalyzeCharts : UserControl
    {
        #region Public Functions

        /// <summary>
        /// Check the chart's manual axes scaling 
        /// </summary>
        /// <param name="chartType"></param>
        public void CheckManualAxesScale(ChartType chartType, QSChart chart, double max, double min, 
            double interval, bool YAxis = true, bool Y2Axis = false, bool isCNV = false, bool XAxis = false, bool isRatio = false)
        {
            // Each case reads only its own chart control's stored axis, and the chart argument
            // only receives the result. A ChartType that has no case here matches nothing, so the
            // chart is left as it was.
            switch (chartType)
            {
                // FAM always targets the primary Y axis; the YAxis, Y2Axis, XAxis, isCNV and
                // isRatio flags are not consulted in this case.
                case ChartType.FAM:
                    // With auto scaling on, the method returns at once, without touching the chart
                    // or requesting a redraw. This differs from the concentration, CNV, ratio and
                    // events cases, which may redraw instead.
                    if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale)
                        return;
                    // A zero-width range is widened by one unit before the interval is derived, so
                    // the next step cannot produce an interval of zero. For example, Min 5 and Max
                    // 5 become Min 5 and Max 6. This change is written into the control's stored
                    // axis, not only into the chart.
                    if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min)
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max++;
                    // A zero or negative interval is replaced by a fifth of the range, which gives
                    // five ticks. For example, Min 0 and Max 100 give an interval of 20; after the
                    // widening above, Min 5 and Max 6 give 0.2.
                    if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval <= 0)
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval = (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max - qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min) / 5;
                    // Limits the axis to at most 50 ticks by enlarging the interval. For example,
                    // Min 0, Max 1000 and Interval 5 would give 200 ticks, so the interval becomes
                    // 1000 / 50 = 20. A range that already has 50 ticks or fewer keeps the user's
                    // interval unchanged.
                    if ((qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max - qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min) / qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval > 50)
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval = (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max - qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min) / 50;

                    // A logarithmic axis cannot show zero or negative values, so the chart minimum
                    // is raised to 1 when the stored minimum is below 1. Only the chart is
                    // clamped; the control keeps its lower Min, so every later call clamps again.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min < 1)
                    {
                        chart.ChartAreas["Default"].AxisY.Minimum = 1;
                    }
                    else
                    {
                        // On a linear axis, or when the stored minimum is already at least 1, the
                        // stored value is used unchanged, even when it is zero or negative.
                        chart.ChartAreas["Default"].AxisY.Minimum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min;
                    }
                    // Maximum and Interval are copied exactly as corrected above. No floor is
                    // applied to them, even on a logarithmic axis.
                    chart.ChartAreas["Default"].AxisY.Maximum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max;
                    chart.ChartAreas["Default"].AxisY.Interval = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval;
                    break;

                // VIC repeats the FAM steps against the VIC control in the same FAM/VIC container.
                // It uses the same floor of 1 on a logarithmic Y axis, and it also returns without
                // a redraw when auto scaling is on.
                case ChartType.VIC:
                    if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale)
                        return;
                    if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min)
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max++;
                    if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval <= 0)
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval = (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max - qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min) / 5;
                    if ((qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max - qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min) / qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval > 50)
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval = (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max - qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min) / 50;

                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min < 1)
                    {
                        chart.ChartAreas["Default"].AxisY.Minimum = 1;
                    }
                    else
                    {
                        chart.ChartAreas["Default"].AxisY.Minimum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min;
                    }
                    chart.ChartAreas["Default"].AxisY.Maximum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max;
                    chart.ChartAreas["Default"].AxisY.Interval = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval;
                    break;

                // The FAM-versus-VIC chart keeps two separate manual ranges, one for its vertical
                // axis and one for its horizontal axis.
                case ChartType.FAM_VERSUS_VIC:
                    // YAxis true selects the vertical range. Any other call goes to the horizontal
                    // range, whatever the XAxis flag says, so a call with every flag false still
                    // updates AxisX.
                    if (YAxis)
                    {
                        // The Y and X ranges each have their own auto flag, so one axis can be
                        // manual while the other is automatic. An automatic axis returns without a
                        // redraw.
                        if (qsFAMvsVICChartCtrl1.autoFAMvsVICYScale)
                            return;
                        // Same three fixes as in the FAM case: widen a zero-width range, derive a
                        // missing interval, then cap the tick count at 50.
                        if (qsFAMvsVICChartCtrl1.YAxis.Max == qsFAMvsVICChartCtrl1.YAxis.Min)
                            qsFAMvsVICChartCtrl1.YAxis.Max++;
                        if (qsFAMvsVICChartCtrl1.YAxis.Interval <= 0)
                            qsFAMvsVICChartCtrl1.YAxis.Interval = (qsFAMvsVICChartCtrl1.YAxis.Max - qsFAMvsVICChartCtrl1.YAxis.Min) / 5;
                        if ((qsFAMvsVICChartCtrl1.YAxis.Max - qsFAMvsVICChartCtrl1.YAxis.Min) / qsFAMvsVICChartCtrl1.YAxis.Interval > 50)
                            qsFAMvsVICChartCtrl1.YAxis.Interval = (qsFAMvsVICChartCtrl1.YAxis.Max - qsFAMvsVICChartCtrl1.YAxis.Min) / 50;

                        // The floor for a logarithmic vertical axis is 1 here, as in the FAM and
                        // VIC charts.
                        if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsFAMvsVICChartCtrl1.YAxis.Min < 1)
                        {
                            chart.ChartAreas["Default"].AxisY.Minimum = 1;
                        }
                        else
                        {
                            chart.ChartAreas["Default"].AxisY.Minimum = qsFAMvsVICChartCtrl1.YAxis.Min;
                        }
                        chart.ChartAreas["Default"].AxisY.Maximum = qsFAMvsVICChartCtrl1.YAxis.Max;
                        chart.ChartAreas["Default"].AxisY.Interval = qsFAMvsVICChartCtrl1.YAxis.Interval;
                    }
                    else
                    {
                        // This horizontal path mirrors the vertical one, but it reads the
                        // control's XAxis range and its separate X auto flag.
                        if (qsFAMvsVICChartCtrl1.autoFAMvsVICXScale)
                            return;
                        // Widening comes first here too, so the interval derived on the next line
                        // is never zero.
                        if (qsFAMvsVICChartCtrl1.XAxis.Max == qsFAMvsVICChartCtrl1.XAxis.Min)
                            qsFAMvsVICChartCtrl1.XAxis.Max++;
                        if (qsFAMvsVICChartCtrl1.XAxis.Interval <= 0)
                            qsFAMvsVICChartCtrl1.XAxis.Interval = (qsFAMvsVICChartCtrl1.XAxis.Max - qsFAMvsVICChartCtrl1.XAxis.Min) / 5;
                        if ((qsFAMvsVICChartCtrl1.XAxis.Max - qsFAMvsVICChartCtrl1.XAxis.Min) / qsFAMvsVICChartCtrl1.XAxis.Interval > 50)
                            qsFAMvsVICChartCtrl1.XAxis.Interval = (qsFAMvsVICChartCtrl1.XAxis.Max - qsFAMvsVICChartCtrl1.XAxis.Min) / 50;

                        // A logarithmic AxisX gets the same floor of 1. The stored XAxis.Min is
                        // left below 1 if the user entered it that way.
                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic && qsFAMvsVICChartCtrl1.XAxis.Min < 1)
                        {
                            chart.ChartAreas["Default"].AxisX.Minimum = 1;
                        }
                        else
                        {
                            chart.ChartAreas["Default"].AxisX.Minimum = qsFAMvsVICChartCtrl1.XAxis.Min;
                        }
                        // AxisX Maximum and Interval are copied only in manual mode; AxisY is not
                        // touched on this path.
                        chart.ChartAreas["Default"].AxisX.Maximum = qsFAMvsVICChartCtrl1.XAxis.Max;
                        chart.ChartAreas["Default"].AxisX.Interval = qsFAMvsVICChartCtrl1.XAxis.Interval;
                    }

                    break;

                // The three concentration chart types share one control, so they share the same
                // stored ranges and auto flags. A change made through one type is seen by the
                // other two.
                case ChartType.FAM_CONCENTRATION:
                case ChartType.VIC_CONCENTRATION:
                case ChartType.FAM_VIC_CONCENTRATION:
                    // The axis is chosen by an ordered chain: YAxis is checked first, then Y2Axis
                    // with isCNV, then Y2Axis with isRatio, then Y2Axis alone, then XAxis. Because
                    // YAxis defaults to true, a caller must pass false to reach any other axis.
                    if (YAxis)
                    {
                        // In auto mode no manual values are copied. Instead, the whole chart may
                        // be rebuilt so that its automatically computed axes replace any manual
                        // limits still set on it.
                        if (qsConcentrationChartCtrl1.autoConcYScale)
                        {
                            // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                            // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                            // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                            if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                            {
                                // This redraw runs only when this chart type is the one the main
                                // form is showing and that form's SkipUpdate flag is clear. So a
                                // hidden chart type, or a suppressed update, does not trigger a
                                // rebuild.
                                showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                            }

                        }
                        else
                        {
                            // Same widening, interval derivation and 50-tick cap as in the FAM
                            // case, applied to the concentration control's Y range.
                            if (qsConcentrationChartCtrl1.YAxis.Max == qsConcentrationChartCtrl1.YAxis.Min)
                                qsConcentrationChartCtrl1.YAxis.Max++;
                            if (qsConcentrationChartCtrl1.YAxis.Interval <= 0)
                                qsConcentrationChartCtrl1.YAxis.Interval = (qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min) / 5;
                            if ((qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min) / qsConcentrationChartCtrl1.YAxis.Interval > 50)
                                qsConcentrationChartCtrl1.YAxis.Interval = (qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min) / 50;

                            // Concentration values can be far below 1, so the floor for a
                            // logarithmic axis here is 1e-10, not 1. A stored Min of 0 is shown as
                            // 1e-10, while a stored Min of 0.001 is used as it is.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsConcentrationChartCtrl1.YAxis.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = qsConcentrationChartCtrl1.YAxis.Min;
                            }
                            // Maximum and Interval come straight from the corrected stored range,
                            // as in every other case.
                            chart.ChartAreas["Default"].AxisY.Maximum = qsConcentrationChartCtrl1.YAxis.Max;
                            chart.ChartAreas["Default"].AxisY.Interval = qsConcentrationChartCtrl1.YAxis.Interval;
                        }
                        // This break ends the case once the primary axis is done. So a YAxis call
                        // never reaches the Y2 or X blocks below, even when those flags are also
                        // set.
                        break;
                    }
                    else if (Y2Axis)
                    {
                        // With isCNV set, the secondary axis uses the CNV range. This branch ends
                        // the case when it finishes, so it takes priority over isRatio when both
                        // are set.
                        if (isCNV)
                        {
                            // Each secondary-axis variant has its own auto flag, checked
                            // separately from the primary Y flag, so the secondary axis can be
                            // manual while the primary one is automatic.
                            if (qsConcentrationChartCtrl1.autoConcY2CNVScale)
                            {
                                // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                                // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                                // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                                if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                                {
                                    showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                                }

                            }
                            else
                            {
                                // Same three fixes, applied to the stored Y2AxisCNV range before
                                // it is copied.
                                if (qsConcentrationChartCtrl1.Y2AxisCNV.Max == qsConcentrationChartCtrl1.Y2AxisCNV.Min)
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max++;
                                if (qsConcentrationChartCtrl1.Y2AxisCNV.Interval <= 0)
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = (qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 5;
                                if ((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval > 50)
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = (qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50;

                                // AxisY2 gets the same 1e-10 floor as the primary concentration
                                // axis when it is logarithmic.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic && qsConcentrationChartCtrl1.Y2AxisCNV.Min < 1e-10)
                                {
                                    chart.ChartAreas["Default"].AxisY2.Minimum = 1e-10;
                                }
                                else
                                {
                                    chart.ChartAreas["Default"].AxisY2.Minimum = qsConcentrationChartCtrl1.Y2AxisCNV.Min;
                                }

                                chart.ChartAreas["Default"].AxisY2.Maximum = qsConcentrationChartCtrl1.Y2AxisCNV.Max;
                                chart.ChartAreas["Default"].AxisY2.Interval = qsConcentrationChartCtrl1.Y2AxisCNV.Interval;
                            }
                            // Leaving here stops the ratio and plain Y2 blocks below from also
                            // writing AxisY2 with a different range in the same call.
                            break;
                        }
                    }

                    // This point is reached only when YAxis is false and either Y2Axis or isCNV is
                    // false. Testing Y2Axis again keeps a call meant only for the X axis out of
                    // this block.
                    if (Y2Axis)
                    {
                        if (isRatio)
                        {
                            // The ratio variant of the secondary axis has its own auto flag, so it
                            // can be automatic while the CNV or plain Y2 ranges are manual.
                            if (qsConcentrationChartCtrl1.autoConcY2RatioScale)
                            {
                                // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                                // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                                // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                                if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                                {
                                    showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                                }

                            }
                            else
                            {
                                // Same three fixes, applied to the stored Y2AxisRatio range.
                                if (qsConcentrationChartCtrl1.Y2AxisRatio.Max == qsConcentrationChartCtrl1.Y2AxisRatio.Min)
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max++;
                                if (qsConcentrationChartCtrl1.Y2AxisRatio.Interval <= 0)
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = (qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 5;
                                if ((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval > 50)
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = (qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50;

                                // Floor of 1e-10 when AxisY2 is logarithmic. The stored ratio
                                // minimum is not changed.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic && qsConcentrationChartCtrl1.Y2AxisRatio.Min < 1e-10)
                                {
                                    chart.ChartAreas["Default"].AxisY2.Minimum = 1e-10;
                                }
                                else
                                {
                                    chart.ChartAreas["Default"].AxisY2.Minimum = qsConcentrationChartCtrl1.Y2AxisRatio.Min;
                                }

                                chart.ChartAreas["Default"].AxisY2.Maximum = qsConcentrationChartCtrl1.Y2AxisRatio.Max;
                                chart.ChartAreas["Default"].AxisY2.Interval = qsConcentrationChartCtrl1.Y2AxisRatio.Interval;
                            }
                            // The same early exit as in the CNV branch, so the plain Y2 block
                            // below does not run for a ratio call.
                            break;
                        }
                    }

                    // This is the last secondary-axis case, where AxisY2 shows the Y2AxisConc
                    // range.
                    if (Y2Axis)
                    { 
                        // When this point is reached with Y2Axis set, the CNV and ratio branches
                        // have already ended the case. So this check is always true here, and the
                        // block runs for every remaining Y2 call.
                        if (!isCNV && !isRatio) 
                        {
                            // This variant is controlled by its own auto flag,
                            // autoConcY2VICConcScale.
                            if (qsConcentrationChartCtrl1.autoConcY2VICConcScale)
                            {
                                // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                                // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                                // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                                if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                                {
                                    showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                                }

                            }
                            else
                            {
                                // Same three fixes, applied to the stored Y2AxisConc range.
                                if (qsConcentrationChartCtrl1.Y2AxisConc.Max == qsConcentrationChartCtrl1.Y2AxisConc.Min)
                                    qsConcentrationChartCtrl1.Y2AxisConc.Max++;
                                if (qsConcentrationChartCtrl1.Y2AxisConc.Interval <= 0)
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = (qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min) / 5;
                                if ((qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min) / qsConcentrationChartCtrl1.Y2AxisConc.Interval > 50)
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = (qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min) / 50;

                                // Floor of 1e-10 when AxisY2 is logarithmic, as in the other
                                // secondary-axis variants.
                                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic && qsConcentrationChartCtrl1.Y2AxisConc.Min < 1e-10)
                                {
                                    chart.ChartAreas["Default"].AxisY2.Minimum = 1e-10;
                                }
                                else
                                {
                                    chart.ChartAreas["Default"].AxisY2.Minimum = qsConcentrationChartCtrl1.Y2AxisConc.Min;
                                }

                                chart.ChartAreas["Default"].AxisY2.Maximum = qsConcentrationChartCtrl1.Y2AxisConc.Max;
                                chart.ChartAreas["Default"].AxisY2.Interval = qsConcentrationChartCtrl1.Y2AxisConc.Interval;
                            }
                        }
                    }
                    else if (XAxis)
                    {
                        // The horizontal concentration axis is controlled by the same
                        // autoConcYScale flag as the primary Y path. Turning that flag on
                        // therefore also stops manual X scaling and may trigger the redraw.
                        if (qsConcentrationChartCtrl1.autoConcYScale)
                        {
                            // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                            // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                            // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                            if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                            {
                                showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                            }
                            
                        }
                        else
                        {
                            // Same three fixes, applied to the concentration control's stored X
                            // range.
                            if (qsConcentrationChartCtrl1.XAxis.Max == qsConcentrationChartCtrl1.XAxis.Min)
                                qsConcentrationChartCtrl1.XAxis.Max++;
                            if (qsConcentrationChartCtrl1.XAxis.Interval <= 0)
                                qsConcentrationChartCtrl1.XAxis.Interval = (qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / 5;
                            if ((qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / qsConcentrationChartCtrl1.XAxis.Interval > 50)
                                qsConcentrationChartCtrl1.XAxis.Interval = (qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / 50;

                            // A logarithmic AxisX gets the 1e-10 floor. Small concentration
                            // minimums above that floor are kept exactly.
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic && qsConcentrationChartCtrl1.XAxis.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = qsConcentrationChartCtrl1.XAxis.Min;
                            }
                            chart.ChartAreas["Default"].AxisX.Maximum = qsConcentrationChartCtrl1.XAxis.Max;
                            chart.ChartAreas["Default"].AxisX.Interval = qsConcentrationChartCtrl1.XAxis.Interval;
                        }
                    }
                    // If no axis flag matched, the case ends here without changing the chart.
                    break;

                // For the CNV chart, one auto flag covers both of its axes, so in auto mode
                // neither Y nor X is copied.
                case ChartType.CNV:
                    if (qsCNVChartCtrl1.autoCNVYScale)
                    {
                        // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                        // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                        // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                        if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                        {
                            // Redraw only when CNV is the chart type currently shown on the main
                            // form and updates are not being skipped.
                            showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                        }
                        
                    }
                    else
                    {
                        // YAxis is checked before XAxis, so a call with both set updates only the
                        // Y axis. A call with neither set changes nothing.
                        if (YAxis)
                        { 
                            // Same three fixes, applied to the CNV control's stored Y range.
                            if (qsCNVChartCtrl1.YAxisCNV.Max == qsCNVChartCtrl1.YAxisCNV.Min)
                                qsCNVChartCtrl1.YAxisCNV.Max++;
                            if (qsCNVChartCtrl1.YAxisCNV.Interval <= 0)
                                qsCNVChartCtrl1.YAxisCNV.Interval = (qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / 5;
                            if ((qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / qsCNVChartCtrl1.YAxisCNV.Interval > 50)
                                qsCNVChartCtrl1.YAxisCNV.Interval = (qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / 50;

                            // CNV uses the 1e-10 floor on a logarithmic Y axis, like the
                            // concentration charts.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsCNVChartCtrl1.YAxisCNV.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = qsCNVChartCtrl1.YAxisCNV.Min;
                            }
                            chart.ChartAreas["Default"].AxisY.Maximum = qsCNVChartCtrl1.YAxisCNV.Max;
                            chart.ChartAreas["Default"].AxisY.Interval = qsCNVChartCtrl1.YAxisCNV.Interval;
                        }
                        else if (XAxis)
                        {
                            // The X path repeats the fixes on the stored XAxisCNV range and writes
                            // the result to AxisX.
                            if (qsCNVChartCtrl1.XAxisCNV.Max == qsCNVChartCtrl1.XAxisCNV.Min)
                                qsCNVChartCtrl1.XAxisCNV.Max++;
                            if (qsCNVChartCtrl1.XAxisCNV.Interval <= 0)
                                qsCNVChartCtrl1.XAxisCNV.Interval = (qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / 5;
                            if ((qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / qsCNVChartCtrl1.XAxisCNV.Interval > 50)
                                qsCNVChartCtrl1.XAxisCNV.Interval = (qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / 50;

                            // The same 1e-10 floor applies on a logarithmic X axis.
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic && qsCNVChartCtrl1.XAxisCNV.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = qsCNVChartCtrl1.XAxisCNV.Min;
                            }
                            chart.ChartAreas["Default"].AxisX.Maximum = qsCNVChartCtrl1.XAxisCNV.Max;
                            chart.ChartAreas["Default"].AxisX.Interval = qsCNVChartCtrl1.XAxisCNV.Interval;
                        }
                    }
                    break;
                // The ratio chart follows the CNV pattern: one auto flag for both axes, then Y
                // before X.
                case ChartType.RATIO:
                    if (qsRatioChartCtrl1.autoRatioYScale)
                    {
                        // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                        // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                        // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                        if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                        {
                            // Redraw only when RATIO is the chart type being shown and SkipUpdate
                            // is clear.
                            showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                        }

                    }
                    else
                    {
                        if (YAxis)
                        {
                            // Same three fixes, applied to the stored YAxisRatio range.
                            if (qsRatioChartCtrl1.YAxisRatio.Max == qsRatioChartCtrl1.YAxisRatio.Min)
                                qsRatioChartCtrl1.YAxisRatio.Max++;
                            if (qsRatioChartCtrl1.YAxisRatio.Interval <= 0)
                                qsRatioChartCtrl1.YAxisRatio.Interval = (qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / 5;
                            if ((qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / qsRatioChartCtrl1.YAxisRatio.Interval > 50)
                                qsRatioChartCtrl1.YAxisRatio.Interval = (qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / 50;

                            // Ratio values use the 1e-10 floor on a logarithmic Y axis.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsRatioChartCtrl1.YAxisRatio.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = qsRatioChartCtrl1.YAxisRatio.Min;
                            }

                            chart.ChartAreas["Default"].AxisY.Maximum = qsRatioChartCtrl1.YAxisRatio.Max;
                            chart.ChartAreas["Default"].AxisY.Interval = qsRatioChartCtrl1.YAxisRatio.Interval;
                        }
                        else if (XAxis)
                        {
                            // The X path corrects and copies the stored XAxisRatio range in the
                            // same way.
                            if (qsRatioChartCtrl1.XAxisRatio.Max == qsRatioChartCtrl1.XAxisRatio.Min)
                                qsRatioChartCtrl1.XAxisRatio.Max++;
                            if (qsRatioChartCtrl1.XAxisRatio.Interval <= 0)
                                qsRatioChartCtrl1.XAxisRatio.Interval = (qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / 5;
                            if ((qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / qsRatioChartCtrl1.XAxisRatio.Interval > 50)
                                qsRatioChartCtrl1.XAxisRatio.Interval = (qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / 50;

                            // Floor of 1e-10 on a logarithmic X axis.
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic && qsRatioChartCtrl1.XAxisRatio.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = qsRatioChartCtrl1.XAxisRatio.Min;
                            }
                            chart.ChartAreas["Default"].AxisX.Maximum = qsRatioChartCtrl1.XAxisRatio.Max;
                            chart.ChartAreas["Default"].AxisX.Interval = qsRatioChartCtrl1.XAxisRatio.Interval;
                        }
                    }
                    break;
                // RATIO_2 uses its own control, separate from RATIO, so its stored ranges and auto
                // flag do not affect the RATIO chart. Its flag has the same member name as
                // RATIO's.
                case ChartType.RATIO_2:
                    if (qsRatio2ChartCtrl1.autoRatioYScale)
                    {
                        // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                        // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                        // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                        if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                        {
                            // Redraw only when RATIO_2 is the chart type being shown and
                            // SkipUpdate is clear.
                            showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                        }

                    }
                    else
                    {
                        if (YAxis)
                        {
                            // Same three fixes, applied to this control's stored Y range.
                            if (qsRatio2ChartCtrl1.YAxisRatio.Max == qsRatio2ChartCtrl1.YAxisRatio.Min)
                                qsRatio2ChartCtrl1.YAxisRatio.Max++;
                            if (qsRatio2ChartCtrl1.YAxisRatio.Interval <= 0)
                                qsRatio2ChartCtrl1.YAxisRatio.Interval = (qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / 5;
                            if ((qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / qsRatio2ChartCtrl1.YAxisRatio.Interval > 50)
                                qsRatio2ChartCtrl1.YAxisRatio.Interval = (qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / 50;

                            // Floor of 1e-10 on a logarithmic Y axis, as for RATIO.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsRatio2ChartCtrl1.YAxisRatio.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = qsRatio2ChartCtrl1.YAxisRatio.Min;
                            }

                            chart.ChartAreas["Default"].AxisY.Maximum = qsRatio2ChartCtrl1.YAxisRatio.Max;
                            chart.ChartAreas["Default"].AxisY.Interval = qsRatio2ChartCtrl1.YAxisRatio.Interval;
                        }
                        else if (XAxis)
                        {
                            // The X path handles this control's stored XAxisRatio range.
                            if (qsRatio2ChartCtrl1.XAxisRatio.Max == qsRatio2ChartCtrl1.XAxisRatio.Min)
                                qsRatio2ChartCtrl1.XAxisRatio.Max++;
                            if (qsRatio2ChartCtrl1.XAxisRatio.Interval <= 0)
                                qsRatio2ChartCtrl1.XAxisRatio.Interval = (qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / 5;
                            if ((qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / qsRatio2ChartCtrl1.XAxisRatio.Interval > 50)
                                qsRatio2ChartCtrl1.XAxisRatio.Interval = (qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / 50;

                            // Floor of 1e-10 on a logarithmic X axis.
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic && qsRatio2ChartCtrl1.XAxisRatio.Min < 1e-10)
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = 1e-10;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = qsRatio2ChartCtrl1.XAxisRatio.Min;
                            }
                            chart.ChartAreas["Default"].AxisX.Maximum = qsRatio2ChartCtrl1.XAxisRatio.Max;
                            chart.ChartAreas["Default"].AxisX.Interval = qsRatio2ChartCtrl1.XAxisRatio.Interval;
                        }
                    }
                    break;
                // The events chart follows the same pattern: one auto flag for both axes, then Y
                // before X.
                case ChartType.EVENTS:
                    if (qsEventsChartCtrl1.autoEventsYScale)
                    {
                        // This condition is true when the user has manually changed off-scaled to auto-scaled one-off.
                        // We need to repaint the chart because the state preview may be manual-scale disabled , but now we are
                        // in the auto-scale enabled case. In this case we need to reset the chart axes dynamically and redraw.
                        if (chartType == MainForm.QSMainForm.QSAnalyzeChartType && !MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                        {
                            // Redraw only when EVENTS is the chart type being shown and SkipUpdate
                            // is clear.
                            showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                        }

                    }
                    else
                    {
                        if (YAxis)
                        {
                            // Same three fixes, applied to the stored YAxisEvents range.
                            if (qsEventsChartCtrl1.YAxisEvents.Max == qsEventsChartCtrl1.YAxisEvents.Min)
                                qsEventsChartCtrl1.YAxisEvents.Max++;
                            if (qsEventsChartCtrl1.YAxisEvents.Interval <= 0)
                                qsEventsChartCtrl1.YAxisEvents.Interval = (qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / 5;
                            if ((qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / qsEventsChartCtrl1.YAxisEvents.Interval > 50)
                                qsEventsChartCtrl1.YAxisEvents.Interval = (qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / 50;

                            // Events uses a floor of 1 on logarithmic axes, like FAM and VIC, not
                            // the 1e-10 used by the concentration, CNV and ratio charts. For
                            // example, a stored Min of 0.5 is shown as 1.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic && qsEventsChartCtrl1.YAxisEvents.Min < 1)
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = 1;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisY.Minimum = qsEventsChartCtrl1.YAxisEvents.Min;
                            }

                            chart.ChartAreas["Default"].AxisY.Maximum = qsEventsChartCtrl1.YAxisEvents.Max;
                            chart.ChartAreas["Default"].AxisY.Interval = qsEventsChartCtrl1.YAxisEvents.Interval;
                        }
                        else if (XAxis)
                        {
                            // The X path corrects and copies the stored XAxisEvents range in the
                            // same way.
                            if (qsEventsChartCtrl1.XAxisEvents.Max == qsEventsChartCtrl1.XAxisEvents.Min)
                                qsEventsChartCtrl1.XAxisEvents.Max++;
                            if (qsEventsChartCtrl1.XAxisEvents.Interval <= 0)
                                qsEventsChartCtrl1.XAxisEvents.Interval = (qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / 5;
                            if ((qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / qsEventsChartCtrl1.XAxisEvents.Interval > 50)
                                qsEventsChartCtrl1.XAxisEvents.Interval = (qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / 50;

                            // A logarithmic X axis also gets the floor of 1 for this chart type.
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic && qsEventsChartCtrl1.XAxisEvents.Min < 1)
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = 1;
                            }
                            else
                            {
                                chart.ChartAreas["Default"].AxisX.Minimum = qsEventsChartCtrl1.XAxisEvents.Min;
                            }
                            chart.ChartAreas["Default"].AxisX.Maximum = qsEventsChartCtrl1.XAxisEvents.Max;
                            chart.ChartAreas["Default"].AxisX.Interval = qsEventsChartCtrl1.XAxisEvents.Interval;
                        }
                    }
                    // End of the last handled chart type. Any other ChartType value leaves the
                    // chart unchanged.
                    break;
            }

        }

        #endregion

    }

}
