/*
 * Hosts four chart controls in a two-by-two table: an amplitude chart and a histogram for channel
 * 0 (the FAM pair) in the top row, and the same for channel 1 (the VIC pair) below. The control
 * keeps them in step with selection state held on MainForm.QSMainForm. The constructor builds the
 * controls and then links each amplitude chart with its histogram. The range getters merge a
 * well's own range from the analyze charts form with the chart axis limits, and CreateStripLine
 * and CorrectLogScaleStripThresholds use those ranges to place and show per-well threshold lines.
 * setCorrectChartSize and showChartDisplay rearrange the table for the chosen chart type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
    /// <summary>
    /// Every method except the constructor and Initialize dereferences MainForm.QSMainForm and its
    /// analyze chart and table controls, so those must exist before any other member is called.
    /// </summary>
    public class QSFAM_VICZedChartsCtrl : UserControl
    {
        #region local objects

        // Components
        private IContainer components;
        /// <summary>
        /// Has two 50% columns and two 50% rows. Amplitude charts sit in column 0 and histograms in
        /// column 1, with FAM in row 0 and VIC in row 1, until the layout methods move them.
        /// </summary>
        public TableLayoutPanel tableLayoutPanel1;
        private Panel panelMainFAM_VIC;

        // Charts
        public QSAmplitudeZedChartCtrl qsFAMChartCtrl1;
        /// <summary>
        /// Each amplitude chart is linked with the histogram of the same channel in Initialize,
        /// using channel index 0 for this pair and 1 for the VIC pair below.
        /// </summary>
        public QSAmplitudeHistogramZedChartCtrl qsFAMHistogramChartCtrl1;
        public QSAmplitudeZedChartCtrl qsVICChartCtrl1;
        public QSAmplitudeHistogramZedChartCtrl qsVICHistogramChartCtrl1;

        #endregion


        #region general methods

        // Constructor
        public QSFAM_VICZedChartsCtrl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the four chart controls this call
            // dereferences.
            Initialize();
        }

        /// <summary>
        /// Links each amplitude chart to its histogram and each histogram back to its amplitude
        /// chart, passing the channel index. That index matches the [0] and [1] slots the range
        /// getters read from the analyze charts form's per-channel arrays.
        /// </summary>
        public void Initialize()
        {
            qsFAMChartCtrl1.Initialize(qsFAMHistogramChartCtrl1, 0);
            qsFAMHistogramChartCtrl1.Initialize(qsFAMChartCtrl1, 0);

            qsVICChartCtrl1.Initialize(qsVICHistogramChartCtrl1, 1);
            qsVICHistogramChartCtrl1.Initialize(qsVICChartCtrl1, 1);
        }

        /// <summary>
        /// Returns the x span of the selected well at index. The well's own range comes from
        /// DetermineSelectedWellRange for channel 0. When single-select thresholding is on for
        /// channel 0 and more than one well is selected, only the outer ends are stretched to the
        /// FAM chart's x axis. Example with three wells: index 0 takes xMin from the axis, index 2
        /// takes xMax from the axis, and index 1 keeps its own range.
        /// </summary>
        public void GetFAMRange(int index, out double xMin, out double xMax)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(0, index, out xMin, out xMax);
            
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {

                // The first well opens at the left edge of the visible axis.
                if (index == 0)
                {
                    xMin = qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min;
                }
                // Uses >= rather than ==, so any index at or past the last well also reaches the
                // right edge of the axis.
                if (index >= (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1))
                {
                    xMax = qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max;
                }

            }
            else
            {
                // With single-select off, or only one well selected, every well spans the full
                // visible x axis and the value from DetermineSelectedWellRange is discarded.
                xMin = qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min;
                xMax = qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max;
            }

        }

        /// <summary>
        /// Same merge as GetFAMRange, but for channel 1: it reads singleSelectThresholding[1] and
        /// the VIC amplitude chart's x axis.
        /// </summary>
        public void GetVICRange(int index, out double xMin, out double xMax)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(1, index, out xMin, out xMax);

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (index == 0)
                {
                    xMin = qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min;
                }
                if (index >= (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1))
                {
                    xMax = qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max;
                }
                
            }
            else
            {
                xMin = qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min;
                xMax = qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max;
            }
        }

        /// <summary>
        /// Returns a y band on the FAM amplitude chart's y axis: the slot chosen by
        /// singleSelectThresholdingWell[0] among the boundaries in WellBoundaryList[0]. Slot k runs
        /// from boundary k-1 to boundary k, and the axis limits are used beyond either end. Example
        /// with boundaries [b0, b1]: slot 0 gives axis min to b0, slot 1 gives b0 to b1, and slot 2
        /// gives b1 to axis max.
        /// </summary>
        public void GetFAMHistogramRange(out double yMin, out double yMax)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0] == 0)
                {
                    yMin = qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                }
                else
                {
                    yMin = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0] - 1]);
                }

                // A slot equal to the boundary count is the last slot and closes at the axis
                // maximum. Any larger slot value makes the index in the else branch out of range.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0] == MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0].Count)
                {
                    yMax = qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
                }
                else
                {
                    yMax = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0]]);
                }
            }
            else
            {
                // With single-select off, or only one well selected, the band is the full y axis.
                yMin = qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                yMax = qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
            }
        }

        /// <summary>
        /// Same slot lookup as GetFAMHistogramRange, but for channel 1. Here the band is also used
        /// only when autoThresholding[1] is false; with auto-thresholding on, the full y axis of
        /// the VIC amplitude chart is returned.
        /// </summary>
        public void GetVICHistogramRange(out double yMin, out double yMax)
        {
            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] && MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1] == 0)
                {
                    yMin = qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                }
                else
                {
                    yMin = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1] - 1]);
                }

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1] == MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1].Count)
                {
                    yMax = qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
                }
                else
                {
                    yMax = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1]]);
                }
            }
            else
            {
                yMin = qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min;
                yMax = qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Max;
            }
        }

        /// <summary>
        /// Redraws per-well threshold lines on one of the two amplitude charts; each curve is named
        /// seriesThresholdStrip plus the well index. The channel is chosen by comparing chart with
        /// each amplitude control's chartAmplitude. Each line is horizontal at the well's first
        /// threshold output, yMin, across the x span from GetFAMRange or GetVICRange.
        /// </summary>
        public void CreateStripLine(QSZedChart chart, bool singleSelectThresholding, int singleSelectThresholdingWell, int WellBoundaries)
        {
            double xMin=0, xMax=0;
            double yMin = 0, yMax = 0;
            int wellNum = 0;
            // Lines are drawn only when single-select thresholding is on and several wells are
            // selected.
            if (singleSelectThresholding && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // The count passed is the larger of the selected well count and WellBoundaries +
                // 1. For example, 3 wells and 4 boundaries give 5.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chart, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, (WellBoundaries + 1)));
                
                for (wellNum = 0; wellNum < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; wellNum++)
                {
                    if (chart == qsFAMChartCtrl1.chartAmplitude)
                    {
                        // Wells with no assay on this channel are skipped, so no curve of theirs
                        // is touched in this loop.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellNum].w.AssayType[0] == Well.Type_NotUsed)
                        {
                            continue;
                        }
                        GetFAMRange(wellNum, out xMin, out xMax);
                        // Only the first out value, yMin, is used below, as the line's height;
                        // yMax is not read.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out yMin, out yMax, wellNum);
                    }
                    else if (chart == qsVICChartCtrl1.chartAmplitude)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellNum].w.AssayType[1] == Well.Type_NotUsed)
                        {
                            continue;
                        }
                        GetVICRange(wellNum, out xMin, out xMax);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out yMin, out yMax, wellNum);
                    }

                    String seriesLineName = "seriesThresholdStrip" + wellNum.ToString();

                    // Only a curve already on the pane with this label is updated; no curve is
                    // created here.
                    if (chart.GraphPane.CurveList.IndexOf(seriesLineName) >= 0) 
                    {
                        (chart.Series(seriesLineName, false)as CurveItem).Clear();
                        // A yMin of exactly zero hides the line instead of drawing it along zero.
                        // Otherwise the segment runs from xMin to 0.0001 short of xMax; for
                        // example, a 10 to 20 span ends at 19.9999.
                        if (yMin != 0)
                        {
                            (chart.Series(seriesLineName, false) as CurveItem).IsVisible = true;
                            (chart.Series(seriesLineName, false) as CurveItem).AddPoint(xMin, yMin);
                            (chart.Series(seriesLineName, false) as CurveItem).AddPoint(xMax - .0001, yMin);
                        }
                        else
                        {
                            (chart.Series(seriesLineName, false) as CurveItem).IsVisible = false;
                        }
                    }
                }
            }
            else
            {
                if (chart == qsFAMChartCtrl1.chartAmplitude)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellNum].w.AssayType[0] == Well.Type_NotUsed)
                    {
                        return;
                    }               
                    GetFAMRange(wellNum, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out yMin, out yMax, wellNum);
                }
                else if (chart == qsVICChartCtrl1.chartAmplitude)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellNum].w.AssayType[1] == Well.Type_NotUsed)
                    {
                        return;
                    }
                    GetVICRange(wellNum, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out yMin, out yMax, wellNum);
                }
            }
        }

        /// <summary>
        /// Shows or hides each well's threshold line, and runs whether or not single-select
        /// thresholding is on. A line is visible only when the well's yMin is nonzero and the y
        /// axis is linear, so on a log axis the strips of used wells are hidden. Unlike
        /// CreateStripLine, it finds curves with IndexOfTag, so a strip is affected only when its
        /// Tag equals its name.
        /// </summary>
        public void CorrectLogScaleStripThresholds(QSZedChart chart)
        {
            double xMin = 0, xMax = 0;
            double yMin = 0, yMax = 0;

            for (int wellNum = 0; wellNum < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; wellNum++)
            {
                if (chart == qsFAMChartCtrl1.chartAmplitude)
                {
                    // Skipped wells keep whatever visibility they already had.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellNum].w.AssayType[0] == Well.Type_NotUsed)
                    {
                        continue;
                    }
                    GetFAMRange(wellNum, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out yMin, out yMax, wellNum);
                }
                else if (chart == qsVICChartCtrl1.chartAmplitude)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellNum].w.AssayType[1] == Well.Type_NotUsed)
                    {
                        continue;
                    }
                    GetVICRange(wellNum, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out yMin, out yMax, wellNum);
                }

                String seriesLineName = "seriesThresholdStrip" + wellNum.ToString();
                int iSeries = chart.GraphPane.CurveList.IndexOfTag(seriesLineName);

                if (iSeries >= 0)
                {
                    if (yMin != 0)
                    {
                        if (!chart.GraphPane.YAxis.Scale.IsLog)
                        {
                            chart.GraphPane.CurveList[iSeries].IsVisible = true;
                        }
                        else
                        {
                            chart.GraphPane.CurveList[iSeries].IsVisible = false;
                        }
                    }
                    else
                    {
                        chart.GraphPane.CurveList[iSeries].IsVisible = false;
                    }
                }
            }            
        }


        /// <summary>
        /// Rearranges the table for QSAnalyzeChartType and aligns the chosen charts' inner panels
        /// to their heights. FAM_VIC gives each chart one cell and puts the VIC pair back in row 1.
        /// FAM or VIC stretches that pair over both rows, moving the VIC pair up to row 0 first.
        /// All four charts are left hidden on return, because only showChartDisplay sets them
        /// visible. Any other chart type changes nothing.
        /// </summary>
        public void setCorrectChartSize()
        {
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;

                    tableLayoutPanel1.SetRow(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetRow(qsVICHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsFAMChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsFAMChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsFAMHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsFAMHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsVICHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsVICHistogramChartCtrl1, 1);
                    tableLayoutPanel1.Update();
                    this.Dock = DockStyle.Fill;
                    qsFAMChartCtrl1.panelMainAmplitude.Height = qsFAMChartCtrl1.Height;
                    // Pins the threshold panel to the chart's bottom edge. For example, a
                    // 297-pixel chart with a 40-pixel panel puts the panel at y = 257.
                    qsFAMChartCtrl1.panelThreshold.Location = new Point(0, qsFAMChartCtrl1.Height - qsFAMChartCtrl1.panelThreshold.Height);
                    // The log-scale check box is pinned to the histogram's bottom-left corner in
                    // the same way.
                    qsFAMHistogramChartCtrl1.checkBoxLogScale.Location = new Point(0, qsFAMHistogramChartCtrl1.Height - qsFAMHistogramChartCtrl1.checkBoxLogScale.Height);
                    qsVICChartCtrl1.panelMainAmplitude.Height = qsVICChartCtrl1.Height;
                    qsVICChartCtrl1.panelThreshold.Location = new Point(0, qsVICChartCtrl1.Height - qsVICChartCtrl1.panelThreshold.Height);
                    qsVICHistogramChartCtrl1.checkBoxLogScale.Location = new Point(0, qsVICHistogramChartCtrl1.Height - qsVICHistogramChartCtrl1.checkBoxLogScale.Height);
                    break;
                case MainForm.ChartType.FAM:
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;

                    tableLayoutPanel1.SetRowSpan(qsFAMChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsFAMChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsFAMHistogramChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsFAMHistogramChartCtrl1, 1);
                    tableLayoutPanel1.Update();
                    this.Dock = DockStyle.Fill;
                    // Because the chart spans both rows, the amplitude chart is given the table's
                    // full height before its panels are aligned.
                    qsFAMChartCtrl1.Height = tableLayoutPanel1.Height;
                    qsFAMChartCtrl1.panelMainAmplitude.Height = qsFAMChartCtrl1.Height;
                    qsFAMChartCtrl1.panelThreshold.Location = new Point(0, qsFAMChartCtrl1.Height - qsFAMChartCtrl1.panelThreshold.Height);
                    qsFAMHistogramChartCtrl1.checkBoxLogScale.Location = new Point(0, qsFAMHistogramChartCtrl1.Height - qsFAMHistogramChartCtrl1.checkBoxLogScale.Height);
                    break;
                case MainForm.ChartType.VIC:
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;

                    // Moving the pair to row 0 first lets the two-row span cover the whole table
                    // height.
                    tableLayoutPanel1.SetRow(qsVICChartCtrl1, 0);
                    tableLayoutPanel1.SetRow(qsVICHistogramChartCtrl1, 0);
                    tableLayoutPanel1.SetRowSpan(qsVICChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsVICHistogramChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsVICHistogramChartCtrl1, 1);
                    tableLayoutPanel1.Update();
                    this.Dock = DockStyle.Fill;
                    qsVICChartCtrl1.Height = tableLayoutPanel1.Height;
                    qsVICChartCtrl1.panelMainAmplitude.Height = qsVICChartCtrl1.Height;
                    qsVICChartCtrl1.panelThreshold.Location = new Point(0, qsVICChartCtrl1.Height - qsVICChartCtrl1.panelThreshold.Height);
                    qsVICHistogramChartCtrl1.checkBoxLogScale.Location = new Point(0, qsVICHistogramChartCtrl1.Height - qsVICHistogramChartCtrl1.checkBoxLogScale.Height);
                    break;
            }
        }


        /// <summary>
        /// Applies the same cell and span layout as setCorrectChartSize for the current chart type.
        /// It then has each chart of that type refresh through its own showChartDisplay, shows
        /// those charts and hides the rest, and switches the analyze charts form to panelZedFAM_VIC
        /// by hiding its other chart panels. Unlike setCorrectChartSize, it calls no
        /// tableLayoutPanel1.Update and sets no heights.
        /// </summary>
        public void showChartDisplay()
        {
            MainForm.ChartType type = MainForm.QSMainForm.QSAnalyzeChartType;
            switch (type)
            {
                case MainForm.ChartType.FAM_VIC:
                    // All four charts are hidden before cells and spans change and before each
                    // chart refreshes. Only the charts for this type are shown again afterwards.
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;

                    tableLayoutPanel1.SetRow(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetRow(qsVICHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsFAMChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsFAMChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsFAMHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsFAMHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsVICHistogramChartCtrl1, 1);
                    tableLayoutPanel1.SetColumnSpan(qsVICHistogramChartCtrl1, 1);
                    this.Dock = DockStyle.Fill;

                    // Each child refreshes itself before it is made visible.
                    qsFAMChartCtrl1.showChartDisplay();
                    qsFAMHistogramChartCtrl1.showChartDisplay();
                    qsVICChartCtrl1.showChartDisplay();
                    qsVICHistogramChartCtrl1.showChartDisplay();

                    qsFAMChartCtrl1.Visible = true;
                    qsFAMHistogramChartCtrl1.Visible = true;
                    qsVICChartCtrl1.Visible = true;
                    qsVICHistogramChartCtrl1.Visible = true;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;

                    // Only the FAM_VIC case also hides panelZedFAMvsVIC.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Update();
                    // Chained assignment: panelZedFAM_VIC.Visible is set to true, and the same
                    // value is given to this control's Visible.
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = true;
                    break;
                case MainForm.ChartType.FAM:
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;

                    tableLayoutPanel1.SetRowSpan(qsFAMChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsFAMChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsFAMHistogramChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsFAMHistogramChartCtrl1, 1);
                    this.Dock = DockStyle.Fill;

                    qsFAMChartCtrl1.showChartDisplay();
                    qsFAMHistogramChartCtrl1.showChartDisplay();

                    qsFAMChartCtrl1.Visible = true;
                    qsFAMHistogramChartCtrl1.Visible = true;
                    // The VIC pair stays hidden but keeps its cell in row 1.
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Update();
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = true;
                    break;
                case MainForm.ChartType.VIC:
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;

                    tableLayoutPanel1.SetRow(qsVICChartCtrl1, 0);
                    tableLayoutPanel1.SetRow(qsVICHistogramChartCtrl1, 0);
                    tableLayoutPanel1.SetRowSpan(qsVICChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsVICChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsVICHistogramChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsVICHistogramChartCtrl1, 1);
                    this.Dock = DockStyle.Fill;

                    qsVICChartCtrl1.showChartDisplay();
                    qsVICHistogramChartCtrl1.showChartDisplay();

                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = true;
                    qsVICHistogramChartCtrl1.Visible = true;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Update();
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = true;
                    break;
            }
        }

        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check stops this
            // from throwing. Child controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four charts and places them in a two-column table inside panelMainFAM_VIC,
        /// which fills the control. Layout is suspended while controls are added and sized, then
        /// resumed with false, so no pending layout is run at that point.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelMainFAM_VIC = new Panel();
            this.qsFAMChartCtrl1 = new QSAmplitudeZedChartCtrl();
            this.qsFAMHistogramChartCtrl1 = new QSAmplitudeHistogramZedChartCtrl();
            this.qsVICChartCtrl1 = new QSAmplitudeZedChartCtrl();
            this.qsVICHistogramChartCtrl1 = new QSAmplitudeHistogramZedChartCtrl();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelMainFAM_VIC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.qsFAMChartCtrl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.qsFAMHistogramChartCtrl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.qsVICChartCtrl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.qsVICHistogramChartCtrl1, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);                       
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(1208, 606);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // panelMainFAM_VIC
            // 
            this.panelMainFAM_VIC.Controls.Add(this.tableLayoutPanel1);
            this.panelMainFAM_VIC.Dock = DockStyle.Fill;
            this.panelMainFAM_VIC.Location = new Point(0, 0);
            this.panelMainFAM_VIC.Name = "panelMainFAM_VIC";
            this.panelMainFAM_VIC.Size = new Size(1208, 606);
            this.panelMainFAM_VIC.TabIndex = 32;
            // 
            // qsFAMChartCtrl1
            // 
            this.qsFAMChartCtrl1.Dock = DockStyle.Fill;
            this.qsFAMChartCtrl1.Location = new Point(3, 3);
            this.qsFAMChartCtrl1.Name = "qsFAMChartCtrl1";
            this.qsFAMChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsFAMChartCtrl1.TabIndex = 33;
            // 
            // qsFAMHistogramChartCtrl1
            // 
            this.qsFAMHistogramChartCtrl1.Dock = DockStyle.Fill;
            this.qsFAMHistogramChartCtrl1.Location = new Point(607, 3);
            this.qsFAMHistogramChartCtrl1.Name = "qsFAMHistogramChartCtrl1";
            this.qsFAMHistogramChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsFAMHistogramChartCtrl1.TabIndex = 34;
            // 
            // qsVICChartCtrl1
            // 
            this.qsVICChartCtrl1.Dock = DockStyle.Fill;
            this.qsVICChartCtrl1.Location = new Point(3, 306);
            this.qsVICChartCtrl1.Name = "qsVICChartCtrl1";
            this.qsVICChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsVICChartCtrl1.TabIndex = 35;
            // 
            // qsVICHistogramChartCtrl1
            // 
            this.qsVICHistogramChartCtrl1.Dock = DockStyle.Fill;
            this.qsVICHistogramChartCtrl1.Location = new Point(607, 306);
            this.qsVICHistogramChartCtrl1.Name = "qsVICHistogramChartCtrl1";
            this.qsVICHistogramChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsVICHistogramChartCtrl1.TabIndex = 36;
            // 
            // QSFAM_VICZedChartsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelMainFAM_VIC);
            this.Name = "QSFAM_VICZedChartsCtrl";
            this.Size = new Size(1208, 606);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelMainFAM_VIC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
