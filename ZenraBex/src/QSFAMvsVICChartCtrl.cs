/*
 * Hosts the FAM-versus-VIC scatter chart and keeps its axis scale, threshold shading and selection
 * state in step with the shared analyze-charts form. Threshold[0] (FAM) drives the Y axis and
 * Threshold[1] (VIC) drives the X axis, through the cursor, the shaded strips and the threshold
 * lines. The options handler loads the chart's current scale into the text boxes. The manual-scale
 * method reads those boxes back, checks them and applies them to Y first and then to X. A
 * threshold change is written to the shared form and then pushed to this chart, the single-channel
 * charts, the histograms, the labels and the well table, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;
using SysWin = System.Windows.Forms;

#pragma warning disable 169 // There are unused variables in this file

namespace ZenraBex
{
    public partial class QSFAMvsVICChartCtrl : UserControl
    {
        /// <summary>
        /// Y carries FAM values and X carries VIC values; both start with the values 25000.0, 0.0
        /// and 5000.0 and are overwritten by the options handler and the manual-scale method.
        /// </summary>
        public QSAxis XAxis = new QSAxis(25000.0, 0.0, 5000.0);
        public QSAxis YAxis = new QSAxis(25000.0, 0.0, 5000.0);

        /// <summary>
        /// Auto and fixed scale flags for each axis, and the log-scale flag.
        /// </summary>
        public bool autoFAMvsVICYScale = true;
        public bool autoFAMvsVICYFixedScale;
        public bool autoFAMvsVICXScale = true;
        public bool autoFAMvsVICXFixedScale;
        public bool FAMvsVICLog;

        /// <summary>
        /// Series indexes for the intensity map and its four quadrants plus unassigned points, each
        /// paired with an Exist flag below. A threshold change clears the five quadrant and
        /// unassigned flags, and a manual rescale clears the overall flag, so those series are
        /// treated as absent after such a change.
        /// </summary>
        public int FAMvsVICIntensityMapSeries;
        public int FAMvsVICIntensityMapSeriesFAMPosVICPos;
        public int FAMvsVICIntensityMapSeriesFAMPosVICNeg;
        public int FAMvsVICIntensityMapSeriesFAMNegVICPos;
        public int FAMvsVICIntensityMapSeriesFAMNegVICNeg;
        public int FAMvsVICIntensityMapSeriesUnassigned;
        public bool FAMvsVICIntensityMapSeriesExist = false;
        public bool FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
        public bool FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
        public bool FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
        public bool FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
        public bool FAMvsVICIntensityMapSeriesUnassignedExist = false;

        /// <summary>
        /// Created empty in the constructor and emptied again, with the info panel hidden, by
        /// ResetSelectedRegion.
        /// </summary>
        public List<SelectedRegion> SelectedRegionList;
        public bool ScrollbarSelected = false;
        private bool QSMouseDown = false;
        /// <summary>
        /// Canvas bound to chartFAMvsVIC; it is built in the constructor and starts hidden.
        /// </summary>
        public DrawObjectCtrl drawObjectCtrl = null;

        /// <summary>
        /// Child controls; the chart, the scale text boxes and the Auto/Fixed check boxes are read
        /// directly by the scaling and threshold methods below.
        /// </summary>
        private IContainer components;
        private Panel panelMainFAMvsVIC;
        public Panel panelFAMvsVICThreshold;
        public TextBox textBoxVICThreshold;
        public TextBorderlessButton textBorderlessButtonVICThreshold;
        public TextBox textBoxFAMThreshold;
        public CheckBox checkBoxLogScale;
        public CheckBox checkBoxIntensity;
        public RadioButton radioButton3FAMvsVICZoom;
        public RadioButton radioButton2FAMvsVICThreshold;
        public RadioButton radioButton1FAMvsVICSelect;
        public TextBorderlessButton textBorderlessButtonFAMThreshold;
        public Panel panelTopLeft;
        private BorderlessButton buttonPrint;
        private Button buttonCopy;
        public Button buttonZoomOut;
        public Panel panelAmplitudeScale;
        public TextBorderlessButton textBorderlessButtonChartFAMOptions;
        public TextBox textBoxXInterval;
        public TextBox textBoxXMin;
        public TextBox textBoxXMax;
        public TextBox textBoxYInterval;
        public TextBox textBoxYMax;
        public TextBox textBoxYMin;
        public CheckBox checkBoxFixedScale;
        public TextBorderlessButton textBorderlessButtonXInterval;
        public TextBorderlessButton textBorderlessButtonXMin;
        public TextBorderlessButton textBorderlessButtonXMax;
        public TextBorderlessButton textBorderlessButtonSetManualScale;
        private TextBorderlessButton textBorderlessButtonFAMScale;
        public TextBorderlessButton textBorderlessButtonYInterval;
        public TextBorderlessButton textBorderlessButtonYMin;
        public CheckBox checkBoxAutoScale;
        public TextBorderlessButton textBorderlessButtonYMax;
        private Panel panelDataQuality;
        public TextBox textBoxDataQuality;
        private TextBorderlessButton textBorderlessButtonDataQuality;
        public TransparentPanel panelSelectedInfo;
        private TextBorderlessButton textBorderlessButtonClearSelectedData;
        public RichTextBox richTextBoxSelectedInfo;
        public QSChart chartFAMvsVIC;
        public TextBorderlessButton textBorderlessButtonAnalyzeOptions;
        private ToolTip toolTip1;
        public Panel panelFAMVIC;
        public CheckBox checkBoxVICEvents;
        public CheckBox checkBoxFAMEvents;

        public QSFAMvsVICChartCtrl()
        {
            // InitializeComponent has to run first, because the draw object control is bound to
            // chartFAMvsVIC, which is null until then.
            this.InitializeComponent();
            if (this.drawObjectCtrl == null)
                this.drawObjectCtrl = new DrawObjectCtrl(this.chartFAMvsVIC, MainForm.ChartType.FAM_VERSUS_VIC);
            this.SelectedRegionList = new List<SelectedRegion>();
            this.drawObjectCtrl.Visible = false;
        }

        /// <summary>
        /// Uses the button caption as its toggle state. "Options" means the panel is closed: the
        /// caption becomes "Hide", and the current Y and X axis settings are copied into the text
        /// boxes and into the YAxis/XAxis fields through the out parameters. Any other caption
        /// switches it back to "Options". The panel is laid out again in both cases.
        /// </summary>
        private void textBorderlessButtonChartFAMvsVICFAMOptions_CheckedChanged(object sender, EventArgs e)
        {
            if (this.textBorderlessButtonChartFAMOptions.Text == "Options")
            {
                this.textBorderlessButtonChartFAMOptions.Text = "Hide";
                QSAnalyzeCharts.setChartDefaultSettings(this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, out this.YAxis.Max, out this.YAxis.Min, out this.YAxis.Interval, this.chartFAMvsVIC.ChartAreas["Default"].AxisY);
                QSAnalyzeCharts.setChartDefaultSettings(this.textBoxXMax, this.textBoxXMin, this.textBoxXInterval, out this.XAxis.Max, out this.XAxis.Min, out this.XAxis.Interval, this.chartFAMvsVIC.ChartAreas["Default"].AxisX);
            }
            else
                this.textBorderlessButtonChartFAMOptions.Text = "Options";

            QSAnalyzeCharts.setChartOptionsPanel(this.panelAmplitudeScale, this.textBorderlessButtonChartFAMOptions, this.textBorderlessButtonSetManualScale);
        }

        /// <summary>
        /// Does nothing unless the shared chart select mode is SELECT. In that mode the Y cursor
        /// moves to the FAM threshold and the X cursor to the VIC threshold.
        /// </summary>
        private void UpdateFAMvsVICCursor()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode != MainForm.ChartSelectMode.SELECT)
                return;
            this.chartFAMvsVIC.ChartAreas["Default"].CursorY.SetCursorPosition(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0]);
            this.chartFAMvsVIC.ChartAreas["Default"].CursorX.SetCursorPosition(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1]);
        }

        /// <summary>
        /// Rebuilds the translucent threshold strips and then refreshes the series data. The strips
        /// are only attached when every selected well shares the same threshold for that channel,
        /// thresholding is on and the axis is linear. Otherwise the axis is left with no strips,
        /// because both strip collections are cleared first.
        /// </summary>
        public void UpdateFilterChartSettings(bool showClusters = false)
        {
            MainForm.QSMainForm.manualClusteringCtrl0.SetDrawObjectCanvasDisplayModesBasedOnSelectedWells();

            StripLine stripLineFAMBackground = new StripLine(),
                      stripLineVICBackground = new StripLine();

            // First pass: on a linear axis each strip starts at its channel's threshold. Its width
            // is the larger of the other axis's minimum and maximum, kept at 0 or above.
            stripLineFAMBackground.BackColor = Color.FromArgb(60, 241, 185, 168);
            if (this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                stripLineFAMBackground.IntervalOffset = 0;
            else
                stripLineFAMBackground.IntervalOffset = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0];
            stripLineFAMBackground.StripWidth = Math.Max(0, Math.Max(this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum, this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum));
            stripLineVICBackground.BackColor = Color.FromArgb(60, 241, 185, 168);
            if (this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                stripLineVICBackground.IntervalOffset = 0;
            else
                stripLineVICBackground.IntervalOffset = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1];
            stripLineVICBackground.StripWidth = Math.Max(0, Math.Max(this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum, this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum));

            this.chartFAMvsVIC.ChartAreas["Default"].AxisY.StripLines.Clear();
            this.chartFAMvsVIC.ChartAreas["Default"].AxisX.StripLines.Clear();

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdMatch(0) && DrawObjectCanvas.IsThreshold && !this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                this.chartFAMvsVIC.ChartAreas["Default"].AxisY.StripLines.Add(stripLineFAMBackground);
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdMatch(1) && DrawObjectCanvas.IsThreshold && !this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                this.chartFAMvsVIC.ChartAreas["Default"].AxisX.StripLines.Add(stripLineVICBackground);

            // Recalculating the axes here gives AxisY.Minimum and AxisX.Minimum current values
            // before they are used for the final strip widths below.
            this.chartFAMvsVIC.DataManipulator.FilterMatchedPoints = false;

            this.chartFAMvsVIC.ChartAreas["Default"].RecalculateAxesScale();

            // These StripLine objects are the same instances already added to the axes, so
            // changing them here reshapes the drawn strips. Each strip now runs from 0 up to the
            // larger of the axis minimum and the threshold. Example: with Y minimum 0 and FAM
            // threshold 3000, the FAM strip covers 0 to 3000.
            stripLineFAMBackground.IntervalOffset = 0;
            stripLineFAMBackground.StripWidth = Math.Max(0, Math.Max(this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0]));
            stripLineVICBackground.IntervalOffset = 0;
            stripLineVICBackground.StripWidth = Math.Max(0, Math.Max(this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1]));

            // A caller can set the static flag to false to skip one series refresh. It is reset to
            // true straight away, so only that single call skips the refresh.
            if (QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateFAMvsVICSeriesDataAndTitles(showClusters, true);
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
        }

        /// <summary>
        /// Turns auto thresholding off for both channels and stores the new thresholds in the
        /// shared Threshold array. Each channel is then applied to the selected wells, with the
        /// manual per-well setting applied before the threshold itself.
        /// </summary>
        private void UpdateFAMVSVICWhenThresholdHasChanged(double famThresh, double vicThresh)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = famThresh;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = vicThresh;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(0);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(0);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(1);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(1);

            // Marks the quadrant and unassigned series as absent, so they are not treated as still
            // valid under the old thresholds.
            this.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = this.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = this.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = this.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = this.FAMvsVICIntensityMapSeriesUnassignedExist = false;

            // Refresh order: this chart's strips and threshold lines first, then the FAM scatter
            // and histogram, then the VIC scatter and histogram, then the cursor and the threshold
            // labels.
            this.UpdateFilterChartSettings(false);
            this.UpdateThresholdLine(0);
            this.UpdateThresholdLine(1);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateFilterChartSettings(true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateFilterChartSettings();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateThresholdLine();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateThresholdLine();

            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateFilterChartSettings(true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.UpdateFilterChartSettings();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateThresholdLine();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.UpdateThresholdLine();

            this.UpdateFAMvsVICCursor();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(1, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], true);

            // With exactly one selected well the recalculation gets null; with any other count it
            // gets the combined-well info from the shared form.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
            else
            {
                QSAnalyzeCharts.WellInfoStruct selectedCombinedWell = MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(selectedCombinedWell, false, true);
            }
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
            int famPositives = MainForm.QSMainForm.FAMPositives;
            int famNegatives = MainForm.QSMainForm.FAMNegatives;
            int vicPositives = MainForm.QSMainForm.VICPositives;
            int vicNegatives = MainForm.QSMainForm.VICNegatives;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
            this.chartFAMvsVIC.Update();
        }

        /// <summary>
        /// Clears the selection text, hides its panel and empties SelectedRegionList.
        /// </summary>
        public void ResetSelectedRegion()
        {
            this.richTextBoxSelectedInfo.Text = "";
            this.panelSelectedInfo.Visible = false;
            this.SelectedRegionList.Clear();
        }

        /// <summary>
        /// Applies the six scale text boxes in a fixed order: Y max, min and interval, then X max,
        /// min and interval. The first box that fails CheckScaleValue (range ±1e9) makes that axis
        /// restore its scale through SetChartAxisScale, and the method stops there. The locals
        /// start as the current axis values and are replaced through the out parameters.
        /// </summary>
        public void textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            double max1 = this.YAxis.Max;
            double min1 = this.YAxis.Min;
            double interval1 = this.YAxis.Interval;
            double max2 = this.XAxis.Max;
            double min2 = this.XAxis.Min;
            double interval2 = this.XAxis.Interval;

            if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxYMax, -1000000000.0, 1000000000.0, this.YAxis.MaxDefault, out max1, false))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.ChartAreas["Default"].AxisY);
            }
            else if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxYMin, -1000000000.0, 1000000000.0, this.YAxis.MinDefault, out min1, false))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.ChartAreas["Default"].AxisY);
            }
            else if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxYInterval, -1000000000.0, 1000000000.0, this.YAxis.IntervalDefault, out interval1, false))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.ChartAreas["Default"].AxisY);
            }
            else if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxXMax, -1000000000.0, 1000000000.0, this.XAxis.MaxDefault, out max2, false))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.ChartAreas["Default"].AxisX);
            }
            else if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxXMin, -1000000000.0, 1000000000.0, this.XAxis.MinDefault, out min2, false))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.ChartAreas["Default"].AxisX);
            }
            else
            {
                if (!QSAnalyzeCharts.CheckScaleValue(this.textBoxXInterval, -1000000000.0, 1000000000.0, this.XAxis.IntervalDefault, out interval2, false))
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.ChartAreas["Default"].AxisX);
                    return;
                }
                // On a log Y axis a max of 0 or below becomes 1, the interval box is ignored, and
                // the bounds are taken only when min < max. On a linear axis min, max and interval
                // are all taken only when min < max. When min is not below max, the previous
                // values stay in place.
                if (this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (max1 <= 0.0)
                        max1 = 1.0;
                    if (min1 < max1)
                    {
                        this.YAxis.Max = max1;
                        this.YAxis.Min = min1;
                    }
                }
                else if (min1 < max1)
                {
                    this.YAxis.Max = max1;
                    this.YAxis.Min = min1;
                    this.YAxis.Interval = interval1;
                }

                if (this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    if (max2 <= 0.0)
                        max2 = 1.0;
                    if (min2 < max2)
                    {
                        this.XAxis.Max = max2;
                        this.XAxis.Min = min2;
                    }
                }
                else if (min2 < max2)
                {
                    this.XAxis.Max = max2;
                    this.XAxis.Min = min2;
                    this.XAxis.Interval = interval2;
                }

                // The X axis is only processed when the Y range is valid; if Y max is not above Y
                // min, a message is shown and both axes keep their current scale.
                if (this.YAxis.Max <= this.YAxis.Min)
                {
                    MessageBox.Show("Please make sure the Max is > the min and both are valid integers between -10000 and 32768", "Incorrect Value", MessageBoxButtons.OK);
                }
                else
                {
                    // A zero or negative interval defaults to a fifth of the span. Example: 0 to
                    // 25000 gives 5000, which is then rounded to 5 significant figures for the
                    // text box.
                    if (this.YAxis.Interval <= 0.0)
                        this.YAxis.Interval = Math.Max(1E-10, (this.YAxis.Max - this.YAxis.Min) / 5.0);
                    double num2 = MathHelper.RoundToSignificantFigures(this.YAxis.Interval, 5);
                    this.textBoxYInterval.Text = num2.ToString("g7");
                    // A span of more than 50 or fewer than 1 intervals is replaced by span/50,
                    // rounded to a whole number unless that would be zero. Example: 0 to 25000
                    // with interval 100 gives 250 intervals, so the interval becomes 500.
                    if ((this.YAxis.Max - this.YAxis.Min) / this.YAxis.Interval > 50.0 || (this.YAxis.Max - this.YAxis.Min) / this.YAxis.Interval < 1.0)
                    {
                        this.YAxis.Interval = Math.Max(1E-10, (this.YAxis.Max - this.YAxis.Min) / 50.0);
                        // After the cast to int, a small interval can round to 0. Example: span 10
                        // gives 10/50 = 0.2, which rounds to 0, so the unrounded 0.2 is kept
                        // instead.
                        num2 = (int)Math.Round(MathHelper.RoundToSignificantFigures(this.YAxis.Interval, 5), MidpointRounding.AwayFromZero);
                        if (num2 == 0.0)
                            num2 = MathHelper.RoundToSignificantFigures(this.YAxis.Interval, 5);
                        this.textBoxYInterval.Text = num2.ToString("g7");
                    }
                    this.YAxis.Interval = num2;
                    // The Y call sets the first boolean flag, while the matching X call below sets
                    // the fourth.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, true, false, false, false, false);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, true, false, false, false, false, false);
                    // The fixed max, min and interval are only overwritten when the caller asks
                    // for it, which the button handler does.
                    if (UpdateFixedValues)
                        QSAxis.SetFixedValues(this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval, ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog);
                    // On a log axis both bounds are kept at 1 or above, so the axis always gets
                    // positive limits. Max and Min are then kept equal to MaxLog and MinLog.
                    if (this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisY, this.YAxis.MaxLog, this.YAxis.MinLog, ref this.YAxis.FixedMaxLog, ref this.YAxis.FixedMinLog, out this.YAxis.MaxLog, out this.YAxis.MinLog);
                        this.YAxis.Max = this.YAxis.MaxLog = Math.Max(1.0, this.YAxis.MaxLog);
                        this.YAxis.Min = this.YAxis.MinLog = Math.Max(1.0, this.YAxis.MinLog);
                    }
                    else
                        QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisY, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, ref this.YAxis.FixedMax, ref this.YAxis.FixedMin, ref this.YAxis.FixedInterval, out this.YAxis.Max, out this.YAxis.Min, out this.YAxis.Interval);
                    // After Y is scaled, the boxes, the fixed values and the chart axis are
                    // updated from the final YAxis values.
                    QSAxis.SetTextBoxAxisScaleInfo(this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic, this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);
                    QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, this.YAxis.FixedMax, this.YAxis.FixedMin, this.YAxis.FixedInterval, this.YAxis.FixedMaxLog, this.YAxis.FixedMinLog, out this.YAxis.FixedMax, out this.YAxis.FixedMin, out this.YAxis.FixedInterval, out this.YAxis.FixedMaxLog, out this.YAxis.FixedMinLog);
                    QSAxis.UpdateAxis(this.chartFAMvsVIC.ChartAreas["Default"].AxisY, this.YAxis.Max, this.YAxis.Min, this.YAxis.Interval, this.YAxis.MaxLog, this.YAxis.MinLog);
                    QSAxis.FixForYAxisLogScaleBug(this.chartFAMvsVIC.ChartAreas["Default"].AxisY);
                    if (this.XAxis.Max <= this.XAxis.Min)
                    {
                        MessageBox.Show("Please make sure the Max is > the min and both are valid integers between -10000 and 32768", "Incorrect Value", MessageBoxButtons.OK);
                    }
                    else
                    {
                        // Same defaulting, 5-significant-figure rounding and 1-to-50 interval
                        // limit as for Y, applied to the X (VIC) axis.
                        if (this.XAxis.Interval <= 0.0)
                            this.XAxis.Interval = Math.Max(1E-10, (this.XAxis.Max - this.XAxis.Min) / 5.0);
                        num2 = MathHelper.RoundToSignificantFigures(this.XAxis.Interval, 5);
                        this.textBoxXInterval.Text = num2.ToString("g7");
                        if ((this.XAxis.Max - this.XAxis.Min) / this.XAxis.Interval > 50.0 || (this.XAxis.Max - this.XAxis.Min) / this.XAxis.Interval < 1.0)
                        {
                            this.XAxis.Interval = Math.Max(1E-10, (this.XAxis.Max - this.XAxis.Min) / 50.0);
                            num2 = (int)Math.Round(MathHelper.RoundToSignificantFigures(this.XAxis.Interval, 5), MidpointRounding.AwayFromZero);
                            if (num2 == 0.0)
                                num2 = MathHelper.RoundToSignificantFigures(this.XAxis.Interval, 5);
                            this.textBoxXInterval.Text = num2.ToString("g7");
                        }
                        this.XAxis.Interval = num2;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, this.XAxis.Max, this.XAxis.Min, this.XAxis.Interval, false, false, false, true, false);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, false, false, false, true, false, false);
                        if (UpdateFixedValues)
                            QSAxis.SetFixedValues(this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic, this.XAxis.Max, this.XAxis.Min, this.XAxis.Interval, ref this.XAxis.FixedMax, ref this.XAxis.FixedMin, ref this.XAxis.FixedInterval, ref this.XAxis.FixedMaxLog, ref this.XAxis.FixedMinLog);
                        // On a log X axis both bounds are kept at 1 or above, the same as for Y.
                        if (this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisX, this.XAxis.MaxLog, this.XAxis.MinLog, ref this.XAxis.FixedMaxLog, ref this.XAxis.FixedMinLog, out this.XAxis.MaxLog, out this.XAxis.MinLog);
                            this.XAxis.Max = this.XAxis.MaxLog = Math.Max(1.0, this.XAxis.MaxLog);
                            this.XAxis.Min = this.XAxis.MinLog = Math.Max(1.0, this.XAxis.MinLog);
                        }
                        else
                            QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisX, this.XAxis.Max, this.XAxis.Min, this.XAxis.Interval, ref this.XAxis.FixedMax, ref this.XAxis.FixedMin, ref this.XAxis.FixedInterval, out this.XAxis.Max, out this.XAxis.Min, out this.XAxis.Interval);
                        QSAxis.SetTextBoxAxisScaleInfo(this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic, this.textBoxXMax, this.textBoxXMin, this.textBoxXInterval, this.XAxis.Max, this.XAxis.Min, this.XAxis.Interval, this.XAxis.MaxLog, this.XAxis.MinLog);
                        QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic, this.XAxis.Max, this.XAxis.Min, this.XAxis.Interval, this.XAxis.FixedMax, this.XAxis.FixedMin, this.XAxis.FixedInterval, this.XAxis.FixedMaxLog, this.XAxis.FixedMinLog, out this.XAxis.FixedMax, out this.XAxis.FixedMin, out this.XAxis.FixedInterval, out this.XAxis.FixedMaxLog, out this.XAxis.FixedMinLog);
                        QSAxis.UpdateAxis(this.chartFAMvsVIC.ChartAreas["Default"].AxisX, this.XAxis.Max, this.XAxis.Min, this.XAxis.Interval, this.XAxis.MaxLog, this.XAxis.MinLog);
                        // Once both axes are set, the intensity map is marked absent, the strips
                        // and series are rebuilt, and the region selection is dropped. Strips on
                        // log axes are then removed, and the threshold lines on the FAM and VIC
                        // charts are redrawn against the new scale.
                        this.FAMvsVICIntensityMapSeriesExist = false;
                        this.UpdateFilterChartSettings(false);
                        this.ResetSelectedRegion();
                        this.CorrectLogScaleStripThresholds();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateThresholdLine();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateThresholdLine();
                    }
                }
            }
        }

        /// <summary>
        /// Removes every strip line from whichever axes are logarithmic and leaves the strips on
        /// linear axes alone.
        /// </summary>
        public void CorrectLogScaleStripThresholds()
        {
            if (this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                this.chartFAMvsVIC.ChartAreas["Default"].AxisY.StripLines.Clear();
            if (!this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                return;
            this.chartFAMvsVIC.ChartAreas["Default"].AxisX.StripLines.Clear();
        }

        /// <summary>
        /// Button event entry point; it passes true so the fixed-scale values are also recorded
        /// from the new scale.
        /// </summary>
        public void textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(object sender, EventArgs e) => this.textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(true);
    }
}
