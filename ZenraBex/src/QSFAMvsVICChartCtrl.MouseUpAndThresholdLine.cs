/*
 * Handles the release of a mouse press on the FAM vs VIC scatter chart, and redraws that chart's
 * threshold lines. On release, the chart select mode decides the path. In drag mode the FAM and
 * VIC thresholds move to the release point. In select mode with manual clustering, the release is
 * forwarded to the draw-object canvas. Otherwise the latest SelectedRegion is completed and its
 * counts are written as tab-separated rows into richTextBoxSelectedInfo. UpdateThresholdLine
 * rebuilds one channel's two-point series from the shared Threshold array, as a horizontal FAM
 * line or a vertical VIC line, and colors it as manual or auto. State shared with other code
 * includes QSMouseDown, SkipChartUpdate, SelectedRegionList and the autoThresholding and Threshold
 * arrays on the charts form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSFAMvsVICChartCtrl : UserControl
    {
        #region MouseEvents

        /// <summary>
        /// Work beyond hiding the cursor happens only when QSMouseDown is true. The flag is cleared
        /// on that path, so a second release without a new press takes the short early-return
        /// branch.
        /// </summary>
        private void chartFAMvsVIC_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared on every release, before either return, so the scrollbar selection never
            // outlives the button press.
            ScrollbarSelected = false;
            // A release with no recorded press only hides the cursor and restores the zoom-out
            // buttons. It leaves SkipChartUpdate as it was, because the reset at the end of the
            // method is not reached.
            if (QSMouseDown == false)
            {
                QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                return;
            }
            // Cleared before any chart work, so a later early return inside this method still
            // leaves the press consumed.
            QSMouseDown = false;
            QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
            // The wait cursor is not set back anywhere in this method; the existing note covers
            // the debugger case.
            Cursor.Current = Cursors.WaitCursor;
            GC.Collect();    //**If running debug mode need to type in Cursor.Current = Cursors.Default; in the Immediate Window to get back to default cursor

            // When SkipChartUpdate is true, the whole drag/select work is skipped for this one
            // release. The assignment at the end of the method sets it false again, so only one
            // release is skipped.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate == false)
            {
                Point pos;
                double tempMouseX, tempMouseY;
                pos = new Point(e.X, e.Y);

                // Drag mode moves the thresholds to the release point instead of selecting a
                // region.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.DRAG)
                {

                    //Do not allow to adjust thresholds if single select mode is on for both FAM and VIC and more than the 1 well is selected
                    if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] == true)
                        && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                    {
                        // Returning here also skips the zoom-out button restore and the
                        // SkipChartUpdate reset at the end of the method.
                        MessageBox.Show("Both FAM and VIC single select mode must be off to use the\ncursors to adjust the positive and negative regions.", "Adjust FAM and VIC Threshold");
                        return;
                    }

                    // The selection is reset before the thresholds change. Both channels are then
                    // marked as not auto-thresholded, since the user is now setting them by hand.
                    ResetSelectedRegion();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false;

                    double famThreshold = 0, vicThreshold = 0;

                    // The release position and the number of amplitude points go in, and the new
                    // FAM and VIC thresholds come back through the ref arguments. The zeros above
                    // are required because C# needs ref arguments to be definitely assigned before
                    // the call.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateTargetThresholdFAMvsVICChart(chartFAMvsVIC,"seriesFAMThreshold", ref famThreshold, 
                        "seriesVICThreshold", ref vicThreshold, pos, chartFAMvsVIC.Series["seriesAmplitude"].Points.Count);

                    // Passes the new pair of thresholds on, so the rest of the FAM vs VIC display
                    // can follow the change.
                    UpdateFAMVSVICWhenThresholdHasChanged(famThreshold, vicThreshold);
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SELECT)
                {
                    // Converts the release pixel into axis values. These become the closing corner
                    // of the region, or are ignored when manual clustering takes over below.
                    QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chartFAMvsVIC, pos, out tempMouseX, out tempMouseY);
                    // Manual clustering hands the release to the drawing canvas and skips all
                    // region statistics.
                    if (UseManualClusteringSelection == true)
                    {
                        //Draw Object
                        if (drawObjectCtrl.Visible == false)
                        {
                            // The canvas is made visible so it can take the forwarded event.
                            drawObjectCtrl.Visible = true;
                            drawObjectCtrl.drawObjectCanvas.Visible = true;
                            drawObjectCtrl.drawObjectCanvas.Update();
                        }

                        // The forwarded event carries the pointer position translated into
                        // canvas coordinates.
                        MouseEventArgs mouseArgs = new MouseEventArgs(e.Button, e.Clicks, e.X - drawObjectCtrl.Left - drawObjectCtrl.drawObjectCanvas.Left, e.Y - drawObjectCtrl.Top - drawObjectCtrl.drawObjectCanvas.Top, e.Delta);

                        if (drawObjectCtrl.Visible == false)
                        {
                            drawObjectCtrl.Visible = true;
                            drawObjectCtrl.drawObjectCanvas.Visible = true;
                            drawObjectCtrl.Update();
                        }

                        // The canvas gets coordinates relative to itself. For example, with e.X
                        // 300, drawObjectCtrl.Left 20 and canvas Left 5, the forwarded X is 275.
                        drawObjectCtrl.drawObjectCanvas.UserControl1_MouseUp(sender, mouseArgs);

                        // The canvas is hidden again straight after handling the release.
                        drawObjectCtrl.drawObjectCanvas.Visible = false;
                        drawObjectCtrl.Visible = false;

                        // Like the threshold message above, this return skips the zoom-out restore
                        // and the SkipChartUpdate reset.
                        return;

                    }

                    //remove the temporarily selection region if new region is added.
                    while ((SelectedRegionList.Count > 1) && (SelectedRegionList[0].AcceptedEventsValues == 0))
                    {
                        // Leading regions with no accepted events are dropped while more than one
                        // region remains, so the last index stays valid. For example, counts [0,
                        // 5, 0] lose only the first region; the loop stops at the 5.
                        SelectedRegionList.RemoveAt(0);
                    }

                    // The newest region is the one this press made. Its up corner is set here, and
                    // its down corner is read further below.
                    SelectedRegion thisRegion = SelectedRegionList[SelectedRegionList.Count - 1];
                    thisRegion.MouseXValueUp = tempMouseX;
                    thisRegion.MouseYValueUp = tempMouseY;

                    if (SelectedRegionList.Count >= 1)
                    {
                        panelSelectedInfo.Visible = true;
                        panelSelectedInfo.Enabled = true;
                        richTextBoxSelectedInfo.Enabled = true;
                    }

                    // Defaults for the outputs. The threshold cells stay empty unless the matching
                    // ignoreThreshold flag comes back true.
                    double minX = 0, maxX = 0, minY = 0, maxY = 0;
                    bool ignoreThresholdFAM = true, ignoreThresholdVIC = true;
                    string thresholdValueFAM = "", thresholdValueVIC = "", bScore="";
                    double bScoreVal = 0;
                    

                    string dataOutput;

                    // With only one region, a header and a row for the whole visible axis range
                    // are written first. The selected region's row then follows beneath them.
                    if (SelectedRegionList.Count == 1)
                    {
                        //reset selected region statistics so when user clicks on chart they have default values
                        thisRegion.WidthRejectValues = 0;
                        thisRegion.QualityRejectValues = 0;
                        thisRegion.MinAmplitudeRejectValues = 0;
                        thisRegion.VerticalStreakRejectValues = 0;
                        thisRegion.FAMPositiveValues = 0;
                        thisRegion.FAMNegativeValues = 0;
                        thisRegion.VICPositiveValues = 0;
                        thisRegion.VICNegativeValues = 0;
                        thisRegion.PosPosValues = 0;
                        thisRegion.PosNegValues = 0;
                        thisRegion.NegPosValues = 0;
                        thisRegion.NegNegValues = 0;

                        // The current axis limits serve as the region bounds, so this row counts
                        // everything in view.
                        minX = chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum;
                        maxX = chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum;
                        minY = chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum;
                        maxY = chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum;

                        // Convert.ToInt32 rounds to the nearest integer, with ties going to the
                        // even one: 10.7 becomes 11 and 2.5 becomes 2. The variables stay double
                        // but hold whole numbers.
                        minX = Convert.ToInt32(minX);
                        maxX = Convert.ToInt32(maxX);
                        minY = Convert.ToInt32(minY);
                        maxY = Convert.ToInt32(maxY);

                        //get the counts and positive and negative thresholds
                        thisRegion.CalculatePositivesAndNegatives(MainForm.QSMainForm, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1],
                                                        minX, maxX, minY, maxY, out ignoreThresholdFAM, out ignoreThresholdVIC, true);

                        // The region's counts are copied into locals right after the full-view
                        // calculation, because the same region object is reset and recalculated
                        // for the selection below.
                        int widthR = 0, qualityR = 0,
                        ch1PosCnt = 0, ch1NegCnt = 0, ch2PosCnt = 0, ch2NegCnt = 0,
                        ch1Pos_ch2Pos = 0, ch1Pos_ch2Neg = 0, ch1Neg_ch2Pos = 0, ch1Neg_ch2Neg = 0;

                        widthR = thisRegion.WidthRejectValues;
                        qualityR = thisRegion.QualityRejectValues;
                        ch1PosCnt = thisRegion.FAMPositiveValues;
                        ch1NegCnt = thisRegion.FAMNegativeValues;
                        ch2PosCnt = thisRegion.VICPositiveValues;
                        ch2NegCnt = thisRegion.VICNegativeValues;
                        ch1Pos_ch2Pos = thisRegion.PosPosValues;
                        ch1Pos_ch2Neg = thisRegion.PosNegValues;
                        ch1Neg_ch2Pos = thisRegion.NegPosValues;
                        ch1Neg_ch2Neg = thisRegion.NegNegValues;
                        // The four quadrant counts go in the order NegNeg, NegPos, PosNeg, PosPos.
                        // The result is narrowed to float before being stored as a double. A NaN
                        // result leaves the BScore cell empty.
                        bScoreVal = (float)QSAlgorithms.CalculateBScore(ch1Neg_ch2Neg, ch1Neg_ch2Pos, ch1Pos_ch2Neg, ch1Pos_ch2Pos);
                        if (double.IsNaN(bScoreVal)) bScore = "";
                        else bScore = DisplayHelper.RoundToSignificantFiguresForDisplay(bScoreVal, 3);


                        // Makes sure the info panel and its text box can show the output being
                        // built.
                        panelSelectedInfo.Visible = true;
                        panelSelectedInfo.Enabled = true;
                        richTextBoxSelectedInfo.Enabled = true;

                        //outputting to the intstrument data lower panel
                        richTextBoxSelectedInfo.Text = "";

                       
                        // The column set depends on the user's show-all-columns choice, and each
                        // data row below must keep the same order. The quadrant columns use a
                        // double tab so their wider headers stay aligned.
                        if (MainForm.QSMainForm.ShowAllTableColumns)
                        {
                            dataOutput =
                            "FAM+" + "\t" +
                            "FAM-" + "\t" +
                            "FAM Thr" + "\t" +
                            "VIC+" + "\t" +
                            "VIC-" + "\t" +
                            "VIC Thr" + "\t" +
                            "XMin" + "\t" +
                            "XMax" + "\t" +
                            "YMin" + "\t" +
                            "YMax" + "\t" +
                            "Ch1+Ch2+" + "\t\t" +
                            "Ch1+Ch2-" + "\t\t" +
                            "Ch1-Ch2+" + "\t\t" +
                            "Ch1-Ch2-" + "\t\t" +
                            "BScore" + "\t" +
                            "FAMWRj" + "\t" +

                            "FAMQRj" + "\t" +
                            "VICWRj" + "\t" +
                            "VICQRj" + "\n";
                        }
                        else
                        {
                            dataOutput =
                            "FAM+" + "\t" +
                            "FAM-" + "\t" +
                            "FAM Thr" + "\t" +
                            "VIC+" + "\t" +
                            "VIC-" + "\t" +
                            "VIC Thr" + "\t" +
                            "XMin" + "\t" +
                            "XMax" + "\t" +
                            "YMin" + "\t" +
                            "YMax" + "\t" +
                            "Ch1+Ch2+" + "\t\t" +
                            "Ch1+Ch2-" + "\t\t" +
                            "Ch1-Ch2+" + "\t\t" +
                            "Ch1-Ch2-" + "\t\t" +
                            "BScore" + "\t\n";
                        }

                        // The text box was emptied just above, so the header becomes the first
                        // line.
                        richTextBoxSelectedInfo.Text += dataOutput;

                        // The threshold is rounded to five significant figures, then to an integer
                        // away from zero (4321.5 becomes 4322). The "g7" format keeps integers of
                        // up to seven digits plain; 12345678 would print as 1.234568e+07.
                        if (ignoreThresholdFAM) thresholdValueFAM = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                        if (ignoreThresholdVIC) thresholdValueVIC = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");

                        // append to string output depending on if the "Show all table columns" choice has been made
                        if (MainForm.QSMainForm.ShowAllTableColumns)
                        {
                            // The long row matches the seventeen-plus-rejects header built for
                            // show-all-columns mode.
                            dataOutput = ch1PosCnt + "\t" +
                                ch1NegCnt + "\t" +
                                thresholdValueFAM + "\t" +
                                ch2PosCnt + "\t" +
                                ch2NegCnt + "\t" +
                                thresholdValueVIC + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(minX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(minY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                ch1Pos_ch2Pos + "\t\t" +
                                ch1Pos_ch2Neg + "\t\t" +
                                ch1Neg_ch2Pos + "\t\t" +
                                ch1Neg_ch2Neg + "\t\t" +
                                bScore + "\t" +
                                widthR + "\t" +
                                qualityR + "\t" +
                                widthR + "\t" +
                                qualityR + "\n";
                        }
                        else
                        {
                            // The short row ends in a tab and a newline, like its header, so the
                            // columns line up.
                            dataOutput = ch1PosCnt + "\t" +
                                ch1NegCnt + "\t" +
                                thresholdValueFAM + "\t" +
                                ch2PosCnt + "\t" +
                                ch2NegCnt + "\t" +
                                thresholdValueVIC + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(minX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(minY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                ch1Pos_ch2Pos + "\t\t" +
                                ch1Pos_ch2Neg + "\t\t" +
                                ch1Neg_ch2Pos + "\t\t" +
                                ch1Neg_ch2Neg + "\t\t" +
                                bScore + "\t\n";
                        }
                        // This full-view row sits between the header and the selection row
                        // appended further down.
                        richTextBoxSelectedInfo.Text += dataOutput;

                    }

                    //calculate statistics based on selected period
                    minX = Math.Min(thisRegion.MouseXValueDown, thisRegion.MouseXValueUp);
                    // Min and max make the drag direction irrelevant. Pressing at x 800 and
                    // releasing at x 200 gives minX 200 and maxX 800.
                    maxX = Math.Max(thisRegion.MouseXValueDown, thisRegion.MouseXValueUp);
                    minY = Math.Min(thisRegion.MouseYValueDown, thisRegion.MouseYValueUp);
                    maxY = Math.Max(thisRegion.MouseYValueDown, thisRegion.MouseYValueUp);

                    // Rounds the selection bounds to integers, just as the full-view bounds were
                    // rounded.
                    minX = Convert.ToInt32(minX);
                    maxX = Convert.ToInt32(maxX);
                    minY = Convert.ToInt32(minY);
                    maxY = Convert.ToInt32(maxY);

                    //reset selected region statistics so when user clicks on chart they have default values
                    thisRegion.WidthRejectValues = 0;
                    // The counters are zeroed again before the selection is calculated, as was
                    // done for the full-view pass.
                    thisRegion.QualityRejectValues = 0;
                    thisRegion.MinAmplitudeRejectValues = 0;
                    thisRegion.VerticalStreakRejectValues = 0;
                    thisRegion.FAMPositiveValues = 0;
                    thisRegion.FAMNegativeValues = 0;
                    thisRegion.VICPositiveValues = 0;
                    thisRegion.VICNegativeValues = 0;
                    thisRegion.PosPosValues = 0;
                    thisRegion.PosNegValues = 0;
                    thisRegion.NegPosValues = 0;
                    thisRegion.NegNegValues = 0;

                    //get the counts and positive and negative thresholds
                    thisRegion.CalculatePositivesAndNegatives(MainForm.QSMainForm, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1],
                                                    minX, maxX, minY, maxY, out ignoreThresholdFAM, out ignoreThresholdVIC, false);

                    // Same BScore rule as the full-view row, but it reads the recalculated region
                    // properties directly.
                    bScoreVal = (float)QSAlgorithms.CalculateBScore(thisRegion.NegNegValues, thisRegion.NegPosValues, thisRegion.PosNegValues, thisRegion.PosPosValues);
                    if (double.IsNaN(bScoreVal)) bScore = "";
                    else bScore = DisplayHelper.RoundToSignificantFiguresForDisplay(bScoreVal, 3);

                    // Unlike the full-view pass, the cell is emptied explicitly when the flag is
                    // false, so an earlier value cannot carry into this row.
                    if (ignoreThresholdFAM) thresholdValueFAM = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    else thresholdValueFAM = "";

                    if (ignoreThresholdVIC) thresholdValueVIC = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    else thresholdValueVIC = "";

                    // The text box is not cleared on this path. When more than one region exists,
                    // each release adds one more row under the earlier output.
                    if (MainForm.QSMainForm.ShowAllTableColumns)
                    {
                        dataOutput = thisRegion.FAMPositiveValues + "\t" +
                                             thisRegion.FAMNegativeValues + "\t" +
                                             thresholdValueFAM + "\t" +
                                             thisRegion.VICPositiveValues + "\t" +
                                             thisRegion.VICNegativeValues + "\t" +
                                             thresholdValueVIC + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(minX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(minY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             thisRegion.PosPosValues + "\t\t" +
                                             thisRegion.PosNegValues + "\t\t" +
                                             thisRegion.NegPosValues + "\t\t" +
                                             thisRegion.NegNegValues + "\t\t" +
                                             bScore + "\t" +
                                             thisRegion.WidthRejectValues + "\t" +
                                             thisRegion.QualityRejectValues + "\t" +
                                             thisRegion.WidthRejectValues + "\t" +
                                             thisRegion.QualityRejectValues + "\n";
                    }
                    else
                    {
                        // The short form of the selection row, using the same column order as the
                        // short header.
                        dataOutput = thisRegion.FAMPositiveValues + "\t" +
                                             thisRegion.FAMNegativeValues + "\t" +
                                             thresholdValueFAM + "\t" +
                                             thisRegion.VICPositiveValues + "\t" +
                                             thisRegion.VICNegativeValues + "\t" +
                                             thresholdValueVIC + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(minX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxX, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(minY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             (((int)Math.Round(MathHelper.RoundToSignificantFigures(maxY, 5), MidpointRounding.AwayFromZero)).ToString("g7")) + "\t" +
                                             thisRegion.PosPosValues + "\t\t" +
                                             thisRegion.PosNegValues + "\t\t" +
                                             thisRegion.NegPosValues + "\t\t" +
                                             thisRegion.NegNegValues + "\t\t" +
                                             bScore + "\t\n";
                    }
                    // This appends the selection row, making it the last line of the output.
                    richTextBoxSelectedInfo.Text += dataOutput;

                    // Focusing the box and putting the caret after the last character brings the
                    // newest row into view.
                    richTextBoxSelectedInfo.Focus();
                    richTextBoxSelectedInfo.SelectionStart = richTextBoxSelectedInfo.Text.Length;
                }
            }
            // Reached after the drag and select paths and after a skipped update, but not after
            // any of the early returns above.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
        }

        #endregion

        /// <summary>
        /// Titles are resized only at run time; in the designer this handler does nothing.
        /// </summary>
        private void chartFAMvsVIC_SizeChanged(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                // Titles are laid out again to fit the chart's new size.
                QSAnalyzeCharts.AdjustChartTitles(chartFAMvsVIC);
            }
        }

        #region Threshold

        /// <summary>
        /// Only raises the FAM flag, index 0. The new value is read elsewhere from the shared
        /// ThresholdChanged array.
        /// </summary>
        private void textBoxFAMvsVICFAMThreshold_TextChanged(object sender, EventArgs e)
        {
            QSAnalyzeCharts.ThresholdChanged[0] = true;
        }

        /// <summary>
        /// Only raises the VIC flag, index 1, of the same array.
        /// </summary>
        private void textBoxFAMvsVICVICThreshold_TextChanged(object sender, EventArgs e)
        {
            QSAnalyzeCharts.ThresholdChanged[1] = true;
        }

        /// <summary>
        /// Channel 0 draws FAM as a horizontal line at y = Threshold[0] across the X axis. Channel
        /// 1 draws VIC as a vertical line at x = Threshold[1] across the Y axis. Only point 1
        /// carries a visible label.
        /// </summary>
        public void UpdateThresholdLine(int channel)
        {
            string thresholdSeriesName = "seriesThreshold";
            
            if (channel == 0)
            {
                thresholdSeriesName = "seriesFAMThreshold";

                // The old points are removed first, so the series always holds exactly two points
                // before Points[0] and Points[1] are used below.
                QSAnalyzeCharts.ClearPointsQuick(chartFAMvsVIC.Series[thresholdSeriesName].Points);
                chartFAMvsVIC.Series[thresholdSeriesName].Points.AddXY(chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);
                chartFAMvsVIC.Series[thresholdSeriesName].Points.AddXY(chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum - 0.0001, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);

                // The label shows the threshold with the same five-figure integer rounding used in
                // the info rows.
                chartFAMvsVIC.Series[thresholdSeriesName].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero)).ToString("g7");
            }
            else if (channel == 1)
            {
                thresholdSeriesName = "seriesVICThreshold";

                QSAnalyzeCharts.ClearPointsQuick(chartFAMvsVIC.Series[thresholdSeriesName].Points);
                // The X and Y roles are swapped compared with FAM, which makes the VIC line
                // vertical.
                chartFAMvsVIC.Series["seriesVICThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum);
                chartFAMvsVIC.Series["seriesVICThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum - 0.0001);

                chartFAMvsVIC.Series["seriesVICThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero)).ToString("g7");

                // The VIC label may overlap markers and stays shown when crowded. It may shift
                // left, right or downward, but not upward.
                chartFAMvsVIC.Series["seriesVICThreshold"].SmartLabelStyle.IsMarkerOverlappingAllowed = true;
                chartFAMvsVIC.Series["seriesVICThreshold"].SmartLabelStyle.IsOverlappedHidden = false;
                chartFAMvsVIC.Series["seriesVICThreshold"].SmartLabelStyle.MovingDirection = LabelAlignmentStyles.Right | LabelAlignmentStyles.Left | LabelAlignmentStyles.BottomLeft | LabelAlignmentStyles.BottomRight;
            }

            //Hide the label of the starting point
            chartFAMvsVIC.Series[thresholdSeriesName].Points[0].LabelForeColor = Color.Transparent;
            // Point 0 is only the line's start and shows no label.
            chartFAMvsVIC.Series[thresholdSeriesName].Points[0].IsValueShownAsLabel = false;

            // The label font grows with scaleRatioY. A ratio of 1.5 gives 9.75 × 1.5 = 14.625 pt
            // bold. A new Font object is made on each call.
            chartFAMvsVIC.Series[thresholdSeriesName].Points[1].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F * MainForm.scaleRatioY, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartFAMvsVIC.Series[thresholdSeriesName].Points[1].LabelForeColor = Color.Black;

            //change the threshold line color to the manual threshold color when user manually set the threshold
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdMatch(channel) && (DrawObjectCanvas.IsThreshold)) 
            {
                // This branch runs when DoAllThresholdMatch(channel) and
                // DrawObjectCanvas.IsThreshold are both true. The line stays drawn, and its color
                // tells a manual threshold from an auto one.
                chartFAMvsVIC.Series[thresholdSeriesName].Enabled = true;

                // With several wells selected, the shared threshold is checked against the
                // per-well auto thresholds on the single-channel amplitude chart: the FAM chart
                // for channel 0, the VIC chart for channel 1.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    QSChart qsChart = null;

                    if (channel == 0)
                    {
                        qsChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                    }
                    else if(channel == 1)
                    {
                        qsChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                    }

                    // Any mismatch with the auto per-well thresholds marks the line as manual.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchAutoPerWellThreshold(qsChart, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]) == false)
                    {
                        chartFAMvsVIC.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        chartFAMvsVIC.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0
                    && ((int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.Threshold[channel], 5), MidpointRounding.AwayFromZero) != (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero)))
                {
                    // With one well selected, both values are rounded to five significant figures
                    // and then to integers before being compared. A well value of 1500.4 against a
                    // chart value of 1500.2 both give 1500, so the line is auto-colored; 1500.6
                    // gives 1501, so it is manual. With no wells selected, the auto color is used.
                    chartFAMvsVIC.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                }
                else
                {
                    chartFAMvsVIC.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                }
            }
            else
            {
                // The series stays enabled, but it is collapsed to a 0.0001-wide segment at the
                // lower-left axis corner with transparent labels, so in effect nothing is drawn.
                chartFAMvsVIC.Series[thresholdSeriesName].Enabled = true;

                //reset the points to the minimum x and y values for the chart
                chartFAMvsVIC.Series[thresholdSeriesName].Points.Clear();
                // The two points are placed 0.0001 apart on the X axis at the Y minimum, so the
                // series still holds the two points that other code indexes.
                chartFAMvsVIC.Series[thresholdSeriesName].Points.AddXY(chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum, chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum);
                chartFAMvsVIC.Series[thresholdSeriesName].Points.AddXY(chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum + 0.0001, chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum);

                //By default, labels are not shown for thresholds and label color is transparent.
                chartFAMvsVIC.Series[thresholdSeriesName].Points[0].LabelForeColor = Color.Transparent;
                // Both labels are made transparent and the line is set to black while it is
                // collapsed.
                chartFAMvsVIC.Series[thresholdSeriesName].Points[1].LabelForeColor = Color.Transparent;
                chartFAMvsVIC.Series[thresholdSeriesName].Color = Color.Black;

                if (channel == 0)
                {
                    // The FAM text box is emptied together with its collapsed line.
                    textBoxFAMThreshold.Text = "";
                }
                else if (channel == 1)
                {
                    // The VIC text box is emptied the same way for channel 1.
                    textBoxVICThreshold.Text = "";
                }
            }
        }

        #endregion
    }
}
