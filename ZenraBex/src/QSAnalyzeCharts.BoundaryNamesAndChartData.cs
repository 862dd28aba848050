/*
 * Draws per-well boundary lines, their labels and per-well threshold segments on the FAM and VIC
 * amplitude charts. It also resets or rescales the FAM scatter and histogram charts as the point
 * count changes. SetBoundaryNamesAndLines picks a channel index, 0 for the FAM chart and 1 for the
 * VIC chart. It uses that index throughout for the shared arrays WellBoundaries, WellBoundaryList,
 * WellBoundaryNameList, WellThresholdControlList and BoundarySet. Each redraw removes the previous
 * lines using the count stored in WellBoundaries, then draws the new lines and stores the new
 * count, so that count must match what is on the chart before the next call.
 * AddPointsFAMScatterPlot compares the requested point count with the points already plotted to
 * decide whether to clear the charts, stop, or rescale both FAM charts to the same limits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenraBex {
    public partial class QSAnalyzeCharts : UserControl {
        /// <summary>
        /// Rebuilds boundary lines, boundary labels and threshold segments for one of the two
        /// amplitude charts, and does nothing for any other chart. Work happens only when
        /// ForceUpdate is true or the analyze table reports a plate change, so a caller that
        /// changes chart content without a plate change must pass ForceUpdate to see new lines.
        /// </summary>
        public void SetBoundaryNamesAndLines(QSZedChart chart, bool ForceUpdate = false) {
            if (ForceUpdate || MainForm.QSMainForm.QSAnalyzeTableCtrl1.HasPlateChanged()) {
                // The FAM branch uses index 0 in every shared per-channel array; the VIC branch
                // below repeats the same sequence with index 1.
                if (chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) {
                    // FAM Chart
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1) {
                        // Call SetWellBoundariesList to handle the case where some well values have been changed to translucent.
                        SetWellBoundariesList(chart);
                    }

                    // i is declared outside the loop because its final value, equal to the list
                    // count, is used after the loop to reach the last entry (i - 1) and to test
                    // whether the final well has a threshold.
                    int i = 0; // Used to index WellBoundaryList.
                    int j = 0;
                    // k counts the non-duplicate boundaries drawn so far. Only the first drawn
                    // boundary (k == 0) measures its label and threshold from the axis minimum.
                    int k = 0;
                    double boundaryPos = 0.0;
                    double boundaryName = 0.0;
                    bool isDuplicate = false;

                    // WellBoundaries[0] still holds the count stored by the previous call at this
                    // point, so removal must come before it is reset to 0 below.
                    RemovePreviousWellBoundaries(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, WellBoundaries[0]); //Get rid of the previous boundary lines

                    // Need to remove previous well thresholds if no longer selected.
                    RemovePreviousWellThresholds(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));

                    List<double> WellNumber = new List<double>(); // Used to store well numbers for each well previously drawn.
                    // Resetting the count here means that if the list turns out null or empty, the
                    // stored count stays 0 and the next call removes no boundary series.
                    WellBoundaries[0] = 0; // Store the number of well boundaries currently drawn in the chart.

                    // With exactly one well selected, both lists are nulled through
                    // MainForm.QSMainForm.QSAnalyzeChartsForm1. When that form is this same
                    // control, the null check below then takes the else branch and no boundaries
                    // are drawn.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1) {
                        // Single well is selected.  Remove any boundary information for the selected well.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0] = null;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0] = null;
                    }

                    int SelectedWell = 0;
                    isDuplicate = false;
                    // A null list skips drawing. A non-null but empty list also draws nothing and
                    // leaves BoundarySet[0] unchanged. Both cases still reach
                    // DrawChartBoundaryNames at the end.
                    if (WellBoundaryList[0] != null) {
                        if (WellBoundaryList[0].Count > 0) {
                            // This starting value is overwritten by the first drawn boundary. That
                            // always happens when Count > 0, because the first entry can never be
                            // marked as a duplicate.
                            boundaryPos = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min; //Get the starting X-value for the line.
                            double XRange = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min;
                            // Scales maxWellLabels by the chart's pixel width relative to 600. For
                            // example, 8 labels on a 900-pixel-wide chart give 12, and an XRange
                            // of 24000 then gives an interval of 2000.
                            double width = ((double)maxWellLabels * (double)qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Size.Width / 600.0);
                            double interval = XRange / width;
                            double famThreshold = 0.0;
                            double famThresholdConfidence = 0.0;

                            // Draw boundary lines now.
                            i = 0;
                            // Each entry is an x position. The name at the same index in
                            // WellBoundaryNameList is cast to string, so the name list must be at
                            // least as long as this list and hold strings.
                            for (i = 0; i < WellBoundaryList[0].Count; i++) {
                                // The series name uses the raw index i, so the numbering has gaps
                                // wherever duplicates are skipped.
                                string boundarySeries = "seriesBoundary" + i.ToString();  //Define the name of the series and the strip line
                                // At i == 0, isDuplicate keeps the false value set before the
                                // loop, so the first entry is always drawn.
                                if (i > 0) {
                                    isDuplicate = false;
                                    for (j = 0; j < i; j++) {
                                        // Each entry is compared with every earlier entry, not
                                        // only its neighbour. For example, [10, 20, 10] draws
                                        // boundaries only at 10 and 20.
                                        if (WellBoundaryList[0][j].Equals(WellBoundaryList[0][i])) {
                                            isDuplicate = true;
                                            break;
                                        } //Check if the well boundary is a duplicate of a previous boundary.  If so, don't make a new line
                                    }
                                }

                                if (!isDuplicate) {
                                    // Add the new well boundary name to the WellNumber list.  Need to store this information to get case where adjacent well boundaries are the same.
                                    WellNumber.Add(Convert.ToDouble(WellBoundaryList[0][i]));  //Store the well number
                                    // Maps the boundary position to an index into
                                    // selectedAnalyzePlateWellList. That index names the threshold
                                    // series and also selects the well whose threshold and display
                                    // flag are read.
                                    DetermineSelectedWellFromBoundaryPosition(0, Convert.ToDouble(WellBoundaryList[0][i]), out SelectedWell);
                                    string thresholdSeries = "seriesThreshold" + SelectedWell.ToString();

                                    // Worked case: with Scale.Min 0 and a first entry of 10, the
                                    // label is placed at 5 and the threshold segment runs from 0
                                    // to 10.
                                    if (k == 0) {
                                        //Since the min xvalue corresponds to an ordinal value of 1, the range will be 0 - (xvalue-1).  The average should be xvalue/2.
                                        boundaryPos = Convert.ToDouble(WellBoundaryList[0][i]);
                                        // With Scale.Min 0.5 and a boundary at 10.5, the label
                                        // sits at 5.5, the centre of the first well's span.
                                        boundaryName = (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min + boundaryPos) / 2.0;
                                        CreateWellBoundary(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, boundarySeries, boundaryPos, boundaryName, (string)WellBoundaryNameList[0][i], 2); //Create a well boundary as a line series

                                        // Create the threshold visualization line.
                                        if (WellThresholdControlList[0].Count > i /* Check that the well actually has a threshold*/) {
                                            // Writes the threshold for SelectedWell into
                                            // famThreshold, which sets the height of the
                                            // horizontal segment created next.
                                            GetFAMThresholdAndConfidenceForSelectedWell(out famThreshold, out famThresholdConfidence, SelectedWell);
                                            // The first segment runs from the axis minimum to this
                                            // boundary, covering the first well's x range.
                                            CreateWellThreshold(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, thresholdSeries, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min, boundaryPos, famThreshold);
                                            // The line is shown only when the global
                                            // manual-threshold-line setting and the well's own FAM
                                            // flag are both on.
                                            bool displayThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.ShowThresholdLine[0]; // [0] is used for the FAM dye
                                            if (displayThreshold) {
                                                // Both values go through
                                                // RoundToSignificantFigures(…, 5) and then to an
                                                // integer with midpoints rounded away from zero.
                                                // Equal results get the auto-threshold colour;
                                                // different results get the manual colour. For
                                                // example, 1234.5 reaching Math.Round becomes 1235,
                                                // not the 1234 that default banker's rounding would
                                                // give.
                                                if ((int)Math.Round(MathHelper.RoundToSignificantFigures(famThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.Threshold[0], 5), MidpointRounding.AwayFromZero)) {
                                                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                                                } else {
                                                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                                                }
                                            } else {
                                                // A hidden threshold is made transparent as well as
                                                // having IsVisible set to false below.
                                                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = System.Drawing.Color.Transparent;
                                            }

                                            // IsVisible follows displayThreshold, so the series is
                                            // shown or hidden consistently with the colour chosen
                                            // above.
                                            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, true).IsVisible = displayThreshold;
                                        }
                                    } else {
                                        // Later boundaries put their label halfway between the
                                        // entry at i - 1 and this one. For example, entries 10 and
                                        // 20 give a label at 15 and a threshold segment from 10 to
                                        // 20. The i - 1 entry is taken from the list as it stands,
                                        // even if that entry was skipped as a duplicate.
                                        boundaryPos = Convert.ToDouble(WellBoundaryList[0][i]);
                                        boundaryName = (Convert.ToDouble(WellBoundaryList[0][i - 1]) + boundaryPos) / 2.0;
                                        CreateWellBoundary(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, boundarySeries, boundaryPos, boundaryName, (string)WellBoundaryNameList[0][i], 2); //Create a well boundary as a line series

                                        // Create the threshold visualization line.
                                        if (WellThresholdControlList[0].Count > i /* Check that the well actually has a threshold*/) {
                                            GetFAMThresholdAndConfidenceForSelectedWell(out famThreshold, out famThresholdConfidence, SelectedWell);
                                            // The segment starts at the list entry at i - 1 and
                                            // ends at this boundary.
                                            CreateWellThreshold(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, thresholdSeries, Convert.ToDouble(WellBoundaryList[0][i - 1]), boundaryPos, famThreshold);
                                            bool displayThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.ShowThresholdLine[0]; // [0] is used for the FAM dye
                                            if (displayThreshold) {
                                                if ((int)Math.Round(MathHelper.RoundToSignificantFigures(famThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.Threshold[0], 5), MidpointRounding.AwayFromZero)) {
                                                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                                                } else {
                                                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                                                }
                                            } else {
                                                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = System.Drawing.Color.Transparent;
                                            }

                                            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries, true).IsVisible = displayThreshold;
                                        }
                                    }

                                    // k advances only for drawn boundaries, so skipped duplicates
                                    // never change which boundary counts as the first.
                                    k++;
                                }
                            }

                            // The stored count includes duplicate entries, so the next call's
                            // removal covers every seriesBoundary index that could have been used
                            // here, gaps included.
                            WellBoundaries[0] = WellBoundaryList[0].Count;  //Store the current number of well boundaries.

                            //Make last boundary or threshold line
                            boundaryName = (boundaryPos + qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - 0.0001) / 2.0;
                            // The well after the last boundary is found from Scale.Max. With
                            // entries [10, 20, 30] and Scale.Max 40, i is 3 after the loop. The
                            // final segment then spans 30 to 39.9999, and it is drawn only if
                            // WellThresholdControlList[0] has more than 3 entries.
                            DetermineSelectedWellFromBoundaryPosition(0, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max, out SelectedWell);
                            string thresholdSeries2 = "seriesThreshold" + SelectedWell.ToString();
                            // i now equals the list count, so the final well needs one threshold
                            // control per boundary plus one more.
                            if (WellThresholdControlList[0].Count > i /* Check that the well actually has a threshold*/) {
                                GetFAMThresholdAndConfidenceForSelectedWell(out famThreshold, out famThresholdConfidence, SelectedWell);
                                // i - 1 is the last list entry; Count > 0 guarantees i is at least
                                // 1 here.
                                CreateWellThreshold(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, thresholdSeries2, Convert.ToDouble(WellBoundaryList[0][i - 1]), qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - 0.0001, famThreshold);
                                bool displayThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.ShowThresholdLine[0]; // [0] is used for the FAM dye
                                if (displayThreshold) {
                                    if ((int)Math.Round(MathHelper.RoundToSignificantFigures(famThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.Threshold[0], 5), MidpointRounding.AwayFromZero)) {
                                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries2, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                                    } else {
                                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries2, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                                    }
                                } else {
                                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries2, false).Color = System.Drawing.Color.Transparent;
                                }
                                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series(thresholdSeries2, true).IsVisible = displayThreshold;
                            }

                            // BoundarySet[0] is set only after a non-empty list has been drawn,
                            // and nothing in this method clears it.
                            BoundarySet[0] = true;
                        }
                    } else {
                        // With no boundary list, the label position is the axis midpoint; for
                        // example, an axis from 0 to 40 gives 20.
                        boundaryName = (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min + qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max) / 2.0;
                        _ = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0];
                    }
                    // This runs on every FAM redraw, so DrawChartBoundaryNames receives
                    // WellBoundaryList[0] and WellBoundaryNameList[0] as they are, possibly null.
                    DrawChartBoundaryNames(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, "Boundary", WellBoundaryList[0], WellBoundaryNameList[0]);
                } else if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude) {
                    // VIC Chart
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1) {
                        // Call SetWellBoundariesList to handle the case where some well values have been changed to translucent.
                        SetWellBoundariesList(chart);
                    }

                    // Same steps as the FAM branch, on the VIC amplitude chart with index 1 in
                    // every shared array.
                    int i = 0; // Used to index WellBoundaryList.
                    int j = 0;
                    int k = 0;
                    double boundaryPos = 0.0;
                    double boundaryName = 0.0;
                    bool isDuplicate = false;

                    // Uses the count stored in WellBoundaries[1] by the previous VIC redraw, so it
                    // must run before that count is reset below.
                    RemovePreviousWellBoundaries(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, WellBoundaries[1]); //Get rid of the previous boundary lines

                    // Need to remove previous well thresholds if no longer selected.
                    RemovePreviousWellThresholdStrips(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));

                    List<double> WellNumber = new List<double>(); // Used to store well numbers for each well previously drawn.
                    // Reset so that a null or empty VIC list leaves a stored count of 0 for the
                    // next call.
                    WellBoundaries[1] = 0; // Store the number of well boundaries currently drawn in the chart.

                    // As in the FAM branch, a single selected well nulls the VIC lists so no VIC
                    // boundaries are drawn.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1) {
                        // Single well is selected.  Remove any boundary information for the selected well.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1] = null;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1] = null;
                    }

                    int SelectedWell = 0;
                    isDuplicate = false;
                    // A null VIC list skips drawing, and an empty one draws nothing and leaves
                    // BoundarySet[1] unchanged.
                    if (WellBoundaryList[1] != null) {
                        if (WellBoundaryList[1].Count > 0) {
                            boundaryPos = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min; //Get the starting X-value for the line.
                            double XRange = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min;
                            double width = ((double)maxWellLabels * (double)qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Size.Width / 600.0);
                            double interval = XRange / width;
                            double famThreshold = 0.0;
                            double famThresholdConfidence = 0.0;

                            // Draw boundary lines now.
                            i = 0;
                            // Entries and names are read in parallel at index i from the index-1
                            // lists, so both lists need matching lengths.
                            for (i = 0; i < WellBoundaryList[1].Count; i++) {
                                string boundarySeries = "seriesBoundary" + i.ToString(); //Define the name of the series and the strip line
                                if (i > 0) {
                                    isDuplicate = false;
                                    for (j = 0; j < i; j++) {
                                        // As for FAM, an entry equal to any earlier entry is
                                        // skipped, but it still uses up its series index.
                                        if (WellBoundaryList[1][j].Equals(WellBoundaryList[1][i])) {
                                            isDuplicate = true;
                                            break;
                                        }
                                    } //Check if the well boundary is a duplicate of a previous boundary.  If so, don't make a new line
                                }

                                if (!isDuplicate) {
                                    // Add the new well boundary name to the WellNumber list.  Need to store this information to get case where adjacent well boundaries are the same.
                                    WellNumber.Add(Convert.ToDouble(WellBoundaryList[1][i]));  //Store the well number
                                    // Index 1 selects the VIC boundary data when mapping the
                                    // position to a well.
                                    DetermineSelectedWellFromBoundaryPosition(1, Convert.ToDouble(WellBoundaryList[1][i]), out SelectedWell);
                                    string thresholdSeries = "seriesThreshold" + SelectedWell.ToString();

                                    if (k == 0) {
                                        //Since the min xvalue corresponds to an ordinal value of 1, the range will be 0 - (xvalue-1).  The average should be xvalue/2.
                                        boundaryPos = Convert.ToDouble(WellBoundaryList[1][i]);
                                        // The first drawn VIC boundary places its label halfway
                                        // between Scale.Min and its own position.
                                        boundaryName = (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min + boundaryPos) / 2.0;
                                        CreateWellBoundary(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, boundarySeries, boundaryPos, boundaryName, (string)WellBoundaryNameList[1][i], 2); //Create a well boundary as a line series

                                        // Create the threshold visualization line.
                                        if (WellThresholdControlList[1].Count > i /* Check that the well actually has a threshold*/) {
                                            // In this branch famThreshold receives the VIC
                                            // threshold from
                                            // GetVICThresholdAndConfidenceForSelectedWell.
                                            GetVICThresholdAndConfidenceForSelectedWell(out famThreshold, out famThresholdConfidence, SelectedWell);
                                            CreateWellThreshold(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, thresholdSeries, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min, boundaryPos, famThreshold);
                                            // Visibility requires the global setting and the
                                            // well's VIC flag, ShowThresholdLine[1].
                                            bool displayThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.ShowThresholdLine[1]; // [1] is used for the VIC dye
                                            if (displayThreshold) {
                                                // Compared against Threshold[1], the well's VIC
                                                // threshold, using the same five-significant-figure
                                                // and away-from-zero integer rounding as the FAM
                                                // branch.
                                                if ((int)Math.Round(MathHelper.RoundToSignificantFigures(famThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.Threshold[1], 5), MidpointRounding.AwayFromZero)) {
                                                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                                                } else {
                                                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                                                }
                                            } else {
                                                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = System.Drawing.Color.Transparent;
                                            }

                                            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, true).IsVisible = displayThreshold;
                                        }
                                    } else {
                                        boundaryPos = Convert.ToDouble(WellBoundaryList[1][i]);
                                        // The label is the midpoint of the entry at i - 1 and this
                                        // entry; for example, 20 and 30 give 25.
                                        boundaryName = (Convert.ToDouble(WellBoundaryList[1][i - 1]) + boundaryPos) / 2.0;
                                        CreateWellBoundary(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, boundarySeries, boundaryPos, boundaryName, (string)WellBoundaryNameList[1][i], 2); //Create a well boundary as a line series

                                        // Create the threshold visualization line.
                                        if (WellThresholdControlList[1].Count > i /* Check that the well actually has a threshold*/) {
                                            GetVICThresholdAndConfidenceForSelectedWell(out famThreshold, out famThresholdConfidence, SelectedWell);
                                            CreateWellThreshold(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, thresholdSeries, Convert.ToDouble(WellBoundaryList[1][i - 1]), boundaryPos, famThreshold);
                                            bool displayThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.ShowThresholdLine[1]; // [1] is used for the VIC dye
                                            if (displayThreshold) {
                                                if ((int)Math.Round(MathHelper.RoundToSignificantFigures(famThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.Threshold[1], 5), MidpointRounding.AwayFromZero)) {
                                                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                                                } else {
                                                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                                                }
                                            } else {
                                                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, false).Color = System.Drawing.Color.Transparent;
                                            }

                                            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries, true).IsVisible = displayThreshold;
                                        }
                                    }

                                    k++;
                                }
                            }

                            // The stored count includes duplicates, matching the series indices
                            // used for the next removal.
                            WellBoundaries[1] = WellBoundaryList[1].Count;  //Store the current number of well boundaries.

                            //Make last boundary or threshold line
                            boundaryName = (boundaryPos + qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - 0.0001) / 2.0;
                            // The final VIC segment belongs to the well found at Scale.Max and
                            // ends at Scale.Max - 0.0001.
                            DetermineSelectedWellFromBoundaryPosition(1, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max, out SelectedWell);
                            string thresholdSeries2 = "seriesThreshold" + SelectedWell.ToString();
                            // i equals the VIC list count here, so one threshold control per
                            // boundary plus one for the final well is required.
                            if (WellThresholdControlList[1].Count > i /* Check that the well actually has a threshold*/) {
                                GetVICThresholdAndConfidenceForSelectedWell(out famThreshold, out famThresholdConfidence, SelectedWell);
                                CreateWellThreshold(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, thresholdSeries2, Convert.ToDouble(WellBoundaryList[1][i - 1]), qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max - 0.0001, famThreshold);
                                bool displayThreshold = MainForm.ShowManualThresholdLines() && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.ShowThresholdLine[1]; // [1] is used for the VIC dye
                                if (displayThreshold) {
                                    if ((int)Math.Round(MathHelper.RoundToSignificantFigures(famThreshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[SelectedWell].w.Threshold[1], 5), MidpointRounding.AwayFromZero)) {
                                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries2, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                                    } else {
                                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries2, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                                    }
                                } else {
                                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries2, false).Color = System.Drawing.Color.Transparent;
                                }
                                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series(thresholdSeries2, true).IsVisible = displayThreshold;
                            }

                            // BoundarySet[1] is set only when a non-empty VIC list has been drawn.
                            BoundarySet[1] = true;
                        }
                    } else {
                        // With no VIC list, the label position is the midpoint of the whole x
                        // axis.
                        boundaryName = (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min + qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Max) / 2.0;
                        _ = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0];
                    }
                    // This runs on every VIC redraw, passing the index-1 lists as they are,
                    // possibly null.
                    DrawChartBoundaryNames(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, "Boundary", WellBoundaryList[1], WellBoundaryNameList[1]);
                }
            }
        }
        public void LoadChartData(QLShared.ManagedQLEvent[] analyzedPeakData = null, uint[][] analyzedEventGatingFlags = null, float? famThreshold = null, float? famThresholdConfidence = null, float? vicThreshold = null, float? vicThresholdConfidence = null, Well w = null, bool SlowChartUpdateCheck = true, bool IsZedGraph = true) {
        }
        /// <summary>
        /// Uses a pointCount of 0 or the ResetCharts flag to wipe the FAM scatter and histogram
        /// charts. Otherwise it compares pointCount with the size of seriesAmplitude to clear,
        /// stop, or rescale both charts and refresh the threshold text.
        /// </summary>
        private void AddPointsFAMScatterPlot(int pointCount, ushort[] Data, QLShared.ManagedQLEvent[] AnalyzedPeakData, uint[] AnalyzedEventGatingFlags, Well w = null) {
            if (pointCount == 0 || ResetCharts == true) {
                // Need to remove previous data...
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesAmplitude"].Points);
                // The positive, negative and threshold series are cleared together with the
                // amplitude series, so none of them keeps points from the earlier data.
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesPosAmplitude"].Points);
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesNegAmplitude"].Points);
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesThreshold"].Points);
                // Strip lines are removed from both axes of the scatter chart area named
                // "Default".
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.StripLines.Clear();
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.StripLines.Clear();
                // The histogram's raw, default, positive and negative series and its strip lines
                // are cleared the same way as the scatter chart's.
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.Series["RawData"].Points);
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.Series["Default"].Points);
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.Series["HistogramPosAmplitude"].Points);
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.Series["HistogramNegAmplitude"].Points);
                qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.StripLines.Clear();
                qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
                ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.Series["seriesThreshold"].Points);
                // A reset returns here without rescaling or updating the threshold text.
                return;
            } else {
                // A supplied well whose FAM assay type (index 0) is Type_NotUsed leaves the charts
                // untouched; a null well skips this check.
                if ((w != null) && w.AssayType[0] == Well.Type_NotUsed) return;

                // The number of points already in seriesAmplitude is the reference for detecting
                // fewer, equal or more points.
                int previousPointCount = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesAmplitude"].Points.Count;

                // Fewer requested points than plotted clears the raw series in both charts and
                // returns before rescaling. For example, with 500 plotted and 300 requested, both
                // series are cleared; a later call with 300 then sees 0 < 300 and rescales.
                if (previousPointCount > pointCount) {
                    ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesAmplitude"].Points);
                    ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.Series["RawData"].Points);
                    return;
                } else if (previousPointCount == pointCount)
                    return; // No new points need to be plotted

                // These limits are filled by GetMinMaxValues from the FAM scatter chart.
                double ymin = 0.0;
                double ymax = 0.0;
                double xmin = 0.0;
                double xmax = 0.0;

                GetMinMaxValues(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, out ymin, out ymax, out xmin, out xmax);
                // The same limits are applied to the scatter chart and, next, to the histogram, so
                // both FAM views share one scale.
                SetScatterChartScalesAndInterval(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, ymin, ymax, xmin, xmax);
                // After scaling, the chained assignment below writes one string to the scatter
                // chart's threshold box, the histogram label and the FAM-vs-VIC FAM box.
                // Threshold[0] is rounded to an integer and formatted with "g7", so values of up
                // to seven digits print in full, while 12345678 would show as 1.234568E+07.
                SetScatterChartScalesAndInterval(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram, ymin, ymax, xmin, xmax);

                //// Report...
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
            }
        }
    }
}
