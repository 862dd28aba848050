/*
 * Recomputes the ranges and major step of a ZedGraph chart after a scale setting changes, choosing
 * per chart type between fitting the axes to the data and applying limits typed into the chart's
 * panel. Each case first runs checkAxisForNaN on that type's panel chart. An auto flag then either
 * fits the axes through GetMinMaxValues and the SetScatterChart… helpers, or only zeroes
 * MajorStep. Otherwise Max, Min and Interval are parsed from the panel's text boxes into its axis
 * fields by CheckScaleValue or CheckLogScaleValue, passed to CheckManualAxesScale, and copied to
 * chart.GraphPane. A rejected text box value ends the call before the chart is changed.
 */
namespace ZenraBex
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using ZedGraph;

    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Each case reads the settings from one fixed panel control but writes the result to the
        /// chart argument, and the two need not be the same chart object. YAxis defaults to true
        /// and is tested before Y2Axis and XAxis in every case that reads these flags, so a caller
        /// that wants the secondary or horizontal axis must pass YAxis as false. isCNV and isRatio
        /// are read only for the concentration types, where they pick which of three secondary-axis
        /// settings applies. If more than one axis flag is set, only the first axis tested is
        /// rescaled in that call.
        /// </summary>
        public void RecalculateAxesScale(MainForm.ChartType chartType, QSZedChart chart, bool YAxis = true, bool Y2Axis = false, bool isCNV = false, bool XAxis = false, bool isRatio = false, bool isRatio2 = false)
        {
            // No code follows the switch, so every return and every break inside it ends the
            // method in the same way. Rejected input returns early and leaves the chart's axes
            // exactly as they were before the call.
            switch (chartType)
            {
                // FAM_VIC handles the FAM panel and then the VIC panel, both against the same
                // chart argument. The FAM half has no break, so the VIC half always runs
                // afterwards. Its Max, Min and MajorStep are written last, so whenever both panels
                // are set to manual, the chart ends up with the VIC values.
                case MainForm.ChartType.FAM_VIC:
                    // The NaN check runs on the FAM panel's chartAmplitude, while all the scale
                    // writes below go to the chart argument.
                    checkAxisForNaN(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);
                    // With auto scaling, both axes of the chart argument are refitted from its own
                    // data range; the panel's stored limits are neither read nor changed.
                    if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale)
                    {
                        double yMax = 0.0;
                        double yMin = 0.0;
                        double xMax = 0.0;
                        double xMin = 0.0;
                        // GetMinMaxValues is reached through the main form's shared analyze-charts
                        // instance rather than through this, and fills all four extremes from the
                        // chart argument. SetScatterChartScalesAndInterval then applies both the X
                        // and the Y range in one call.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chart, out xMin, out xMax, out yMin, out yMax);
                        SetScatterChartScalesAndInterval(chart, xMin, xMax, yMin, yMax);
                    }
                    else
                    {
                        // A nonzero stored Interval is taken to mean the limits are already held,
                        // so the text boxes are parsed again only when Interval is 0.0. The three
                        // checks run in the order Max, Min, Interval, and each writes its result
                        // straight into the panel's YAxis field through out. So if Min is
                        // rejected, the new Max is already stored, but the method returns before
                        // the chart is touched.
                        if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval == 0.0)
                        {
                            // The accepted range here runs from MinChartScaleAmplitude to 1E+09,
                            // and YAxis.MaxDefault is passed as the default. A false result ends
                            // the whole call.
                            if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MaxDefault, out this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, false))
                            {
                                return;
                            }
                            // Min is checked with the same bounds as Max; the code does not
                            // compare Min with Max at this point.
                            if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MinDefault, out this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, false))
                            {
                                return;
                            }
                            // The interval is checked with the same lower bound
                            // MinChartScaleAmplitude as the limits.
                            if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.IntervalDefault, out this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, false))
                            {
                                return;
                            }
                        }
                        // CheckManualAxesScale receives the FAM type, the panel's own
                        // chartAmplitude and the stored limits. The first of its five flags is
                        // true, which is the same pattern every Y-axis request in this method
                        // passes.
                        this.CheckManualAxesScale(MainForm.ChartType.FAM, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, true, false, false, false, false);
                        // The amplitude charts copy the stored values unrounded, unlike the
                        // concentration, CNV, ratio and events cases further down.
                        chart.GraphPane.YAxis.Scale.Max = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max;
                        chart.GraphPane.YAxis.Scale.Min = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min;
                        chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval;
                    }
                    // The VIC half repeats the FAM steps using the VIC panel, and it reaches this
                    // point even when the FAM half has just refitted the chart.
                    checkAxisForNaN(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude);
                    // If the VIC panel is set to auto, the chart argument is refitted again and
                    // the method ends. In FAM_VIC this replaces any manual FAM limits that were
                    // written just above.
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale)
                    {
                        double yMax = 0.0;
                        double yMin = 0.0;
                        double xMax = 0.0;
                        double xMin = 0.0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chart, out xMin, out xMax, out yMin, out yMax);
                        SetScatterChartScalesAndInterval(chart, xMin, xMax, yMin, yMax);
                        break;
                    }
                    // Same rule as the FAM half: the three VIC text boxes are parsed only when the
                    // VIC panel's stored Interval is 0.0.
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval == 0.0)
                    {
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MaxDefault, out this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MinDefault, out this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.IntervalDefault, out this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, false))
                        {
                            return;
                        }
                    }
                    // CheckManualAxesScale is passed the VIC type and the VIC panel's
                    // chartAmplitude, while the copy below still targets the chart argument.
                    this.CheckManualAxesScale(MainForm.ChartType.VIC, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, true, false, false, false, false);
                    chart.GraphPane.YAxis.Scale.Max = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max;
                    chart.GraphPane.YAxis.Scale.Min = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min;
                    chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval;
                    // In FAM_VIC the chart keeps the VIC limits written above, so the FAM limits
                    // written earlier in the same call are overwritten.
                    return;

                // FAM alone runs the same steps as the first half of FAM_VIC and then stops, so
                // the VIC panel is neither read nor applied.
                case MainForm.ChartType.FAM:
                    checkAxisForNaN(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);
                    // The auto branch refits both axes of the chart argument and ends the call.
                    if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale)
                    {
                        double yMax = 0.0;
                        double yMin = 0.0;
                        double xMax = 0.0;
                        double xMin = 0.0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chart, out xMin, out xMax, out yMin, out yMax);
                        SetScatterChartScalesAndInterval(chart, xMin, xMax, yMin, yMax);
                        break;
                    }
                    // The text boxes are re-read only when no interval is stored; a failed check
                    // returns with the chart unchanged.
                    if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval == 0.0)
                    {
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MaxDefault, out this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MinDefault, out this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.IntervalDefault, out this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, false))
                        {
                            return;
                        }
                    }
                    // The stored FAM limits go through CheckManualAxesScale before being copied
                    // unrounded to the chart's Y axis.
                    this.CheckManualAxesScale(MainForm.ChartType.FAM, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, true, false, false, false, false);
                    chart.GraphPane.YAxis.Scale.Max = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max;
                    chart.GraphPane.YAxis.Scale.Min = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min;
                    chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval;
                    return;

                // VIC alone mirrors the FAM case, using qsVICChartCtrl1 for every field and text
                // box.
                case MainForm.ChartType.VIC:
                    checkAxisForNaN(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude);
                    // With auto scaling, both axes of the chart argument are fitted to the data
                    // and the method ends.
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale)
                    {
                        double yMax = 0.0;
                        double yMin = 0.0;
                        double xMax = 0.0;
                        double xMin = 0.0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chart, out xMin, out xMax, out yMin, out yMax);
                        SetScatterChartScalesAndInterval(chart, xMin, xMax, yMin, yMax);
                        break;
                    }
                    // The three VIC text boxes are parsed only when the stored Interval is 0.0;
                    // any rejected value ends the call.
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval == 0.0)
                    {
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MaxDefault, out this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MinDefault, out this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1E+09, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.IntervalDefault, out this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, false))
                        {
                            return;
                        }
                    }
                    // Every Y-axis request passes the first flag as true, and VIC is no exception;
                    // the copy below is unrounded.
                    this.CheckManualAxesScale(MainForm.ChartType.VIC, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min, this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, true, false, false, false, false);
                    chart.GraphPane.YAxis.Scale.Max = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max;
                    chart.GraphPane.YAxis.Scale.Min = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min;
                    chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval;
                    return;

                // Unlike the other cases, the XAxis flag is never read here. Any call with YAxis
                // false rescales the horizontal axis.
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    // The NaN check runs on the panel's own chartFAMvsVIC, which is also the chart
                    // the auto branches refit.
                    checkAxisForNaN(this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC);
                    if (YAxis)
                    {
                        // With Y auto scaling, only the vertical axis of the panel's chartFAMvsVIC
                        // is refitted. The range comes from yMin and yMax, and the chart argument
                        // is not used on this path.
                        if (this.qsFAMvsVICZedChartCtrl1.autoFAMvsVICYScale)
                        {
                            double yMax = 0.0;
                            double yMin = 0.0;
                            double xMax = 0.0;
                            double xMin = 0.0;
                            // All four extremes are computed, but only the Y pair is passed on.
                            // The X pair is used only by the X-axis auto branch further down.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, out xMin, out xMax, out yMin, out yMax);
                            // The single-axis helper receives the Y axis object and its two
                            // limits, so the X axis keeps whatever range it already has.
                            SetScatterChartScaleAndInterval(this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.YAxis, yMin, yMax, false);
                            break;
                        }
                        // Manual Y limits follow the same rule as the amplitude charts: the text
                        // boxes are parsed only when the stored Interval is 0.0, and all are
                        // bounded below by MinChartScaleAmplitude.
                        if (this.qsFAMvsVICZedChartCtrl1.YAxis.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsFAMvsVICZedChartCtrl1.textBoxYMax, MinChartScaleAmplitude, 1E+09, this.qsFAMvsVICZedChartCtrl1.YAxis.MaxDefault, out this.qsFAMvsVICZedChartCtrl1.YAxis.Max, false))
                            {
                                return;
                            }
                            if (!CheckScaleValue(this.qsFAMvsVICZedChartCtrl1.textBoxYMin, MinChartScaleAmplitude, 1E+09, this.qsFAMvsVICZedChartCtrl1.YAxis.MinDefault, out this.qsFAMvsVICZedChartCtrl1.YAxis.Min, false))
                            {
                                return;
                            }
                            if (!CheckScaleValue(this.qsFAMvsVICZedChartCtrl1.textBoxYInterval, MinChartScaleAmplitude, 1E+09, this.qsFAMvsVICZedChartCtrl1.YAxis.IntervalDefault, out this.qsFAMvsVICZedChartCtrl1.YAxis.Interval, false))
                            {
                                return;
                            }
                        }
                        // Here CheckManualAxesScale is given the chart argument itself rather than
                        // a panel chart. The resulting limits are then copied, unrounded, to that
                        // same chart.
                        this.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chart, this.qsFAMvsVICZedChartCtrl1.YAxis.Max, this.qsFAMvsVICZedChartCtrl1.YAxis.Min, this.qsFAMvsVICZedChartCtrl1.YAxis.Interval, true, false, false, false, false);
                        chart.GraphPane.YAxis.Scale.Max = this.qsFAMvsVICZedChartCtrl1.YAxis.Max;
                        chart.GraphPane.YAxis.Scale.Min = this.qsFAMvsVICZedChartCtrl1.YAxis.Min;
                        chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAMvsVICZedChartCtrl1.YAxis.Interval;
                        break;
                    }
                    // X auto scaling has its own flag, autoFAMvsVICXScale, so one axis can be
                    // fitted to the data while the other keeps manual limits.
                    if (this.qsFAMvsVICZedChartCtrl1.autoFAMvsVICXScale)
                    {
                        double yMax = 0.0;
                        double yMin = 0.0;
                        double xMax = 0.0;
                        double xMin = 0.0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, out xMin, out xMax, out yMin, out yMax);
                        // The X axis is refitted from xMin and xMax, found over the same chart by
                        // the GetMinMaxValues call above.
                        SetScatterChartScaleAndInterval(this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.XAxis, xMin, xMax, false);
                        break;
                    }
                    // The X text boxes are parsed only when the stored X Interval is 0.0. They use
                    // the same amplitude bounds as the Y axis.
                    if (this.qsFAMvsVICZedChartCtrl1.XAxis.Interval == 0.0)
                    {
                        if (!CheckScaleValue(this.qsFAMvsVICZedChartCtrl1.textBoxXMax, MinChartScaleAmplitude, 1E+09, this.qsFAMvsVICZedChartCtrl1.XAxis.MaxDefault, out this.qsFAMvsVICZedChartCtrl1.XAxis.Max, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAMvsVICZedChartCtrl1.textBoxXMin, MinChartScaleAmplitude, 1E+09, this.qsFAMvsVICZedChartCtrl1.XAxis.MinDefault, out this.qsFAMvsVICZedChartCtrl1.XAxis.Min, false))
                        {
                            return;
                        }
                        if (!CheckScaleValue(this.qsFAMvsVICZedChartCtrl1.textBoxXInterval, MinChartScaleAmplitude, 1E+09, this.qsFAMvsVICZedChartCtrl1.XAxis.IntervalDefault, out this.qsFAMvsVICZedChartCtrl1.XAxis.Interval, false))
                        {
                            return;
                        }
                    }
                    // All five flags are false for this X-axis request, whereas the concentration,
                    // CNV, ratio and events X axes pass the fourth flag as true.
                    this.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chart, this.qsFAMvsVICZedChartCtrl1.XAxis.Max, this.qsFAMvsVICZedChartCtrl1.XAxis.Min, this.qsFAMvsVICZedChartCtrl1.XAxis.Interval, false, false, false, false, false);
                    chart.GraphPane.XAxis.Scale.Max = this.qsFAMvsVICZedChartCtrl1.XAxis.Max;
                    chart.GraphPane.XAxis.Scale.Min = this.qsFAMvsVICZedChartCtrl1.XAxis.Min;
                    chart.GraphPane.XAxis.Scale.MajorStep = this.qsFAMvsVICZedChartCtrl1.XAxis.Interval;
                    break;

                // All three concentration types share one panel and one set of stored limits, so a
                // manual limit set for one of them also applies when another of them is shown.
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    // The panel's chart is a DataVisualization chart; its "Default" chart area is
                    // read below to choose between log and linear parsing.
                    checkAxisForNaN(this.qsConcentrationChartCtrl1.chart);
                    // The axes are tried in the order Y, Y2 for CNV, Y2 for ratio, Y2 for
                    // concentration, and then X, and only the first match is handled. When isCNV
                    // and isRatio are both true, the CNV setting wins. Y2Axis with neither flag
                    // set selects the concentration Y2 setting.
                    if (YAxis)
                    {
                        // Auto scaling here only sets MajorStep to 0.0 and does not compute a
                        // range. The display is redrawn through showChartDisplay only when
                        // chartType is the type currently selected on the main form.
                        if (this.qsConcentrationChartCtrl1.autoConcYScale)
                        {
                            chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                            // If a different chart type is being shown, MajorStep is still reset,
                            // but no redraw is requested.
                            if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
                            {
                                this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                            }
                        }
                        else
                        {
                            // When no interval is stored, Max is parsed with a lower bound of 0.0.
                            // The amplitude charts use MinChartScaleAmplitude instead.
                            if (this.qsConcentrationChartCtrl1.YAxis.Interval == 0.0)
                            {
                                if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxYMax, 0.0, 1E+09, this.qsConcentrationChartCtrl1.YAxis.MaxDefault, out this.qsConcentrationChartCtrl1.YAxis.Max, false))
                                {
                                    return;
                                }
                                // Log mode is decided by the DataVisualization axis on the panel's
                                // chart, not by the ZedGraph scale. In log mode, Min is read by
                                // CheckLogScaleValue with a floor of 1E-10 and
                                // MinChartScaleLogDefault as the default. The interval box is
                                // skipped, so the stored Interval stays 0.0 and the text boxes are
                                // parsed again on the next call.
                                if (this.qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(this.qsConcentrationChartCtrl1.textBoxYMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsConcentrationChartCtrl1.YAxis.Min))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // In linear mode, Min and Interval are both bounded to the
                                    // range 0.0 to 1E+09, and each falls back to its own stored
                                    // default.
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxYMin, 0.0, 1E+09, this.qsConcentrationChartCtrl1.YAxis.MinDefault, out this.qsConcentrationChartCtrl1.YAxis.Min, false))
                                    {
                                        return;
                                    }
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxYInterval, 0.0, 1E+09, this.qsConcentrationChartCtrl1.YAxis.IntervalDefault, out this.qsConcentrationChartCtrl1.YAxis.Interval, false))
                                    {
                                        return;
                                    }
                                }
                            }
                            // The chart type passed on is the one currently selected on the main
                            // form, not the chartType argument, although the two match whenever
                            // the auto branch above would redraw.
                            this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsConcentrationChartCtrl1.YAxis.Max, this.qsConcentrationChartCtrl1.YAxis.Min, this.qsConcentrationChartCtrl1.YAxis.Interval, true, false, false, false, false);
                            // Both limits pass through RoundToSignificantFigures with 5 before
                            // reaching the chart, while the panel's fields keep the values as
                            // parsed.
                            chart.GraphPane.YAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.YAxis.Max, 5);
                            chart.GraphPane.YAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.YAxis.Min, 5);
                            // This branch follows the ZedGraph chart's own IsLog, which is a
                            // separate setting from the DataVisualization IsLogarithmic used when
                            // parsing. If the two disagree, Min may have been parsed as linear but
                            // still be clamped here, or parsed as log and then not clamped.
                            if (chart.GraphPane.YAxis.Scale.IsLog)
                            {
                                // Both limits are raised to at least 1E-10, because a log axis
                                // cannot include zero or negative values. Example: a parsed Min of
                                // 0 becomes 1E-10, while a Max of 500 stays 500.
                                chart.GraphPane.YAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.YAxis.Max, 5));
                                chart.GraphPane.YAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.YAxis.Min, 5));
                                // If both limits end up equal, Max is raised by 10 so the range is
                                // not empty. Example: with Max and Min both 0, each is clamped to
                                // 1E-10, and Max then becomes 10.0000000001. With both equal to 5,
                                // Max becomes 15.
                                if (chart.GraphPane.YAxis.Scale.Max == chart.GraphPane.YAxis.Scale.Min)
                                {
                                    chart.GraphPane.YAxis.Scale.Max += 10.0;
                                }
                                // On a log axis the stored Interval is ignored and MajorStep is
                                // set to 0.0.
                                chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                            }
                            else
                            {
                                // On a linear axis the stored interval is copied without rounding,
                                // even though the two limits above were rounded.
                                chart.GraphPane.YAxis.Scale.MajorStep = this.qsConcentrationChartCtrl1.YAxis.Interval;
                            }
                        }
                    }
                    else if (Y2Axis && isCNV)
                    {
                        // Same as the Y auto path: MajorStep of the secondary axis is zeroed, and
                        // the display is redrawn only if this chart type is the one currently
                        // selected.
                        if (this.qsConcentrationChartCtrl1.autoConcY2CNVScale)
                        {
                            chart.GraphPane.Y2Axis.Scale.MajorStep = 0.0;
                            if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
                            {
                                this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                            }
                        }
                        else
                        {
                            // The three Y2 settings (CNV, ratio, concentration) all read the same
                            // textBoxY2 boxes. Which stored axis receives the values depends only
                            // on the isCNV and isRatio flags passed in.
                            if (this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval == 0.0)
                            {
                                if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Max, 0.0, 1E+09, this.qsConcentrationChartCtrl1.Y2AxisCNV.MaxDefault, out this.qsConcentrationChartCtrl1.Y2AxisCNV.Max, false))
                                {
                                    return;
                                }
                                // Log mode for the secondary axis is read from AxisY2 of the
                                // panel's "Default" chart area. As on the Y axis, log mode skips
                                // the interval box.
                                if (this.qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Min, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsConcentrationChartCtrl1.Y2AxisCNV.Min))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Min, 0.0, 1E+09, this.qsConcentrationChartCtrl1.Y2AxisCNV.MinDefault, out this.qsConcentrationChartCtrl1.Y2AxisCNV.Min, false))
                                    {
                                        return;
                                    }
                                    // The interval is read by the other CheckScaleValue overload.
                                    // It takes the default, the out field, true and -32768.0 in
                                    // place of the 0.0 and 1E+09 bounds used for Min.
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Interval, this.qsConcentrationChartCtrl1.Y2AxisCNV.IntervalDefault, out this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval, true, -32768.0))
                                    {
                                        return;
                                    }
                                }
                            }
                            // The CNV and ratio secondary axes pass the second and third flags as
                            // true; the concentration secondary axis below sets only the second
                            // flag.
                            this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsConcentrationChartCtrl1.Y2AxisCNV.Max, this.qsConcentrationChartCtrl1.Y2AxisCNV.Min, this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval, false, true, true, false, false);
                            // The limits are rounded with 5 passed before being applied, exactly
                            // as on the Y axis; the log clamp and equal-limits rule below match it
                            // too.
                            chart.GraphPane.Y2Axis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisCNV.Max, 5);
                            chart.GraphPane.Y2Axis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisCNV.Min, 5);
                            if (chart.GraphPane.Y2Axis.Scale.IsLog)
                            {
                                chart.GraphPane.Y2Axis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisCNV.Max, 5));
                                chart.GraphPane.Y2Axis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisCNV.Min, 5));
                                // If the clamped limits come out equal, Max is raised by 10, so
                                // that Max and Min both 1E-10 become 10.0000000001 and 1E-10.
                                if (chart.GraphPane.Y2Axis.Scale.Max == chart.GraphPane.Y2Axis.Scale.Min)
                                {
                                    chart.GraphPane.Y2Axis.Scale.Max += 10.0;
                                }
                                chart.GraphPane.Y2Axis.Scale.MajorStep = 0.0;
                            }
                            else
                            {
                                // For a linear secondary axis, the stored CNV interval is copied
                                // to MajorStep without rounding.
                                chart.GraphPane.Y2Axis.Scale.MajorStep = this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval;
                            }
                        }
                    }
                    else if (Y2Axis && isRatio)
                    {
                        // The ratio secondary axis has its own auto flag and its own stored limits
                        // in Y2AxisRatio, but it shares the text boxes with the CNV setting.
                        if (this.qsConcentrationChartCtrl1.autoConcY2RatioScale)
                        {
                            chart.GraphPane.Y2Axis.Scale.MajorStep = 0.0;
                            if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
                            {
                                this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                            }
                        }
                        else
                        {
                            // The text boxes are parsed into Y2AxisRatio only when that axis has
                            // no stored interval.
                            if (this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval == 0.0)
                            {
                                if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Max, 0.0, 1E+09, this.qsConcentrationChartCtrl1.Y2AxisRatio.MaxDefault, out this.qsConcentrationChartCtrl1.Y2AxisRatio.Max, false))
                                {
                                    return;
                                }
                                // The same AxisY2 log test as the CNV branch decides whether Min
                                // gets the 1E-10 floor and whether the interval box is read.
                                if (this.qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Min, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsConcentrationChartCtrl1.Y2AxisRatio.Min))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Min, 0.0, 1E+09, this.qsConcentrationChartCtrl1.Y2AxisRatio.MinDefault, out this.qsConcentrationChartCtrl1.Y2AxisRatio.Min, false))
                                    {
                                        return;
                                    }
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Interval, this.qsConcentrationChartCtrl1.Y2AxisRatio.IntervalDefault, out this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval, true, -32768.0))
                                    {
                                        return;
                                    }
                                }
                            }
                            // Same flags as the CNV secondary axis; only the stored values differ.
                            this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsConcentrationChartCtrl1.Y2AxisRatio.Max, this.qsConcentrationChartCtrl1.Y2AxisRatio.Min, this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval, false, true, true, false, false);
                            chart.GraphPane.Y2Axis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisRatio.Max, 5);
                            chart.GraphPane.Y2Axis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisRatio.Min, 5);
                            // The log clamp and the equal-limits adjustment below work as in the
                            // CNV branch.
                            if (chart.GraphPane.Y2Axis.Scale.IsLog)
                            {
                                chart.GraphPane.Y2Axis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisRatio.Max, 5));
                                chart.GraphPane.Y2Axis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisRatio.Min, 5));
                                if (chart.GraphPane.Y2Axis.Scale.Max == chart.GraphPane.Y2Axis.Scale.Min)
                                {
                                    chart.GraphPane.Y2Axis.Scale.Max += 10.0;
                                }
                                chart.GraphPane.Y2Axis.Scale.MajorStep = 0.0;
                            }
                            else
                            {
                                chart.GraphPane.Y2Axis.Scale.MajorStep = this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval;
                            }
                        }
                    }
                    else if (Y2Axis && (!isCNV && !isRatio))
                    {
                        // For the concentration secondary axis, auto scaling only zeroes
                        // MajorStep; unlike the CNV and ratio branches, it never calls
                        // showChartDisplay.
                        if (this.qsConcentrationChartCtrl1.autoConcY2VICConcScale)
                        {
                            chart.GraphPane.Y2Axis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            // Manual limits for this axis are stored in Y2AxisConc, but they come
                            // from the same shared textBoxY2 boxes.
                            if (this.qsConcentrationChartCtrl1.Y2AxisConc.Interval == 0.0)
                            {
                                if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Max, 0.0, 1E+09, this.qsConcentrationChartCtrl1.Y2AxisConc.MaxDefault, out this.qsConcentrationChartCtrl1.Y2AxisConc.Max, false))
                                {
                                    return;
                                }
                                if (this.qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                                {
                                    if (!CheckLogScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Min, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsConcentrationChartCtrl1.Y2AxisConc.Min))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Min, 0.0, 1E+09, this.qsConcentrationChartCtrl1.Y2AxisConc.MinDefault, out this.qsConcentrationChartCtrl1.Y2AxisConc.Min, false))
                                    {
                                        return;
                                    }
                                    if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxY2Interval, this.qsConcentrationChartCtrl1.Y2AxisConc.IntervalDefault, out this.qsConcentrationChartCtrl1.Y2AxisConc.Interval, true, -32768.0))
                                    {
                                        return;
                                    }
                                }
                            }
                            // Only the second flag is true for this axis, which tells it apart
                            // from the CNV and ratio secondary axes in CheckManualAxesScale.
                            this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsConcentrationChartCtrl1.Y2AxisConc.Max, this.qsConcentrationChartCtrl1.Y2AxisConc.Min, this.qsConcentrationChartCtrl1.Y2AxisConc.Interval, false, true, false, false, false);
                            chart.GraphPane.Y2Axis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisConc.Max, 5);
                            chart.GraphPane.Y2Axis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisConc.Min, 5);
                            if (chart.GraphPane.Y2Axis.Scale.IsLog)
                            {
                                chart.GraphPane.Y2Axis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisConc.Max, 5));
                                chart.GraphPane.Y2Axis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.Y2AxisConc.Min, 5));
                                if (chart.GraphPane.Y2Axis.Scale.Max == chart.GraphPane.Y2Axis.Scale.Min)
                                {
                                    chart.GraphPane.Y2Axis.Scale.Max += 10.0;
                                }
                                chart.GraphPane.Y2Axis.Scale.MajorStep = 0.0;
                            }
                            else
                            {
                                chart.GraphPane.Y2Axis.Scale.MajorStep = this.qsConcentrationChartCtrl1.Y2AxisConc.Interval;
                            }
                        }
                    }
                    else if (XAxis)
                    {
                        // The X axis has no auto flag, so this branch always applies manual
                        // limits. They are re-read from the text boxes only while the stored
                        // Interval is 0.0.
                        if (this.qsConcentrationChartCtrl1.XAxis.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxXMax, 0.0, 1E+09, this.qsConcentrationChartCtrl1.XAxis.MaxDefault, out this.qsConcentrationChartCtrl1.XAxis.Max, false))
                            {
                                return;
                            }
                            // For the X axis, log mode is read from the ZedGraph scale of the
                            // chart argument itself. The same flag therefore controls both the
                            // parsing and the clamp below.
                            if (chart.GraphPane.XAxis.Scale.IsLog)
                            {
                                if (!CheckLogScaleValue(this.qsConcentrationChartCtrl1.textBoxXMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsConcentrationChartCtrl1.XAxis.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxXMin, 0.0, 1E+09, this.qsConcentrationChartCtrl1.XAxis.MinDefault, out this.qsConcentrationChartCtrl1.XAxis.Min, false))
                                {
                                    return;
                                }
                                if (!CheckScaleValue(this.qsConcentrationChartCtrl1.textBoxXInterval, 0.0, 1E+09, this.qsConcentrationChartCtrl1.XAxis.IntervalDefault, out this.qsConcentrationChartCtrl1.XAxis.Interval, false))
                                {
                                    return;
                                }
                            }
                        }
                        // The fourth flag is true for every X-axis request in the concentration,
                        // CNV, ratio and events cases.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsConcentrationChartCtrl1.XAxis.Max, this.qsConcentrationChartCtrl1.XAxis.Min, this.qsConcentrationChartCtrl1.XAxis.Interval, false, false, false, true, false);
                        chart.GraphPane.XAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.XAxis.Max, 5);
                        chart.GraphPane.XAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.XAxis.Min, 5);
                        if (chart.GraphPane.XAxis.Scale.IsLog)
                        {
                            // Both X limits are clamped to at least 1E-10. If the clamped limits
                            // are equal, Max gains 10, exactly as on the vertical axes.
                            chart.GraphPane.XAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.XAxis.Max, 5));
                            chart.GraphPane.XAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.XAxis.Min, 5));
                            if (chart.GraphPane.XAxis.Scale.Max == chart.GraphPane.XAxis.Scale.Min)
                            {
                                chart.GraphPane.XAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.XAxis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            // Only this X axis also rounds its interval, with 5 passed, before
                            // using it as the major step. Every other axis copies its interval
                            // unchanged.
                            chart.GraphPane.XAxis.Scale.MajorStep = MathHelper.RoundToSignificantFigures(this.qsConcentrationChartCtrl1.XAxis.Interval, 5);
                        }
                    }
                    break;

                // In the CNV case, as in RATIO, RATIO_2 and EVENTS, the auto Y flag is tested
                // before the axis flags. While it is set, even an X-axis request only zeroes the Y
                // MajorStep and leaves the X axis unchanged.
                case MainForm.ChartType.CNV:
                    checkAxisForNaN(this.qsCNVChartCtrl1.chart);
                    // Unlike the concentration case, auto scaling here never calls
                    // showChartDisplay.
                    if (this.qsCNVChartCtrl1.autoCNVYScale)
                    {
                        chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                        break;
                    }
                    // Only the Y and X axes are handled; a call with both flags false does nothing
                    // after the NaN check.
                    if (YAxis)
                    {
                        // Manual CNV Y limits follow the concentration pattern: a lower bound of
                        // 0.0, a log Min floor of 1E-10 and no interval read in log mode.
                        if (this.qsCNVChartCtrl1.YAxisCNV.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsCNVChartCtrl1.textBoxYMax, 0.0, 1E+09, this.qsCNVChartCtrl1.YAxisCNV.MaxDefault, out this.qsCNVChartCtrl1.YAxisCNV.Max, false))
                            {
                                return;
                            }
                            // As for the other Y axes, log mode comes from the DataVisualization
                            // axis of the panel chart, while the clamp below follows the ZedGraph
                            // scale.
                            if (this.qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                if (!CheckLogScaleValue(this.qsCNVChartCtrl1.textBoxYMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsCNVChartCtrl1.YAxisCNV.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsCNVChartCtrl1.textBoxYMin, 0.0, 1E+09, this.qsCNVChartCtrl1.YAxisCNV.MinDefault, out this.qsCNVChartCtrl1.YAxisCNV.Min, false))
                                {
                                    return;
                                }
                                // The interval is read by the overload that takes true and
                                // -32768.0 rather than explicit bounds.
                                if (!CheckScaleValue(this.qsCNVChartCtrl1.textBoxYInterval, this.qsCNVChartCtrl1.YAxisCNV.IntervalDefault, out this.qsCNVChartCtrl1.YAxisCNV.Interval, true, -32768.0))
                                {
                                    return;
                                }
                            }
                        }
                        // The first flag marks this as a Y-axis request; the limits are then
                        // rounded with 5 passed and applied.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsCNVChartCtrl1.YAxisCNV.Max, this.qsCNVChartCtrl1.YAxisCNV.Min, this.qsCNVChartCtrl1.YAxisCNV.Interval, true, false, false, false, false);
                        chart.GraphPane.YAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.YAxisCNV.Max, 5);
                        chart.GraphPane.YAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.YAxisCNV.Min, 5);
                        // A log Y axis gets both limits clamped to at least 1E-10, Max raised by
                        // 10 if they end up equal, and MajorStep set to 0.0.
                        if (chart.GraphPane.YAxis.Scale.IsLog)
                        {
                            chart.GraphPane.YAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.YAxisCNV.Max, 5));
                            chart.GraphPane.YAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.YAxisCNV.Min, 5));
                            if (chart.GraphPane.YAxis.Scale.Max == chart.GraphPane.YAxis.Scale.Min)
                            {
                                chart.GraphPane.YAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            chart.GraphPane.YAxis.Scale.MajorStep = this.qsCNVChartCtrl1.YAxisCNV.Interval;
                        }
                    }
                    else if (XAxis)
                    {
                        // The X limits are stored separately in XAxisCNV and parsed only while its
                        // Interval is 0.0.
                        if (this.qsCNVChartCtrl1.XAxisCNV.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsCNVChartCtrl1.textBoxXMax, 0.0, 1E+09, this.qsCNVChartCtrl1.XAxisCNV.MaxDefault, out this.qsCNVChartCtrl1.XAxisCNV.Max, false))
                            {
                                return;
                            }
                            // Log mode for the X axis is taken from the ZedGraph scale of the
                            // chart argument, as in the concentration case.
                            if (chart.GraphPane.XAxis.Scale.IsLog)
                            {
                                if (!CheckLogScaleValue(this.qsCNVChartCtrl1.textBoxXMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsCNVChartCtrl1.XAxisCNV.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsCNVChartCtrl1.textBoxXMin, 0.0, 1E+09, this.qsCNVChartCtrl1.XAxisCNV.MinDefault, out this.qsCNVChartCtrl1.XAxisCNV.Min, false))
                                {
                                    return;
                                }
                                // The X interval uses the same overload as the Y interval, taking
                                // true and -32768.0.
                                if (!CheckScaleValue(this.qsCNVChartCtrl1.textBoxXInterval, this.qsCNVChartCtrl1.XAxisCNV.IntervalDefault, out this.qsCNVChartCtrl1.XAxisCNV.Interval, true, -32768.0))
                                {
                                    return;
                                }
                            }
                        }
                        // The fourth flag marks an X-axis request, followed by the same rounding
                        // and log rules as the Y axis.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsCNVChartCtrl1.XAxisCNV.Max, this.qsCNVChartCtrl1.XAxisCNV.Min, this.qsCNVChartCtrl1.XAxisCNV.Interval, false, false, false, true, false);
                        chart.GraphPane.XAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.XAxisCNV.Max, 5);
                        chart.GraphPane.XAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.XAxisCNV.Min, 5);
                        if (chart.GraphPane.XAxis.Scale.IsLog)
                        {
                            chart.GraphPane.XAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.XAxisCNV.Max, 5));
                            chart.GraphPane.XAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsCNVChartCtrl1.XAxisCNV.Min, 5));
                            // The equal-limits rule applies here too: X limits of 3 and 3 become
                            // 13 and 3.
                            if (chart.GraphPane.XAxis.Scale.Max == chart.GraphPane.XAxis.Scale.Min)
                            {
                                chart.GraphPane.XAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.XAxis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            chart.GraphPane.XAxis.Scale.MajorStep = this.qsCNVChartCtrl1.XAxisCNV.Interval;
                        }
                    }
                    break;

                // The ratio chart is handled exactly like the CNV chart, with qsRatioChartCtrl1
                // and its YAxisRatio and XAxisRatio fields. While autoRatioYScale is set, only the
                // Y MajorStep is reset, whichever axis was requested.
                case MainForm.ChartType.RATIO:
                    checkAxisForNaN(this.qsRatioChartCtrl1.chart);
                    if (this.qsRatioChartCtrl1.autoRatioYScale)
                    {
                        chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                        break;
                    }
                    if (YAxis)
                    {
                        // Manual Y limits are parsed only while YAxisRatio.Interval is 0.0, and
                        // each failed check returns without changing the chart.
                        if (this.qsRatioChartCtrl1.YAxisRatio.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsRatioChartCtrl1.textBoxYMax, 0.0, 1E+09, this.qsRatioChartCtrl1.YAxisRatio.MaxDefault, out this.qsRatioChartCtrl1.YAxisRatio.Max, false))
                            {
                                return;
                            }
                            // A logarithmic DataVisualization Y axis gives Min a floor of 1E-10
                            // and skips the interval box.
                            if (this.qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                if (!CheckLogScaleValue(this.qsRatioChartCtrl1.textBoxYMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsRatioChartCtrl1.YAxisRatio.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsRatioChartCtrl1.textBoxYMin, 0.0, 1E+09, this.qsRatioChartCtrl1.YAxisRatio.MinDefault, out this.qsRatioChartCtrl1.YAxisRatio.Min, false))
                                {
                                    return;
                                }
                                if (!CheckScaleValue(this.qsRatioChartCtrl1.textBoxYInterval, this.qsRatioChartCtrl1.YAxisRatio.IntervalDefault, out this.qsRatioChartCtrl1.YAxisRatio.Interval, true, -32768.0))
                                {
                                    return;
                                }
                            }
                        }
                        // The rounding, the log clamp and the equal-limits adjustment that follow
                        // match the CNV Y axis.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsRatioChartCtrl1.YAxisRatio.Max, this.qsRatioChartCtrl1.YAxisRatio.Min, this.qsRatioChartCtrl1.YAxisRatio.Interval, true, false, false, false, false);
                        chart.GraphPane.YAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.YAxisRatio.Max, 5);
                        chart.GraphPane.YAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.YAxisRatio.Min, 5);
                        if (chart.GraphPane.YAxis.Scale.IsLog)
                        {
                            chart.GraphPane.YAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.YAxisRatio.Max, 5));
                            chart.GraphPane.YAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.YAxisRatio.Min, 5));
                            if (chart.GraphPane.YAxis.Scale.Max == chart.GraphPane.YAxis.Scale.Min)
                            {
                                chart.GraphPane.YAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            chart.GraphPane.YAxis.Scale.MajorStep = this.qsRatioChartCtrl1.YAxisRatio.Interval;
                        }
                    }
                    else if (XAxis)
                    {
                        // The X limits come from XAxisRatio and are re-read only while its
                        // Interval is 0.0.
                        if (this.qsRatioChartCtrl1.XAxisRatio.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsRatioChartCtrl1.textBoxXMax, 0.0, 1E+09, this.qsRatioChartCtrl1.XAxisRatio.MaxDefault, out this.qsRatioChartCtrl1.XAxisRatio.Max, false))
                            {
                                return;
                            }
                            // Here log mode is taken from the ZedGraph scale of the chart
                            // argument.
                            if (chart.GraphPane.XAxis.Scale.IsLog)
                            {
                                if (!CheckLogScaleValue(this.qsRatioChartCtrl1.textBoxXMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsRatioChartCtrl1.XAxisRatio.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsRatioChartCtrl1.textBoxXMin, 0.0, 1E+09, this.qsRatioChartCtrl1.XAxisRatio.MinDefault, out this.qsRatioChartCtrl1.XAxisRatio.Min, false))
                                {
                                    return;
                                }
                                if (!CheckScaleValue(this.qsRatioChartCtrl1.textBoxXInterval, this.qsRatioChartCtrl1.XAxisRatio.IntervalDefault, out this.qsRatioChartCtrl1.XAxisRatio.Interval, true, -32768.0))
                                {
                                    return;
                                }
                            }
                        }
                        // The fourth flag marks an X-axis request; rounding with 5 and the log
                        // rules follow.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsRatioChartCtrl1.XAxisRatio.Max, this.qsRatioChartCtrl1.XAxisRatio.Min, this.qsRatioChartCtrl1.XAxisRatio.Interval, false, false, false, true, false);
                        chart.GraphPane.XAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.XAxisRatio.Max, 5);
                        chart.GraphPane.XAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.XAxisRatio.Min, 5);
                        if (chart.GraphPane.XAxis.Scale.IsLog)
                        {
                            chart.GraphPane.XAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.XAxisRatio.Max, 5));
                            chart.GraphPane.XAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatioChartCtrl1.XAxisRatio.Min, 5));
                            if (chart.GraphPane.XAxis.Scale.Max == chart.GraphPane.XAxis.Scale.Min)
                            {
                                chart.GraphPane.XAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.XAxis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            chart.GraphPane.XAxis.Scale.MajorStep = this.qsRatioChartCtrl1.XAxisRatio.Interval;
                        }
                    }
                    break;

                // The second ratio chart follows the same rules as RATIO but uses
                // qsRatio2ChartCtrl1, whose auto flag is also named autoRatioYScale. It ends each
                // path with an explicit break instead of else branches, which does not change the
                // outcome.
                case MainForm.ChartType.RATIO_2:
                    checkAxisForNaN(this.qsRatio2ChartCtrl1.chart);
                    if (this.qsRatio2ChartCtrl1.autoRatioYScale)
                    {
                        chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                        break;
                    }
                    if (YAxis)
                    {
                        // Manual Y limits are parsed only while YAxisRatio.Interval is 0.0, with
                        // the same bounds and log floor as RATIO.
                        if (this.qsRatio2ChartCtrl1.YAxisRatio.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsRatio2ChartCtrl1.textBoxYMax, 0.0, 1E+09, this.qsRatio2ChartCtrl1.YAxisRatio.MaxDefault, out this.qsRatio2ChartCtrl1.YAxisRatio.Max, false))
                            {
                                return;
                            }
                            if (this.qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                if (!CheckLogScaleValue(this.qsRatio2ChartCtrl1.textBoxYMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsRatio2ChartCtrl1.YAxisRatio.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsRatio2ChartCtrl1.textBoxYMin, 0.0, 1E+09, this.qsRatio2ChartCtrl1.YAxisRatio.MinDefault, out this.qsRatio2ChartCtrl1.YAxisRatio.Min, false))
                                {
                                    return;
                                }
                                if (!CheckScaleValue(this.qsRatio2ChartCtrl1.textBoxYInterval, this.qsRatio2ChartCtrl1.YAxisRatio.IntervalDefault, out this.qsRatio2ChartCtrl1.YAxisRatio.Interval, true, -32768.0))
                                {
                                    return;
                                }
                            }
                        }
                        // After the flag check, the Y limits are rounded and applied; the log
                        // branch breaks straight after zeroing MajorStep.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsRatio2ChartCtrl1.YAxisRatio.Max, this.qsRatio2ChartCtrl1.YAxisRatio.Min, this.qsRatio2ChartCtrl1.YAxisRatio.Interval, true, false, false, false, false);
                        chart.GraphPane.YAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.YAxisRatio.Max, 5);
                        chart.GraphPane.YAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.YAxisRatio.Min, 5);
                        if (chart.GraphPane.YAxis.Scale.IsLog)
                        {
                            chart.GraphPane.YAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.YAxisRatio.Max, 5));
                            chart.GraphPane.YAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.YAxisRatio.Min, 5));
                            if (chart.GraphPane.YAxis.Scale.Max == chart.GraphPane.YAxis.Scale.Min)
                            {
                                chart.GraphPane.YAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                            break;
                        }
                        chart.GraphPane.YAxis.Scale.MajorStep = this.qsRatio2ChartCtrl1.YAxisRatio.Interval;
                        break;
                    }
                    // A call with neither YAxis nor XAxis set changes nothing beyond the NaN
                    // check.
                    if (!XAxis)
                    {
                        break;
                    }
                    // The X limits are re-read only while XAxisRatio.Interval is 0.0; any rejected
                    // box ends the call.
                    if (this.qsRatio2ChartCtrl1.XAxisRatio.Interval == 0.0)
                    {
                        if (!CheckScaleValue(this.qsRatio2ChartCtrl1.textBoxXMax, 0.0, 1E+09, this.qsRatio2ChartCtrl1.XAxisRatio.MaxDefault, out this.qsRatio2ChartCtrl1.XAxisRatio.Max, false))
                        {
                            return;
                        }
                        // The X log test uses the ZedGraph scale of the chart argument.
                        if (chart.GraphPane.XAxis.Scale.IsLog)
                        {
                            if (!CheckLogScaleValue(this.qsRatio2ChartCtrl1.textBoxXMin, 1E-10, 1E+09, MinChartScaleLogDefault, out this.qsRatio2ChartCtrl1.XAxisRatio.Min))
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (!CheckScaleValue(this.qsRatio2ChartCtrl1.textBoxXMin, 0.0, 1E+09, this.qsRatio2ChartCtrl1.XAxisRatio.MinDefault, out this.qsRatio2ChartCtrl1.XAxisRatio.Min, false))
                            {
                                return;
                            }
                            if (!CheckScaleValue(this.qsRatio2ChartCtrl1.textBoxXInterval, this.qsRatio2ChartCtrl1.XAxisRatio.IntervalDefault, out this.qsRatio2ChartCtrl1.XAxisRatio.Interval, true, -32768.0))
                            {
                                return;
                            }
                        }
                    }
                    // The X limits are rounded with 5 passed, then clamped and adjusted if the
                    // axis is logarithmic. The stored interval is used only on a linear axis.
                    this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsRatio2ChartCtrl1.XAxisRatio.Max, this.qsRatio2ChartCtrl1.XAxisRatio.Min, this.qsRatio2ChartCtrl1.XAxisRatio.Interval, false, false, false, true, false);
                    chart.GraphPane.XAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.XAxisRatio.Max, 5);
                    chart.GraphPane.XAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.XAxisRatio.Min, 5);
                    if (chart.GraphPane.XAxis.Scale.IsLog)
                    {
                        chart.GraphPane.XAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.XAxisRatio.Max, 5));
                        chart.GraphPane.XAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsRatio2ChartCtrl1.XAxisRatio.Min, 5));
                        if (chart.GraphPane.XAxis.Scale.Max == chart.GraphPane.XAxis.Scale.Min)
                        {
                            chart.GraphPane.XAxis.Scale.Max += 10.0;
                        }
                        chart.GraphPane.XAxis.Scale.MajorStep = 0.0;
                        break;
                    }
                    chart.GraphPane.XAxis.Scale.MajorStep = this.qsRatio2ChartCtrl1.XAxisRatio.Interval;
                    break;

                // The events chart uses the class-level defaults EventsYMaxDefault,
                // EventsYMinDefault and the matching X constants, instead of defaults stored on
                // its axis objects. While autoEventsYScale is set, only the Y MajorStep is zeroed,
                // whichever axis was requested.
                case MainForm.ChartType.EVENTS:
                    checkAxisForNaN(this.qsEventsChartCtrl1.chart);
                    if (this.qsEventsChartCtrl1.autoEventsYScale)
                    {
                        chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                        break;
                    }
                    if (YAxis)
                    {
                        if (this.qsEventsChartCtrl1.YAxisEvents.Interval == 0.0)
                        {
                            // Max is bounded from 0.0 to 1E+09, with EventsYMaxDefault as its
                            // default.
                            if (!CheckScaleValue(this.qsEventsChartCtrl1.textBoxYMax, 0.0, 1E+09, EventsYMaxDefault, out this.qsEventsChartCtrl1.YAxisEvents.Max, false))
                            {
                                return;
                            }
                            if (this.qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                // A log Min on this chart must be at least 1.0 rather than 1E-10.
                                // The later clamp still uses 1E-10, so it changes nothing for
                                // values that passed this check.
                                if (!CheckLogScaleValue(this.qsEventsChartCtrl1.textBoxYMin, 1.0, 1E+09, MinChartScaleLogDefault, out this.qsEventsChartCtrl1.YAxisEvents.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsEventsChartCtrl1.textBoxYMin, 0.0, 1E+09, EventsYMinDefault, out this.qsEventsChartCtrl1.YAxisEvents.Min, false))
                                {
                                    return;
                                }
                                // The Y interval goes through the bounded overload with a lower
                                // bound of -32768.0, while the X interval below uses the overload
                                // that takes true and -32768.0.
                                if (!CheckScaleValue(this.qsEventsChartCtrl1.textBoxYInterval, -32768.0, 1E+09, EventsYIntervalDefault, out this.qsEventsChartCtrl1.YAxisEvents.Interval, false))
                                {
                                    return;
                                }
                            }
                        }
                        // The first flag marks a Y-axis request; rounding and the log rules match
                        // the other charts.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsEventsChartCtrl1.YAxisEvents.Max, this.qsEventsChartCtrl1.YAxisEvents.Min, this.qsEventsChartCtrl1.YAxisEvents.Interval, true, false, false, false, false);
                        chart.GraphPane.YAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.YAxisEvents.Max, 5);
                        chart.GraphPane.YAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.YAxisEvents.Min, 5);
                        if (chart.GraphPane.YAxis.Scale.IsLog)
                        {
                            chart.GraphPane.YAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.YAxisEvents.Max, 5));
                            chart.GraphPane.YAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.YAxisEvents.Min, 5));
                            // With equal clamped limits, Max is raised by 10, for example limits
                            // of 1 and 1 become 11 and 1.
                            if (chart.GraphPane.YAxis.Scale.Max == chart.GraphPane.YAxis.Scale.Min)
                            {
                                chart.GraphPane.YAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.YAxis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            chart.GraphPane.YAxis.Scale.MajorStep = this.qsEventsChartCtrl1.YAxisEvents.Interval;
                        }
                    }
                    else if (XAxis)
                    {
                        // The X limits are parsed only while XAxisEvents.Interval is 0.0, with
                        // EventsXMaxDefault and EventsXMinDefault as defaults.
                        if (this.qsEventsChartCtrl1.XAxisEvents.Interval == 0.0)
                        {
                            if (!CheckScaleValue(this.qsEventsChartCtrl1.textBoxXMax, 0.0, 1E+09, EventsXMaxDefault, out this.qsEventsChartCtrl1.XAxisEvents.Max, false))
                            {
                                return;
                            }
                            // Log mode for the X axis is read from the ZedGraph scale of the chart
                            // argument, with a Min floor of 1.0.
                            if (chart.GraphPane.XAxis.Scale.IsLog)
                            {
                                if (!CheckLogScaleValue(this.qsEventsChartCtrl1.textBoxXMin, 1.0, 1E+09, MinChartScaleLogDefault, out this.qsEventsChartCtrl1.XAxisEvents.Min))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(this.qsEventsChartCtrl1.textBoxXMin, 0.0, 1E+09, EventsXMinDefault, out this.qsEventsChartCtrl1.XAxisEvents.Min, false))
                                {
                                    return;
                                }
                                if (!CheckScaleValue(this.qsEventsChartCtrl1.textBoxXInterval, EventsXIntervalDefault, out this.qsEventsChartCtrl1.XAxisEvents.Interval, true, -32768.0))
                                {
                                    return;
                                }
                            }
                        }
                        // The fourth flag marks an X-axis request; the limits are then rounded
                        // with 5 passed and applied with the usual log clamp.
                        this.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, this.qsEventsChartCtrl1.XAxisEvents.Max, this.qsEventsChartCtrl1.XAxisEvents.Min, this.qsEventsChartCtrl1.XAxisEvents.Interval, false, false, false, true, false);
                        chart.GraphPane.XAxis.Scale.Max = MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.XAxisEvents.Max, 5);
                        chart.GraphPane.XAxis.Scale.Min = MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.XAxisEvents.Min, 5);
                        if (chart.GraphPane.XAxis.Scale.IsLog)
                        {
                            chart.GraphPane.XAxis.Scale.Max = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.XAxisEvents.Max, 5));
                            chart.GraphPane.XAxis.Scale.Min = Math.Max(1E-10, MathHelper.RoundToSignificantFigures(this.qsEventsChartCtrl1.XAxisEvents.Min, 5));
                            if (chart.GraphPane.XAxis.Scale.Max == chart.GraphPane.XAxis.Scale.Min)
                            {
                                chart.GraphPane.XAxis.Scale.Max += 10.0;
                            }
                            chart.GraphPane.XAxis.Scale.MajorStep = 0.0;
                        }
                        else
                        {
                            chart.GraphPane.XAxis.Scale.MajorStep = this.qsEventsChartCtrl1.XAxisEvents.Interval;
                        }
                    }
                    break;

                // Custom charts are not rescaled here. Neither the NaN check nor any scale change
                // runs, which is the same outcome as the default branch.
                case MainForm.ChartType.CUSTOM:
                    break;

                default:
                    break;
            }
        }

    }
}
