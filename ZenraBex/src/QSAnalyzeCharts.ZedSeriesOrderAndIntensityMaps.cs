/*
 * Keeps ZedGraph curves and text objects on the amplitude and FAM-vs-VIC charts in a fixed
 * front-to-back order, and shows, hides or removes the numbered curves that make up each intensity
 * map. ReOrderWellBorderLines moves boundary, strip and threshold items to the head of their
 * lists, one after another. The Remove methods delete a map's curves and then zero the matching
 * counters and existence flags, which ShowHideIntensityMap reads back later.
 * ClusterMapCalculationCheck compares the cached intensity arrays with the chart's pixel size and
 * rebuilds the cluster bitmaps and counts when they no longer match or when reclustering is not
 * skipped.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ZedGraph;


namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        #region Chart Curve Series
        /// <summary>
        /// Each matching item is pulled out and inserted at index 0, so an item moved later ends up
        /// ahead of one moved earlier. For BoundaryCount 2 on the FAM amplitude chart with
        /// thresholding on, the final head of CurveList is seriesThreshold, seriesThreshold2,
        /// seriesThreshold1, seriesThreshold0, then the strips 2..0, then seriesBoundary1,
        /// seriesBoundary0. ZedGraph paints index 0 on top, so the thresholds cover the strips and
        /// the strips cover the boundaries.
        /// </summary>
        public void ReOrderWellBorderLines(QSZedChart chartControl, int BoundaryCount)
        {
            // The caller's count is raised to at least the number of selected wells, so no well's
            // boundary is left out of the reordering.
            if (BoundaryCount < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count)
                BoundaryCount = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;
            LineItem series = null;
            TextObj textObj = null;
            string name;
            int i = 0;
            for (int number = 0; number < BoundaryCount; number++)
            {
                name = "seriesBoundary" + number;
                // Curves are looked up by label, and names that are not found are skipped, so a
                // count larger than the number of existing boundaries does no harm.
                if ((i = chartControl.GraphPane.CurveList.IndexOf(name)) >= 0)
                {
                    series = chartControl.Series(i);
                    chartControl.GraphPane.CurveList.RemoveAt(i);
                    chartControl.GraphPane.CurveList.Insert(0, series);
                    // After Insert(0) the lookup finds the curve again at its new index, which is
                    // 0.
                    i = chartControl.GraphPane.CurveList.IndexOf(name);
                    // A boundary is a vertical segment. Its first point is pinned to the current Y
                    // minimum and its second to just under the Y maximum, so it spans the visible
                    // range after the axis has been rescaled.
                    if (chartControl.Series(i).Points.Count > 1)
                    {
                        chartControl.Series(i).Points[0].Y = chartControl.GraphPane.YAxis.Scale.Min;
                        chartControl.Series(i).Points[1].Y = chartControl.GraphPane.YAxis.Scale.Max - 0.0001;
                    }
                }
                name = "Boundary" + number;
                // Boundary labels are text objects that are matched by their Tag rather than by a
                // label, and they are brought to the front of GraphObjList in the same way.
                if ((i = chartControl.GraphPane.GraphObjList.IndexOfTag(name)) >= 0)
                {
                    textObj = chartControl.TextSeries(i);
                    chartControl.GraphPane.GraphObjList.RemoveAt(i);
                    chartControl.GraphPane.GraphObjList.Insert(0, textObj);
                }
            }

            // Threshold strips and lines are reordered only on the amplitude chart whose channel
            // has singleSelectThresholding set: index 0 for the FAM chart and index 1 for the VIC
            // chart.
            if ((chartControl == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude && singleSelectThresholding[0]) ||
                (chartControl == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude && singleSelectThresholding[1]))
            {
                // The bound is inclusive, so BoundaryCount 3 visits suffixes 0 through 3, one more
                // than there are boundaries.
                for (int number = 0; number <= BoundaryCount; number++)
                {
                    name = "seriesThresholdStrip" + number;
                    series = null;
                    if ((i = chartControl.GraphPane.CurveList.IndexOf(name)) >= 0)
                    {
                        series = chartControl.Series(i);
                        chartControl.GraphPane.CurveList.RemoveAt(i);
                        chartControl.GraphPane.CurveList.Insert(0, series);
                    }
                }
                // Thresholds are moved after the strips so that they end up nearer index 0 and are
                // drawn over the strips.
                for (int number = 0; number <= BoundaryCount; number++)
                {
                    name = "seriesThreshold" + number;
                    series = null;
                    if ((i = chartControl.GraphPane.CurveList.IndexOf(name)) >= 0)
                    {
                        series = chartControl.Series(i);
                        chartControl.GraphPane.CurveList.RemoveAt(i);
                        chartControl.GraphPane.CurveList.Insert(0, series);
                    }
                }
            }
            // On either amplitude chart, the threshold curve without a number is moved last, which
            // leaves it at index 0, topmost of all.
            if (chartControl == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
            {
                if ((i = chartControl.GraphPane.CurveList.IndexOf("seriesThreshold")) >= 0)
                {
                    series = chartControl.Series(i);
                    chartControl.GraphPane.CurveList.RemoveAt(i);
                    chartControl.GraphPane.CurveList.Insert(0, series);
                }
            }
            else if (chartControl == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                if ((i = chartControl.GraphPane.CurveList.IndexOf("seriesThreshold")) >= 0)
                {
                    series = chartControl.Series(i);
                    chartControl.GraphPane.CurveList.RemoveAt(i);
                    chartControl.GraphPane.CurveList.Insert(0, series);
                }
            }
        }

        public static void ShowThresholdsAndStrips(QSZedChart chart, bool show)
        {

        }

        /// <summary>
        /// Only whether axis is null decides which axis is updated. Null updates the Y axis, and
        /// any non-null value updates the X axis, whatever axis object was passed.
        /// </summary>
        public static void SetTicksBasedOnLinearLogScale(QSZedChart chart, Axis axis = null)
        {
            if (axis == null)
            {
                QSAxis.UpdateAxisMinorGridAndTick(chart.GraphPane.YAxis);
            }
            else
            {
                QSAxis.UpdateAxisMinorGridAndTick(chart.GraphPane.XAxis);
            }
        }

        private static void SaveChart(QSZedChart chart)
        {
            // The using block disposes the dialog after it closes, whether or not a file was
            // chosen.
            using (SaveFileDialog saveFileDg = new SaveFileDialog())
            {
            saveFileDg.Filter =
                "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|SVG (*.svg)|*.svg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            // FilterIndex is 1-based, so 2 preselects the JPEG entry in the filter list.
            saveFileDg.FilterIndex = 2;
            // With RestoreDirectory false, the folder the user picked stays the process's current
            // directory after the dialog closes.
            saveFileDg.RestoreDirectory = false;

            // Owning the dialog by the main form keeps it modal over the application window.
            // Cancel leaves nothing saved.
            if (saveFileDg.ShowDialog(MainForm.QSMainForm) == DialogResult.OK)
            {
                chart.SaveAs(saveFileDg.FileName);
            }
            }
        }

        public static void CopyChart(QSZedChart chart)
        {
            chart.Copy(false);
        }

        public static void PrintChart(QSZedChart chart)
        {
            chart.DoPrint();
        }

        /// <summary>
        /// Each intensity map is a set of curves named with the base series label plus a level
        /// number (label + "0", label + "1", and so on). This toggles IsVisible on every such curve
        /// that exists, without adding or removing any.
        /// </summary>
        public void ShowHideIntensityMap(QSZedChart chart, LineItem series, MainForm.AnalyzeSeriesType seriesType, bool enabled)
        {
            // A seriesType that matches no case leaves both count and startingColorLevel at 0, so
            // the loop does nothing.
            int count = 0;
            int startingColorLevel = 0;
            // The stored count of map curves is read per series type. Single-channel types index
            // their arrays by channel (0 for FAM, 1 for VIC), and FAM-vs-VIC types read fields on
            // the scatter chart control.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS:
                    count = IntensityMapSeriesPos[0];
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                    count = IntensityMapSeriesNeg[0];
                    break;
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    count = IntensityMapSeriesUnassigned[0];
                    break;
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    count = IntensityMapSeriesPos[1];
                    break;
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                    count = IntensityMapSeriesNeg[1];
                    break;
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    count = IntensityMapSeriesUnassigned[1];
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    count = qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    count = qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    count = qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                    count = qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg;
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    count = qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned;
                    break;
                case MainForm.AnalyzeSeriesType.FAM:
                    count = IntensityMapSeries[0];
                    break;
                case MainForm.AnalyzeSeriesType.VIC:
                    count = IntensityMapSeries[1];
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    count = qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeries;
                    break;
            }

            // The level count that applies to the series' chart family sets a minimum for the
            // loop. This way curves are still found when the stored counter is 0 or lower than the
            // number actually created.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.VIC:
                case MainForm.AnalyzeSeriesType.FAM_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                case MainForm.AnalyzeSeriesType.VIC_POS:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    startingColorLevel = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    startingColorLevel = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel;
                    break;
            }
            string name = ((CurveItem)series).Label.Text;
            CurveList curveList = chart.GraphPane.CurveList;
            int i = -1;
            int j;

            // Example: stored count 4 with a maximum of 10 levels and label "FAM" checks FAM0
            // through FAM9. Names that are not found are skipped.
            count = Math.Max(startingColorLevel, count);

            for (j = 0; j < count; j++)
            {
                string seriesName = name + j.ToString();
                if ((i = curveList.IndexOf(seriesName)) >= 0)
                {
                    chart.Series(i).IsVisible = enabled;
                }
            }
        }

        /// <summary>
        /// Removes the curves only when the control's flag says a map exists. After removal it
        /// zeroes the channel's counter and clears the flag, so ShowHideIntensityMap and this
        /// method both see the map as gone.
        /// </summary>
        public void RemoveIntensity(QSAmplitudeZedChartCtrl qsAmplitudeChartCtrl, int channel, LineItem series)
        {
            if (qsAmplitudeChartCtrl.IntensityMapSeriesExist)
            {
                // The FAM/VIC level count is passed so that the removal covers every level name a
                // single-channel map can use.
                RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, ((CurveItem)series).Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                IntensityMapSeries[channel] = 0;
                qsAmplitudeChartCtrl.IntensityMapSeriesExist = false;
            }
        }

        /// <summary>
        /// Unlike the single-series overload, this one does not check the existence flags. It
        /// removes the positive, negative and unassigned maps and resets all three counters and
        /// flags for the channel.
        /// </summary>
        public void RemoveIntensity(QSAmplitudeZedChartCtrl qsAmplitudeChartCtrl, int channel, LineItem seriesPos, LineItem seriesNeg, LineItem seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, ((CurveItem)seriesPos).Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesPos[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesPosExist = false;

            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, ((CurveItem)seriesNeg).Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesNeg[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesNegExist = false;

            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, ((CurveItem)seriesUnassigned).Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesUnassigned[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesUnassignedExist = false;
        }

        /// <summary>
        /// Removes the combined map for the channel, then delegates to the three-series overload
        /// for the classified maps, so all four sets of counters and flags end up reset.
        /// </summary>
        public void RemoveIntensity(QSAmplitudeZedChartCtrl qsAmplitudeChartCtrl, int channel, LineItem series, LineItem seriesPos, LineItem seriesNeg, LineItem seriesUnassigned)
        {
            // The label is read straight from the LineItem without a cast, unlike the other
            // overloads. The resulting text is the same.
            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, series.Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeries[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesExist = false;

            RemoveIntensity(qsAmplitudeChartCtrl, channel, seriesPos, seriesNeg, seriesUnassigned);
        }

        /// <summary>
        /// Fixed to the VIC amplitude chart and channel index 1. It clears the combined map, then
        /// the classified maps, through the overload below.
        /// </summary>
        public void RemoveVICIntensity(LineItem series, LineItem seriesPos, LineItem seriesNeg, LineItem seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, series.Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeries[1] = 0;
            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesExist = false;

            RemoveVICIntensity(seriesPos, seriesNeg, seriesUnassigned);
        }

        /// <summary>
        /// Removes the positive, negative and unassigned VIC maps in turn, and zeroes each counter
        /// and flag right after its curves are deleted.
        /// </summary>
        public void RemoveVICIntensity(LineItem seriesPos, LineItem seriesNeg, LineItem seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, seriesPos.Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesPos[1] = 0;
            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;

            RemovePreviousIntensityMapSeries(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, seriesNeg.Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesNeg[1] = 0;
            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;

            RemovePreviousIntensityMapSeries(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, seriesUnassigned.Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesUnassigned[1] = 0;
            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;
        }

        /// <summary>
        /// Targets the FAM-vs-VIC scatter chart and uses that chart's own maximum level count,
        /// which can differ from the single-channel one. After the combined map it clears the five
        /// quadrant and unassigned maps.
        /// </summary>
        public void RemoveFAMvsVICIntensity(LineItem series, LineItem seriesPosPos, LineItem seriesPosNeg, LineItem seriesNegPos, LineItem seriesNegNeg, LineItem seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, series.Label.Text, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeries = 0;
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;

            RemoveFAMvsVICIntensity(seriesPosPos, seriesPosNeg, seriesNegPos, seriesNegNeg, seriesUnassigned);
        }

        /// <summary>
        /// Each of the five maps is removed, and then its counter and Exist flag on the scatter
        /// chart control are reset, keeping the counters in step with the curves actually on the
        /// chart.
        /// </summary>
        public void RemoveFAMvsVICIntensity(LineItem seriesPosPos, LineItem seriesPosNeg, LineItem seriesNegPos, LineItem seriesNegNeg, LineItem seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosPos.Label.Text, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;

            RemovePreviousIntensityMapSeries(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesPosNeg.Label.Text, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;

            RemovePreviousIntensityMapSeries(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegPos.Label.Text, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;

            RemovePreviousIntensityMapSeries(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesNegNeg.Label.Text, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;

            RemovePreviousIntensityMapSeries(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, seriesUnassigned.Label.Text, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;
            qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
        }
        #endregion

        // Intensity Map calculations
        public void CalculateIntensityMapRegions(QSZedChart chart, ref int XRegions, ref int YRegions)
        {
            // One region per pixel: the chart control's current width and height become the region
            // counts and are returned through the ref parameters.
            XRegions = (int)chart.Size.Width;
            YRegions = (int)chart.Size.Height;
        }

        /// <summary>
        /// Decides whether the cluster intensity maps must be rebuilt for this chart, and if so
        /// rebuilds them on the drawing canvas that belongs to the chart.
        /// </summary>
        public void ClusterMapCalculationCheck(QSZedChart chart)
        {
            int XpixelRegions = 0;
            int YpixelRegions = 0;
            CalculateIntensityMapRegions(chart, ref XpixelRegions, ref YpixelRegions);
            // The cached arrays are expected to be two cells larger than the pixel grid in each
            // direction. For a 400 by 300 chart the expected array is 402 by 302.
            int UpperBoundx = XpixelRegions + 2;
            int UpperBoundy = YpixelRegions + 2;

            bool redoBitmaps = false;
            Size Dimensions = new Size(0, 0);
            if ((chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) || (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude))
            {
                int channel = 0;
                // The FAM amplitude chart uses channel 0 and the VIC amplitude chart uses channel
                // 1, both for indexing OneChannelIntensityMaps and for the count arrays below.
                if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude) channel = 1;
                if (OneChannelIntensityMaps == null) redoBitmaps = true;
                else
                {
                    // Only the first map of the channel is checked. GetUpperBound + 1 gives its
                    // length in each dimension, and any mismatch, such as after a resize, forces a
                    // rebuild.
                    int[,] IMap = OneChannelIntensityMaps[channel][0];
                    Dimensions = new Size(IMap.GetUpperBound(0) + 1, IMap.GetUpperBound(1) + 1);
                    if ((Dimensions.Width != UpperBoundx) || (Dimensions.Height != UpperBoundy)) redoBitmaps = true;
                }
            }
            else
            {
                // Any chart other than the two amplitude charts is checked against the shared
                // IntensityMaps cache.
                if (IntensityMaps == null) redoBitmaps = true;
                else
                {
                    int[,] IMap = IntensityMaps[0];
                    Dimensions = new Size(IMap.GetUpperBound(0) + 1, IMap.GetUpperBound(1) + 1);
                    if ((Dimensions.Width != UpperBoundx) || (Dimensions.Height != UpperBoundy)) redoBitmaps = true;
                }
            }

            // Rebuilding happens when reclustering is not being skipped, and also whenever the
            // cached maps are missing or the wrong size, even if skipping is on.
            if (!SkipReclustering || redoBitmaps == true)
            {
                if (chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    DrawObjectCanvas drawObjectCanvas = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.drawObjectCanvas;
                    // The per-channel count arrays are allocated lazily, 20 entries each, and then
                    // reused. The FAM chart only fills slot 0, so the VIC slot can stay null until
                    // that chart is checked.
                    if (OneChannelPosNegTotalCounts == null) OneChannelPosNegTotalCounts = new int[2][];
                    if (OneChannelPosNegTotalCounts[0] == null) OneChannelPosNegTotalCounts[0] = new int[20];
                    // IsReactionMap is read on the DrawObjectCanvas type and is not per canvas, so
                    // one setting governs the building step for both amplitude charts.
                    if (DrawObjectCanvas.IsReactionMap)
                    {
                        drawObjectCanvas.CreateClusterIntensityMaps(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1, 0, drawObjectCanvas.offScreenBackBmp, drawObjectCanvas.drawObjectBmp, drawObjectCanvas.autoClusterBmp, drawObjectCanvas.manualClusterBmp, ref OneChannelPosNegTotalCounts[0]);
                    }
                }
                else if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    DrawObjectCanvas drawObjectCanvas = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas;
                    if (OneChannelPosNegTotalCounts == null) OneChannelPosNegTotalCounts = new int[2][];
                    if (OneChannelPosNegTotalCounts[1] == null) OneChannelPosNegTotalCounts[1] = new int[20];
                    if (DrawObjectCanvas.IsReactionMap)
                    {
                        drawObjectCanvas.CreateClusterIntensityMaps(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1, 1, drawObjectCanvas.offScreenBackBmp, drawObjectCanvas.drawObjectBmp, drawObjectCanvas.autoClusterBmp, drawObjectCanvas.manualClusterBmp, ref OneChannelPosNegTotalCounts[1]);
                    }
                }
                else if (chart == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
                {
                    DrawObjectCanvas drawObjectCanvas = qsFAMvsVICZedChartCtrl1.drawObjectCtrl.drawObjectCanvas;
                    // For the scatter chart, a fresh 12-entry count array is allocated on every
                    // rebuild, and the previous counts are discarded before
                    // CreateClusterIntensityMaps fills the new array.
                    PosNegTotalCounts = new int[12];
                    // Display modes are set from the selected wells before the maps are built, so
                    // the build sees the current selection.
                    MainForm.QSMainForm.manualClusteringCtrl0.SetDrawObjectCanvasDisplayModesBasedOnSelectedWells();
                    if (DrawObjectCanvas.IsReactionMap)
                    {
                        drawObjectCanvas.CreateClusterIntensityMaps(drawObjectCanvas.offScreenBackBmp, drawObjectCanvas.drawObjectBmp, drawObjectCanvas.autoClusterBmp, drawObjectCanvas.manualClusterBmp, ref PosNegTotalCounts);
                    }
                    else
                    {
                        // When the reaction-map mode is off, the intensity map series are reset
                        // instead of built. Charts that match none of the three branches are left
                        // unchanged.
                        ResetIntensityMapSeries(false);
                    }
                }
            }
        }

        /// <summary>
        /// Being static, this method reaches the chart controls through the main form's
        /// analyze-charts instance. The amplitude chart and the histogram of the same dye both map
        /// to one channel.
        /// </summary>
        public static int GetChannelBasedOnSelectedChart(QSZedChart chart)
        {
            int channelNum = 0;
            if (chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude
                || chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                channelNum = 0;
            }
            else if (chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude
                || chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                channelNum = 1;
            }
            // Any chart that is neither FAM nor VIC, including the FAM-vs-VIC scatter chart, falls
            // through to channel 0.
            return channelNum;
        }
    }
}
