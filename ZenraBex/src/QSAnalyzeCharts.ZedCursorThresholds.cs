/*
 * Turns mouse positions on ZedGraph charts into threshold values and draws threshold lines for
 * them. Most methods clamp the pixel to the control's bounds, convert it to an axis value with the
 * scale's ReverseTransform, and clamp that value to the axis Min and Max. The result is written
 * back through a ref or out parameter, and sometimes a two-point series is rebuilt to show it. The
 * cursor-line overloads paint onto a caller-supplied off-screen bitmap and copy it to the control.
 * The two Set methods act only when chartSelectMode is ACQUIRE, and in the per-well arrays index 0
 * goes with the FAM chart and index 1 with the VIC chart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Updates a horizontal threshold from the pointer's Y. The threshold and its line change
        /// only when the clamped value is zero or more. There are three cases: a per-well segment
        /// on the FAM amplitude chart, the same on the VIC amplitude chart, or else one shared line
        /// in dataSeriesName.
        /// </summary>
        public void UpdateTargetThresholdChart(QSZedChart chartControl,
                                               string dataSeriesName,
                                               ref double threshold,
                                               System.Drawing.Point position,
                                               int nPoints)
        {
            // Checked before GraphPane is touched, so a null chart fails with a clear argument
            // error.
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            // IndexOf by label is negative when no curve has that name, so a missing series throws
            // before the threshold is changed.
            if (chartControl.GraphPane.CurveList.IndexOf(dataSeriesName) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");
            }

            // Keeps the pixel inside the control: with a height of 300, Y = -5 becomes 0 and Y =
            // 400 becomes 299, so dragging past an edge pins the value to that edge.
            int pixelY = position.Y;
            if (pixelY < 0)
            {
                pixelY = 0;
            }
            if (pixelY > chartControl.Size.Height - 1)
            {
                pixelY = chartControl.Size.Height - 1;
            }
            int pixelX = position.X;
            if (pixelX < 0)
            {
                pixelX = 0;
            }
            if (pixelX > chartControl.Size.Width - 1)
            {
                pixelX = chartControl.Size.Width - 1;
            }
            // ReverseTransform maps the pixel to a Y axis value, and the next two lines clamp it.
            // With an axis of 0 to 1000, a pointer above the plot area gives more than 1000, which
            // is stored as 1000.
            double valueY = chartControl.GraphPane.YAxis.Scale.ReverseTransform((float)pixelY);
            valueY = System.Math.Min(valueY, chartControl.GraphPane.YAxis.Scale.Max);
            valueY = System.Math.Max(valueY, chartControl.GraphPane.YAxis.Scale.Min);

            double valueX = chartControl.GraphPane.YAxis.Scale.ReverseTransform((float)pixelX);
            valueX = System.Math.Min(valueX, chartControl.GraphPane.XAxis.Scale.Max);
            valueX = System.Math.Max(valueX, chartControl.GraphPane.XAxis.Scale.Min);

            // On an axis whose Min is below zero, a negative value leaves both the threshold and
            // every line unchanged.
            if (valueY >= 0)
            {
                //update threshold value 
                threshold = valueY;

                // The per-well FAM case needs three things: this is the FAM amplitude chart,
                // single-select thresholding is on at index 0, and more than one well is selected.
                // singleSelectThresholdingWell[0] indexes selectedAnalyzePlateWellList.
                if ((chartControl == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) 
                     &&  singleSelectThresholding[0] && 
                     (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                {
                    // The threshold was already assigned above, so this early return still hands
                    // the new value to the caller but draws nothing.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[0]].w.AssayType[0] == Well.Type_NotUsed)
                        return;

                    double minY;
                    double maxY;

                    // GetRange fills minY and maxY, which are then used as the X coordinates of
                    // the segment's two ends.
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.GetRange(singleSelectThresholdingWell[0], out minY, out maxY);

                    // Equal ends would make a zero-length segment, so it returns here, with the
                    // threshold still updated.
                    if (minY == maxY)
                        return;

                    // One series per well index. For well index 3 the name is "seriesThreshold3".
                    string seriesName = "seriesThreshold" + singleSelectThresholdingWell[0].ToString();
                    
                    // The series is created on first use. After that it is cleared and given the
                    // same two points, so the segment moves to the new threshold.
                    if (chartControl.GraphPane.CurveList.IndexOf(seriesName) < 0)
                    {
                        CreateWellThreshold(chartControl, seriesName, minY, maxY, threshold);
                    }
                    else
                    {
                        chartControl.Series(seriesName, false).Clear();
                        chartControl.Series(seriesName, false).AddPoint(minY, threshold);
                        chartControl.Series(seriesName, false).AddPoint(maxY, threshold);
                    }


                    // The line shows only if manual threshold lines are enabled globally and the
                    // well's ShowThresholdLine[0] flag is set.
                    bool isVisibleManFamThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[0]].w.ShowThresholdLine[0];
                    if (isVisibleManFamThreshold)
                    {
                        // Picks the auto color when the dragged threshold and the well's stored
                        // Threshold[0] match after RoundToSignificantFigures(…, 5) and rounding to
                        // an integer away from zero. Otherwise it picks the manual color. Helper
                        // results of 1234.5 and 1235.4 both become 1235 and count as equal.
                        if ((int)System.Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), System.MidpointRounding.AwayFromZero) == (int)System.Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[0]].w.Threshold[0], 5), System.MidpointRounding.AwayFromZero))
                           qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(seriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        else
                           qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(seriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                          // A hidden line is made transparent here and also set not visible below.
                          qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(seriesName, false).Color = Color.Transparent;
                    }
                    // Visibility is set last, after the color has been chosen.
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(seriesName, true).IsVisible = isVisibleManFamThreshold;
                }
                else if ((chartControl == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude) 
                          && singleSelectThresholding[1] && 
                          (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                {
                    // The VIC case mirrors the FAM case, using index 1 for the flag, the well, the
                    // assay type, ShowThresholdLine and Threshold.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[1]].w.AssayType[1] == Well.Type_NotUsed)
                       return;

                    double minY;
                    double maxY;

                    // The VIC control's range for the chosen well gives the X extent of its
                    // segment.
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.GetRange(singleSelectThresholdingWell[1], out minY, out maxY);

                    // Same zero-length guard as for FAM: the threshold is kept and no segment is
                    // drawn.
                    if (minY == maxY)
                        return;

                    string seriesName = "seriesThreshold" + singleSelectThresholdingWell[1].ToString();

                    // Creates the well's series once, then rewrites its two points on later calls.
                    if (chartControl.GraphPane.CurveList.IndexOf(seriesName) < 0)
                    {
                        CreateWellThreshold(chartControl, seriesName, minY, maxY, threshold);
                    }
                    else
                    {
                        chartControl.Series(seriesName, false).Clear();
                        chartControl.Series(seriesName, false).AddPoint(minY, threshold);
                        chartControl.Series(seriesName, false).AddPoint(maxY, threshold);
                    }
                    
                    // Needs both the global manual-line switch and the well's
                    // ShowThresholdLine[1].
                    bool isVisibleManVicThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[1]].w.ShowThresholdLine[1];
                    if (isVisibleManVicThreshold)
                    {
                        // Same integer comparison as for FAM, against the well's stored
                        // Threshold[1].
                        if ((int)System.Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), System.MidpointRounding.AwayFromZero) == (int)System.Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[1]].w.Threshold[1], 5), System.MidpointRounding.AwayFromZero))
                           qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(seriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        else
                           qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(seriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(seriesName, false).Color = Color.Transparent;
                    }
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(seriesName, true).IsVisible = isVisibleManVicThreshold;

                }
                else
                {
                    // One line across the chart, from X = 1 to the X axis Max. With an X Max of
                    // 40, the points are (1, t) and (40, t).
                    chartControl.Series(dataSeriesName, false).Clear();
                    chartControl.Series(dataSeriesName, false).AddPoint(1, threshold);
                    chartControl.Series(dataSeriesName, false).AddPoint(chartControl.GraphPane.XAxis.Scale.Max, threshold);
                    // Only the FAM and VIC amplitude charts get a color and visibility here. Any
                    // other chart keeps its current style.
                    if (chartControl == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                    {
                        // Even here the color comes from comparing against the well at
                        // singleSelectThresholdingWell[0].
                        if ((int)System.Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), System.MidpointRounding.AwayFromZero) == (int)System.Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[0]].w.Threshold[0], 5), System.MidpointRounding.AwayFromZero))
                           qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(dataSeriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        else
                           qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(dataSeriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;

                        // Visibility needs the global switch and
                        // ShowThresholdLinesForAllSelectedWells for index 0.
                        bool isVisibleManFamThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowThresholdLinesForAllSelectedWells(0);
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(dataSeriesName, true).IsVisible = isVisibleManFamThreshold;
                    }
                    else if (chartControl == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                    {
                        // VIC version of the color choice, using singleSelectThresholdingWell[1]
                        // and Threshold[1].
                        if ((int)System.Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), System.MidpointRounding.AwayFromZero) == (int)System.Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[1]].w.Threshold[1], 5), System.MidpointRounding.AwayFromZero))
                           qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(dataSeriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        else
                           qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(dataSeriesName, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;

                        // Visibility needs the global switch and
                        // ShowThresholdLinesForAllSelectedWells for index 1.
                        bool isVisibleManVicThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowThresholdLinesForAllSelectedWells(1);
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(dataSeriesName, true).IsVisible = isVisibleManVicThreshold;
                    }
                }
            }
        }

        /// <summary>
        /// Draws cursor lines at a pixel position. offScreenBmp is taken to match the plot area,
        /// with its origin at the plot's top-left corner. The caller owns both bitmaps, and this
        /// method disposes only the Graphics objects and the pen it creates.
        /// </summary>
        public void UpdateCursorThresholdLine(QSZedChart chart, System.Drawing.Point pos, bool showXThreshold, bool showYThreshold, System.Drawing.Bitmap offScreenBmp, System.Drawing.Bitmap offScreenBackBmp)
        {
            GraphPane pane = chart.GraphPane;
            // BL is the pixel for (X Min, Y Min) and TR the pixel for (X Max, Y Max). Together
            // they bound the plot rectangle.
            PointF BL = pane.GeneralTransform(pane.XAxis.Scale.Min, pane.YAxis.Scale.Min, CoordType.AxisXYScale);
            PointF TR = pane.GeneralTransform(pane.XAxis.Scale.Max, pane.YAxis.Scale.Max, CoordType.AxisXYScale);

            Graphics cG = Graphics.FromImage(offScreenBmp);
            cG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            cG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Copying the clean background first erases the line drawn on the previous call.
            // Without it, each pointer move would leave another line behind.
            cG.DrawImageUnscaled(offScreenBackBmp, 0, 0);
            // width and height span the plot area, and X1 and Y1 are its top-left corner, used to
            // move control pixels into bitmap pixels. With the plot's left edge at 60, pos.X = 160
            // draws at bitmap x = 100.
            int width = (int)System.Math.Abs(BL.X - TR.X);
            int height = (int)System.Math.Abs(BL.Y - TR.Y);
            int X1 = (int)System.Math.Min(BL.X, TR.X);
            int Y1 = (int)System.Math.Min(BL.Y, TR.Y);

            // Drawing through CreateGraphics goes straight to the screen, so the next normal
            // repaint of the control removes the line.
            Graphics g = chart.CreateGraphics();
            // A magenta pen two pixels wide is used for both lines.
            Pen cyanPen = new Pen(Color.Magenta, 2.0f);

            if (showXThreshold)
            {
                // The vertical line runs the full height of the plot.
                cG.DrawLine(cyanPen, pos.X - X1, 0, pos.X - X1, height);
            }
            if (showYThreshold)
            {
                // The horizontal line runs the full width of the plot.
                cG.DrawLine(cyanPen, 0, pos.Y - Y1, width, pos.Y - Y1);
            }

            // (BL.X, TR.Y) is the plot's top-left corner in control pixels, because pixel Y grows
            // downward.
            g.DrawImageUnscaled(offScreenBmp, (int)BL.X, (int)TR.Y);

            cyanPen.Dispose();
            cG.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Same drawing as the pixel overload, but the position comes from data values converted
        /// with GeneralTransform. Values above the axis Max are not clamped, so a line there falls
        /// outside the bitmap and is clipped.
        /// </summary>
        public void UpdateCursorThresholdLine(QSZedChart chart, double thresholdX, double thresholdY, bool showXThreshold, bool showYThreshold, System.Drawing.Bitmap offScreenBmp, System.Drawing.Bitmap offScreenBackBmp)
        {
            GraphPane pane = chart.GraphPane;

            PointF BL = pane.GeneralTransform(pane.XAxis.Scale.Min, pane.YAxis.Scale.Min, CoordType.AxisXYScale);
            PointF TR = pane.GeneralTransform(pane.XAxis.Scale.Max, pane.YAxis.Scale.Max, CoordType.AxisXYScale);

            Graphics cG = Graphics.FromImage(offScreenBmp);
            cG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            cG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            cG.DrawImageUnscaled(offScreenBackBmp, 0, 0);
            int width = (int)System.Math.Abs(BL.X - TR.X);
            int height = (int)System.Math.Abs(BL.Y - TR.Y);
            int X1 = (int)System.Math.Min(BL.X, TR.X);
            int Y1 = (int)System.Math.Min(BL.Y, TR.Y);

            Graphics g = chart.CreateGraphics();
            Pen cyanPen = new Pen(Color.Magenta, 2.0f);

            // Negative thresholds are drawn at axis value 0.
            if (thresholdX < 0)
            {
                thresholdX = 0;
            }
            if (thresholdY < 0)
            {
                thresholdY = 0;
            }

            // Converts the data values back to control pixels, which are then offset by X1 and Y1
            // exactly as in the pixel overload.
            PointF pos = pane.GeneralTransform(thresholdX, thresholdY, CoordType.AxisXYScale);

            if (showXThreshold)
            {
                cG.DrawLine(cyanPen, (int)pos.X - X1, 0, (int)pos.X - X1, height);
            }
            if (showYThreshold)
            {
                cG.DrawLine(cyanPen, 0, (int)pos.Y - Y1, width, (int)pos.Y - Y1);
            }

            g.DrawImageUnscaled(offScreenBmp, (int)BL.X, (int)TR.Y);

            cyanPen.Dispose();
            cG.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Returns true only when the pointer is over the plot rectangle and its converted values
        /// lie within the axis ranges. Both out values are always set and clamped to the axis
        /// ranges, even when it returns false.
        /// </summary>
        public static bool GetXYValuesFromPixelCoordinates(QSZedChart chartControl,
                                                        System.Drawing.Point position,
                                                        out double xValue,
                                                        out double yValue)
        {
            bool isCursorWithinAmplificationChart = true;
            if (position.X < 0)
            {
                position.X = 0;
            }

            GraphPane pane = chartControl.GraphPane;

            Graphics g = chartControl.CreateGraphics();
            float p1;
            pane.XAxis.CalcSpace(g, pane, 1, out p1);
            float p2;
            pane.XAxis.CalcSpace(g, pane, 1, out p2);
            g.Dispose();

            // Plot-area corners in control pixels, as in the drawing methods.
            PointF BL = pane.GeneralTransform(pane.XAxis.Scale.Min, pane.YAxis.Scale.Min, CoordType.AxisXYScale);
            PointF TR = pane.GeneralTransform(pane.XAxis.Scale.Max, pane.YAxis.Scale.Max, CoordType.AxisXYScale);

            int TRx = (int)TR.X;
            int TRy = (int)TR.Y;
            int BLx = (int)BL.X;
            int BLy = (int)BL.Y;

            bool cursorOnPane = true;
            // A point counts as off the pane when it is beyond both corners on either axis.
            // Comparing with both corners works whichever corner has the larger pixel value.
            if (((position.Y < TRy) && (position.Y < BLy)) || ((position.Y > TRy) && (position.Y > BLy)))
            {
                cursorOnPane = false;
            }

            if (((position.X < BLx) && (position.X < TRx)) || ((position.X > BLx) && (position.X > TRx)))
            {
                cursorOnPane = false;
            }
        
            // Pins the point inside the plot rectangle. With BLx = 60 and TRx = 560, X = 600
            // becomes 560. Y is held between TRy at the top and BLy at the bottom.
            position.X = System.Math.Min(position.X, TRx);
            position.X = System.Math.Max(position.X, BLx);
            
            position.Y = System.Math.Max(position.Y, TRy);
            position.Y = System.Math.Min(position.Y, BLy);

            PointF mousePosF = new PointF(position.X, position.Y);

            // These data values decide the in-chart test below. The returned values are recomputed
            // later.
            double pixH = pane.XAxis.Scale.ReverseTransform(mousePosF.X);
            if (position.X < 0)
            {
                position.X = 0;
            }

            if (position.Y < 0)
            {
                position.Y = 0;
            }

            double pixV = pane.YAxis.Scale.ReverseTransform(mousePosF.Y);

            // On a log Y scale the lower bound is 0.001 rather than Scale.Min.
            if (!pane.YAxis.Scale.IsLog)
            {
                if (pixH >= pane.XAxis.Scale.Min && pixH <= pane.XAxis.Scale.Max &&
                    pixV >= pane.YAxis.Scale.Min && pixV <= pane.YAxis.Scale.Max)
                {
                    isCursorWithinAmplificationChart = true;
                }
                else
                {
                    isCursorWithinAmplificationChart = false;
                }
            }
            else
            {
                if (pixH >= pane.XAxis.Scale.Min && pixH <= pane.XAxis.Scale.Max &&
                    pixV >= 0.001 && pixV <= pane.YAxis.Scale.Max)
                {
                    isCursorWithinAmplificationChart = true;
                }
                else
                {
                    isCursorWithinAmplificationChart = false;
                }
            }
            // Clamps to the control's bounds before the final conversion, as the other methods do.
            if (position.Y < 0)
            {
                position.Y = 0;
            }
            if (position.Y > chartControl.Size.Height - 1)
            {
                position.Y = chartControl.Size.Height - 1;
            }
            if (position.X < 0)
            {
                position.X = 0;
            }
            if (position.X > chartControl.Size.Width - 1)
            {
                position.X = chartControl.Size.Width - 1;
            }
            // The out values are clamped to the axis ranges, so callers get usable numbers even
            // when the result is false.
            yValue = pane.YAxis.Scale.ReverseTransform((float)position.Y);
            yValue = System.Math.Min(yValue, pane.YAxis.Scale.Max);
            yValue = System.Math.Max(yValue, pane.YAxis.Scale.Min);

            xValue = pane.XAxis.Scale.ReverseTransform((float)position.X);
            xValue = System.Math.Min(xValue, pane.XAxis.Scale.Max);
            xValue = System.Math.Max(xValue, pane.XAxis.Scale.Min);

            // Both tests must pass: values inside the axis ranges and the raw point on the pane.
            if (isCursorWithinAmplificationChart)
            {
                return cursorOnPane;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Converts the pointer to both axis values but stores only the one chosen by axisType.
        /// Unlike the other update methods, it has no zero-or-more check, so negative values within
        /// the axis range are kept.
        /// </summary>
        public void GetChartThresholdValueFromCursorPosition(QSZedChart chartControl,
                                                              AxisType axisType,
                                                              string dataSeriesThresholdName,
                                                              ref double threshold,
                                                              System.Drawing.Point position)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            // The pixel is clamped to the control and the value to the axis, as in
            // UpdateTargetThresholdChart.
            int pixelY = position.Y;
            if (pixelY < 0)
            {
                pixelY = 0;
            }
            if (pixelY > chartControl.Size.Height - 1)
            {
                pixelY = chartControl.Size.Height - 1;
            }
            int pixelX = position.X;
            if (pixelX < 0)
            {
                pixelX = 0;
            }
            if (pixelX > chartControl.Size.Width - 1)
            {
                pixelX = chartControl.Size.Width - 1;
            }

            double valueY = chartControl.GraphPane.YAxis.Scale.ReverseTransform((float)pixelY);
            valueY = System.Math.Min(valueY, chartControl.GraphPane.YAxis.Scale.Max);
            valueY = System.Math.Max(valueY, chartControl.GraphPane.YAxis.Scale.Min);

            double valueX = chartControl.GraphPane.XAxis.Scale.ReverseTransform((float)pixelX);
            valueX = System.Math.Min(valueX, chartControl.GraphPane.XAxis.Scale.Max);
            valueX = System.Math.Max(valueX, chartControl.GraphPane.XAxis.Scale.Min);

            switch (axisType)
            {
                // Any other axis type leaves threshold as it was.
                default:
                    return;
                case AxisType.X_AXIS:
                    threshold = valueX;
                    return;
                case AxisType.Y_AXIS:
                    threshold = valueY;
                    return;
            }
        }

        /// <summary>
        /// Draws lines from stored threshold values, and only in ACQUIRE mode. In any other mode
        /// the call does nothing.
        /// </summary>
        public void SetCursorBasedOnThresholdValue(QSZedChart chartControl, double thresholdX, double thresholdY, bool showThresholdX, bool showThresholdY, Bitmap offScreenBmp, Bitmap offScreenBackBmp)
        {
            if (chartSelectMode == MainForm.ChartSelectMode.ACQUIRE)
            {
                UpdateCursorThresholdLine(chartControl, thresholdX, thresholdY, showThresholdX, showThresholdY, offScreenBmp, offScreenBackBmp);
                return;
            }
        }

        /// <summary>
        /// In ACQUIRE mode, updates the enabled thresholds from pos and then draws the lines at
        /// that same pos. Value and line come from one point, so they stay in step.
        /// </summary>
        public void SetThresholdBasedOnCursorValue(QSZedChart chartControl, System.Drawing.Point pos, ref double thresholdX, ref double thresholdY, bool showThresholdX, bool showThresholdY, Bitmap offScreenBmp, Bitmap offScreenBackBmp)
        {
            if (chartSelectMode == MainForm.ChartSelectMode.ACQUIRE)
            {
                if (showThresholdX)
                {
                    GetChartThresholdValueFromCursorPosition(chartControl, AxisType.X_AXIS, "seriesThresholdX", ref thresholdX, pos);
                }
                if (showThresholdY)
                {
                    GetChartThresholdValueFromCursorPosition(chartControl, AxisType.Y_AXIS, "seriesThresholdY", ref thresholdY, pos);
                }
                UpdateCursorThresholdLine(chartControl, pos, showThresholdX, showThresholdY, offScreenBmp, offScreenBackBmp);
                return;
            }
        }

        /// <summary>
        /// Histogram version: the threshold comes from the pointer's X and is drawn as a vertical
        /// line from Y = 1 up to the Y axis Max. Nothing changes when the clamped value is
        /// negative.
        /// </summary>
        public void UpdateTargetThresholdHistogramChart(QSZedChart chartControl,
                                                        string dataSeriesName,
                                                        ref double threshold,
                                                        System.Drawing.Point position,
                                                        int nPoints)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            if (chartControl.GraphPane.CurveList.IndexOf(dataSeriesName) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");
            }

            int pixelY = position.Y;
            if (pixelY < 0)
            {
                pixelY = 0;
            }
            if (pixelY > chartControl.Size.Height - 1)
            {
                pixelY = chartControl.Size.Height - 1;
            }
            int pixelX = position.X;
            if (pixelX < 0)
            {
                pixelX = 0;
            }
            if (pixelX > chartControl.Size.Width - 1)
            {
                pixelX = chartControl.Size.Width - 1;
            }
            double valueY = chartControl.GraphPane.YAxis.Scale.ReverseTransform((float)pixelY);
            valueY = System.Math.Min(valueY, chartControl.GraphPane.YAxis.Scale.Max);
            valueY = System.Math.Max(valueY, chartControl.GraphPane.YAxis.Scale.Min);

            double valueX = chartControl.GraphPane.XAxis.Scale.ReverseTransform((float)pixelX);
            valueX = System.Math.Min(valueX, chartControl.GraphPane.XAxis.Scale.Max);
            valueX = System.Math.Max(valueX, chartControl.GraphPane.XAxis.Scale.Min);

            if (valueX >= 0)
            {
                //update threshold value 
                threshold = valueX;
                // Rewrites the series as two points. With a threshold of 25 and a Y Max of 500,
                // these are (25, 1) and (25, 500).
                chartControl.Series(dataSeriesName, false).Clear();
                chartControl.Series(dataSeriesName, false).AddPoint(threshold, 1);
                chartControl.Series(dataSeriesName, false).AddPoint(threshold, chartControl.GraphPane.YAxis.Scale.Max);
            }
        }
        /// <summary>
        /// For the FAM-vs-VIC chart, pointer Y sets famthreshold and pointer X sets victhreshold.
        /// Each is set only if it is zero or more, and no series is redrawn here.
        /// </summary>
        public void UpdateTargetThresholdFAMvsVICChart(QSZedChart chartControl,
                                                        string dataSeriesNameFAM,
                                                        ref double famthreshold,
                                                        string dataSeriesNameVIC,
                                                        ref double victhreshold,
                                                        System.Drawing.Point position,
                                                        int nPoints)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            // The FAM series is checked first, so if it is missing the VIC name is never checked.
            // Both errors name the parameter "dataSeriesName".
            if (chartControl.GraphPane.CurveList.IndexOf(dataSeriesNameFAM) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesNameFAM + "' was not found.", "dataSeriesName");
            }
            else if (chartControl.GraphPane.CurveList.IndexOf(dataSeriesNameVIC) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesNameVIC + "' was not found.", "dataSeriesName");
            }

            int pixelY = position.Y;
            if (pixelY < 0)
            {
                pixelY = 0;
            }
            if (pixelY > chartControl.Size.Height - 1)
            {
                pixelY = chartControl.Size.Height - 1;
            }
            int pixelX = position.X;
            if (pixelX < 0)
            {
                pixelX = 0;
            }
            if (pixelX > chartControl.Size.Width - 1)
            {
                pixelX = chartControl.Size.Width - 1;
            }
            double valueFAM = chartControl.GraphPane.YAxis.Scale.ReverseTransform((float)pixelY);
            valueFAM = System.Math.Min(valueFAM, chartControl.GraphPane.YAxis.Scale.Max);
            valueFAM = System.Math.Max(valueFAM, chartControl.GraphPane.YAxis.Scale.Min);

            double valueVIC = chartControl.GraphPane.XAxis.Scale.ReverseTransform((float)pixelX);
            valueVIC = System.Math.Min(valueVIC, chartControl.GraphPane.XAxis.Scale.Max);
            valueVIC = System.Math.Max(valueVIC, chartControl.GraphPane.XAxis.Scale.Min);

            // The two thresholds are independent: a negative FAM value still lets a valid VIC
            // value through.
            if (valueFAM >= 0)
            {
                famthreshold = valueFAM;
            }
            if (valueVIC >= 0)
            {
                victhreshold = valueVIC;
            }
        }
    }
}
