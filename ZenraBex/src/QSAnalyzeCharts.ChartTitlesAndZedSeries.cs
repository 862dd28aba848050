/*
 * Sizes chart title fonts to the window scale, fills the axis max/min/interval text boxes from a
 * chart axis, and builds, shows or removes ZedGraph curves and graph objects on the analyze
 * charts. AdjustChartTitles sends every font change through ScaledTitleFont, whose static font set
 * decides which old fonts may be disposed. CreateFAMvsVICIntensity uses the Exist flags on
 * qsFAMvsVICZedChartCtrl1 as a cache, so each intensity map is built at most once and later calls
 * only show or hide it. The Remove methods find curves and graph objects by generated names such
 * as a prefix plus an index, so names must match those used when the items were created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;
using Axis = System.Windows.Forms.DataVisualization.Charting.Axis;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Fonts created by ScaledTitleFont, shared by all charts because it is static. Only a font
        /// in this set is disposed when it is replaced, so fonts assigned elsewhere, such as
        /// designer fonts, are never disposed here.
        /// </summary>
        private static readonly HashSet<Font> createdTitleFonts = new HashSet<Font>();

        /// <summary>
        /// Returns a bold point-size font in the fixed family at the given size. If the current
        /// font already matches family, size, style and unit, it is returned unchanged and nothing
        /// is allocated. Otherwise a new font is made and recorded before the old one is removed
        /// from the set and disposed. The caller must assign the result in place of the old font,
        /// because a replaced font from the set is no longer usable.
        /// </summary>
        private static Font ScaledTitleFont(Font current, float size)
        {
            if (current != null && current.Name == "Microsoft Sans Serif" && current.Size == size && current.Style == FontStyle.Bold && current.Unit == GraphicsUnit.Point)
            {
                return current;
            }
            Font font = new Font("Microsoft Sans Serif", size, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            createdTitleFonts.Add(font);
            if (current != null && createdTitleFonts.Remove(current))
            {
                current.Dispose();
            }
            return font;
        }
        /// <summary>
        /// method that configures chart titles at launch and changes font size
        /// when window is resized.
        /// </summary>
        /// <param name="chart"></param>
        public static void AdjustChartTitles(QSChart chart)
        {
            // Fonts change only after a resize has ended or while the main window is maximized,
            // and only for a visible chart, so intermediate drag sizes and hidden charts are
            // skipped.
            if (MainForm.QSResizeEnd || MainForm.QSMainForm.WindowState == FormWindowState.Maximized)
            {
                if (chart.Visible)
                {
                    // The X-axis title is set here and set again by the width tiers below. When
                    // the width tier gives another size, that second call disposes the font
                    // created here, because this font was recorded in createdTitleFonts.
                    chart.ChartAreas["Default"].AxisX.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisX.TitleFont, MainForm.scaleRatioY * 12);
                    // The chart title is always 12 points times the vertical scale ratio, e.g.
                    // ratio 1.25 gives 15pt, whatever the chart size.
                    chart.Titles[0].Font = ScaledTitleFont(chart.Titles[0].Font, MainForm.scaleRatioY * 12);
                    // Y-axis title size steps down with chart height, using strict comparisons. A
                    // height of 250 with ratio 1.0 gets 11pt. A height of exactly 300 falls to the
                    // 11pt tier, and 202 or less gets 9pt.
                    if (chart.Size.Height > 300)
                    {
                        chart.ChartAreas["Default"].AxisY.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisY.TitleFont, MainForm.scaleRatioY * 12);
                    }
                    else if (chart.Size.Height > 230)
                    {
                        chart.ChartAreas["Default"].AxisY.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisY.TitleFont, MainForm.scaleRatioY * 11);
                    }
                    else if (chart.Size.Height > 202)
                    {
                        chart.ChartAreas["Default"].AxisY.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisY.TitleFont, MainForm.scaleRatioY * 10);
                    }
                    else
                    {
                        chart.ChartAreas["Default"].AxisY.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisY.TitleFont, MainForm.scaleRatioY * 9);
                    }
                    // X-axis title size steps down with chart width and is also scaled by the
                    // vertical ratio. For example, width 400 with ratio 1.0 gives 10pt, and width
                    // 300 or less gives 8pt.
                    if (chart.Size.Width > 450)
                    {
                        chart.ChartAreas["Default"].AxisX.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisX.TitleFont, MainForm.scaleRatioY * 12);
                    }
                    else if (chart.Size.Width > 350)
                    {
                        chart.ChartAreas["Default"].AxisX.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisX.TitleFont, MainForm.scaleRatioY * 10);
                    }
                    else if (chart.Size.Width > 300)
                    {
                        chart.ChartAreas["Default"].AxisX.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisX.TitleFont, MainForm.scaleRatioY * 9);
                    }
                    else
                    {
                        chart.ChartAreas["Default"].AxisX.TitleFont = ScaledTitleFont(chart.ChartAreas["Default"].AxisX.TitleFont, MainForm.scaleRatioY * 8);
                    }
                }
            }
        }
        /// <summary>
        /// Method that initialized the chart settings boxes for max/min/interval (log vs linear)
        /// </summary>
        /// <param name="textBoxMax"></param>
        /// <param name="textBoxMin"></param>
        /// <param name="textBoxInterval"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="interval"></param>
        /// <param name="axis"></param>
        public static void setChartDefaultSettings(TextBox textBoxMax, TextBox textBoxMin, TextBox textBoxInterval, out double max, out double min, out double interval, Axis axis)
        {
            // The out values are zeroed first, so every path assigns them before the method
            // returns.
            max = 0;
            min = 0;
            interval = 0;
            if (axis.IsLogarithmic)
            {
                // Max is rounded to 5 significant figures and keeps its fraction, so a log
                // maximum below 0.5 does not become 0.
                max = MathHelper.RoundToSignificantFigures(axis.Maximum, 5);
            }
            else
            {
                // On a linear axis the 5-significant-figure value is rounded to a whole number.
                // Math.Round's default midpoint rule rounds halves to even, so 1234.5678 becomes
                // 1234.6 and then 1235, while 2.5 becomes 2.
                max = Math.Round(MathHelper.RoundToSignificantFigures(axis.Maximum, 5));
            }
            // The "g7" format shows at most seven significant digits and drops trailing zeros.
            textBoxMax.Text = max.ToString("g7");
            if (axis.IsLogarithmic)
            {
                min = MathHelper.RoundToSignificantFigures(axis.Minimum, 5);
                // A log axis cannot show zero or negative values. A zero minimum takes
                // MinChartScaleLogDefault, and any other value is kept at least 1e-10, so a
                // negative rounded minimum becomes 1e-10.
                if (min == 0)
                {
                    min = Math.Max(MinChartScaleLogDefault, min);
                }
                else
                {
                    min = Math.Max(1e-10, min);
                }
            }
            else
            {
                min = Math.Round(MathHelper.RoundToSignificantFigures(axis.Minimum, 5));
            }
            textBoxMin.Text = min.ToString("g7");
            // An Interval of 0 means the axis has no explicit interval. The text box then gets one
            // fifth of the axis range: Maximum 100 and Minimum 0 give 20.
            if (axis.Interval == 0)
            {
                interval = MathHelper.RoundToSignificantFigures((axis.Maximum - axis.Minimum) / 5, 5);
                if (axis.IsLogarithmic)
                {
                    // On a log axis the derived interval is at least 0.1. A range of 0.1 to 0.3
                    // gives 0.04, which is raised to 0.1.
                    interval = Math.Max(0.1, interval);
                }
                textBoxInterval.Text = interval.ToString("g7");
            }
            else
            {
                if (axis.IsLogarithmic)
                {
                    // An explicit interval is shown rounded to 5 significant figures in both axis
                    // modes.
                    interval = MathHelper.RoundToSignificantFigures(axis.Interval, 5);
                }
                else
                {
                    interval = MathHelper.RoundToSignificantFigures(axis.Interval, 5);
                }
                textBoxInterval.Text = interval.ToString("g7");
            }
        }
        /// <summary>
        /// method that resets the chart bitmaps and refreshes the analyze charts, table and toolkit
        /// </summary>
        public void UpdateChart()
        {
            // Bitmaps for both chart types are reset first, so the reinitialisation below redraws
            // from current data instead of cached images.
            ResetChartBitmaps(MainForm.ChartType.FAM_VERSUS_VIC);
            ResetChartBitmaps(MainForm.ChartType.FAM_VIC);
            // These refresh steps go through the QSAnalyzeChartsForm1 instance held by the main
            // form. They run in order: chart initialisation and intensity map reset, then the
            // table GUI, the analyze display, the toolkit buttons, and last the chart option
            // controls.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SharedInitialize(false, true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetIntensityMapSeries(false);
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.EnableAnalyzeTableGUI(true, true, true);
            MainForm.QSMainForm.ShowAnalyzeDisplay(true, true);
            MainForm.QSMainForm.manualClusteringCtrl0.UpdateToolkitButtons();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DisplayCorrectChartOptions(true);
        }
        /// <summary>
        /// method that creates the intensity map for chartFAMvsVIC, which is used
        /// for showing the DRQL clusters and working with the manual clustering tool kit
        /// </summary>
        /// <param name="showIntensity"></param>
        /// <param name="series"></param>
        /// <param name="seriesPosPos"></param>
        /// <param name="seriesPosNeg"></param>
        /// <param name="seriesNegPos"></param>
        /// <param name="seriesNegNeg"></param>
        /// <param name="seriesUnassigned"></param>
        /// <param name="ShowAllIntensityClusters"></param>
        private void CreateFAMvsVICIntensity(bool showIntensity, LineItem series, LineItem seriesPosPos, LineItem seriesPosNeg,
            LineItem seriesNegPos, LineItem seriesNegNeg, LineItem seriesUnassigned, bool ShowAllIntensityClusters = true)
        {
            // The wait cursor is set before the map work, which can be slow for large point sets.
            Cursor.Current = Cursors.WaitCursor;

            // this is just a drawable "unseen" series that is used for positioning the points/chart axes
            series.IsVisible = false;

            // hide the normal data points series when an intensity map is shown

            bool showNormalSeries = !showIntensity && !ShowAllIntensityClusters;

            // The five cluster point series stay visible only when neither an intensity map nor
            // all intensity clusters are requested.
            seriesPosPos.IsVisible = showNormalSeries;
            seriesPosNeg.IsVisible = showNormalSeries;
            seriesNegPos.IsVisible = showNormalSeries;
            seriesNegNeg.IsVisible = showNormalSeries;
            seriesUnassigned.IsVisible = showNormalSeries;

            // skipIntensityDataDraw selects the all-points map path. It follows showIntensity, but
            // ShowAllIntensityClusters overrides it to false so the cluster maps are handled
            // instead. With showIntensity true and ShowAllIntensityClusters false, only the
            // all-points map is created, and cluster maps are touched only if they already exist.
            bool skipIntensityDataDraw = showIntensity;

            if (ShowAllIntensityClusters)
            {
                skipIntensityDataDraw = false;
            }

            // ClusterMapCalculationCheck runs on the FAMvsVIC chart before any map is shown or
            // created.
            ClusterMapCalculationCheck(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC);

            // An existing all-points map is only shown or hidden. A missing one is built only on
            // the skip path and only outside reaction map mode, and its Exist flag is set only
            // when creation returns true, so a failed build is retried on the next call.
            if (qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesExist)
            {
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, skipIntensityDataDraw);
            }
            else if (skipIntensityDataDraw)
            {
                if (DrawObjectCanvas.IsReactionMap == false)
                {
                    if (CreateAllPointsIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, null))
                    {
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesExist = true;
                    }
                }
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, skipIntensityDataDraw);
            }

            // The unassigned map and the four cluster maps below follow one pattern. An existing
            // map is shown or hidden with ShowAllIntensityClusters as the last argument. A missing
            // one is created only when not on the skip path and only in reaction map mode, and it
            // is flagged as existing when creation succeeds.
            if (qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist)
            {
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesUnassigned, MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED, ShowAllIntensityClusters);
            }
            else if (!skipIntensityDataDraw)
            {
                if (DrawObjectCanvas.IsReactionMap == true)
                {
                    if (QSAnalyzeCharts.CreateAllPointsIntensityMapClusters(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesUnassigned, MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED, null))
                    {
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = true;
                    }
                }
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesUnassigned, MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED, ShowAllIntensityClusters);
            }

            if (qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist)
            {
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosPos, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS, ShowAllIntensityClusters);
            }
            else if (!skipIntensityDataDraw)
            {
                if (DrawObjectCanvas.IsReactionMap == true)
                {
                    if (QSAnalyzeCharts.CreateAllPointsIntensityMapClusters(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosPos, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS, null))
                    {
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = true;
                    }
                }
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosPos, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS, ShowAllIntensityClusters);
            }

            if (qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist)
            {
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosNeg, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG, ShowAllIntensityClusters);
            }
            else if (!skipIntensityDataDraw)
            {
                if (DrawObjectCanvas.IsReactionMap == true)
                {
                    if (QSAnalyzeCharts.CreateAllPointsIntensityMapClusters(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosNeg, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG, null))
                    {
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = true;
                    }
                }
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosNeg, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG, ShowAllIntensityClusters);
            }

            if (qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist)
            {
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegPos, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS, ShowAllIntensityClusters);
            }
            else if (!skipIntensityDataDraw)
            {
                if (DrawObjectCanvas.IsReactionMap == true)
                {
                    if (QSAnalyzeCharts.CreateAllPointsIntensityMapClusters(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegPos, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS, null))
                    {
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = true;
                    }
                }
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegPos, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS, ShowAllIntensityClusters);
            }

            if (qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist)
            {
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegNeg, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG, ShowAllIntensityClusters);
            }
            else if (!skipIntensityDataDraw)
            {
                if (DrawObjectCanvas.IsReactionMap == true)
                {
                    if (QSAnalyzeCharts.CreateAllPointsIntensityMapClusters(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegNeg, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG, null))
                    {
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = true;
                    }
                }
                ShowHideIntensityMap(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegNeg, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG, ShowAllIntensityClusters);
            }
            // In reaction map mode the static SkipReclustering flag is set after the maps are
            // handled, and it stays set for every instance.
            if (DrawObjectCanvas.IsReactionMap)
            {
                QSAnalyzeCharts.SkipReclustering = true;
            }
        }
        /// <summary>
        /// method that removes the previous well threshold strips
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="ThresholdNumber"></param>
        public void RemovePreviousWellThresholdStrips(QSZedChart chartControl, int ThresholdNumber)
        {
            LineItem seriesIntensityMap = null;
            string dataSeriesName;
            int dataSeriesIndex = 0;

            // The loop always checks at least 96 indices: a ThresholdNumber of 10 still scans 0 to
            // 95, while 200 scans 0 to 199.
            ThresholdNumber = Math.Max(ThresholdNumber, 96);

            for (int jj = 0; jj < ThresholdNumber; jj++)
            {
                dataSeriesName = "seriesThresholdStrip" + jj.ToString();
                seriesIntensityMap = null;
                // IndexOf returns a negative index for a name that is not present, so missing
                // strips are skipped. The curve's points are cleared before it is removed from the
                // pane.
                if ((dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf(dataSeriesName)) >= 0)
                {
                    seriesIntensityMap = (LineItem)chartControl.GraphPane.CurveList[dataSeriesIndex];
                    seriesIntensityMap.Clear();
                    chartControl.GraphPane.CurveList.RemoveAt(dataSeriesIndex);
                }
                // The graph object is found by the same tag as the curve name and removed
                // separately, because curves and graph objects are kept in different lists.
                if ((dataSeriesIndex = chartControl.GraphPane.GraphObjList.IndexOfTag(dataSeriesName)) >= 0)
                {
                    chartControl.GraphPane.GraphObjList.RemoveAt(dataSeriesIndex);
                }
            }
        }
        /// <summary>
        /// method that removes the previous well threshold
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="ThresholdNumber"></param>
        public void RemovePreviousWellThresholds(QSZedChart chartControl, int ThresholdNumber)
        {
            LineItem seriesIntensityMap = null;
            string dataSeriesName;
            int dataSeriesIndex = 0;

            // As with the strips, at least 96 indices are scanned, whatever smaller count is
            // passed.
            ThresholdNumber = Math.Max(ThresholdNumber, 96);

            for (int jj = 0; jj < ThresholdNumber; jj++)
            {
                dataSeriesName = "seriesThreshold" + jj.ToString();
                seriesIntensityMap = null;
                if ((dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf(dataSeriesName)) >= 0)
                {
                    seriesIntensityMap = chartControl.Series(dataSeriesIndex);
                    seriesIntensityMap.Clear();
                    chartControl.GraphPane.CurveList.RemoveAt(dataSeriesIndex);
                }
                if ((dataSeriesIndex = chartControl.GraphPane.GraphObjList.IndexOfTag(dataSeriesName)) >= 0)
                {
                    chartControl.GraphPane.GraphObjList.RemoveAt(dataSeriesIndex);
                }
            }
            // A single curve and a graph object named "Threshold", both without an index, are
            // removed after the indexed ones.
            if ((dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf("Threshold")) >= 0)
            {
                chartControl.GraphPane.CurveList.RemoveAt(dataSeriesIndex);
            }
            if ((dataSeriesIndex = chartControl.GraphPane.GraphObjList.IndexOfTag("Threshold")) >= 0)
            {
                chartControl.GraphPane.GraphObjList.RemoveAt(dataSeriesIndex);
            }

        }
        /// <summary>
        /// method that removes the previous intensity map series
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="dataSeriesName"></param>
        /// <param name="IntensityMapCount"></param>
        public void RemovePreviousIntensityMapSeries(QSZedChart chartControl, string dataSeriesName, int IntensityMapCount)
        {
            LineItem seriesIntensityMap = null;
            string seriesName;
            int dataSeriesIndex;

            // The un-suffixed base name is removed first, and then the indexed names. Only curves
            // are removed here, not graph objects.
            seriesName = dataSeriesName;
            seriesIntensityMap = null;
            if ((dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf(seriesName)) >= 0)
            {
                seriesIntensityMap = chartControl.Series(dataSeriesIndex);
                seriesIntensityMap.Clear();
                chartControl.GraphPane.CurveList.RemoveAt(dataSeriesIndex);
            }
            // The bound is inclusive with no minimum, so IntensityMapCount 3 checks the base name
            // plus suffixes 0 through 3, which is five names in all.
            for (int jj = 0; jj <= IntensityMapCount; jj++)
            {
                seriesName = dataSeriesName + jj.ToString();
                seriesIntensityMap = null;
                if ((dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf(seriesName)) >= 0)
                {
                    seriesIntensityMap = chartControl.Series(dataSeriesIndex);
                    seriesIntensityMap.Clear();
                    chartControl.GraphPane.CurveList.RemoveAt(dataSeriesIndex);
                }
            }
        }

        /// <summary>
        /// method that removes the previous well boundaries (only used by chartHistogram, chartFAM, chartVIC, and chartFAMvsVic)
        /// </summary>
        /// <param name="chartControl">the chart instance to remove the previous wells from</param>
        public void RemovePreviousWellBoundaries(QSZedChart chartControl, int BoundaryCount)
        {
            LineItem seriesIntensityMap = null;
            string dataSeriesName;
            int dataSeriesIndex = 0;

            // At least 96 boundary indices are scanned.
            BoundaryCount = Math.Max(BoundaryCount, 96);

            for (int jj = 0; jj < BoundaryCount; jj++)
            {
                dataSeriesName = "seriesBoundary" + jj.ToString();
                seriesIntensityMap = null;
                if ((dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf(dataSeriesName)) >= 0)
                {
                    seriesIntensityMap = chartControl.Series(dataSeriesIndex);
                    seriesIntensityMap.Clear();
                    chartControl.GraphPane.CurveList.RemoveAt(dataSeriesIndex);
                }
                // Boundary curves are named "seriesBoundary" plus an index, but their graph
                // objects are tagged "Boundary" plus an index, so both lists must be searched with
                // their own names.
                if ((dataSeriesIndex = chartControl.GraphPane.GraphObjList.IndexOfTag("Boundary" + jj.ToString())) >= 0)
                {
                    chartControl.TextSeries(dataSeriesIndex);
                    chartControl.GraphPane.GraphObjList.RemoveAt(dataSeriesIndex);
                }
            }
            // A graph object tagged "Boundary", with no index, is removed after the loop.
            if ((dataSeriesIndex = chartControl.GraphPane.GraphObjList.IndexOfTag("Boundary")) >= 0)
            {
                chartControl.TextSeries(dataSeriesIndex);
                chartControl.GraphPane.GraphObjList.RemoveAt(dataSeriesIndex);
            }
            // The boundary flags on this control and on the analyze table are both cleared, so the
            // two controls agree that no boundaries remain.
            BoundarySet[0] = false;
            BoundarySet[1] = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.BoundarySet[0] = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.BoundarySet[1] = false;
        }
        /// <summary>
        /// method that sets the chart control background to the region based on the chart background type
        /// </summary>
        /// <param name="chart"></param>
        public static void SetChartBackgroundColor(QSZedChart chart)
        {
            
        }
        /// <summary>
        /// method that creates an intensity map based on the parameters provided, use with chartFAMvsVIC
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="dataSeriesName"></param>
        /// <param name="dataSeries"></param>
        /// <param name="lineColor"></param>
        /// <param name="symbolColor"></param>
        /// <param name="isLineVisible"></param>
        /// <param name="isSymbolVisible"></param>
        /// <param name="lineWidth"></param>
        /// <param name="symbolSize"></param>
        /// <param name="symbolType"></param>
        /// <param name="bringToFront"></param>
        /// <param name="fillType"></param>
        public void CreateIntensitySeries(QSZedChart chartControl, string dataSeriesName, out LineItem dataSeries, Color lineColor, Color symbolColor,
            bool isLineVisible = false, bool isSymbolVisible = true, int lineWidth = 1, int symbolSize = 1, SymbolType symbolType = SymbolType.Circle, bool bringToFront = false, FillType fillType = FillType.None)
        {
            // The method finds or creates a curve by name and returns it through dataSeries with
            // no points. The style parameters apply only when the curve is created; an existing
            // curve keeps its current colors and symbols.
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }

            dataSeries = null;
            int dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf(dataSeriesName);

            if (dataSeriesIndex < 0)
            {
                var tempDataSeriesIndex = chartControl.CreateSeries(dataSeriesName, lineColor, symbolColor, isLineVisible, isSymbolVisible, lineWidth,
                    symbolSize, symbolType, bringToFront, fillType);

                dataSeries = (LineItem)chartControl.GraphPane.CurveList[tempDataSeriesIndex];
            }
            else
            {
                dataSeries = chartControl.Series(dataSeriesName, false);
            }
            // The points are cleared in both branches, so callers always refill a fresh, empty
            // series.
            chartControl.Series(dataSeriesName, false).Clear();
        }

        public void CreateWellHistogramThresholdStrip(QSZedChart chartControl, string dataSeriesName, double locationTop, double locationBottom, double threshold)
        {
        }
        /// <summary>
        ///  shows the user the threshold on a graph where the y axis is the intensity and the x axis is the well number
        /// </summary>
        /// <param name="chartControl"></param>
        /// <param name="dataSeriesName"></param>
        /// <param name="locationTop"></param>
        /// <param name="locationBottom"></param>
        /// <param name="threshold"></param>
        public void CreateWellHistogramThreshold(QSZedChart chartControl, string dataSeriesName, double locationTop, double locationBottom, double threshold)
        {
            // Draws a red vertical line. Both points take threshold as their X value and run from
            // locationBottom to locationTop.
            if (chartControl == null)
            {
                throw new System.ArgumentNullException("chartControl");
            }
            LineItem dataSeries = null;
            int dataSeriesIndex = chartControl.GraphPane.CurveList.IndexOf(dataSeriesName);

            if (dataSeriesIndex < 0)
            {
                // A new series is created with its line visible and symbols hidden.
                var tempDataSeriesIndex = chartControl.CreateSeries(dataSeriesName, Color.Red, Color.Red, true, false, 1,  1, SymbolType.Circle, false, FillType.None);
                dataSeries = (LineItem)chartControl.GraphPane.CurveList[tempDataSeriesIndex];
            }
            else
            {
                // An existing series is recolored red for both symbol fill and line, but its line
                // and symbol visibility are left as they are.
                dataSeries = chartControl.Series(dataSeriesIndex);

                dataSeries.Symbol.Fill = new Fill(Color.Red);
                dataSeries.Line.Color = Color.Red;
            }
            // The old points are cleared before the two new ones are added, so repeated calls move
            // the line instead of adding more segments.
            chartControl.Series(dataSeriesName, false).Clear();
            chartControl.Series(dataSeriesName, false).AddPoint(threshold, locationBottom);
            chartControl.Series(dataSeriesName, false).AddPoint(threshold, locationTop);
        }
    }
}
