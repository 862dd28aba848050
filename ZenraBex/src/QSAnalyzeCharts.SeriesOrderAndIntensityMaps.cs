/*
 * Keeps the analysis charts' series lists in a consistent state: it refills the FAM-versus-VIC
 * scatter, puts threshold and well-boundary series back on top, shows or removes banded
 * intensity-map series, and exports a chart to a file, the clipboard or a printer. Intensity maps
 * exist as many numbered series, each named after a base series with a 0-based suffix. Per-channel
 * counters (index 0 for FAM, 1 for VIC in the switch below) and "Exist" flags on the chart
 * controls record how many bands exist. The remove methods zero these counters and flags, and the
 * show/hide method reads them. Layering relies on removing a series and adding it again, which
 * puts it at the end of the collection so it is drawn after the others.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;
using System.Windows.Forms.DataVisualization.Charting;


namespace ZenraBex
{
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Clears the six FAM-versus-VIC series and then refills them through
        /// CreateFAMvsVICIntensity. IsZedGraph selects which chart control holds the series: the
        /// ZedGraph control returns LineItems from a Series(name, false) call, and the other
        /// control looks each one up by name in a Chart Series collection. The same six series
        /// names are used on both paths, so each name must exist on whichever chart is in use. The
        /// series are looked up again after clearing, and each branch passes its own set to
        /// CreateFAMvsVICIntensity.
        /// </summary>
        public void UpdateFAMvsVICSeriesDataAndTitles(bool showClusters, bool IsZedGraph = true)
        {
            // Update the intensity map.
            ZedGraph.LineItem seriesFAMVersusVIC, seriesFAMPosVICPos, seriesFAMPosVICNeg, seriesFAMNegVICPos, seriesFAMNegVICNeg, seriesUnassigned;
            // Clearing comes first, so points from the previous fill never mix with the new ones.
            if (IsZedGraph)
            {
                seriesFAMVersusVIC = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMVersusVIC", false);
                seriesFAMPosVICPos = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMPosVICPosAmplitude", false);
                seriesFAMPosVICNeg = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMPosVICNegAmplitude", false);
                seriesFAMNegVICPos = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMNegVICPosAmplitude", false);
                seriesFAMNegVICNeg = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMNegVICNegAmplitude", false);
                seriesUnassigned = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesUnassignedAmplitude", false);
                seriesFAMVersusVIC.Clear();
                seriesFAMPosVICPos.Clear();
                seriesFAMPosVICNeg.Clear();
                seriesFAMNegVICPos.Clear();
                seriesFAMNegVICNeg.Clear();
                seriesUnassigned.Clear();
            }
            else
            {
                Series seriesFAMVersusVICQS, seriesFAMPosVICPosQS, seriesFAMPosVICNegQS, seriesFAMNegVICPosQS, seriesFAMNegVICNegQS, seriesUnassignedQS;
                seriesFAMVersusVICQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMVersusVIC"];
                seriesFAMPosVICPosQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMPosVICPosAmplitude"];
                seriesFAMPosVICNegQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMPosVICNegAmplitude"];
                seriesFAMNegVICPosQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMNegVICPosAmplitude"];
                seriesFAMNegVICNegQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMNegVICNegAmplitude"];
                seriesUnassignedQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesUnassignedAmplitude"];
                // ClearPointsQuick is used on the Chart path in place of the ZedGraph Clear calls
                // above. Each Series lookup by name expects the series to be present on
                // qsFAMvsVICChartCtrl1.chartFAMvsVIC.
                ClearPointsQuick(seriesFAMVersusVICQS.Points);
                ClearPointsQuick(seriesFAMPosVICPosQS.Points);
                ClearPointsQuick(seriesFAMPosVICNegQS.Points);
                ClearPointsQuick(seriesFAMNegVICPosQS.Points);
                ClearPointsQuick(seriesFAMNegVICNegQS.Points);
                ClearPointsQuick(seriesUnassignedQS.Points);
            }
            // The reaction-map path is only possible on ZedGraph. It also needs the canvas
            // reaction-map mode to be on and the caller to ask for clusters. In every other case
            // control goes to the colored-marker branch.
            bool drawReactionMap = false;
            if (IsZedGraph)
            {
                drawReactionMap = DrawObjectCanvas.IsReactionMap && showClusters;
            }
            if (drawReactionMap) // Draw the reaction map, or the chamber for that particular cluster
            {
                // Clear the previous drawing objects.
                bool reactionMapSelected = false;
                // Inside this branch IsReactionMap already holds, so reactionMapSelected always
                // ends up true here. The draw-object control is also re-initialized against the
                // current chart before new intensity data is created.
                if (DrawObjectCanvas.IsReactionMap)
                {
                    reactionMapSelected = true;
                    if (IsZedGraph)
                    {
                        qsFAMvsVICZedChartCtrl1.drawObjectCtrl.InitializeDrawObjectControl(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC);
                        DrawObjectCanvas drawObjectCanvas = qsFAMvsVICZedChartCtrl1.drawObjectCtrl.drawObjectCanvas;
                    }
                    else
                    {
                        qsFAMvsVICChartCtrl1.drawObjectCtrl.InitializeDrawObjectControl(qsFAMvsVICChartCtrl1.chartFAMvsVIC);
                        DrawObjectCanvas drawObjectCanvas = qsFAMvsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas;
                    }
                }
                if (IsZedGraph)
                {
                    seriesFAMVersusVIC = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMVersusVIC", false);
                    seriesFAMPosVICPos = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMPosVICPosAmplitude", false);
                    seriesFAMPosVICNeg = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMPosVICNegAmplitude", false);
                    seriesFAMNegVICPos = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMNegVICPosAmplitude", false);
                    seriesFAMNegVICNeg = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMNegVICNegAmplitude", false);
                    seriesUnassigned = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesUnassignedAmplitude", false);
                    // The first argument is forced to true here, so the reaction map is always
                    // built with intensity, whatever the intensity check box says.
                    CreateFAMvsVICIntensity(true, seriesFAMVersusVIC, seriesFAMPosVICPos, seriesFAMPosVICNeg, seriesFAMNegVICPos, seriesFAMNegVICNeg, seriesUnassigned, reactionMapSelected);
                }
                else
                {
                    Series seriesFAMVersusVICQS, seriesFAMPosVICPosQS, seriesFAMPosVICNegQS, seriesFAMNegVICPosQS, seriesFAMNegVICNegQS, seriesUnassignedQS;
                    seriesFAMVersusVICQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMVersusVIC"];
                    seriesFAMPosVICPosQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMPosVICPosAmplitude"];
                    seriesFAMPosVICNegQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMPosVICNegAmplitude"];
                    seriesFAMNegVICPosQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMNegVICPosAmplitude"];
                    seriesFAMNegVICNegQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMNegVICNegAmplitude"];
                    seriesUnassignedQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesUnassignedAmplitude"];

                    CreateFAMvsVICIntensity(true, seriesFAMVersusVICQS, seriesFAMPosVICPosQS, seriesFAMPosVICNegQS, seriesFAMNegVICPosQS, seriesFAMNegVICNegQS, seriesUnassignedQS, reactionMapSelected);
                }
            }
            else // Draw colored markers instead of different colored clusters
            {
                if (IsZedGraph)
                {
                    seriesFAMVersusVIC = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMVersusVIC", false);
                    seriesFAMPosVICPos = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMPosVICPosAmplitude", false);
                    seriesFAMPosVICNeg = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMPosVICNegAmplitude", false);
                    seriesFAMNegVICPos = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMNegVICPosAmplitude", false);
                    seriesFAMNegVICNeg = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesFAMNegVICNegAmplitude", false);
                    seriesUnassigned = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Series("seriesUnassignedAmplitude", false);

                    // Outside the reaction-map path, the intensity check box on
                    // qsFAMvsVICChartCtrl1 decides whether intensity is drawn, and this is true
                    // for the ZedGraph chart as well. The live IsReactionMap value is passed
                    // instead of the local flag.
                    CreateFAMvsVICIntensity(qsFAMvsVICChartCtrl1.checkBoxIntensity.Checked, seriesFAMVersusVIC, seriesFAMPosVICPos, seriesFAMPosVICNeg, seriesFAMNegVICPos, seriesFAMNegVICNeg, seriesUnassigned, DrawObjectCanvas.IsReactionMap);
                }
                else
                {
                    Series seriesFAMVersusVICQS, seriesFAMPosVICPosQS, seriesFAMPosVICNegQS, seriesFAMNegVICPosQS, seriesFAMNegVICNegQS, seriesUnassignedQS;
                    seriesFAMVersusVICQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMVersusVIC"];
                    seriesFAMPosVICPosQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMPosVICPosAmplitude"];
                    seriesFAMPosVICNegQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMPosVICNegAmplitude"];
                    seriesFAMNegVICPosQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMNegVICPosAmplitude"];
                    seriesFAMNegVICNegQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesFAMNegVICNegAmplitude"];
                    seriesUnassignedQS = qsFAMvsVICChartCtrl1.chartFAMvsVIC.Series["seriesUnassignedAmplitude"];

                    CreateFAMvsVICIntensity(
                      qsFAMvsVICChartCtrl1.checkBoxIntensity.Checked,
                      seriesFAMVersusVICQS,
                      seriesFAMPosVICPosQS,
                      seriesFAMPosVICNegQS,
                      seriesFAMNegVICPosQS,
                      seriesFAMNegVICNegQS,
                      seriesUnassignedQS,
                      DrawObjectCanvas.IsReactionMap);
                }
            }
        }

        /// <summary>
        /// Moves the "seriesThreshold" series to the end of the chart's collection so it is drawn
        /// over the data series. Only the FAM and VIC amplitude charts and the FAM-versus-VIC chart
        /// are handled; any other chart is left unchanged.
        /// </summary>
        public void ReOrderThreshold(QSChart chartControl)
        {
            Series series = null;
            int index = 0;
            // The FAM-versus-VIC chart matches both this test and the next one, so its threshold
            // series can be moved twice. The second move leaves the order unchanged because the
            // series is already last.
            if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude ||
                 chartControl == qsFAMvsVICChartCtrl1.chartFAMvsVIC)
            {
                // An index of 0 is skipped on purpose by the ">= 1" test, as is a missing series
                // (-1). The series is removed and added again rather than swapped, because Add
                // always appends it at the end.
                if ((index = chartControl.Series.IndexOf("seriesThreshold")) >= 1)
                {// Check the series order
                    series = chartControl.Series[index];
                    chartControl.Series.Remove(chartControl.Series[index]);
                    chartControl.Series.Add(series);
                }
            }

            if (chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude ||
                  chartControl == qsFAMvsVICChartCtrl1.chartFAMvsVIC)
            {
                if ((index = chartControl.Series.IndexOf("seriesThreshold")) >= 1)
                {// Check the series order
                    series = chartControl.Series[index];
                    chartControl.Series.Remove(chartControl.Series[index]);
                    chartControl.Series.Add(series);
                }
            }
        }

        /// <summary>
        /// Rebuilds the drawing order of an amplitude chart so that the overlays end up last, in
        /// this order: the numbered boundary lines, then "Boundary", then the threshold strips and
        /// numbered thresholds (only for single-select thresholding), then "seriesThreshold". Every
        /// series moved later lands after the ones moved earlier, so the last group drawn is on
        /// top. Each boundary line also gets its two end points stretched to the current Y-axis
        /// range.
        /// </summary>
        public void ReOrderWellBorderLines(QSChart chartControl, int BoundaryCount)
        {
            int selectedAnalyzeWells = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;
            // Takes the larger of the caller's count and the number of selected plate wells, so no
            // boundary is skipped. For example, a BoundaryCount of 3 with 8 selected wells scans
            // seriesBoundary0 to seriesBoundary7, and names that are not found are simply ignored.
            BoundaryCount = BoundaryCount > selectedAnalyzeWells ? BoundaryCount : selectedAnalyzeWells;
            Series series = null;
            string name;
            int index = 0;
            for (int i = 0; i < BoundaryCount; i++)
            {
                name = "seriesBoundary" + i.ToString();
                if ((index = chartControl.Series.IndexOf(name)) >= 0)
                {
                    series = chartControl.Series[index];
                    chartControl.Series.Remove(chartControl.Series[index]);
                    chartControl.Series.Add(series);
                    // The index is looked up again after the move because the removal and re-add
                    // changed it. The series is now the last one in the collection.
                    index = chartControl.Series.IndexOf(name);
                    // When there are at least two points, the first point is pinned to the axis
                    // minimum and the second to just below the maximum. The line then spans the
                    // full visible height whatever the current axis scale is. If the axis runs
                    // from 0 to 1000, for example, the points get Y values 0 and 999.9999.
                    if (chartControl.Series[index].Points.Count > 1)
                    {
                        chartControl.Series[index].Points[0].YValues[0] = chartControl.ChartAreas["Default"].AxisY.Minimum;
                        chartControl.Series[index].Points[1].YValues[0] = chartControl.ChartAreas["Default"].AxisY.Maximum - 0.0001;
                    }
                }
            }
            // The single "Boundary" series is moved after the numbered boundary lines, unless it
            // is missing or sits at index 0.
            if ((index = chartControl.Series.IndexOf("Boundary")) >= 1)
            {// Check the series order
                series = chartControl.Series[index];
                chartControl.Series.Remove(chartControl.Series[index]);
                chartControl.Series.Add(series);
            }
            // Element 0 of singleSelectThresholding applies to the FAM chart and element 1 to the
            // VIC chart. The strips and numbered thresholds are moved only for the channel whose
            // flag is set.
            if ((chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude && singleSelectThresholding[0]) ||
                (chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude && singleSelectThresholding[1]))
            {
                // The loop runs up to and including BoundaryCount, so it checks BoundaryCount + 1
                // names. With a BoundaryCount of 8, for example, it checks seriesThresholdStrip0
                // to seriesThresholdStrip8.
                for (int i = 0; i <= BoundaryCount; i++)
                {
                    name = "seriesThresholdStrip" + i.ToString();
                    series = null;
                    if ((index = chartControl.Series.IndexOf(name)) >= 0)
                    {
                        series = chartControl.Series[index];
                        chartControl.Series.Remove(chartControl.Series[index]);
                        chartControl.Series.Add(series);
                    }
                }

                // The numbered thresholds are moved after all the strips, so each threshold line
                // is drawn over its strip.
                for (int i = 0; i <= BoundaryCount; i++)
                {
                    name = "seriesThreshold" + i.ToString();
                    series = null;
                    if ((index = chartControl.Series.IndexOf(name)) >= 0)
                    {
                        series = chartControl.Series[index];
                        chartControl.Series.Remove(chartControl.Series[index]);
                        chartControl.Series.Add(series);
                    }
                }
            }

            // Moving the main threshold series last puts it above every other overlay on the FAM
            // or VIC amplitude chart.
            if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
            {
                if ((index = chartControl.Series.IndexOf("seriesThreshold")) >= 1)
                {// Check the series order
                    series = chartControl.Series[index];
                    chartControl.Series.Remove(chartControl.Series[index]);
                    chartControl.Series.Add(series);
                }
            }
            else if (chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                if ((index = chartControl.Series.IndexOf("seriesThreshold")) >= 1)
                {// Check the series order
                    series = chartControl.Series[index];
                    chartControl.Series.Remove(chartControl.Series[index]);
                    chartControl.Series.Add(series);
                }
            }

        }

        public static void ShowThresholdsAndStrips(QSChart chart, bool show)
        {
        }

        /// <summary>
        /// Updates the minor grid and ticks of one axis in the chart's "Default" area. When axis is
        /// null the Y axis is updated. Any non-null argument updates the X axis of the Default
        /// area, whichever Axis object was passed in.
        /// </summary>
        public static void SetTicksBasedOnLinearLogScale(QSChart chart, Axis axis = null)
        {
            if (axis == null)
            {
                QSAxis.UpdateAxisMinorGridAndTick(chart.ChartAreas["Default"].AxisY);
            }
            else
            {
                QSAxis.UpdateAxisMinorGridAndTick(chart.ChartAreas["Default"].AxisX);
            }
        }

        /// <summary>
        /// Asks for a file name with a save dialog owned by the main form and saves the chart image
        /// to it. FilterIndex is 1-based, so the value 2 preselects the JPEG entry. The image
        /// format is chosen from the end of the chosen file name, and a name that matches none of
        /// the listed endings is saved as Bmp. Nothing is written when the dialog is cancelled.
        /// </summary>
        private static void SaveChart(QSChart chart)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|SVG (*.svg)|*.svg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            fileDialog.FilterIndex = 2;
            fileDialog.RestoreDirectory = false;
            if (fileDialog.ShowDialog(MainForm.QSMainForm) == DialogResult.OK)
            {
                ChartImageFormat format = ChartImageFormat.Bmp;
                if (fileDialog.FileName.EndsWith("bmp")) format = ChartImageFormat.Bmp;
                else if (fileDialog.FileName.EndsWith("jpg")) format = ChartImageFormat.Jpeg;
                else if (fileDialog.FileName.EndsWith("emf")) format = ChartImageFormat.Emf;
                else if (fileDialog.FileName.EndsWith("gif")) format = ChartImageFormat.Gif;
                else if (fileDialog.FileName.EndsWith("png")) format = ChartImageFormat.Png;
                else if (fileDialog.FileName.EndsWith("tif")) format = ChartImageFormat.Tiff;
                chart.SaveImage(fileDialog.FileName, format);
            }
        }

        /// <summary>
        /// Renders the chart to PNG in memory, then scales it to fit inside an 800 by 800 box while
        /// keeping its aspect ratio, and places the result on the clipboard. Dividing both sides by
        /// the larger of the two ratios makes the limiting side exactly 800.
        /// </summary>
        public static void CopyChart(QSChart chart)
        {
            MemoryStream ms = new MemoryStream();
            chart.SaveImage(ms, System.Drawing.Imaging.ImageFormat.Png);
            Bitmap newBitmap = new Bitmap(ms);
            int oldWidth = newBitmap.Width;
            int oldHeight = newBitmap.Height;
            int newWidth = 800; // Default copy size to clipboard.
            int newHeight = 800; // Default copy size to clipboard.
            double hRatio = (double)oldWidth / (double)newWidth;
            double vRatio = (double)oldHeight / (double)newHeight;
            int newWidthAdjusted = oldWidth;
            int newHeightAdjusted = oldHeight;
            // Worked example: a 1600x1000 chart gives hRatio 2.0 and vRatio 1.25, so both sides
            // are divided by 2 and the result is 800x500. A smaller 400x200 chart gives ratios 0.5
            // and 0.25, so it is enlarged to 800x400. The int casts truncate, so a side can come
            // out one pixel short of the exact value.
            if (hRatio >= vRatio)
            {
                newWidthAdjusted = (int)(oldWidth / hRatio);
                newHeightAdjusted = (int)(oldHeight / hRatio);
            }
            else if (vRatio > hRatio)
            {
                newWidthAdjusted = (int)(oldWidth / vRatio);
                newHeightAdjusted = (int)(oldHeight / vRatio);
            }
            newBitmap = BitmapManipulator.ResizeBitmap(newBitmap, newWidthAdjusted, newHeightAdjusted, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Clipboard.SetDataObject(newBitmap);
        }

        /// <summary>
        /// Printing is gated by the main form's 21 CFR Part 11 functionality manager. When that
        /// manager reports that the user cannot print, the method returns without showing any
        /// dialog.
        /// </summary>
        public static void PrintChart(QSChart chart)
        {
            // If this function is disabled, then return.
            if (!MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserPrint())
            {
                return;
            }

            // The true argument asks the chart's printing manager to show the print dialog before
            // printing.
            chart.Printing.Print(true);
        }

        /// <summary>
        /// Turns on or off every band series of one intensity map on the given chart. The bands are
        /// found by name as the series name followed by 0, 1, 2 and so on. The first switch reads
        /// how many bands were last created for this series type, using index 0 for FAM and index 1
        /// for VIC, and the FAM-versus-VIC counters for the combined types. The second switch picks
        /// a minimum number of names to check.
        /// </summary>
        public void ShowHideIntensityMap(QSChart chart, Series series, MainForm.AnalyzeSeriesType seriesType, bool enabled)
        {
            int maxIntensityMapColorLevel = 0;
            int rendersCount = 0;
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                    rendersCount = IntensityMapSeries[0];
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS:
                    rendersCount = IntensityMapSeriesPos[0];
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                    rendersCount = IntensityMapSeriesNeg[0];
                    break;
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    rendersCount = IntensityMapSeriesUnassigned[0];
                    break;
                case MainForm.AnalyzeSeriesType.VIC:
                    rendersCount = IntensityMapSeries[1];
                    break;
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    rendersCount = IntensityMapSeriesPos[1];
                    break;
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                    rendersCount = IntensityMapSeriesNeg[1];
                    break;
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    rendersCount = IntensityMapSeriesUnassigned[1];
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    rendersCount = qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeries;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    rendersCount = qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    rendersCount = qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    rendersCount = qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                    rendersCount = qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg;
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    rendersCount = qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned;
                    break;
            }
            // Channel types use the FAM/VIC maximum color level. The combined FAM-versus-VIC types
            // use the FAM-versus-VIC starting color level. A series type that matches no case
            // leaves both values at 0, and then nothing is checked.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.FAM_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                case MainForm.AnalyzeSeriesType.VIC:
                case MainForm.AnalyzeSeriesType.VIC_POS:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    maxIntensityMapColorLevel = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    maxIntensityMapColorLevel = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel;
                    break;
            }

            string seriesName = series.Name;
            // Need to show / hide Intensity Map for each regions. 
            int index = -1;
            // Scanning up to the larger of the stored count and the color level reaches every band
            // that either value covers. For example, with a stored count of 12 and a level of 8,
            // names ending in 0 to 11 are checked. Names that are not found are skipped, so a
            // count that is too high does no harm.
            rendersCount = Math.Max(maxIntensityMapColorLevel, rendersCount);
            for (int i = 0; i < rendersCount; i++)
            {
                string seriesCurrentRender = seriesName + i.ToString();
                if ((index = chart.Series.IndexOf(seriesCurrentRender)) >= 0)
                {
                    chart.Series[index].Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Removes only the combined intensity map for one channel, and only when the control's
        /// flag says one exists. It then resets the channel's band counter and the flag, so
        /// ShowHideIntensityMap and later calls see no bands left. A channel of 0 or 1 selects the
        /// FAM or VIC counters, following the mapping used in ShowHideIntensityMap.
        /// </summary>
        public void RemoveIntensity(QSAmplitudeChartCtrl qsAmplitudeChartCtrl, int channel, Series series)
        {
            if (qsAmplitudeChartCtrl.IntensityMapSeriesExist)
            {
                RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                IntensityMapSeries[channel] = 0;
                qsAmplitudeChartCtrl.IntensityMapSeriesExist = false;
            }
        }

        /// <summary>
        /// Removes the positive, negative and unassigned intensity maps of one channel in turn.
        /// Unlike the single-series overload, it does not check the Exist flags first. It then
        /// zeroes each counter and clears each flag. Each removal is limited by the FAM/VIC maximum
        /// color level.
        /// </summary>
        public void RemoveIntensity(QSAmplitudeChartCtrl qsAmplitudeChartCtrl, int channel, Series seriesPos, Series seriesNeg, Series seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, seriesPos.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesPos[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesPosExist = false;
            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, seriesNeg.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesNeg[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesNegExist = false;
            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, seriesUnassigned.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesUnassigned[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesUnassignedExist = false;
        }

        /// <summary>
        /// Removes the combined map of the channel without checking its flag, then hands the three
        /// classified maps to the overload above. After this call all four maps of the channel are
        /// marked as absent.
        /// </summary>
        public void RemoveIntensity(QSAmplitudeChartCtrl qsAmplitudeChartCtrl, int channel, Series series, Series seriesPos, Series seriesNeg, Series seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsAmplitudeChartCtrl.chartAmplitude, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeries[channel] = 0;
            qsAmplitudeChartCtrl.IntensityMapSeriesExist = false;
            RemoveIntensity(qsAmplitudeChartCtrl, channel, seriesPos, seriesNeg, seriesUnassigned);
        }

        /// <summary>
        /// Same as the six-argument RemoveIntensity, but fixed to the VIC amplitude chart and
        /// channel index 1. It removes the combined map here and delegates the three classified
        /// maps to the overload below.
        /// </summary>
        public void RemoveVICIntensity(Series series, Series seriesPos, Series seriesNeg, Series seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeries[1] = 0;
            qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesExist = false;
            RemoveVICIntensity(seriesPos, seriesNeg, seriesUnassigned);
        }

        /// <summary>
        /// Clears the VIC positive, negative and unassigned maps on the VIC amplitude chart. Each
        /// one is handled by removing the band series and then resetting its counter at index 1 and
        /// its Exist flag.
        /// </summary>
        public void RemoveVICIntensity(Series seriesPos, Series seriesNeg, Series seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, seriesPos.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesPos[1] = 0;
            qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;
            RemovePreviousIntensityMapSeries(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, seriesNeg.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesNeg[1] = 0;
            qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;
            RemovePreviousIntensityMapSeries(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, seriesUnassigned.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
            IntensityMapSeriesUnassigned[1] = 0;
            qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;
        }

        /// <summary>
        /// Removes the combined map on the FAM-versus-VIC chart and resets its counter and flag on
        /// qsFAMvsVICChartCtrl1. It then clears the four quadrant maps and the unassigned map
        /// through the overload below. The FAM-versus-VIC maximum color level, not the FAM/VIC one,
        /// limits how many band names are removed.
        /// </summary>
        public void RemoveFAMvsVICIntensity(Series series, Series seriesPosPos, Series seriesPosNeg, Series seriesNegPos, Series seriesNegNeg, Series seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAMvsVICChartCtrl1.chartFAMvsVIC, series.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeries = 0;
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;
            RemoveFAMvsVICIntensity(seriesPosPos, seriesPosNeg, seriesNegPos, seriesNegNeg, seriesUnassigned);
        }

        /// <summary>
        /// Each of the four quadrant maps (FAM and VIC positive or negative) and the unassigned map
        /// is removed the same way. Its band series are removed and its matching counter and Exist
        /// flag on qsFAMvsVICChartCtrl1 are reset. This keeps the later ShowHideIntensityMap calls
        /// for these series types from finding stale counts.
        /// </summary>
        public void RemoveFAMvsVICIntensity(Series seriesPosPos, Series seriesPosNeg, Series seriesNegPos, Series seriesNegNeg, Series seriesUnassigned)
        {
            RemovePreviousIntensityMapSeries(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosPos.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
            RemovePreviousIntensityMapSeries(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosNeg.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
            RemovePreviousIntensityMapSeries(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegPos.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
            RemovePreviousIntensityMapSeries(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegNeg.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
            RemovePreviousIntensityMapSeries(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesUnassigned.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;
            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
        }
        /// <summary>
        /// Sets the region counts to the chart's current size in pixels, so each pixel is one
        /// region. A 640x480 chart, for example, gives 640 X regions and 480 Y regions. The values
        /// change whenever the control is resized.
        /// </summary>
        public void CalculateIntensityMapRegions(QSChart chart, ref int XRegions, ref int YRegions)
        {
            XRegions = chart.Size.Width;
            YRegions = chart.Size.Height;
        }
    }
}
