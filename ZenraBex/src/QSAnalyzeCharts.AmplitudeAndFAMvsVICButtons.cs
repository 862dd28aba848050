/*
 * Switches the analysis view between chart modes: single-channel amplitude for channel 0 or 1,
 * both amplitude charts together, and the FAM-versus-VIC scatter view. Each switch stores the
 * outgoing QSAnalyzeChartType as PreviousChartType before setting the new type. If
 * ShowUnchartedWellsMessageBox is set, it hides the uncharted-wells form. Unless EmptyWellUpdate
 * returns true, it copies the stored autoThresholding and singleSelectThresholding flags into the
 * chart checkboxes, recomputes thresholds only when the plate has changed, and redraws through
 * ChartSelectedData, showChartDisplay and UpdateObjectList. The IsZedGraph flag picks between two
 * parallel sets of chart controls, and SkipUpdate is saved and restored around steps that would
 * fire repeated updates.
 */
using System;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Shows one channel's amplitude and histogram charts. Channel 0 selects the FAM controls
        /// and chart type, and channel 1 selects VIC. IsZedGraph picks the qsFAM_VICZedChartsCtrl1
        /// controls when true and the qsFAM_VICChartsCtrl1 controls when false.
        /// </summary>
        private void borderlessButtonAmplitude_Click(int channel, bool IsZedGraph = true)
        {
            // This must run before QSAnalyzeChartType is overwritten below, because it only acts
            // when the type being left is FAM_VERSUS_VIC.
            this.CheckIfPreviousModeWasFAMvsVIC();
            // The outgoing type decides below whether the amplitude series must be rebuilt, and it
            // is passed to UpdateObjectList at the end.
            MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
            }
            // Only the pair that matches IsZedGraph gets assigned. The other pair stays null, and
            // every later use of these locals sits behind the same IsZedGraph test.
            QSAmplitudeZedChartCtrl ampZedChartCtrl = null;
            QSAmplitudeHistogramZedChartCtrl ampHistoZedChartCtrl = null;
            QSAmplitudeChartCtrl ampChartCtrl = null;
            QSAmplitudeHistogramChartCtrl ampHistoChartCtrl = null;
            if (IsZedGraph)         // GUI Update: If True Show Amplitude ZedCharts
            {
                if (channel == 0)
                {
                    MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM;
                    ampZedChartCtrl = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1;
                    ampHistoZedChartCtrl = this.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1;
                }
                if (channel == 1)
                {
                    MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.VIC;
                    ampZedChartCtrl = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1;
                    ampHistoZedChartCtrl = this.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1;
                }
            }
            else
            {
                if (channel == 0)
                {
                    MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM;
                    ampChartCtrl = this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1;
                    ampHistoChartCtrl = this.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1;
                }
                if (channel == 1)
                {
                    MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.VIC;
                    ampChartCtrl = this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1;
                    ampHistoChartCtrl = this.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1;
                }
            }
            // The Zed container is resized here even when IsZedGraph is false.
            this.UpdateChartButtonsSelection(IsZedGraph);
            this.qsFAM_VICZedChartsCtrl1.setCorrectChartSize();
            this.ResetIntensityMapSeries(false);
            // When EmptyWellUpdate returns true, no threshold sync, recalculation or redraw
            // happens; the chart type and button selection have already changed at that point.
            if (!EmptyWellUpdate(IsZedGraph))
            {
                // Leaving the scatter view means the selected channel's amplitude series are
                // rebuilt as separate positive and negative series. The other channel is not
                // touched.
                if (MainForm.QSMainForm.PreviousChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    if (IsZedGraph)
                    {
                        // ampZedChartCtrl was set above for channel 0 or 1.
                        ampZedChartCtrl.CreateAmplitudeSeriesPositivesAndNegatives();
                    }
                    else
                    {
                        ampChartCtrl.CreateAmplitudeSeriesPositivesAndNegatives();
                    }
                }
                if (IsZedGraph)
                {
                    // && binds tighter than ||, so this reads (neither channel has per-well
                    // thresholding) or (more than one well selected). Example:
                    // singleSelectThresholding = {true, false} with one well selected gives false,
                    // so the auto-threshold boxes keep their current state.
                    if (!(this.singleSelectThresholding[0] == true) && !(this.singleSelectThresholding[1] == true) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                    {
                        // Both channels' auto-threshold boxes are restored from autoThresholding,
                        // even though only one channel is being shown.
                        if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[0])
                        {
                            this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[0];
                        }
                        if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[1])
                        {
                            this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[1];
                        }
                    }
                    // With several wells selected, the per-well thresholding boxes of both
                    // channels are set back to the stored singleSelectThresholding values.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[0])
                        {
                            this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[0];
                        }
                        if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[1])
                        {
                            this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[1];
                        }
                    }
                }
                else
                {
                    // Same rule as the ZedGraph branch, applied to the qsFAM_VICChartsCtrl1
                    // controls.
                    if (!(this.singleSelectThresholding[0] == true) && !(this.singleSelectThresholding[1] == true) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                    {
                        if (this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[0])
                        {
                            this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[0];
                        }
                        if (this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[1])
                        {
                            this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[1];
                        }
                    }
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        if (this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[0])
                        {
                            this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[0];
                        }
                        if (this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[1])
                        {
                            this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[1];
                        }
                    }
                }
                
                // The reset and resize are repeated after the checkbox states have been written.
                this.ResetIntensityMapSeries(false);
                this.qsFAM_VICZedChartsCtrl1.setCorrectChartSize();

                // Thresholds, threshold lines, labels and concentrations are recomputed only when
                // the table reports a plate change.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.HasPlateChanged() == true)
                {
                    // The manual and per-well settings are applied to the selected wells first.
                    // The threshold is then set for those wells, and the chart updates and label
                    // below read the result from Threshold[channel].
                    this.SetManualThresholdAndPerWellSettingForAllSelectedWells(channel);
                    this.SetThresholdForAllSelectedWells(channel);
                    
                    if (IsZedGraph)
                    {
                        // The amplitude chart gets its filter settings refreshed and its threshold
                        // line redrawn. The histogram only gets its threshold line redrawn.
                        ampZedChartCtrl.UpdateFilterChartSettings(true);
                        ampZedChartCtrl.UpdateThresholdLine();
                        ampHistoZedChartCtrl.UpdateThresholdLine();
                    }
                    else
                    {
                        ampChartCtrl.UpdateFilterChartSettings(true);
                        ampChartCtrl.UpdateThresholdLine();
                        ampHistoChartCtrl.UpdateThresholdLine();
                    }
                    SetLabelThresholds(channel, Threshold[channel], IsZedGraph);

                    // One selected well passes null. Several wells pass SelectedCombinedWell,
                    // which is created only when it is still null and is then reused on later
                    // switches.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    {
                        this.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
                    }
                    else
                    {
                        if (this.SelectedCombinedWell == null)
                        {
                            this.SelectedCombinedWell = new Well();
                        }
                        this.RecalcConcentrationPosNegInfoAndDisplay(this.SelectedCombinedWell, false, true);
                    }
                    // The well list and the mini plate are refreshed so they show the recalculated
                    // results.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells();
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.UpdateMiniPlate();
                }

                // The redraw uses the new chart type, while UpdateObjectList gets the type that
                // was just left.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, IsZedGraph);
                this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, IsZedGraph);
                this.UpdateObjectList(MainForm.QSMainForm.PreviousChartType);
            }
        }
        
        private void borderlessButtonFAM_Click(object sender, EventArgs e)
        {
            // Channel 0 with the default IsZedGraph = true.
            this.borderlessButtonAmplitude_Click(0);
        }
        
        private void borderlessButtonVIC_Click(object sender, EventArgs e)
        {
            // Channel 1 with the default IsZedGraph = true.
            this.borderlessButtonAmplitude_Click(1);
        }
        
        /// <summary>
        /// When the current chart type is FAM_VERSUS_VIC, the per-well thresholding checkbox states
        /// are copied into singleSelectThresholding so they carry over to the amplitude views. The
        /// values are read from the qsFAM_VICChartsCtrl1 controls in every case. For any other
        /// chart type the method does nothing.
        /// </summary>
        private void CheckIfPreviousModeWasFAMvsVIC()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                if (this.singleSelectThresholding[0] != this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked)
                {
                    this.singleSelectThresholding[0] = this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked;
                }
                if (this.singleSelectThresholding[1] != this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked)
                {
                    this.singleSelectThresholding[1] = this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked;
                }
            }
        }
        
        /// <summary>
        /// Switches to the FAM-versus-VIC scatter view. The view update itself is done by
        /// FAMvsVIC_Click.
        /// </summary>
        public void DisplayFAMVersusVIC(bool IsZedGraph = true)
        {
            // The heat map checkbox is cleared only on the first call. After that,
            // _is2DChartInitialized keeps any later user choice.
            if (!this._is2DChartInitialized)
            {
                if (this.checkBoxHeatMap.Checked)
                {
                    this.checkBoxHeatMap.Checked = false;
                }
                this._is2DChartInitialized = true;
            }
            // Recorded before FAMvsVIC_Click runs, so UpdateObjectList below receives the type
            // that was shown before this switch.
            MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
            }
            
            // Chart Click Event Fires 2x, This Hack Prevent Needless Update
            bool tmpSkipUpdate = this.SkipUpdate;
            this.SkipUpdate = true;

            // Set before FAMvsVIC_Click so that the call sees it.
            UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            this.FAMvsVIC_Click(true);
            this.UpdateObjectList(MainForm.QSMainForm.PreviousChartType);

            // The saved value is restored instead of false, so a caller that already had
            // SkipUpdate set keeps it.
            this.SkipUpdate = tmpSkipUpdate;
        }
        
        private void borderlessButtonFAMvsVIC_Click(object sender, EventArgs e)
        {

            // Uses the default IsZedGraph = true.
            this.DisplayFAMVersusVIC();
        }
        private void borderlessButtonFAMvsVICZed_Click(object sender, EventArgs e)
        {
            // Makes the heat map option visible before entering the scatter view. The FAM/VIC Zed
            // button hides it again.
            this.checkBoxHeatMap.Visible = true;
            this.DisplayFAMVersusVIC();
        }
        
        /// <summary>
        /// Shows both channels' amplitude and histogram charts using the qsFAM_VICChartsCtrl1
        /// controls.
        /// </summary>
        private void borderlessButtonFAMVIC_Click(object sender, EventArgs e)
        {
            MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
            }

            MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM_VIC;

            // Called with its default argument. The ZedGraph handler below passes true explicitly.
            this.UpdateChartButtonsSelection();
            if (!EmptyWellUpdate())
            {
                if (MainForm.QSMainForm.PreviousChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    // Leaving the scatter view rebuilds the positive and negative series for both
                    // channels, because both are shown here.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.CreateAmplitudeSeriesPositivesAndNegatives();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.CreateAmplitudeSeriesPositivesAndNegatives();
                }

                // Same precedence as elsewhere: (no per-well thresholding on either channel) or
                // (more than one well selected).
                if (!((this.singleSelectThresholding[0] == true)) && !((this.singleSelectThresholding[1] == true)) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                {
                    if (this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[0])
                    {
                        this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[0];
                    }
                    if (this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[1])
                    {
                        this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[1];
                    }
                }
                // With several wells selected, both per-well boxes are restored from
                // singleSelectThresholding.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    if (this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[0])
                    {
                        this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[0];
                    }
                    if (this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[1])
                    {
                        this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[1];
                    }
                }

                // Channel 0 is fully processed before channel 1. Each text block formats
                // Threshold[n] right after SetThresholdForAllSelectedWells(n) has run for the same
                // channel.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.HasPlateChanged() == true)
                {
                    this.SetManualThresholdAndPerWellSettingForAllSelectedWells(0);
                    this.SetThresholdForAllSelectedWells(0);

                    this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateFilterChartSettings(true);
                    // Here the histogram's filter settings are also refreshed, which the
                    // single-channel path does not do.
                    this.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateFilterChartSettings();
                    this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateThresholdLine();
                    this.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateThresholdLine();

                    // The chained assignment writes one string to the amplitude text box, the
                    // histogram label and the scatter view's FAM box. The value is rounded to 5
                    // significant figures, then to a whole number away from zero, then formatted
                    // with "g7". Example: if RoundToSignificantFigures turns 1234.567 into 1234.6,
                    // this gives 1235. A value of 2500.5 gives 2501. Whole numbers with eight or
                    // more digits come out in exponent form, such as 1.2346E+07.
                    this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = this.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = this.qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Text = Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero).ToString("g7");

                    this.SetManualThresholdAndPerWellSettingForAllSelectedWells(1);
                    this.SetThresholdForAllSelectedWells(1);

                    this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateFilterChartSettings(true);
                    this.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.UpdateFilterChartSettings();
                    this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateThresholdLine();
                    this.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.UpdateThresholdLine();

                    // Same formatting for channel 1, written to the VIC amplitude box, the VIC
                    // histogram label and the scatter view's VIC box.
                    this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = this.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = this.qsFAMvsVICChartCtrl1.textBoxVICThreshold.Text = Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero).ToString("g7");

                    // One well passes null. Several wells pass the combined well, which is created
                    // on first need.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    {
                        this.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
                    }
                    else
                    {
                        if (this.SelectedCombinedWell == null)
                        {
                            this.SelectedCombinedWell = new Well();
                        }
                        this.RecalcConcentrationPosNegInfoAndDisplay(this.SelectedCombinedWell, false, true);
                    }
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells();
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.UpdateMiniPlate();
                }

                // false selects the non-ZedGraph charts for both the table's chart data and the
                // display.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, false);
                this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, false);
                this.UpdateObjectList(MainForm.QSMainForm.PreviousChartType);
            }
        }
        
        /// <summary>
        /// The ZedGraph version of the two-channel view. It picks FAM_VIC, FAM or VIC from what
        /// HasFAM_VIC_CNV_Ratio reports, then sets the channel checkboxes on both amplitude charts
        /// to match.
        /// </summary>
        private void borderlessButtonFAMVICZed_Click(object sender, EventArgs e)
        {
            // The heat map option is hidden in this view. The scatter Zed button shows it again.
            this.checkBoxHeatMap.Visible = false;
            
            MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
            }
            bool IsFamRatio;
            bool IsFamRatioChecked;
            bool IsVic_CNV_Ratio;
            bool IsVic_CNV_RatioChecked;
            bool IsVicRatio;
            bool IsVicRatioChecked;
            bool IsRefRatio;
            bool IsRefRatioChecked;

            // Only IsFamRatio and IsVic_CNV_Ratio are read below. The other six results are
            // ignored.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out IsFamRatio, out IsFamRatioChecked, out IsVic_CNV_Ratio, out IsVic_CNV_RatioChecked, 
                out IsVicRatio, out IsVicRatioChecked, out IsRefRatio, out IsRefRatioChecked);

            // SkipUpdate is held true while the eight checkboxes are set, and its previous value
            // is restored afterwards.
            bool tmpSkipUpdate = this.SkipUpdate;
            this.SkipUpdate = true;
            // Same as IsFamRatio && IsVic_CNV_Ratio. Both true selects FAM_VIC with every box
            // checked. Only FAM selects FAM. Any other case, including neither, selects VIC.
            if ((IsFamRatio && IsVic_CNV_Ratio) != false)
            {
                MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM_VIC;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxVIC.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxVIC.Checked = true;
            }
            else if (IsFamRatio)
            {
                MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxVIC.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxVIC.Checked = false;
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.VIC;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxVIC.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFAM.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxVIC.Checked = true;
            }
            this.SkipUpdate = tmpSkipUpdate;

            // The dispatch reads only the FAM chart's two checkboxes. Both charts were set to the
            // same pattern above, so it matches the branch just taken.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxVIC.Checked == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFAM.Checked == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM);
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.VIC);
            }

            this.UpdateChartButtonsSelection(true);
            this.qsFAM_VICZedChartsCtrl1.setCorrectChartSize();
            // true here, where the single-channel path passes false.
            this.ResetIntensityMapSeries(true);
            if (!EmptyWellUpdate(true))
            {
                // Coming from the scatter view, both channels' series are rebuilt. The filter
                // settings of both amplitude charts and their embedded histograms are refreshed as
                // well.
                if (MainForm.QSMainForm.PreviousChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.CreateAmplitudeSeriesPositivesAndNegatives();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.CreateAmplitudeSeriesPositivesAndNegatives();
                    
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.UpdateFilterChartSettings(true);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.UpdateFilterChartSettings(true);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.qsAmplitudeHistogramChartCtrl.UpdateFilterChartSettings();
                }

                // Restores the auto-threshold boxes under the same (no per-well on either channel)
                // or (several wells) rule as the other handlers.
                if (!((this.singleSelectThresholding[0] == true)) && !((this.singleSelectThresholding[1] == true)) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                {
                    if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[0])
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[0];
                    }
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked != this.autoThresholding[1])
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = this.autoThresholding[1];
                    }
                }
                // Several wells selected: the per-well boxes go back to the stored flags.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[0])
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[0];
                    }
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != this.singleSelectThresholding[1])
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = this.singleSelectThresholding[1];
                    }
                }
                    
                // Unlike the other handlers, this one also updates the threshold mode and the
                // tooltips. Both depend on the QSAnalyzeChartType chosen above.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, true);
                this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, true);
                this.ShowHideThresholdInfoForCharts();
                this.UpdateTooltips();
                this.UpdateObjectList(MainForm.QSMainForm.PreviousChartType);
            }
        }
        /// <summary>
        /// Sets the three radio-button tooltips to amplitude wording for FAM_VIC, FAM and VIC, and
        /// to concentration wording for the three concentration types. Any other chart type leaves
        /// the tooltips as they are.
        /// </summary>
        private void UpdateTooltips()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC || 
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM || 
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC)
            {
                this.toolTip1.SetToolTip(this.radioButtonFAM_VIC, "Show histogram and amplitude for both assays");
                this.toolTip1.SetToolTip(this.radioButtonFAM, "Show histogram and amplitude for single assay (Channel1)");
                this.toolTip1.SetToolTip(this.radioButtonVIC, "Show histogram and amplitude for single assay (Channel2)");
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION ||
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION||
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
            {
                this.toolTip1.SetToolTip(this.radioButtonFAM_VIC, "Show concentration for both assays");
                this.toolTip1.SetToolTip(this.radioButtonFAM, "Show concentration for single assay (Channel1)");
                this.toolTip1.SetToolTip(this.radioButtonVIC, "Show concentration for single assay (Channel2)");
            }
        }
        /// <summary>
        /// Passes ManualClusteringCtrl.currentSelectionMode to each chart that the current type
        /// displays. The scatter chart gets it for FAM_VERSUS_VIC, both amplitude charts for
        /// FAM_VIC, and one chart for FAM or VIC. Other types change nothing.
        /// </summary>
        public void ShowHideThresholdInfoForCharts()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType ==  MainForm.ChartType.FAM_VERSUS_VIC )
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.SetThresholdMode(ManualClusteringCtrl.currentSelectionMode);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.SetThresholdMode(ManualClusteringCtrl.currentSelectionMode);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.SetThresholdMode(ManualClusteringCtrl.currentSelectionMode);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.SetThresholdMode(ManualClusteringCtrl.currentSelectionMode);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.SetThresholdMode(ManualClusteringCtrl.currentSelectionMode);
            }
        }
    }
}
