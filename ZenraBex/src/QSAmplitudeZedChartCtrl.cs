/*
 * Draws one channel's droplet amplitude chart (event number on X, amplitude on Y) and lets the
 * user set its Y scale, threshold, log axis and heatmap. Many handlers read and write per-channel
 * arrays on QSMainForm.QSAnalyzeChartsForm1 and the selected well list on
 * QSMainForm.QSAnalyzeTableCtrl1, then redraw through a common chain: SetChartScales,
 * ResetIntensityMapSeries, UpdateAmplitudeSeriesInfo, UpdateThresholdLine and the linked histogram
 * control's UpdateThresholdLine. Initialize must run first, because it sets the channel, the
 * histogram control and the shared histogram chart. The charts form's SkipUpdate flag lets one
 * handler set another checkbox without that checkbox's handler rebuilding as well. A threshold
 * drag runs MouseDown, MouseMove and MouseUp in turn and ends in UpdateChartAndWellData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZedGraph;

namespace ZenraBex
{
    using static ZenraBex.MainForm;
    using ZenraBex.Properties;

    /// <summary>
    /// Per-channel droplet amplitude chart. Channel 0 is FAM and any other channel is VIC. Most of
    /// its state lives on QSMainForm.QSAnalyzeChartsForm1 in arrays indexed by channel.
    /// </summary>
    public class QSAmplitudeZedChartCtrl : UserControl
    {
        /// <summary>
        /// Static, so both channel controls share the same selection mode.
        /// </summary>
        public static ManualClusteringCtrl.ClusteringSelectionMode currentSelectionMode = ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine;

        /// <summary>
        /// Set once in Initialize from channel: FAM for channel 0 and VIC for any other value. The
        /// scale handlers pass it to RecalculateAxesScale and CheckManualAxesScale, and it goes to
        /// the DrawObjectCtrl constructor. SetChartScales works out the same value again from
        /// channel instead of reading this field.
        /// </summary>
        private MainForm.ChartType chartType;

        /// <summary>
        /// Not created here. Initialize copies the reference from the linked histogram control, so
        /// this field and qsAmplitudeHistogramChartCtrl.chartAmplitudeHistogram are the same chart.
        /// Threshold drags move a cursor on it, its Default series goes to every density-map build,
        /// and many rebuilds end by refreshing it.
        /// </summary>
        public QSZedChart chartAmplitudeHistogram = null;
        /// <summary>
        /// Channel index set by Initialize. It indexes every per-channel array on the charts form
        /// (Threshold, autoThresholding, singleSelectThresholding, WellBoundaries and others) and
        /// each well's per-channel arrays, so it has to stay within their length. Channel 0 is
        /// treated as FAM; any other value is treated as VIC.
        /// </summary>
        public int channel = 0;

        /// <summary>
        /// Histogram control for the same channel, stored by Initialize. Scale, threshold and
        /// filter changes here call its showChartDisplay, UpdateFilterChartSettings and
        /// UpdateThresholdLine so the two charts agree. The handlers dereference it without a null
        /// test, so Initialize must have run before any of them.
        /// </summary>
        public QSAmplitudeHistogramZedChartCtrl qsAmplitudeHistogramChartCtrl = null;

        /// <summary>
        /// Stored event-number axis limits. SetChartScales checks and applies them to the chart and
        /// copies the chart's X scale back here only when autoYScale is set, so the Y auto flag
        /// also decides whether the X values follow the data.
        /// </summary>
        public QSAxis XAxis = new QSAxis(25000, 0, 5000);
        /// <summary>
        /// Stored amplitude axis limits: the linear Max, Min and Interval, the log MaxLog and
        /// MinLog, and the Fixed copies used by fixed mode. Many calls pass these fields by ref or
        /// out to QSAxis helpers, which overwrite them, so the fields always hold the result of the
        /// last helper call.
        /// </summary>
        public QSAxis YAxis = new QSAxis(25000, 0, 5000);
        /// <summary>
        /// Mirrors checkBoxAutoYScale, which the designer checks by default. When true, each
        /// rescale copies the chart's computed limits into YAxis and XAxis. When false,
        /// showChartDisplay re-applies the typed limits through the manual-scale method after its
        /// redraw.
        /// </summary>
        public bool autoYScale = true;
        /// <summary>
        /// Mirrors checkBoxFixedYScale. The auto and fixed handlers clear each other's flag, so
        /// autoYScale and this flag are not both left true by them.
        /// </summary>
        public bool autoYFixedScale = false;
        /// <summary>
        /// Written only by the log-scale method from checkBoxLogScale. When true, MaxLog and MinLog
        /// feed the chart; when false, the linear Max, Min and Interval do.
        /// </summary>
        public bool YLog = false;
        // Smallest axis span laid out with major ticks: the same 10 that the other charts pass to CalculateAxisInfo.
        private const double minMajorTickAllowed_Axis = 10;

        /// <summary>
        /// Built flags for the four density maps: all points, positive, negative and unassigned.
        /// CreateAmplitudeIntensity and CreateIntensity build a map only while its flag is false
        /// and set the flag only when the build reports success. ResetIntensityMapFlags clears all
        /// four, and UpdateCharts reads them to report whether a rebuild is needed.
        /// </summary>
        public bool IntensityMapSeriesExist = false;
        public bool IntensityMapSeriesPosExist = false;
        public bool IntensityMapSeriesNegExist = false;
        public bool IntensityMapSeriesUnassignedExist = false;

        /// <summary>
        /// Created once, in Initialize, or in SetDisplay if still null, over chartAmplitude.
        /// UpdateChartAndWellData removes all objects from its canvas, and ShowDrawObjectCanvas and
        /// PrepareForManualClustering hide or redraw that canvas.
        /// </summary>
        public DrawObjectCtrl drawObjectCtrl = null;

        /// <summary>
        /// Read in MouseDown: while true, a left click does not start a threshold drag. Every mouse
        /// release and every refused drag clear it.
        /// </summary>
        public bool ScrollbarSelected = false;

        /// <summary>
        /// True only between a MouseDown that started a threshold drag and the next MouseUp.
        /// MouseMove does nothing while it is false, and MouseUp skips the whole apply step when it
        /// was never set.
        /// </summary>
        private bool QSMouseDown;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panelAmplitudeScale;
        public TextBorderlessButton textBorderlessButtonChartOptions;
        public System.Windows.Forms.TextBox textBoxYMax;
        public System.Windows.Forms.CheckBox checkBoxFixedYScale;
        public System.Windows.Forms.TextBox textBoxYInterval;
        public System.Windows.Forms.TextBox textBoxYMin;
        public System.Windows.Forms.CheckBox checkBoxAutoYScale;
        public TextBorderlessButton textBorderlessButtonSetManualScale;
        public TextBorderlessButton textBorderlessButtonScale;
        public TextBorderlessButton textBorderlessButtonYInterval;
        public TextBorderlessButton textBorderlessButtonYMin;
        public TextBorderlessButton textBorderlessButtonYMax;
        public System.Windows.Forms.Panel panelDataQuality;
        public System.Windows.Forms.TextBox textBoxDataQuality;
        private TextBorderlessButton textBorderlessButtonDataQuality;
        private System.Windows.Forms.Panel panelTopLeft;
        private BorderlessButton buttonPrint;
        public System.Windows.Forms.Button buttonCopy;
        public System.Windows.Forms.Button buttonZoomOut;
        public TextBorderlessButton textBorderlessButtonWell;
        public System.Windows.Forms.Panel panelThreshold;
        public System.Windows.Forms.CheckBox checkBoxLogScale;
        public System.Windows.Forms.CheckBox checkBoxIntensity;
        public System.Windows.Forms.CheckBox checkBoxThresholdPerWell;
        public System.Windows.Forms.TextBox textBoxThreshold;
        public System.Windows.Forms.CheckBox checkBoxAutoThreshold;
        private TextBorderlessButton textButtonSetThreshold;
        /// <summary>
        /// The ZedGraph chart that all series, lines and maps in this control live on. Its
        /// MouseDownEvent, MouseMoveEvent and MouseUpEvent are wired in InitializeComponent to the
        /// threshold-drag handlers, and its SizeChanged event refits the titles.
        /// </summary>
        public QSZedChart chartAmplitude;
        public System.Windows.Forms.Panel panelMainAmplitude;
        public System.Windows.Forms.Panel panelFAMVIC;
        public System.Windows.Forms.CheckBox checkBoxVIC;
        public System.Windows.Forms.CheckBox checkBoxFAM;
        private System.Windows.Forms.ToolTip toolTip1;

        public QSAmplitudeZedChartCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must run before the other methods, because they use channel,
        /// qsAmplitudeHistogramChartCtrl and chartAmplitudeHistogram, which start unset.
        /// drawObjectCtrl is created only once, but seriesThreshold is created on every call.
        /// </summary>
        public void Initialize(QSAmplitudeHistogramZedChartCtrl qsAmplitudeHistogramChartCtrl1, int channelIn)
        {
            // Cleared here so MouseMove stays idle until a new MouseDown starts a drag.
            this.QSMouseDown = false;
            this.qsAmplitudeHistogramChartCtrl = qsAmplitudeHistogramChartCtrl1;
            this.channel = channelIn;
            // Must follow the assignment above, because it reads the histogram control just
            // stored. A null control throws a NullReferenceException here, before the chart type
            // or the draw control are set.
            this.chartAmplitudeHistogram = this.qsAmplitudeHistogramChartCtrl.chartAmplitudeHistogram;

            // Channel 0 becomes FAM and every other value VIC, so a channel of 2 would also be
            // charted as VIC.
            if (this.channel == 0)
            {
                this.chartType = ChartType.FAM;
            }
            else
            {
                this.chartType = ChartType.VIC;
            }

            // The null test means a second Initialize call keeps the existing draw control and the
            // canvas objects it holds, instead of replacing them.
            if (this.drawObjectCtrl == null)
            {
                drawObjectCtrl = new DrawObjectCtrl(this.chartAmplitude, chartType);
            }

            // Creates the shared series named seriesThreshold. UpdateThresholdLine fills it, the
            // drag handlers draw cursors against it and UpdateTargetThresholdChart moves it, all
            // looking it up by this exact name, so a rename must be made in every one of those
            // places.
            this.chartAmplitude.CreateSeries("seriesThreshold", Color.Red, Color.Red, true, false, 3,
                1,
                SymbolType.Circle,
                true);

            // set spacing between titles to be smaller
            this.chartAmplitude.GraphPane.TitleGap = (float)0.8;

            // Without edit rights the threshold box is read-only.
            if (QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditManualOrAutoAnalysis() == false)
            {
                // Nothing in this control sets ReadOnly back to false, so the box stays read-only
                // for the life of the control once a user without edit rights initialises it.
                this.textBoxThreshold.ReadOnly = true;
            }
        }

        /// <summary>
        /// The button text is the toggle state. Opening ("Options" to "Hide") loads the scale
        /// defaults into the boxes; closing only changes the text.
        /// </summary>
        private void textBorderlessButtonChartOptions_CheckedChanged(object sender, EventArgs e)
        {
            // The toggle state is the button text itself, so the comparison depends on the exact
            // designer text "Options"; a changed label would make every click take the else
            // branch.
            if (this.textBorderlessButtonChartOptions.Text == "Options")
            {
                this.textBorderlessButtonChartOptions.Text = "Hide";

                // Given the three boxes and the chart's Y axis, the helper returns new Max, Min
                // and Interval straight into YAxis through out arguments, so the stored limits
                // match the boxes the moment the panel opens.
                QSAnalyzeCharts.setChartDefaultSettings(this.textBoxYMax, this.textBoxYMin,
                    this.textBoxYInterval, out this.YAxis.Max, out this.YAxis.Min, out this.YAxis.Interval,
                    this.chartAmplitude.GraphPane.YAxis);
            }
            else
            {
                this.textBorderlessButtonChartOptions.Text = "Options";
            }

            // Runs on both open and close and receives the button whose text now holds the new
            // state, together with the scale panel and the set button.
            QSAnalyzeCharts.setChartOptionsPanel(this.panelAmplitudeScale,
                this.textBorderlessButtonChartOptions,
                this.textBorderlessButtonSetManualScale);
        }

        /// <summary>
        /// Rescales the chart, then rebuilds the amplitude series and maps.
        /// </summary>
        public void UpdateFilterChartSettings(bool updateIntensityMap = true)
        {
            // Scales are set before any series work, so the clearing and the map build below use
            // the current axis limits.
            this.SetChartScales();

            GraphPane graphPane = this.chartAmplitude.GraphPane;
            CurveList curveList = graphPane.CurveList;


            // only create the the window threshold line - do not update any other series.
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] &&
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // In per-well mode with several wells, lines and the pos/neg split are rebuilt
                // there and the rest is skipped.
                this.CreateSeriesPositivesAndNegatives(updateIntensityMap);
                return;
            }

            // Without heatmap the three cluster series are emptied so they are refilled from
            // scratch.
            if (!this.checkBoxIntensity.Checked)
            {
                // IndexOf returns -1 when no curve has the name, so a chart that never built a
                // series skips it here instead of indexing the list with -1.
                int index = curveList.IndexOf("seriesNegAmplitude");
                if (index >= 0)
                {
                    curveList[index].Clear();
                }

                index = curveList.IndexOf("seriesPosAmplitude");
                if (index >= 0)
                {
                    curveList[index].Clear();
                }

                index = curveList.IndexOf("seriesUnassignedAmplitude");
                if (index >= 0)
                {
                    curveList[index].Clear();
                }
            }

            // With updateIntensityMap false only the clearing above happens; no series is created
            // and no map is built or shown.
            if (updateIntensityMap)
            {
                // Each of the four series is looked up and created on first use. CreateSeries
                // returns the new index, so every index is valid before the casts to LineItem
                // below.
                int indexSeriesAmplitude = curveList.IndexOf("seriesAmplitude");
                if (indexSeriesAmplitude == -1)
                {
                    indexSeriesAmplitude = this.chartAmplitude.CreateSeries("seriesAmplitude", Color.Blue, Color.Blue,
                        false, true, 1,
                        1,
                        SymbolType.Circle);
                }

                int indexSeriesPosAmplitude = curveList.IndexOf("seriesPosAmplitude");
                if (indexSeriesPosAmplitude == -1)
                {
                    // The positive, negative and unassigned series share MainForm's droplet symbol
                    // size and fill type and differ only in colour, so a change to those MainForm
                    // values changes all three.
                    indexSeriesPosAmplitude =
                        this.chartAmplitude.CreateSeries("seriesPosAmplitude", Color.LightBlue, Color.LightBlue, false,
                            true, 1,
                            MainForm.DropletSymbolSize,
                            SymbolType.Circle,
                            false,
                            MainForm.DropletFillType);
                }

                int indexSeriesNegAmplitude = curveList.IndexOf("seriesNegAmplitude");
                if (indexSeriesNegAmplitude == -1)
                {
                    indexSeriesNegAmplitude =
                        this.chartAmplitude.CreateSeries("seriesNegAmplitude", Color.DarkBlue, Color.DarkBlue, false, true,
                            1,
                            MainForm.DropletSymbolSize,
                            SymbolType.Circle,
                            false,
                            MainForm.DropletFillType);
                }
                int indexSeriesUnassigned = curveList.IndexOf("seriesUnassignedAmplitude");
                if (indexSeriesUnassigned == -1)
                {
                    indexSeriesUnassigned =
                        this.chartAmplitude.CreateSeries("seriesUnassignedAmplitude", Color.Red, Color.Red, false, true, 1,
                            MainForm.DropletSymbolSize,
                            SymbolType.Circle,
                            false,
                            MainForm.DropletFillType);
                }


                // IsReactionMap goes in as ShowAllIntensityClusters. Inside, a true value hides
                // the pos, neg and unassigned points and, on the heatmap path, stops the
                // all-points map from being built in favour of the three cluster maps.
                this.CreateAmplitudeIntensity(this.checkBoxIntensity.Checked,
                    curveList[indexSeriesAmplitude] as LineItem, curveList[indexSeriesPosAmplitude] as LineItem,
                    curveList[indexSeriesNegAmplitude] as LineItem, curveList[indexSeriesUnassigned] as LineItem,
                    DrawObjectCanvas.IsReactionMap);
            }
        }

        /// <summary>
        /// SkipUpdate is forced on while the fixed box is cleared, so the nested
        /// checkBoxFixedYScale_CheckedChanged returns at its own SkipUpdate test instead of
        /// rescaling. The caller's value is then restored. If the caller had it set, this handler
        /// stops after recording the flags.
        /// </summary>
        private void checkBoxAutoYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool previousState = QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            // The flag is read from the box before the fixed box is touched, so the nested fixed
            // handler runs against the new auto value.
            this.autoYScale = this.checkBoxAutoYScale.Checked;
            if (this.autoYScale)
            {
                // Clears the field and the box together. When the fixed box was checked, setting
                // Checked raises checkBoxFixedYScale_CheckedChanged at once; that handler finds
                // SkipUpdate true and returns after recording its flag. An unchecked box raises
                // nothing.
                this.autoYFixedScale = this.checkBoxFixedYScale.Checked = false;
            }

            QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = previousState;
            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            // Snapshot of the current Y scale. At the end each value is compared with the same
            // Scale member it was read from, so the series are rebuilt only when the recalculation
            // moved min, max or step.
            double previousMax = this.chartAmplitude.GraphPane.YAxis.Scale.Min,
                previousMin = this.chartAmplitude.GraphPane.YAxis.Scale.Max,
                previousInterval = this.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;

            Cursor.Current = Cursors.WaitCursor;

            // Chained assignment: all manual-scale boxes and their labels are enabled exactly when
            // auto is unchecked.
            this.textBorderlessButtonSetManualScale.Enabled =
                this.textBorderlessButtonYMax.Enabled =
                    this.textBoxYMax.Enabled =
                        this.textBorderlessButtonYMin.Enabled =
                            this.textBoxYMin.Enabled =
                                this.textBorderlessButtonYInterval.Enabled = this.textBoxYInterval.Enabled = !this.checkBoxAutoYScale.Checked;

            // Recomputes the chart's Y scale for this chart type. With auto on, the values it
            // leaves on the chart are then copied into YAxis.
            QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(this.chartType, this.chartAmplitude, true);

            // use auto scale
            if (this.autoYScale)
            {
                this.YAxis.Max = this.chartAmplitude.GraphPane.YAxis.Scale.Max;
                this.YAxis.Min = this.chartAmplitude.GraphPane.YAxis.Scale.Min;
                this.YAxis.Interval = this.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;

                // The log pair is copied only on a log axis, so a linear rescale leaves MaxLog and
                // MinLog at their last log values.
                if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                {
                    this.YAxis.MaxLog = this.chartAmplitude.GraphPane.YAxis.Scale.Max;
                    this.YAxis.MinLog = this.chartAmplitude.GraphPane.YAxis.Scale.Min;
                }
            }

            // A log axis cannot show zero or negative values, so after SetAxisScaleInfoLog both
            // ends are raised to at least 1. An auto minimum of 0 becomes 1.
            if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                    this.chartAmplitude.GraphPane.YAxis,
                    this.YAxis.MaxLog, this.YAxis.MinLog,
                    ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog, out this.YAxis.MaxLog,
                    out this.YAxis.MinLog);

                // initialize the min, max to the new values.
                this.YAxis.Max = this.YAxis.MaxLog = Math.Max(1, this.YAxis.MaxLog);
                this.YAxis.Min = this.YAxis.MinLog = Math.Max(1, this.YAxis.MinLog);
            }
            else
            {
                // Linear axis: the helper receives the stored limits and the auto and fixed
                // states, may update the Fixed values by ref, and writes the resulting Max, Min
                // and Interval back into YAxis through out.
                QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                    this.chartAmplitude.GraphPane.YAxis,
                    this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval,
                    ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval,
                    out this.YAxis.Max, out this.YAxis.Min, out this.YAxis.Interval);
            }

            // IsLog is passed with both the linear trio and the log pair, so the helper fills the
            // boxes from whichever set matches the axis, after the helpers above have written it.
            QSAxis.SetTextBoxAxisScaleInfo(this.chartAmplitude.GraphPane.YAxis.Scale.IsLog, this.textBoxYMax,
                this.textBoxYMin, this.textBoxYInterval,
                this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);


            // If the scale did not change, the amplitude series are kept. The histogram and the
            // clustering bitmap below are refreshed either way.
            if (previousMax != this.chartAmplitude.GraphPane.YAxis.Scale.Min ||
                previousMin != this.chartAmplitude.GraphPane.YAxis.Scale.Max ||
                previousInterval != this.chartAmplitude.GraphPane.YAxis.Scale.MajorStep)
            {
                // Series are emptied before UpdateChart so the maps built in the redraw match the
                // new limits instead of the old ones.
                this.ResetIntensityMapSeries();

                this.UpdateChart();

                // Boundary labels and well border lines are placed in axis units, so they are
                // moved again after the redraw with the new scale.
                QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(this.chartAmplitude, true);
                QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(this.chartAmplitude, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel]);
            }

            this.qsAmplitudeHistogramChartCtrl.showChartDisplay();
            this.qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
            QSMainForm.manualClusteringCtrl0.DrawInnerChartBitmap();
        }

        /// <summary>
        /// Mirror of the auto handler: turning fixed on clears auto under the same SkipUpdate
        /// guard, so the nested auto handler only records its flag.
        /// </summary>
        private void checkBoxFixedYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool previousState = QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            this.autoYFixedScale = this.checkBoxFixedYScale.Checked;
            if (this.autoYFixedScale && this.autoYScale)
            {
                this.checkBoxAutoYScale.Checked = this.autoYScale = false;
            }

            QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = previousState;
            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            // Work continues only when fixed is on and auto is off. Unchecking fixed leaves the
            // chart as it is.
            if (this.autoYFixedScale == false || this.autoYScale != false)
            {
                return;
            }

            // Same enable chain as the auto handler. Auto is known to be off at this point, so
            // every manual-scale box and label ends up enabled.
            this.textBorderlessButtonSetManualScale.Enabled =
                this.textBorderlessButtonYMax.Enabled =
                    this.textBoxYMax.Enabled =
                        this.textBorderlessButtonYMin.Enabled =
                            this.textBoxYMin.Enabled =
                                this.textBorderlessButtonYInterval.Enabled = this.textBoxYInterval.Enabled = !this.checkBoxAutoYScale.Checked;

            // Recalculated with the fixed state now recorded, before the helpers read the axis.
            QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(this.chartType, this.chartAmplitude, true);

            if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                    this.chartAmplitude.GraphPane.YAxis,
                    this.YAxis.MaxLog, this.YAxis.MinLog,
                    ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog, out this.YAxis.MaxLog,
                    out this.YAxis.MinLog);

                // initialize the min, max to the new values.
                this.YAxis.Max = this.YAxis.MaxLog = Math.Max(1, this.YAxis.MaxLog);
                this.YAxis.Min = this.YAxis.MinLog = Math.Max(1, this.YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                    this.chartAmplitude.GraphPane.YAxis,
                    this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval,
                    ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval,
                    out this.YAxis.Max, out this.YAxis.Min, out this.YAxis.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(this.chartAmplitude.GraphPane.YAxis.Scale.IsLog, this.textBoxYMax,
                this.textBoxYMin, this.textBoxYInterval,
                this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);

            // make sure we fix the interval and min max for a log based chart if necessary.
            QSAxis.UpdateAxis(this.chartAmplitude.GraphPane.YAxis, this.YAxis.Max, this.YAxis.Min,
                this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);

            // Runs after UpdateAxis, so the log-axis recalculation described in showChartDisplay
            // sees the final limits.
            QSAxis.FixForYAxisLogScaleBug(this.chartAmplitude.GraphPane.YAxis);

            // Unlike the auto handler, fixed mode rebuilds the series every time it gets this far,
            // with no test for an unchanged scale.
            this.ResetIntensityMapSeries();

            this.UpdateChart();

            QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(this.chartAmplitude, true);
            QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(this.chartAmplitude, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel]);

            this.qsAmplitudeHistogramChartCtrl.showChartDisplay();
            this.qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();


            QSMainForm.manualClusteringCtrl0.DrawInnerChartBitmap();
        }

        /// <summary>
        /// Sets the Y axis first, then the event axis. Each axis is checked against its stored
        /// manual values before it is recalculated.
        /// </summary>
        public void SetChartScales()
        {
            // Worked out from channel in the same way Initialize sets chartType, so both give FAM
            // for channel 0 and VIC otherwise.
            MainForm.ChartType thisChart;

            if (this.channel == 0)
            {
                thisChart = MainForm.ChartType.FAM;
            }
            else
            {
                thisChart = MainForm.ChartType.VIC;
            }

            // check for valid  y axis values.
            QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(thisChart, this.chartAmplitude, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval);
            // The check before each recalculation validates the stored limits for that axis. The
            // first call passes true first and is the Y pass; the second passes true last and,
            // following the X-axis check, is the X pass.
            QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(thisChart, this.chartAmplitude, true, false, false, false);

            QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(thisChart, this.chartAmplitude, this.XAxis.Max, this.XAxis.Min, this.XAxis.Interval, false, false, false, true);
            QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(thisChart, this.chartAmplitude, false, false, false, true);

            // use auto scale
            if (this.autoYScale)
            {
                this.YAxis.Max = this.chartAmplitude.GraphPane.YAxis.Scale.Max;
                this.YAxis.Min = this.chartAmplitude.GraphPane.YAxis.Scale.Min;
                this.YAxis.Interval = this.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;

                if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                {
                    this.YAxis.MaxLog = this.chartAmplitude.GraphPane.YAxis.Scale.Max;
                    this.YAxis.MinLog = this.chartAmplitude.GraphPane.YAxis.Scale.Min;
                }
            }

            // use auto scale
            if (this.autoYScale)
            {
                // X limits are copied back under the same autoYScale test, so with auto off XAxis
                // keeps the values last stored instead of following the chart.
                this.XAxis.Max = this.chartAmplitude.GraphPane.XAxis.Scale.Max;
                this.XAxis.Min = this.chartAmplitude.GraphPane.XAxis.Scale.Min;
                this.XAxis.Interval = this.chartAmplitude.GraphPane.XAxis.Scale.MajorStep;

                if (this.chartAmplitude.GraphPane.XAxis.Scale.IsLog)
                {
                    this.XAxis.MaxLog = this.chartAmplitude.GraphPane.XAxis.Scale.Max;
                    this.XAxis.MinLog = this.chartAmplitude.GraphPane.XAxis.Scale.Min;
                }
            }
        }

        /// <summary>
        /// Full rebuild after a threshold or mode change. Drawn objects and map series are cleared
        /// first and cluster events are set for all selected wells; then the chart and lines are
        /// redrawn, followed by optional well data. One well is recalculated directly; several use
        /// SelectedCombinedWell.
        /// </summary>
        public void UpdateChartAndWellData(bool updateWellData = true, bool refresh = false)
        {
            // Removes all drawn clustering objects so none carry over to the new threshold.
            this.drawObjectCtrl.drawObjectCanvas.removeAllObects();
            // Cleared so the rebuild reclusters. CreateAmplitudeIntensity sets it again after
            // drawing maps in reaction-map mode.
            QSAnalyzeCharts.SkipReclustering = false;

            // True also has the charts form remove the map series, not only empty them, so the
            // maps are recreated from nothing.
            this.ResetIntensityMapSeries(true);
            // Cluster events for every selected well are set before UpdateChart, so the redrawn
            // series use them.
            QSMainForm.QSAnalyzeChartsForm1.SetThresholdClusterEventsForAllSelectedWells(this.channel);

            this.UpdateChart();

            // Both threshold lines are drawn again after UpdateChart, which already drew them
            // once, so they reflect the cluster events set above.
            this.UpdateThresholdLine();
            this.qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();

            // repopulate well data.
            if (updateWellData)
            {
                if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                {
                    QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay();
                }
                else
                {
                    QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell);
                }

                // Merged wells and the table's list view are reloaded after the recalculation, so
                // the table shows the new results.
                QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
                QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells();
            }

            // Both charts are refreshed after the well data, so any label change from the
            // recalculation is drawn too.
            this.chartAmplitude.Refresh();
            this.chartAmplitudeHistogram.Refresh();

            QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons();
            // SkipChartUpdate is cleared so later chart updates run again.
            QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;

            // The refresh argument is passed on to the clustering bitmap draw, then the toolkit
            // buttons are updated to the new state.
            QSMainForm.manualClusteringCtrl0.DrawInnerChartBitmap(refresh);
            QSMainForm.manualClusteringCtrl0.UpdateToolkitButtons();
        }

        /// <summary>
        /// UpdateFAMvsVICSeriesDataAndTitlesFlag is on only around the series update.
        /// </summary>
        public void UpdateChart()
        {
            // Scales come first and the series are emptied, so UpdateAmplitudeSeriesInfo refills
            // them from well data against the current limits.
            this.SetChartScales();

            this.ResetIntensityMapSeries();

            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            QSMainForm.QSAnalyzeChartsForm1.UpdateAmplitudeSeriesInfo(this, this.chartAmplitude, this.channel,
                DrawObjectCanvas.IsReactionMap);
            QSAnalyzeCharts.SetChartBackgroundColor(this.chartAmplitude);
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = false;

            // The amplitude line is drawn and refreshed first, then the histogram line and
            // refresh, so both charts show the same threshold when this returns.
            this.UpdateThresholdLine();
            this.chartAmplitude.Refresh();

            this.qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
            this.chartAmplitudeHistogram.Refresh();
        }

        /// <summary>
        /// Applies the typed Y max, min and step. Each box is range-checked, the min and max pair
        /// is tested, a step is chosen, and the result goes through the QSAxis helpers before the
        /// series, histogram and maps are rebuilt. UpdateFixedValues true also stores the new
        /// values as the fixed limits.
        /// </summary>
        public void textBorderlessButtonSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            // These locals start from the stored values; each CheckScaleValue call below
            // overwrites its local through out before it is read.
            double XMax = this.YAxis.Max;
            double XMin = this.YAxis.Min;
            double XInterval = this.YAxis.Interval;
            // Linear axes accept values from -UpperBoundMagnitudeValue to
            // UpperBoundMagnitudeValue. Log axes accept values from 1 up.
            double MinimumScale = -MainForm.UpperBoundMagnitudeValue;
            if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                MinimumScale = 1;
            }

            // check for valid  y axis values.
            if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxYMax, MinimumScale, MainForm.UpperBoundMagnitudeValue, this.YAxis.MaxDefault, out XMax, true))
            {
                // A value that fails the range check aborts the whole apply. The axis is restored
                // from the chart and none of the three boxes is taken.
                QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartAmplitude.GraphPane.YAxis);
                return;
            }

            if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxYMin, MinimumScale, MainForm.UpperBoundMagnitudeValue, this.YAxis.MinDefault, out XMin, true))
            {
                QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartAmplitude.GraphPane.YAxis);
                return;
            }

            if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxYInterval, MinimumScale, MainForm.UpperBoundMagnitudeValue, this.YAxis.IntervalDefault, out XInterval, true))
            {
                QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartAmplitude.GraphPane.YAxis);
                return;
            }

            // On a log axis a non-positive max is raised to 1 and the typed interval is not
            // stored. On either axis type, a pair is taken only when min < max; otherwise the
            // previous YAxis values stay and are tested below.
            if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                // On a log axis, a max of 0 or below becomes 1 before the pair test, so with a
                // typed min of 1 the test 1 < 1 fails and the pair is not stored.
                if (XMax <= 0)
                {
                    XMax = 1;
                }
                // Only max and min are stored on a log axis; YAxis.Interval keeps its previous
                // value.
                if (XMin < XMax)
                {
                    this.YAxis.Max = XMax;
                    this.YAxis.Min = XMin;
                }
            }
            else
            {
                if (XMin < XMax)
                {
                    this.YAxis.Max = XMax;
                    this.YAxis.Min = XMin;
                    this.YAxis.Interval = XInterval;
                }
            }

            // Reached when the stored pair is equal or inverted. Boxes holding a non-positive
            // value are refilled from the chart's current scale as integers. Then either the min
            // box (if it differs from the chart) or the max box is refilled, and the method
            // returns without rescaling.
            if (this.YAxis.Max <= this.YAxis.Min)
            {
                // Example: a stored max of 500 and min of 800 shows the message. Neither is 0 or
                // below, and the min 800 differs from a chart minimum of 0, so only the min box is
                // refilled, with "0".
                double maxValue = MainForm.UpperBoundMagnitudeValue + 1;
                MessageBox.Show("Please make sure the Max is > the min and both are valid integers between 0 and " + maxValue.ToString(),
                    "Incorrect Value", MessageBoxButtons.OK);

                if (this.YAxis.Min <= 0)
                {
                    this.textBoxYMin.Text = ((int)this.chartAmplitude.GraphPane.YAxis.Scale.Min).ToString("g7");
                }

                if (this.YAxis.Max <= 0)
                {
                    this.textBoxYMax.Text = ((int)this.chartAmplitude.GraphPane.YAxis.Scale.Max).ToString("g7");
                }

                if (this.YAxis.Min != this.chartAmplitude.GraphPane.YAxis.Scale.Min)
                {
                    this.textBoxYMin.Text = ((int)this.chartAmplitude.GraphPane.YAxis.Scale.Min).ToString("g7");
                }
                else
                {
                    this.textBoxYMax.Text = ((int)this.chartAmplitude.GraphPane.YAxis.Scale.Max).ToString("g7");
                }
                return;
            }

            // if the interval has not been set then initial set it to the default value.
            if (this.YAxis.Interval <= 0)
            {
                // Default step when none was given is one fifth of the range. The 1e-10 floor
                // keeps the tick-count division below from dividing by zero. A range of 0..10000
                // gives a step of 2000.
                this.YAxis.Interval = Math.Max(0.0000000001, (this.YAxis.Max - this.YAxis.Min)/5.0);
            }

            // The step is rounded to axesCalcSignificantFigures before it is shown and before the
            // tick-count test below uses it.
            double cint = MathHelper.RoundToSignificantFigures(this.YAxis.Interval, QSAnalyzeCharts.axesCalcSignificantFigures);
            this.textBoxYInterval.Text = cint.ToString("g7");
            // Keeps the axis between 1 and 50 major ticks. Outside that band the step becomes
            // range/50, rounded to a whole number of at least 1. On 0..10000, a step of 100 (100
            // ticks) and a step of 20000 (half a tick) both become 200. On 0..20 the result 0.4
            // rounds to 0 and is raised to 1.
            if (((this.YAxis.Max - this.YAxis.Min)/this.YAxis.Interval > 50) || ((this.YAxis.Max - this.YAxis.Min)/this.YAxis.Interval) < 1)
            {
                this.YAxis.Interval = Math.Max(0.0000000001, (this.YAxis.Max - this.YAxis.Min)/50.0);
                cint = (int)Math.Round(MathHelper.RoundToSignificantFigures(this.YAxis.Interval, QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero);
                if (cint < 1)
                {
                    cint = 1;
                }
                this.textBoxYInterval.Text = cint.ToString("g7");
            }
            // Inside the band the step is only rounded to significant figures and can stay
            // fractional. Only the fallback above forces a whole number.
            this.YAxis.Interval = cint;

            // The new limits are checked and applied to the chart's Y axis before the fixed values
            // and helpers below read it.
            QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(this.chartType, this.chartAmplitude, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval);
            QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(this.chartType, this.chartAmplitude, true, false, false, false);

            // UpdateFixedValues is true only from the "set" button handler. showChartDisplay
            // passes false, so re-applying a manual scale on redraw keeps the stored fixed limits.
            if (UpdateFixedValues)
            {
                QSAxis.SetFixedValues(this.checkBoxFixedYScale.Checked, this.chartAmplitude.GraphPane.YAxis.Scale.IsLog,
                    this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval,
                    ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval,
                    ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog);
            }

            // Same log or linear finish as the auto handler, so on a log axis both limits end at 1
            // or above.
            if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                    this.chartAmplitude.GraphPane.YAxis,
                    this.YAxis.MaxLog, this.YAxis.MinLog,
                    ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog, out this.YAxis.MaxLog,
                    out this.YAxis.MinLog);

                // initialize the min, max to the new values.
                this.YAxis.Max = this.YAxis.MaxLog = Math.Max(1, this.YAxis.MaxLog);
                this.YAxis.Min = this.YAxis.MinLog = Math.Max(1, this.YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                    this.chartAmplitude.GraphPane.YAxis,
                    this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval,
                    ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval,
                    out this.YAxis.Max, out this.YAxis.Min, out this.YAxis.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(this.chartAmplitude.GraphPane.YAxis.Scale.IsLog, this.textBoxYMax,
                this.textBoxYMin, this.textBoxYInterval,
                this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);

            // Given UpdateFixedValues and the fixed box state, the helper decides whether the
            // Fixed values take the new limits or keep their stored ones and returns all five
            // through out.
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, this.checkBoxFixedYScale.Checked,
                this.chartAmplitude.GraphPane.YAxis.Scale.IsLog, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval,
                this.YAxis.FixedMax, this.YAxis.FixedMin, this.YAxis.FixedInterval, this.YAxis.FixedMaxLog, this.YAxis.FixedMinLog,
                out this.YAxis.FixedMax, out this.YAxis.FixedMin, out this.YAxis.FixedInterval,
                out this.YAxis.FixedMaxLog, out this.YAxis.FixedMinLog);

            // make sure we fix the interval and min max for a log based chart if necessary.
            QSAxis.UpdateAxis(this.chartAmplitude.GraphPane.YAxis, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval,
                this.YAxis.MaxLog, this.YAxis.MinLog);
            
            QSAxis.FixForYAxisLogScaleBug(this.chartAmplitude.GraphPane.YAxis);
           
            // Emptying the series clears the built flags, so CreateAmplitudeIntensity below
            // rebuilds the maps for the new scale instead of showing maps built for the old one.
            this.ResetIntensityMapSeries();

            // UpdateFilterChartSettings already builds or shows the maps. Where those builds
            // succeed, their flags are set, so the CreateAmplitudeIntensity call further down only
            // shows or hides them.
            this.UpdateFilterChartSettings();

            // The histogram gets its own display pass, then its scale, then its filter settings,
            // in that order.
            this.qsAmplitudeHistogramChartCtrl.showChartDisplay();
            QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(this.chartAmplitudeHistogram);
            this.qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();

            this.CreateAmplitudeIntensity(this.checkBoxIntensity.Checked,
                chartAmplitude.Series("seriesAmplitude", false), chartAmplitude.Series("seriesPosAmplitude", false),
                chartAmplitude.Series("seriesNegAmplitude", false),
                chartAmplitude.Series("seriesUnassignedAmplitude", false),
                DrawObjectCanvas.IsReactionMap);

            // Boundary labels and border lines follow the new Y scale, as in the auto and fixed
            // handlers.
            QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(this.chartAmplitude, true);
            QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(this.chartAmplitude, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel]);

            // Invalidate marks the whole control for repaint and Refresh repaints it at once, for
            // both charts.
            this.chartAmplitude.Invalidate();
            this.chartAmplitude.Refresh();

            this.chartAmplitudeHistogram.Invalidate();
            this.chartAmplitudeHistogram.Refresh();
        }

        private void textBorderlessButtonSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            // The set button always stores the new values as the fixed limits.
            this.textBorderlessButtonSetManualScale_CheckedChanged(true);
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(this.chartAmplitude);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(this.chartAmplitude);
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(this.chartAmplitude, this.buttonZoomOut);
        }

        /// <summary>
        /// Applies the typed threshold for this channel to every selected well. Empty text only
        /// refocuses the box, and a negative number clears it. A value that fails the
        /// 0..UpperBoundMagnitudeValue check puts the current threshold back into the box as a
        /// rounded integer.
        /// </summary>
        public void textButtonSetThreshold_CheckedChanged()
        {
            if (this.textBoxThreshold.Text == "")
            {
                this.textBoxThreshold.Focus();
                return;
            }

            double amplitudeThreshold;
            // Text that does not parse skips this test and goes on to CheckScaleValue, which
            // judges it against the range.
            if (double.TryParse(this.textBoxThreshold.Text, out amplitudeThreshold))
            {
                if (amplitudeThreshold < 0)
                {
                    this.textBoxThreshold.Text = "";
                    this.textBoxThreshold.Focus();
                    return;
                }
            }

            // Range 0 to UpperBoundMagnitudeValue, with the channel's current threshold passed as
            // the fallback value.
            if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxThreshold, 0, MainForm.UpperBoundMagnitudeValue, 
                QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], out amplitudeThreshold, false))
            {
                this.textBoxThreshold.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero)).ToString("g7");
                return;
            }

            // The stored threshold keeps full precision. Only the text shows it rounded to
            // axesCalcSignificantFigures and cast to int.
            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] = amplitudeThreshold;
            this.textBoxThreshold.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(amplitudeThreshold, QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero)).ToString("g7");

            // The label is set from the stored channel threshold, which already holds the new
            // value.
            QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(this.channel,
                QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], true);

            // These three calls take only the channel index, so they read the new value from the
            // charts form's Threshold array. They mark every selected well manual for this
            // channel, copy the threshold to each, and apply the per-well setting.
            QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(true, true, channel);
            QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(channel);
            QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(channel);

            QSAnalyzeCharts.SkipReclustering = false;

            // Both channels' thresholds are formatted, but only this channel's text is written
            // back below.
            string thresholdFAMMin = "";
            string thresholdVICMin = "";
            double thresholdAmplitudeFAM =
                Math.Round(
                    MathHelper.RoundToSignificantFigures(
                        QSMainForm.QSAnalyzeChartsForm1.Threshold[0],
                        QSAnalyzeCharts.axesCalcSignificantFigures),
                    MidpointRounding.AwayFromZero);
            thresholdFAMMin = ((int)thresholdAmplitudeFAM).ToString("g7");
            double thresholdAmplitudeVIC =Math.Round(
                    MathHelper.RoundToSignificantFigures(
                        QSMainForm.QSAnalyzeChartsForm1.Threshold[1],
                        QSAnalyzeCharts.axesCalcSignificantFigures),
                    MidpointRounding.AwayFromZero);
            thresholdVICMin = ((int)thresholdAmplitudeVIC).ToString("g7");

            // false goes to SetCurrentThresholdClusterEventsForAllSelectedWells, then every
            // selected well is marked to show its line on this channel.
            QSMainForm.QSAnalyzeChartsForm1.SetCurrentThresholdClusterEventsForAllSelectedWells(false);
            QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(true, this.channel);

            // SetDisplay with resetChartSeries true empties this control's series and runs
            // UpdateChart, so the chart is redrawn at the new threshold before the box text is
            // written.
            this.SetDisplay(this.channel, true, DrawObjectCanvas.IsReactionMap);

            if (this.channel == 0)
            {
                this.textBoxThreshold.Text = thresholdFAMMin;
            }
            else
            {
                this.textBoxThreshold.Text = thresholdVICMin;
            }

            // Writing textBoxThreshold.Text above raises textBoxThreshold_TextChanged, which sets
            // ThresholdChanged for this channel back to true. This reset has to come after those
            // writes, or the flag would stay set after a successful apply.
            QSAnalyzeCharts.ThresholdChanged[this.channel] = false;
        }

        private void textButtonSetThreshold_CheckedChanged(object sender, EventArgs e)
        {
            this.textButtonSetThreshold_CheckedChanged();
        }

        /// <summary>
        /// With UpdateAnyway false, this only records the auto flag and enables or disables manual
        /// entry. The event handler passes the box's Visible value, so toggling a hidden box does
        /// no recalculation. showChartDisplay can toggle it that way.
        /// </summary>
        public void checkBoxAutoThreshold_CheckedChanged(bool UpdateAnyway)
        {
            // Stored before the UpdateAnyway test, so the flag tracks the box even when no rebuild
            // follows.
            QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel] = this.checkBoxAutoThreshold.Checked;
            this.checkBoxAutoThreshold.Invalidate();
            // Invalidate followed by Update repaints the box at once, before the slower work
            // below.
            this.checkBoxAutoThreshold.Update();

            // Manual entry is enabled only while auto is off.
            this.textButtonSetThreshold.Enabled = !this.checkBoxAutoThreshold.Checked;
            this.textBoxThreshold.Enabled = !this.checkBoxAutoThreshold.Checked;

            if (!UpdateAnyway)
            {
                return;
            }

            // show threshold cursor
            QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitude, ChartSelectMode.SET_THRESHOLD);
            QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitudeHistogram, ChartSelectMode.SET_THRESHOLD);

            double currentThreshold = -1;
            double ccurrentThresholdConfidence;

            // restore settings should set this value.  if it does not we will not recalculate.
            if (QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel])
            { 
                QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(this.channel, out currentThreshold, out ccurrentThresholdConfidence);
                QSMainForm.QSAnalyzeChartsForm1.ThresholdAuto[this.channel] = currentThreshold;
                QSMainForm.QSAnalyzeChartsForm1.ThresholdAutoConfidence[this.channel] = ccurrentThresholdConfidence;
            }

            // The channel's Threshold and ThresholdConfidence take the current GUI values whether
            // auto is on or off.
            QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(this.channel, out currentThreshold, out ccurrentThresholdConfidence);
            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] = currentThreshold;
            QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[this.channel] = ccurrentThresholdConfidence;

            QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel,
                out currentThreshold, out ccurrentThresholdConfidence, QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[this.channel]);

            // Removal covers max(selected wells, WellBoundaries + 1) indices, so lines left from
            // an earlier, larger selection go too. With 3 wells now and 5 boundaries, 6 sets are
            // removed.
            QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(this.chartAmplitude,
                Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                    QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));
            QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(this.chartAmplitude,
                Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                    QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));

            // Per-well setting and the channel threshold reach every selected well before the
            // lines and maps are redrawn.
            QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(channel);

            QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(this.channel);

            // IF per well then show the lines that make up the ranges in theshold mode.
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                    this.CreateAmplitudeSeriesPositivesAndNegatives(false);
            }

            // Both charts' filters and both threshold lines are rebuilt after the wells hold the
            // new threshold.
            this.UpdateFilterChartSettings();
            this.qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();

            this.UpdateThresholdLine();
            this.qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();

            // The threshold label is updated after the lines, from the stored channel threshold.
            QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(this.channel,
                QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], true);

            if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
            {
                QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay();
            }
            else
            {
                // With several wells the results go to a combined well, which is created empty the
                // first time.
                if (QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell == null)
                {
                    QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell = new Well();
                }
                QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell);
            }

            // Merged-well defaults are reset after the results are recalculated.
            QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();

            // RedrawCharts is off while the boundary labels move and the well list reloads, then
            // switched back on.
            QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = false;
            QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(this.chartAmplitude, false);
            QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells();
            QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = true;

            // Drag cursors are hidden once the lines are in their final place, then both charts
            // repaint.
            QSAnalyzeCharts.HideCursor(this.chartAmplitude);
            QSAnalyzeCharts.HideCursor(this.chartAmplitudeHistogram);

            this.chartAmplitude.Refresh();

            this.chartAmplitudeHistogram.Refresh();

        }

        public void checkBoxAutoThreshold_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxAutoThreshold_CheckedChanged(this.checkBoxAutoThreshold.Visible);
        }

        /// <summary>
        /// The mode change is recorded even when the box is hidden. Only a visible box triggers the
        /// redraw.
        /// </summary>
        public void checkBoxThresholdPerWell_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] !=
                this.checkBoxThresholdPerWell.Checked)
            {
                QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] =
                    this.checkBoxThresholdPerWell.Checked;
            }

            // A hidden box, such as one set by code while its panel is not shown, stops here after
            // recording the mode.
            if (!this.checkBoxThresholdPerWell.Visible)
            {
                return;
            }

            // Redraw, then both threshold lines, then the clustering bitmap, so all three match
            // the new per-well mode.
            this.UpdateChart();

            this.UpdateThresholdLine();
            this.qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
            QSMainForm.manualClusteringCtrl0.DrawInnerChartBitmap();
        }

        /// <summary>
        /// Switches the Y axis between linear and log from the box state and pushes the stored
        /// limits onto the chart.
        /// </summary>
        void checkBoxLogScale_CheckedChanged()
        {
            // newMinValue receives the step that CalculateAxisInfo returns for a linear span over
            // 10.
            double newMinValue = 0;
            double axeMin = 0;
            double axeMax = 0;

            // Read from the box, so this method gives the same result whether it is reached from
            // the handler or from showChartDisplay.
            YLog = this.checkBoxLogScale.Checked;

            if (YLog == false)
            {
                // 1 and 1e-10 are the floors this control uses for a log minimum. Leaving log
                // turns either back into 0, so the linear axis starts at zero.
                if ((YAxis.Min == 1.0) || (YAxis.Min == 0.0000000001))
                {
                    YAxis.Min = 0.0;
                }
            }

            if (YLog)
            {
                // On entering log, the current max carries over and a minimum of 0 or below
                // becomes 1.
                YAxis.MaxLog = YAxis.Max;

                if (YAxis.Min <= 0) YAxis.MinLog = 1;
                else YAxis.MinLog = YAxis.Min;
            }
            else
            {
                // A span of 10 or less gets a step of 1. Wider spans take the step
                // CalculateAxisInfo returns.
                if (YAxis.Max - YAxis.Min <= 10)
                {
                    YAxis.Interval = 1;
                }
                else
                {
                    // CalculateAxisInfo is MainForm's, brought in by the using static directive,
                    // and minMajorTickAllowed_Axis is passed as its tick floor. Reached only for
                    // spans over 10: a range of 0 to 8 gets a step of 1 above, while 0 to 20000
                    // takes the step returned here.
                    CalculateAxisInfo(YAxis.Min, YAxis.Max, ref axeMin, ref axeMax, ref newMinValue, minMajorTickAllowed_Axis, true, false, 7);
                    YAxis.Interval = newMinValue;
                    
                }
            }

            // The boxes are filled before the axis type changes, from the values just adjusted,
            // with YLog choosing which set they show.
            QSAxis.SetTextBoxAxisScaleInfo(YLog, this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval,
                YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);

            // Type is set only on a mismatch, so when the axis already matches the box the type is
            // left as it is.
            if (chartAmplitude.GraphPane.YAxis.Scale.IsLog != checkBoxLogScale.Checked)
            {
                if (checkBoxLogScale.Checked)
                    chartAmplitude.GraphPane.YAxis.Type = AxisType.Log;
                else
                    chartAmplitude.GraphPane.YAxis.Type = AxisType.Linear;
            }

            // On a log axis MajorStep is set to 0, not to the stored linear interval.
            if (chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                chartAmplitude.GraphPane.YAxis.Scale.MajorStep = 0;
                chartAmplitude.GraphPane.YAxis.Scale.Max = YAxis.MaxLog;
                chartAmplitude.GraphPane.YAxis.Scale.Min = YAxis.MinLog;

                chartAmplitude.GraphPane.YAxis.Scale.Max = YAxis.MaxLog;
            }
            else
            {
                // Linear axis: max, min and step come straight from the stored linear values.
                chartAmplitude.GraphPane.YAxis.Scale.Max = YAxis.Max;
                chartAmplitude.GraphPane.YAxis.Scale.Min = YAxis.Min;
                chartAmplitude.GraphPane.YAxis.Scale.MajorStep = YAxis.Interval;
            }

            // Tick style is set after the new type and limits, so it follows the kind of axis now
            // in place.
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chartAmplitude, null);

            if (!chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                // The linear minimum is rounded to significant figures and then to an integer, and
                // the box shows that value.
                double chartMin = (int) Math.Round(MathHelper.RoundToSignificantFigures(chartAmplitude.GraphPane.YAxis.Scale.Min, QSAnalyzeCharts.axesCalcSignificantFigures));
                chartAmplitude.GraphPane.YAxis.Scale.Min = chartMin;
                this.textBoxYMin.Text = chartMin.ToString("g7");
            }
            else
            {
                // Log axis: the minimum is rounded to significant figures but not cast to an
                // integer, so fractional log minimums above 1e-10 survive.
                double chartMin = MathHelper.RoundToSignificantFigures(chartAmplitude.GraphPane.YAxis.Scale.Min, QSAnalyzeCharts.axesCalcSignificantFigures);
                if (chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                {
                    // A rounded log minimum of 0 becomes 1. Any other value is only held at 1e-10
                    // or above.
                    if (chartMin == 0)
                    {
                        chartMin = Math.Max(1, chartMin);
                    }
                    else
                    {
                        chartMin = Math.Max(0.0000000001, chartMin);
                    }
                }

                chartAmplitude.GraphPane.YAxis.Scale.Min = chartMin;
                this.textBoxYMin.Text = chartMin.ToString("g7");

                if (chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                {
                    chartAmplitude.GraphPane.YAxis.Scale.MajorStep = 0;
                }
            }

            // Applies the log-axis recalculation described in showChartDisplay after all limits
            // and the step are final.
            QSAxis.FixForYAxisLogScaleBug(chartAmplitude.GraphPane.YAxis);

            // Step entry is hidden on a log axis because the interval is not applied there.
            if (chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                this.textBoxYInterval.Visible = false;
                this.textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                this.textBoxYInterval.Visible = true;
                this.textBorderlessButtonYInterval.Visible = true;
            }
        }

        /// <summary>
        /// Fits the event-number axis to the data. The minimum comes from CalculateAxisInfo, the
        /// maximum is one past the last event, and the major step comes from the returned minor
        /// step.
        /// </summary>
        private void SetXAxisBasedOnData(QSZedChart chart, double xMin, double xMax)
        {
            // All three are filled by CalculateAxisInfo from the data extents.
            double axesMin = 0, axesMax = 0, axesMinorStep = 0;

            // When adding tics based on the values that we know are feasible we need to 
            // determine the zero point and make sure that we do not overrun the >=0 limit.
            CalculateAxisInfo(xMin, xMax, ref axesMin, ref axesMax, ref axesMinorStep, minMajorTickAllowed_Axis, false, false, 7);

            // Minimum is taken from CalculateAxisInfo, before the maximum is worked out below.
            chart.GraphPane.XAxis.Scale.Min = axesMin;

            // A span narrower than minMajorTickAllowed_Axis is widened, either to
            // minMajorTickAllowed_Axis or to the computed maximum.
            if (xMax -xMin < minMajorTickAllowed_Axis)
            {
                if (xMax == axesMax)
                {
                    xMax = minMajorTickAllowed_Axis;
                }
                else
                {
                    xMax = axesMax;
                }
            }

            // For spans above minMajorTickAllowed_Axis the axis ends at xMax + 1. For example,
            // 20000 events give a maximum of 20001.
            if (xMax > minMajorTickAllowed_Axis)
            {
                while (xMax < (axesMax - axesMinorStep))
                {
                    axesMax -= axesMinorStep;
                }

                axesMax = xMax + 1;
            }

            // Max and major step are written last, after the maximum has been widened or set to
            // one past the last event.
            chart.GraphPane.XAxis.Scale.Max = axesMax;
            chart.GraphPane.XAxis.Scale.MajorStep = axesMinorStep;
        }
       
        void checkBoxLogScale_CheckedChanged(object sender, EventArgs e)
        {
            // ResetCharts stays true while the log change is applied and is cleared after the
            // charts are rebuilt.
            QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;

            this.checkBoxLogScale_CheckedChanged();

            // Under SkipUpdate only the axis type, limits and boxes change, with no series or map
            // rebuild.
            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            // A log axis gets a major step of 0; the X axis is given the same treatment when it is
            // log.
            if (chartAmplitude.GraphPane.YAxis.Scale.IsLog)
            {
                chartAmplitude.GraphPane.YAxis.Scale.MajorStep = 0;
            }

            if (chartAmplitude.GraphPane.XAxis.Scale.IsLog)
            {
                chartAmplitude.GraphPane.XAxis.Scale.MajorStep = 0;
            }

            // Maps are emptied and rebuilt for the new Y scale before the whole chart view is
            // redrawn.
            this.ResetIntensityMapSeries();

            this.CreateAmplitudeIntensity(this.checkBoxIntensity.Checked,
                chartAmplitude.Series("seriesAmplitude", false), chartAmplitude.Series("seriesPosAmplitude", false),
                chartAmplitude.Series("seriesNegAmplitude", false),
                chartAmplitude.Series("seriesUnassignedAmplitude", false),
                DrawObjectCanvas.IsReactionMap);

            // Redraws the whole chart view for the current chart type, which repositions this
            // chart's axes, lines and panels.
            QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(QSMainForm.QSAnalyzeChartType, false, true);

            // Border lines are put back in order after the full redraw.
            QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(this.chartAmplitude, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel]);
            QSMainForm.QSAnalyzeChartsForm1.ResetCharts = false;

            QSMainForm.manualClusteringCtrl0.UpdateToolkitButtons();
        }

        /// <summary>
        /// Heatmap toggle. IsReactionMap is the inverse of this box. The heatmap boxes on both
        /// channel charts and on the FAM-vs-VIC chart are kept in step.
        /// </summary>
        void checkBoxIntensity_CheckedChanged(object sender, EventArgs e)
        {
            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            this.checkBoxIntensity.Invalidate();
            this.checkBoxIntensity.Update();

            // Set before the other boxes are synced, so every control reads the same mode when its
            // handler next runs.
            DrawObjectCanvas.IsReactionMap = !this.checkBoxIntensity.Checked;

            // since we are turning this on / off make sure to keep them syncd up.
            bool previousState = QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            // SkipUpdate stays on while the other boxes are set, so their handlers return at their
            // first test instead of rebuilding again.
            QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            if (QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked != this.checkBoxIntensity.Checked)
            {
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked =
                    this.checkBoxIntensity.Checked;
            }
            if (QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked != this.checkBoxIntensity.Checked)
            {
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked =
                    this.checkBoxIntensity.Checked;
            }

            if (QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.checkBoxIntensity.Checked != this.checkBoxIntensity.Checked)
            {
                QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.checkBoxIntensity.Checked =
                    this.checkBoxIntensity.Checked;
            }
            QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = previousState;

            // Turning the heatmap on takes the clustering tool out of threshold mode.
            if (checkBoxIntensity.Checked)
            {
                QSMainForm.manualClusteringCtrl0.SetToThresholdMode(false);
            }

            // In the two-chart view the FAM chart rebuilds without well data and the VIC chart
            // with it, so the well results are recalculated once.
            if (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC)
            {
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.UpdateChartAndWellData(false);
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.UpdateChartAndWellData();
                return;
            }

            this.UpdateChartAndWellData();
        }

        void chart_SizeChanged(object sender, System.EventArgs e)
        {
            // Titles are refit on each resize only at run time; the designer's DesignMode skips
            // the call.
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(this.chartAmplitude);
            }
        }

        /// <summary>
        /// Gives the event range of one selected well. In per-well mode with several wells, the
        /// first well extends to the left edge of the axis and the last to the right edge.
        /// Otherwise every index gets the whole axis.
        /// </summary>
        public void GetAmplitudeRange(int index, out double xMin, out double xMax)
        {
            // The charts form gives the well's own range first. Example: in per-well mode with 3
            // wells, well 0 starts at the axis minimum, well 2 ends at the axis maximum, and well
            // 1 keeps its own range.
            QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(this.channel, index, out xMin, out xMax);

            // select all the wells by default.
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] &&
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // requires fixing.  clean up charts generates wells that are < 0
                if (index == 0)
                {
                    xMin = this.chartAmplitude.GraphPane.XAxis.Scale.Min;
                }
                if (index >= QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1)
                {
                    xMax = this.chartAmplitude.GraphPane.XAxis.Scale.Max;
                }
            }
            else
            {
                xMin = this.chartAmplitude.GraphPane.XAxis.Scale.Min;
                xMax = this.chartAmplitude.GraphPane.XAxis.Scale.Max;
            }
        }

        public void UpdateCursor()
        { }

        /// <summary>
        /// Places each well's strip at its threshold. Each segment ends 0.0001 before xMax, so
        /// neighbouring wells' segments do not share an end point.
        /// </summary>
        public void CreateStripLine(QSZedChart chart, bool singleSelectThresholding, int singleSelectThresholdingWell,
            int WellBoundaries)
        {
            double xMin = 0;
            double xMax = 0;
            double yMAxValue = 0;
            double ThresholdAmplitudeConfidenceValue = 0;
            string ThresholdStripSeriesLabel;
            int index = 0;

            // Per-well mode with several wells: strips up to max(wells, boundaries + 1) indices
            // are removed first, then each used well's strip is refilled from its range and
            // threshold.
            if (singleSelectThresholding && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Single select thresholding - calculate the range we will be working with.
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chart,
                    Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                        WellBoundaries + 1));

                for (index = 0; index < QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                {
                    // For any chart other than chartAmplitude, xMin, xMax and yMAxValue keep the
                    // values from the previous pass, zero on the first.
                    if (chart == this.chartAmplitude)
                    {
                        if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[this.channel] ==
                            Well.Type_NotUsed)
                        {
                            // Wells whose assay type is Type_NotUsed for this channel get no
                            // strip.
                            continue;
                        }

                        this.GetAmplitudeRange(index, out xMin, out xMax);

                        QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel,
                            out yMAxValue,
                            out ThresholdAmplitudeConfidenceValue, index);
                    }

                    ThresholdStripSeriesLabel = "seriesThresholdStrip" + index.ToString();

                    if (chart.GraphPane.CurveList.IndexOf(ThresholdStripSeriesLabel) >= 0)
                    {
                        // The strip is cleared before refilling, so it holds exactly two points at
                        // the well's threshold.
                        chart.Series(ThresholdStripSeriesLabel, false).Clear();

                        // A zero threshold hides the strip instead of drawing it on the axis
                        // floor.
                        if (yMAxValue != 0)
                        {
                            chart.Series(ThresholdStripSeriesLabel, false).IsVisible = true;
                            chart.Series(ThresholdStripSeriesLabel, false).AddPoint(xMin, yMAxValue);
                            chart.Series(ThresholdStripSeriesLabel, false).AddPoint(xMax - 0.0001,
                                yMAxValue);
                        }
                        else
                        {
                            chart.Series(ThresholdStripSeriesLabel, false).IsVisible = false;
                        }
                    }
                }
            }
            else
            {
                if (chart == this.chartAmplitude)
                {
                    // Shared mode reads the first selected well (index is 0 here); an unused first
                    // well ends the method.
                    if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[this.channel] == Well.Type_NotUsed)
                    {
                        return;
                    }

                    // Single select thresholding - calculate the range we will be working with.
                    this.GetAmplitudeRange(index, out xMin, out xMax);

                    QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out yMAxValue,
                        out ThresholdAmplitudeConfidenceValue, index);
                }
            }
        }

        /// <summary>
        /// Runs only in per-well mode with more than one well. It redraws each well's threshold
        /// line and, without heatmap, splits the raw points into positive and negative.
        /// </summary>
        public void CreateAmplitudeSeriesPositivesAndNegatives(bool updateIntensityMap = true)
        {
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Old per-well lines and strips are removed first, up to max(wells, boundaries +
                // 1) indices, so lines from a larger earlier selection go too.
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                    Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                    Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));

                string pointLabel, seriesLabelLineSegment;
                double xMin, xMax;
                double yMaxValue = 0;
                double ThresholdAmplitudeConfidenceValue = 0;

                // When a series is missing it is requested by name and its index read again, so
                // the splits below can address it by index.
                int seriesIndexAmplitude = this.chartAmplitude.GraphPane.CurveList.IndexOf("seriesAmplitude");
                if (seriesIndexAmplitude == -1)
                {
                    this.chartAmplitude.Series("seriesAmplitude", false);
                    seriesIndexAmplitude = this.chartAmplitude.GraphPane.CurveList.IndexOf("seriesAmplitude");
                }


                int seriesIndexPosAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesPosAmplitude");
                if (seriesIndexPosAmplitude == -1)
                {
                    chartAmplitude.Series("seriesPosAmplitude", false);
                    seriesIndexPosAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesPosAmplitude");
                }

                int seriesIndexNegAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesNegAmplitude");
                if (seriesIndexNegAmplitude == -1)
                {
                    chartAmplitude.Series("seriesNegAmplitude", false);
                    seriesIndexNegAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesNegAmplitude");
                }

                int seriesIndexUnassignedAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesUnassignedAmplitude");
                if (seriesIndexUnassignedAmplitude == -1)
                {
                    chartAmplitude.Series("seriesUnassignedAmplitude", false);
                    seriesIndexUnassignedAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesUnassignedAmplitude");
                }


                int pointCount, indexB, index;
                bool thresholdLineVisible = false;


                // First pass: each used well's strip and line are redrawn over its range at its
                // own threshold.
                for (index = 0; index < QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                {
                    if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[this.channel] == Well.Type_NotUsed)
                    {
                        continue;
                    }

                    // Single select thresholding - calculate the range we will be working with.
                    this.GetAmplitudeRange(index, out xMin, out xMax);

                    QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out yMaxValue,
                        out ThresholdAmplitudeConfidenceValue, index);

                    // update the threshold line clusters
                    pointLabel = "seriesThreshold" + index.ToString();
                    seriesLabelLineSegment = "seriesThresholdStrip" + index.ToString();

                    if (chartAmplitude.GraphPane.CurveList.IndexOf(seriesLabelLineSegment) >= 0)
                    {
                        chartAmplitude.Series(seriesLabelLineSegment, false).Clear();

                        if (yMaxValue != 0)
                        {
                            // Strips show only on a linear axis; on a log axis they are hidden
                            // even for a non-zero threshold.
                            if (chartAmplitude.GraphPane.YAxis.Scale.IsLog == false)
                            {
                                chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = true;
                                chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMin,
                                    yMaxValue); // min y value for this range are x values
                                chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMax - 0.0001,
                                    yMaxValue); // max y value for this range are x values
                            }
                            else
                            {
                                chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = false;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = false;
                        }
                    }

                    // Per-well line series are not created here, so only wells whose
                    // seriesThreshold plus index series already exists are updated.
                    // CreateSeriesPositivesAndNegatives creates them.
                    if (chartAmplitude.GraphPane.CurveList.IndexOf(pointLabel) >= 0)
                    {
                        // clear the threshold series and update the new values,
                        chartAmplitude.Series(pointLabel, true).Clear();
                        chartAmplitude.Series(pointLabel, true).AddPoint(xMin, yMaxValue);
                        chartAmplitude.Series(pointLabel, true).AddPoint(xMax - 0.0001, yMaxValue);

                        thresholdLineVisible = ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.ShowThresholdLine[this.channel];
                        // Line colour is the auto colour when the well's rounded threshold equals
                        // the one drawn, and the manual colour otherwise. A hidden line is made
                        // transparent.
                        if (thresholdLineVisible)
                        {
                            if ((int) Math.Round(MathHelper.RoundToSignificantFigures(yMaxValue, QSAnalyzeCharts.axesCalcSignificantFigures),
                                MidpointRounding.AwayFromZero) == (int) Math.Round(
                                    MathHelper.RoundToSignificantFigures(
                                        QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.Threshold[this.channel],
                                        QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero))
                            {
                                chartAmplitude.Series(pointLabel, true).Color = QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                            {
                                chartAmplitude.Series(pointLabel, true).Color = QSMainForm.QSUserPrefs_ManualThresholdColor;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series(pointLabel, true).Color = Color.Transparent;
                        }

                        thresholdLineVisible = ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.ShowThresholdLine[this.channel];
                        chartAmplitude.Series(pointLabel, true).IsVisible = thresholdLineVisible;
                    }
                }
                // Second pass, only without heatmap: every raw point is sorted into the positive
                // or negative series per well.
                if (!checkBoxIntensity.Checked)
                {
                    for (index = 0; index < QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                    {
                        if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[this.channel] ==
                            Well.Type_NotUsed)
                        {
                            continue;
                        }

                        // Single select thresholding - calculate the range we will be working with.
                        this.GetAmplitudeRange(index, out xMin, out xMax);

                        QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out yMaxValue,
                            out ThresholdAmplitudeConfidenceValue, index);

                        // update the pos neg amplitude clusters
                        pointCount = chartAmplitude.Series(seriesIndexAmplitude).Points.Count;
                        // A point belongs to a well when xMin < X <= xMax, so a boundary event
                        // counts for the left well only. Y strictly above the threshold is
                        // positive and equal is negative. With a threshold of 3000, Y = 3000 is
                        // negative and Y = 3000.5 is positive.
                        for (indexB = 0; indexB < pointCount; indexB++)
                        {
                            if ((chartAmplitude.Series(seriesIndexAmplitude).Points[indexB].X > xMin) &&
                                (chartAmplitude.Series(seriesIndexAmplitude).Points[indexB].X <= xMax))
                            {
                                if (chartAmplitude.Series(seriesIndexAmplitude).Points[indexB].Y >
                                    yMaxValue)
                                {
                                    chartAmplitude.Series(seriesIndexPosAmplitude).AddPoint(
                                        chartAmplitude.Series(seriesIndexAmplitude).Points[indexB]);
                                }
                                else
                                {
                                    chartAmplitude.Series(seriesIndexNegAmplitude).AddPoint(
                                        chartAmplitude.Series(seriesIndexAmplitude).Points[indexB]);
                                }
                            }
                        }
                    }

                    // Flags are cleared after the split, so the next CreateAmplitudeIntensity
                    // builds maps from the new positive and negative points.
                    this.ResetIntensityMapFlags();
                }

                // checkBoxAutoThreshold_CheckedChanged passes false and leaves the maps to its
                // later UpdateFilterChartSettings call.
                if (updateIntensityMap)
                {
                    this.CreateAmplitudeIntensity(this.checkBoxIntensity.Checked,
                        chartAmplitude.Series(seriesIndexAmplitude), chartAmplitude.Series(seriesIndexPosAmplitude),
                        chartAmplitude.Series(seriesIndexNegAmplitude),
                        chartAmplitude.Series(seriesIndexUnassignedAmplitude),
                        DrawObjectCanvas.IsReactionMap);
                }
            }
        }

        /// <summary>
        /// Returns true when the series the current view needs has not been built: the positive
        /// cluster map in reaction-map mode, or the all-points map otherwise.
        /// </summary>
        public bool UpdateCharts()
        {
            if (DrawObjectCanvas.IsReactionMap &&
                this.IntensityMapSeriesPosExist == false)
            {
                return true;
            }

            if (!DrawObjectCanvas.IsReactionMap && IntensityMapSeriesExist == false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Empties the four amplitude series and clears the built flags, so the next
        /// CreateAmplitudeIntensity builds fresh maps. RemoveIntensitySeries also has the charts
        /// form remove the map series.
        /// </summary>
        public void ResetIntensityMapSeries(bool RemoveIntensitySeries = false)
        {

            // Each lookup returns the named series, and each is cleared without a null test, so
            // all four must resolve or Clear throws.
            LineItem seriesAmplitude = chartAmplitude.Series("seriesAmplitude", false);
            LineItem seriesPosAmplitude = chartAmplitude.Series("seriesPosAmplitude", false);
            LineItem seriesNegAmplitude = chartAmplitude.Series("seriesNegAmplitude", false);
            LineItem seriesUnassignedAmplitude = chartAmplitude.Series("seriesUnassignedAmplitude", false);


            seriesAmplitude.Clear();
            seriesPosAmplitude.Clear();
            seriesNegAmplitude.Clear();
            seriesUnassignedAmplitude.Clear();

            // Flags are cleared with the points, so UpdateCharts reports that a rebuild is needed.
            this.ResetIntensityMapFlags();

            if (RemoveIntensitySeries)
            {
                QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(this, this.channel, seriesAmplitude, seriesPosAmplitude,
                    seriesNegAmplitude, seriesUnassignedAmplitude);
            }
        }

        /// <summary>
        /// Builds or shows the density maps. Each map is built only while its flag is false. A
        /// failed build leaves the flag false, so the build is tried again on the next call. The
        /// raw series is always hidden.
        /// </summary>
        public void CreateAmplitudeIntensity(bool showIntensity, LineItem series, LineItem seriesPos,
            LineItem seriesNeg,
            LineItem seriesUnassigned, bool ShowAllIntensityClusters = true)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The channel number cast to AnalyzeSeriesType picks the all-points map type for this
            // channel.
            AnalyzeSeriesType chart = (AnalyzeSeriesType) this.channel;

            series.IsVisible = false;

            // double check that something has not gone out of scope.
            bool makePositiveAndNegativeVisible = !showIntensity && !ShowAllIntensityClusters;
            // The pos, neg and unassigned series show their own points only when neither heatmap
            // nor cluster maps are wanted.
            seriesPos.IsVisible = makePositiveAndNegativeVisible;
            seriesNeg.IsVisible = makePositiveAndNegativeVisible;
            seriesUnassigned.IsVisible = makePositiveAndNegativeVisible;

            // ShowAllIntensityClusters takes priority: when it is true, the all-points map is not
            // built and the three cluster maps are used instead.
            bool showIntensityMapSeries = showIntensity;
            if (ShowAllIntensityClusters)
            {
                showIntensityMapSeries = false;
            }

            if (showIntensity) // REACTION MAP
            {
                // One Channel for new feature parameters
                QSMainForm.QSAnalyzeChartsForm1.ClusterMapCalculationCheck(this.chartAmplitude);
                
                // An existing all-points map is shown or hidden by showIntensityMapSeries; a
                // missing one is built only when that value is true.
                if (this.IntensityMapSeriesExist)
                {
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart,
                        showIntensityMapSeries);
                }
                else
                {
                    if (showIntensityMapSeries)
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(this.chartAmplitude, series, chart,
                            this.chartAmplitudeHistogram.Series("Default", false)))
                        {
                            this.IntensityMapSeriesExist = true;
                        }

                        QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart,
                            showIntensityMapSeries);
                    }
                
                }

                // Positive map type: FAM_POS for channel 0 and VIC_POS for any other channel.
                AnalyzeSeriesType whichChart = AnalyzeSeriesType.FAM_POS;

                if (this.channel == 0)
                {
                    whichChart = AnalyzeSeriesType.FAM_POS;
                }
                else
                {
                    whichChart = AnalyzeSeriesType.VIC_POS;
                }

                if (this.IntensityMapSeriesPosExist)
                {
                    // Existing cluster maps take their visibility from ShowAllIntensityClusters.
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, seriesPos, whichChart,
                        ShowAllIntensityClusters);
                }
                else
                {
                    // A missing cluster map is built only when the all-points map is not being
                    // shown.
                    if (!showIntensityMapSeries)
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMapClusters(this.chartAmplitude, seriesPos,
                            whichChart, this.chartAmplitudeHistogram.Series("Default", false)))
                        {
                            this.IntensityMapSeriesPosExist = true;
                        }
                        QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, seriesPos, whichChart,
                            ShowAllIntensityClusters);
                    }
                }

                // Negative and unassigned follow the same build-or-show pattern with their own
                // flags and map types.
                if (this.channel == 0)
                {
                    whichChart = AnalyzeSeriesType.FAM_NEG;
                }
                else if (this.channel == 1)
                {
                    whichChart = AnalyzeSeriesType.VIC_NEG;
                }

                if (this.IntensityMapSeriesNegExist)
                {
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, seriesNeg, whichChart,
                        ShowAllIntensityClusters);
                }
                else
                {
                    if (!showIntensityMapSeries)
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMapClusters(this.chartAmplitude, seriesNeg,
                            whichChart, this.chartAmplitudeHistogram.Series("Default", false)))
                        {
                            this.IntensityMapSeriesNegExist = true;
                        }
                        QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, seriesNeg, whichChart,
                            ShowAllIntensityClusters);
                    }
                }
                
                if (this.channel == 0)
                {
                    whichChart = AnalyzeSeriesType.FAM_UNASSIGNED;
                }
                else if (this.channel == 1)
                {
                    whichChart = AnalyzeSeriesType.VIC_UNASSIGNED;
                }

                if (this.IntensityMapSeriesUnassignedExist)
                {
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, seriesUnassigned, whichChart,
                        ShowAllIntensityClusters);
                }
                else
                {
                    if (!showIntensityMapSeries)
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMapClusters(this.chartAmplitude, seriesUnassigned,
                            whichChart, this.chartAmplitudeHistogram.Series("Default", false)))
                        {
                            this.IntensityMapSeriesUnassignedExist = true;
                        }

                        QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, seriesUnassigned, whichChart,
                            ShowAllIntensityClusters);
                    }
                }

                // In reaction-map mode, reclustering is skipped after the maps are drawn.
                // UpdateChartAndWellData and the typed threshold path turn it back on.
                if (DrawObjectCanvas.IsReactionMap)
                {
                    QSAnalyzeCharts.SkipReclustering = true;
                }

                QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(this.chartAmplitude, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel]);
            }
            else // INTENSITY MAP
            {
                // Without showIntensity only the all-points map is used, and the positive and
                // negative series stay visible on top of it.
                if (this.IntensityMapSeriesExist)
                {
                    // showIntensity is false on this path, so it is false that goes to
                    // ShowHideIntensityMap for the existing map.
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart, showIntensity);
                }
                else
                {
                    if (QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(this.chartAmplitude, series, chart,
                        this.chartAmplitudeHistogram.Series("Default", false)))
                    {
                        this.IntensityMapSeriesExist = true;
                    }

                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart, showIntensity);
                }

                // Positive and negative are shown; unassigned keeps the visibility set at the top.
                seriesPos.IsVisible = true;
                seriesNeg.IsVisible = true;
            }
        }

        /// <summary>
        /// Shows a well's strip only when its threshold is non-zero, the Y axis is linear and the
        /// well does not use the cluster algorithm.
        /// </summary>
        public void CorrectScaleStripThresholds(QSZedChart chart)
        {
            double xMin = 0;
            double xMax = 0;
            double yMAxValue = 0;
            double ThresholdAmplitudeConfidenceValue = 0;

            int index;

            string ThresholdStripSeriesLabel;
            // Runs over every selected well whatever the threshold mode; strips that do not exist
            // on the chart are skipped.
            for (index = 0; index < QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
            {
                // making the amplitude chart not null it gave error 
                if (chart == this.chartAmplitude)
                {
                    if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[this.channel] ==
                        Well.Type_NotUsed)
                    {
                        continue;
                    }

                    // Single select thresholding - calculate the range we will be working with.
                    this.GetAmplitudeRange(index, out xMin, out xMax);

                    QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out yMAxValue,
                        out ThresholdAmplitudeConfidenceValue, index);
                }

                ThresholdStripSeriesLabel = "seriesThresholdStrip" + index.ToString();

                if (chart.GraphPane.CurveList.IndexOf(ThresholdStripSeriesLabel) >= 0)
                {
                    // A zero threshold hides the strip whatever the axis or algorithm.
                    if (yMAxValue != 0)
                    {
                        if (!chart.GraphPane.YAxis.Scale.IsLog && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseClusterAlgorithm[this.channel] == false)
                        {
                            chart.Series(ThresholdStripSeriesLabel, false).IsVisible = true;
                        }
                        else
                        {
                            chart.Series(ThresholdStripSeriesLabel, false).IsVisible = false;
                        }
                    }
                    else
                    {
                        chart.Series(ThresholdStripSeriesLabel, false).IsVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the amplitude view for FAM_VIC, FAM or VIC; any other chart type leaves the
        /// control unchanged. Scales are set first, then the panels are hidden, thresholds and
        /// modes restored, and the panel shown at the end.
        /// </summary>
        public void showChartDisplay()
        {
            double maxY, minY, maxX, minX;
            bool isSameBound;
            double maxIntensityFAM, minIntensityFAM, maxIntensityVIC, minIntensityVIC;
            bool previousState;
            double threshold;
            double thresholdConfidence;
            int selectedWell;
            string ThresholdLabel, BoundaryLabel;
            int WellIndex;
            bool thresholdLineVisible = false;

            switch (QSMainForm.QSAnalyzeChartType)
            {
                case ChartType.FAM_VIC:
                case ChartType.FAM:
                case ChartType.VIC:

                    maxX = 0;
                    minX = 0;
                    maxY = 0;
                    minY = 0;
                    // Data extents for both axes are read before any scaling, so both branches
                    // below work from them.
                    QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(this.chartAmplitude, out minY, out maxY, out minX, out maxX);

                    // In auto or fixed mode both axes follow the data. In manual mode only the
                    // event axis follows the data, and the Y limits are re-applied near the end.
                    if (this.autoYScale == true || this.autoYFixedScale == true) // change the x axis..
                    {
                        // Set the given X max and min and the calculated Y max and min.
                        QSAnalyzeCharts.SetScatterChartScalesAndInterval(this.chartAmplitude, minY, maxY, minX, maxX);

                        // use auto scale
                        if (this.autoYScale)
                        {
                            this.YAxis.Max = this.chartAmplitude.GraphPane.YAxis.Scale.Max;
                            this.YAxis.Min = this.chartAmplitude.GraphPane.YAxis.Scale.Min;
                            this.YAxis.Interval = this.chartAmplitude.GraphPane.YAxis.Scale.MajorStep;

                            if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                            {
                                this.YAxis.MaxLog = this.chartAmplitude.GraphPane.YAxis.Scale.Max;
                                this.YAxis.MinLog = this.chartAmplitude.GraphPane.YAxis.Scale.Min;
                            }
                        }
                    }
                    else
                    {
                        // Set the given X max and min and the calculated Y max and min.
                        this.SetXAxisBasedOnData(this.chartAmplitude, minX, maxX);
                    }

                    isSameBound = false;

                    if (isSameBound)
                    {
                        QSAxis.SetFixedValues(this.checkBoxFixedYScale.Checked,
                            this.chartAmplitude.GraphPane.YAxis.Scale.IsLog, this.YAxis.Max, this.YAxis.Min,
                            this.YAxis.Interval,
                            ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval,
                            ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog);
                    }

                    if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                    {
                        // The log limits are reset to 0 and -1 before SetAxisScaleInfoLog fills
                        // them, and are then raised to at least 1.
                        this.YAxis.MaxLog = 0;
                        this.YAxis.MinLog = -1;

                        QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                            this.chartAmplitude.GraphPane.YAxis,
                            this.YAxis.MaxLog, this.YAxis.MinLog,
                            ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog, out this.YAxis.MaxLog,
                            out this.YAxis.MinLog);

                        // initialize the min, max to the new values.
                        this.YAxis.Max = this.YAxis.MaxLog = Math.Max(1, this.YAxis.MaxLog);
                        this.YAxis.Min = this.YAxis.MinLog = Math.Max(1, this.YAxis.MinLog);

                        // Second guard: if the stored or the chart minimum is still below 1, both
                        // are set to 1.
                        if (YAxis.MinLog < 1 || chartAmplitude.GraphPane.YAxis.Scale.Min < 1)
                        {
                            YAxis.MinLog = 1;
                            chartAmplitude.GraphPane.YAxis.Scale.Min = 1;
                        }
                        // An empty or inverted log range is opened to one decade: a minimum of 1
                        // gives a maximum of 10.
                        if (YAxis.MaxLog <= YAxis.MinLog ||
                            chartAmplitude.GraphPane.YAxis.Scale.Max <= chartAmplitude.GraphPane.YAxis.Scale.Min)
                        {
                            YAxis.MaxLog = YAxis.MinLog*10;
                            chartAmplitude.GraphPane.YAxis.Scale.Max = chartAmplitude.GraphPane.YAxis.Scale.Min*10;
                        }
                    }
                    else
                    {
                        // Linear limits are zeroed, so SetAxisScaleInfoLinear starts from empty
                        // values and fills them.
                        this.YAxis.Max = 0;
                        this.YAxis.Min = 0;
                        this.YAxis.Interval = 0;

                        QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked,
                            this.chartAmplitude.GraphPane.YAxis,
                            this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval,
                            ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval,
                            out this.YAxis.Max, out this.YAxis.Min, out this.YAxis.Interval);
                    }

                    QSAxis.SetTextBoxAxisScaleInfo(this.chartAmplitude.GraphPane.YAxis.Scale.IsLog, this.textBoxYMax,
                        this.textBoxYMin, this.textBoxYInterval,
                        this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);

                    QSAxis.SetFixedAxisScaleInfo(isSameBound, this.checkBoxFixedYScale.Checked,
                        this.chartAmplitude.GraphPane.YAxis.Scale.IsLog, this.YAxis.Max, this.YAxis.Min,
                        this.YAxis.Interval,
                        this.YAxis.FixedMax, this.YAxis.FixedMin, this.YAxis.FixedInterval, this.YAxis.FixedMaxLog,
                        this.YAxis.FixedMinLog,
                        out this.YAxis.FixedMax, out this.YAxis.FixedMin, out this.YAxis.FixedInterval,
                        out this.YAxis.FixedMaxLog, out this.YAxis.FixedMinLog);

                    // make sure we fix the interval and min max for a log based chart if necessary.
                    QSAxis.UpdateAxis(this.chartAmplitude.GraphPane.YAxis, this.YAxis.Max, this.YAxis.Min,
                        this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);
                    QSAxis.FixForYAxisLogScaleBug(this.chartAmplitude.GraphPane.YAxis);

                    QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Dock = DockStyle.Fill;
                    this.Dock = DockStyle.Fill;
                    // The control and panel stay hidden during the rebuild. They are shown again
                    // at the end unless ShowAnalyzeDisplayMethodCalled is set.
                    this.Visible = QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = false;

                    // Every other chart panel and control is hidden, so only the amplitude panel
                    // can show at the end.
                    QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;

                    QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.Visible =
                        QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.Visible =
                        QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.Visible =
                        QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.Visible =
                        QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

                    // The switch to large charts is enabled in these views.
                    QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Enabled = true;

                    // Sentinels of +/-1e7, so any data value replaces them.
                    maxIntensityFAM = -1 * 10000000.0;
                    minIntensityFAM = 10000000.0;
                    maxIntensityVIC = -1 * 10000000.0;
                    minIntensityVIC = 10000000.0;

                    int numberOfPointsForGivenChart = 0;
                    // Fills the four extents and numberOfPointsForGivenChart; the count decides
                    // below whether the threshold panel and axis titles are set.
                    QSAnalyzeCharts.CalculateMinMaxValuesForSelectedWells(ref maxIntensityVIC, ref minIntensityVIC,
                        ref maxIntensityFAM, ref minIntensityFAM, ref numberOfPointsForGivenChart, false);

                    // We were initializing the user interface, not actually clicking for these changes.
                    previousState = QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                    // SkipUpdate keeps the checkBoxFAM and checkBoxVIC handlers from switching the
                    // chart type while the boxes are set to match it.
                    if (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC)
                    {
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked =
                            true;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxVIC.Checked =
                            true;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFAM.Checked =
                            true;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxVIC.Checked =
                            true;
                    }
                    else if (QSMainForm.QSAnalyzeChartType == ChartType.FAM)
                    {
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked =
                            true;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxVIC.Checked =
                            false;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFAM.Checked =
                            true;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxVIC.Checked =
                            false;
                    }
                    else if (QSMainForm.QSAnalyzeChartType == ChartType.VIC)
                    {
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked =
                            false;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxVIC.Checked =
                            true;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFAM.Checked =
                            false;
                        QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxVIC.Checked =
                            true;
                    }

                    // SkipUpdate is restored once all four boxes match the chart type.
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = previousState;

                    // The threshold panel and axis titles are set only when the selected wells
                    // have points for this chart.
                    if (numberOfPointsForGivenChart > 0)
                    {
                        this.panelThreshold.Visible = true;
                        this.qsAmplitudeHistogramChartCtrl.checkBoxLogScale.Visible = true;

                        ((ZedGraph.Label) chartAmplitude.GraphPane.XAxis.Title).Text = "Event Number";
                        ((ZedGraph.Label) chartAmplitude.GraphPane.YAxis.Title).Text = QSMainForm.QSAnalyzeChartsForm1.ChannelName[this.channel] + " " +
                                                                     "Amplitude";
                    }

                    // With one shared threshold over several wells, the old per-well lines and
                    // strips are removed.
                    if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] == false &&
                        QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                            Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                                QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));
                        QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                            Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                                QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));
                    }

                    // The channel threshold is first taken from the per-well selected well; the
                    // boundary loop below may replace it.
                    QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out threshold,
                        out thresholdConfidence, QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[this.channel]);

                    QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] = threshold;
                    QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[this.channel] = thresholdConfidence;

                    // make sure to re-calculate the boundary lines positions.
                    selectedWell = 0;
                    thresholdLineVisible = false;
                    // For each boundary, the well it selects has its threshold written to the
                    // channel threshold in turn, so after the loop the channel holds the last
                    // boundary's well. Boundary lines are drawn in half-transparent yellow.
                    if (QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[this.channel] != null &&
                        QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[this.channel].Count > 0)
                    {
                        for (WellIndex = 0;
                            WellIndex < QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[this.channel].Count;
                            WellIndex++)
                        {
                            BoundaryLabel = "seriesBoundary" + WellIndex.ToString();
                            if (this.chartAmplitude.GraphPane.CurveList.IndexOf(BoundaryLabel) >= 0)
                            {
                                chartAmplitude.Series(BoundaryLabel, false).Color =
                                    Color.FromArgb(127, 255, 255, 0);
                            }

                            // The boundary's position, converted to double, picks the well it
                            // belongs to, and that well's threshold is read next.
                            QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellFromBoundaryPosition(this.channel,
                                Convert.ToDouble(QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[this.channel][WellIndex]),
                                out selectedWell);

                            QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel,
                                out threshold,
                                out thresholdConfidence, selectedWell);

                            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] = threshold;
                            QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[this.channel] = thresholdConfidence;

                            ThresholdLabel = "seriesThreshold" + selectedWell.ToString();

                            thresholdLineVisible = ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.ShowThresholdLine[this.channel];
                            // A line shows only when manual lines are allowed and the well asks
                            // for its line. Otherwise the line is transparent and hidden, and the
                            // threshold box is emptied.
                            if (ShowManualThresholdLines() && thresholdLineVisible != false)
                            {
                                // Auto colour when the channel threshold and the well's stored
                                // threshold round to the same integer. For example 2999.6 and
                                // 3000.2 both give 3000 and take the auto colour.
                                if ((int) Math.Round(
                                    MathHelper.RoundToSignificantFigures(
                                        QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel],
                                        QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero) ==
                                    (int) Math.Round(
                                        MathHelper.RoundToSignificantFigures(
                                            QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.Threshold[
                                                this.channel], QSAnalyzeCharts.axesCalcSignificantFigures),
                                        MidpointRounding.AwayFromZero))
                                {
                                    chartAmplitude.Series(ThresholdLabel, true).Color =
                                        QSMainForm.QSUserPrefs_AutoThresholdColor;
                                }
                                else
                                {
                                    chartAmplitude.Series(ThresholdLabel, true).Color =
                                        QSMainForm.QSUserPrefs_ManualThresholdColor;
                                }
                            }
                            else
                            {
                                chartAmplitude.Series(ThresholdLabel, true).Color = Color.Transparent;
                            }

                            chartAmplitude.Series(ThresholdLabel, true).IsVisible = ShowManualThresholdLines() ? thresholdLineVisible : false;

                            if (ShowManualThresholdLines() && thresholdLineVisible != false)
                            {
                                // The label shows the channel threshold for a visible line;
                                // otherwise the box is emptied so no value shows for a hidden
                                // line.
                                QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(this.channel,
                                    QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], true);
                            }
                            else
                            {
                                this.textBoxThreshold.Text = "";                            
                            }
                        }
                    }
                    else // otherwise just draw the lines for the selected wells.
                    {
                        // Without boundaries, the first selected well decides whether the
                        // threshold text is shown.
                        if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                        { 
                            thresholdLineVisible = ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.ShowThresholdLine[this.channel];
                        }
                        
                        if (ShowManualThresholdLines() && thresholdLineVisible != false)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(this.channel, QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], true);
                        }
                        else
                        {
                            this.textBoxThreshold.Text = "";        
                        }
                    }

                    // We need to fix a bug associated with log scales in ZedGraph.  When first created, even if it is a log chart, is a 
                    // linear scaled chart until something happens where the chart is recalculated.  This results in the y scale labels
                    // not displaying when the graph is created for the first time.  
                    // By setting the log scale twice true / false /true_again a recalculation occurs and the scale is set to the true log info.
                    QSAxis.FixForYAxisLogScaleBug(this.chartAmplitude.GraphPane.YAxis);

                    // Both charts are zoomed out after the Y limits are set, so the view starts at
                    // the full range.
                    QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(this.chartAmplitude, this.buttonZoomOut);
                    QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(this.chartAmplitudeHistogram, this.qsAmplitudeHistogramChartCtrl.buttonZoomOut);

                    // Brings the box in line with the stored auto flag. Its handler then runs with
                    // UpdateAnyway equal to the box's visibility.
                    if (QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel] != this.checkBoxAutoThreshold.Checked)
                    {
                        this.checkBoxAutoThreshold.Checked = QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel];
                    }
                    QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel] = this.checkBoxAutoThreshold.Checked;

                    // Manual thresholding gets the threshold-setting cursor on both charts; auto
                    // gets zoom-in.
                    if (!QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel])
                    {
                        // Point the cursor to create threshold line.
                        QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitude, ChartSelectMode.SET_THRESHOLD);
                        QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitudeHistogram, ChartSelectMode.SET_THRESHOLD);
                    }
                    else
                    {
                        QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitude, ChartSelectMode.ZOOM_IN);
                        QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitudeHistogram, ChartSelectMode.ZOOM_IN);
                    }

                    QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons();

                    if (this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                    {
                        // On a log axis the log limits are re-applied through
                        // checkBoxLogScale_CheckedChanged after the zoom-out above.
                        this.checkBoxLogScale_CheckedChanged();
                    }

                    // Call this again and make sure we are on the right log scale values - I suspect we could just
                    // call it twice in all cases but I feel safer only doing it in the problem case.
                    QSAxis.FixForYAxisLogScaleBug(this.chartAmplitude.GraphPane.YAxis);

                    // The histogram scale is set after the amplitude axis is final.
                    QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(this.chartAmplitudeHistogram);

                    // AxisChange recomputes ZedGraph's axis layout after the many direct Scale
                    // writes above.
                    this.chartAmplitude.AxisChange();

                    this.UpdateThresholdLine(); // Fix for 0006688. Amplitude Threshold cursor initial placement calculation was wrong (not yet chartAmplitudeHistogram set correctly)
                    this.qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
                    this.chartAmplitudeHistogram.Refresh();
                    
                    // A manual scale is re-applied after the redraw; passing false keeps the
                    // stored fixed limits.
                    if (this.autoYScale == false)
                    {
                        // The event axis runs from 0 to its current max before the manual Y limits
                        // are re-applied.
                        QSMainForm.QSAnalyzeChartsForm1.SetXMinMaxIncForChart(this.chartAmplitude, 0, this.chartAmplitude.GraphPane.XAxis.Scale.Max);
                        this.textBorderlessButtonSetManualScale_CheckedChanged(false);
                    }

                    // make sure fam and vic data overlay and do not overlap each other.
                    QSMainForm.QSAnalyzeChartsForm1.ReOrderSeries(this.chartAmplitude);

                    // Cached chart bitmaps are cleared, so the refresh draws the new state.
                    this.chartAmplitude.CleanUpChartBitmaps();
                    this.chartAmplitude.Refresh();

                    QSAnalyzeCharts.HideCursor(this.chartAmplitude);
                    QSAnalyzeCharts.HideCursor(this.chartAmplitudeHistogram);

                    QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Update();
                    
                    if (!QSMainForm.ShowAnalyzeDisplayMethodCalled)
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible == false)
                        {
                            // Only Call this code if the Display Single Well Chart command was not originated from the 
                            // mainForm via the ShowAnalyzeDisplayMethod
                            QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = true;
                        }

                        // SetDisplay redraws this chart and restores the threshold mode before the
                        // control becomes visible.
                        SetDisplay(channel);

                        if (this.Visible == false)
                        {
                            this.Visible = true;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Draws the threshold line for the channel. In per-well mode with several wells it draws
        /// the selected well's line and strip. Otherwise one line spans the whole event axis.
        /// </summary>
        public void UpdateThresholdLine()
        {
            // NaN axis limits are checked before any line is placed.
            QSAnalyzeCharts.checkAxisForNaN(this.chartAmplitude);

            // True for every SetThresholdTextInfo call in this method.
            bool performCleanUp = true;
            bool overSetY = false;
            // The per-well selected index for this channel; the shared branch also uses it to pick
            // a well.
            int selectedWell = QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[this.channel];
            bool thresholdLineVisible = false;

            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] &&
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Single select thresholding - calculate the range we will be working with.
                double xMin;
                double xMax;
                double yMAxValue;
                double ThresholdAmplitudeConfidenceValue;

                string seriesLabelLineSegment;
                seriesLabelLineSegment = "seriesThresholdStrip" + selectedWell.ToString();
                string seriesLabel;
                seriesLabel = "seriesThreshold" + selectedWell.ToString();

                thresholdLineVisible = ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.ShowThresholdLine[this.channel];
               
                // Without manual lines, a well that uses the cluster algorithm gets no threshold
                // line, only its text state.
                if (!ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.UseClusterAlgorithm[this.channel])
                {
                    chartAmplitude.Series("seriesThreshold", true).Clear();

                    chartAmplitude.Series(seriesLabel, true).Clear();
                    QSAnalyzeCharts.ShowTextInfo(chartAmplitude, this.channel, seriesLabel, thresholdLineVisible);
                    return;
                }

                // Same range rules as GetAmplitudeRange: the first well reaches the axis minimum
                // and the last the axis maximum.
                this.GetRange(selectedWell,
                    out xMin, out xMax);
                // Empty range. If any well holds good droplets, nothing is drawn. If none does,
                // the event axis is set to 0..10 with a step of 5, and a threshold of 0 is drawn
                // across it.
                if (xMin == xMax)
                {
                    // if you have no good data - you have nothing to base a threshold on.
                    if (QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets > 0)
                    {
                        return;
                    }

                    int intervalNum = 5;
                    this.chartAmplitude.GraphPane.XAxis.Scale.Min = 0;
                    this.chartAmplitude.GraphPane.XAxis.Scale.Max = 10;
                    this.chartAmplitude.GraphPane.XAxis.Scale.MajorStep = intervalNum;

                    xMin = this.chartAmplitude.GraphPane.XAxis.Scale.Min;
                    xMax = this.chartAmplitude.GraphPane.XAxis.Scale.Max - .0001;

                    // once you have created the threshold do a refresh of the bits maps
                    QSMainForm.QSAnalyzeChartsForm1.CreateWellThresholdStrip(this.chartAmplitude, "seriesThresholdStrip",
                        this.chartAmplitude.GraphPane.XAxis.Scale.Min, this.chartAmplitude.GraphPane.XAxis.Scale.Max, 0,
                        this.chartAmplitude.GraphPane.XAxis);
                    QSMainForm.QSAnalyzeChartsForm1.CreateWellThreshold(this.chartAmplitude, "seriesThreshold",
                        this.chartAmplitude.GraphPane.XAxis.Scale.Min, this.chartAmplitude.GraphPane.XAxis.Scale.Max, 0);
                }
                else
                {
                    QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out yMAxValue,
                        out ThresholdAmplitudeConfidenceValue, selectedWell);

                    // The well button shows the selected well's label.
                    this.textBorderlessButtonWell.Text =
                        QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.FixedLabel;

                    // overSetY means the well's rounded threshold equals the value drawn; it
                    // selects the auto colour below.
                    if ((int) Math.Round(MathHelper.RoundToSignificantFigures(yMAxValue, QSAnalyzeCharts.axesCalcSignificantFigures),
                        MidpointRounding.AwayFromZero) == (int) Math.Round(
                            MathHelper.RoundToSignificantFigures(
                            QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.Threshold[this.channel],
                            QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero))
                    {
                        overSetY = true;
                    }

                    if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                    {
                        // set the highlight index
                        QSMainForm.QSAnalyzeChartsForm1.SetHistogramTitleBasedOnThresholdInformation(this.chartAmplitudeHistogram,
                            QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w);
                    }

                    if (this.chartAmplitude.GraphPane.CurveList.IndexOf(seriesLabelLineSegment) >= 0)
                    {
                        if (yMAxValue != 0)
                        {
                            // The strip is a closed box from the threshold down to 0 across the
                            // well. It is shown only on a linear axis and for wells thresholded
                            // without the cluster algorithm.
                            if (!this.chartAmplitude.GraphPane.YAxis.Scale.IsLog && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.UseClusterAlgorithm[this.channel] == false)
                            {
                                chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = true;
                                chartAmplitude.Series(seriesLabelLineSegment, false).Clear();
                                chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMin,
                                    yMAxValue); // min y value for this range are x values
                                chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMax - 0.0001,
                                    yMAxValue); // max y value for this range are x values
                                // Four points close the box: top left, top right, bottom right,
                                // bottom left.
                                chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMax - 0.0001, 0);
                                chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMin, 0);
                            }
                            else
                            {
                               chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = false;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = false;
                        }
                    }

                    // When the well has its own series, the shared seriesThreshold only carries
                    // the text and is hidden. Without one, the shared series is drawn over this
                    // well's range.
                    if (chartAmplitude.GraphPane.CurveList.IndexOf(seriesLabel) >= 0)
                    {
                        chartAmplitude.Series(seriesLabel, true).IsVisible = thresholdLineVisible;

                        // automatic threshold.
                        if (QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel] == false)
                        {

                            // clear the threshold series and update the new values,
                            if (QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Min ||
                                QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Max)
                            {
                                chartAmplitude.Series(seriesLabel, true).Line.Width = 3;
                            }
                            else
                            {
                                chartAmplitude.Series(seriesLabel, true).Line.Width = 3;
                            }
                        }
                        else
                        {
                            if (QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Min ||
                                QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Max)
                            {
                                chartAmplitude.Series(seriesLabel, true).Line.Width = 3;
                            }
                            else
                            {
                                chartAmplitude.Series(seriesLabel, true).Line.Width = 3;
                            }
                        }

                        // The line is rebuilt from two points over the well's range, ending 0.0001
                        // short of xMax.
                        chartAmplitude.Series(seriesLabel, true).Clear();
                        chartAmplitude.Series(seriesLabel, true).AddPoint(xMin, yMAxValue);
                        // min y value for this range are x values
                        chartAmplitude.Series(seriesLabel, true).AddPoint(xMax - 0.0001, yMAxValue);
                        // Text info is set for the well's own series at its threshold; the shared
                        // series then gets the channel threshold's text.
                        QSAnalyzeCharts.SetThresholdTextInfo(this.chartAmplitude, this.channel, seriesLabel, yMAxValue, xMax);

                        chartAmplitude.Series(seriesLabel, true).IsVisible = ShowManualThresholdLines() ? thresholdLineVisible : false;
                        
                        // set the color of the threshold lines.
                        if (ShowManualThresholdLines() && thresholdLineVisible != false)
                        {
                            if (overSetY)
                            {
                                chartAmplitude.Series(seriesLabel, true).Color =
                                    QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                            {
                                chartAmplitude.Series(seriesLabel, true).Color =
                                    QSMainForm.QSUserPrefs_ManualThresholdColor;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series(seriesLabel, true).Color = Color.Transparent;
                        }

                        // make the actual threshold visible but not tied to the visibility switch.
                        QSAnalyzeCharts.SetThresholdTextInfo(this.chartAmplitude, this.channel, "seriesThreshold",
                            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], xMax, performCleanUp, false, false);

                        chartAmplitude.Series("seriesThreshold", true).IsVisible = false;
                    }
                    else
                    {
                        // make the actual threshold visible but not tied to the visibility switch.
                        chartAmplitude.Series("seriesThreshold", true).Clear();
                        chartAmplitude.Series("seriesThreshold", true).AddPoint(xMin,
                            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel]);
                        // min y value for this range are x values
                        chartAmplitude.Series("seriesThreshold", true).AddPoint(xMax - 0.0001,
                            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel]);
                        // max y value for this range are x values

                        QSAnalyzeCharts.SetThresholdTextInfo(this.chartAmplitude, this.channel, "seriesThreshold",
                            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], xMax, performCleanUp, false, thresholdLineVisible);

                        // automatic threshold.
                        if (QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Min ||
                            QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Max)
                        {
                            chartAmplitude.Series("seriesThreshold", true).Line.Width = 3;
                        }
                        else
                        {
                            chartAmplitude.Series("seriesThreshold", true).Line.Width = 3;

                        }

                        if (overSetY)
                        {
                            chartAmplitude.Series("seriesThreshold", true).Color =
                                QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                        else
                        {
                            chartAmplitude.Series("seriesThreshold", true).Color =
                                QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }

                        // service 81
                        chartAmplitude.Series("seriesThreshold", true).IsVisible = thresholdLineVisible;
                    }
                }
            }
            else
            {
                // When ShowThresholdLines is null and the selected well is not manual, the line is
                // emptied and drawing stops.
                if (MainForm.ShowThresholdLines == null)
                {
                    // selectedWell here is the per-well index even in shared mode.
                    if (!QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.UseManualSetting[this.channel])
                    {
                        chartAmplitude.Series("seriesThreshold", true).Clear();
                        QSAnalyzeCharts.ShowTextInfo(chartAmplitude, this.channel, "seriesThreshold", thresholdLineVisible);
                        return;
                    }
                }

                // Visibility comes from all selected wells' show flags for this channel.
                thresholdLineVisible =
                    QSMainForm.QSAnalyzeChartsForm1.ShowThresholdLinesForAllSelectedWells(this.channel);

                // The shared line replaces per-well lines, so every per-well line and strip index
                // is removed first.
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                    Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                        QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                    Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                        QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));

                // make the actual threshold visible but not tied to the visibility switch.
                chartAmplitude.Series("seriesThreshold", true).Clear();
                // Two points span the whole event axis at the channel threshold, ending 0.0001
                // short of the right edge.
                chartAmplitude.Series("seriesThreshold", true).AddPoint(
                    this.chartAmplitude.GraphPane.XAxis.Scale.Min, QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel]);
                // min y value for this range are x values
                chartAmplitude.Series("seriesThreshold", true).AddPoint(
                    this.chartAmplitude.GraphPane.XAxis.Scale.Max - 0.0001,
                    QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel]); // max y value for this range are x values
                // use full color as showing manual threshold
                QSAnalyzeCharts.SetThresholdTextInfo(this.chartAmplitude, this.channel, "seriesThreshold",
                    QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel],
                    this.chartAmplitude.GraphPane.XAxis.Scale.Max, performCleanUp, false, ShowManualThresholdLines() ? thresholdLineVisible : false);

                // automatic threshold.
                if (QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Min ||
                    QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] == this.chartAmplitude.GraphPane.YAxis.Scale.Max)
                {
                    chartAmplitude.Series("seriesThreshold", true).Line.Width = 3;
                }
                else
                {
                    chartAmplitude.Series("seriesThreshold", true).Line.Width = 3;
                }

                // With several wells, the auto colour is used only when every well's auto
                // threshold matches the shared value. With one well, it is used when the well's
                // rounded stored threshold equals the shared one.
                if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    if (!QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchAutoPerWellThreshold(this.chartAmplitude,
                        QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel]))
                    {
                        chartAmplitude.Series("seriesThreshold", true).Color =
                            QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        chartAmplitude.Series("seriesThreshold", true).Color =
                            QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }
                }
                else
                {
                    if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                    {
                        if ((int) Math.Round(
                            MathHelper.RoundToSignificantFigures(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell]
                                .w.Threshold[this.channel], QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero) !=
                            (int) Math.Round(
                                MathHelper.RoundToSignificantFigures(QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel],
                                    QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero))
                        {
                            chartAmplitude.Series("seriesThreshold", true).Color =
                                QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            chartAmplitude.Series("seriesThreshold", true).Color =
                                QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                    }
                }

                chartAmplitude.Series("seriesThreshold", true).IsVisible = thresholdLineVisible;
                // Visibility is set both on the series and on the curve-list entry of the same
                // name.
                chartAmplitude.GraphPane.CurveList["seriesThreshold"].IsVisible = thresholdLineVisible;

                // The histogram title uses the first selected well in shared mode.
                if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    // set the highlight index
                    QSMainForm.QSAnalyzeChartsForm1.SetHistogramTitleBasedOnThresholdInformation(this.chartAmplitudeHistogram,
                        QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w);
                }
            }

            // Label format is applied on every path that reaches the end; the early returns skip
            // it.
            QSMainForm.QSAnalyzeChartsForm1.SetLabelFormatBasedOnConcentrationValues(this.chartAmplitude);
        }

        /// <summary>
        /// Applies the same range rules as GetAmplitudeRange.
        /// </summary>
        public void GetRange(int index, out double xMin, out double xMax)
        {
            QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(this.channel, index, out xMin, out xMax);

            // select all the wells by default.
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] &&
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // requires fixing.  clean up charts generates wells that are < 0
                if (index == 0)
                {
                    xMin = this.chartAmplitude.GraphPane.XAxis.Scale.Min;
                }
                if (index >= QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1)
                {
                    xMax = this.chartAmplitude.GraphPane.XAxis.Scale.Max;
                }
            }
            else
            {
                xMin = this.chartAmplitude.GraphPane.XAxis.Scale.Min;
                xMax = this.chartAmplitude.GraphPane.XAxis.Scale.Max;
            }
        }

        /// <summary>
        /// When a map exists, removes the map series and resets this channel's map count.
        /// </summary>
        public void RemoveIntensity(LineItem series)
        {
            if (this.IntensityMapSeriesExist)
            {
                // Removes the map series named after this series' label, with
                // FAM_VIC_MaxIntensityMapColorLevels passed as the bound.
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousIntensityMapSeries(this.chartAmplitude, series.Label.Text,
                    QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeries[this.channel] = 0;

                // Emptying the series also clears all built flags, so the map is rebuilt on next
                // use.
                this.ResetIntensityMapSeries();
            }
        }

        /// <summary>
        /// Two-series form of CreateAmplitudeIntensity. With heatmap on, pos and neg are hidden;
        /// otherwise they are drawn over the all-points map.
        /// </summary>
        public void CreateIntensity(bool showIntensity, LineItem series, LineItem seriesPos, LineItem seriesNeg)
        {
            Cursor.Current = Cursors.WaitCursor;
            AnalyzeSeriesType chart = (AnalyzeSeriesType) this.channel;

            series.IsVisible = false;

            // Both branches build a missing all-points map and pass showIntensity to
            // ShowHideIntensityMap; they differ in pos and neg visibility and in the border-line
            // reorder.
            if (showIntensity)
            {
                seriesPos.IsVisible = false;
                seriesNeg.IsVisible = false;

                if (this.IntensityMapSeriesExist)
                {
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart, showIntensity);
                }
                else
                {
                    if (QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(this.chartAmplitude, series, chart,
                        this.chartAmplitudeHistogram.Series("Default", false)))
                    {
                        this.IntensityMapSeriesExist = true;
                    }
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart, showIntensity);
                }

                QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(this.chartAmplitude, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel]);
            }
            else // Show Pos Neg Only
            {
                if (this.IntensityMapSeriesExist)
                {
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart, showIntensity);
                }
                else
                {
                    if (QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(this.chartAmplitude, series, chart,
                        this.chartAmplitudeHistogram.Series("Default", false)))
                    {
                        this.IntensityMapSeriesExist = true;
                    }
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(this.chartAmplitude, series, chart, showIntensity);
                }

                seriesPos.IsVisible = true;
                seriesNeg.IsVisible = true;
            }
        }

        /// <summary>
        /// The channel argument picks which control's chart is prepared, but the series reset and
        /// UpdateChart act on this control. Channels other than 0 and 1 leave chart null.
        /// </summary>
        public void SetDisplay(int channel, bool resetChartSeries = false, bool PerformBitmapRedraw = true)
        {
            Cursor.Current = Cursors.WaitCursor;

            QSZedChart chart = null;
            QSAmplitudeZedChartCtrl chartControl = null;

            // Only channels 0 and 1 select a control and chart.
            if (channel == 0)
            {
                chartControl =
                    QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1;
                chart = chartControl.chartAmplitude;
            }
            else if (channel == 1)
            {
                chartControl =
                    QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1;
                chart = chartControl.chartAmplitude;
            }

            if (resetChartSeries)
            {
                this.ResetIntensityMapSeries();
            }

            // A missing draw control is created only while the chosen control is visible.
            if ((drawObjectCtrl == null) && chartControl.Visible)
            {
                drawObjectCtrl = new DrawObjectCtrl(this.chartAmplitude, this.chartType);
                drawObjectCtrl.InitializeDrawObjectControl(chart);
            }

            // Canvas modes and selection radios are set before the thresholds and strips are shown
            // and the chart is rebuilt.
            DrawObjectCanvas.SetCorrectDrawObjectCanvasModes();

            QSMainForm.QSAnalyzeChartsForm1.SetChartSelectionRadioButtons();
            QSAnalyzeCharts.ShowThresholdsAndStrips(chart, false);
            this.UpdateChart();

            QSMainForm.manualClusteringCtrl0.DrawInnerChartBitmap();

            // Preserve ThresholdLine mode if zooming 
            this.SetThresholdMode(ManualClusteringCtrl.currentSelectionMode); 
        }

        /// <summary>
        /// Acts only in reaction-map mode with a redraw requested. It hides the canvas, turns off
        /// the active selection mode, and then redraws or hides the clustering canvas.
        /// </summary>
        public void ShowDrawObjectCanvas(bool PerformBitmapRedraw = true)
        {
            if (PerformBitmapRedraw && DrawObjectCanvas.IsReactionMap) // make manual clustering "active" only for reaction map
            {
                // if manual clusteringis active, then turn off so the canvas
                // is not visible by the event chart is.
                if ((drawObjectCtrl != null) && (drawObjectCtrl.drawObjectCanvas != null)
                    && drawObjectCtrl.drawObjectCanvas.Visible)
                {
                    drawObjectCtrl.drawObjectCanvas.Visible = false;
                }

                // turn off whatever selection mode may have been active
                QSMainForm.manualClusteringCtrl0.SetSelectionModeButton(ManualClusteringCtrl.currentSelectionMode, false);
                
                // Prepare Manual Clustering Canvas and Bitmap
                this.PrepareForManualClustering();
            }
        }

        /// <summary>
        /// With no droplet type chosen the canvas stays hidden; otherwise it is redrawn.
        /// </summary>
        public void PrepareForManualClustering()
        {
            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
            {
                if ((drawObjectCtrl != null) && (drawObjectCtrl.drawObjectCanvas != null))
                {
                    drawObjectCtrl.drawObjectCanvas.Visible = false;
                }
            }
            else
            {
                if ((drawObjectCtrl != null) && (drawObjectCtrl.drawObjectCanvas != null))
                {
                    drawObjectCtrl.RedrawDrawObjectCanvas();
                }
            }
        }

        /// <summary>
        /// Same as CreateAmplitudeSeriesPositivesAndNegatives, but creates each well's threshold
        /// series before filling it and uses GetRange.
        /// </summary>
        public void CreateSeriesPositivesAndNegatives(bool updateIntensityMap = true)
        {
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                    Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));
                QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                    Math.Max(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel] + 1));

                string pointLabel, seriesLabelLineSegment;
                double xMin, xMax;
                double yMaxValue = 0;
                double ThresholdAmplitudeConfidenceValue = 0;


                int pointCount, indexB, index;
                bool thresholdLineVisible = false;

                // Per well: the strip shows only on a linear axis for wells not using the cluster
                // algorithm, and the line is always refilled.
                for (index = 0; index < QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                {
                    if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[this.channel] ==
                        Well.Type_NotUsed)
                    {
                        continue;
                    }

                    // Single select thresholding - calculate the range we will be working with.
                    this.GetRange(index, out xMin, out xMax);

                    QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out yMaxValue,
                        out ThresholdAmplitudeConfidenceValue, index);

                    // update the threshold line clusters
                    pointLabel = "seriesThreshold" + index.ToString();
                    seriesLabelLineSegment = "seriesThresholdStrip" + index.ToString();

                    if (chartAmplitude.GraphPane.CurveList.IndexOf(seriesLabelLineSegment) >= 0)
                    {
                        chartAmplitude.Series(seriesLabelLineSegment, false).Clear();

                        if (yMaxValue != 0)
                        {
                            if (!this.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                            {
                                if ( QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseClusterAlgorithm[this.channel] == false)
                                {
                                    chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = true;
                                    chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMin,
                                        yMaxValue); // min y value for this range are x values
                                    chartAmplitude.Series(seriesLabelLineSegment, false).AddPoint(xMax - 0.0001,
                                        yMaxValue); // max y value for this range are x values
                                }
                                else
                                {
                                    chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = false;
                                }
                            }
                            else
                            {
                                chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = false;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series(seriesLabelLineSegment, false).IsVisible = false;
                        }
                    }

                    // Created per well, so the IndexOf test below finds the series for every well.
                    this.chartAmplitude.CreateSeries(pointLabel, Color.Red, Color.Red, true, false, 3, 1, SymbolType.Circle, true);

                    if (chartAmplitude.GraphPane.CurveList.IndexOf(pointLabel) >= 0)
                    {
                        // clear the threshold series and update the new values,
                        chartAmplitude.Series(pointLabel, true).Clear();
                        chartAmplitude.Series(pointLabel, true).AddPoint(xMin, yMaxValue);
                        chartAmplitude.Series(pointLabel, true).AddPoint(xMax - 0.0001, yMaxValue);

                        // Width is set each time, and colour follows the same rounded-equality
                        // rule as the other line paths.
                        chartAmplitude.Series(pointLabel, true).Line.Width = 3;

                        thresholdLineVisible = ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.ShowThresholdLine[this.channel];
                        if (thresholdLineVisible)
                        {
                            if ((int) Math.Round(
                                MathHelper.RoundToSignificantFigures(yMaxValue,
                                    QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero) == (int) Math.Round(
                                        MathHelper.RoundToSignificantFigures(
                                        QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.Threshold[this.channel],
                                        QSAnalyzeCharts.axesCalcSignificantFigures), MidpointRounding.AwayFromZero))
                            {
                                chartAmplitude.Series(pointLabel, true).Color = QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                            {
                                chartAmplitude.Series(pointLabel, true).Color = QSMainForm.QSUserPrefs_ManualThresholdColor;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series(pointLabel, true).Color = Color.Transparent;
                        }

                        thresholdLineVisible = ShowManualThresholdLines() && QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.ShowThresholdLine[this.channel];
                        chartAmplitude.Series(pointLabel, true).IsVisible = thresholdLineVisible;
                    }
                }

                // Amplitude series indices are resolved after the lines and before the split.
                int seriesIndexAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesAmplitude");
                if (seriesIndexAmplitude == -1)
                {
                    chartAmplitude.Series("seriesAmplitude", false);
                    seriesIndexAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesAmplitude");
                }
                int seriesIndexPosAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesPosAmplitude");
                if (seriesIndexPosAmplitude == -1)
                {
                    chartAmplitude.Series("seriesPosAmplitude", false);
                    seriesIndexPosAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesPosAmplitude");
                }

                int seriesIndexNegAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesNegAmplitude");
                if (seriesIndexNegAmplitude == -1)
                {
                    chartAmplitude.Series("seriesNegAmplitude", false);
                    seriesIndexNegAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesNegAmplitude");
                }
                int seriesIndexUnassignedAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesUnassignedAmplitude");
                if (seriesIndexUnassignedAmplitude == -1)
                {
                    chartAmplitude.Series("seriesUnassignedAmplitude", false);
                    seriesIndexUnassignedAmplitude = chartAmplitude.GraphPane.CurveList.IndexOf("seriesUnassignedAmplitude");
                }

                if (!checkBoxIntensity.Checked)
                {
                    for (index = 0; index < QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                    {
                        if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[this.channel] ==
                            Well.Type_NotUsed)
                        {
                            continue;
                        }

                        // Single select thresholding - calculate the range we will be working with.
                        this.GetRange(index, out xMin, out xMax);

                        QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out yMaxValue,
                            out ThresholdAmplitudeConfidenceValue, index);

                        // update the pos neg amplitude clusters
                        pointCount = chartAmplitude.Series(seriesIndexAmplitude).Points.Count;
                        // Same split as CreateAmplitudeSeriesPositivesAndNegatives: xMin < X <=
                        // xMax, and Y above the threshold is positive.
                        for (indexB = 0; indexB < pointCount; indexB++)
                        {
                            if ((chartAmplitude.Series(seriesIndexAmplitude).Points[indexB].X > xMin) &&
                                (chartAmplitude.Series(seriesIndexAmplitude).Points[indexB].X <= xMax))
                            {
                                if (chartAmplitude.Series(seriesIndexAmplitude).Points[indexB].Y >
                                    yMaxValue)
                                {
                                    chartAmplitude.Series(seriesIndexPosAmplitude).AddPoint(
                                        chartAmplitude.Series(seriesIndexAmplitude).Points[indexB]);
                                }
                                else
                                {
                                    chartAmplitude.Series(seriesIndexNegAmplitude).AddPoint(
                                        chartAmplitude.Series(seriesIndexAmplitude).Points[indexB]);
                                }
                            }
                        }
                    }

                    this.ResetIntensityMapFlags();
                }

                if (updateIntensityMap)
                {
                    this.CreateAmplitudeIntensity(this.checkBoxIntensity.Checked,
                        chartAmplitude.Series(seriesIndexAmplitude), chartAmplitude.Series(seriesIndexPosAmplitude),
                        chartAmplitude.Series(seriesIndexNegAmplitude),
                        chartAmplitude.Series(seriesIndexUnassignedAmplitude),
                        DrawObjectCanvas.IsReactionMap);
                }
            }
        }

        /// <summary>
        /// Clears the built map flags and counts without emptying the amplitude series.
        /// </summary>
        private void ResetIntensityMapFlags()
        {
            // Per-channel map counts on the charts form are zeroed alongside this control's flags.
            QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeriesPos[this.channel] = 0;
            QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeriesNeg[this.channel] = 0;
            QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeriesUnassigned[this.channel] = 0;
            // OneChannelIntensityMaps is static on QSAnalyzeCharts, so this clears it for every
            // chart control, not only this channel.
            QSAnalyzeCharts.OneChannelIntensityMaps = null;

            this.IntensityMapSeriesExist = false;
            this.IntensityMapSeriesPosExist = false;
            this.IntensityMapSeriesNegExist = false;
            this.IntensityMapSeriesUnassignedExist = false;
        }

        /// <summary>
        /// Starts a threshold drag. Every path returns false, which leaves ZedGraph's own mouse
        /// handling active. Users without edit rights in m_p21CFR11FunctionalityMgr get no drag,
        /// and SkipChartUpdate is set.
        /// </summary>
        private bool chartAmplitude_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditManualOrAutoAnalysis() == false)
            {
                this.ScrollbarSelected = false;
                this.QSMouseDown = false;
                // Stays set until UpdateChartAndWellData clears it at its end.
                QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return false;
            }

            // While the table selection button is visible, chart clicks are ignored.
            if (QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible)
            {
                return false;
            }

            // Only the left button in ThresholdLine mode can start a drag; other buttons return
            // false.
            if (e.Button == MouseButtons.Left)
            {
                if (currentSelectionMode != ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
                {
                    return false;
                }

                Point cursorPosition = new Point(e.X, e.Y);

                double xValue, yValue;
                // The pixel point is converted to chart X and Y; in per-well mode xValue chooses
                // the well.
                bool result = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(this.chartAmplitude, cursorPosition, out xValue, out yValue);
                // A drag starts only when the click converts to chart coordinates and the
                // scrollbar is not held.
                if (result && (this.ScrollbarSelected == false))
                {
                    this.QSMouseDown = true;
                    ScrollbarSelected = false;

                    string ThresholdLabel = "seriesThreshold";

                    // Threshold cursors are drawn on both charts at the start of the drag.
                    this.chartAmplitude.DrawThresholdCursor(ThresholdLabel, ThresholdLabel, false, false);
                    this.chartAmplitudeHistogram.DrawThresholdCursor(ThresholdLabel, ThresholdLabel, false, false);

                    if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] &&
                        QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        // The well chosen from the click's X is read back from
                        // singleSelectThresholdingWell just after.
                        QSMainForm.QSAnalyzeChartsForm1.DetermineSingleSelectWell(this.chartAmplitude, this.channel, xValue);

                        // With manual thresholding and the canvas not in threshold mode, that well
                        // stops using the cluster algorithm for this channel.
                        if ((this.checkBoxAutoThreshold.Checked == false) && (DrawObjectCanvas.IsThreshold == false))
                        {
                            int SelectedWell = 
                                QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[this.channel];
                            QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.UseClusterAlgorithm[this.channel] = false;
                        }
                    }
                    else if (QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        // In shared mode with several wells, every well stops using the cluster
                        // algorithm for this channel.
                        for (int i = 0; i < QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                        {
                            QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseClusterAlgorithm[this.channel] = false;
                        }
                    }
                }
                else
                {
                    ScrollbarSelected = false;
                    this.QSMouseDown = false;
                    // Stays set until UpdateChartAndWellData clears it at its end.
                    QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                    return false;
                }

                // Any drag switches the channel to manual thresholding.
                QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel] = false;

                if (!QSMainForm.QSAnalyzeChartsForm1.autoThresholding[this.channel])
                {
                    QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitude, ChartSelectMode.SET_THRESHOLD);
                }
                else
                {
                    QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartAmplitude, ChartSelectMode.NONE);
                }

                // An immediate move puts the threshold at the click point before the mouse moves.
                this.chartAmplitude_MouseMoveEvent(this.chartAmplitude, e);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Acts only while a drag started in MouseDown. It moves the amplitude line and the
        /// matching histogram cursor.
        /// </summary>
        private bool chartAmplitude_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (this.QSMouseDown)
            {
                Point cursorPosition = new Point(e.X, e.Y);
                double currentThreshold = 0, currentThresholdConfidence = 0;
                // The cursor position sets the amplitude threshold and confidence, drawing onto
                // the chart's off-screen bitmaps; the histogram cursor is then moved to match.
                QSMainForm.QSAnalyzeChartsForm1.SetThresholdBasedOnCursorValue(this.chartAmplitude, cursorPosition, ref
                    currentThreshold, ref currentThresholdConfidence, false, true,
                    this.chartAmplitude.offScreenBmpInternalChart, this.chartAmplitude.offScreenBackBmpInternalChart);
                QSMainForm.QSAnalyzeChartsForm1.SetCursorBasedOnThresholdValue(chartAmplitudeHistogram,
                    currentThresholdConfidence, currentThreshold, true, false,
                        chartAmplitudeHistogram.offScreenBmpInternalChart, chartAmplitudeHistogram.offScreenBackBmpInternalChart);

                QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(this.chartAmplitude, cursorPosition);

                // Update repaints now, so the line follows the mouse during the drag.
                this.Update();
            }
            return false;
        }

        /// <summary>
        /// Cursors are hidden on every release. A release without a drag only refreshes the zoom
        /// buttons.
        /// </summary>
        private bool chartAmplitude_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Cleared on every release.
            this.ScrollbarSelected = false;

            QSAnalyzeCharts.HideCursor(this.chartAmplitude);
            QSAnalyzeCharts.HideCursor(this.chartAmplitudeHistogram);
            if (!this.QSMouseDown)
            {
                QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons();
                return false;
            }

            this.QSMouseDown = false;
            Cursor.Current = Cursors.WaitCursor;
            GC.Collect();

            int wellIndex;
            if (QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] &&
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // In per-well mode only the well under the drag is marked. The stored well index
                // is capped at the last list position, so an index of 7 with 5 selected wells
                // marks index 4.
                wellIndex = Math.Min(QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1,
                    QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[this.channel]);
                // dirty and UseManualSetting mark the well as changed and manual; WasThresholded
                // and UseRetainedInformation are cleared, and its line is shown.
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIndex].dirty = true;
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIndex].w.UseManualSetting[this.channel] = true;
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIndex].w.WasThresholded = false;
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIndex].w.UseRetainedInformation = false;
                QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIndex].w.ShowThresholdLine[channel] = true;
            }
            else
            {
                // With one shared threshold, every selected well is switched to manual
                // classification and loses its retained information, so all of them take the
                // dragged value.
                QSMainForm.QSAnalyzeChartsForm1.SetIsManuallyClassifiedForAllSelectedWells(true, true, this.channel);
                QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(true, true, this.channel);
                QSMainForm.QSAnalyzeChartsForm1.SetWasThresholdedForAllSelectedWells(false);
                QSMainForm.QSAnalyzeChartsForm1.ClearRetainedInformationForAllSelectedWells();
                QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(true, channel);
            }

            Point cursorPosition = new Point(e.X, e.Y);
            QSMainForm.QSAnalyzeChartsForm1.chartSelectMode = ChartSelectMode.SET_THRESHOLD;
            if (QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == ChartSelectMode.SET_THRESHOLD)
            {
                double yValue = 0;
                // Moves the seriesThreshold line to the release point and returns the Y value
                // through yValue; the amplitude point count is passed too.
                QSMainForm.QSAnalyzeChartsForm1.UpdateTargetThresholdChart(this.chartAmplitude, "seriesThreshold", ref yValue,
                    cursorPosition, this.chartAmplitude.Series("seriesAmplitude", false).Points.Count);
                // The dragged value is clamped to 0..32767 before it becomes the channel
                // threshold, so a drag past the plot edge stays in range. For example, 40000
                // becomes 32767 and -12 becomes 0.
                QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel] = Math.Max(Math.Min(32767, yValue), 0);

                double threshold = 0, thresholdConfidence = 0;
                // The clamped threshold goes to the selected wells, then UpdateChartAndWellData
                // rebuilds everything.
                QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(this.channel);
                QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel, out threshold,
                    out thresholdConfidence, QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[this.channel]);

                this.UpdateChartAndWellData();
            }
            else if (QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == ChartSelectMode.ZOOM_IN)
            {
                QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(this.chartAmplitude, false);
            }

            return false;
        }

        /// <summary>
        /// If both boxes are checked, both channels are shown; if only VIC is checked, VIC is
        /// shown. Clearing both re-checks this box, which raises the handler again, so the boxes
        /// are not left both cleared.
        /// </summary>
        void checkBoxFAM_CheckedChanged(object sender, EventArgs e)
        {
            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            if (this.checkBoxFAM.Checked &&
                this.checkBoxVIC.Checked)
            {
                // Both channels' maps are emptied before switching to the two-chart view.
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries();
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries();

                QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(ChartType.FAM_VIC);
            }
            else if (this.checkBoxVIC.Checked)
            {
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries();

                QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(ChartType.VIC);
            }
            else if (!this.checkBoxFAM.Checked && !this.checkBoxVIC.Checked)
            {
                // In the nested call FAM is checked and VIC clear, which matches no branch, so no
                // chart switch happens.
                this.checkBoxFAM.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of checkBoxFAM_CheckedChanged with the channels swapped.
        /// </summary>
        void checkBoxVIC_CheckedChanged(object sender, EventArgs e)
        {
            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            if (this.checkBoxFAM.Checked &&
                this.checkBoxVIC.Checked)
            {
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries();
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries();

                QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(ChartType.FAM_VIC);
            }
            else if (this.checkBoxFAM.Checked)
            {
                QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries();

                QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(ChartType.FAM);
            }
            else if (!this.checkBoxFAM.Checked && !this.checkBoxVIC.Checked)
            {
                // In the nested call VIC is checked and FAM clear, which matches no branch, so no
                // chart switch happens.
                this.checkBoxVIC.Checked = true;
            }
        }

        /// <summary>
        /// Stores the mode in a static field shared by both channel controls. The threshold box is
        /// shown only in threshold mode, and the set button is enabled only when the box has text.
        /// </summary>
        public void SetThresholdMode(ManualClusteringCtrl.ClusteringSelectionMode selection)
        {
            currentSelectionMode = selection;

            if (this.textBoxThreshold.Text != "")
            {
                this.textButtonSetThreshold.Enabled = true;
            }
            else
            {
                this.textButtonSetThreshold.Enabled = false;
            }

            // Visibility follows the clustering control's mode, not the argument.
            if (QSMainForm.manualClusteringCtrl0.IsThresholdMode())
            {
                this.textBoxThreshold.Visible = true;
                this.textBoxThreshold.Enabled = true;
            }
            else
            {
                this.textBoxThreshold.Visible = false;
            }
        }

        /// <summary>
        /// The set button is enabled only when the box has text. ThresholdChanged marks an
        /// unapplied edit for this channel until textButtonSetThreshold_CheckedChanged clears it.
        /// </summary>
        private void textBoxThreshold_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxThreshold.Text != "")
            {
                this.textButtonSetThreshold.Enabled = true;
            }
            else
            {
                this.textButtonSetThreshold.Enabled = false;
            }

            // added per customer request for extra message box on lock in of changes.
            if (this.channel == 0)
            {
                QSAnalyzeCharts.ThresholdChanged[0] = true;
            }
            else
            {
                QSAnalyzeCharts.ThresholdChanged[1] = true;
            }
        }

        public Image GetImage()
        {
            return this.chartAmplitude.GetImage();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so it is disposed with the control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The value boxes take at most 5 characters, so a typed value can be no
        /// larger than 99999.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelAmplitudeScale = new System.Windows.Forms.Panel();
            this.textBorderlessButtonChartOptions = new TextBorderlessButton();
            this.textBoxYMax = new System.Windows.Forms.TextBox();
            this.checkBoxFixedYScale = new System.Windows.Forms.CheckBox();
            this.textBoxYInterval = new System.Windows.Forms.TextBox();
            this.textBoxYMin = new System.Windows.Forms.TextBox();
            this.checkBoxAutoYScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonSetManualScale = new TextBorderlessButton();
            this.textBorderlessButtonScale = new TextBorderlessButton();
            this.textBorderlessButtonYInterval = new TextBorderlessButton();
            this.textBorderlessButtonYMin = new TextBorderlessButton();
            this.textBorderlessButtonYMax = new TextBorderlessButton();
            this.panelDataQuality = new System.Windows.Forms.Panel();
            this.textBoxDataQuality = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonDataQuality = new TextBorderlessButton();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonPrint = new BorderlessButton();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.panelThreshold = new System.Windows.Forms.Panel();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.checkBoxThresholdPerWell = new System.Windows.Forms.CheckBox();
            this.textBoxThreshold = new System.Windows.Forms.TextBox();
            this.checkBoxAutoThreshold = new System.Windows.Forms.CheckBox();
            this.textButtonSetThreshold = new TextBorderlessButton();
            this.checkBoxIntensity = new System.Windows.Forms.CheckBox();
            this.panelMainAmplitude = new System.Windows.Forms.Panel();
            this.panelFAMVIC = new System.Windows.Forms.Panel();
            this.checkBoxVIC = new System.Windows.Forms.CheckBox();
            this.checkBoxFAM = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonWell = new TextBorderlessButton();
            this.chartAmplitude = new QSZedChart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelAmplitudeScale.SuspendLayout();
            this.panelDataQuality.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelThreshold.SuspendLayout();
            this.panelMainAmplitude.SuspendLayout();
            this.panelFAMVIC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAmplitudeScale
            // 
            this.panelAmplitudeScale.BackColor = System.Drawing.Color.Transparent;
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonChartOptions);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYMax);
            this.panelAmplitudeScale.Controls.Add(this.checkBoxFixedYScale);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYMin);
            this.panelAmplitudeScale.Controls.Add(this.checkBoxAutoYScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonSetManualScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYMin);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYMax);
            this.panelAmplitudeScale.ForeColor = System.Drawing.Color.Transparent;
            this.panelAmplitudeScale.Location = new System.Drawing.Point(0, 0);
            this.panelAmplitudeScale.Margin = new System.Windows.Forms.Padding(0);
            this.panelAmplitudeScale.Name = "panelAmplitudeScale";
            this.panelAmplitudeScale.Size = new System.Drawing.Size(608, 28);
            this.panelAmplitudeScale.TabIndex = 40;
            // 
            // textBorderlessButtonChartOptions
            // 
            this.textBorderlessButtonChartOptions.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonChartOptions.AutoSize = true;
            this.textBorderlessButtonChartOptions.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonChartOptions.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonChartOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonChartOptions.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonChartOptions.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonChartOptions.Name = "textBorderlessButtonChartOptions";
            this.textBorderlessButtonChartOptions.Size = new System.Drawing.Size(60, 25);
            this.textBorderlessButtonChartOptions.TabIndex = 9;
            this.textBorderlessButtonChartOptions.Text = "Options";
            this.textBorderlessButtonChartOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonChartOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonChartOptions_CheckedChanged);
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Enabled = false;
            this.textBoxYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMax.Location = new System.Drawing.Point(420, 2);
            this.textBoxYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMax.MaxLength = 5;
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxYMax.TabIndex = 13;
            this.textBoxYMax.WordWrap = false;
            // 
            // checkBoxFixedYScale
            // 
            this.checkBoxFixedYScale.AutoSize = true;
            this.checkBoxFixedYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFixedYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFixedYScale.Location = new System.Drawing.Point(191, 5);
            this.checkBoxFixedYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFixedYScale.Name = "checkBoxFixedYScale";
            this.checkBoxFixedYScale.Size = new System.Drawing.Size(54, 19);
            this.checkBoxFixedYScale.TabIndex = 11;
            this.checkBoxFixedYScale.Text = "fixed";
            this.checkBoxFixedYScale.UseVisualStyleBackColor = true;
            this.checkBoxFixedYScale.CheckedChanged += new System.EventHandler(this.checkBoxFixedYScale_CheckedChanged);
            // 
            // textBoxYInterval
            // 
            this.textBoxYInterval.Enabled = false;
            this.textBoxYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYInterval.Location = new System.Drawing.Point(517, 2);
            this.textBoxYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYInterval.MaxLength = 5;
            this.textBoxYInterval.Name = "textBoxYInterval";
            this.textBoxYInterval.Size = new System.Drawing.Size(52, 20);
            this.textBoxYInterval.TabIndex = 14;
            this.textBoxYInterval.WordWrap = false;
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Enabled = false;
            this.textBoxYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMin.Location = new System.Drawing.Point(313, 2);
            this.textBoxYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMin.MaxLength = 5;
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxYMin.TabIndex = 12;
            this.textBoxYMin.WordWrap = false;
            // 
            // checkBoxAutoYScale
            // 
            this.checkBoxAutoYScale.AutoSize = true;
            this.checkBoxAutoYScale.Checked = true;
            this.checkBoxAutoYScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoYScale.Location = new System.Drawing.Point(113, 5);
            this.checkBoxAutoYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoYScale.Name = "checkBoxAutoYScale";
            this.checkBoxAutoYScale.Size = new System.Drawing.Size(53, 19);
            this.checkBoxAutoYScale.TabIndex = 10;
            this.checkBoxAutoYScale.Text = "auto";
            this.checkBoxAutoYScale.UseVisualStyleBackColor = true;
            this.checkBoxAutoYScale.CheckedChanged += new System.EventHandler(this.checkBoxAutoYScale_CheckedChanged);
            // 
            // textBorderlessButtonSetManualScale
            // 
            this.textBorderlessButtonSetManualScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonSetManualScale.AutoSize = true;
            this.textBorderlessButtonSetManualScale.Enabled = false;
            this.textBorderlessButtonSetManualScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonSetManualScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonSetManualScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonSetManualScale.Location = new System.Drawing.Point(571, 0);
            this.textBorderlessButtonSetManualScale.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBorderlessButtonSetManualScale.Name = "textBorderlessButtonSetManualScale";
            this.textBorderlessButtonSetManualScale.Size = new System.Drawing.Size(34, 25);
            this.textBorderlessButtonSetManualScale.TabIndex = 15;
            this.textBorderlessButtonSetManualScale.Text = "set";
            this.textBorderlessButtonSetManualScale.UseVisualStyleBackColor = true;
            this.textBorderlessButtonSetManualScale.CheckedChanged += new System.EventHandler(this.textBorderlessButtonSetManualScale_CheckedChanged);
            // 
            // textBorderlessButtonScale
            // 
            this.textBorderlessButtonScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonScale.AutoSize = true;
            this.textBorderlessButtonScale.Enabled = false;
            this.textBorderlessButtonScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonScale.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonScale.Location = new System.Drawing.Point(57, 0);
            this.textBorderlessButtonScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonScale.Name = "textBorderlessButtonScale";
            this.textBorderlessButtonScale.Size = new System.Drawing.Size(47, 25);
            this.textBorderlessButtonScale.TabIndex = 32;
            this.textBorderlessButtonScale.TabStop = false;
            this.textBorderlessButtonScale.Text = "scale";
            this.textBorderlessButtonScale.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonYInterval
            // 
            this.textBorderlessButtonYInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYInterval.AutoSize = true;
            this.textBorderlessButtonYInterval.Enabled = false;
            this.textBorderlessButtonYInterval.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYInterval.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYInterval.Location = new System.Drawing.Point(473, 0);
            this.textBorderlessButtonYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYInterval.Name = "textBorderlessButtonYInterval";
            this.textBorderlessButtonYInterval.Size = new System.Drawing.Size(33, 25);
            this.textBorderlessButtonYInterval.TabIndex = 31;
            this.textBorderlessButtonYInterval.TabStop = false;
            this.textBorderlessButtonYInterval.Text = "inc";
            this.textBorderlessButtonYInterval.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonYMin
            // 
            this.textBorderlessButtonYMin.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMin.AutoSize = true;
            this.textBorderlessButtonYMin.Enabled = false;
            this.textBorderlessButtonYMin.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMin.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMin.Location = new System.Drawing.Point(263, 0);
            this.textBorderlessButtonYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMin.Name = "textBorderlessButtonYMin";
            this.textBorderlessButtonYMin.Size = new System.Drawing.Size(38, 25);
            this.textBorderlessButtonYMin.TabIndex = 29;
            this.textBorderlessButtonYMin.TabStop = false;
            this.textBorderlessButtonYMin.Text = "min";
            this.textBorderlessButtonYMin.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonYMax
            // 
            this.textBorderlessButtonYMax.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMax.AutoSize = true;
            this.textBorderlessButtonYMax.Enabled = false;
            this.textBorderlessButtonYMax.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMax.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMax.Location = new System.Drawing.Point(367, 0);
            this.textBorderlessButtonYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMax.Name = "textBorderlessButtonYMax";
            this.textBorderlessButtonYMax.Size = new System.Drawing.Size(40, 25);
            this.textBorderlessButtonYMax.TabIndex = 27;
            this.textBorderlessButtonYMax.TabStop = false;
            this.textBorderlessButtonYMax.Text = "max";
            this.textBorderlessButtonYMax.UseVisualStyleBackColor = true;
            // 
            // panelDataQuality
            // 
            this.panelDataQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDataQuality.BackColor = System.Drawing.Color.Transparent;
            this.panelDataQuality.Controls.Add(this.textBoxDataQuality);
            this.panelDataQuality.Controls.Add(this.textBorderlessButtonDataQuality);
            this.panelDataQuality.ForeColor = System.Drawing.Color.Transparent;
            this.panelDataQuality.Location = new System.Drawing.Point(685, 0);
            this.panelDataQuality.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelDataQuality.Name = "panelDataQuality";
            this.panelDataQuality.Size = new System.Drawing.Size(85, 28);
            this.panelDataQuality.TabIndex = 39;
            this.panelDataQuality.Visible = false;
            // 
            // textBoxDataQuality
            // 
            this.textBoxDataQuality.Enabled = false;
            this.textBoxDataQuality.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDataQuality.Location = new System.Drawing.Point(49, 2);
            this.textBoxDataQuality.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxDataQuality.MaxLength = 5;
            this.textBoxDataQuality.Name = "textBoxDataQuality";
            this.textBoxDataQuality.Size = new System.Drawing.Size(31, 20);
            this.textBoxDataQuality.TabIndex = 25;
            this.textBoxDataQuality.TabStop = false;
            this.textBoxDataQuality.WordWrap = false;
            // 
            // textBorderlessButtonDataQuality
            // 
            this.textBorderlessButtonDataQuality.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonDataQuality.AutoSize = true;
            this.textBorderlessButtonDataQuality.Enabled = false;
            this.textBorderlessButtonDataQuality.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonDataQuality.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonDataQuality.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonDataQuality.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonDataQuality.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonDataQuality.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonDataQuality.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonDataQuality.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonDataQuality.Name = "textBorderlessButtonDataQuality";
            this.textBorderlessButtonDataQuality.Size = new System.Drawing.Size(43, 25);
            this.textBorderlessButtonDataQuality.TabIndex = 27;
            this.textBorderlessButtonDataQuality.TabStop = false;
            this.textBorderlessButtonDataQuality.Text = "Qual";
            this.textBorderlessButtonDataQuality.UseVisualStyleBackColor = true;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelTopLeft.Controls.Add(this.buttonZoomOut);
            this.panelTopLeft.Controls.Add(this.buttonPrint);
            this.panelTopLeft.Controls.Add(this.buttonCopy);
            this.panelTopLeft.Location = new System.Drawing.Point(0, 37);
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(37, 117);
            this.panelTopLeft.TabIndex = 43;
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.Image = Resources.ZoomOutIcon16x16;
            this.buttonZoomOut.Location = new System.Drawing.Point(0, 65);
            this.buttonZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(27, 25);
            this.buttonZoomOut.TabIndex = 18;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.White;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Image = Resources.QSPrint;
            this.buttonPrint.Location = new System.Drawing.Point(0, 31);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(31, 28);
            this.buttonPrint.TabIndex = 17;
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Image = Resources.CopyImage;
            this.buttonCopy.Location = new System.Drawing.Point(0, 0);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(36, 30);
            this.buttonCopy.TabIndex = 16;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // panelThreshold
            // 
            this.panelThreshold.BackColor = System.Drawing.Color.Transparent;
            this.panelThreshold.Controls.Add(this.checkBoxLogScale);
            this.panelThreshold.Controls.Add(this.checkBoxThresholdPerWell);
            this.panelThreshold.Controls.Add(this.textBoxThreshold);
            this.panelThreshold.Controls.Add(this.checkBoxAutoThreshold);
            this.panelThreshold.Controls.Add(this.textButtonSetThreshold);
            this.panelThreshold.Controls.Add(this.checkBoxIntensity);
            this.panelThreshold.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelThreshold.ForeColor = System.Drawing.Color.Transparent;
            this.panelThreshold.Location = new System.Drawing.Point(0, 414);
            this.panelThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.panelThreshold.Name = "panelThreshold";
            this.panelThreshold.Size = new System.Drawing.Size(775, 32);
            this.panelThreshold.TabIndex = 27;
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(5, 4);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(46, 19);
            this.checkBoxLogScale.TabIndex = 80;
            this.checkBoxLogScale.Text = "log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.Visible = false;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxLogScale_CheckedChanged);
            // 
            // checkBoxThresholdPerWell
            // 
            this.checkBoxThresholdPerWell.AutoSize = true;
            this.checkBoxThresholdPerWell.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxThresholdPerWell.Checked = true;
            this.checkBoxThresholdPerWell.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxThresholdPerWell.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxThresholdPerWell.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxThresholdPerWell.Location = new System.Drawing.Point(244, 4);
            this.checkBoxThresholdPerWell.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxThresholdPerWell.Name = "checkBoxThresholdPerWell";
            this.checkBoxThresholdPerWell.Size = new System.Drawing.Size(72, 19);
            this.checkBoxThresholdPerWell.TabIndex = 22;
            this.checkBoxThresholdPerWell.Text = "per well";
            this.checkBoxThresholdPerWell.UseVisualStyleBackColor = false;
            this.checkBoxThresholdPerWell.Visible = false;
            this.checkBoxThresholdPerWell.CheckedChanged += new System.EventHandler(this.checkBoxThresholdPerWell_CheckedChanged);
            // 
            // textBoxThreshold
            // 
            this.textBoxThreshold.Enabled = false;
            this.textBoxThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxThreshold.Location = new System.Drawing.Point(52, 2);
            this.textBoxThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxThreshold.MaxLength = 5;
            this.textBoxThreshold.Name = "textBoxThreshold";
            this.textBoxThreshold.Size = new System.Drawing.Size(52, 20);
            this.textBoxThreshold.TabIndex = 19;
            this.textBoxThreshold.WordWrap = false;
            this.textBoxThreshold.TextChanged += new System.EventHandler(this.textBoxThreshold_TextChanged);
            // 
            // checkBoxAutoThreshold
            // 
            this.checkBoxAutoThreshold.AutoSize = true;
            this.checkBoxAutoThreshold.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAutoThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoThreshold.Location = new System.Drawing.Point(193, 4);
            this.checkBoxAutoThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoThreshold.Name = "checkBoxAutoThreshold";
            this.checkBoxAutoThreshold.Size = new System.Drawing.Size(53, 19);
            this.checkBoxAutoThreshold.TabIndex = 21;
            this.checkBoxAutoThreshold.Text = "auto";
            this.checkBoxAutoThreshold.UseVisualStyleBackColor = false;
            this.checkBoxAutoThreshold.Visible = false;
            this.checkBoxAutoThreshold.CheckedChanged += new System.EventHandler(this.checkBoxAutoThreshold_CheckedChanged);
            // 
            // textButtonSetThreshold
            // 
            this.textButtonSetThreshold.Appearance = System.Windows.Forms.Appearance.Button;
            this.textButtonSetThreshold.AutoSize = true;
            this.textButtonSetThreshold.Enabled = false;
            this.textButtonSetThreshold.FlatAppearance.BorderSize = 0;
            this.textButtonSetThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textButtonSetThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textButtonSetThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textButtonSetThreshold.Location = new System.Drawing.Point(101, 0);
            this.textButtonSetThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textButtonSetThreshold.Name = "textButtonSetThreshold";
            this.textButtonSetThreshold.Size = new System.Drawing.Size(94, 25);
            this.textButtonSetThreshold.TabIndex = 20;
            this.textButtonSetThreshold.Text = "Set Threshold";
            this.textButtonSetThreshold.UseVisualStyleBackColor = true;
            this.textButtonSetThreshold.CheckedChanged += new System.EventHandler(this.textButtonSetThreshold_CheckedChanged);
            // 
            // checkBoxIntensity
            // 
            this.checkBoxIntensity.AutoSize = true;
            this.checkBoxIntensity.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxIntensity.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxIntensity.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxIntensity.Location = new System.Drawing.Point(320, 4);
            this.checkBoxIntensity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxIntensity.Name = "checkBoxIntensity";
            this.checkBoxIntensity.Size = new System.Drawing.Size(78, 19);
            this.checkBoxIntensity.TabIndex = 23;
            this.checkBoxIntensity.Text = "heatmap";
            this.toolTip1.SetToolTip(this.checkBoxIntensity, "When selectd a heatmap is shown instead of the default cluster map");
            this.checkBoxIntensity.UseVisualStyleBackColor = false;
            this.checkBoxIntensity.Visible = false;
            this.checkBoxIntensity.CheckedChanged += new System.EventHandler(this.checkBoxIntensity_CheckedChanged);
            // 
            // panelMainAmplitude
            // 
            this.panelMainAmplitude.Controls.Add(this.panelFAMVIC);
            this.panelMainAmplitude.Controls.Add(this.panelAmplitudeScale);
            this.panelMainAmplitude.Controls.Add(this.panelDataQuality);
            this.panelMainAmplitude.Controls.Add(this.panelTopLeft);
            this.panelMainAmplitude.Controls.Add(this.panelThreshold);
            this.panelMainAmplitude.Controls.Add(this.textBorderlessButtonWell);
            this.panelMainAmplitude.Controls.Add(this.chartAmplitude);
            this.panelMainAmplitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainAmplitude.Location = new System.Drawing.Point(0, 0);
            this.panelMainAmplitude.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelMainAmplitude.Name = "panelMainAmplitude";
            this.panelMainAmplitude.Size = new System.Drawing.Size(775, 446);
            this.panelMainAmplitude.TabIndex = 32;
            // 
            // panelFAMVIC
            // 
            this.panelFAMVIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFAMVIC.BackColor = System.Drawing.Color.Transparent;
            this.panelFAMVIC.Controls.Add(this.checkBoxVIC);
            this.panelFAMVIC.Controls.Add(this.checkBoxFAM);
            this.panelFAMVIC.ForeColor = System.Drawing.Color.Transparent;
            this.panelFAMVIC.Location = new System.Drawing.Point(705, 30);
            this.panelFAMVIC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelFAMVIC.Name = "panelFAMVIC";
            this.panelFAMVIC.Size = new System.Drawing.Size(65, 46);
            this.panelFAMVIC.TabIndex = 47;
            this.panelFAMVIC.Visible = false;
            // 
            // checkBoxVIC
            // 
            this.checkBoxVIC.AutoSize = true;
            this.checkBoxVIC.Checked = true;
            this.checkBoxVIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVIC.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxVIC.Location = new System.Drawing.Point(5, 25);
            this.checkBoxVIC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxVIC.Name = "checkBoxVIC";
            this.checkBoxVIC.Size = new System.Drawing.Size(52, 19);
            this.checkBoxVIC.TabIndex = 71;
            this.checkBoxVIC.Text = "Ch2";
            this.checkBoxVIC.UseVisualStyleBackColor = true;
            this.checkBoxVIC.CheckedChanged += new System.EventHandler(this.checkBoxVIC_CheckedChanged);
            // 
            // checkBoxFAM
            // 
            this.checkBoxFAM.AutoSize = true;
            this.checkBoxFAM.Checked = true;
            this.checkBoxFAM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFAM.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFAM.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFAM.Location = new System.Drawing.Point(5, 4);
            this.checkBoxFAM.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxFAM.Name = "checkBoxFAM";
            this.checkBoxFAM.Size = new System.Drawing.Size(52, 19);
            this.checkBoxFAM.TabIndex = 70;
            this.checkBoxFAM.Text = "Ch1";
            this.checkBoxFAM.UseVisualStyleBackColor = true;
            this.checkBoxFAM.CheckedChanged += new System.EventHandler(this.checkBoxFAM_CheckedChanged);
            // 
            // textBorderlessButtonWell
            // 
            this.textBorderlessButtonWell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBorderlessButtonWell.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonWell.AutoSize = true;
            this.textBorderlessButtonWell.Enabled = false;
            this.textBorderlessButtonWell.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonWell.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonWell.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonWell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonWell.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonWell.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonWell.Location = new System.Drawing.Point(0, 385);
            this.textBorderlessButtonWell.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBorderlessButtonWell.Name = "textBorderlessButtonWell";
            this.textBorderlessButtonWell.Size = new System.Drawing.Size(38, 25);
            this.textBorderlessButtonWell.TabIndex = 44;
            this.textBorderlessButtonWell.Text = "A01";
            this.textBorderlessButtonWell.UseVisualStyleBackColor = true;
            this.textBorderlessButtonWell.Visible = false;
            // 
            // chartAmplitude
            // 
            this.chartAmplitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartAmplitude.IsEnableHPan = false;
            this.chartAmplitude.IsEnableHZoom = false;
            this.chartAmplitude.IsEnableSelection = true;
            this.chartAmplitude.IsEnableVPan = false;
            this.chartAmplitude.IsEnableVZoom = false;
            this.chartAmplitude.IsEnableWheelZoom = false;
            this.chartAmplitude.Location = new System.Drawing.Point(0, 0);
            this.chartAmplitude.Margin = new System.Windows.Forms.Padding(0);
            this.chartAmplitude.Name = "chartAmplitude";
            this.chartAmplitude.ScrollGrace = 0D;
            this.chartAmplitude.ScrollMaxX = 0D;
            this.chartAmplitude.ScrollMaxY = 0D;
            this.chartAmplitude.ScrollMaxY2 = 0D;
            this.chartAmplitude.ScrollMinX = 0D;
            this.chartAmplitude.ScrollMinY = 0D;
            this.chartAmplitude.ScrollMinY2 = 0D;
            this.chartAmplitude.SelectModifierKeys = System.Windows.Forms.Keys.F19;
            this.chartAmplitude.Size = new System.Drawing.Size(775, 446);
            this.chartAmplitude.TabIndex = 45;
            this.chartAmplitude.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartAmplitude_MouseDownEvent);
            this.chartAmplitude.MouseUpEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartAmplitude_MouseUpEvent);
            this.chartAmplitude.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartAmplitude_MouseMoveEvent);
            this.chartAmplitude.SizeChanged += new System.EventHandler(this.chart_SizeChanged);
            // 
            // QSAmplitudeZedChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainAmplitude);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "QSAmplitudeZedChartCtrl";
            this.Size = new System.Drawing.Size(775, 446);
            this.panelAmplitudeScale.ResumeLayout(false);
            this.panelAmplitudeScale.PerformLayout();
            this.panelDataQuality.ResumeLayout(false);
            this.panelDataQuality.PerformLayout();
            this.panelTopLeft.ResumeLayout(false);
            this.panelThreshold.ResumeLayout(false);
            this.panelThreshold.PerformLayout();
            this.panelMainAmplitude.ResumeLayout(false);
            this.panelMainAmplitude.PerformLayout();
            this.panelFAMVIC.ResumeLayout(false);
            this.panelFAMVIC.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
