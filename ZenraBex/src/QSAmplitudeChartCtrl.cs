/*
 * Drives one channel's amplitude-versus-event scatter chart: it keeps the Y scale (auto, fixed or
 * manual, linear or log), draws shared or per-well threshold lines and strips, splits amplitude
 * points into positive and negative series, and switches intensity maps on and off. State is split
 * between this control (YAxis, the auto, fixed and log flags, the intensity-map-exists flags, the
 * mouse flags) and MainForm.QSMainForm's QSAnalyzeChartsForm1 and QSAnalyzeTableCtrl1, whose
 * per-channel arrays are indexed by the channel field. Initialize must run first so the paired
 * histogram control and its chart are known, because almost every handler also refreshes that
 * histogram. Threshold changes from the text box, the auto and per-well check boxes or a mouse
 * drag all follow one path: store Threshold[channel], push it to the selected wells, rebuild
 * filters and threshold lines on both charts, then recalculate concentrations and reload the well
 * table.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ZenraBex.Utilities;
using ZenraBex.Properties;

#endregion

namespace ZenraBex
{
    public partial class QSAmplitudeChartCtrl : UserControl
    {
        #region Constructors, Destructors

        /// <summary>
        /// Only builds the designer controls. qsAmplitudeHistogramChartCtrl and
        /// chartAmplitudeHistogram stay null until Initialize runs, so any handler that reaches the
        /// histogram depends on Initialize having been called first.
        /// </summary>
        public QSAmplitudeChartCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Set by Initialize from its channel argument and passed to DrawObjectCtrl and to the
        /// RecalculateAxesScale and CheckManualAxesScale calls, which take the chart type rather
        /// than the channel index.
        /// </summary>
        private MainForm.ChartType chartType;
        #endregion

        #region Public Fields
        /// <summary>
        /// The histogram chart owned by the paired QSAmplitudeHistogramChartCtrl, copied here by
        /// Initialize so the threshold, cursor, mode and intensity code can reach it directly.
        /// </summary>
        public QSChart chartAmplitudeHistogram;

        /// <summary>
        /// XAxis and YAxis are built with the same three constructor values. YAxis is the working Y
        /// scale: handlers read the chart's AxisY into its Max, Min and Interval and its log and
        /// fixed fields, adjust them, show them in the text boxes and write them back with
        /// QSAxis.UpdateAxis.
        /// </summary>
        public QSAxis XAxis = new QSAxis(25000, 0, 5000);
        public QSAxis YAxis = new QSAxis(25000, 0, 5000);

        /// <summary>
        /// Mirrors checkBoxAutoYScale. The two scale handlers keep it and autoYFixedScale from both
        /// being true, and showChartDisplay recomputes the scale from the data while either one is
        /// set.
        /// </summary>
        public bool autoYScale = true;

        /// <summary>
        /// Index into every per-channel array on the analyze form and table (Threshold,
        /// autoThresholding, singleSelectThresholding, WellBoundaries, AssayType,
        /// UseClusterAlgorithm and so on). It is also cast to AnalyzeSeriesType when intensity maps
        /// are requested.
        /// </summary>
        public int channel;
        /// <summary>
        /// Paired histogram control; most handlers end by calling its UpdateFilterChartSettings or
        /// UpdateThresholdLine so both charts show the same threshold and split.
        /// </summary>
        private QSAmplitudeHistogramChartCtrl qsAmplitudeHistogramChartCtrl;
        /// <summary>
        /// Mirrors checkBoxFixedYScale; cleared whenever auto scaling is switched on.
        /// </summary>
        public bool autoYFixedScale = false;

        /// <summary>
        /// Mirrors checkBoxLogScale; set at the start of the log handler and used there to pick log
        /// or linear values for the text boxes.
        /// </summary>
        public bool YLog = false;

        /// <summary>
        /// Cache flags: each turns true once CreateAllPointsIntensityMap has succeeded for the
        /// all-points, positive, negative or unassigned series, so later calls only show or hide
        /// the existing map. Code that changes the scale or the positive/negative split clears them
        /// so the maps are built again.
        /// </summary>
        public bool IntensityMapSeriesExist = false;
        public bool IntensityMapSeriesPosExist = false;
        public bool IntensityMapSeriesNegExist = false;
        public bool IntensityMapSeriesUnassignedExist = false;

        /// <summary>
        /// Created lazily by Initialize or SetDisplay and hidden until needed;
        /// PrepareForManualClustering checks it and its canvas for null before use.
        /// </summary>
        public DrawObjectCtrl drawObjectCtrl = null;
        #endregion

        /// <summary>
        /// Set when a chart scroll bar is clicked so chart_MouseDown ignores that press; cleared
        /// again by chart_MouseDown and chart_MouseUp.
        /// </summary>
        public bool ScrollbarSelected = false;
        /// <summary>
        /// True only between a press inside the plot area and its release. chart_MouseMove moves
        /// the cursor only while it is set, and chart_MouseUp applies a threshold only if it is
        /// set.
        /// </summary>
        private bool QSMouseDown = false;

        /// <summary>
        /// Links the histogram control and its chart, which most handlers dereference, picks the
        /// chart type and makes the DrawObjectCtrl once even if called again.
        /// </summary>
        public void Initialize(QSAmplitudeHistogramChartCtrl qsAmplitudeHistogramChartCtrl1, int channel)
        {
            qsAmplitudeHistogramChartCtrl = qsAmplitudeHistogramChartCtrl1;
            chartAmplitudeHistogram = qsAmplitudeHistogramChartCtrl.chartAmplitudeHistogram;
            // The argument only selects the chart type: 0 gives FAM and any other value VIC.
            if (channel == 0)
            {
                chartType = MainForm.ChartType.FAM;
            }
            else
            {
                chartType = MainForm.ChartType.VIC;
            }
            // The null guard keeps a repeat call from replacing a draw control that SetDisplay or
            // an earlier call already set up.
            if (drawObjectCtrl == null)
            {
                drawObjectCtrl = new DrawObjectCtrl(chartAmplitude, chartType);
            }
            // The draw control always starts hidden; PrepareForManualClustering decides later
            // whether its canvas is shown.
            drawObjectCtrl.Visible = false;
        }
        /// <summary>
        /// The button's text doubles as its state: "Options" means the panel is closed. Opening it
        /// loads defaults into the text boxes and YAxis before the panel is laid out.
        /// </summary>
        private void textBorderlessButtonChartOptions_CheckedChanged(object sender, EventArgs e)
        {
            if (textBorderlessButtonChartOptions.Text == "Options")
            {
                textBorderlessButtonChartOptions.Text = "Hide";

                // Fills YAxis.Max, Min and Interval through out parameters, so YAxis is
                // overwritten from the defaults every time the panel is opened.
                QSAnalyzeCharts.setChartDefaultSettings(textBoxYMax, textBoxYMin, textBoxYInterval,
                                                        out YAxis.Max, out YAxis.Min, out YAxis.Interval, chartAmplitude.ChartAreas["Default"].AxisY);
            }
            else
            {
                // Closing only flips the text back; the stored scale values are left as they are.
                textBorderlessButtonChartOptions.Text = "Options";
            }
            // Runs for both states so the panel layout follows the new button text.
            QSAnalyzeCharts.setChartOptionsPanel(panelAmplitudeScale, textBorderlessButtonChartOptions, textBorderlessButtonSetManualScale);
        }
        /// <summary>
        /// Rebuilds how the raw amplitude points are split around the threshold. With per-well
        /// thresholds and several wells selected, the split is done well by well in
        /// CreateSeriesPositivesAndNegatives; otherwise one shared Threshold[channel] drives a
        /// shaded band and two DataManipulator filters.
        /// </summary>
        public void UpdateFilterChartSettings(bool updateIntensityMap = true)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Dock = DockStyle.Fill;

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Per-well mode draws per-well strip series instead, so any shared band on the Y
                // axis is removed first.
                chartAmplitude.ChartAreas["Default"].AxisY.StripLines.Clear();
                CreateSeriesPositivesAndNegatives(updateIntensityMap);
            }
            else
            {
                // StripLine is a class, so the IntervalOffset and StripWidth assignments made
                // after Add change the strip already in the collection. The band therefore ends up
                // running from 0 up to the threshold: with Threshold 3000 and AxisY.Minimum 0,
                // offset 0 and width 3000.
                StripLine tempStripLine = new StripLine();
                tempStripLine.BackColor = Color.FromArgb(60, 241, 185, 168);
                // Initial offset is the shared threshold for this channel; it is replaced below
                // once the strip is in the collection.
                tempStripLine.IntervalOffset = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];
                tempStripLine.StripWidth = Math.Max(chartAmplitude.ChartAreas["Default"].AxisX.Minimum, Math.Max(0, chartAmplitude.ChartAreas["Default"].AxisX.Maximum));

                // Both axes are cleared so only this one band remains on the chart.
                chartAmplitude.ChartAreas["Default"].AxisY.StripLines.Clear();
                chartAmplitude.ChartAreas["Default"].AxisX.StripLines.Clear();

                chartAmplitude.ChartAreas["Default"].AxisY.StripLines.Add(tempStripLine);

                tempStripLine.IntervalOffset = 0;
                tempStripLine.StripWidth = Math.Max(chartAmplitude.ChartAreas["Default"].AxisY.Minimum, Math.Max(0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]));

                // Skipped while the intensity check box is on, leaving the positive and negative
                // series as they were.
                if (!checkBoxIntensity.Checked)
                {
                    // With FilterMatchedPoints false, Filter keeps the points that meet the
                    // comparison in the output series and drops the rest, so each output holds
                    // only its own side of the threshold.
                    chartAmplitude.DataManipulator.FilterMatchedPoints = false; //turn off this to preserve numbers
                    // Each output is emptied first so it holds only this pass's points. Points
                    // equal to the threshold count as negative: with Threshold 3000, a point at
                    // 3000 goes to seriesNegAmplitude and one at 3000.5 to seriesPosAmplitude.
                    if (chartAmplitude.Series["seriesNegAmplitude"] != null)
                        QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series["seriesNegAmplitude"].Points);
                    chartAmplitude.DataManipulator.Filter(CompareMethod.LessThanOrEqualTo,
                                                          MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                                                          "seriesAmplitude", "seriesNegAmplitude");

                    if (chartAmplitude.Series["seriesPosAmplitude"] != null)
                        QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series["seriesPosAmplitude"].Points);
                    // MoreThan is the strict complement of the LessThanOrEqualTo filter above, so
                    // every point lands in exactly one of the two series.
                    chartAmplitude.DataManipulator.Filter(CompareMethod.MoreThan,
                                                          MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                                                          "seriesAmplitude", "seriesPosAmplitude");
                }

                // Callers pass false when they refresh the intensity maps themselves; the default
                // true hands the three series to CreateIntensity.
                if (updateIntensityMap)
                {
                    CreateIntensity(checkBoxIntensity.Checked, chartAmplitude.Series["seriesAmplitude"],
                                    chartAmplitude.Series["seriesPosAmplitude"], chartAmplitude.Series["seriesNegAmplitude"]);
                }
            }
        }

        /// <summary>
        /// Rebuilds the paired histogram from seriesAmplitude, using the interval count from the
        /// histogram control's combo box, its percent check box and this channel's threshold.
        /// </summary>
        public void UpdateAmplitudeChartSettings()
        {
            HistogramChartHelper histogramChartHelper1 = new HistogramChartHelper();
            // An empty combo box falls back to 1024 intervals; Int32.Parse throws FormatException
            // for any other non-numeric text.
            if (qsAmplitudeHistogramChartCtrl.comboBoxIntervalNumber.Text == "")
                qsAmplitudeHistogramChartCtrl.comboBoxIntervalNumber.Text = "1024";
            histogramChartHelper1.SegmentIntervalNumber = Int32.Parse(qsAmplitudeHistogramChartCtrl.comboBoxIntervalNumber.Text);
            histogramChartHelper1.ShowPercentOnSecondaryYAxis = qsAmplitudeHistogramChartCtrl.checkBoxShowPercents.Checked;

            // The histogram is drawn into the "Default" series of chartAmplitudeHistogram from the
            // unfiltered amplitude series.
            histogramChartHelper1.CreateHistogram(chartAmplitudeHistogram,
                                                  chartAmplitude.Series["seriesAmplitude"], "Default",
                                                  MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                                                  HistogramChartHelper.HistogramType.Histogram, MainForm.QSMainForm);
        }

        /// <summary>
        /// Turning auto on forces fixed off; either way the Y scale is recomputed and shown in the
        /// text boxes, and when the axis actually moved the filters, intensity map, boundary labels
        /// and border lines are rebuilt. The histogram is refreshed every time.
        /// </summary>
        private void checkBoxAutoYScale_CheckedChanged(object sender, EventArgs e)
        {
            // SkipUpdate is raised while this handler changes checkBoxFixedYScale, so that box's
            // handler only syncs its flag and returns early instead of recomputing the scale too;
            // the previous value is restored afterwards.
            bool OldSkipUserUpdateFlag = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoYScale = checkBoxAutoYScale.Checked;
            if (autoYScale)
            {
                // Setting Checked fires checkBoxFixedYScale_CheckedChanged, which also writes
                // false into autoYFixedScale under the raised SkipUpdate.
                autoYFixedScale = checkBoxFixedYScale.Checked = false;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = OldSkipUserUpdateFlag;

            // If a caller had already raised SkipUpdate, this handler stops after syncing the
            // flags.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            // These hold the Y axis values before recalculation; comparing them afterwards decides
            // whether the dependent displays need rebuilding.
            double XminOld = chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
            double XmaxOld = chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
            double XintervalOld = chartAmplitude.ChartAreas["Default"].AxisY.Interval;

            Cursor.Current = Cursors.WaitCursor;

            // Manual scale controls and their labels are usable only while auto is off.
            textBorderlessButtonSetManualScale.Enabled =
            textBorderlessButtonYMax.Enabled =
            textBoxYMax.Enabled =
            textBorderlessButtonYMin.Enabled =
            textBoxYMin.Enabled =
            textBorderlessButtonYInterval.Enabled =
            textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

            // The same argument pattern, true followed by five false, is used by every Y scale
            // handler in this control.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(chartType,
                                                                              chartAmplitude,
                                                                              true, false,
                                                                              false, false, false, false);
            // In auto mode the recomputed axis becomes the new YAxis, including the log bounds
            // when the axis is logarithmic.
            if (autoYScale)
            {
                YAxis.Max = chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                YAxis.Min = chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                YAxis.Interval = chartAmplitude.ChartAreas["Default"].AxisY.Interval;

                if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    YAxis.MaxLog = chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                    YAxis.MinLog = chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                }
            }
            // Log axes keep separate MaxLog and MinLog values and no interval; after syncing, both
            // are floored at 1 and copied into Max and Min, so a MinLog of 0 becomes 1.
            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                    chartAmplitude.ChartAreas["Default"].AxisY,
                                    YAxis.MaxLog, YAxis.MinLog,
                                    ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog,
                                    out YAxis.MaxLog, out YAxis.MinLog);
                YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);
            }
            else
            {
                // Linear axes sync Max, Min and Interval together with their fixed counterparts
                // through ref and out parameters.
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                    chartAmplitude.ChartAreas["Default"].AxisY,
                                    YAxis.Max, YAxis.Min, YAxis.Interval,
                                    ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval,
                                    out YAxis.Max, out YAxis.Min, out YAxis.Interval);
            }
            // The text boxes always show the YAxis values for the current axis type.
            QSAxis.SetTextBoxAxisScaleInfo(chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                textBoxYMax, textBoxYMin, textBoxYInterval,
                                YAxis.Max, YAxis.Min, YAxis.Interval,
                                YAxis.MaxLog, YAxis.MinLog);
            // The filter, intensity map, boundary labels and border lines are rebuilt only when
            // min, max or interval changed; clearing IntensityMapSeriesExist makes the map be
            // built again for the new scale.
            if (XminOld != chartAmplitude.ChartAreas["Default"].AxisY.Minimum
                || XmaxOld != chartAmplitude.ChartAreas["Default"].AxisY.Maximum
                || XintervalOld != chartAmplitude.ChartAreas["Default"].AxisY.Interval)
            {
                IntensityMapSeriesExist = false;
                UpdateFilterChartSettings();

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(chartAmplitude, true);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(chartAmplitude,
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel]);
            }
            // The histogram is rebuilt and refiltered even when the amplitude axis did not move.
            UpdateAmplitudeChartSettings();
            qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
        }
        /// <summary>
        /// Mirror of the auto handler: checking fixed clears auto under the same SkipUpdate guard.
        /// Real work is done only when fixed ends up on and auto off; unchecking fixed just syncs
        /// the flag.
        /// </summary>
        private void checkBoxFixedYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool OldSkipUserUpdateFlag = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoYFixedScale = checkBoxFixedYScale.Checked;
            if (autoYFixedScale && autoYScale)
            {
                // Setting Checked fires checkBoxAutoYScale_CheckedChanged, which returns early
                // because SkipUpdate is raised here.
                checkBoxAutoYScale.Checked = autoYScale = false;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = OldSkipUserUpdateFlag;

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            if (autoYFixedScale && !autoYScale)
            {
                // Auto is known to be off here, so this enables every manual scale control.
                textBorderlessButtonSetManualScale.Enabled =
                textBorderlessButtonYMax.Enabled =
                textBoxYMax.Enabled =
                textBorderlessButtonYMin.Enabled =
                textBoxYMin.Enabled =
                textBorderlessButtonYInterval.Enabled =
                textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

                // Recomputes the axes with the same flags as the auto handler before the fixed
                // values are synced.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(chartType,
                    chartAmplitude, true, false, false, false, false, false);
                // Log and linear syncing follow the same rules as in
                // checkBoxAutoYScale_CheckedChanged, including the floor of 1 on the log bounds.
                if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                                chartAmplitude.ChartAreas["Default"].AxisY,
                                                YAxis.MaxLog, YAxis.MinLog,
                                                ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog,
                                                out YAxis.MaxLog, out YAxis.MinLog);
                    YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                    YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);
                }
                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                        chartAmplitude.ChartAreas["Default"].AxisY,
                                        YAxis.Max, YAxis.Min, YAxis.Interval,
                                        ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval,
                                        out YAxis.Max, out YAxis.Min, out YAxis.Interval);
                }
                QSAxis.SetTextBoxAxisScaleInfo(chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                    textBoxYMax, textBoxYMin, textBoxYInterval,
                                    YAxis.Max, YAxis.Min, YAxis.Interval,
                                    YAxis.MaxLog, YAxis.MinLog);

                // Unlike the auto handler, this writes YAxis straight back to the chart axis and
                // resets the histogram scale without rebuilding the filters or intensity map.
                QSAxis.UpdateAxis(chartAmplitude.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval,
                                                                     YAxis.MaxLog, YAxis.MinLog);
                QSAxis.FixForYAxisLogScaleBug(chartAmplitude.ChartAreas["Default"].AxisY);

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(chartAmplitude, true);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(chartAmplitude,
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel]);

                // Only the histogram scale is reset; its filters are not rebuilt on this path.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(chartAmplitudeHistogram);
            }
        }

        /// <summary>
        /// Applies the three manual scale text boxes to the Y axis. Bad input in any box restores
        /// the axis through SetChartAxisScale and stops; a valid but inverted range shows a
        /// message. UpdateFixedValues is true from the set button, so the entered values also
        /// become the fixed-scale values; showChartDisplay calls this with false to re-apply a
        /// manual scale.
        /// </summary>
        public void textBorderlessButtonSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            double tempNumber;

            Cursor.Current = Cursors.WaitCursor;

            // Starting from the stored scale means a rejected pair leaves YAxis unchanged.
            double NewMax = YAxis.Max;
            double NewMin = YAxis.Min;
            double NewInterval = YAxis.Interval;

            // Linear axes accept values from -UpperBoundMagnitudeValue to
            // UpperBoundMagnitudeValue; a log axis raises the lower limit to 1.
            double MinimumLimit = -MainForm.UpperBoundMagnitudeValue;

            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                MinimumLimit = 1;

            // Each box is checked against the same limits, with the matching YAxis default passed
            // along; the first box that fails stops the method.
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYMax, MinimumLimit, MainForm.UpperBoundMagnitudeValue, YAxis.MaxDefault, out NewMax))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartAmplitude.ChartAreas["Default"].AxisY);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYMin, MinimumLimit, MainForm.UpperBoundMagnitudeValue, YAxis.MinDefault, out NewMin))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartAmplitude.ChartAreas["Default"].AxisY);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYInterval, MinimumLimit, MainForm.UpperBoundMagnitudeValue, YAxis.IntervalDefault, out NewInterval))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartAmplitude.ChartAreas["Default"].AxisY);
                return;
            }

            // On a log axis the interval box is not applied and a non-positive max becomes 1.
            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                if (NewMax <= 0)
                    NewMax = 1;
                // A pair is stored only when min is below max; otherwise YAxis keeps its previous
                // values.
                if (NewMin < NewMax)
                {
                    YAxis.Max = NewMax;
                    YAxis.Min = NewMin;
                }
            }
            else
            {
                // On a linear axis the interval is stored together with the pair, and only when
                // the pair is valid.
                if (NewMin < NewMax)
                {
                    YAxis.Max = NewMax;
                    YAxis.Min = NewMin;
                    YAxis.Interval = NewInterval;
                }
            }
            // Because an inverted entry was not stored, this test looks at the stored values; when
            // it fails, a message is shown and the boxes are reset from the chart axis.
            if (YAxis.Max <= YAxis.Min)
            { // Y-axis max is less than min.
                // The upper value shown in the message is UpperBoundMagnitudeValue plus one.
                double endValue = MainForm.UpperBoundMagnitudeValue + 1;
                MessageBox.Show("Please make sure the Max is > the min and both are valid integers between 0 and " + endValue.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                // Non-positive stored values are replaced in their boxes by the axis values,
                // truncated to integers.
                if (YAxis.Min <= 0)
                    textBoxYMin.Text = ((int)chartAmplitude.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                if (YAxis.Max <= 0)
                    textBoxYMax.Text = ((int)chartAmplitude.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                // Then min is reset when it differs from the axis; otherwise max is reset.
                if (YAxis.Min != chartAmplitude.ChartAreas["Default"].AxisY.Minimum)
                    textBoxYMin.Text = ((int)chartAmplitude.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                else
                    textBoxYMax.Text = ((int)chartAmplitude.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                return;
            }

            // A non-positive interval becomes a fifth of the range, with 1e-10 as the floor; e.g.
            // range 0 to 20000 with interval 0 gives 4000.
            if (YAxis.Interval <= 0)
                YAxis.Interval = Math.Max(1e-10, (YAxis.Max - YAxis.Min) / 5.0);
            // The rounded interval is what the text box shows and, below, what the axis uses.
            tempNumber = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
            textBoxYInterval.Text = tempNumber.ToString("g7");
            // The range must hold between 1 and 50 intervals. Range 20000 with interval 4000 gives
            // 5 steps and is kept; with interval 100 it gives 200 steps, so the interval becomes
            // 20000 / 50 = 400.
            if ((YAxis.Max - YAxis.Min) / YAxis.Interval > 50 || (YAxis.Max - YAxis.Min) / YAxis.Interval < 1)
            {
                YAxis.Interval = Math.Max(1e-10, (YAxis.Max - YAxis.Min) / 50.0);
                // The replacement interval is also rounded to a whole number before it is shown.
                tempNumber = (int)Math.Round(MathHelper.RoundToSignificantFigures(YAxis.Interval, 5), MidpointRounding.AwayFromZero);
                textBoxYInterval.Text = tempNumber.ToString("g7");
            }
            // The axis uses the same rounded value that the text box now shows.
            YAxis.Interval = tempNumber;

            // Checks the manual values against this chart, then recalculates the axes with the
            // same flags used by the scale check boxes.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(chartType, chartAmplitude,
                                                                         YAxis.Max, YAxis.Min, YAxis.Interval,
                                                                         true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(chartType, chartAmplitude,
                                                                          true, false, false, false, false, false);

            // Only a press of the set button records the scale as the fixed scale.
            if (UpdateFixedValues)
            {
                QSAxis.SetFixedValues(checkBoxFixedYScale.Checked,
                                   chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                   YAxis.Max, YAxis.Min, YAxis.Interval,
                                   ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval,
                                   ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog);
            }

            // After recalculation YAxis is synced from the axis again, with the log bounds floored
            // at 1 as in the other scale paths.
            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                    chartAmplitude.ChartAreas["Default"].AxisY,
                                    YAxis.MaxLog, YAxis.MinLog,
                                    ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog,
                                    out YAxis.MaxLog, out YAxis.MinLog);
                YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                    chartAmplitude.ChartAreas["Default"].AxisY,
                                    YAxis.Max, YAxis.Min, YAxis.Interval,
                                    ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval,
                                    out YAxis.Max, out YAxis.Min, out YAxis.Interval);
            }
            QSAxis.SetTextBoxAxisScaleInfo(chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                textBoxYMax, textBoxYMin, textBoxYInterval,
                                YAxis.Max, YAxis.Min, YAxis.Interval,
                                YAxis.MaxLog, YAxis.MinLog);

            // Fixed values come back through out parameters, so all five are rewritten on every
            // call, with UpdateFixedValues passed along.
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedYScale.Checked,
                                   chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                   YAxis.Max, YAxis.Min, YAxis.Interval,
                                   YAxis.FixedMax, YAxis.FixedMin, YAxis.FixedInterval,
                                   YAxis.FixedMaxLog, YAxis.FixedMinLog,
                                   out YAxis.FixedMax, out YAxis.FixedMin, out YAxis.FixedInterval,
                                   out YAxis.FixedMaxLog, out YAxis.FixedMinLog);

            // Writes YAxis to the chart axis, then applies QSAxis.FixForYAxisLogScaleBug, as every
            // scale path here does after changing the Y axis.
            QSAxis.UpdateAxis(chartAmplitude.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval,
                                                                     YAxis.MaxLog, YAxis.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chartAmplitude.ChartAreas["Default"].AxisY);

            // The new scale invalidates the cached all-points map; filters, amplitude histogram,
            // histogram scale, histogram filters and intensity maps are rebuilt in that order.
            IntensityMapSeriesExist = false;
            UpdateFilterChartSettings();
            UpdateAmplitudeChartSettings();

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(chartAmplitudeHistogram);
            qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();

            CreateAmplitudeIntensity(checkBoxIntensity.Checked, chartAmplitude.Series["seriesAmplitude"],
                                     chartAmplitude.Series["seriesPosAmplitude"], chartAmplitude.Series["seriesNegAmplitude"], chartAmplitude.Series["seriesUnassignedAmplitude"]);

            // Boundary labels and well border lines are placed last, after the axis has its final
            // range.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(chartAmplitude, true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(chartAmplitude,
                MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel]);
        }

        /// <summary>
        /// The button path both applies the scale and records it as the fixed scale.
        /// </summary>
        private void textBorderlessButtonSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            textBorderlessButtonSetManualScale_CheckedChanged(true);
        }


        /// <summary>
        /// Copy and print pass this chart to the shared QSAnalyzeCharts helpers.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(chartAmplitude);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(chartAmplitude);
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // Zoom-out is handled by the analyze form, which also receives this control's zoom-out
            // button.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(chartAmplitude, buttonZoomOut);
        }

        /// <summary>
        /// Applies the threshold typed into textBoxThreshold. Input outside 0 to
        /// UpperBoundMagnitudeValue is rejected and the box shows the current threshold again;
        /// valid input becomes Threshold[channel] and is pushed to every selected well and to both
        /// charts.
        /// </summary>
        public void textButtonSetThreshold_CheckedChanged()
        {
            double tempNumber;

            if (!QSAnalyzeCharts.CheckScaleValue(textBoxThreshold, 0.0, MainForm.UpperBoundMagnitudeValue, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], out tempNumber,
                                                 false))
            {
                // On rejection the box shows the stored threshold as a rounded whole number, so
                // the typed text is discarded.
                textBoxThreshold.Text =
                    ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                return;
            }

            // Stored unrounded; only the text box shows the rounded form.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = tempNumber;

            textBoxThreshold.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(tempNumber, 5), MidpointRounding.AwayFromZero)).ToString("g7");
            // The threshold labels are refreshed from the newly stored value.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel,
                                                                        MainForm.QSMainForm.QSAnalyzeChartsForm1.
                                                                            Threshold[channel], true);

            // The selected wells receive the manual setting and the threshold before the filters
            // and threshold lines are rebuilt below.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(channel);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(channel);
            UpdateFilterChartSettings();
            qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
            UpdateThresholdLine();
            qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
            // Cursors on both charts are hidden once the new threshold is drawn.
            QSAnalyzeCharts.HideCursor(chartAmplitude);
            QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);

            // A single well recalculates with null; several wells pass the combined well. The same
            // choice closes every threshold path in this control.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
            }

            // After the recalculation the merged-well defaults and the well table are refreshed.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);

            chartAmplitude.Update();
            chartAmplitudeHistogram.Update();
            // Clears this channel's pending-change flag once the new threshold has been applied
            // everywhere.
            QSAnalyzeCharts.ThresholdChanged[channel] = false;
        }

        private void textButtonSetThreshold_CheckedChanged(object sender, EventArgs e)
        {
            // The event path delegates to the public overload, which other code can also call
            // directly.
            textButtonSetThreshold_CheckedChanged();
        }

        /// <summary>
        /// Syncs auto thresholding for this channel and enables the manual box and set button only
        /// when auto is off. When UpdateAnyway is false nothing else happens; the event path passes
        /// the check box's visibility, so a hidden check box only syncs state.
        /// </summary>
        public void checkBoxAutoThreshold_CheckedChanged(bool UpdateAnyway)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] = checkBoxAutoThreshold.Checked;
            // Invalidate then Update repaints the check box at once, before the longer work below.
            checkBoxAutoThreshold.Invalidate();
            checkBoxAutoThreshold.Update();

            textButtonSetThreshold.Enabled = !checkBoxAutoThreshold.Checked;
            textBoxThreshold.Enabled = !checkBoxAutoThreshold.Checked;

            if (!UpdateAnyway)
                return;

            // Both charts go into SET_THRESHOLD mode whichever way the box was set.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitude, MainForm.ChartSelectMode.SET_THRESHOLD);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitudeHistogram, MainForm.ChartSelectMode.SET_THRESHOLD);

            double currThreshold;
            double currConfidence;

            // When auto is on, the GUI's threshold and confidence are also kept as the auto
            // values; either way they become the current Threshold and ThresholdConfidence.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(channel, out currThreshold,
                                                                                      out currConfidence);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAuto[channel] = currThreshold;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAutoConfidence[channel] = currConfidence;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(channel, out currThreshold,
                                                                                  out currConfidence);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = currThreshold;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[channel] = currConfidence;

            // The selected well's threshold and confidence are read through out parameters into
            // the same locals.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                out currThreshold, out currConfidence,
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);

            // Per-well series are removed for max(selected wells, WellBoundaries + 1) slots: with
            // 3 wells selected and WellBoundaries 4, five slots are cleared.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                         MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

            MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                         MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

            // The wells receive the new setting before the split and lines are rebuilt.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(channel);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(channel);

            // In per-well mode with several wells the positive/negative split is redone without
            // intensity maps, before the general filter update.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                CreateAmplitudeSeriesPositivesAndNegatives(false);
            }
            // Both charts then refresh filters and threshold lines, followed by the threshold
            // labels.
            UpdateFilterChartSettings();
            qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
            UpdateThresholdLine();
            qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
            }
            else
            {
                // A null combined well is replaced with a new Well before the recalculation uses
                // it.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell == null)
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell = new Well();
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
            }
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();

            // RedrawCharts is off while the labels and the well table are refreshed, and on again
            // afterwards.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(chartAmplitude, false);
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = true;
            QSAnalyzeCharts.HideCursor(chartAmplitude);
            QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);
            chartAmplitude.Update();
            chartAmplitudeHistogram.Update();
        }

        public void checkBoxAutoThreshold_CheckedChanged(object sender, EventArgs e)
        {
            // A hidden check box only syncs the flags and enabled states.
            checkBoxAutoThreshold_CheckedChanged(checkBoxAutoThreshold.Visible);
        }

        /// <summary>
        /// Switches between one threshold for all selected wells and one per well, then runs the
        /// same threshold refresh as the auto threshold handler.
        /// </summary>
        public void checkBoxThresholdPerWell_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The form's flag is written only when it differs from the box.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] !=
                checkBoxThresholdPerWell.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] =
                    checkBoxThresholdPerWell.Checked;
            }

            // If the check box is hidden, only the flag is stored.
            if (!checkBoxThresholdPerWell.Visible)
                return;

            double currThreshold;
            double currConfidence;

            // When auto is on, the GUI values are kept as the auto threshold and confidence; in
            // both cases they become the current ones.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(channel, out currThreshold,
                                                                                      out currConfidence);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAuto[channel] = currThreshold;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAutoConfidence[channel] = currConfidence;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(channel, out currThreshold,
                                                                                  out currConfidence);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = currThreshold;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[channel] = currConfidence;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                out currThreshold, out currConfidence,
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(channel);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(channel);

            // Per-well mode with several wells rebuilds the per-well series; otherwise the
            // per-well threshold lines and strips are removed.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                CreateAmplitudeSeriesPositivesAndNegatives();
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                    Math.Max(
                             MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                             MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                    Math.Max(
                               MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                               MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

            }
            // Filters, lines and labels on both charts are refreshed in the same order as in the
            // auto threshold handler.
            UpdateFilterChartSettings();
            qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
            UpdateThresholdLine();
            qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
            }
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();

            // RedrawCharts is off only while labels and the well table are refreshed.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(chartAmplitude, false);
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = true;
            chartAmplitude.Update();
            chartAmplitudeHistogram.Update();
        }

        /// <summary>
        /// Switches the Y axis between log and linear from the stored YAxis values, without reading
        /// the data. Log needs a minimum of at least 1, so a Min of 0 becomes MinLog 1. Going back
        /// to linear, a Min of exactly 1 or 1e-10, the log floors used here, resets to 0.
        /// </summary>
        private void checkBoxLogScale_CheckedChanged()
        {
            double tempMin = 0;
            double tempMax = 0;
            double tempInterval = 0;

            YLog = checkBoxLogScale.Checked;

            if (!YLog)
            {
                if (YAxis.Min == 1 || YAxis.Min == 1E-10)
                {
                    YAxis.Min = 0;
                }
            }

            // Log takes Max as MaxLog and Min as MinLog, with any Min at or below 0 replaced by 1.
            if (YLog)
            {
                YAxis.MaxLog = YAxis.Max;
                if (YAxis.Min <= 0)
                    YAxis.MinLog = 1;
                else
                    YAxis.MinLog = YAxis.Min;
            }
            else
            {
                // Linear interval: a range of 10 or less gets interval 1, e.g. 0 to 8 gives 1; a
                // wider range gets its interval from CalculateAxisInfo.
                if (YAxis.Max - YAxis.Min <= 10)
                {
                    YAxis.Interval = 1;
                }
                else
                {
                    MainForm.CalculateAxisInfo(YAxis.Min, YAxis.Max, ref tempMin, ref tempMax, ref tempInterval, 10, true, false, 7);
                    YAxis.Interval = tempInterval;
                }
            }
            // The text boxes are refreshed before the axis itself is switched.
            QSAxis.SetTextBoxAxisScaleInfo(YLog, textBoxYMax, textBoxYMin, textBoxYInterval,
                                YAxis.Max, YAxis.Min, YAxis.Interval,
                                YAxis.MaxLog, YAxis.MinLog);

            // IsLogarithmic is assigned only when it differs from the box.
            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic != checkBoxLogScale.Checked)
                chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic = checkBoxLogScale.Checked;

            // On a log axis the interval is set to 0; Maximum is written both before and after
            // Minimum.
            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                chartAmplitude.ChartAreas["Default"].AxisY.Interval = 0;
                chartAmplitude.ChartAreas["Default"].AxisY.Maximum = YAxis.MaxLog;
                chartAmplitude.ChartAreas["Default"].AxisY.Minimum = YAxis.MinLog;
                chartAmplitude.ChartAreas["Default"].AxisY.Maximum = YAxis.MaxLog;
            }
            else
            {
                // A linear axis takes Max, Min and Interval straight from YAxis.
                chartAmplitude.ChartAreas["Default"].AxisY.Maximum = YAxis.Max;
                chartAmplitude.ChartAreas["Default"].AxisY.Minimum = YAxis.Min;
                chartAmplitude.ChartAreas["Default"].AxisY.Interval = YAxis.Interval;
            }
            // Tick settings follow the new axis type.
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chartAmplitude);

            // A linear minimum is rounded to a whole number and shown in the min box.
            if (!chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                double tempNumber = (int)Math.Round(MathHelper.RoundToSignificantFigures(chartAmplitude.ChartAreas["Default"].AxisY.Minimum, 5));
                chartAmplitude.ChartAreas["Default"].AxisY.Minimum = tempNumber;
                textBoxYMin.Text = tempNumber.ToString("g7");
            }
            else
            {
                // A log minimum stays fractional: a rounded 0 becomes 1, any other value is kept
                // at 1e-10 or above.
                double tempNumber = MathHelper.RoundToSignificantFigures(chartAmplitude.ChartAreas["Default"].AxisY.Minimum, 5);
                if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (tempNumber == 0)
                        tempNumber = Math.Max(1, tempNumber);
                    else
                        tempNumber = Math.Max(1E-10, tempNumber);
                }
                chartAmplitude.ChartAreas["Default"].AxisY.Minimum = tempNumber;
                textBoxYMin.Text = tempNumber.ToString("g7");
                if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // Every log interval is set to 0 so the chart places ticks, labels and grid
                    // lines itself.
                    chartAmplitude.ChartAreas["Default"].AxisY.Interval = 0;
                    chartAmplitude.ChartAreas["Default"].AxisY.LabelStyle.Interval = 0;
                    chartAmplitude.ChartAreas["Default"].AxisY.LabelStyle.IntervalOffset = 0;
                    chartAmplitude.ChartAreas["Default"].AxisY.MajorGrid.Interval = 0;
                    chartAmplitude.ChartAreas["Default"].AxisY.MajorTickMark.Interval = 0;
                }
            }

            // The log-scale fix runs after the axis values are final.
            QSAxis.FixForYAxisLogScaleBug(chartAmplitude.ChartAreas["Default"].AxisY);

            // The interval box and its label are hidden while the axis is logarithmic and shown
            // again for linear.
            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
        }

        private void checkBoxLogScale_CheckedChanged(object sender, EventArgs e)
        {
            // ResetCharts is raised while the axis type changes and lowered at the end.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;
            checkBoxLogScale_CheckedChanged();
            // With SkipUpdate raised, the handler returns right after the axis switch.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            // Log axes on either side get interval 0.
            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                chartAmplitude.ChartAreas["Default"].AxisY.Interval = 0;
            if (chartAmplitude.ChartAreas["Default"].AxisX.IsLogarithmic)
                chartAmplitude.ChartAreas["Default"].AxisX.Interval = 0;
            // The cached all-points map is dropped so the intensity maps are rebuilt for the new
            // axis type.
            IntensityMapSeriesExist = false;
            CreateAmplitudeIntensity(checkBoxIntensity.Checked, chartAmplitude.Series["seriesAmplitude"],
                                     chartAmplitude.Series["seriesPosAmplitude"],
                                     chartAmplitude.Series["seriesNegAmplitude"], chartAmplitude.Series["seriesUnassignedAmplitude"]);

            // The analyze form then redraws the whole display for the current chart type.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, true);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(chartAmplitude,
                MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel]);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = false;
        }

        private void checkBoxIntensity_CheckedChanged(object sender, EventArgs e)
        {
            // Invalidate and Update repaint the box at once; UpdateFilterChartSettings then
            // switches between the intensity map and the plain split.
            checkBoxIntensity.Invalidate();
            checkBoxIntensity.Update();
            UpdateFilterChartSettings();
            chartAmplitude.Update();
        }

        private void chart_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
            // Read by chart_MouseDown so a press that began on a scroll bar does not count as a
            // chart press.
            ScrollbarSelected = true;
            if (e.ButtonType == ScrollBarButtonType.ZoomReset)
            {
                // IsHandled stops the chart's default handling; both axes are reset here.
                e.IsHandled = true;
                chartAmplitude.ChartAreas["Default"].AxisX.ScaleView.ZoomReset();
                chartAmplitude.ChartAreas["Default"].AxisY.ScaleView.ZoomReset();
            }
        }

        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Pixel position of the press; GetXYValuesFromPixelCoordinates turns it into axis
            // values and reports whether it hit the plot.
            Point LocationPoint = new Point(e.X, e.Y);

            double XAxisValue;
            double YAxisValue;

            bool pointsMatch = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chartAmplitude, LocationPoint,out XAxisValue, out YAxisValue);

            // A press counts only if it maps to plot values and did not start on a scroll bar.
            if (pointsMatch && !ScrollbarSelected)
            {
                QSMouseDown = true;
                ScrollbarSelected = false;

                // Per-well mode: the press selects the well whose X range holds the clicked event.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] &&
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSingleSelectWell(chartAmplitude, channel, XAxisValue);

                    // With manual thresholding and DrawObjectCanvas.IsThreshold false, that well
                    // stops using the cluster algorithm.
                    if (!checkBoxAutoThreshold.Checked && !DrawObjectCanvas.IsThreshold)
                    {
                        int selectedWell = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel];
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWell].w.UseClusterAlgorithm[channel] = false;
                    }
                }
                else
                {
                    // Shared threshold with several wells: a press turns off the cluster algorithm
                    // for every selected well.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        for (int k = 0; k < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; k++)
                        {
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[k].w.UseClusterAlgorithm[channel] = false;
                        }
                    }
                }
            }
            else
            {
                // A press outside the plot or on a scroll bar clears both flags and sets
                // SkipChartUpdate, which chart_MouseUp checks.
                ScrollbarSelected = false;
                QSMouseDown = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return;
            }

            // The chart's mode follows the auto threshold box: manual allows threshold setting,
            // auto sets mode NONE.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] = checkBoxAutoThreshold.Checked;

            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitude, MainForm.ChartSelectMode.SET_THRESHOLD);
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitude, MainForm.ChartSelectMode.NONE);
            }

            // Calling MouseMove now places the cursor at the press point at once.
            chart_MouseMove(sender, e);
        }

        /// <summary>
        /// While pressed, the cursor follows the mouse on this chart and the histogram's cursor
        /// follows through UpdateCursor.
        /// </summary>
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (QSMouseDown)
            {
                Point LocationPoint = new Point(e.X, e.Y);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chartAmplitude, LocationPoint);
                qsAmplitudeHistogramChartCtrl.UpdateCursor();
            }
        }

        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            // Any release ends scroll bar tracking.
            ScrollbarSelected = false;

            // A release without a valid press only hides both cursors and shows the zoom-out
            // buttons.
            if (!QSMouseDown)
            {
                QSAnalyzeCharts.HideCursor(chartAmplitude);
                QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                return;
            }

            QSMouseDown = false;

            QSAnalyzeCharts.HideCursor(chartAmplitude);
            QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);

            Cursor.Current = Cursors.WaitCursor;
            GC.Collect();

            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate)
            {
                Point LocationPoint = new Point(e.X, e.Y);

                // A threshold drag applies in SET_THRESHOLD mode unless the chart type is
                // FAM_VERSUS_VIC; in ZOOM_IN mode only the boundary labels are repositioned.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD && MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    double tempNumber = 0;
                    // UpdateTargetThresholdChart returns the new threshold through tempNumber,
                    // using the release point and the amplitude point count.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateTargetThresholdChart(chartAmplitude,
                        "seriesThreshold", ref tempNumber, LocationPoint,
                        chartAmplitude.Series["seriesAmplitude"].Points.Count);

                    // The value is clamped to 0 to 32767: a drag to 40000 stores 32767, a drag
                    // below 0 stores 0.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = Math.Max(Math.Min(32767, tempNumber),
                                                                                            0);

                    double currThreshold;
                    double currConfidence;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                        out currThreshold, out currConfidence,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);

                    // The selected wells take the new threshold before the split and lines are
                    // rebuilt.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(channel);

                    UpdateFilterChartSettings();
                    qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
                    // The positive/negative split is redone without intensity maps after the
                    // filter updates.
                    CreateAmplitudeSeriesPositivesAndNegatives(false);

                    UpdateThresholdLine();
                    qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel,
                                                                                MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);

                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
                    }
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();

                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                    chartAmplitude.Update();
                    chartAmplitudeHistogram.Update();
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.ZOOM_IN)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(chartAmplitude, false);
                }
            }
            // Zoom-out buttons are shown again after every valid release.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            // SkipChartUpdate is cleared after every valid release.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
        }

        private void chart_SizeChanged(object sender, EventArgs e)
        {
            // Titles are adjusted on resize only at run time, not in the designer.
            if (!DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chartAmplitude);
            }
        }


        /// <summary>
        /// Gives the X (event number) range of well index on this chart. In per-well mode with
        /// several wells, the first well starts at the axis minimum and the last ends at the axis
        /// maximum; other wells keep the range from DetermineSelectedWellRange. Otherwise every
        /// index gets the full axis range. E.g. with 3 wells, index 0 gets AxisX.Minimum as xMin
        /// and index 2 gets AxisX.Maximum as xMax.
        /// </summary>
        public void GetAmplitudeRange(int index, out double xMin, out double xMax)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(channel, index, out xMin, out xMax);

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (index == 0)
                {
                    xMin = chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                }
                if (index >= MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1)
                {
                    xMax = chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
                }
            }
            else
            {
                xMin = chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                xMax = chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
            }
        }

        /// <summary>
        /// Acts only in SET_THRESHOLD mode: the cursor is placed at the threshold height, centred
        /// horizontally on the selected well's range in per-well mode or on the whole X axis
        /// otherwise; a range of 1000 to 3000 centres it at 2000.
        /// </summary>
        public void UpdateCursor()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD)
            {
                double xMin, xMax;
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel]
                    && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    GetAmplitudeRange(MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel],
                                      out xMin, out xMax);
                    chartAmplitude.ChartAreas["Default"].CursorX.SetCursorPosition((xMin + xMax)/2);
                }
                else
                {
                    chartAmplitude.ChartAreas["Default"].CursorX.SetCursorPosition((chartAmplitude.ChartAreas["Default"].AxisX.Minimum + chartAmplitude.ChartAreas["Default"].AxisX.Maximum) / 2);
                }
                chartAmplitude.ChartAreas["Default"].CursorY.SetCursorPosition(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);
            }
        }

// ReSharper disable InconsistentNaming
        public void CreateStripLine(QSChart chart, bool singleSelectThresholding, int singleSelectThresholdingWell, int WellBoundaries)
        // ReSharper restore InconsistentNaming
        {
            // Draws threshold strips on chart. Per-well mode with several wells refills each
            // seriesThresholdStrip series with a line at that well's threshold and disables it
            // when the threshold is zero. Otherwise a single StripLine band is built from well 0's
            // threshold.
            double xMin = 0;
            double xMax = 0;
            double tempThreshold = 0;
            double tempConfidence = 0;
            int i = 0;
            string MyThresholdStripSeries;

            if (singleSelectThresholding && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Old per-well strips are removed for max(selected wells, WellBoundaries + 1)
                // slots before refilling.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chart,
                    Math.Max(
                             MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                             WellBoundaries + 1));

                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    // Ranges and thresholds are read only for chartAmplitude; for any other chart
                    // they stay 0, so every strip is disabled.
                    if (chart == chartAmplitude)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[channel] ==
                            Well.Type_NotUsed) continue;
                        GetAmplitudeRange(i, out xMin, out xMax);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                            out tempThreshold, out tempConfidence, i);
                    }

                    MyThresholdStripSeries = "seriesThresholdStrip" + i;
                    if (chart.Series.IndexOf(MyThresholdStripSeries) >= 0)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chart.Series[MyThresholdStripSeries].Points);
                        if (tempThreshold != 0)
                        {
                            chart.Series[MyThresholdStripSeries].Enabled = true;
                            // The line runs from xMin to 0.0001 short of xMax at the well's
                            // threshold.
                            chart.Series[MyThresholdStripSeries].Points.AddXY(xMin, tempThreshold);
                            chart.Series[MyThresholdStripSeries].Points.AddXY(xMax - 0.0001, tempThreshold);
                        }
                        else
                        {
                            chart.Series[MyThresholdStripSeries].Enabled = false;
                        }
                    }
                }
                return;
            }
            // Outside per-well mode, well 0 (i is still 0) supplies the range and threshold; if
            // well 0 is not used on this channel the chart is left untouched.
            if (chart == chartAmplitude)
            {
                if (
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[channel] ==
                    Well.Type_NotUsed)
                    return;
                GetAmplitudeRange(i, out xMin, out xMax);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                                                                                              out tempThreshold, out tempConfidence, i);
            }

            //Single Selected Well

            StripLine tempStripLine = new StripLine();
            // Same band colour as in UpdateFilterChartSettings.
            tempStripLine.BackColor = Color.FromArgb(60, 241, 185, 168);
            tempStripLine.IntervalOffset = tempThreshold;
            tempStripLine.StripWidth = Math.Max(chart.ChartAreas["Default"].AxisX.Minimum, Math.Max(0, chart.ChartAreas["Default"].AxisX.Maximum));

            chart.ChartAreas["Default"].AxisY.StripLines.Clear();
            chart.ChartAreas["Default"].AxisX.StripLines.Clear();
            // The band is added only on a linear axis; as in UpdateFilterChartSettings, the two
            // assignments after Add change the added strip so it spans 0 up to the threshold.
            if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                chart.ChartAreas["Default"].AxisY.StripLines.Add(tempStripLine);
            }
            tempStripLine.IntervalOffset = 0;
            tempStripLine.StripWidth = Math.Max(chart.ChartAreas["Default"].AxisY.Minimum, Math.Max(0, tempThreshold));
        }

// ReSharper disable InconsistentNaming
        public void CreateAmplitudeSeriesPositivesAndNegatives(bool updateIntensityMap = true)
// ReSharper restore InconsistentNaming
        {
            // Acts only when per-well thresholding is on with several wells. It removes old
            // per-well threshold series, redraws each used well's strip and line and, unless
            // intensity is shown, sorts seriesAmplitude points into positive and negative by each
            // well's own threshold.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                double xMin, xMax;
                double tempThreshold = 0;
                double tempConfidence = 0;
                // Series indices are looked up once and reused in the point loops below.
                int seriesId = chartAmplitude.Series.IndexOf("seriesAmplitude");
                int posSeriesId = chartAmplitude.Series.IndexOf("seriesPosAmplitude");
                int negSeriesId = chartAmplitude.Series.IndexOf("seriesNegAmplitude");
                int unassignedSeriesId = chartAmplitude.Series.IndexOf("seriesUnassignedAmplitude");

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                    Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                             MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                    Math.Max(
                             MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                             MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

                int i, size;
                for (int r = 0; r < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; r++)
                {
                    // Wells not used on this channel get no strip, no line and no points.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.AssayType[channel] ==
                        Well.Type_NotUsed)
                        continue;

                    GetAmplitudeRange(r, out xMin, out xMax);

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                        out tempThreshold, out tempConfidence, r);

                    string thresholdSeries = "seriesThreshold" + r;
                    string myThresholdStripSeries = "seriesThresholdStrip" + r;

                    if (chartAmplitude.Series.IndexOf(myThresholdStripSeries) >= 0)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series[myThresholdStripSeries].Points);
                        // A strip is drawn only for a non-zero threshold on a linear axis.
                        if (tempThreshold != 0)
                        {
                            if (!chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                chartAmplitude.Series[myThresholdStripSeries].Enabled = true;
                                chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMin, tempThreshold);
                                chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMax - 0.0001, tempThreshold);
                            }
                            else
                            {
                                chartAmplitude.Series[myThresholdStripSeries].Enabled = false;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series[myThresholdStripSeries].Enabled = false;
                        }
                    }

                    if (chartAmplitude.Series.IndexOf(thresholdSeries) >= 0)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series[thresholdSeries].Points);
                        // The threshold line spans the well's range, ending 0.0001 short of xMax.
                        chartAmplitude.Series[thresholdSeries].Points.AddXY(xMin, tempThreshold);
                        chartAmplitude.Series[thresholdSeries].Points.AddXY(xMax - 0.0001, tempThreshold);

                        // Line colour: wells using the cluster algorithm get a transparent line;
                        // otherwise the auto colour when the drawn threshold and the well's stored
                        // Threshold round to the same whole number, else the manual colour.
                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.UseClusterAlgorithm[channel])
                        {
                            if ((int)Math.Round(MathHelper.RoundToSignificantFigures(tempThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Threshold[channel], 5), MidpointRounding.AwayFromZero))
                            {
                                chartAmplitude.Series[thresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                            {
                                chartAmplitude.Series[thresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series[thresholdSeries].Color = Color.Transparent;
                        }
                    }
                }
                // A point belongs to well r when xMin < X ≤ xMax and is positive when its first Y
                // value exceeds the well's threshold: with xMin 100, xMax 200 and threshold 3000,
                // a point at X 200, Y 3000 is negative, while one at X 100 is not taken for this
                // well.
                if (!checkBoxIntensity.Checked) // if showing cluster maps do not update 
                {
                    for (int r = 0; r < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; r++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.AssayType[channel] ==
                            Well.Type_NotUsed)
                            continue;

                        GetAmplitudeRange(r, out xMin, out xMax);

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                            out tempThreshold, out tempConfidence, r);

                        size = chartAmplitude.Series[seriesId].Points.Count;
                        for (i = 0; i < size; i++)
                        {
                            if (chartAmplitude.Series[seriesId].Points[i].XValue > xMin &&
                                chartAmplitude.Series[seriesId].Points[i].XValue <= xMax)
                            {
                                if (chartAmplitude.Series[seriesId].Points[i].YValues[0] > tempThreshold)
                                {
                                    chartAmplitude.Series[posSeriesId].Points.Add(chartAmplitude.Series[seriesId].
                                                                                      Points[i]);
                                }
                                else
                                {
                                    chartAmplitude.Series[negSeriesId].Points.Add(chartAmplitude.Series[seriesId].
                                                                                      Points[i]);
                                }
                            }
                        }
                    }
                    // New points invalidate every cached intensity map.
                    ResetIntensityMapSeries();
                }
                // The intensity step runs on all four series, including unassigned.
                if (updateIntensityMap)
                {
                    CreateAmplitudeIntensity(checkBoxIntensity.Checked, chartAmplitude.Series[seriesId], chartAmplitude.Series[posSeriesId],
                                         chartAmplitude.Series[negSeriesId], chartAmplitude.Series[unassignedSeriesId]);
                }
            }
        }

        /// <summary>
        /// Forces each intensity map to be rebuilt on the next CreateAmplitudeIntensity call.
        /// </summary>
        public void ResetIntensityMapSeries()
        {
            IntensityMapSeriesExist = false;
            IntensityMapSeriesPosExist = false;
            IntensityMapSeriesNegExist = false;
            IntensityMapSeriesUnassignedExist = false;
        }

        /// <summary>
        /// Chooses what is drawn. With showIntensity false the plain positive, negative and
        /// unassigned series show; with showIntensity true one all-points intensity map is shown;
        /// with ShowAllIntensityClusters true separate maps for positive, negative and unassigned
        /// points are shown. Each map is built by CreateAllPointsIntensityMap only while its
        /// exists-flag is false, and the flag is set only when that call returns true.
        /// </summary>
        public void CreateAmplitudeIntensity(bool showIntensity, Series series, Series seriesPos, Series seriesNeg, Series seriesUnassigned, bool ShowAllIntensityClusters = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The raw amplitude series is never drawn directly.
            series.Enabled = false;
            MainForm.AnalyzeSeriesType Channel = (MainForm.AnalyzeSeriesType)channel;
            // The plain series show only when neither intensity option is set.
            bool show = (!showIntensity && !ShowAllIntensityClusters);
            seriesPos.Enabled = show;
            seriesNeg.Enabled = show;
            seriesUnassigned.Enabled = show;
            // IntensityColor picks the all-points map; ShowAllIntensityClusters overrides it, e.g.
            // both arguments true give the cluster maps.
            bool IntensityColor = showIntensity;
            if (ShowAllIntensityClusters)
                IntensityColor = false;
            if (showIntensity)
            {
                if (IntensityColor)
                {
                    if (IntensityMapSeriesExist)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, Channel, IntensityColor);
                    }
                    else
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartAmplitude, series, Channel, chartAmplitudeHistogram.Series["Default"]))
                            IntensityMapSeriesExist = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, Channel, IntensityColor);
                    }
                }
                else
                {
                    // For reaction maps, ClusterMapCalculationCheck runs before the cluster maps
                    // and SkipReclustering is set after them.
                    if (DrawObjectCanvas.IsReactionMap)
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ClusterMapCalculationCheck(chartAmplitude);
                    MainForm.AnalyzeSeriesType tempType = MainForm.AnalyzeSeriesType.FAM_POS;
                    // Channel 0 uses the FAM types and channel 1 the VIC types for each cluster
                    // map.
                    if (channel == 0)
                    {
                        tempType = MainForm.AnalyzeSeriesType.FAM_POS;
                    }
                    else
                    {
                        tempType = MainForm.AnalyzeSeriesType.VIC_POS;
                    }
                    if (IntensityMapSeriesPosExist)
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, seriesPos, tempType, ShowAllIntensityClusters);
                    else
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartAmplitude, seriesPos, tempType, chartAmplitudeHistogram.Series["Default"]))
                            IntensityMapSeriesPosExist = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, seriesPos, tempType, ShowAllIntensityClusters);
                    }

                    if (channel == 0)
                    {
                        tempType = MainForm.AnalyzeSeriesType.FAM_NEG;
                    }
                    else if (channel == 1)
                    {
                        tempType = MainForm.AnalyzeSeriesType.VIC_NEG;
                    }
                    if (IntensityMapSeriesNegExist)
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, seriesNeg, tempType,
                                                                                  ShowAllIntensityClusters);
                    else
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartAmplitude, seriesNeg, tempType, chartAmplitudeHistogram.Series["Default"]))
                            IntensityMapSeriesNegExist = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, seriesNeg, tempType,
                            ShowAllIntensityClusters);
                    }

                    if (channel == 0)
                    {
                        tempType = MainForm.AnalyzeSeriesType.FAM_UNASSIGNED;
                    }
                    else if (channel == 1)
                    {
                        tempType = MainForm.AnalyzeSeriesType.VIC_UNASSIGNED;
                    }
                    if (IntensityMapSeriesUnassignedExist)
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, seriesUnassigned, tempType,
                                                                                      ShowAllIntensityClusters);
                    else
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartAmplitude, seriesUnassigned, tempType, chartAmplitudeHistogram.Series["Default"]))
                            IntensityMapSeriesUnassignedExist = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, seriesUnassigned, tempType,
                            ShowAllIntensityClusters);
                    }
                    if (DrawObjectCanvas.IsReactionMap)
                        QSAnalyzeCharts.SkipReclustering = true;
                }
                // Well border lines are reordered after any intensity map is shown.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(chartAmplitude,
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel]);
            }
            else
            {

                // With intensity off, the all-points map is still made if missing and then shown
                // or hidden with false; positive and negative are re-enabled, while unassigned
                // keeps the value set above.
                if (IntensityMapSeriesExist)
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, Channel, showIntensity);
                else
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartAmplitude, series, Channel, chartAmplitudeHistogram.Series["Default"]))
                        IntensityMapSeriesExist = true;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, Channel, showIntensity);
                }
                seriesPos.Enabled = true;
                seriesNeg.Enabled = true;
            }
        }

        /// <summary>
        /// Enables each selected well's strip only when its threshold is non-zero, the Y axis is
        /// linear and the well does not use the cluster algorithm, so strips disappear whenever the
        /// axis turns logarithmic. For any chart other than chartAmplitude the threshold stays 0
        /// and every existing strip is disabled.
        /// </summary>
        public void CorrectScaleStripThresholds(Chart chart)
        {
            double xMin = 0;
            double xMax = 0;
            double tempThreshold = 0;
            double tempConfidence = 0;
            int i = 0;
            string myThresholdStripSeries;

            for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                if (chart == chartAmplitude)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[channel] ==
                        Well.Type_NotUsed) continue;
                    GetAmplitudeRange(i, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                                                                                              out tempThreshold, out tempConfidence, i);
                }

                myThresholdStripSeries = "seriesThresholdStrip" + i;
                if (chart.Series.IndexOf(myThresholdStripSeries) >= 0)
                {
                    // Existing strips are only enabled or disabled here; their points are left as
                    // they are.
                    if (tempThreshold != 0)
                    {
                        if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic && !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseClusterAlgorithm[channel])
                        {
                            chart.Series[myThresholdStripSeries].Enabled = true;
                        }
                        else
                        {
                            chart.Series[myThresholdStripSeries].Enabled = false;
                        }
                    }
                    else
                    {
                        chart.Series[myThresholdStripSeries].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Full refresh for the FAM, VIC and FAM_VIC chart types; any other type does nothing. It
        /// recomputes the Y scale, hides the other chart panels, redraws thresholds and boundary
        /// colours, syncs the auto threshold box and chart mode, then re-applies a log or manual
        /// scale and refreshes the histogram.
        /// </summary>
        public void showChartDisplay()
        {
            double Xmax;
            double Xmin;
            double maxValue;
            double minValue;
            bool ForceUpdate;
            double iWellCount;
            double thresholdValue;
            double tempConfidence;
            string myThresholdSeries;

            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                case MainForm.ChartType.FAM:
                case MainForm.ChartType.VIC:

                    // Auto and fixed scales start from the data: YAxis is zeroed, GetMinMaxValues
                    // supplies the range, interval and well count, and
                    // SetScatterChartScalesAndInterval applies them. Only auto copies the result
                    // back into YAxis.
                    if (autoYScale || autoYFixedScale)
                    {
                        YAxis.Max = 0;
                        YAxis.Min = 0;
                        YAxis.Interval = 0;

                        maxValue = 0;
                        minValue = 0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chartAmplitude,out minValue, out maxValue,
                        out YAxis.Interval, out iWellCount);
                        QSAnalyzeCharts.SetScatterChartScalesAndInterval(chartAmplitude, minValue, maxValue,
                        YAxis.Interval, iWellCount);

                        if (autoYScale)
                        {
                            YAxis.Max = chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                            YAxis.Min = chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                            YAxis.Interval = chartAmplitude.ChartAreas["Default"].AxisY.Interval;

                            if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                YAxis.MaxLog = chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                                YAxis.MinLog = chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                            }
                        }
                    }


                    ForceUpdate = false;
                    if (ForceUpdate)
                    {
                        QSAxis.SetFixedValues(checkBoxFixedYScale.Checked,
                                           chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                           YAxis.Max, YAxis.Min, YAxis.Interval,
                                           ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval,
                                           ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog);
                    }

                    // Log: MaxLog 0 and MinLog -1 are passed in before syncing, then both are
                    // floored at 1.
                    if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        YAxis.MaxLog = 0;
                        YAxis.MinLog = -1;
                        QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                            chartAmplitude.ChartAreas["Default"].AxisY,
                                            YAxis.MaxLog, YAxis.MinLog,
                                            ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog,
                                            out YAxis.MaxLog, out YAxis.MinLog);
                        YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                        YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);

                        // The axis minimum is raised to 1 if it is below, and when max is not
                        // above min it becomes ten times min, so 1 and 1 become 1 and 10.
                        if (YAxis.MinLog < 1 || chartAmplitude.ChartAreas["Default"].AxisY.Minimum < 1)
                        {
                            YAxis.MinLog = 1;
                            chartAmplitude.ChartAreas["Default"].AxisY.Minimum = 1;
                        }

                        if (YAxis.MaxLog <= YAxis.MinLog || chartAmplitude.ChartAreas["Default"].AxisY.Maximum <= chartAmplitude.ChartAreas["Default"].AxisY.Minimum)
                        {
                            YAxis.MaxLog = YAxis.MinLog*10;
                            chartAmplitude.ChartAreas["Default"].AxisY.Maximum = chartAmplitude.ChartAreas["Default"].AxisY.Minimum * 10;
                        }
                    }
                    else
                    {
                        // Linear: YAxis is zeroed before SetAxisScaleInfoLinear writes it.
                        YAxis.Max = 0;
                        YAxis.Min = 0;
                        YAxis.Interval = 0;
                        QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                                            chartAmplitude.ChartAreas["Default"].AxisY,
                                            YAxis.Max, YAxis.Min, YAxis.Interval,
                                            ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval,
                                            out YAxis.Max, out YAxis.Min, out YAxis.Interval);
                    }
                    // Text boxes, fixed values and the chart axis are then synced in the same
                    // order as in the manual scale path.
                    QSAxis.SetTextBoxAxisScaleInfo(chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                        textBoxYMax, textBoxYMin, textBoxYInterval,
                                        YAxis.Max, YAxis.Min, YAxis.Interval,
                                        YAxis.MaxLog, YAxis.MinLog);

                    QSAxis.SetFixedAxisScaleInfo(ForceUpdate, checkBoxFixedYScale.Checked,
                                       chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic,
                                       YAxis.Max, YAxis.Min, YAxis.Interval,
                                       YAxis.FixedMax, YAxis.FixedMin, YAxis.FixedInterval,
                                       YAxis.FixedMaxLog, YAxis.FixedMinLog,
                                       out YAxis.FixedMax, out YAxis.FixedMin, out YAxis.FixedInterval,
                                       out YAxis.FixedMaxLog, out YAxis.FixedMinLog);

                    QSAxis.UpdateAxis(chartAmplitude.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval,
                                                                         YAxis.MaxLog, YAxis.MinLog);
                    QSAxis.FixForYAxisLogScaleBug(chartAmplitude.ChartAreas["Default"].AxisY);


                    // Every chart panel is hidden here, this control included; the reaction-map
                    // block at the end can show it again.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Dock = DockStyle.Fill;
                    Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.Visible =
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.Visible =
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.Visible =
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.Visible =
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

                    // The large-chart switch in the table is enabled for these chart types.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Enabled = true;

                    Xmax = -10000000;
                    Xmin = 10000000;
                    double TotalDroplets = -10000000;
                    double TotalDropletsMax = 10000000;
                    int wellCount = 0;

                    QSAnalyzeCharts.CalculateMinMaxValuesForSelectedWells(ref TotalDroplets, ref TotalDropletsMax, ref Xmax,
                        ref Xmin, ref wellCount,false);

                    // wellCount, filled by ref, decides whether the threshold and quality panels
                    // appear and the axis titles are set.
                    if (wellCount > 0)
                    {
                        panelThreshold.Visible = true;
                        panelDataQuality.Visible = true;
                        qsAmplitudeHistogramChartCtrl.checkBoxLogScale.Visible = true;

                        chartAmplitude.ChartAreas["Default"].AxisX.Title = "Event Number";
                        // The Y title uses this channel's name from the analyze form.
                        chartAmplitude.ChartAreas["Default"].AxisY.Title = MainForm.QSMainForm.QSAnalyzeChartsForm1.ChannelName[channel] + " Amplitude";
                    }

                    // A shared threshold over several wells does not use per-well series, so they
                    // are removed.
                    if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                            Math.Max(
                                     MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                                     MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                            Math.Max(
                                       MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                                       MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));
                    }

                    UpdateThresholdLine();

                    // Threshold and ThresholdConfidence first take the selected well's values.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                       out thresholdValue, out tempConfidence, MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = thresholdValue;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[channel] = tempConfidence;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel,
                                                                                MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);


                    int j, boundaryLocation;
                    // Each boundary series is drawn semi-transparent yellow, and the threshold
                    // line of the well at that boundary is coloured as in
                    // CreateAmplitudeSeriesPositivesAndNegatives.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel] != null)
                    {
                        for (j = 0; j < MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel].Count; j++)
                        {
                            myThresholdSeries = "seriesBoundary" + j;
                            if (chartAmplitude.Series.IndexOf(myThresholdSeries) >= 0)
                            {
                                chartAmplitude.Series[myThresholdSeries].Color = Color.FromArgb(127, 255, 255, 0);
                            }

                            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellFromBoundaryPosition(channel,
                                Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel][j]),out boundaryLocation);

                            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                                                                                                          out thresholdValue,
                                                                                                          out tempConfidence,
                                                                                                          boundaryLocation);
                            // Threshold and ThresholdConfidence are rewritten for each boundary,
                            // so after the loop they hold the values of the well at the last
                            // boundary.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = thresholdValue;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[channel] = tempConfidence;

                            myThresholdSeries = "seriesThreshold" + boundaryLocation;

                            if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[boundaryLocation].w.UseClusterAlgorithm[channel])
                            {
                                if ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[boundaryLocation].w.Threshold[channel], 5), MidpointRounding.AwayFromZero))
                                {
                                    chartAmplitude.Series[myThresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                                }
                                else
                                {
                                    chartAmplitude.Series[myThresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                                }
                            }
                            else
                            {
                                chartAmplitude.Series[myThresholdSeries].Color = Color.Transparent;
                            }
                        }
                    }

                    QSAxis.FixForYAxisLogScaleBug(chartAmplitude.ChartAreas["Default"].AxisY);

                    // Both charts are zoomed out before the mode is set.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(chartAmplitude, buttonZoomOut);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(chartAmplitudeHistogram, qsAmplitudeHistogramChartCtrl.buttonZoomOut);

                    // Setting Checked fires checkBoxAutoThreshold_CheckedChanged when the form's
                    // value differs from the box.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] != checkBoxAutoThreshold.Checked)
                    {
                        checkBoxAutoThreshold.Checked = MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel];
                    }
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] = checkBoxAutoThreshold.Checked;

                    // Manual thresholding puts both charts in SET_THRESHOLD mode; auto puts them
                    // in ZOOM_IN.
                    if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitude, MainForm.ChartSelectMode.SET_THRESHOLD);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitudeHistogram, MainForm.ChartSelectMode.SET_THRESHOLD);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitude, MainForm.ChartSelectMode.ZOOM_IN);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitudeHistogram, MainForm.ChartSelectMode.ZOOM_IN);
                    }

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);

                    // A log axis is re-synced through the log handler and loses any StripLine
                    // band.
                    if (chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxLogScale_CheckedChanged();
                        chartAmplitude.ChartAreas["Default"].AxisY.StripLines.Clear();
                    }

                    // Strips are checked against the axis type again after any log switch.
                    CorrectScaleStripThresholds(chartAmplitude);

                    QSAxis.FixForYAxisLogScaleBug(chartAmplitude.ChartAreas["Default"].AxisY);

                    //Histogram chart
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(chartAmplitudeHistogram);
                    qsAmplitudeHistogramChartCtrl.UpdateThresholdLine();
                    chartAmplitudeHistogram.Update();

                    // A manual scale sets X from 0 to the current maximum and re-applies the text
                    // box values without recording them as fixed.
                    if (!autoYScale)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetXMinMaxIncForChart(chartAmplitude, 0, chartAmplitude.ChartAreas["Default"].AxisX.Maximum);
                        textBorderlessButtonSetManualScale_CheckedChanged();
                    }

                    chartAmplitude.Update();

                    QSAnalyzeCharts.HideCursor(chartAmplitude);
                    QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Update();

                    // For a reaction map, when ShowAnalyzeDisplayMethodCalled is false, the panel
                    // and this control are made visible again and SetDisplay redraws this channel.
                    if (!MainForm.QSMainForm.ShowAnalyzeDisplayMethodCalled)
                    {
                        if (DrawObjectCanvas.IsReactionMap)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = false;
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = true;
                            }
                            SetDisplay(channel);
                            if (!Visible)
                                Visible = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws this channel's threshold. Per-well mode with several wells draws the selected
        /// well's line and strip and hides the shared seriesThreshold; otherwise seriesThreshold
        /// spans the whole X axis at Threshold[channel]. Both paths finish by checking strips
        /// against the axis type and setting label formats.
        /// </summary>
        public void UpdateThresholdLine()
        {
            // Axis values are checked for NaN before any range is read.
            QSAnalyzeCharts.checkAxisForNaN(chartAmplitude);
            bool autoThreshold = false;
            int SingleSelectIndex = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel];
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                string myThresholdStripSeries = "seriesThresholdStrip" + SingleSelectIndex;
                string myThresholdSeries = "seriesThreshold" + SingleSelectIndex;
                double xMin, xMax;
                double tempThreshold, tempConfidence;
                GetRange(SingleSelectIndex, out xMin, out xMax);
                // An empty range, xMin equal to xMax, returns at once if any well has good
                // droplets; otherwise the X axis becomes 0 to 10 in steps of 2 and the selected
                // slot gets a strip and line at 0.
                if (xMin == xMax)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets > 0)
                        return;
                    chartAmplitude.ChartAreas["Default"].AxisX.Minimum = 0;
                    chartAmplitude.ChartAreas["Default"].AxisX.Maximum = 10;
                    chartAmplitude.ChartAreas["Default"].AxisX.Interval = 2;
                    xMin = chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                    xMax = (chartAmplitude.ChartAreas["Default"].AxisX.Maximum - 0.0001);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellThresholdStrip(chartAmplitude, myThresholdStripSeries,
                        chartAmplitude.ChartAreas["Default"].AxisX.Minimum,
                        chartAmplitude.ChartAreas["Default"].AxisX.Maximum, 0,
                                                 chartAmplitude.ChartAreas["Default"].AxisX);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellThreshold(chartAmplitude, myThresholdSeries,
                        chartAmplitude.ChartAreas["Default"].AxisX.Minimum,
                        chartAmplitude.ChartAreas["Default"].AxisX.Maximum, 0);
                    return;
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                    out tempThreshold, out tempConfidence, SingleSelectIndex);
                // The well label shows the selected well's FixedLabel.
                textBorderlessButtonWell.Text =
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SingleSelectIndex].w.FixedLabel;

                // The line counts as auto when the drawn threshold and the well's stored Threshold
                // round to the same whole number.
                if ((int)Math.Round(MathHelper.RoundToSignificantFigures(tempThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SingleSelectIndex].w.Threshold[channel], 5), MidpointRounding.AwayFromZero))
                {
                    autoThreshold = true;
                }
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    // The histogram title follows the selected well.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramTitleBasedOnThresholdInformation(chartAmplitudeHistogram,
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SingleSelectIndex].w);
                }

                if (chartAmplitude.Series.IndexOf(myThresholdStripSeries) >= 0)
                {
                    if (tempThreshold != 0)
                    {
                        if (!chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic && !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SingleSelectIndex].w.UseClusterAlgorithm[channel])
                        {
                            chartAmplitude.Series[myThresholdStripSeries].Enabled = true;
                            QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series[myThresholdStripSeries].Points);
                            // Four points trace a box from 0 up to the threshold across the well's
                            // range.
                            chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMin, tempThreshold);
                            chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMax - 0.0001, tempThreshold);
                            chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMax - 0.0001, 0);
                            chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMin, 0);
                        }
                        else
                        {
                            chartAmplitude.Series[myThresholdStripSeries].Enabled = false;
                        }
                    }
                    else
                    {
                        chartAmplitude.Series[myThresholdStripSeries].Enabled = false;
                    }
                }
                if (chartAmplitude.Series.IndexOf(myThresholdSeries) >= 0)
                {
                    chartAmplitude.Series[myThresholdSeries].Enabled = true;
                    if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
                    {
                        chartAmplitude.Series[myThresholdSeries].BorderWidth = 4;
                    }
                    else
                    {
                        chartAmplitude.Series[myThresholdSeries].BorderWidth = 2;
                    }
                    QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series[myThresholdSeries].Points);
                    chartAmplitude.Series[myThresholdSeries].Points.AddXY(xMin, tempThreshold);
                    chartAmplitude.Series[myThresholdSeries].Points.AddXY(xMax - 0.0001,
                                                                          tempThreshold);

                    // The value label sits on the right-hand point and shows the rounded whole
                    // number; its font is 9.75 pt scaled by MainForm.scaleRatioY.
                    chartAmplitude.Series[myThresholdSeries].Points[1].Label =
                        ((int)(Math.Round(MathHelper.RoundToSignificantFigures(tempThreshold, 5), MidpointRounding.AwayFromZero))).ToString("g7");

                    chartAmplitude.Series[myThresholdSeries].Points[1].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75f,
                                                                                       FontStyle.Bold,
                                                                                       GraphicsUnit.Point, ((Byte)(0)));


                    // Wells using the cluster algorithm get a transparent line; others get the
                    // auto or manual colour.
                    if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SingleSelectIndex].w.UseClusterAlgorithm[channel])
                    {
                        if (autoThreshold)
                        {
                            chartAmplitude.Series[myThresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                        else
                        {
                            chartAmplitude.Series[myThresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                    }
                    else
                    {
                        chartAmplitude.Series[myThresholdSeries].Color = Color.Transparent;
                    }
                    // The shared line is hidden while a per-well line is shown.
                    chartAmplitude.Series["seriesThreshold"].Enabled = false;
                }
                else //should not happen - just safeguard
                {
                    // When the per-well series is missing, the shared line is drawn across the
                    // axis instead, coloured by autoThreshold.
                    QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series["seriesThreshold"].Points);
                    chartAmplitude.Series["seriesThreshold"].Points.AddXY(chartAmplitude.ChartAreas["Default"].AxisX.Minimum,
                                                                          MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);
                    chartAmplitude.Series["seriesThreshold"].Points.AddXY(chartAmplitude.ChartAreas["Default"].AxisX.Maximum - 0.0001,
                                                                          MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);

                    chartAmplitude.Series["seriesThreshold"].Points[1].Label =
                        ((int)(Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero))).ToString("g7");
                    chartAmplitude.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75f,
                                                                                       FontStyle.Bold,
                                                                                       GraphicsUnit.Point, ((Byte)(0)));
                    if (autoThreshold)
                    {
                        chartAmplitude.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }
                    else
                    {
                        chartAmplitude.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    chartAmplitude.Series["seriesThreshold"].Enabled = true;
                }
            }
            else
            {
                // Shared mode: one line at Threshold[channel] across the X axis, ending 0.0001
                // short of the maximum.
                QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series["seriesThreshold"].Points);
                chartAmplitude.Series["seriesThreshold"].Points.AddXY(chartAmplitude.ChartAreas["Default"].AxisX.Minimum,
                                                                      MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);
                chartAmplitude.Series["seriesThreshold"].Points.AddXY(chartAmplitude.ChartAreas["Default"].AxisX.Maximum - 0.0001,
                                                                      MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);

                chartAmplitude.Series["seriesThreshold"].Points[1].Label =
                    ((int)(Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero))).ToString("g7");

                chartAmplitude.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75f,
                                                                                   FontStyle.Bold,
                                                                                   GraphicsUnit.Point, ((Byte)(0)));

                // Shared line colour: with several wells, manual unless
                // DoAllThresholdsMatchAutoPerWellThreshold agrees; with one well, manual when its
                // rounded stored threshold differs; with none, auto.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchAutoPerWellThreshold(chartAmplitude,
                                                                                           MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]))
                    {
                        chartAmplitude.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        chartAmplitude.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0 &&
                    (int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.Threshold[channel], 5), MidpointRounding.AwayFromZero) != (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero))
                {
                    chartAmplitude.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                }
                else
                {
                    chartAmplitude.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                }
                chartAmplitude.Series["seriesThreshold"].Enabled = true;
                // The histogram title follows well 0 when any well is selected.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramTitleBasedOnThresholdInformation(chartAmplitudeHistogram,
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w);
                }
            }
            // Strips are rechecked and label formats set on both paths.
            CorrectScaleStripThresholds(chartAmplitude);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelFormatBasedOnConcentrationValues(chartAmplitude);
        }

// ReSharper disable InconsistentNaming
        public void GetRange(int index, out double xMin, out double xMax)
// ReSharper restore InconsistentNaming
        {
            // Same range rules as GetAmplitudeRange; CreateSeriesPositivesAndNegatives and
            // UpdateThresholdLine call this one.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(channel, index, out xMin, out xMax);

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (index == 0)
                {
                    xMin = chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                }
                if (index >= MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1)
                {
                    xMax = chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
                }
            }
            else
            {
                xMin = chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                xMax = chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
            }
        }

        public void RemoveIntensity(Series series)
        {
            // Removes the all-points map only when one exists, resets the form's count for this
            // channel and clears the flag so the next request builds it again.
            if (IntensityMapSeriesExist)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousIntensityMapSeries(chartAmplitude, series.Name,MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeries[channel] = 0;
                IntensityMapSeriesExist = false;
            }
        }

// ReSharper disable InconsistentNaming
        public void CreateIntensity(bool showIntensity, Series series, Series seriesPos, Series seriesNeg)
// ReSharper restore InconsistentNaming
        {
            // Three-series form of CreateAmplitudeIntensity without cluster maps. With intensity
            // on the plain series are hidden and the all-points map is shown; with it off the map
            // is shown or hidden with false and positive and negative are re-enabled. The map is
            // built only while IntensityMapSeriesExist is false.
            Cursor.Current = Cursors.WaitCursor;
            // This local holds the series type; this.channel stays the integer index, used for
            // WellBoundaries below.
            MainForm.AnalyzeSeriesType channel = (MainForm.AnalyzeSeriesType)this.channel;
            series.Enabled = false;
            if (showIntensity)
            {
                seriesPos.Enabled = false;
                seriesNeg.Enabled = false;

                if (IntensityMapSeriesExist)
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, channel, showIntensity);
                else
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartAmplitude, series, channel, chartAmplitudeHistogram.Series["Default"]))
                        IntensityMapSeriesExist = true;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, channel, showIntensity);
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderWellBorderLines(chartAmplitude,
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[this.channel]);
            }
            else
            {
                if (IntensityMapSeriesExist)
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, channel, showIntensity);
                else
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartAmplitude, series, channel, chartAmplitudeHistogram.Series["Default"]))
                        IntensityMapSeriesExist = true;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartAmplitude, series, channel, showIntensity);
                }
                seriesPos.Enabled = true;
                seriesNeg.Enabled = true;
            }
        }


        public void SetDisplay(int channel, bool resetChartSeries = false, bool PerformBitmapRedraw = true)
        {
            // Redraws the channel given as argument, using the FAM (0) or VIC (1) control on the
            // analyze form, which need not be this instance.
            Cursor.Current = Cursors.WaitCursor;
            QSChart chart = null;
            QSAmplitudeChartCtrl ch = null;
            if (channel == 0)
            {
                ch = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1;
                chart = ch.chartAmplitude;
            }
            else if (channel == 1)
            {
                ch = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1;
                chart = ch.chartAmplitude;
            }
            // resetChartSeries empties that control's four amplitude series and resets the
            // positive, negative and unassigned map counts and flags first.
            if (resetChartSeries)
            {
                System.Windows.Forms.DataVisualization.Charting.Series seriesAmplitude = chart.Series["seriesAmplitude"];
                System.Windows.Forms.DataVisualization.Charting.Series seriesPosAmplitude = chart.Series["seriesPosAmplitude"];
                System.Windows.Forms.DataVisualization.Charting.Series seriesNegAmplitude = chart.Series["seriesNegAmplitude"];
                System.Windows.Forms.DataVisualization.Charting.Series seriesUnassignedAmplitude = chart.Series["seriesUnassignedAmplitude"];


                QSAnalyzeCharts.ClearPointsQuick(seriesAmplitude.Points);
                QSAnalyzeCharts.ClearPointsQuick(seriesPosAmplitude.Points);
                QSAnalyzeCharts.ClearPointsQuick(seriesNegAmplitude.Points);
                QSAnalyzeCharts.ClearPointsQuick(seriesUnassignedAmplitude.Points);


                MainForm.QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeriesPos[channel] = 0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeriesNeg[channel] = 0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IntensityMapSeriesUnassigned[channel] = 0;
                IntensityMapSeriesPosExist = false;
                IntensityMapSeriesNegExist = false;
                IntensityMapSeriesUnassignedExist = false;
            }

            // The draw control is created here only if still missing and the target control is
            // visible.
            if (drawObjectCtrl == null && ch.Visible)
            {
                drawObjectCtrl = new DrawObjectCtrl(chartAmplitude, chartType);
                drawObjectCtrl.InitializeDrawObjectControl(chart);
            }
            int chartdisplayMode = DrawObjectCanvas.displayMode;
            DrawObjectCanvas.SetCorrectDrawObjectCanvasModes();

            // Thresholds and strips are shown on the target chart before its series info is
            // updated.
            QSAnalyzeCharts.ShowThresholdsAndStrips(chart);

            // UpdateFAMvsVICSeriesDataAndTitlesFlag is raised only for the duration of
            // UpdateAmplitudeSeriesInfo.
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateAmplitudeSeriesInfo(ch, ch.chartAmplitude, ch.channel, true);
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = false;
        }

        public void PrepareForManualClustering()
        {
            // With no droplet type chosen the draw canvas is hidden; otherwise it is redrawn. Both
            // are skipped while the draw control or its canvas is null.
            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
            {
                if (drawObjectCtrl != null && drawObjectCtrl.drawObjectCanvas != null)
                {
                    drawObjectCtrl.drawObjectCanvas.Visible = false;
                }
            }
            else
            {
                if (drawObjectCtrl != null && drawObjectCtrl.drawObjectCanvas != null)
                {
                    drawObjectCtrl.RedrawDrawObjectCanvas();
                }
            }
        }

// ReSharper disable InconsistentNaming
        public void CreateSeriesPositivesAndNegatives(bool updateIntensityMap = true)
// ReSharper restore InconsistentNaming
        {
            // Same per-well guard and point sorting as CreateAmplitudeSeriesPositivesAndNegatives,
            // but ranges come from GetRange, strips also need the well not to use the cluster
            // algorithm, unassigned points are not handled, and the intensity step goes through
            // CreateIntensity. UpdateFilterChartSettings calls this one.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                double xMin, xMax;
                double tempThreshold = 0;
                double tempConfidence = 0;
                int seriesId = chartAmplitude.Series.IndexOf("seriesAmplitude");
                int posSeriesId = chartAmplitude.Series.IndexOf("seriesPosAmplitude");
                int negSeriesId = chartAmplitude.Series.IndexOf("seriesNegAmplitude");


                // Old per-well lines and strips are removed for max(selected wells, WellBoundaries
                // + 1) slots.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitude,
                    Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                             MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitude,
                    Math.Max(
                               MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                               MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

                int i, size;
                for (int r = 0; r < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; r++)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.AssayType[channel] ==
                        Well.Type_NotUsed)
                        continue;

                    GetRange(r, out xMin, out xMax);

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel, out tempThreshold, out tempConfidence, r);

                    string thresholdSeries = "seriesThreshold" + r;
                    string myThresholdStripSeries = "seriesThresholdStrip" + r;

                    if (chartAmplitude.Series.IndexOf(myThresholdStripSeries) >= 0)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series[myThresholdStripSeries].Points);
                        if (tempThreshold != 0)
                        {
                            if (!chartAmplitude.ChartAreas["Default"].AxisY.IsLogarithmic && !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.UseClusterAlgorithm[channel])
                            {
                                chartAmplitude.Series[myThresholdStripSeries].Enabled = true;
                                chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMin, tempThreshold);
                                chartAmplitude.Series[myThresholdStripSeries].Points.AddXY(xMax - 0.0001, tempThreshold);
                            }
                            else
                            {
                                chartAmplitude.Series[myThresholdStripSeries].Enabled = false;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series[myThresholdStripSeries].Enabled = false;
                        }
                    }

                    if (chartAmplitude.Series.IndexOf(thresholdSeries) >= 0)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartAmplitude.Series[thresholdSeries].Points);
                        // Line points and colours follow the same rules as in
                        // CreateAmplitudeSeriesPositivesAndNegatives.
                        chartAmplitude.Series[thresholdSeries].Points.AddXY(xMin, tempThreshold);
                        chartAmplitude.Series[thresholdSeries].Points.AddXY(xMax - 0.0001, tempThreshold);

                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.UseClusterAlgorithm[channel])
                        {
                            if ((int)Math.Round(MathHelper.RoundToSignificantFigures(tempThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Threshold[channel], 5), MidpointRounding.AwayFromZero))
                            {
                                chartAmplitude.Series[thresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                            {
                                chartAmplitude.Series[thresholdSeries].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                            }
                        }
                        else
                        {
                            chartAmplitude.Series[thresholdSeries].Color = Color.Transparent;
                        }
                    }
                }
                if (!checkBoxIntensity.Checked) // if showing cluster maps do not update 
                {
                    for (int r = 0; r < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; r++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.AssayType[channel] ==
                            Well.Type_NotUsed)
                            continue;

                        GetRange(r, out xMin, out xMax);

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel,
                            out tempThreshold, out tempConfidence, r);

                        // Same point rule: xMin < X ≤ xMax, and a first Y value above the well's
                        // threshold is positive.
                        size = chartAmplitude.Series[seriesId].Points.Count;
                        for (i = 0; i < size; i++)
                        {
                            if (chartAmplitude.Series[seriesId].Points[i].XValue > xMin &&
                                chartAmplitude.Series[seriesId].Points[i].XValue <= xMax)
                            {
                                if (chartAmplitude.Series[seriesId].Points[i].YValues[0] > tempThreshold)
                                {
                                    chartAmplitude.Series[posSeriesId].Points.Add(chartAmplitude.Series[seriesId].
                                                                                      Points[i]);
                                }
                                else
                                {
                                    chartAmplitude.Series[negSeriesId].Points.Add(chartAmplitude.Series[seriesId].
                                                                                      Points[i]);
                                }
                            }
                        }
                    }
                    // Only the all-points, positive and negative flags are cleared here.
                    IntensityMapSeriesExist = false;
                    IntensityMapSeriesPosExist = false;
                    IntensityMapSeriesNegExist = false;
                }
                if (updateIntensityMap)
                {
                    CreateIntensity(checkBoxIntensity.Checked, chartAmplitude.Series[seriesId], chartAmplitude.Series[posSeriesId],
                                        chartAmplitude.Series[negSeriesId]);
                }
            }
        }
        /// <summary>
        /// Keeps at least one channel box checked. Both checked shows FAM_VIC, only VIC checked
        /// shows VIC, and unchecking the last box checks FAM again, which re-enters this handler
        /// and reaches no branch. With FAM alone checked nothing is called.
        /// </summary>
        private void checkBoxFAM_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFAM.Checked && checkBoxVIC.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC);
            }
            else if (checkBoxVIC.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.VIC);
            }
            else if (!checkBoxFAM.Checked && !checkBoxVIC.Checked)
            {
                checkBoxFAM.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of the FAM handler: both checked shows FAM_VIC, only FAM checked shows FAM, and
        /// unchecking the last box checks VIC again.
        /// </summary>
        private void checkBoxVIC_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFAM.Checked && checkBoxVIC.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC);
            }
            else if (checkBoxFAM.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM);
            }
            else if (!checkBoxFAM.Checked && !checkBoxVIC.Checked)
            {
                checkBoxVIC.Checked = true;
            }
        }
    }
}
