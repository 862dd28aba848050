/*
 * Builds and trims the amplitude scatter plots for two channels, converts mouse positions into
 * threshold values and draws threshold lines, all on one partial UserControl. The FAM methods work
 * on chartFAM and chartFAMHistogram and use slot 0 of the shared Threshold, autoThresholding and
 * AssayType arrays. The VIC methods work on chartVIC and chartVICHistogram and use slot 1. The add
 * methods first compare the series' current point count with the requested count: a larger current
 * count clears the series, an equal one returns at once, and a smaller one walks the peak data of
 * every selected well held by MainForm.QSMainForm. Axis limits are then set from the collected
 * minimum and maximum values. The cursor methods clamp a pixel position to the control and then to
 * the axis range before any value is written back through a ref parameter.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Windows.Forms;

using QLShared;

namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Removes up to 5000 trailing FAM points, then refreshes the title, the chart settings and
        /// both FAM charts in that order, so the title shows the count left after the removal.
        /// </summary>
        private void buttonSubtractPointsFAM_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless the series holds more than 5000 points; with 4000 points
            // the chart is left unchanged.
            RemovePointsFAMScatterPlot(5000);

            // Set Chart title.
            if (this.chartFAM.Titles.Count > 0)
            {
                this.chartFAM.Titles[0].Text = "Two series with " + this.chartFAM.Series["seriesAmplitude"].Points.Count + " points each";
            }

            // Settings are reapplied before the repaint so the forced redraw below already shows
            // them.
            UpdateFAMChartSettings();

            // Control.Update paints any invalidated region right away instead of waiting for the
            // message loop.
            this.chartFAM.Update();
            this.chartFAMHistogram.Update();

        }



        /// <summary>
        /// Plots channel 0 amplitudes (Amplitude0) of every selected well's accepted, non-gated
        /// events as one continuous scatter series, thinned so that roughly AnalyzeChartsMaxPoints
        /// points are shown. Afterwards it sets the X and Y axis limits and reapplies the filter
        /// chart settings.
        /// </summary>
        private void AddPointsFAMScatterPlot(int pointCount, UInt16[] Data, ManagedQLEvent[] AnalyzedPeakData, uint[] AnalyzedEventGatingFlags, Well w = null)
        {
            // A zero count or a pending ResetCharts wipes every scatter and histogram series and
            // the strip lines of both FAM charts, leaving them empty until a later call with data.
            if (pointCount == 0 || ResetCharts)
            {

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAM.Series["seriesAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAM.Series["seriesPosAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAM.Series["seriesNegAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAM.Series["seriesThreshold"].Points);

                // Ensure to clear the strip lines.
                this.chartFAM.ChartAreas["Default"].AxisY.StripLines.Clear();
                this.chartFAM.ChartAreas["Default"].AxisX.StripLines.Clear();

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAMHistogram.Series["RawData"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAMHistogram.Series["Default"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAMHistogram.Series["HistogramPosAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAMHistogram.Series["HistogramNegAmplitude"].Points);

                // Ensure to clear the strip lines.
                this.chartFAMHistogram.ChartAreas["Default"].AxisY.StripLines.Clear();
                this.chartFAMHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAMHistogram.Series["seriesThreshold"].Points);

                return;

            }else if (w != null && w.AssayType[0] == Well.Type_NotUsed)
            {
                // A well whose channel 0 assay slot is Type_NotUsed ends the whole call; no well
                // in the selection list is drawn.
                return;
            }


            // CurPoints is compared with the requested count so that repeated calls with the same
            // total are cheap no-ops.
            int CurPoints = this.chartFAM.Series["seriesAmplitude"].Points.Count;
            
            // A shrinking request only empties the scatter series and the histogram RawData and
            // returns; the points are rebuilt only by a later call whose count exceeds the
            // then-empty series.
            if (CurPoints > pointCount)
            {
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAM.Series["seriesAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAMHistogram.Series["RawData"].Points);
                return;
            }
            
            if (CurPoints == pointCount)
            {
                return;
            }
            Double OldFAMyData = 0f;

            Double curX = 0f;
            Double minX = (Double)0.0;
            Double maxX = (Double)0.0;
            Double curY = 0f;
            Double minY = (Double)0.0;
            Double maxY = (Double)0.0;

            if (this.chartFAM.Series["seriesAmplitude"].Points.Count > 0)
            {
                OldFAMyData = this.chartFAM.Series["seriesAmplitude"].Points[this.chartFAM.Series["seriesAmplitude"].Points.Count - 1].YValues[0];
            }

            // Thinning step computed from the requested total. With 25000 events and
            // AnalyzeChartsMaxPoints of 10000 this gives 25000 / 10000 = 2, so every second event
            // is visited; any total below the limit gives 1.
            int increment = Math.Max(1, pointCount / MainForm.QSMainForm.AnalyzeChartsMaxPoints);
            int w2Index = 0;

            // From here on, pointCount becomes a running sum of the peak array lengths of the
            // wells processed so far, and CurPoints holds that sum for the X offset of the next
            // well.
            pointCount = 0;
            CurPoints = 0;
            int addedPoints = 0;
            int totalEvents = 0;
            int num;

            // Wells are read from the selection list of MainForm.QSMainForm.QSAnalyzeTableCtrl1,
            // and the w argument is overwritten with each entry in turn.
            for (int i2 = 0; i2 < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i2)
            {
                w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i2].w;

                // The well's FixedLabel is turned into an index into AnalyzedPeakDataSet. A well
                // without peak data is skipped and does not move the X offset for later wells.
                w2Index = Well.ConvertToInt(w.FixedLabel);
                if (MainForm.QSMainForm.AnalyzedPeakDataSet[w2Index] != null)
                {
                    AnalyzedPeakData = MainForm.QSMainForm.AnalyzedPeakDataSet[w2Index];
                    pointCount += MainForm.QSMainForm.AnalyzedPeakDataSet[w2Index].Length;

                    // AcceptedEvents bounds the loop below, which indexes both the well's peak
                    // array and AnalyzedEventGatingFlags with the same event position. Both arrays
                    // are therefore expected to hold at least that many entries.
                    totalEvents = w.AcceptedEvents;

                    num = 0;

                    // A null Data selects the peak-data path. Otherwise the raw Data array is
                    // sampled and the peak data only supplies the running length.
                    if (Data == null)
                    {
                        if (AnalyzedPeakData != null)
                        {
                            // Use Vertical labels to be able to display more data.
                            this.chartFAM.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont
                                                | LabelAutoFitStyles.DecreaseFont
                                                | LabelAutoFitStyles.LabelsAngleStep90;


                            int start0 = 0;
                            int end0 = 0;
                            // For every well after the first one with data, X starts just past the
                            // previous wells' total length. With a first well of 100 events and
                            // increment 1, end0 = 100 - 1 + 1 = 100, so the second well's first
                            // plotted event sits at X 100.
                            if (CurPoints > 0)
                            {
                                start0 = CurPoints - 1;
                                end0 = start0 + increment;
                            }

                            int numReduced = 0;
                            int numEvents = 0;
                            // Visits events 0, increment, 2*increment and so on, up to
                            // AcceptedEvents, and plots only those whose gating flag is zero.
                            while (numEvents < totalEvents)
                            {
                                num = numEvents + end0;

                                // With a null flag array no event of any well is plotted. Every
                                // visit then counts as gated, addedPoints stays 0 and the method
                                // returns before touching the axes.
                                if (AnalyzedEventGatingFlags != null && AnalyzedEventGatingFlags[numEvents] == 0)
                                {

                                    // Gated events pull later X values left so that the plotted
                                    // events of one well sit side by side. With increment 1, end0
                                    // 0 and flags [0,1,0], event 0 gets X 0, event 1 raises
                                    // numReduced to 1, and event 2 gets X 2 - 1 = 1.
                                    curX = (Double)(num - numReduced);
                                    minX = Math.Min(minX, curX);
                                    maxX = Math.Max(maxX, curX);
                                    curY = (Double)(AnalyzedPeakData[numEvents].Amplitude0);
                                    minY = Math.Min(minY, curY);
                                    maxY = Math.Max(maxY, curY);

                                    this.chartFAM.Series["seriesAmplitude"].Points.AddXY(curX, curY);
                                    addedPoints++;

                                }
                                else
                                {
                                    // numReduced restarts at 0 for each well, so gaps left by
                                    // gated events of an earlier well are not closed up in the
                                    // next one.
                                    numReduced = numReduced + increment;
                                }

                                numEvents = numEvents + increment;

                            }

                        }

                    }
                    else
                    {
                        if (increment == 0)
                        {
                            increment = 2;
                            increment = 2;
                            this.chartFAM.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont
                                                | LabelAutoFitStyles.DecreaseFont
                                                | LabelAutoFitStyles.LabelsAngleStep90;
                        }

                        // The raw-data stride is the thinning step times AnalyzeChartsIncrement.
                        // For example, 2 * 3 gives a point for every sixth sample index.
                        int TempT = increment * MainForm.QSMainForm.AnalyzeChartsIncrement;

                        int start0 = 0;
                        int end0 = 0;
                        if (CurPoints > 0)
                        {
                            start0 = CurPoints - 1;
                            end0 = start0 + TempT;
                        }
                        // The loop starts at end0, and the modulo test lets a sample through only
                        // when i is a multiple of TempT, so a start that is not such a multiple
                        // plots nothing. Each plotted i gives X = i/2 + 1 and Y = Data[i/2]; with
                        // TempT 4, i = 8 plots Data[4] at X 5.
                        for (int i = end0; i < pointCount; i = i + TempT)
                        {

                            // Points added in this branch are not counted in addedPoints. When
                            // only this branch runs, the early return below skips the axis
                            // scaling.
                            if ((i % TempT) == 0)
                            {
                                curX = (Double)(i / 2 + 1);
                                minX = Math.Min(minX, curX);
                                maxX = Math.Max(maxX, curX);
                                curY = (Double)(Data[i / 2]);
                                minY = Math.Min(minY, curY);
                                maxY = Math.Max(maxY, curY);

                                this.chartFAM.Series["seriesAmplitude"].Points.AddXY(curX, curY);
                            }
                        }

                    }

                    // Records the cumulative length as the offset base for the next well.
                    CurPoints = pointCount;

                }



            }

            // With no plotted event the axis limits stay as they were.
            if (addedPoints == 0)
                return;

            Double XMin1 = 0.0;
            Double XMax1 = 0.0;
            Double XInterval1 = 0.0;

            // minX, maxX, minY and maxY all started at 0 and only widened, so the ranges passed in
            // contain 0. CalculateAxisInfo fills XMin1, XMax1 and XInterval1 through its ref
            // parameters.
            MainForm.CalculateAxisInfo(minX, maxX, ref XMin1, ref XMax1, ref XInterval1, 10.0, false, false, 7);

            this.chartFAM.ChartAreas["Default"].AxisX.Minimum = XMin1;
            // For a data span under 10, maxX becomes 10 if it already equals the computed maximum,
            // and otherwise takes the computed maximum. A span of 0..4 thus never gets a maximum
            // above 10 from this step.
            if ((maxX - minX) < 10.0)
            {
                if (maxX == XMax1)
                {
                    maxX = 10;
                }
                else
                {
                    maxX = XMax1;
                }

            }

            // For maxX above 10, this block ends with the axis maximum one unit past the last X.
            // With maxX 523 the axis runs to 524.
            if (maxX > 10.0)
            {
                // Clip-off the Maximum if it is larger then 10 characters shorter than the intial number! We only care about the scale! not the range!
                while (maxX < (XMax1 - XInterval1)) XMax1 = (XMax1 - XInterval1);
                    XMax1 = (maxX + 1);
            }

            this.chartFAM.ChartAreas["Default"].AxisX.Maximum = XMax1;


            Double YMin1 = 0.0;
            Double YMax1 = 0.0;
            Double YInterval1 = 0.0;

            MainForm.CalculateAxisInfo(minY, maxY, ref YMin1, ref YMax1, ref YInterval1, 10.0, false, false, 7);
           
            this.chartFAM.ChartAreas["Default"].AxisY.Minimum = YMin1;
            // Same small-span rule as for X, applied to the amplitudes.
            if ((maxY - minY) < 10.0)
            {
                if (maxY == YMax1)
                {
                    maxY = 10;
                }
                else
                {
                    maxY = YMax1;
                }

            }

            // Lowers the nice maximum one interval at a time until it is within one interval above
            // maxY. With maxY 1200, YMax1 2000 and interval 250 the steps are 1750, 1500 and then
            // 1250, where 1250 - 250 = 1000 is no longer above 1200 and the loop stops.
            if (maxY > 10.0)
            {
                // Clip-off the Maximum if it is larger then 10 characters shorter than the intial number! We only care about the scale! not the range!
                while (maxY < (YMax1 - YInterval1)) YMax1 = (YMax1 - YInterval1);
            }
            this.chartFAM.ChartAreas["Default"].AxisY.Maximum = YMax1;

            // Reapplies the FAM filter chart settings once the new points and axes are in place.
            UpdateFAMFilterChartSettings(true);

           
        }


        /// <summary>
        /// Channel 1 counterpart of AddPointsFAMScatterPlot on chartVIC. It checks AssayType[1],
        /// plots Amplitude1 and reads Data at i/2 + 1. It follows the same count checks, per-well X
        /// offsets, gating and thinning.
        /// </summary>
        private void AddPointsVICScatterPlot(int pointCount, UInt16[] Data, ManagedQLEvent[] AnalyzedPeakData, uint[] AnalyzedEventGatingFlags, Well w = null)
        {
            if (pointCount == 0 || ResetCharts)
            {

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesPosAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesNegAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesThreshold"].Points);

                // Ensure to clear the strip lines.
                this.chartVIC.ChartAreas["Default"].AxisY.StripLines.Clear();
                this.chartVIC.ChartAreas["Default"].AxisX.StripLines.Clear();

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["RawData"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["Default"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["HistogramPosAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["HistogramNegAmplitude"].Points);

                // Ensure to clear the strip lines.
                this.chartVICHistogram.ChartAreas["Default"].AxisY.StripLines.Clear();
                this.chartVICHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["seriesThreshold"].Points);

                return;

            }
            else if (w != null && w.AssayType[1] == Well.Type_NotUsed)
            {
                // A well whose channel 1 assay slot is Type_NotUsed ends the whole call.
                return;
            }

            
            int CurPoints = this.chartVIC.Series["seriesAmplitude"].Points.Count;
            
            if (CurPoints > pointCount)
            {
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["RawData"].Points);
                return;
            }
            
            if (CurPoints == pointCount)
            {
                return;
            }
            Double OldVICyData = (Double)300.0;

            Double curX = 0f;
            Double minX = (Double)0.0;
            Double maxX = (Double)0.0;
            Double curY = 0f;
            Double minY = (Double)0.0;
            Double maxY = (Double)0.0;

            if (this.chartVIC.Series["seriesAmplitude"].Points.Count > 0)
            {
                OldVICyData = this.chartVIC.Series["seriesAmplitude"].Points[this.chartVIC.Series["seriesAmplitude"].Points.Count - 1].YValues[0];
            }

            int increment = Math.Max(1, pointCount / MainForm.QSMainForm.AnalyzeChartsMaxPoints);
            int w2Index = 0;

            pointCount = 0;
            CurPoints = 0;
            int addedPoints = 0;
            int totalEvents = 0;
            int num;

            for (int i2 = 0; i2 < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i2)
            {
                w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i2].w;

                w2Index = Well.ConvertToInt(w.FixedLabel);
                if (MainForm.QSMainForm.AnalyzedPeakDataSet[w2Index] != null)
                {
                    AnalyzedPeakData = MainForm.QSMainForm.AnalyzedPeakDataSet[w2Index];
                    pointCount += MainForm.QSMainForm.AnalyzedPeakDataSet[w2Index].Length;

                    totalEvents = w.AcceptedEvents;

                    num = 0;

                    if (Data == null)
                    {
                        if (AnalyzedPeakData != null)
                        {
                            // Use Vertical labels to be able to display more data.
                            this.chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont
                                                | LabelAutoFitStyles.DecreaseFont
                                                | LabelAutoFitStyles.LabelsAngleStep90;


                            int start0 = 0;
                            int end0 = 0;
                            if (CurPoints > 0)
                            {
                                start0 = CurPoints - 1;
                                end0 = start0 + increment;
                            }

                            int numReduced = 0;
                            int numEvents = 0;
                            while (numEvents < totalEvents)
                            {
                                num = numEvents + end0;

                                if (AnalyzedEventGatingFlags != null && AnalyzedEventGatingFlags[numEvents] == 0)
                                {

                                    curX = (Double)(num - numReduced);
                                    minX = Math.Min(minX, curX);
                                    maxX = Math.Max(maxX, curX);
                                    // The Y value is the second channel's amplitude of the same
                                    // event that the FAM plot reads Amplitude0 from.
                                    curY = (Double)(AnalyzedPeakData[numEvents].Amplitude1);
                                    minY = Math.Min(minY, curY);
                                    maxY = Math.Max(maxY, curY);

                                    this.chartVIC.Series["seriesAmplitude"].Points.AddXY(curX, curY);
                                    addedPoints++;

                                }
                                else
                                {
                                    numReduced = numReduced + increment;
                                }

                                numEvents = numEvents + increment;

                            }

                        }

                    }
                    else
                    {
                        if (increment == 0)
                        {
                            increment = 2;
                            increment = 2;
                            this.chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont
                                                | LabelAutoFitStyles.DecreaseFont
                                                | LabelAutoFitStyles.LabelsAngleStep90;
                        }

                        int TempT = increment * MainForm.QSMainForm.AnalyzeChartsIncrement;

                        int start0 = 0;
                        int end0 = 0;
                        if (CurPoints > 0)
                        {
                            start0 = CurPoints - 1;
                            end0 = start0 + TempT;
                        }
                        for (int i = end0; i < pointCount; i = i + TempT)
                        {

                            if ((i % TempT) == 0)
                            {
                                curX = (Double)(i / 2 + 1);
                                minX = Math.Min(minX, curX);
                                maxX = Math.Max(maxX, curX);
                                // The raw path reads one element further than the FAM version: i =
                                // 8 plots Data[5] at X 5.
                                curY = (Double)(Data[i / 2 + 1]);
                                minY = Math.Min(minY, curY);
                                maxY = Math.Max(maxY, curY);

                                this.chartVIC.Series["seriesAmplitude"].Points.AddXY(curX, curY);
                            }
                        }

                    }

                    CurPoints = pointCount;

                }

            }

            if (addedPoints == 0)
                return;

            Double XMin1 = 0.0;
            Double XMax1 = 0.0;
            Double XInterval1 = 0.0;

            MainForm.CalculateAxisInfo(minX, maxX, ref XMin1, ref XMax1, ref XInterval1, 10.0, false, false, 7);

            // The X minimum here is minX itself rather than XMin1; because minX starts at 0 and
            // only decreases, the axis starts at 0 or below.
            this.chartVIC.ChartAreas["Default"].AxisX.Minimum = minX;
            if ((maxX - minX) < 10.0)
            {
                if (maxX == XMax1)
                {
                    maxX = 10;
                }
                else
                {
                    maxX = XMax1;
                }

            }

            if (maxX > 10.0)
            {
                // Clip-off the Maximum if it is larger then 10 characters shorter than the intial number! We only care about the scale! not the range!
                while (maxX < (XMax1 - XInterval1)) XMax1 = (XMax1 - XInterval1);
                // As in the FAM plot, an X maximum above 10 ends up as maxX + 1.
                XMax1 = (maxX + 1);
            }

            this.chartVIC.ChartAreas["Default"].AxisX.Maximum = XMax1;

            Double YMin1 = 0.0;
            Double YMax1 = 0.0;
            Double YInterval1 = 0.0;
            
            {

                // Y limits follow the same small-span rule and step-down loop as the FAM Y axis.
                MainForm.CalculateAxisInfo(minY, maxY, ref YMin1, ref YMax1, ref YInterval1, 10.0, false, false, 7);

                this.chartVIC.ChartAreas["Default"].AxisY.Minimum = YMin1;
                if ((maxY - minY) < 10.0)
                {
                    if (maxY == YMax1)
                    {
                        maxY = 10;
                    }
                    else
                    {
                        maxY = YMax1;
                    }

                }

                if (maxY > 10.0)
                {
                    // Clip-off the Maximum if it is larger then 10 characters shorter than the intial number! We only care about the scale! not the range!
                    while (maxY < (YMax1 - YInterval1)) YMax1 = (YMax1 - YInterval1);
                }
                this.chartVIC.ChartAreas["Default"].AxisY.Maximum = YMax1;
            }

            UpdateVICFilterChartSettings(true);

           
        }

        /// <summary>
        /// Two-argument VIC overload. It either fills the scatter series with random test values
        /// (null Data) or rebuilds it from a raw sample array, then sets the X axis, redraws the
        /// threshold line at Threshold[1] and auto-scales Y.
        /// </summary>
        private void  AddPointsVICScatterPlot(int pointCount, UInt16[] Data)
        {
            // A zero count empties the VIC series, returns both Y axes to automatic scaling and
            // repaints both charts at once.
            if (pointCount == 0)
            {

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesPosAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesNegAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesThreshold"].Points);

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["RawData"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["Default"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["seriesThreshold"].Points);

                this.chartVIC.ChartAreas["Default"].AxisY.Minimum = double.NaN;
                this.chartVIC.ChartAreas["Default"].AxisY.Maximum = double.NaN;

                // A logarithmic axis cannot start at zero, so the histogram's Y floor is 0.01 on a
                // log scale and 0 otherwise.
                if (this.chartVICHistogram.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                {
                    this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = 0.0;
                }
                else
                {
                    this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = 0.01;
                }
                this.chartVICHistogram.ChartAreas["Default"].AxisY.Maximum = double.NaN;

                // Recalculates the scales so the NaN (automatic) limits set above take effect
                // before the repaint.
                this.chartVIC.ChartAreas["Default"].RecalculateAxesScale();
                this.chartVICHistogram.ChartAreas["Default"].RecalculateAxesScale();

                this.chartVIC.Update();
                this.chartVICHistogram.Update();
                return;
            }

            
            int CurPoints = this.chartVIC.Series["seriesAmplitude"].Points.Count;
            
            // As in the other add methods, a smaller request clears the series and returns, while
            // an equal count does nothing.
            if (CurPoints > pointCount)
            {
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["RawData"].Points);
                return;

            }
            
            if (CurPoints == pointCount)
            {
                return;
            }

            Double OldVICyData = (Double)300.0;

            Double curX = 0f;
            Double minX = (Double)0.0;
            Double maxX = (Double)0.0;
            Double curY = 0f;


            if (this.chartVIC.Series["seriesAmplitude"].Points.Count > 0)
            {
                OldVICyData = this.chartVIC.Series["seriesAmplitude"].Points[this.chartVIC.Series["seriesAmplitude"].Points.Count - 1].YValues[0];
            }

            Random rand;
            int i;
            int increment;

            // Without data, pointCount random points are appended after any existing ones. X runs
            // from 1 to pointCount, and minX and maxX stay at 0 for the axis step below.
            if (Data == null)
            {
                rand = new Random();
                for (i = 0; i < pointCount; i++)
                {
                    curX = (Double)(i + 1);
                    // Random.Next excludes its upper bound, so Y values fall in 0..7999.
                    OldVICyData = (Double)(rand.Next(0, 8000));
                    this.chartVIC.Series["seriesAmplitude"].Points.AddXY(curX, OldVICyData);
                }
            }
            else
            {
                // The step is 1 whether or not the limit is exceeded; only the label style
                // differs, with 90-degree labels once pointCount exceeds AnalyzeChartsMaxPoints.
                increment = 1;
                if (pointCount > MainForm.QSMainForm.AnalyzeChartsMaxPoints)
                {
                    increment = 1;
                    // Use Vertical labels to be able to display more data.
                    this.chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont
                                        | LabelAutoFitStyles.DecreaseFont
                                        | LabelAutoFitStyles.LabelsAngleStep90;
                }
                else
                {
                    this.chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont
                                        | LabelAutoFitStyles.DecreaseFont;
                }

                // The raw-data path clears the series first, so the series is rebuilt from sample
                // 0 rather than extended.
                QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesAmplitude"].Points);
                QSAnalyzeCharts.ClearPointsQuick(this.chartVICHistogram.Series["RawData"].Points);

                for (i = 0; i < pointCount; i++)
                {
                    if ((i % increment) == 0)
                    {
                        // Every index is plotted because the step is 1. Consecutive pairs share an
                        // X value: i = 0 and i = 1 both plot at X 1, with Y from Data[1] and
                        // Data[2]. Data must therefore hold at least pointCount + 1 elements.
                        curX = (Double)(i / 2 + 1);
                        minX = Math.Min(minX, curX);
                        maxX = Math.Max(maxX, curX);
                        curY = (Double)(Data[i + 1]);

                        this.chartVIC.Series["seriesAmplitude"].Points.AddXY(curX, curY);
                    }
                }
            }

            Double XMin1 = 0.0;
            Double XMax1 = 0.0;
            Double XInterval1 = 0.0;

            MainForm.CalculateAxisInfo(minX, maxX, ref XMin1, ref XMax1, ref XInterval1, 10.0, false, false, 7);

            this.chartVIC.ChartAreas["Default"].AxisX.Minimum = XMin1;
            if ((maxX - minX) < 10.0)
            {
                if (maxX == XMax1)
                {
                    maxX = 10;
                }
                else
                {
                    maxX = XMax1;
                }

            }

            // Only the step-down loop applies here, so XMax1 ends within one interval above maxX.
            if (maxX > 10.0)
            {
                // Clip-off the Maximum if it is larger then 10 characters shorter than the intial number! We only care about the scale! not the range!
                while (maxX < (XMax1 - XInterval1)) XMax1 = (XMax1 - XInterval1);
                
            }

            this.chartVIC.ChartAreas["Default"].AxisX.Maximum = XMax1;

            // Setup the Thresholds "strip lines"
            QSAnalyzeCharts.ClearPointsQuick(this.chartVIC.Series["seriesThreshold"].Points);
            // Two points at Threshold[1], from X 1 to the new axis maximum, draw the horizontal
            // threshold line across the plot.
            this.chartVIC.Series["seriesThreshold"].Points.AddXY(1f, Threshold[1]);
            this.chartVIC.Series["seriesThreshold"].Points.AddXY(this.chartVIC.ChartAreas["Default"].AxisX.Maximum, Threshold[1]);

            // Autoscale the Y axis
            this.chartVIC.ChartAreas["Default"].AxisY.Minimum = double.NaN;
            this.chartVIC.ChartAreas["Default"].AxisY.Maximum = double.NaN;

            // Applied last so the filter chart settings see the final axes and threshold line.
            UpdateVICFilterChartSettings(true);

           
        }

        /// <summary>
        /// Removes pointCount points from the end of the FAM scatter series and of the histogram
        /// RawData series, and stretches the threshold line to the current X maximum.
        /// </summary>
        private void RemovePointsFAMScatterPlot(int pointCount)
        {
            // determine number of points plotted
            int n = this.chartFAM.Series["seriesAmplitude"].Points.Count;
            int i = 0;

            // Removal happens only when the series holds more than pointCount points, and then
            // exactly pointCount points go. With 12000 points and a request of 5000, 7000 remain;
            // with 5000 or fewer, none are removed.
            if (this.chartFAM.Series["seriesAmplitude"].Points.Count > pointCount)
            {
                for (int j = 0; j < pointCount; j++)
                {
                    // Indices run from the last point downward, so each RemoveAt takes the current
                    // tail. With n = 12000 the first removal is index 11999.
                    i = n - j - 1;
                    // remove last point from series
                    this.chartFAM.Series["seriesAmplitude"].Points.RemoveAt(i);
                }
            }

            // Setup the Thresholds "strip lines"
            if (this.chartFAM.Series["seriesThreshold"].Points.Count > 1)
            {
                this.chartFAM.Series["seriesThreshold"].Points.RemoveAt(1);
                // Together with the RemoveAt(1) above, this moves the threshold line's right end to
                // the current X maximum. With fewer than two points the series is left as it is.
                this.chartFAM.Series["seriesThreshold"].Points.AddXY(this.chartFAM.ChartAreas["Default"].AxisX.Maximum, Threshold[0]);
            }

            // These indices also come from n, the scatter series count, so the histogram's own
            // tail is removed only when RawData held the same number of points.
            if (this.chartFAMHistogram.Series["RawData"].Points.Count > pointCount)
            {
                for (int j = 0; j < pointCount; j++)
                {
                    i = n - j - 1;
                    // remove last point from series
                    this.chartFAMHistogram.Series["RawData"].Points.RemoveAt(i);
                }
            }

            // Reapplies the FAM filter chart settings after the trim.
            UpdateFAMFilterChartSettings(true);

        }

        /// <summary>
        /// Channel 1 counterpart of RemovePointsFAMScatterPlot, working on chartVIC and
        /// chartVICHistogram.
        /// </summary>
        private void RemovePointsVICScatterPlot(int pointCount)
        {
            // determine number of points plotted
            int n = this.chartVIC.Series["seriesAmplitude"].Points.Count;
            int i = 0;

            if (this.chartVIC.Series["seriesAmplitude"].Points.Count > pointCount)
            {
                for (int j = 0; j < pointCount; j++)
                {
                    i = n - j - 1;
                    // remove last point from series
                    this.chartVIC.Series["seriesAmplitude"].Points.RemoveAt(i);
                }
            }

            // Setup the Thresholds "strip lines"
            if (this.chartVIC.Series["seriesThreshold"].Points.Count > 1)
            {
                this.chartVIC.Series["seriesThreshold"].Points.RemoveAt(1);
                // Re-adding the second point at the current X maximum, with Threshold[1], keeps
                // the threshold line spanning the full X range after the trim.
                this.chartVIC.Series["seriesThreshold"].Points.AddXY(this.chartVIC.ChartAreas["Default"].AxisX.Maximum, Threshold[1]);
            }

            if (this.chartVICHistogram.Series["RawData"].Points.Count > pointCount)
            {
                for (int j = 0; j < pointCount; j++)
                {
                    i = n - j - 1;
                    // remove last point from series
                    this.chartVICHistogram.Series["RawData"].Points.RemoveAt(i);
                }
            }

            UpdateVICFilterChartSettings(true);

        }


        
        /// <summary>
        /// A change of FAM chart type only reapplies the FAM chart settings.
        /// </summary>
        private void FAMComboBoxChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFAMChartSettings();
        }



        /// <summary>
        /// Adds random VIC test data through the two-argument overload, then refreshes the title,
        /// settings and both VIC charts.
        /// </summary>
        private void buttonAddPointsVIC_Click(object sender, EventArgs e)
        {
            // A null Data array selects the random path. A second click at 2000 points adds
            // nothing, because the count check returns early.
            AddPointsVICScatterPlot(2000, null);

            // Set Chart title.
            if (this.chartVIC.Titles.Count > 0)
            {
                this.chartVIC.Titles[0].Text = "Two series with " + this.chartVIC.Series["seriesAmplitude"].Points.Count + " points each";
            }

            UpdateVICChartSettings();

            this.chartVIC.Update();
            this.chartVICHistogram.Update();

        }

        /// <summary>
        /// Trims 2000 trailing VIC points and updates the title to the remaining count.
        /// </summary>
        private void buttonRemovePointsVIC_Click(object sender, EventArgs e)
        {
            RemovePointsVICScatterPlot(2000);

            // Set Chart title.
            if (this.chartVIC.Titles.Count > 0)
            {
                this.chartVIC.Titles[0].Text = "Two series with " + this.chartVIC.Series["seriesAmplitude"].Points.Count + " points each";
            }

            UpdateVICChartSettings();

            this.chartVIC.Update();
            this.chartVICHistogram.Update();

        }

        
        /// <summary>
        /// A new interval count only reapplies the FAM chart settings.
        /// </summary>
        private void comboBoxIntervalNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFAMChartSettings();
        }

        /// <summary>
        /// Toggling the FAM histogram percentages only reapplies the FAM chart settings.
        /// </summary>
        private void checkBoxShowFAMHistPercents_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFAMChartSettings();
        }

        /// <summary>
        /// Turns a pixel position on a scatter chart into a Y value and, when that value is not
        /// negative, stores it as the threshold. It then redraws the named series as a horizontal
        /// line at that height.
        /// </summary>
        public void UpdateTargetThresholdChart(QSChart chartControl, String dataSeriesName, ref Double threshold, Point position, int nPoints)
        {
            // Check arguments for debug purposes
            if (chartControl == null)
                throw new ArgumentNullException("chartControl");
            // Series.IndexOf gives -1 for an unknown name, so the check stops the call before the
            // series is indexed below.
            if( chartControl.Series.IndexOf(dataSeriesName) < 0 )
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");

            int iCurY = position.Y;

            // Constrain values; all negative Y's are the same as the 0 Y
            if (iCurY < 0)
                iCurY = 0;

            // Clamps the pixel position to the control's size. A Y of -5 becomes 0, the top edge,
            // which PixelPositionToValue maps to a value above the axis, and the clamp below then
            // reduces it to AxisY.Maximum.
            if (iCurY > (int )chartControl.Size.Height - 1)
                iCurY = (int )chartControl.Size.Height - 1;


            int iCurX = position.X;
            if (iCurX < 0)
                iCurX = 0;
            if (iCurX > chartControl.Size.Width - 1)
                iCurX = chartControl.Size.Width - 1;


            // All the other parameters required for finding the Y-value
            Double dCurY = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(iCurY);
            // Clamping to the axis range keeps the threshold inside the visible scale, even when
            // the pixel lies in the margins outside the plot area.
            dCurY = Math.Min(dCurY, chartControl.ChartAreas["Default"].AxisY.Maximum);
            dCurY = Math.Max(dCurY, chartControl.ChartAreas["Default"].AxisY.Minimum);

            Double dCurX = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(iCurX);
            dCurX = Math.Min(dCurX, chartControl.ChartAreas["Default"].AxisX.Maximum);
            dCurX = Math.Max(dCurX, chartControl.ChartAreas["Default"].AxisX.Minimum);


            // Set new Threshold Value
            if (dCurY >= 0)
            {
                // A negative value leaves threshold and the series as they were. A non-negative
                // one is written back to the caller's variable through ref.
                threshold = dCurY;

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(chartControl.Series[dataSeriesName].Points);

                // Setup the Threshold "strip line"
                chartControl.Series[dataSeriesName].Points.AddXY(1f, threshold);
                // The line runs from X 1 to the current X maximum, so it needs redrawing whenever
                // that maximum changes.
                chartControl.Series[dataSeriesName].Points.AddXY(chartControl.ChartAreas["Default"].AxisX.Maximum, threshold);
            }
        }

        /// <summary>
        /// Converts a pixel position inside a chart to the corresponding chart value
        /// The scatter charts use the Y-position, the histogram charts the X-position
        /// </summary>
        public void GetChartThresholdValueFromCursorPosition(QSChart chartControl, String dataSeriesName, ref Double threshold, Point position)
        {
            if (chartControl == null)
                throw new ArgumentNullException("chartControl");

            if (chartControl.Series.IndexOf(dataSeriesName) < 0)
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");


            // Same clamping to the control and then to the axes as in UpdateTargetThresholdChart,
            // but this method only computes a value and does not touch any series.
            int iCurY = position.Y;

            // Constrain values; all negative Y's are the same as the 0 Y
            if (iCurY < 0)
                iCurY = 0;

            if (iCurY > chartControl.Size.Height - 1)
                iCurY = chartControl.Size.Height - 1;


            int iCurX = position.X;
            if (iCurX < 0)
                iCurX = 0;
            if (iCurX > chartControl.Size.Width - 1)
                iCurX = chartControl.Size.Width - 1;


            // All the other parameters required for finding the Y-value
            Double dCurY = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(iCurY);
            dCurY = Math.Min(dCurY, chartControl.ChartAreas["Default"].AxisY.Maximum);
            dCurY = Math.Max(dCurY, chartControl.ChartAreas["Default"].AxisY.Minimum);

            Double dCurX = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(iCurX);
            dCurX = Math.Min(dCurX, chartControl.ChartAreas["Default"].AxisX.Maximum);
            dCurX = Math.Max(dCurX, chartControl.ChartAreas["Default"].AxisX.Minimum);


            // Set new Threshold Value
            if (chartControl == this.chartFAM || chartControl == this.chartVIC)
            {
                // Scatter charts take the Y value and histograms the X value. Negative values, and
                // charts other than these four, leave threshold unchanged.
                if (dCurY >= 0)
                {
                    threshold = dCurY;
                }
            }
            else if (chartControl == this.chartFAMHistogram || chartControl == this.chartVICHistogram)
            {
                if (dCurX >= 0)
                {
                    threshold = dCurX;
                }
            }
        }

        /// <summary>
        /// Histogram counterpart of UpdateTargetThresholdChart. It takes the X value under the
        /// cursor and draws the threshold as a vertical line.
        /// </summary>
        public void UpdateTargetThresholdHistogramChart(QSChart chartControl, String dataSeriesName, ref Double threshold, Point position, int nPoints)
        {
            // Check arguments for debug purposes
            if (chartControl == null)
                throw new ArgumentNullException("chartControl");
            if (chartControl.Series.IndexOf(dataSeriesName) < 0)
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");

            int iCurY = position.Y;

            // Constrain values; all negative Y's are the same as the 0 Y
            if (iCurY < 0)
                iCurY = 0;

            if (iCurY > chartControl.Size.Height - 1)
                iCurY = chartControl.Size.Height - 1;


            int iCurX = position.X;
            if (iCurX < 0)
                iCurX = 0;
            if (iCurX > chartControl.Size.Width - 1)
                iCurX = chartControl.Size.Width - 1;


            // All the other parameters required for finding the Y-value
            Double dCurY = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(iCurY);
            dCurY = Math.Min(dCurY, chartControl.ChartAreas["Default"].AxisY.Maximum);
            dCurY = Math.Max(dCurY, chartControl.ChartAreas["Default"].AxisY.Minimum);

            Double dCurX = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(iCurX);
            dCurX = Math.Min(dCurX, chartControl.ChartAreas["Default"].AxisX.Maximum);
            dCurX = Math.Max(dCurX, chartControl.ChartAreas["Default"].AxisX.Minimum);


            // Set new Threshold Value
            if (dCurX >= 0)
            {
                // Only non-negative X values are accepted. A negative value leaves both threshold
                // and the series unchanged.
                threshold = dCurX;

                // Remove all the previous data points
                QSAnalyzeCharts.ClearPointsQuick(chartControl.Series[dataSeriesName].Points);

                // Setup the Threshold "strip line"
                chartControl.Series[dataSeriesName].Points.AddXY(threshold, 1f);
                // Two points at X = threshold, from Y 1 up to the axis maximum, form the vertical
                // line.
                chartControl.Series[dataSeriesName].Points.AddXY(threshold, chartControl.ChartAreas["Default"].AxisY.Maximum);
            }
        }


        private void chartFAM_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void chartVIC_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        
      

        /// <summary>
        /// Writes a cursor-derived threshold into the channel's Threshold slot and shows it in both
        /// of that channel's labels. This happens only when no chart selection mode is active and
        /// the channel is not thresholded automatically.
        /// </summary>
        private void SetCursorValue(QSChart chartControl, Point pos)
        {
            // In any other select mode, cursor movement leaves the thresholds alone.
            if (this.chartSelectMode == MainForm.ChartSelectMode.NONE)
            {
                if (chartControl == this.chartFAM)
                {
                    if (this.autoThresholding[0] == false)
                    {
                        // The ref argument writes straight into Threshold[0], so no copy needs to
                        // be stored back afterwards.
                        GetChartThresholdValueFromCursorPosition(this.chartFAM, "seriesThreshold", ref this.Threshold[0], pos);

                        // The "0" format rounds to a whole number, so 1234.6 shows as 1235 while
                        // Threshold[0] keeps the fraction.
                        this.labelFAMThreshold.Text = this.labelFAMThreshold2.Text = this.Threshold[0].ToString("0");
                    }

                }
                else if (chartControl == this.chartVIC)
                {
                    if (this.autoThresholding[1] == false)
                    {
                        GetChartThresholdValueFromCursorPosition(this.chartVIC, "seriesThreshold", ref this.Threshold[1], pos);

                        this.labelVICThreshold.Text = this.labelVICThreshold2.Text = this.Threshold[1].ToString("0");
                    }

                }
                else if (chartControl == this.chartFAMHistogram)
                {
                    // The FAM histogram shares Threshold[0] with the FAM scatter chart, so
                    // dragging on either one moves the same value, read as X here and as Y there.
                    if (this.autoThresholding[0] == false)
                    {
                        GetChartThresholdValueFromCursorPosition(this.chartFAMHistogram, "seriesThreshold", ref this.Threshold[0], pos);

                        this.labelFAMThreshold.Text = this.labelFAMThreshold2.Text = this.Threshold[0].ToString("0");
                    }

                }
                else if (chartControl == this.chartVICHistogram)
                {
                    if (this.autoThresholding[1] == false)
                    {
                        // The VIC histogram likewise shares Threshold[1] with the VIC scatter
                        // chart.
                        GetChartThresholdValueFromCursorPosition(this.chartVICHistogram, "seriesThreshold", ref this.Threshold[1], pos);

                        this.labelVICThreshold.Text = this.labelVICThreshold2.Text = this.Threshold[1].ToString("0");
                    }

                }
            }
        }

        /// <summary>
        /// Makes both cursor lines and both selection ranges of the chart invisible by setting
        /// their colors to Transparent. Cursor positions are not changed.
        /// </summary>
        private void HideCursor(QSChart chartControl)
        {
            chartControl.ChartAreas["Default"].CursorX.LineColor = Color.Transparent;
            chartControl.ChartAreas["Default"].CursorY.LineColor = Color.Transparent;
            chartControl.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
            chartControl.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
        }



    }
}
