/*
 * Shows a FAM and a VIC amplitude chart, each beside its histogram, in a two-by-two grid, and
 * draws per-well threshold lines on the amplitude charts. It holds little state of its own: the
 * thresholding flags, well boundaries and selected-well list are read from MainForm.QSMainForm's
 * QSAnalyzeChartsForm1 and QSAnalyzeTableCtrl1. Channel index 0 means FAM and index 1 means VIC in
 * every array and call here. CreateStripLine uses GetFAMRange or GetVICRange and the charts form's
 * threshold getters to place each line. CorrectLogScaleStripThresholds later turns those same
 * series on or off when the Y axis scale changes. showChartDisplay rearranges the grid for the
 * selected chart type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    /// <summary>
    /// Analyze screen - where the FAM, VIC chart is located
    /// </summary>
    public class QSFAM_VICChartsCtrl : UserControl
    {
        /// <summary>
        /// Designer container released in Dispose; it is only disposed when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid that holds the four chart controls: amplitude charts in column 0, histograms in
        /// column 1, FAM in row 0 and VIC in row 1. showChartDisplay changes rows and spans at run
        /// time.
        /// </summary>
        public global::TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelMainFAM_VIC;
        /// <summary>
        /// FAM amplitude chart; its chartAmplitude is the chart that CreateStripLine and
        /// CorrectLogScaleStripThresholds compare against to pick channel 0.
        /// </summary>
        public QSAmplitudeChartCtrl qsFAMChartCtrl1;
        public QSAmplitudeHistogramChartCtrl qsFAMHistogramChartCtrl1;
        /// <summary>
        /// VIC amplitude chart; its chartAmplitude selects channel 1 in the strip-line methods.
        /// </summary>
        public QSAmplitudeChartCtrl qsVICChartCtrl1;
        public QSAmplitudeHistogramChartCtrl qsVICHistogramChartCtrl1;

        public QSFAM_VICChartsCtrl()
        {
            // InitializeComponent must run first, because Initialize calls members of the four
            // chart fields that it creates.
            InitializeComponent();
            Initialize();
        }

        public void Initialize()
        {
            // Each amplitude chart is linked to its histogram and each histogram back to its
            // chart, tagged with channel 0 for FAM and 1 for VIC. The tag must match the channel
            // index used in the shared thresholding arrays.
            qsFAMChartCtrl1.Initialize(qsFAMHistogramChartCtrl1, 0);
            qsFAMHistogramChartCtrl1.Initialize(qsFAMChartCtrl1, 0);
            qsVICChartCtrl1.Initialize(qsVICHistogramChartCtrl1, 1);
            qsVICHistogramChartCtrl1.Initialize(qsVICChartCtrl1, 1);
        }

        /// <summary>
        /// Determine the FAM boundaries of selected wells
        /// </summary>
        /// <param name="index">The index of the screen that is selected (cells that are highlighted and checked)</param>
        public void GetFAMRange(int index, out Double xMin, out Double xMax)
        {
            // Starts from the per-well range that the charts form computes for channel 0. The
            // branches below may replace one or both ends with the amplitude chart's X axis
            // limits.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(0, index, out xMin, out xMax);
            //if checkbox for single selection is checked, and there is more than 1 well highlighted and checked
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                //if this is the first cell
                if (index == 0)
                {
                    // With single-select thresholding and several wells, only the outer ends are
                    // widened to the axis. For example, with three wells, well 0 runs from
                    // AxisX.Minimum to its own max, well 1 keeps its computed range, and well 2
                    // runs from its own min to AxisX.Maximum.
                    xMin = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Minimum;                
                }
                //if this is the last cell
                if (index >= MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1)
                {
                    xMax = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
                }
            }
            else
            {
                // With one well, or with single-select thresholding off, the computed range is
                // discarded and the line spans the whole X axis.
                xMin = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                xMax = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
            }
        }
        /// <summary>
        /// Determine the VIC boundaries of selected wells
        /// </summary>
        /// <param name="index">The index of the screen that is selected (cells that are highlighted and checked)</param>
        public void GetVICRange(int index, out Double xMin, out Double xMax)
        {
            // Same as GetFAMRange, but for channel 1, using the VIC amplitude chart's X axis for
            // the outer ends.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineSelectedWellRange(1, index, out xMin, out xMax);
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (index == 0)
                {
                    xMin = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                }
                if (index >= MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1)
                {
                    xMax = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
                }
            }
            else
            {
                xMin = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Minimum;
                xMax = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Maximum;
            }
        }
        /// <summary>
        /// Determine the FAM histogram boundaries of selected wells
        /// </summary>
        public void GetFAMHistogramRange(out Double yMin, out Double yMax)
        {
            // WellBoundaryList[0] holds n boundaries that split the amplitude axis into n+1 bands.
            // singleSelectThresholdingWell[0] is the band number k, which is expected to be from 0
            // to n. The band runs from boundary k-1 to boundary k, with the FAM chart's Y axis
            // limits used past either end.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0] == 0)
                {
                    yMin = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                }
                else
                {
                    yMin = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0] - 1]);
                }
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0] == MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0].Count)
                {
                    yMax = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                }
                else
                {
                    yMax = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0]]);
                }
            }
            else
            {
                // Without single-select thresholding on several wells, the range is the FAM
                // amplitude chart's whole Y axis.
                yMin = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                yMax = qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
            }
        }
        /// <summary>
        /// Determine the VIC histogram boundaries of selected wells
        /// </summary>
        public void GetVICHistogramRange(out Double yMin, out Double yMax)
        {
            // Uses the same band lookup as the FAM version for channel 1. It also falls back to
            // the full Y axis when autoThresholding[1] is set, a condition the FAM version does
            // not check.
            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] 
                && MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] 
                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1] == 0)
                {
                    yMin = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                }
                else
                {
                    yMin = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1] - 1]);
                }
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1] == MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1].Count)
                {
                    yMax = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                }
                else
                {
                    yMax = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1]]);
                }
            }
            else
            {
                yMin = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                yMax = qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
            }
        }
        /// <summary>
        /// Create the threshold indicators
        /// </summary>
        public void CreateStripLine(QSChart chart, Boolean singleSelectThresholding, int singleSelectThresholdingWell, int WellBoundaries)
        {
            // Starts at zero so every path has defined values. The single-well path always works
            // on the first selected well, i = 0.
            Double xMin = 0, xMax = 0, yMin = 0, yMax = 0;
            int i = 0;
            String stripName;
            // Determine the boundary of the selected wells
            if (singleSelectThresholding && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Before the series are refilled, the charts form is called with the larger of the
                // selected-well count and WellBoundaries + 1. For example, 3 wells and 4
                // boundaries pass 5.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chart, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries + 1));
                // One line per selected well. Wells whose assay type for the chart's channel is
                // Type_NotUsed are skipped, which leaves their series as they were after the call
                // above.
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    if (chart == qsFAMChartCtrl1.chartAmplitude)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_NotUsed)
                        {
                            continue;
                        }
                        GetFAMRange(i, out xMin, out xMax);
                        // yMin is the threshold height for well i. The yMax returned with it is
                        // not used when drawing.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out yMin, out yMax, i);
                    }
                    else if (chart == qsVICChartCtrl1.chartAmplitude)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_NotUsed)
                        {
                            continue;
                        }
                        GetVICRange(i, out xMin, out xMax);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out yMin, out yMax, i);
                    }
                    // The series name is built from the well's position in the selection list, so
                    // series "seriesThresholdStrip2" belongs to the third selected well.
                    stripName = "seriesThresholdStrip" + i.ToString();                  
                    // Create the threshold line
                    if (chart.Series.IndexOf(stripName) >= 0)
                    {
                        // The series is only refilled if it already exists on the chart; this
                        // method never adds it. Old points are removed first so the line does not
                        // gain extra segments on each call.
                        QSAnalyzeCharts.ClearPointsQuick(chart.Series[stripName].Points);
                        // A threshold of 0 hides the well's line. Any other value gives a
                        // horizontal two-point segment at yMin from xMin to just short of xMax.
                        if (yMin != 0)
                        {
                            chart.Series[stripName].Enabled = true;
                            chart.Series[stripName].Points.AddXY(xMin, yMin);
                            chart.Series[stripName].Points.AddXY(xMax - 0.0001, yMin);
                        }
                        else
                        {
                            chart.Series[stripName].Enabled = false;
                        }
                    }
                }
            }
            else
            {
                // Single-well path. It indexes element 0 of the selected-well list, so at least
                // one well must be selected.
                if (chart == qsFAMChartCtrl1.chartAmplitude)
                {
                    // If the well does not use this channel, the method returns before any strip
                    // lines are cleared, so existing strips stay on the chart.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_NotUsed)
                    {
                        return;
                    }
                    GetFAMRange(i, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out yMin, out yMax, i);
                }
                else if (chart == qsVICChartCtrl1.chartAmplitude)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_NotUsed)
                    {
                        return;
                    }
                    GetVICRange(i, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out yMin, out yMax, i);
                }
                //Create Threshold lines
                StripLine stripLine = new StripLine();
                // Translucent fill, with alpha 60 of 255, so the data stays visible under the
                // band.
                stripLine.BackColor = Color.FromArgb(60, 241, 185, 168);
                // For a horizontal strip on the Y axis, IntervalOffset sets where the band starts.
                // Here it starts at the threshold value.
                stripLine.IntervalOffset = yMin;
                stripLine.StripWidth = Math.Max(chart.ChartAreas["Default"].AxisX.Minimum, Math.Max(0, chart.ChartAreas["Default"].AxisX.Maximum));
                // Strip lines on both axes are cleared so only the new threshold band remains.
                chart.ChartAreas["Default"].AxisY.StripLines.Clear();
                chart.ChartAreas["Default"].AxisX.StripLines.Clear();
                // The band is added only on a linear Y axis. On a logarithmic axis the chart is
                // left with no strip lines.
                if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    chart.ChartAreas["Default"].AxisY.StripLines.Add(stripLine);
                }
                // StripLine is a reference type, so these assignments change the instance just
                // added to the Y axis. The band then starts at 0 and is as wide as the larger of
                // AxisY.Minimum and max(0, yMin). For example, AxisY.Minimum 0 and yMin 500 give a
                // band from 0 to 500.
                stripLine.IntervalOffset = 0;
                stripLine.StripWidth = Math.Max(chart.ChartAreas["Default"].AxisY.Minimum, Math.Max(0, yMin));
            }
        }
        /// <summary>
        /// Show the per-well threshold series only when the Y axis is not logarithmic.
        /// </summary>
        public void CorrectLogScaleStripThresholds(Chart chart)
        {
            Double xMin = 0, xMax = 0, yMin = 0, yMax = 0;
            int i = 0;
            string stripName;
            // Goes through the selected wells in the same order as CreateStripLine, so well i
            // matches series "seriesThresholdStrip" + i. Wells not used on this chart's channel
            // are skipped.
            for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                if (chart == qsFAMChartCtrl1.chartAmplitude)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_NotUsed)
                    {
                        continue;
                    }
                    GetFAMRange(i, out xMin, out xMax);
                    // Only yMin, the threshold, affects the result here. It is fetched again so a
                    // zero threshold keeps its series hidden.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out yMin, out yMax, i);
                }
                else if (chart == qsVICChartCtrl1.chartAmplitude)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_NotUsed)
                    {
                        continue;
                    }
                    GetVICRange(i, out xMin, out xMax);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out yMin, out yMax, i);
                }
                stripName = "seriesThresholdStrip" + i.ToString();
                // Create the threshold line
                if (chart.Series.IndexOf(stripName) >= 0)
                {
                    if (yMin != 0)
                    {
                        if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            chart.Series[stripName].Enabled = true;
                        }
                        else
                        {
                            chart.Series[stripName].Enabled = false;
                        }
                    }
                    else
                    {
                        chart.Series[stripName].Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Make changes to the charts
        /// </summary>
        public void showChartDisplay()
        {
            // Chart types without a case leave the layout and visibility unchanged.
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    // All four charts are hidden before the grid is changed. They are shown again
                    // only after each has run its own showChartDisplay.
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;
                    // Moves the VIC pair back to row 1, which undoes the row 0 placement set by
                    // the VIC case. All spans are reset to one cell.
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
                    qsFAMChartCtrl1.showChartDisplay();
                    qsFAMHistogramChartCtrl1.showChartDisplay();
                    qsVICChartCtrl1.showChartDisplay();
                    qsVICHistogramChartCtrl1.showChartDisplay();
                    qsFAMChartCtrl1.Visible = true;
                    qsFAMHistogramChartCtrl1.Visible = true;
                    qsVICChartCtrl1.Visible = true;
                    qsVICHistogramChartCtrl1.Visible = true;
                    // Hides the charts form's other FAM/VIC panel and shows panelFAM_VIC. The
                    // chained assignment also makes this control visible.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Update();
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = true;
                    break;
                case MainForm.ChartType.FAM:
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;
                    // FAM only: the FAM chart and histogram each span both rows. The VIC pair
                    // keeps its cell but stays hidden.
                    tableLayoutPanel1.SetRowSpan(qsFAMChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsFAMChartCtrl1, 1);
                    tableLayoutPanel1.SetRowSpan(qsFAMHistogramChartCtrl1, 2);
                    tableLayoutPanel1.SetColumnSpan(qsFAMHistogramChartCtrl1, 1);                    
                    this.Dock = DockStyle.Fill;
                    qsFAMChartCtrl1.showChartDisplay();
                    qsFAMHistogramChartCtrl1.showChartDisplay();
                    qsFAMChartCtrl1.Visible = true;
                    qsFAMHistogramChartCtrl1.Visible = true;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Update();
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = true;
                    break;
                case MainForm.ChartType.VIC:
                    qsFAMChartCtrl1.Visible = false;
                    qsFAMHistogramChartCtrl1.Visible = false;
                    qsVICChartCtrl1.Visible = false;
                    qsVICHistogramChartCtrl1.Visible = false;
                    // VIC only: the VIC pair is moved to row 0 and spans both rows, taking the
                    // space the FAM pair used. The FAM_VIC case moves it back to row 1.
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
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Update();
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container's components before the base control's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with two 50% columns and 50% rows and places the four charts by (column,
        /// row). Layout is suspended while the properties are set and resumed at the end, so the
        /// control is laid out only once.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new global::TableLayoutPanel();
            this.panelMainFAM_VIC = new System.Windows.Forms.Panel();
            this.qsFAMChartCtrl1 = new QSAmplitudeChartCtrl();
            this.qsFAMHistogramChartCtrl1 = new QSAmplitudeHistogramChartCtrl();
            this.qsVICChartCtrl1 = new QSAmplitudeChartCtrl();
            this.qsVICHistogramChartCtrl1 = new QSAmplitudeHistogramChartCtrl();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelMainFAM_VIC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.qsFAMChartCtrl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.qsFAMHistogramChartCtrl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.qsVICChartCtrl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.qsVICHistogramChartCtrl1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1208, 606);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // panelMainFAM_VIC
            // 
            this.panelMainFAM_VIC.Controls.Add(this.tableLayoutPanel1);
            this.panelMainFAM_VIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainFAM_VIC.Location = new System.Drawing.Point(0, 0);
            this.panelMainFAM_VIC.Name = "panelMainFAM_VIC";
            this.panelMainFAM_VIC.Size = new System.Drawing.Size(1208, 606);
            this.panelMainFAM_VIC.TabIndex = 32;
            // 
            // qsFAMChartCtrl1
            // 
            this.qsFAMChartCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsFAMChartCtrl1.Location = new System.Drawing.Point(3, 3);
            this.qsFAMChartCtrl1.Name = "qsFAMChartCtrl1";
            this.qsFAMChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsFAMChartCtrl1.TabIndex = 33;
            // 
            // qsFAMHistogramChartCtrl1
            // 
            this.qsFAMHistogramChartCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsFAMHistogramChartCtrl1.Location = new System.Drawing.Point(607, 3);
            this.qsFAMHistogramChartCtrl1.Name = "qsFAMHistogramChartCtrl1";
            this.qsFAMHistogramChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsFAMHistogramChartCtrl1.TabIndex = 34;
            // 
            // qsVICChartCtrl1
            // 
            this.qsVICChartCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsVICChartCtrl1.Location = new System.Drawing.Point(3, 306);
            this.qsVICChartCtrl1.Name = "qsVICChartCtrl1";
            this.qsVICChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsVICChartCtrl1.TabIndex = 35;
            // 
            // qsVICHistogramChartCtrl1
            // 
            this.qsVICHistogramChartCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsVICHistogramChartCtrl1.Location = new System.Drawing.Point(607, 306);
            this.qsVICHistogramChartCtrl1.Name = "qsVICHistogramChartCtrl1";
            this.qsVICHistogramChartCtrl1.Size = new System.Drawing.Size(598, 297);
            this.qsVICHistogramChartCtrl1.TabIndex = 36;
            // 
            // QSFAM_VICChartsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainFAM_VIC);
            this.Name = "QSFAM_VICChartsCtrl";
            this.Size = new System.Drawing.Size(1208, 606);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelMainFAM_VIC.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
