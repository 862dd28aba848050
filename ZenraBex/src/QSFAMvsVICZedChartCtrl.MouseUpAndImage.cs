/*
 * Handles the release of a mouse press on the FAM vs VIC scatter chart, either to set both dye
 * thresholds or to count events in a dragged region, and also disposes the control's components
 * and renders the chart to a bitmap. A release only does real work when QSMouseDown shows that a
 * press was recorded and SkipChartUpdate on the shared charts form is false. In threshold mode,
 * the clicked pixel becomes a FAM threshold (x) and a VIC threshold (y), each clamped to 0..32767.
 * These are stored in the form's shared Threshold array and pushed to the selected wells. In
 * select mode, the release either goes to the drawing canvas or closes the newest entry in
 * SelectedRegionList, whose counts are appended as a tab-separated row to the info text box. A
 * shared tail then resets SkipChartUpdate, puts the chart back into SET_THRESHOLD mode and writes
 * the last threshold texts to the two threshold text boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using ZedGraph;
namespace ZenraBex
{
    #region QSFAMvsVICZedChartCtrl class

    /// <summary>
    /// FAM vs VIC ZedGraph user control.
    /// </summary>
    public partial class QSFAMvsVICZedChartCtrl : UserControl
    {
        #region QSFAMvsVICZedChartCtrlDispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning a call through Dispose()
            // rather than from a finalizer. base.Dispose runs on both paths, so the control's own
            // cleanup always happens.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region chartFAMvsVIC_MouseUpEvent
        /// <summary>
        /// Handle mouse up event on the FAM vs. VIC chart.
        /// </summary>
        /// <param name="sender">
        /// Zed chart control generating the event.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        /// <returns>
        /// Always returns false.
        /// </returns>
        private Boolean chartFAMvsVIC_MouseUpEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {
            // This is cleared before the early return, so every release ends a scrollbar drag,
            // whether or not a chart press was recorded.
            ScrollbarSelected = false;

            // A release with no recorded press only hides the cursor and restores the zoom-out
            // buttons. It returns before thresholds, regions, text boxes or SkipChartUpdate are
            // touched.
            if (!QSMouseDown)
            {
                QSAnalyzeCharts.HideCursor(this.chartFAMvsVIC);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                return false;
            }
            // QSMouseDown is cleared right away, so a second release event for the same press
            // takes the early-return branch above.
            QSMouseDown = false;
            QSAnalyzeCharts.HideCursor(this.chartFAMvsVIC);

            // The wait cursor and a forced full garbage collection happen before the per-well
            // updates and recounts below.
            Cursor.Current = Cursors.WaitCursor;
            System.GC.Collect();

            // Both start empty and are written to the threshold text boxes in the tail. Whichever
            // branch runs last decides what the boxes show.
            string famThresholdText = "";
            string vicThresholdText = "";
            // When SkipChartUpdate is set, both modes are skipped but the tail below still runs.
            // famThresholdText and vicThresholdText are then still empty, so both threshold text boxes are cleared. The
            // flag is reset at the end, so it suppresses one release only.
            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate)
            {
                // These four per-well calls run for every release that gets this far, in either
                // mode, before the chart mode is checked.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetIsManuallyClassifiedForAllSelectedWells(true, false, 0);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(true, false, 0);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetWasThresholdedForAllSelectedWells(false);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ClearRetainedInformationForAllSelectedWells();

                // Pixel coordinates relative to the chart control. Threshold mode passes them as
                // they are, while select mode converts them to axis values first.
                Point mousePoint = new Point(e.X, e.Y);

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD)
                {

                    // Single-select, auto-threshold and threshold-mode flags are turned off for
                    // both dyes, so both channels take the manual thresholds computed from this
                    // click.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[(int)QSEnums.DYE.FAM] = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[(int)QSEnums.DYE.VIC] = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[(int)QSEnums.DYE.FAM] = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[(int)QSEnums.DYE.VIC] = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[(int)QSEnums.DYE.FAM] = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[(int)QSEnums.DYE.VIC] = false;

                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[(int)QSEnums.DYE.FAM] &&
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[(int)QSEnums.DYE.VIC] &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Both FAM and VIC single select mode must be off to use the\ncursors to adjust the positive and negative regions.",
                                                             "Adjust FAM and VIC Threshold", MessageBoxButtons.OK);
                        return false;
                    }

                    ResetSelectedRegion();

                    // These static flags on QSAnalyzeCharts are set before the threshold update
                    // call, so they are already in place when it runs.
                    QSAnalyzeCharts.SkipReclustering = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[(int)QSEnums.DYE.FAM] = MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[(int)QSEnums.DYE.VIC] = false;
                    QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;

                    double x = 0;
                    double y = 0;

                    // x and y are filled through ref from the mouse point. The call also uses the
                    // two threshold series names and the point count of seriesAmplitude. The
                    // stores below show that x is the FAM threshold and y the VIC threshold.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateTargetThresholdFAMvsVICChart(this.chartFAMvsVIC, "seriesFAMThreshold", ref x, "seriesVICThreshold", ref y, mousePoint, this.chartFAMvsVIC.Series("seriesAmplitude", false).Points.Count);
                    // Each value is clamped to the range 0..32767. For example, x = -40.2 becomes
                    // 0, y = 41000 becomes 32767, and y = 812.6 is unchanged.
                    x = Math.Min(32767, x);
                    x = Math.Max(0, x);
                    y = Math.Min(32767, y);
                    y = Math.Max(0, y);
                    // The thresholds are stored before the per-well setters run and before
                    // famThresholdText/vicThresholdText are built, because the formatting below reads them back from this
                    // array.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.FAM] = x;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.VIC] = y;

                    //for this selected set
                    SetThresholdsForSelectedWells(x, y);
                    //If the user is combining responses in MWA modify the MWA parameters for all of the wells to match the change in threshold made to the currently selected well.
                    SetMultiWellManualThresholdsForAllSelectedWells(x, y);

                    // The helper's result is rounded to a whole number with AwayFromZero, so a
                    // value of 812.5 reaching Math.Round becomes 813 rather than the banker's 812.
                    // The result is then cast to int and printed with "g7". Values at most 32767
                    // print as plain digits with no exponent. The same formatting is used for
                    // every threshold and bound cell below.
                    famThresholdText = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.FAM], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    vicThresholdText = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.VIC], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCurrentThresholdClusterEventsForAllSelectedWells(false);
                    // Drawn objects are removed and the display rebuilt, then the ZedGraph chart
                    // is forced visible and drawObjectCtrl hidden, so the new thresholds are seen
                    // on the chart.
                    drawObjectCtrl.drawObjectCanvas.removeAllObects();
                    SetDisplay(true, DrawObjectCanvas.IsReactionMap);   // unified manual cluster logic
                    if (chartFAMvsVIC.Visible == false)
                    {
                        chartFAMvsVIC.Visible = true;
                    }
                    if (drawObjectCtrl.Visible == true)
                    {
                        drawObjectCtrl.Visible = false;
                    }

                    // SkipUpdate is held true only while the two radio buttons are flipped, then
                    // restored to its prior value rather than forced to false. Anything that reads
                    // it during the Checked changes sees it set.
                    bool saveSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    if (radioButton1FAMvsVICSelect.Checked)
                    {
                        radioButton1FAMvsVICSelect.Checked = false;
                    }
                    if (!radioButton2FAMvsVICThreshold.Checked)
                    {
                        radioButton2FAMvsVICThreshold.Checked = true;
                    }
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = saveSkipUpdate;

                    // Only in the ThresholdLine selection mode are the cached chart bitmaps
                    // discarded and the chart repainted at once.
                    if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
                    {
                        chartFAMvsVIC.CleanUpChartBitmaps();  // Bitmaps are being refreshed
                        chartFAMvsVIC.Refresh(); 
                    }
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SELECT)
                {
                    string tempString;
                    // The release pixel is converted to chart axis values. These become the up
                    // corner of the newest selected region.
                    QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chartFAMvsVIC, mousePoint, out double xValue, out double yValue);
                    // drawing canvas under the ZedGraph chart
                    if (UseManualClusteringSelection)
                    {
                        if (!drawObjectCtrl.Visible)
                        {
                            drawObjectCtrl.Visible = drawObjectCtrl.drawObjectCanvas.Visible = true;
                            drawObjectCtrl.drawObjectCanvas.Update();
                        }
                        // The location is rebased from chart coordinates to canvas coordinates by
                        // subtracting both offsets. For example, e.X = 300 with
                        // drawObjectCtrl.Left = 40 and canvas Left = 10 gives 250.
                        MouseEventArgs MouseEventArgs_DrawObj = new MouseEventArgs
                            (e.Button, e.Clicks,
                            e.X - drawObjectCtrl.Left - drawObjectCtrl.drawObjectCanvas.Left,
                            e.Y - drawObjectCtrl.Top - drawObjectCtrl.drawObjectCanvas.Top,
                            e.Delta);

                        // define a new MouseEventArgs which has a Location relative to drawObjectCanvas
                        if (!drawObjectCtrl.Visible)
                        {
                            drawObjectCtrl.Visible = drawObjectCtrl.drawObjectCanvas.Visible = true;
                            drawObjectCtrl.Update();
                        }
                        // The canvas gets the original sender with the rebased location. The
                        // control is then hidden again, and the return skips the shared tail. The
                        // text boxes keep their contents and the chart mode is not reset.
                        // SkipChartUpdate is already false on this path.
                        drawObjectCtrl.drawObjectCanvas.UserControl1_MouseUp(sender, MouseEventArgs_DrawObj);

                        // hide drawObjectCtrl
                        drawObjectCtrl.Visible = drawObjectCtrl.drawObjectCanvas.Visible = false;
                        return false;
                    }
                    // Leading regions with no accepted events are dropped while more than one
                    // remains. [A(0), B(0), C(5)] loses A, then B, and stops at [C]. [A(0)] alone
                    // is kept because the count is 1.
                    while (!(SelectedRegionList.Count <= 1) && SelectedRegionList[0].AcceptedEventsValues == 0)
                    {
                        SelectedRegionList.RemoveAt(0);
                    }

                    // The newest region is the last one in the list. The list must be non-empty
                    // here, because an empty list makes the index -1. Storing the up values
                    // completes the press-to-release rectangle.
                    SelectedRegion newestSelectedRegion = SelectedRegionList[SelectedRegionList.Count - 1];
                    newestSelectedRegion.MouseXValueUp = xValue;
                    newestSelectedRegion.MouseYValueUp = yValue;

                    if (SelectedRegionList.Count >= 1)
                    {
                        panelSelectedInfo.Visible = true;
                        panelSelectedInfo.Enabled = true;
                        richTextBoxSelectedInfo.Enabled = true;
                    }

                    double xmin = 0;
                    double xmax = 0;
                    double ymin = 0;
                    double ymax = 0;
                    bool xMinMaxAdjusted = true;
                    bool yMinMaxAdjusted = true;
                    double bScore = 0;
                    string strBscore = "";

                    #region SelectedRegionList.Count == 1
                    // A count of 1 means this is the first region of a series. The info box is
                    // cleared, a header is written, and a row for the whole visible axis range is
                    // added before the dragged region's row.
                    if (SelectedRegionList.Count == 1) // This is the code where a single user mouse selection takes place.
                    {
                        newestSelectedRegion.WidthRejectValues = 0;
                        newestSelectedRegion.QualityRejectValues = 0;
                        newestSelectedRegion.MinAmplitudeRejectValues = 0;
                        newestSelectedRegion.VerticalStreakRejectValues = 0;
                        newestSelectedRegion.FAMPositiveValues = 0;
                        newestSelectedRegion.FAMNegativeValues = 0;
                        newestSelectedRegion.VICPositiveValues = 0;
                        newestSelectedRegion.VICNegativeValues = 0;
                        newestSelectedRegion.PosPosValues = 0;
                        newestSelectedRegion.PosNegValues = 0;
                        newestSelectedRegion.NegPosValues = 0;
                        newestSelectedRegion.NegNegValues = 0;

                        // The full visible axis range is used as the counting bounds for this
                        // summary row.
                        xmin = chartFAMvsVIC.GraphPane.XAxis.Scale.Min;
                        xmax = chartFAMvsVIC.GraphPane.XAxis.Scale.Max;
                        ymin = chartFAMvsVIC.GraphPane.YAxis.Scale.Min;
                        ymax = chartFAMvsVIC.GraphPane.YAxis.Scale.Max;

                        // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5
                        // becomes 2 and 3.5 becomes 4. It throws OverflowException outside the
                        // Int32 range. The rounded value is stored back into the double.
                        xmin = Convert.ToInt32(xmin);
                        xmax = Convert.ToInt32(xmax);
                        ymin = Convert.ToInt32(ymin);
                        ymax = Convert.ToInt32(ymax);

                        // Counts are written into the region's own fields, with true as the last
                        // argument here and false in the region recount below. The out flags
                        // decide whether the threshold cells are filled.
                        newestSelectedRegion.CalculatePositivesAndNegatives(MainForm.QSMainForm, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.FAM], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.VIC], xmin, xmax, ymin, ymax, out xMinMaxAdjusted, out yMinMaxAdjusted, true);

                        // The counts are copied into locals because the same region fields are
                        // zeroed and recomputed for the dragged rectangle further down.
                        int WidthRejectValued = 0;
                        int QualityRejectValued = 0;
                        int FAMPositiveValues = 0;
                        int FAMNegativeValues = 0;
                        int VICPositiveValues = 0;
                        int VICNegativeValues = 0;
                        int PosPosValues = 0;
                        int PosNegValues = 0;
                        int NegPosValues = 0;
                        int NegNegValues = 0;

                        WidthRejectValued = newestSelectedRegion.WidthRejectValues;
                        QualityRejectValued = newestSelectedRegion.QualityRejectValues;
                        FAMPositiveValues = newestSelectedRegion.FAMPositiveValues;
                        FAMNegativeValues = newestSelectedRegion.FAMNegativeValues;
                        VICPositiveValues = newestSelectedRegion.VICPositiveValues;
                        VICNegativeValues = newestSelectedRegion.VICNegativeValues;
                        PosPosValues = newestSelectedRegion.PosPosValues;
                        PosNegValues = newestSelectedRegion.PosNegValues;
                        NegPosValues = newestSelectedRegion.NegPosValues;
                        NegNegValues = newestSelectedRegion.NegNegValues;

                        // The score is computed from the four quadrant counts in the order NegNeg,
                        // NegPos, PosNeg, PosPos. It is narrowed to float before being held as a
                        // double. A NaN result leaves the BScore cell blank, otherwise it is shown
                        // to three significant figures.
                        bScore = (float)QSAlgorithms.CalculateBScore(NegNegValues, NegPosValues, PosNegValues, PosPosValues);
                        if (double.IsNaN(bScore))
                        {
                            strBscore = "";
                        }
                        else
                        {
                            strBscore = DisplayHelper.RoundToSignificantFiguresForDisplay(bScore, 3);
                        }
                        panelSelectedInfo.Visible = true;
                        panelSelectedInfo.Enabled = true;
                        richTextBoxSelectedInfo.Enabled = true;
                        // The text is cleared only in this single-region case. Later regions, with
                        // a count above 1, append rows below the existing table.
                        richTextBoxSelectedInfo.Text = "";

                        // ShowAllTableColumns adds four reject-count headings. The two tabs after
                        // each Ch heading are matched by two tabs after each Ch value in the rows,
                        // so the cells line up under the headings.
                        if (MainForm.QSMainForm.ShowAllTableColumns)
                        {
                            tempString = "FAM+" + "\t" + "FAM-" + "\t" + "FAM Thr" + "\t" + "VIC+" + "\t" + "VIC-" + "\t" + "VIC Thr" + "\t"
                                         + "XMin" + "\t" + "XMax" + "\t" + "YMin" + "\t" + "YMax" + "\t"
                                         + "Ch1+Ch2+" + "\t" + "\t" + "Ch1+Ch2-" + "\t" + "\t" + "Ch1-Ch2+" + "\t" + "\t" + "Ch1-Ch2-" + "\t" + "\t"
                                         + "BScore" + "\t" + "FAMWRj" + "\t" + "FAMQRj" + "\t" + "VICWRj" + "\t" + "VICQRj" + "\n";
                        }
                        else
                        {
                            tempString = "FAM+" + "\t" + "FAM-" + "\t" + "FAM Thr" + "\t" + "VIC+" + "\t" + "VIC-" + "\t" + "VIC Thr" + "\t"
                                         + "XMin" + "\t" + "XMax" + "\t" + "YMin" + "\t" + "YMax" + "\t"
                                         + "Ch1+Ch2+" + "\t" + "\t" + "Ch1+Ch2-" + "\t" + "\t" + "Ch1-Ch2+" + "\t" + "\t" + "Ch1-Ch2-" + "\t" + "\t"
                                         + "BScore" + "\t" + "\n";
                        }

                        richTextBoxSelectedInfo.Text += tempString;

                        // A threshold column is filled only when the count reports that axis as
                        // adjusted. Otherwise famThresholdText/vicThresholdText keep the empty value they started with.
                        if (xMinMaxAdjusted)
                        {
                            famThresholdText = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.FAM], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                        }
                        if (yMinMaxAdjusted)
                        {
                            vicThresholdText = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.VIC], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                        }

                        // Cells follow the header order: FAM counts and threshold, VIC counts and
                        // threshold, the four bounds, the four quadrant counts and BScore. With
                        // ShowAllTableColumns, the reject counts follow.
                        if (MainForm.QSMainForm.ShowAllTableColumns)
                        {
                            tempString = FAMPositiveValues.ToString() + "\t" + FAMNegativeValues.ToString() + "\t" + famThresholdText + "\t" + VICPositiveValues.ToString() + "\t" + VICNegativeValues.ToString() + "\t" + vicThresholdText + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + PosPosValues.ToString() + "\t" + "\t" + PosNegValues.ToString() + "\t" + "\t" + NegPosValues.ToString() + "\t" + "\t" + NegNegValues.ToString() + "\t" + "\t" + strBscore + "\t" + WidthRejectValued.ToString() + "\t" + QualityRejectValued.ToString() + "\t" + WidthRejectValued.ToString() + "\t" + QualityRejectValued.ToString() + "\n";
                        }
                        else
                        {
                            tempString = FAMPositiveValues.ToString() + "\t" + FAMNegativeValues.ToString() + "\t" + famThresholdText + "\t" + VICPositiveValues.ToString() + "\t" + VICNegativeValues.ToString() + "\t" + vicThresholdText + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + PosPosValues.ToString() + "\t" + "\t" + PosNegValues.ToString() + "\t" + "\t" + NegPosValues.ToString() + "\t" + "\t" + NegNegValues.ToString() + "\t" + "\t" + strBscore + "\t" + "\n";
                        }

                        richTextBoxSelectedInfo.Text += tempString;
                    }
                    #endregion

                    // Min and max of the press and release corners make the rectangle independent
                    // of drag direction. A press at x = 500 and release at x = 120 gives xmin 120
                    // and xmax 500. The bounds are then rounded with Convert.ToInt32 as above.
                    xmin = Math.Min(newestSelectedRegion.MouseXValueDown, newestSelectedRegion.MouseXValueUp);
                    xmax = Math.Max(newestSelectedRegion.MouseXValueDown, newestSelectedRegion.MouseXValueUp);
                    ymin = Math.Min(newestSelectedRegion.MouseYValueDown, newestSelectedRegion.MouseYValueUp);
                    ymax = Math.Max(newestSelectedRegion.MouseYValueDown, newestSelectedRegion.MouseYValueUp);

                    xmin = Convert.ToInt32(xmin);
                    xmax = Convert.ToInt32(xmax);
                    ymin = Convert.ToInt32(ymin);
                    ymax = Convert.ToInt32(ymax);

                    // The region's counts are zeroed again before the recount, overwriting the
                    // whole-view counts from the single-region block.
                    newestSelectedRegion.WidthRejectValues = 0;
                    newestSelectedRegion.QualityRejectValues = 0;
                    newestSelectedRegion.MinAmplitudeRejectValues = 0;
                    newestSelectedRegion.VerticalStreakRejectValues = 0;

                    newestSelectedRegion.FAMPositiveValues = 0;
                    newestSelectedRegion.FAMNegativeValues = 0;
                    newestSelectedRegion.VICPositiveValues = 0;
                    newestSelectedRegion.VICNegativeValues = 0;

                    newestSelectedRegion.PosPosValues = 0;
                    newestSelectedRegion.PosNegValues = 0;
                    newestSelectedRegion.NegPosValues = 0;
                    newestSelectedRegion.NegNegValues = 0;

                    // This recount covers only the dragged rectangle. Its out flags replace those
                    // from the whole-view count.
                    newestSelectedRegion.CalculatePositivesAndNegatives(MainForm.QSMainForm, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.FAM], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.VIC], xmin, xmax, ymin, ymax, out xMinMaxAdjusted, out yMinMaxAdjusted, false);

                    bScore = (float)QSAlgorithms.CalculateBScore(newestSelectedRegion.NegNegValues, newestSelectedRegion.NegPosValues, newestSelectedRegion.PosNegValues, newestSelectedRegion.PosPosValues);
                    if (double.IsNaN(bScore))
                    {
                        strBscore = "";
                    }
                    else
                    {
                        strBscore = DisplayHelper.RoundToSignificantFiguresForDisplay(bScore, 3);
                    }

                    // Unlike the first block, the texts are blanked explicitly when not adjusted.
                    // This row's values, not the whole-view row's, therefore reach the threshold
                    // text boxes.
                    if (xMinMaxAdjusted)
                    {
                        famThresholdText = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.FAM], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                    else
                    {
                        famThresholdText = "";
                    }

                    if (yMinMaxAdjusted)
                    {
                        vicThresholdText = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[(int)QSEnums.DYE.VIC], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                    else
                    {
                        vicThresholdText = "";
                    }

                    if (MainForm.QSMainForm.ShowAllTableColumns)
                    {
                        tempString = newestSelectedRegion.FAMPositiveValues.ToString() + "\t" + newestSelectedRegion.FAMNegativeValues.ToString() + "\t" + famThresholdText + "\t" + newestSelectedRegion.VICPositiveValues.ToString() + "\t" + newestSelectedRegion.VICNegativeValues.ToString() + "\t" + vicThresholdText + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + newestSelectedRegion.PosPosValues.ToString() + "\t" + "\t" + newestSelectedRegion.PosNegValues.ToString() + "\t" + "\t" + newestSelectedRegion.NegPosValues.ToString() + "\t" + "\t" + newestSelectedRegion.NegNegValues.ToString() + "\t" + "\t" + strBscore + "\t" + newestSelectedRegion.WidthRejectValues.ToString() + "\t" + newestSelectedRegion.QualityRejectValues.ToString() + "\t" + newestSelectedRegion.WidthRejectValues.ToString() + "\t" + newestSelectedRegion.QualityRejectValues.ToString() + "\n";
                    }
                    else
                    {
                        tempString = newestSelectedRegion.FAMPositiveValues.ToString() + "\t" + newestSelectedRegion.FAMNegativeValues.ToString() + "\t" + famThresholdText + "\t" + newestSelectedRegion.VICPositiveValues.ToString() + "\t" + newestSelectedRegion.VICNegativeValues.ToString() + "\t" + vicThresholdText + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(xmax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymin, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + ((int)Math.Round(MathHelper.RoundToSignificantFigures(ymax, 5), MidpointRounding.AwayFromZero)).ToString("g7") + "\t" + newestSelectedRegion.PosPosValues.ToString() + "\t" + "\t" + newestSelectedRegion.PosNegValues.ToString() + "\t" + "\t" + newestSelectedRegion.NegPosValues.ToString() + "\t" + "\t" + newestSelectedRegion.NegNegValues.ToString() + "\t" + "\t" + strBscore + "\t" + "\n";
                    }

                    // One row is appended for every completed selection, so the box builds up a
                    // table over successive drags.
                    richTextBoxSelectedInfo.Text += tempString;
                    // Focus goes to the info box and the caret moves to the end of the text, where
                    // the newest row is.
                    richTextBoxSelectedInfo.Focus();
                    //put the cursor to the end of file contents
                    richTextBoxSelectedInfo.SelectionStart = richTextBoxSelectedInfo.Text.Length;
                }
            }
            // This shared tail runs after both modes and when SkipChartUpdate was set. It does not
            // run after the early returns above.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;

            // Unlike the threshold branch, this change is made without SkipUpdate being held true.
            if (!radioButton2FAMvsVICThreshold.Checked)
            {
                radioButton2FAMvsVICThreshold.Checked = true;
            }

            // Each release that reaches this line switches the chart back to SET_THRESHOLD. The
            // next press and release are handled in threshold mode unless the mode is changed
            // first.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartFAMvsVIC, MainForm.ChartSelectMode.SET_THRESHOLD);
            // The text boxes get famThresholdText/vicThresholdText as last assigned. In select mode these are the
            // dragged-region values, possibly empty.
            textBoxFAMThreshold.Text = famThresholdText;
            textBoxVICThreshold.Text = vicThresholdText;
            return false;
        }

        private void chartFAMvsVIC_MouseClick(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Gets a Bitmap representation of the ZedGraphControl at its current size and aspect ratio.
        /// </summary>
        /// <param name="width">Desired width of the resulting image.</param>
        /// <param name="height">Desired height of the resulting image.</param>
        /// <param name="targetDPI">
        /// Desired resolution for the resulting image, specified as dots per inch.
        /// This value will be used to adjust the scale font sizes and other scale units to the
        /// appropriate size to match the appearance that would be seen if the image were displayed
        /// on-screen.
        /// </param>
        /// <param name="fontSpec">
        /// A FontSpec whose various properties will be definable to provide control over how the font 
        /// is scaled to the resulting image
        /// </param>
        /// <returns>Bitmap object with the requested characteristics</returns>
        internal System.Drawing.Bitmap GetImage(int width, int height, float targetDPI, FontSpec fontSpec)
        {
            // This delegates entirely to the ZedGraph control, so the bitmap holds only the chart
            // itself and not the info panel or drawing canvas.
            return chartFAMvsVIC.GetImage(width, height, targetDPI, fontSpec);
        }
        #endregion
    }
    #endregion  // Class FAMvsVICZedChartCtrl
}
