/*
 * Draws a histogram of one channel's droplet amplitudes and keeps its vertical threshold line in
 * step with a linked amplitude chart control. Initialize must run first: it stores the linked
 * control and its chart, which the histogram build and the mouse handlers read. showChartDisplay
 * rebuilds the bins from the amplitude chart's "seriesAmplitude" series and then redraws the
 * threshold line from the per-channel state held on the main form's analyze-charts form. A drag on
 * the histogram runs in three steps: mouse down starts it, mouse move mirrors the cursor onto both
 * charts, and mouse up writes the new threshold into the selected wells. The log-scale and
 * interval controls rescale or rebuild the chart and then redraw the threshold lines on both
 * charts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using ZedGraph;
using ZenraBex.Utilities;
using Label = System.Windows.Forms.Label;

namespace ZenraBex
{
    /// <summary>
    /// Histogram of the droplet amplitudes of one channel, linked to the amplitude chart control.
    /// The user can drag a manual threshold line on the histogram.
    /// </summary>
    public class QSAmplitudeHistogramZedChartCtrl : System.Windows.Forms.UserControl
    {
        #region Fields

        /// <summary>
        /// Channel index, used to pick the series colour and the chart title and to index every
        /// per-channel array on the main form; only 0 and 1 get colours and titles.
        /// </summary>
        public int channel;
        private QSAmplitudeZedChartCtrl qsAmplitudeZedChartCtrl1;
        /// <summary>
        /// Cleared by every mouse press that is rejected and by every release; while true, a press
        /// cannot start a threshold drag.
        /// </summary>
        public bool ScrollbarSelected;
        /// <summary>
        /// True from an accepted left press until the release, and gates the move handler; mouse up
        /// reads it to tell a finished drag from a plain click.
        /// </summary>
        private bool QSMouseDown;

        #endregion  //Fields

        #region Designer variables

        private System.ComponentModel.IContainer components;
        private Panel panelMain;
        private Panel panelTopLeft;
        private QSZedChart chartAmplitude;
        private BorderlessButton buttonPrint;
        public Button buttonCopy;
        public Button buttonZoomOut;
        public CheckBox checkBoxShowPercents;
        public Label labelThreshold;
        public CheckBox checkBoxLogScale;
        public Panel panelInterval;
        private Label histogramLabel;
        public ComboBox comboBoxIntervalNumber;
        public QSZedChart chartAmplitudeHistogram;

        #endregion  //Designer variables

        #region Constructor and Dispose

        public QSAmplitudeHistogramZedChartCtrl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose() rather than from a
        /// finalizer, then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion  //Constructor and Dispose

        #region Component Designer generated code

        /// <summary>
        /// Histogram panning and zooming are turned off and selection is on, so drags on the chart
        /// reach the Zed mouse handlers below. The interval choices are plain integer strings that
        /// later code reads with Int32.Parse.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonPrint = new BorderlessButton();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.checkBoxShowPercents = new System.Windows.Forms.CheckBox();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.panelInterval = new System.Windows.Forms.Panel();
            this.histogramLabel = new System.Windows.Forms.Label();
            this.comboBoxIntervalNumber = new System.Windows.Forms.ComboBox();
            this.chartAmplitudeHistogram = new QSZedChart();
            this.panelMain.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelTopLeft);
            this.panelMain.Controls.Add(this.checkBoxShowPercents);
            this.panelMain.Controls.Add(this.labelThreshold);
            this.panelMain.Controls.Add(this.checkBoxLogScale);
            this.panelMain.Controls.Add(this.panelInterval);
            this.panelMain.Controls.Add(this.chartAmplitudeHistogram);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(473, 257);
            this.panelMain.TabIndex = 31;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelTopLeft.Controls.Add(this.buttonPrint);
            this.panelTopLeft.Controls.Add(this.buttonCopy);
            this.panelTopLeft.Controls.Add(this.buttonZoomOut);
            this.panelTopLeft.Location = new System.Drawing.Point(0, 30);
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(28, 95);
            this.panelTopLeft.TabIndex = 45;
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.White;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Image = global::ZenraBex.Properties.Resources.QSPrint;
            this.buttonPrint.Location = new System.Drawing.Point(0, 25);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(23, 23);
            this.buttonPrint.TabIndex = 31;
            this.buttonPrint.TabStop = false;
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
            this.buttonCopy.Image = global::ZenraBex.Properties.Resources.CopyImage;
            this.buttonCopy.Location = new System.Drawing.Point(0, 0);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(27, 24);
            this.buttonCopy.TabIndex = 30;
            this.buttonCopy.TabStop = false;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOut.Location = new System.Drawing.Point(0, 53);
            this.buttonZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(20, 20);
            this.buttonZoomOut.TabIndex = 29;
            this.buttonZoomOut.TabStop = false;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // checkBoxShowPercents
            // 
            this.checkBoxShowPercents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowPercents.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowPercents.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowPercents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowPercents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowPercents.Location = new System.Drawing.Point(350, 1);
            this.checkBoxShowPercents.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowPercents.Name = "checkBoxShowPercents";
            this.checkBoxShowPercents.Size = new System.Drawing.Size(107, 18);
            this.checkBoxShowPercents.TabIndex = 2;
            this.checkBoxShowPercents.TabStop = false;
            this.checkBoxShowPercents.Text = "Show &% Axis:";
            this.checkBoxShowPercents.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowPercents.UseVisualStyleBackColor = false;
            this.checkBoxShowPercents.Visible = false;
            this.checkBoxShowPercents.CheckedChanged += new System.EventHandler(this.checkBoxShowPercents_CheckedChanged);
            // 
            // labelThreshold
            // 
            this.labelThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelThreshold.Location = new System.Drawing.Point(5, 227);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(18, 12);
            this.labelThreshold.TabIndex = 21;
            this.labelThreshold.Text = "0.0";
            this.labelThreshold.Visible = false;
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(5, 238);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(36, 16);
            this.checkBoxLogScale.TabIndex = 16;
            this.checkBoxLogScale.TabStop = false;
            this.checkBoxLogScale.Text = "log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxLogScale_CheckedChanged);
            // 
            // panelInterval
            // 
            this.panelInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInterval.Controls.Add(this.histogramLabel);
            this.panelInterval.Controls.Add(this.comboBoxIntervalNumber);
            this.panelInterval.Location = new System.Drawing.Point(322, 231);
            this.panelInterval.Name = "panelInterval";
            this.panelInterval.Size = new System.Drawing.Size(150, 20);
            this.panelInterval.TabIndex = 22;
            this.panelInterval.Visible = false;
            // 
            // histogramLabel
            // 
            this.histogramLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.histogramLabel.Location = new System.Drawing.Point(0, 0);
            this.histogramLabel.Margin = new System.Windows.Forms.Padding(0);
            this.histogramLabel.Name = "histogramLabel";
            this.histogramLabel.Size = new System.Drawing.Size(57, 18);
            this.histogramLabel.TabIndex = 0;
            this.histogramLabel.Text = "Intervals:";
            this.histogramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxIntervalNumber
            // 
            this.comboBoxIntervalNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalNumber.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxIntervalNumber.Items.AddRange(new object[] {
            "32",
            "64",
            "128",
            "256",
            "512",
            "1024"});
            this.comboBoxIntervalNumber.Location = new System.Drawing.Point(58, 0);
            this.comboBoxIntervalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxIntervalNumber.Name = "comboBoxIntervalNumber";
            this.comboBoxIntervalNumber.Size = new System.Drawing.Size(86, 20);
            this.comboBoxIntervalNumber.TabIndex = 1;
            this.comboBoxIntervalNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxIntervalNumber_SelectedIndexChanged);
            // 
            // chartAmplitudeHistogram
            // 
            this.chartAmplitudeHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartAmplitudeHistogram.IsEnableHPan = false;
            this.chartAmplitudeHistogram.IsEnableHZoom = false;
            this.chartAmplitudeHistogram.IsEnableSelection = true;
            this.chartAmplitudeHistogram.IsEnableVPan = false;
            this.chartAmplitudeHistogram.IsEnableVZoom = false;
            this.chartAmplitudeHistogram.IsEnableWheelZoom = false;
            this.chartAmplitudeHistogram.Location = new System.Drawing.Point(0, 0);
            this.chartAmplitudeHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.chartAmplitudeHistogram.Name = "chartAmplitudeHistogram";
            this.chartAmplitudeHistogram.ScrollGrace = 0D;
            this.chartAmplitudeHistogram.ScrollMaxX = 0D;
            this.chartAmplitudeHistogram.ScrollMaxY = 0D;
            this.chartAmplitudeHistogram.ScrollMaxY2 = 0D;
            this.chartAmplitudeHistogram.ScrollMinX = 0D;
            this.chartAmplitudeHistogram.ScrollMinY = 0D;
            this.chartAmplitudeHistogram.ScrollMinY2 = 0D;
            this.chartAmplitudeHistogram.Size = new System.Drawing.Size(473, 257);
            this.chartAmplitudeHistogram.TabIndex = 46;
            this.chartAmplitudeHistogram.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartAmplitudeHistogram_MouseDownEvent);
            this.chartAmplitudeHistogram.MouseUpEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartAmplitudeHistogram_MouseUpEvent);
            this.chartAmplitudeHistogram.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartAmplitudeHistogram_MouseMoveEvent);
            this.chartAmplitudeHistogram.SizeChanged += new System.EventHandler(this.chart_SizeChanged);
            // 
            // QSAmplitudeHistogramZedChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "QSAmplitudeHistogramZedChartCtrl";
            this.Size = new System.Drawing.Size(473, 257);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelTopLeft.ResumeLayout(false);
            this.panelInterval.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion  //Component Designer generated code

        #region Public methods

        /// <summary>
        /// Must be called before any other member: chartAmplitude and qsAmplitudeZedChartCtrl1 stay
        /// null until this runs, and the histogram build, the drag and the threshold colour check
        /// all read them.
        /// </summary>
        public void Initialize(QSAmplitudeZedChartCtrl qsAmplitudeChartCtrl, int currentChannel)
        {
            qsAmplitudeZedChartCtrl1 = qsAmplitudeChartCtrl;
            chartAmplitude = qsAmplitudeZedChartCtrl1.chartAmplitude;

            channel = currentChannel;
            // Channel 0 series are drawn blue and channel 1 green; any other channel keeps the
            // colours the series already have.
            if (channel == 0)
            {
                chartAmplitudeHistogram.Series("Default").Color = Color.RoyalBlue;
                chartAmplitudeHistogram.Series("HistogramPosAmplitude").Color = Color.RoyalBlue;
                chartAmplitudeHistogram.Series("HistogramNegAmplitude").Color = Color.RoyalBlue;
                chartAmplitudeHistogram.Series("RawData").Color = Color.RoyalBlue;
            }
            else if (channel == 1)
            {
                chartAmplitudeHistogram.Series("Default").Color = Color.LimeGreen;
                chartAmplitudeHistogram.Series("HistogramPosAmplitude").Color = Color.LimeGreen;
                chartAmplitudeHistogram.Series("HistogramNegAmplitude").Color = Color.LimeGreen;
                chartAmplitudeHistogram.Series("RawData").Color = Color.LimeGreen;
            }

            // Adds the red "seriesThreshold" curve that UpdateThresholdLine later fills with two
            // points, forming a vertical line.
            chartAmplitudeHistogram.CreateSeries("seriesThreshold", Color.Red, Color.Red, true, false, 3, 1, SymbolType.Circle, true, FillType.None);
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(chartAmplitudeHistogram);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(this.chartAmplitudeHistogram);
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // Zooming out is delegated to the charts form, which is also passed the button so it
            // can update it.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(chartAmplitudeHistogram, buttonZoomOut);
        }

        public void UpdateThresholdLine()
        {
            // Repairs NaN axis bounds before the Y scale's Min and Max are used as the end points
            // of the threshold line.
            QSAnalyzeCharts.checkAxisForNaN(chartAmplitudeHistogram);

            // With an empty selection this gives -1, but the Count == 0 test in the condition
            // below is evaluated first, so the list is never indexed with it.
            int wellSelected = Math.Min(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1,
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);
            bool showCombinedInfo = false;

            // singleSelectThresholdingWell[channel] is capped at the last selected well before it
            // is used as an index here. Both threshold series are cleared and their
            // text refreshed when lines are turned off globally, when the selection is empty, or
            // when that well hides its line or does not use manual settings.
            if (MainForm.ShowThresholdLines == false ||
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 0 ||
                ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellSelected].w.ShowThresholdLine[channel] == false ||
                 MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellSelected].w.UseManualSetting[channel] == false)))
            {
                chartAmplitudeHistogram.Series("seriesThreshold", true).Clear();
                chartAmplitudeHistogram.Series("seriesThreshold0", true).Clear();
                QSAnalyzeCharts.ShowTextInfo(chartAmplitudeHistogram, channel, "seriesThreshold", showCombinedInfo);
                QSAnalyzeCharts.ShowTextInfo(chartAmplitudeHistogram, channel, "seriesThreshold0", showCombinedInfo);
                // This early return and the one below skip the Refresh at the end of the method,
                // so callers that take these paths repaint the chart themselves.
                return;
            }

            // While one well at a time is being thresholded among several selected wells, the
            // histogram shows no threshold line or text: both series are hidden or cleared and the
            // method returns.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel]
            && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                string seriesStr = "seriesThreshold";

                chartAmplitudeHistogram.Series(seriesStr).IsVisible = false;

                chartAmplitudeHistogram.Series("seriesThreshold", true).Clear();
                chartAmplitudeHistogram.Series("seriesThreshold0", true).Clear();
                QSAnalyzeCharts.ShowTextInfo(chartAmplitudeHistogram, channel, "seriesThreshold", showCombinedInfo);
                QSAnalyzeCharts.ShowTextInfo(chartAmplitudeHistogram, channel, "seriesThreshold0", showCombinedInfo);
                return;
            }
            else
            {
                // Decides whether the threshold text and line are shown at all on this chart.
                showCombinedInfo = MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowThresholdLinesForAllSelectedWells(channel);

                // Removes per-well threshold series from an earlier draw. The count passed is the
                // larger of the selection size and WellBoundaries + 1; for example, 3 selected
                // wells with WellBoundaries of 4 gives 5.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chartAmplitudeHistogram,
                    Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chartAmplitudeHistogram,
                    Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[channel] + 1));

                string seriesStr = "seriesThreshold0";
                string seriesStrStrip = "seriesThresholdStrip0";

                // "seriesThreshold0" may not exist on this chart, so it is looked up in the curve
                // list before it is hidden and its text is reset.
                if (this.chartAmplitudeHistogram.GraphPane.CurveList.IndexOf(seriesStr) >= 0)
                {
                    chartAmplitudeHistogram.Series(seriesStr).IsVisible = false;

                    QSAnalyzeCharts.SetThresholdTextInfo(chartAmplitudeHistogram, channel, seriesStr,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                        isHistogram: true, isFAMvsVIC: false, isVisible: false);
                }

                if (this.chartAmplitudeHistogram.GraphPane.CurveList.IndexOf(seriesStrStrip) >= 0)
                {
                    chartAmplitudeHistogram.Series(seriesStrStrip).IsVisible = false;
                }

                // The line is rebuilt from scratch each time, so it always has exactly two points:
                // (threshold, Y min) and (threshold, Y max).
                chartAmplitudeHistogram.Series("seriesThreshold").Clear();

                // A threshold of exactly 0 is drawn at x = 0.001 instead of 0; any other value is
                // used as it is.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] == 0)
                {
                    chartAmplitudeHistogram.Series("seriesThreshold").AddPoint(0.001,
                        chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min);
                    chartAmplitudeHistogram.Series("seriesThreshold").AddPoint(0.001,
                        chartAmplitudeHistogram.GraphPane.YAxis.Scale.Max);
                }
                else
                {
                    chartAmplitudeHistogram.Series("seriesThreshold").AddPoint(
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                        chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min);
                    chartAmplitudeHistogram.Series("seriesThreshold").AddPoint(
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                        chartAmplitudeHistogram.GraphPane.YAxis.Scale.Max);

                }

                // The line is drawn 5 pixels wide when the threshold equals the X axis minimum or
                // maximum exactly, and 3 pixels wide anywhere else.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] ==
                            chartAmplitudeHistogram.GraphPane.XAxis.Scale.Min ||
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] ==
                    chartAmplitudeHistogram.GraphPane.XAxis.Scale.Max)
                {
                    chartAmplitudeHistogram.Series("seriesThreshold").Line.Width = 5f;
                }
                else
                {
                    chartAmplitudeHistogram.Series("seriesThreshold").Line.Width = 3f;
                }

                QSAnalyzeCharts.SetThresholdTextInfo(chartAmplitudeHistogram, channel, "seriesThreshold", MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                    isHistogram: true, isFAMvsVIC: false, isVisible: MainForm.ShowManualThresholdLines() && showCombinedInfo);

                //need to adjust the visible to match the threshold
                if (MainForm.ShowManualThresholdLines() && showCombinedInfo)
                {
                    // With several wells selected, the line takes the manual colour unless every
                    // well's automatic threshold matches the chart threshold. With one well, the
                    // line takes the manual colour when that well's threshold differs from the
                    // chart threshold.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchAutoPerWellThreshold(chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]))
                        {
                            chartAmplitudeHistogram.Series("seriesThreshold").Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            chartAmplitudeHistogram.Series("seriesThreshold").Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                    }
                    else
                    {
                        // Both values are passed through RoundToSignificantFigures with 5 figures
                        // and then rounded to an int, with halves going away from zero. For
                        // example, 1234.5 becomes 1235 and 1234.4 becomes 1234, so these two would
                        // count as different.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0 && ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.Threshold[channel], 5), MidpointRounding.AwayFromZero)
                            != (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero)))
                        {
                            chartAmplitudeHistogram.Series("seriesThreshold").Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            chartAmplitudeHistogram.Series("seriesThreshold").Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                    }
                    chartAmplitudeHistogram.Series("seriesThreshold").IsVisible = true;
                }
                else
                {
                    // In this branch ShowManualThresholdLines() && showCombinedInfo is false, so
                    // every IsVisible below is set to false, seriesThreshold is also made
                    // transparent, and both text infos end up hidden.
                    chartAmplitudeHistogram.Series("seriesThreshold0").IsVisible = MainForm.ShowManualThresholdLines() && showCombinedInfo;
                    QSAnalyzeCharts.SetThresholdTextInfo(chartAmplitudeHistogram, channel, "seriesThreshold0",
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                        isHistogram: true, isFAMvsVIC: false, isVisible: false);

                    chartAmplitudeHistogram.Series("seriesThreshold").IsVisible = MainForm.ShowManualThresholdLines() && showCombinedInfo;
                    chartAmplitudeHistogram.Series("seriesThreshold").Color = Color.Transparent;
                    chartAmplitudeHistogram.GraphPane.CurveList["seriesThreshold"].IsVisible = MainForm.ShowManualThresholdLines() && showCombinedInfo;
                    chartAmplitudeHistogram.GraphPane.CurveList["seriesThreshold0"].IsVisible = MainForm.ShowManualThresholdLines() && showCombinedInfo;
                    QSAnalyzeCharts.SetThresholdTextInfo(this.chartAmplitudeHistogram, this.channel, "seriesThreshold",
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                        isHistogram: true, isFAMvsVIC: false, isVisible: MainForm.ShowManualThresholdLines() && showCombinedInfo);
                }

                // When the line is shown, the threshold labels are updated through the charts
                // form; otherwise the linked amplitude control's threshold text box is emptied.
                if (MainForm.ShowManualThresholdLines() && showCombinedInfo != false)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(this.channel,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[this.channel], true);
                }
                else
                {
                    this.qsAmplitudeZedChartCtrl1.textBoxThreshold.Text = "";
                }

                // The strip series is hidden again at the end, after the SetThresholdTextInfo
                // calls above.
                if (this.chartAmplitudeHistogram.GraphPane.CurveList.IndexOf(seriesStrStrip) >= 0)
                {
                    chartAmplitudeHistogram.Series(seriesStrStrip).IsVisible = false;
                }
            }

            chartAmplitudeHistogram.Refresh();
        }
        #endregion  //Public methods

        #region Event handlers

        /// <summary>
        /// Switching to a log Y axis puts the bin counts on a logarithmic scale; switching back
        /// restores a linear scale.
        /// </summary>
        private void checkBoxLogScale_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxLogScale.Checked)
            {
                chartAmplitudeHistogram.GraphPane.YAxis.Type = AxisType.Log;
            }
            else
            {
                chartAmplitudeHistogram.GraphPane.YAxis.Type = AxisType.Linear;
            }

            // A linear axis is clamped at 0 unless negative scales are enabled. A log axis is
            // clamped at 1, because a log scale cannot show zero or negative values.
            if (!chartAmplitudeHistogram.GraphPane.YAxis.Scale.IsLog)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowNegativeScale == false)
                {
                    if (chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min < 0)
                    {
                        chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min = 0;
                    }
                }
            }
            else
            {
                if (chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min < 1)
                {
                    chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min = 1;
                }
            }
            // The scale is settled before the threshold lines are redrawn, because
            // UpdateThresholdLine uses YAxis.Scale.Min and Max as the line's end points.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(this.chartAmplitudeHistogram);

            UpdateThresholdLine();
            qsAmplitudeZedChartCtrl1.UpdateThresholdLine();
            chartAmplitudeHistogram.Refresh();
        }

        /// <summary>
        /// Rebuilds the histogram's "Default" series by binning the linked chart's
        /// "seriesAmplitude" points, and needs Initialize to have set chartAmplitude first.
        /// </summary>
        public void UpdatChartSettings()
        {
            HistogramChartHelper helper = new HistogramChartHelper();

            // An empty interval box is set to "1024", the largest listed choice, before
            // Int32.Parse reads it; the box is a drop-down list, so any other text is one of the
            // listed integers.
            if (this.comboBoxIntervalNumber.Text == "")
            {
                this.comboBoxIntervalNumber.Text = "1024";
            }

            helper.SegmentIntervalNumber = Int32.Parse(this.comboBoxIntervalNumber.Text);

            helper.ShowPercentOnSecondaryYAxis = checkBoxShowPercents.Checked;

            helper.CreateHistogram(chartAmplitudeHistogram, chartAmplitude.Series("seriesAmplitude"), "Default",
                 MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                 HistogramChartHelper.HistogramType.Histogram,
                 MainForm.QSMainForm);
        }

        private void checkBoxShowPercents_CheckedChanged(object sender, System.EventArgs e)
        {
            // make sure that there is some data before do anything.
            if (MainForm.QSMainForm.haveAnalyzedRawData || MainForm.QSMainForm.haveAnalyzedPeakData)
            {
                this.showChartDisplay();
                chartAmplitudeHistogram.Refresh();
            }
        }


        /// <summary>
        /// Picks a threshold source in one of three cases: single-well manual thresholding,
        /// single-well auto thresholding, or the shared chart threshold.
        /// </summary>
        public void UpdateFilterChartSettings()
        {
            double threshold = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];

            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] &&
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Checks that the selected well index is inside WellThresholdControlList for this
                // channel before that list is indexed.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] <
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel].Count)
                {
                    // A well with no manual threshold (null) uses its computed Threshold;
                    // otherwise the nullable ManualThreshold is cast to double.
                    if (((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.ManualThreshold[channel] == null)
                    {
                        double well_threshold = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.Threshold[channel];
                    }
                    else
                    {
                        double well_threshold = (double)((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.ManualThreshold[channel];
                    }
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] &&
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] <
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel].Count)
                {
                    double well_threshold = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.Threshold[channel];
                }
                else
                {
                    threshold = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];
                }
            }
            else
            {
                threshold = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];
            }
        }

        /// <summary>
        /// Rebuilds the histogram with the chosen number of bins once data exists. The chart is
        /// hidden from here until the rebuild finishes.
        /// </summary>
        private void comboBoxIntervalNumber_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // make sure that there is some data before do anything.
            if (MainForm.QSMainForm.haveAnalyzedRawData || MainForm.QSMainForm.haveAnalyzedPeakData)
            {
                chartAmplitudeHistogram.Visible = false;

                // The old threshold points and their text series are removed before the rebuild,
                // so no line from the old binning stays on the chart.
                chartAmplitudeHistogram.Series("seriesThreshold").Clear();
                chartAmplitudeHistogram.Series("seriesThreshold0").Clear();

                chartAmplitudeHistogram.RemoveTextSeries("seriesThreshold");
                chartAmplitudeHistogram.RemoveTextSeries("seriesThreshold0");

                // The interval count is stored on the main form, so it is shared beyond this
                // control.
                MainForm.QSMainForm.IntervalNumber = Int32.Parse(this.comboBoxIntervalNumber.Text);
                this.showChartDisplay();
                this.UpdateFilterChartSettings();

                // Same Y minimum clamps as the log-scale handler: 0 for a linear axis unless
                // negatives are shown, and 1 for a log axis.
                if (!chartAmplitudeHistogram.GraphPane.YAxis.Scale.IsLog)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowNegativeScale == false)
                    {
                        if (chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min < 0)
                        {
                            chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min = 0;
                        }
                    }
                }
                else
                {
                    if (chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min < 1)
                    {
                        chartAmplitudeHistogram.GraphPane.YAxis.Scale.Min = 1;
                    }
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(this.chartAmplitudeHistogram);
                this.UpdateThresholdLine();
                this.qsAmplitudeZedChartCtrl1.UpdateThresholdLine();
                chartAmplitudeHistogram.Refresh();
                chartAmplitudeHistogram.Visible = true;
            }

        }

        private void chart_SizeChanged(object sender, System.EventArgs e)
        {
            // Skipped while the control is hosted in the designer.
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chartAmplitudeHistogram);
            }
        }

        /// <summary>
        /// Gives the amplitude span of the well being thresholded, read from the histogram's X axis
        /// and the per-channel well boundary list. For example, with boundaries [100, 200], well 0
        /// spans from X min to 100, well 1 from 100 to 200, and well 2 from 200 to X max.
        /// </summary>
        public void GetAmplitudeRange(out double yMin, out double yMax)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel] 
                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] == 0)
                {
                    yMin = chartAmplitudeHistogram.GraphPane.XAxis.Scale.Min;
                }
                else
                {
                    yMin = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel][
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] - 1]);
                }

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] ==
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel].Count)
                {
                    yMax = chartAmplitudeHistogram.GraphPane.XAxis.Scale.Max;
                }
                else
                {
                    yMax = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel][
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]);
                }
            }
            else
            {
                // Outside single-well mode the whole X axis range is returned.
                yMin = chartAmplitudeHistogram.GraphPane.XAxis.Scale.Min;
                yMax = chartAmplitudeHistogram.GraphPane.XAxis.Scale.Max;
            }
        }

        public void UpdateCursor()
        {
        }

        // helper functions
        public void showChartDisplay()
        {
            if (channel == 0)
            {
                chartAmplitudeHistogram.GraphPane.Title.Text = "Channel 1 Histogram";
            }
            else if (channel == 1)
            {
                chartAmplitudeHistogram.GraphPane.Title.Text = "Channel 2 Histogram";
            }
            this.UpdatChartSettings();
            this.UpdateThresholdLine();

            // Series order, bitmap clean-up and the final Refresh follow the data and line
            // updates, so the repaint shows the new state.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderSeries(this.chartAmplitudeHistogram);

            chartAmplitudeHistogram.CleanUpChartBitmaps();
            chartAmplitudeHistogram.Refresh();
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    break;
                case MainForm.ChartType.FAM:
                    break;
            }
        }
        #endregion  //Event handlers

        #region Mouse handlers
        /// <summary>
        /// Always returns false. A press starts a threshold drag only if the user may edit the
        /// analysis, threshold mode is active, the left button is used, the point maps onto the
        /// chart, no scrollbar drag is active and auto-threshold is unchecked.
        /// </summary>
        private bool chartAmplitudeHistogram_MouseDownEvent(
      ZedGraphControl sender,
      MouseEventArgs e)
        {
            //Manually set threshold
            if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditManualOrAutoAnalysis() == false)
            {
                ScrollbarSelected = false;
                QSMouseDown = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return false;
            }

            if (DrawObjectCanvas.IsThreshold)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point point = new Point(e.X, e.Y);

                    double yValue;
                    double xValue;

                    bool validPoint = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(
                        this.chartAmplitudeHistogram, point, out xValue, out yValue);

                    // Accepting the press draws the threshold cursor on both the amplitude chart
                    // and the histogram.
                    if (validPoint && !ScrollbarSelected && !this.qsAmplitudeZedChartCtrl1.checkBoxAutoThreshold.Checked)
                    {
                        QSMouseDown = true;
                        ScrollbarSelected = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
                        string yValueSeriesName = "seriesThreshold";
                        chartAmplitude.DrawThresholdCursor(yValueSeriesName, yValueSeriesName, false, false);
                        chartAmplitudeHistogram.DrawThresholdCursor(yValueSeriesName, yValueSeriesName, false, false);
                    }
                    else
                    {
                        ScrollbarSelected = false;
                        QSMouseDown = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                        return false;
                    }
                    // This line is reached only when the auto-threshold box is unchecked, so the
                    // channel is marked manual and the SET_THRESHOLD mode is the one applied.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] = this.qsAmplitudeZedChartCtrl1.checkBoxAutoThreshold.Checked;

                    if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitudeHistogram,
                        MainForm.ChartSelectMode.SET_THRESHOLD);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitudeHistogram,
                            MainForm.ChartSelectMode.NONE);
                    }

                    // Runs the move handler once at once, so the cursor jumps to the press point
                    // before any movement.
                    chartAmplitudeHistogram_MouseMoveEvent(chartAmplitudeHistogram, e);
                }
            }
            return false;
        }

        /// <summary>
        /// Only acts during an accepted drag. It turns the cursor position into a threshold and
        /// confidence on the histogram, places the matching cursor on the amplitude chart, then
        /// repaints the linked control.
        /// </summary>
        private bool chartAmplitudeHistogram_MouseMoveEvent(
            ZedGraphControl sender,
            MouseEventArgs e)
        {
            if (this.QSMouseDown)
            {
                Point point = new Point(e.X, e.Y);


                double well_threshold = 0;
                double well_confidence = 0;

                // Fills well_threshold and well_confidence through ref, and the next call passes
                // those values to the amplitude chart.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdBasedOnCursorValue(chartAmplitudeHistogram, point,
                    ref well_confidence, ref well_threshold, true, false,
                    chartAmplitudeHistogram.offScreenBmpInternalChart,
                    chartAmplitudeHistogram.offScreenBackBmpInternalChart);

                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorBasedOnThresholdValue(this.chartAmplitude,
                    well_threshold, well_confidence, false, true,
                    chartAmplitude.offScreenBmpInternalChart,
                    chartAmplitude.offScreenBackBmpInternalChart);

                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chartAmplitudeHistogram, point);

                this.qsAmplitudeZedChartCtrl1.Update();
            }
            return false;
        }

        /// <summary>
        /// Always returns false. A release without a drag only hides both cursors. A release after
        /// a drag ends it and, unless SkipChartUpdate was set, applies the new threshold to the
        /// wells.
        /// </summary>
        private bool chartAmplitudeHistogram_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            ScrollbarSelected = false;
            if (!this.QSMouseDown)
            {
                QSAnalyzeCharts.HideCursor(this.qsAmplitudeZedChartCtrl1.chartAmplitude);
                QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);

                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                return false;
            }
            else
            {
                QSMouseDown = false;
                QSAnalyzeCharts.HideCursor(this.qsAmplitudeZedChartCtrl1.chartAmplitude);
                QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);

                Cursor.Current = Cursors.WaitCursor;

                GC.Collect();

                if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate)
                {
                    // In single-well mode among several wells, only the capped well index is
                    // marked dirty, switched to manual settings and set to show its line;
                    // otherwise every selected well is updated.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[this.channel] &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        int iWell = Math.Min(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1,
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell].dirty = true;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell].w.UseManualSetting[channel] = true;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell].w.WasThresholded = false;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell].w.UseRetainedInformation = false;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell].w.ShowThresholdLine[channel] = true;
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetIsManuallyClassifiedForAllSelectedWells(true, true,
                            channel);

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(true, true,
                            channel);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetWasThresholdedForAllSelectedWells(false);

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ClearRetainedInformationForAllSelectedWells();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(true, channel);
                    }

                    Point point = new Point(e.X, e.Y);
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD)
                    {
                        double threshold = 0.0;
                        // Reads the threshold at the release point from the histogram's threshold
                        // series.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateTargetThresholdHistogramChart(this.chartAmplitudeHistogram, "seriesThreshold", ref threshold, point,
                            chartAmplitudeHistogram.Series("seriesThreshold").Points.Count);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = threshold;

                        // Clamps the stored threshold to 0 through 32767; for example, 40000
                        // becomes 32767 and -5 becomes 0.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = Math.Max(
                            Math.Min(32767.0, threshold), 0);

                        double well_threshold = 0;
                        double well_confidence = 0;

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(this.channel,
                            out well_threshold, out well_confidence, MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);

                        // The clamped channel threshold is copied to the selected wells before the
                        // amplitude chart and well data are refreshed from it.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(channel);

                        this.qsAmplitudeZedChartCtrl1.UpdateChartAndWellData(true, false);
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.ZOOM_IN)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RepositionBoundaryLabels(chartAmplitude, false);
                    }
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                // Cleared on every release after a drag, so a rejected press affects only that one
                // gesture.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;

                MainForm.QSMainForm.manualClusteringCtrl0.DrawInnerChartBitmap(false);
            }
            return false;
        }

        #endregion Mouse handlers
    }

}
