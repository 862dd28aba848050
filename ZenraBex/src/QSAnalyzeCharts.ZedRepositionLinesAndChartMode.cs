/*
 * Keeps the overlays on the FAM and VIC amplitude charts, the histograms and the FAM-vs-VIC chart
 * matched to the current axis scales and the selected wells, and turns cursor positions into
 * threshold values. Threshold and boundary curves are named "seriesThreshold" or "seriesBoundary"
 * plus a well's position in selectedAnalyzePlateWellList. Text labels are found by a tag prefix
 * ("Boundary" or "Quality") plus a number from 0 to 95. The Reposition methods read XAxis and
 * YAxis Scale.Min/Max, so they place items against whatever scale the chart has when they are
 * called. SetChartMode records the interaction mode in chartSelectMode, SetCursorValue writes into
 * the shared Threshold array, and DetermineSingleSelectWell stores the well under the cursor in
 * singleSelectThresholdingWell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Linq;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Current mouse interaction mode for these charts. It starts as NONE, and among the
        /// methods here only SetChartMode changes it.
        /// </summary>
        public MainForm.ChartSelectMode chartSelectMode = MainForm.ChartSelectMode.NONE;

        /// <summary>
        /// Redraws each selected well's horizontal threshold line on the FAM or VIC amplitude chart
        /// as two points spanning the current X scale at the threshold height. Any other chart
        /// passed in is left untouched. Colour and visibility are also reset here, so this is the
        /// single place where a line's look follows the well's flags.
        /// </summary>
        public void RepositionThresholdLines(QSZedChart chartName)
        {
            string lineName;
            int curveIdx;
            double threshold;
            double confidence;
            bool manualThreshold;
            if (chartName == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
            {
                // FAM
                for (curveIdx = 0; curveIdx < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; curveIdx++)
                {
                    // The curve name uses the well's index in the selected list, so a line belongs
                    // to a list position rather than a fixed well label. Wells with no such curve
                    // on the chart are skipped.
                    lineName = "seriesThreshold" + curveIdx.ToString();
                    if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.CurveList.IndexOf(lineName) >= 0)
                    {
                        // Fetches the threshold to draw for the well at this list position; the
                        // confidence output is not used further here.
                        GetFAMThresholdAndConfidenceForSelectedWell(out threshold, out confidence, curveIdx);
                        // Clearing first keeps the series at exactly two points; without it, every
                        // call would append another pair.
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(lineName, false).Clear();
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(lineName, false).AddPoint(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min, threshold);
                        // The end point sits 0.0001 short of the X scale maximum instead of on it.
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(lineName, false).AddPoint(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - .0001, threshold);
                        // A manual line needs both the global switch and the well's own flag for
                        // channel index 0.
                        manualThreshold = (MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[curveIdx].w.ShowThresholdLine[0]);
                        if (manualThreshold)
                        {
                            // Both values are rounded to 5 significant figures and then to a whole
                            // number, with halves rounded away from zero. For example, 1234.2
                            // against 1233.8 gives 1234 and 1234, which match, so the auto colour
                            // is used. 1234.4 against 1234.6 gives 1234 and 1235, so the manual
                            // colour is used.
                            if ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[curveIdx].w.Threshold[0], 5), MidpointRounding.AwayFromZero))
                                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(lineName, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            else
                                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(lineName, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(lineName, false).Color = Color.Transparent;
                        // The line shows only while single-select thresholding is on for channel 0
                        // and the manual condition holds. Otherwise it is hidden and, when not
                        // manual, it is also transparent.
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(lineName, false).IsVisible = (singleSelectThresholding[0] && manualThreshold);
                    }
                }
            }
            else
            if (chartName == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                // VIC
                for (curveIdx = 0; curveIdx < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; curveIdx++)
                {
                    // Same steps as the FAM branch, but on the VIC amplitude chart with channel
                    // index 1 for the flags, the stored threshold and the single-select switch.
                    lineName = "seriesThreshold" + curveIdx.ToString();
                    if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.CurveList.IndexOf(lineName) >= 0)
                    {
                        GetVICThresholdAndConfidenceForSelectedWell(out threshold, out confidence, curveIdx);
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(lineName, false).Clear();
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(lineName, false).AddPoint(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min, threshold);
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(lineName, false).AddPoint(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - .0001, threshold);
                        // Index 1 of ShowThresholdLine is the VIC counterpart of the index 0 used
                        // above.
                        manualThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[curveIdx].w.ShowThresholdLine[1];
                        if (manualThreshold)
                        {
                            // Uses the same whole-number comparison as the FAM branch, against the
                            // well's stored Threshold[1].
                            if ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[curveIdx].w.Threshold[1], 5), MidpointRounding.AwayFromZero))
                                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(lineName, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            else
                                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(lineName, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(lineName, false).Color = Color.Transparent;
                        // Visibility depends on single-select thresholding for channel 1.
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(lineName, false).IsVisible = (singleSelectThresholding[1] && manualThreshold);
                    }
                }
            }
        }

        /// <summary>
        /// For each selected well, moves its boundary curve to the start of the curve list and
        /// stretches its first two points vertically across the current Y scale. This keeps
        /// vertical boundary lines spanning the plot after the Y scale changes.
        /// </summary>
        public void RepositionBoundaryLines(QSZedChart chartControl)
        {
            // The loop runs over list positions, matching the "seriesBoundary" plus index naming.
            int sortedWellCount = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;
            LineItem sourceLine = null;
            string curveName;
            int curveIdx = 0;
            // for boundaries
            for (int pIdx = 0; pIdx < sortedWellCount; pIdx++)
            {
                curveName = "seriesBoundary" + pIdx.ToString();
                curveIdx = chartControl.GraphPane.CurveList.IndexOf(curveName);
                // Wells without a boundary curve on this chart are skipped.
                if (curveIdx >= 0)
                {
                    sourceLine = chartControl.Series(curveIdx);
                    // The item is removed and reinserted at position 0. The order within CurveList
                    // is all that changes.
                    chartControl.GraphPane.CurveList.Remove(chartControl.Series(curveIdx));
                    chartControl.GraphPane.CurveList.Insert(0, (CurveItem)sourceLine);
                    // The index is looked up again because the remove and insert shifted
                    // positions. The curve is now at 0.
                    curveIdx = chartControl.GraphPane.CurveList.IndexOf(curveName);
                    // A curve with fewer than two points is left as it is. Only points 0 and 1 are
                    // moved, and any further points keep their values.
                    if (((CurveItem)chartControl.Series(curveIdx)).Points.Count > 1)
                    {
                        ((PointPairBase)((CurveItem)chartControl.Series(curveIdx)).Points[0]).Y = chartControl.GraphPane.YAxis.Scale.Min;
                        ((PointPairBase)((CurveItem)chartControl.Series(curveIdx)).Points[1]).Y = chartControl.GraphPane.YAxis.Scale.Max - .0001;
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies concentration-based formatting to every boundary label on the chart, then
        /// refreshes the chart once after the loop so it redraws a single time.
        /// </summary>
        public void SetLabelFormatBasedOnConcentrationValues(QSZedChart chartName)
        {
            string textPrefix = "Boundary";
            int objIdx = 0;
            int pIdx;

            int sortedWellCount = 0;

            // Math.Max against 0 leaves 96, so tags "Boundary0" through "Boundary95" are checked.
            sortedWellCount = Math.Max(sortedWellCount, 96);

            for (pIdx = 0; pIdx < sortedWellCount; pIdx++)
            {
                // IndexOfTag returns -1 for an absent tag, so only labels that exist are
                // formatted.
                if ((objIdx = chartName.GraphPane.GraphObjList.IndexOfTag(textPrefix + pIdx.ToString())) >= 0)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelFormatBasedOnConcentration(chartName, pIdx);
                }
            }
            chartName.Refresh();
        }

        /// <summary>
        /// Moves every label tagged dataSeriesName plus 0 to 95 to the top of the Y scale and
        /// reformats it. The label's X position is kept.
        /// </summary>
        public void RepositionLabels(QSZedChart chart, string dataSeriesName, bool ManualScale = false)
        {
            int objIdx = 0;
            int Count = 0;
            // Count becomes 96, the same fixed tag range used by the other label methods.
            Count = Math.Max(Count, 96);

            for (int pIdx = 0; pIdx < Count; pIdx++)
            {
                if ((objIdx = chart.GraphPane.GraphObjList.IndexOfTag(dataSeriesName + pIdx.ToString())) >= 0)
                {
                    TextObj textItem = chart.TextSeries(objIdx);
                    // With either ManualScale value, the Y position is set to the Y scale maximum.
                    if (!ManualScale)
                        chart.TextSeries(dataSeriesName + pIdx.ToString()).Location.Y = chart.GraphPane.YAxis.Scale.Max;
                    else
                        chart.TextSeries(dataSeriesName + pIdx.ToString()).Location.Y = chart.GraphPane.YAxis.Scale.Max;
                    // Formatting is reapplied after the move for the same number that forms the
                    // tag.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelFormatBasedOnConcentration(chart, pIdx);
                }
            }
        }

        /// <summary>
        /// Applies RepositionLabels to labels tagged "Boundary".
        /// </summary>
        public void RepositionBoundaryLabels(QSZedChart chartName, bool ManualScale = false)
        {
            RepositionLabels(chartName, "Boundary", ManualScale);
        }

        /// <summary>
        /// Applies RepositionLabels to labels tagged "Quality".
        /// </summary>
        public void RepositionQualityLabels(QSZedChart chartName, bool ManualScale = false)
        {
            RepositionLabels(chartName, "Quality", ManualScale);
        }


        /// <summary>
        /// Shows or hides a named text item. Setting AxisXYScale makes its Location read in axis
        /// data units.
        /// </summary>
        public static void ShowTextInfo(QSZedChart chart, int channel, string dataSeriesName, bool isVisible = true)
        {
            TextObj item = chart.TextSeries(dataSeriesName);

            item.Location.CoordinateFrame = CoordType.AxisXYScale;
            // Hiding also empties the text, so showing it again later needs the text to be set
            // anew.
            if (!isVisible)
                item.Text = "";
            item.IsVisible = isVisible;
        }

        /// <summary>
        /// Sets a threshold label's text, visibility and placement. The text is the threshold
        /// rounded to 5 significant figures and then to a whole number. For example, 1234.56
        /// becomes 1234.6, then 1235, shown as "1235". For channels other than FAM and VIC, the
        /// location is not changed.
        /// </summary>
        public static void SetThresholdTextInfo(QSZedChart chart, int channel, string dataSeriesName, double threshold, double xLocation, bool isHistogram = false, bool isFAMvsVIC = false, bool isVisible = true)
        {
            TextObj item = chart.TextSeries(dataSeriesName);

            item.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero)).ToString("g7");
            // Axis-scale coordinates let X and Y below be given directly as threshold and scale
            // values.
            item.Location.CoordinateFrame = CoordType.AxisXYScale;

            // A hidden label gets empty text as well as IsVisible false.
            if (!isVisible)
                item.Text = "";
            item.IsVisible = isVisible;

            if (channel == (int)MainForm.Channel.FAM)
            {
                // On a histogram the threshold is an X value, so the label sits at that X, at the
                // top of the plot, aligned top-left beside the vertical line.
                if (isHistogram)
                {
                    item.Location.AlignV = AlignV.Top;
                    item.Location.AlignH = AlignH.Left;
                    item.Location.X = threshold;
                    item.Location.Y = chart.GraphPane.YAxis.Scale.Max - .0001;
                }
                else
                {
                    // On the amplitude chart the threshold is a Y value, so the label sits at
                    // (xLocation, threshold), aligned bottom-right, just above the horizontal
                    // line.
                    item.Location.AlignV = AlignV.Bottom;
                    item.Location.AlignH = AlignH.Right;
                    item.Location.X = xLocation;
                    item.Location.Y = threshold;
                }
            }
            else
            if (channel == (int)MainForm.Channel.VIC)
            {
                if (isHistogram)
                {
                    item.Location.AlignV = AlignV.Top;
                    item.Location.AlignH = AlignH.Left;
                    item.Location.X = threshold;
                    item.Location.Y = chart.GraphPane.YAxis.Scale.Max - .0001;
                }
                else
                {
                    // On the FAM-vs-VIC chart the VIC threshold is on the X axis, matching the
                    // X_AXIS read in SetCursorValue. Its label is therefore placed like a
                    // histogram label.
                    if (isFAMvsVIC)
                    {
                        item.Location.AlignV = AlignV.Top;
                        item.Location.AlignH = AlignH.Left;
                        item.Location.X = threshold;
                        item.Location.Y = chart.GraphPane.YAxis.Scale.Max - .0001;
                    }
                    else
                    {
                        item.Location.AlignV = AlignV.Bottom;
                        item.Location.AlignH = AlignH.Right;
                        item.Location.X = xLocation;
                        item.Location.Y = threshold;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a name label centred in each span between consecutive distinct boundaries along
        /// X. Labels that would crowd the last placed label are skipped, and old labels are removed
        /// first.
        /// </summary>
        public void DrawChartBoundaryNames(QSZedChart chartName, string dataSeriesName, ArrayList boundaryList, ArrayList boundaryNameList)
        {
            double chartWidth = chartName.GraphPane.XAxis.Scale.Max-chartName.GraphPane.XAxis.Scale.Min;
            // Label width scales with the control's pixel width relative to a 600-pixel reference.
            double boundaryLabelWidth = maxWellLabels*chartName.Size.Width/600.0;  // normal screen width is 600
            // hideLabel is the minimum X gap between label centres. With an X range of 3000, a
            // 600-pixel chart and maxWellLabels of 10, boundaryLabelWidth is 10 and hideLabel is
            // 300 data units.
            double hideLabel =  chartWidth / boundaryLabelWidth;

            bool exists = false;
            int count = 0;
            int i = 0;
            double end = 0.0;
            double middle = 0.0;
            double lastmiddle = 0.0;
            int validBoundaryCount = 0;
            TextObj text = null;
            int objIdx = 0;
            string _tag = "";
            int n;

            // remove old labels
            for (n=0; n < 96; n++)
            {
                // Removes the label tagged prefix plus 0 to 95. RemoveAt drops the first match for
                // each tag.
                _tag = dataSeriesName + n.ToString();
                if ((objIdx = chartName.GraphPane.GraphObjList.IndexOfTag(_tag)) >= 0)
                {
                    chartName.GraphPane.GraphObjList.RemoveAt(objIdx);
                }
            }

            // With a null or empty list, the method only removes the old labels.
            if (boundaryList != null && boundaryList.Count > 0)
            {
                end = chartName.GraphPane.XAxis.Scale.Min;

                for (count = 0; count < boundaryList.Count; count++)
                {
                    // A boundary whose value Equals any earlier entry is a duplicate and gets no
                    // label. At count 0, exists is still false.
                    if (count > 0)
                    {
                        exists = false;
                        for (i = 0; i < count; i++)
                        {
                            if (boundaryList[i].Equals(boundaryList[count]))
                            {
                                exists = true;
                                break;
                            }
                        }
                    }
                    if (!exists)
                    {
                        // The first distinct boundary's label goes midway between the X minimum
                        // and that boundary. Later ones go midway between the previous list entry
                        // and the current one. With an X minimum of 0 and boundaries 1000 and
                        // 2000, the centres are 500 and 1500.
                        if (validBoundaryCount == 0)
                        {
                            end = Convert.ToDouble(boundaryList[count]);
                            middle = (chartName.GraphPane.XAxis.Scale.Min + end) / 2.0;
                        }
                        else
                        {
                            end = Convert.ToDouble(boundaryList[count]);
                            middle = (Convert.ToDouble(boundaryList[count - 1]) + end) / 2.0;
                        }

                        // The first entry is always labelled. A later one is labelled only if its
                        // centre is more than hideLabel to the right of the last label placed.
                        // lastmiddle starts at 0.
                        if ((middle - lastmiddle) > hideLabel || count == 0)
                        {
                            // The label is fetched by the prefix plus the numeric form of its name
                            // from Well.ConvertToInt. Placing it just above the Y maximum with
                            // bottom alignment puts it above the plot area.
                            text = chartName.TextSeries(dataSeriesName + Well.ConvertToInt((string)boundaryNameList[count]));
                            text.Location.X = middle;
                            text.Location.Y = chartName.GraphPane.YAxis.Scale.Max + .001;
                            text.Location.AlignV = AlignV.Bottom;
                            text.Text = (string)boundaryNameList[count];
                            lastmiddle = middle;
                            
                        }
                        // validBoundaryCount counts distinct boundaries, whether or not they got a
                        // label. It only decides which middle formula applies.
                        validBoundaryCount++;
                    }
                }

                // The final label centre lies between the last distinct boundary and the X
                // maximum, and is subject to the same spacing test.
                middle = (end + chartName.GraphPane.XAxis.Scale.Max - .0001)/2;
                if ((middle - lastmiddle) > hideLabel || count == 0)
                {
                    text = chartName.TextSeries(dataSeriesName + Well.ConvertToInt((string)boundaryNameList[count]));
                    text.Location.X = middle;
                    text.Location.Y = chartName.GraphPane.YAxis.Scale.Max + .001;
                    text.Location.AlignV = AlignV.Bottom;
                    text.Text = (string)boundaryNameList[count];
                }
            }
        }
        /// <summary>
        /// Draws boundary names under the "Boundary" tag prefix.
        /// </summary>
        public void DrawChartBoundaryNames(QSZedChart chartName, ArrayList boundaryList, ArrayList boundaryNameList)
        {
            DrawChartBoundaryNames(chartName, "Boundary", boundaryList, boundaryNameList);
        }
        /// <summary>
        /// Draws quality names through the same routine under the "Quality" tag prefix.
        /// </summary>
        public void DrawChartQualityNames(QSZedChart chartName, ArrayList qualityList, ArrayList qualityNameList)
        {
            DrawChartBoundaryNames(chartName, "Quality", qualityList, qualityNameList);
        }

        /// <summary>
        /// While the manual clustering control is in threshold mode, reads the threshold under the
        /// cursor for the chart that was clicked. It writes the value into the shared Threshold
        /// array by reference, clamps negatives to 0, and shows the rounded whole number in the
        /// matching text boxes and label on all three views. Charts not listed, or other modes,
        /// change nothing.
        /// </summary>
        public void SetCursorValue(QSZedChart chartControl, Point pos)
        {
            if (MainForm.QSMainForm.manualClusteringCtrl0.IsThresholdMode())
            {
                if (chartControl == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    // On amplitude charts the threshold is read from the Y axis.
                    GetChartThresholdValueFromCursorPosition(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, AxisType.Y_AXIS,
                                                             "seriesThreshold", ref Threshold[(int)MainForm.Channel.FAM], pos);
                    // Negative readings are raised to 0 before display.
                    if (Threshold[(int)MainForm.Channel.FAM] < 0)
                        Threshold[(int)MainForm.Channel.FAM] = 0;
                    // The chained assignment gives the amplitude text box, the histogram label and
                    // the FAM-vs-VIC text box the same string, keeping the three views in step.
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text =
                        qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = 
                        qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Text =
                        ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[(int)MainForm.Channel.FAM], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                }
                else
                if (chartControl == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    GetChartThresholdValueFromCursorPosition(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, AxisType.Y_AXIS,
                                                             "seriesThreshold", ref Threshold[(int)MainForm.Channel.VIC], pos);
                    if (Threshold[(int)MainForm.Channel.VIC] < 0)
                        Threshold[(int)MainForm.Channel.VIC] = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = 
                        qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = 
                        qsFAMvsVICZedChartCtrl1.textBoxVICThreshold.Text =
                        ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[(int)MainForm.Channel.VIC], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                }
                else
                if (chartControl == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    // On histograms the threshold is read from the X axis.
                    GetChartThresholdValueFromCursorPosition(qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram, AxisType.X_AXIS,
                                                             "seriesThreshold", ref Threshold[(int)MainForm.Channel.FAM], pos);
                    if (Threshold[(int)MainForm.Channel.FAM] < 0)
                        Threshold[(int)MainForm.Channel.FAM] = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = 
                        qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text =
                        qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Text =
                        ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[(int)MainForm.Channel.FAM], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                }
                else
                if (chartControl == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    GetChartThresholdValueFromCursorPosition(qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram, AxisType.X_AXIS,
                                                             "seriesThreshold", ref Threshold[(int)MainForm.Channel.VIC], pos);
                    if (Threshold[(int)MainForm.Channel.VIC] < 0)
                        Threshold[(int)MainForm.Channel.VIC] = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = 
                        qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = 
                        qsFAMvsVICZedChartCtrl1.textBoxVICThreshold.Text = 
                        ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[(int)MainForm.Channel.VIC], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                }
                else
                if (chartControl == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
                {
                    // One click on the FAM-vs-VIC chart sets both thresholds: FAM from the Y axis
                    // and VIC from the X axis.
                    GetChartThresholdValueFromCursorPosition(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, AxisType.Y_AXIS,
                                                             "seriesFAMThreshold", ref Threshold[(int)MainForm.Channel.FAM], pos);
                    GetChartThresholdValueFromCursorPosition(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, AxisType.X_AXIS,
                                                             "seriesVICThreshold", ref Threshold[(int)MainForm.Channel.VIC], pos);
                    if (Threshold[(int)MainForm.Channel.FAM] < 0)
                        Threshold[(int)MainForm.Channel.FAM] = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = 
                        qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = 
                        qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Text =
                        ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[(int)MainForm.Channel.FAM], 5), MidpointRounding.AwayFromZero)).ToString("g7");

                    // Each channel is clamped and displayed separately, as in the single-channel
                    // branches.
                    if (Threshold[(int)MainForm.Channel.VIC] < 0)
                        Threshold[(int)MainForm.Channel.VIC] = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = 
                        qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = 
                        qsFAMvsVICZedChartCtrl1.textBoxVICThreshold.Text = 
                        ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[(int)MainForm.Channel.VIC], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                }
            }
        }

        public static void HideCursor(QSZedChart chartControl)
        {
        }

        /// <summary>
        /// Sets chartSelectMode from a requested mode. Holding Control forces ZOOM_IN whatever was
        /// requested.
        /// </summary>
        public void SetChartMode(QSZedChart chartControl, MainForm.ChartSelectMode newChartMode)
        {
            if (newChartMode == MainForm.ChartSelectMode.ZOOM_IN || Control.ModifierKeys == Keys.Control)
                chartSelectMode = MainForm.ChartSelectMode.ZOOM_IN;
            else
            if (newChartMode == MainForm.ChartSelectMode.SET_THRESHOLD)
            {
                // SET_THRESHOLD is accepted only on the two amplitude charts, the two histograms
                // and the FAM-vs-VIC chart. On any other chart the request leaves the current mode
                // unchanged.
                if ((chartControl == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) ||
                    (chartControl == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude))
                {
                    chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
                }
                else
                if ((chartControl == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram) ||
                    (chartControl == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram))
                {
                    chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
                }
                else
                if (chartControl == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
                {
                    chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
                }
            }
            else
            if (newChartMode == MainForm.ChartSelectMode.SELECT)
                chartSelectMode = MainForm.ChartSelectMode.SELECT;
            else
            {
                // Any request other than ZOOM_IN, SET_THRESHOLD or SELECT resets the mode to NONE.
                chartSelectMode = MainForm.ChartSelectMode.NONE;
                HideCursor(chartControl);
            }
        }

        /// <summary>
        /// When more than one well is selected, maps an X value to the selected well whose slice of
        /// the X axis contains it and stores that well as the single-select well for the channel.
        /// The wells are laid end to end, each taking as many units as its accepted event count.
        /// </summary>
        public void DetermineSingleSelectWell(QSZedChart chartAmplitude, int channel, double xValue)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // multi-curve approach
                bool dataFound = false;
                int wellIndex = 0;
                int idx = 0;

                // This stays true, so each well's width comes from AcceptedEvents and the
                // AnalyzedPeakDataSet length branch is not taken.
                bool useAcceptedEventsOnly = true;
                int totalPositiveEvents = 0;

                int matchingSelectedWell = 0;


                // identify the range of wells
                for (int wellIdx = 0; wellIdx < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; wellIdx++)
                {
                    // Wells not used on this channel, or with no peak data, are skipped without
                    // advancing idx, so they take no room on the axis.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIdx].w.AssayType[channel] != Well.Type_NotUsed)
                    {
                        // find peakdataset
                        wellIndex = Well.ConvertToInt(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIdx].w.FixedLabel);
                        if (MainForm.QSMainForm.AnalyzedPeakDataSet[wellIndex] != null)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIdx].w.AssayType[channel] != Well.Type_NotUsed)
                            {
                                if (useAcceptedEventsOnly)
                                {
                                    totalPositiveEvents = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellIdx].w.AcceptedEvents;
                                }
                                else
                                {
                                    totalPositiveEvents = MainForm.QSMainForm.AnalyzedPeakDataSet[wellIndex].Length;
                                }

                                // base range of chartValues on the event count of each well
                                if (xValue > idx && xValue <= idx + totalPositiveEvents)
                                {
                                    matchingSelectedWell = wellIdx;
                                    dataFound = true;
                                    break;
                                }
                                else
                                    idx += totalPositiveEvents;
                            }
                        }
                    }
                }

                // When no range contains xValue, the first selected well is used.
                if (!dataFound)
                    matchingSelectedWell = 0;

                // The stored well changes only when the match differs from the current one.
                if (matchingSelectedWell != singleSelectThresholdingWell[channel])
                {
                    string lineName = "seriesThreshold" + matchingSelectedWell.ToString();
                    int curveIdx = chartAmplitude.GraphPane.CurveList.IndexOf(lineName);

                    singleSelectThresholdingWell[channel] = matchingSelectedWell;
                }

            }
        }
    }
}
