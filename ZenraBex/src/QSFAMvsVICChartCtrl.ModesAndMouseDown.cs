/*
 * Switches the FAM-versus-VIC scatter chart between select, threshold and zoom modes, and routes
 * mouse input to the threshold cursor or to a drawing overlay used for manual clustering.
 * FAMvsVIC_Click makes this chart the active analyze chart. When several wells are selected with
 * single-well thresholding on and changes are allowed, it first copies the on-screen thresholds
 * for channel 0 and then channel 1 into the shared threshold arrays and pushes them to every
 * selected well. SetDisplay builds the drawing overlay when needed, and MouseDown records whether
 * a press landed inside the plot before forwarding it to MouseMove. Nearly all shared state lives
 * on the MainForm.QSMainForm singleton and its chart and table controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace ZenraBex
{
    public partial class QSFAMvsVICChartCtrl : UserControl
    {
        /// <summary>
        /// Makes FAM versus VIC the active analyze chart; with AllowThresholdModification true and
        /// single-well thresholding in effect for several wells, the GUI thresholds are applied to
        /// all selected wells before the chart is shown.
        /// </summary>
        public void FAMvsVIC_Click(bool AllowThresholdModification = false)
        {
            // Passed to ChartSelectedData near the end; it becomes true only after the multi-well
            // branch has run.
            bool RedrawRequired = false;
            ResetSelectedRegion();
            // The threshold push runs only when more than one well is selected and either channel
            // (index 0 or 1) has single-well thresholding on; in every other case the threshold
            // radio button is simply enabled.
            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1) && (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] || MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1]))
            {
                // No dialog is shown; the answer comes from the parameter, so true maps to Yes and
                // false to No.
                DialogResult applyToAll = ((AllowThresholdModification) ? DialogResult.Yes : DialogResult.No);
                if (applyToAll == DialogResult.Yes)
                {
                    // The chained assignment clears the single-well thresholding flags for both
                    // channels in one statement, and the next line does the same for auto
                    // thresholding.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] = (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] = false);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false);
                    radioButton2FAMvsVICThreshold.Enabled = true;
                    // Hides the charts form and all its alternative chart panels while thresholds
                    // are rewritten; the form is made visible again at the end of this method.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false))))));
                    // Docks both this control and its host panel to fill before they are hidden
                    // and brought to the front.
                    Dock = (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Dock = DockStyle.Fill);
                    Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.BringToFront();
                    // Per-well and auto threshold check boxes on both channel charts are cleared,
                    // each one only when it is currently checked.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = false;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = false;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = false;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = false;
                    }
                    double CHThreshold;
                    double CHThresholdConfidence;
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0])
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(0, out CHThreshold, out CHThresholdConfidence);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAuto[0] = CHThreshold;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAutoConfidence[0] = CHThresholdConfidence;
                    }
                    // Channel 0 (FAM): the value shown in the GUI becomes the shared threshold and
                    // confidence, and must be stored before it is pushed to the selected wells
                    // below.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(0, out CHThreshold, out CHThresholdConfidence);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = CHThreshold;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0] = CHThresholdConfidence;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out CHThreshold, out CHThresholdConfidence, MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0]);
                    // The manual and per-well setting is applied first, then the threshold value
                    // itself, for every selected well on channel 0.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(0);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(0);
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.CreateSeriesPositivesAndNegatives(false);
                    }
                    else
                    {
                        // Removes earlier per-well threshold lines and strips from the FAM
                        // amplitude chart, covering the larger of the selected-well count and
                        // WellBoundaries[0] + 1; for example 3 wells and a boundary of 5 give 6.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
                    }
                    // Refreshes the FAM scatter filter, the histogram filter, both threshold lines
                    // and the threshold label, in that order, from the newly stored Threshold[0].
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateFilterChartSettings(true);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateFilterChartSettings();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateThresholdLine();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateThresholdLine();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], true);
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1])
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(1, out CHThreshold, out CHThresholdConfidence);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAuto[1] = CHThreshold;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAutoConfidence[1] = CHThresholdConfidence;
                    }
                    // Channel 1 (VIC) repeats the same store, push, cleanup and refresh sequence
                    // using index 1.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(1, out CHThreshold, out CHThresholdConfidence);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = CHThreshold;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1] = CHThresholdConfidence;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out CHThreshold, out CHThresholdConfidence, MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1]);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(1);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(1);
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.CreateSeriesPositivesAndNegatives(false);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
                    }
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateFilterChartSettings(true);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.UpdateFilterChartSettings();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateThresholdLine();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.UpdateThresholdLine();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(1, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], true);
                    // With one well no combined well is passed; with several, the combined well
                    // currently selected is used for the concentration and positive/negative
                    // recalculation.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
                    }
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
                    // RedrawCharts is held false while the table reloads its selected wells and
                    // set back to true afterwards, so the reload runs with that flag off.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = false;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.RedrawCharts = true;
                    // Re-applies the enable state of the threshold inputs for whichever mode radio
                    // button is now checked.
                    SetFAMvsVICMode();
                }
                else
                {
                    // When changes are not allowed, the chart drops back to select mode and the
                    // bottom-right panel is hidden before the mode is applied.
                    if (applyToAll == DialogResult.No)
                    {
                        radioButton1FAMvsVICSelect.Checked = true;
                        MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible = false;
                        SetFAMvsVICMode();
                    }
                    else
                    {
                        return;
                    }
                }
                RedrawRequired = true;
            }
            else
            {
                radioButton2FAMvsVICThreshold.Enabled = true;
            }
            // Common tail for every path: set the chart type, refresh the buttons, re-chart the
            // selected data, then show the display. The bottom-right panel is hidden during this
            // work and shown again at the end.
            MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM_VERSUS_VIC;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChartButtonsSelection(true);
            MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(RedrawRequired, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, true);
            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.Visible)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.Visible = true;
            }
            if (!MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible)
            {
                MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible = true;
            }
        }
        /// <summary>
        /// Applies the current mode to the threshold inputs. The radio buttons are tested in the
        /// order select, threshold, zoom, and the first checked one wins; if none is checked the
        /// inputs keep their state.
        /// </summary>
        public void SetFAMvsVICMode()
        {
            // The cursor is hidden on every call, before any mode is tested.
            QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
            if (radioButton1FAMvsVICSelect.Checked)
            {
                textBorderlessButtonFAMThreshold.Enabled = false;
                textBoxFAMThreshold.Enabled = false;
                textBorderlessButtonVICThreshold.Enabled = false;
                textBoxVICThreshold.Enabled = false;
                return;
            }
            if (radioButton2FAMvsVICThreshold.Checked)
            {
                // Entering threshold mode turns off auto thresholding for both channels, so typed
                // or dragged values are the ones used.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false);
                textBorderlessButtonFAMThreshold.Enabled = true;
                textBoxFAMThreshold.Enabled = true;
                textBorderlessButtonVICThreshold.Enabled = true;
                textBoxVICThreshold.Enabled = true;
                return;
            }
            if (radioButton3FAMvsVICZoom.Checked)
            {
                textBorderlessButtonFAMThreshold.Enabled = false;
                textBoxFAMThreshold.Enabled = false;
                textBorderlessButtonVICThreshold.Enabled = false;
                textBoxVICThreshold.Enabled = false;
            }
        }
        /// <summary>
        /// Prepares the chart for select mode. In any other mode it only hides the drawing overlay
        /// and returns. resetChartSeries clears the intensity-map counters, and PerformBitmapRedraw
        /// permits repainting the reaction-map canvas.
        /// </summary>
        public void SetDisplay(bool resetChartSeries = false, bool PerformBitmapRedraw = true)
        {
            if (!radioButton1FAMvsVICSelect.Checked)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible = false;
                }
                return;
            }
            // The wait cursor is set here because the steps below can redraw whole charts.
            Cursor.Current = Cursors.WaitCursor;
            if (resetChartSeries)
            {
                // Resets the counters and exist flags for the four FAMPos/FAMNeg by VICPos/VICNeg
                // quadrant series and for the unassigned series.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos=0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg=0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos=0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg=0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned=0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist=false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist=false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist=false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist=false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist=false;
            }
            // The drawing overlay is created lazily, and only while the FAM-versus-VIC control is
            // visible; if it is hidden, the reference stays null.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl==null)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.Visible)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl = new DrawObjectCtrl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.chartFAMvsVIC, MainForm.ChartType.FAM_VERSUS_VIC);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl.InitializeDrawObjectControl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.chartFAMvsVIC);
                }
            }
            if (radioButton1FAMvsVICSelect.Checked)
            {
                SetFAMvsVICMode();
                QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
                // In manual clustering the usual threshold lines and strips are hidden and the
                // filter and both threshold lines are rebuilt instead.
                if (UseManualClusteringSelection)
                {
                    DrawObjectCanvas.SetCorrectDrawObjectCanvasModes();
                    QSAnalyzeCharts.ShowThresholdsAndStrips(chartFAMvsVIC, false);
                    // The flag is raised around the filter and threshold-line updates for channels
                    // 0 and 1 and lowered right after, so it applies only to those four calls.
                    QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
                    UpdateFilterChartSettings(DrawObjectCanvas.IsReactionMap);
                    UpdateThresholdLine(0);
                    UpdateThresholdLine(1);
                    QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = false;
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
                    }
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                    // The bitmap path runs only when a repaint is requested and the canvas is in
                    // reaction-map mode. It hides the canvas, makes sure the control and chart are
                    // visible, and calls Update so each paints synchronously before clustering
                    // preparation.
                    if (PerformBitmapRedraw && DrawObjectCanvas.IsReactionMap)
                    {
                        if (drawObjectCtrl != null && drawObjectCtrl.drawObjectCanvas != null)
                        {
                            if (drawObjectCtrl.drawObjectCanvas.Visible)
                            {
                                drawObjectCtrl.drawObjectCanvas.Visible = false;
                            }
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.Visible)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.Visible = true;
                        }
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.Update();
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.chartFAMvsVIC.Visible)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.chartFAMvsVIC.Visible = true;
                        }
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.chartFAMvsVIC.Update();
                        // Clustering preparation is skipped while the canvas is in threshold mode.
                        if (!DrawObjectCanvas.IsThreshold)
                        {
                            PrepareForManualClustering();
                        }
                    }
                    // The toolkit buttons are refreshed last so they reflect the canvas modes set
                    // above, and the method returns before the plain select layout below.
                    MainForm.QSMainForm.manualClusteringCtrl0.UpdateToolkitButtons();
                    return;
                }
                // Plain select mode without manual clustering shows thresholds and strips along
                // with the selected-data info box and its clear button, and places the info panel
                // at a fixed size and position.
                QSAnalyzeCharts.ShowThresholdsAndStrips(chartFAMvsVIC, true);
                richTextBoxSelectedInfo.Visible = true;
                textBorderlessButtonClearSelectedData.Visible = true;
                drawObjectCtrl.Visible = false;
                panelSelectedInfo.Size = new System.Drawing.Size(407, 104);
                panelSelectedInfo.Location = new System.Drawing.Point(923, 51);
                panelSelectedInfo.BackColor = System.Drawing.Color.White;
            }
            else
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible = (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas.Visible = false);
                }
                QSAnalyzeCharts.ShowThresholdsAndStrips(chartFAMvsVIC, true);
            }
        }
        private void radioButton1FAMvsVICSelect_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void radioButton2FAMvsVICThreshold_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only the button being checked acts; unchecking raises this event too and is ignored.
        /// </summary>
        private void radioButton3FAMvsVICZoom_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3FAMvsVICZoom.Checked)
            {
                SetFAMvsVICMode();
                QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
                showChartDisplay();
            }
        }
        /// <summary>
        /// The clear button empties the current region selection.
        /// </summary>
        private void textBorderlessButtonClearSelectedData_CheckedChanged(object sender, EventArgs e)
        {
            ResetSelectedRegion();
        }
        /// <summary>
        /// Any scrollbar click sets ScrollbarSelected so that MouseDown ignores the press. Zoom
        /// reset is handled here for both axes of the "Default" chart area, and IsHandled stops the
        /// chart's own handling.
        /// </summary>
        private void chartFAMvsVIC_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
            ScrollbarSelected = true;
            if (e.ButtonType == ScrollBarButtonType.ZoomReset)
            {
                e.IsHandled = true;
                chartFAMvsVIC.ChartAreas["Default"].AxisX.ScaleView.ZoomReset();
                chartFAMvsVIC.ChartAreas["Default"].AxisY.ScaleView.ZoomReset();
            }
        }
        /// <summary>
        /// Does nothing visible without a chosen droplet type except hiding the canvas; otherwise
        /// the canvas is redrawn for the current droplet type.
        /// </summary>
        public void PrepareForManualClustering()
        {
            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
            {
                drawObjectCtrl.drawObjectCanvas.Visible = false;
                return;
            }
            drawObjectCtrl.RedrawDrawObjectCanvas();
        }
        /// <summary>
        /// Starts a drag. A press in select mode first switches to threshold mode, and the press
        /// counts only when it lands inside the plot and is not a scrollbar click.
        /// </summary>
        private void chartFAMvsVIC_MouseDown(object sender, MouseEventArgs e)
        {
            bool skipChartUpdate;
            if (radioButton1FAMvsVICSelect.Checked)
            {
                // The previous SkipChartUpdate value is saved and restored, so the radio change's
                // side effects run with that flag true without changing its value for later code.
                skipChartUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                radioButton2FAMvsVICThreshold.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = skipChartUpdate;
            }
            Point point = new Point(e.X, e.Y);
            double x;
            double y;
            bool isWithinChart = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chartFAMvsVIC, point, out x, out y);
            // ScrollbarSelected is cleared on both paths, so a scrollbar click suppresses only one
            // press.
            if (isWithinChart && !ScrollbarSelected)
            {
                QSMouseDown = true;
                ScrollbarSelected = false;
            }
            else
            {
                // A press outside the plot or on a scrollbar ends the drag state and leaves
                // SkipChartUpdate set to true.
                ScrollbarSelected = false;
                QSMouseDown = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return;
            }
            if (radioButton2FAMvsVICThreshold.Checked)
            {
                // In threshold mode the chart is switched into threshold-setting mode before the
                // move handler runs.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartFAMvsVIC, MainForm.ChartSelectMode.SET_THRESHOLD);
            }
            // Forwarding the press to the move handler lets the press itself place the cursor
            // without waiting for the mouse to move.
            chartFAMvsVIC_MouseMove(sender, e);
        }
        /// <summary>
        /// Acts only between a valid press and release. In select mode without manual clustering it
        /// does nothing; in other modes it moves the threshold cursor.
        /// </summary>
        private void chartFAMvsVIC_MouseMove(object sender, MouseEventArgs e)
        {
            if (!QSMouseDown)
            {
                return;
            }
            if (radioButton1FAMvsVICSelect.Checked)
            {
                if (UseManualClusteringSelection)
                {
                    if (!drawObjectCtrl.Visible)
                    {
                        drawObjectCtrl.Visible = (drawObjectCtrl.drawObjectCanvas.Visible = true);
                        drawObjectCtrl.drawObjectCanvas.Update();
                    }
                    // Chart coordinates are shifted into canvas coordinates by subtracting the
                    // overlay and canvas offsets; for example, X 300 with an overlay Left of 20
                    // and a canvas Left of 5 gives 275.
                    MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, e.X - drawObjectCtrl.Left - drawObjectCtrl.drawObjectCanvas.Left, e.Y - drawObjectCtrl.Top - drawObjectCtrl.drawObjectCanvas.Top, e.Delta);
                    if (!drawObjectCtrl.Visible)
                    {
                        drawObjectCtrl.Visible = (drawObjectCtrl.drawObjectCanvas.Visible = true);
                        drawObjectCtrl.Update();
                    }
                    // The translated event goes to the canvas's own move handler, passing the
                    // chart as the sender.
                    drawObjectCtrl.drawObjectCanvas.UserControl1_MouseMove(sender, args);
                }
                return;
            }
            // Outside select mode the point sets the cursor value on the chart, and then the
            // FAM-versus-VIC cursor display is refreshed.
            Point pt = new Point(e.X, e.Y);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chartFAMvsVIC, pt);
            UpdateFAMvsVICCursor();
        }
        /// <summary>
        /// Switches between the all-points intensity map and the four quadrant series. The map is
        /// built once, tracked by FAMvsVICIntensityMapSeriesExist, and only shown or hidden after
        /// that.
        /// </summary>
        private void CreateFAMvsVICIntensity(bool showIntensity, Series series, Series seriesPosPos, Series seriesPosNeg, Series seriesNegPos, Series seriesNegNeg)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The plain points series is disabled in both modes, and the quadrant series are
            // disabled only while the intensity map is shown.
            series.Enabled = false;
            if (showIntensity)
            {
                seriesPosPos.Enabled = false;
                seriesPosNeg.Enabled = false;
                seriesNegPos.Enabled = false;
                seriesNegNeg.Enabled = false;
                if (FAMvsVICIntensityMapSeriesExist)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, showIntensity);
                }
                else
                {
                    // The map is created here on first use and marked as existing; this create
                    // path does not call ShowHideIntensityMap.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, null);
                    FAMvsVICIntensityMapSeriesExist = true;
                }
                // Threshold ordering is reapplied after the map is shown or created.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderThreshold(chartFAMvsVIC);
                return;
            }
            if (FAMvsVICIntensityMapSeriesExist)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, showIntensity);
            }
            else
            {
                // When hiding a map that does not exist yet, it is created first and then hidden,
                // so later calls can simply toggle it.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, null);
                FAMvsVICIntensityMapSeriesExist = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, showIntensity);
            }
            // The four quadrant series are re-enabled only on the hide path, replacing the
            // intensity map on the chart.
            seriesPosPos.Enabled = true;
            seriesPosNeg.Enabled = true;
            seriesNegPos.Enabled = true;
            seriesNegNeg.Enabled = true;
        }
    }
}
