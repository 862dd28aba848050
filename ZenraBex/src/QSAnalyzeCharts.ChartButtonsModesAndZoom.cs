/*
 * Switches the QSAnalyzeCharts analysis view between chart types and between a basic table layout
 * and an advanced chart layout, and resets zoom on its charts. The generic and CNV handlers follow
 * the same sequence. They call CheckIfPreviousModeWasFAMvsVIC while the old type is still current,
 * then store PreviousChartType and set MainForm.QSMainForm.QSAnalyzeChartType. After
 * UpdateChartButtonsSelection they sync the target chart's option checkboxes from its stored
 * settings, load data with ChartSelectedData and show the panel with showChartDisplay. The shared
 * SkipUpdate flag is raised while checkboxes are set in code, then restored or cleared before data
 * is charted. Zoom reset has one overload for QSChart axes and one for ZedGraph panes; each then
 * repositions boundary labels and lines and hides the zoom button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Delegates to borderlessButtonGenericChart_Click, which returns at once if
        /// FAM_CONCENTRATION is already the current chart type.
        /// </summary>
        private void borderlessButtonFAMConcentration_Click(object sender, EventArgs e)
        {
            borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_CONCENTRATION);
        }
        /// <summary>
        /// Same as the FAM handler, but for VIC_CONCENTRATION.
        /// </summary>
        private void borderlessButtonVICConcentration_Click(object sender, EventArgs e)
        {
            borderlessButtonGenericChart_Click(MainForm.ChartType.VIC_CONCENTRATION);
        }
        /// <summary>
        /// Picks the concentration chart from the flags HasFAM_VIC_CNV_Ratio reports. Both FAM and
        /// VIC give FAM_VIC_CONCENTRATION, and FAM alone gives FAM_CONCENTRATION. Any other result,
        /// including neither flag set, checks only VIC and gives VIC_CONCENTRATION, so at least one
        /// box always ends checked.
        /// </summary>
        private void borderlessButtonFAMVICConcentration_Click(object sender, EventArgs e)
        {
            bool FAMConcentrationChecked;
            bool VICConcentrationChecked;
            bool FAMChecked;
            bool VICChecked;
            bool CNVChecked;
            bool RatioChecked;
            bool Ratio2Checked;
            bool EventsChecked;
            // Only the two concentration flags are used below; the other out values are needed
            // only by the call's signature.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out FAMConcentrationChecked, out VICConcentrationChecked, out FAMChecked, out VICChecked, out CNVChecked, out RatioChecked, out Ratio2Checked, out EventsChecked);
            // SkipUpdate is raised while the boxes are set in code and afterwards put back to
            // whatever value it had, rather than forced to false.
            bool skipConcentrationPageUpdate = SkipUpdate;
            SkipUpdate = true;
            if ((FAMConcentrationChecked) && (VICConcentrationChecked))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;
            }
            else if (FAMConcentrationChecked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = false;
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;
            }
            
            SkipUpdate = skipConcentrationPageUpdate;

            // The chart type is chosen from the checkboxes as they now stand. After the branches
            // above they match the flags; for example, FAM true and VIC false lead to
            // FAM_CONCENTRATION.
            if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked) && (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked))
            {
                // Going through borderlessButtonGenericChart_Click means nothing is reloaded when
                // the chosen type is already current.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC_CONCENTRATION);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_CONCENTRATION);
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.VIC_CONCENTRATION);
            }

            // Tooltips are refreshed last, after the chart type has been switched.
            UpdateTooltips();
        }

        /// <summary>
        /// Switches to the FAM versus VIC scatter view. When more than one well is selected and
        /// either single-select thresholding entry is on, AllowThresholdModification chooses the
        /// path. True clears all thresholding state and reloads the well list; false keeps
        /// thresholds and forces select mode. Otherwise only the threshold radio button is
        /// re-enabled. Unlike borderlessButtonGenericChart_Click, it does not return early when
        /// FAM_VERSUS_VIC is already current and does not set PreviousChartType.
        /// </summary>
        public void FAMvsVIC_Click(bool AllowThresholdModification = false)
        {
            // Set to true on either thresholding path and passed to ChartSelectedData as its first
            // argument.
            bool warnMessage = false;
            // Any selected region is reset and the drawing canvas modes are recomputed from the
            // current well selection before the mode changes.
            ResetSelectedRegion(true);
            MainForm.QSMainForm.manualClusteringCtrl0.SetDrawObjectCanvasDisplayModesBasedOnSelectedWells();
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1 && (this.singleSelectThresholding[0] || this.singleSelectThresholding[1]))
            {
                //First clean up previous threshold specific info...
                var confirmResult = DialogResult.None;
                // The Yes/No result comes only from AllowThresholdModification; no dialog is
                // shown.
                if (AllowThresholdModification)
                {
                    confirmResult = DialogResult.Yes;
                }
                else
                {
                    confirmResult = DialogResult.No;
                }
                if (confirmResult == DialogResult.Yes)
                {
                    // Clears the single-select, auto and threshold-mode flags in both array
                    // entries, so later checks of these arrays see no thresholding active.
                    this.singleSelectThresholding[0] = false; this.singleSelectThresholding[1] = false;
                    this.autoThresholding[0] = false; this.autoThresholding[1] = false;
                    this.IsThresholdMode[0] = false; this.IsThresholdMode[1] = false;
                    this.qsFAMvsVICZedChartCtrl1.radioButton2FAMvsVICThreshold.Enabled = true;
                    // All chart panels are hidden. The Zed FAM versus VIC panel is docked to fill
                    // and brought to front while still hidden, so it is on top once made visible.
                    this.panelZedFAM_VIC.Visible = false;
                    this.panelZedFAMvsVIC.Visible = false;
                    this.qsFAMvsVICChartCtrl1.radioButton2FAMvsVICThreshold.Enabled = true;
                    this.panelFAM_VIC.Visible = false;
                    this.panelFAMvsVIC.Visible = false;
                    this.panelConcentration.Visible = false;
                    this.panelCNV.Visible = false;
                    this.panelRatio.Visible = false;
                    this.panelRatio2.Visible = false;
                    this.panelEvents.Visible = false;
                    this.panelZedFAMvsVIC.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.panelZedFAMvsVIC.Visible = false;
                    this.panelZedFAMvsVIC.BringToFront();

                    // Each per-well and auto threshold box is unchecked only if it is checked,
                    // leaving unchecked ones as they are.
                    if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked)
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = false;
                    }
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked)
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = false;
                    }
                    if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked)
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = false;
                    }
                    if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked)
                    {
                        this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = false;
                    }

                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    {
                        RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
                    }
                    else
                    {
                        // Recomputes positive/negative concentration information for the combined
                        // well of the current selection.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
                    }
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
                    // RedrawCharts is off only while the selected-well list reloads, and it is
                    // back on before SetFAMvsVICMode runs.
                    RedrawCharts = false;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                    RedrawCharts = true;
                    SetFAMvsVICMode();
                    warnMessage = true;
                }
                else if (confirmResult == DialogResult.No)
                {
                    // SkipUpdate is raised only while the select radio button is forced on, then
                    // restored to its previous value.
                    bool lastState = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    if (!qsFAMvsVICZedChartCtrl1.radioButton1FAMvsVICSelect.Checked)
                    {
                        qsFAMvsVICZedChartCtrl1.radioButton1FAMvsVICSelect.Checked = true;
                    }
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = lastState;
                    // Reapplies the button for the current manual clustering selection mode, with
                    // false as the second argument.
                    MainForm.QSMainForm.manualClusteringCtrl0.SetSelectionModeButton(ManualClusteringCtrl.currentSelectionMode, false);
                    if (MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible)
                    {
                        MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible = false;
                    }
                    SetFAMvsVICMode();
                    warnMessage = true;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // No thresholding conflict applies on this path, so the threshold option is simply
                // made available.
                qsFAMvsVICZedChartCtrl1.radioButton2FAMvsVICThreshold.Enabled = true;
            }
            // Common tail reached by every path: set the chart type, size the scatter chart, reset
            // series, chart the data, then show it.
            MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.FAM_VERSUS_VIC;
            UpdateChartButtonsSelection(true);
            // The bottom-right panel stays hidden during resizing and data loading and is shown
            // again at the end of the method.
            if (MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible)
            {
                MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible = false;
            }
            // The chained assignment runs right to left, so the Zed panel, the chart and its
            // control all take panelTableChart.Size.
            qsFAMvsVICZedChartCtrl1.Size = qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Size = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Size = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelTableChart.Size;
            // Intensity map series of both single-channel charts and of the scatter chart are
            // reset before the new data is charted.
            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries(false);
            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries(false);
            qsFAMvsVICZedChartCtrl1.ResetIntensityMapSeries();
            // SkipUpdate is raised around ChartSelectedData and restored afterwards.
            bool lastValue = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
            {
                qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Visible = false; //This will prevent the chart from rendering twice when changing undertanding page from Pos/Neg to FAM/VIC.
            }
            // warnMessage is true on either thresholding path and false otherwise; the other two
            // arguments are false, unlike the (false, true, false) used by the generic handler.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(warnMessage, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = lastValue;
            // After showChartDisplay, the charts form and the bottom-right panel are made visible
            // if they are not already.
            this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, true);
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
        /// Shared handler for switching to any chart type. It returns at once when chartType equals
        /// the current type; for example, a second click on FAM concentration does nothing.
        /// Otherwise it records the previous type, sets the new one and updates the buttons. It
        /// applies concentration-specific setup if needed, then charts the selected data and shows
        /// the display.
        /// </summary>
        public void borderlessButtonGenericChart_Click(MainForm.ChartType chartType)
        {
            if(MainForm.QSMainForm.QSAnalyzeChartType == chartType)
            {
                return;
            }
       
            // Runs while QSAnalyzeChartType still holds the old type, so it must stay before the
            // assignments below.
            this.CheckIfPreviousModeWasFAMvsVIC();
            
            // PreviousChartType records the type being left; for example, FAM_VERSUS_VIC when
            // switching to FAM_CONCENTRATION.
            MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            MainForm.QSMainForm.QSAnalyzeChartType = chartType;
            UpdateChartButtonsSelection(true);

            // Only the three concentration types get setup here; every other listed case leaves
            // the common tail to do the work.
            switch (chartType)
            {
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    {
                        // Each checkbox is assigned only when it differs from its stored flag, so
                        // a box that already matches is not reassigned.
                        if (qsConcentrationChartCtrl1.checkBoxFixedScale.Checked != qsConcentrationChartCtrl1.autoConcYFixedScale) { qsConcentrationChartCtrl1.checkBoxFixedScale.Checked = qsConcentrationChartCtrl1.autoConcYFixedScale; }
                        if (qsConcentrationChartCtrl1.checkBoxAutoScale.Checked != qsConcentrationChartCtrl1.autoConcYScale) { qsConcentrationChartCtrl1.checkBoxAutoScale.Checked = qsConcentrationChartCtrl1.autoConcYScale; }
                        // One chained assignment gives all seven manual-scale controls the same
                        // Enabled value. With auto scale checked they are all disabled; with it
                        // unchecked they are all enabled.
                        qsConcentrationChartCtrl1.textBorderlessButtonSetManualScale.Enabled = qsConcentrationChartCtrl1.textBorderlessButtonYMax.Enabled = qsConcentrationChartCtrl1.textBoxYMax.Enabled = qsConcentrationChartCtrl1.textBorderlessButtonYMin.Enabled = qsConcentrationChartCtrl1.textBoxYMin.Enabled = qsConcentrationChartCtrl1.textBorderlessButtonYInterval.Enabled = qsConcentrationChartCtrl1.textBoxYInterval.Enabled = !(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked);
                        // Applies the concentration click settings to the primary Y, secondary Y
                        // and X axes of the "Default" chart area.
                        SetConcentrationInfoOnClick(qsConcentrationChartCtrl1.chart.ChartAreas["Default"], qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY);
                        SetConcentrationInfoOnClick(qsConcentrationChartCtrl1.chart.ChartAreas["Default"], qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
                        SetConcentrationInfoOnClick(qsConcentrationChartCtrl1.chart.ChartAreas["Default"], qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX);
                        break;
                    }
                case MainForm.ChartType.FAM_VIC:
                    {
                        break;
                    }
                case MainForm.ChartType.FAM:
                    {
                        break;
                    }
                case MainForm.ChartType.VIC:
                    {
                        break;
                    }
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    {
                        break;
                    }
                case MainForm.ChartType.CNV:
                    {
                        break;
                    }
                case MainForm.ChartType.EVENTS:
                    {
                        break;
                    }
                case MainForm.ChartType.CUSTOM:
                    {
                        break;
                    }
                case MainForm.ChartType.RATIO:
                    {
                        break;
                    }
                case MainForm.ChartType.RATIO_2:
                    {
                        break;
                    }
            }
            // SkipUpdate is set to false outright rather than restored, so charting runs even if a
            // caller had raised it.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            // ChartSelectedData loads the selection; the chart type is then assigned again before
            // it is passed to showChartDisplay.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, false);
            MainForm.QSMainForm.QSAnalyzeChartType = chartType;
            this.showChartDisplay(chartType, true, true);
        }

        /// <summary>
        /// Basic mode hides the chart buttons and the current chart's panel and shows the object
        /// list view in their place. The panel hidden depends on QSAnalyzeChartType; CUSTOM matches
        /// no case, so no chart panel is hidden for it.
        /// </summary>
        public void ShowBasicMode()
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Visible = false;

            // The merged/single selector is enabled only when the main form's MergedList has
            // entries; an empty list disables it.
            if (MainForm.QSMainForm.MergedList.Count > 0)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = true; ;
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = false; ;
            }

            // The export button and tableLayoutPanel2 are shown and the selected-wells list is
            // hidden, which is the reverse of ShowAdvancedMode.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.BorderlessButtonExportData.Visible = true;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.objectListViewSelectedWells.Visible = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableLayoutPanel2.Visible = true;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    {
                        panelZedFAM_VIC.Visible = false;
                        panelChartButtons.Visible = false;
                        // Draw-object overlays are checked for null first, and each is hidden only
                        // if it is visible.
                        if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null && qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                        {
                            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                        }
                        if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null && qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                        {
                            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                        }
                        break;
                    }
                case MainForm.ChartType.FAM:
                    {
                        panelZedFAM_VIC.Visible = false;
                        panelChartButtons.Visible = false;
                        if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null && qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                        {
                            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                        }
                        break;
                    }
                case MainForm.ChartType.VIC:
                    {
                        panelZedFAM_VIC.Visible = false;
                        panelChartButtons.Visible = false;
                        if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null && qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                        {
                            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                        }
                        break;
                    }
                // For the scatter view, its Zed panel and its own draw-object overlay are hidden.
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    {
                        panelZedFAMvsVIC.Visible = false;
                        panelChartButtons.Visible = false;
                        if (qsFAMvsVICZedChartCtrl1.drawObjectCtrl != null && qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible)
                        {
                            qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = false;
                        }
                        break;
                    }
                // No overlay is handled for the concentration, CNV, ratio and events charts; only
                // their panel is hidden.
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    {
                        panelConcentration.Visible = false;
                        break;
                    }
                case MainForm.ChartType.CNV:
                    {
                        panelCNV.Visible = false;
                        break;
                    }
                case MainForm.ChartType.RATIO:
                    {
                        panelRatio.Visible = false;
                        break;
                    }
                case MainForm.ChartType.RATIO_2:
                    {
                        panelRatio2.Visible = false;
                        break;
                    }
                case MainForm.ChartType.EVENTS:
                    {
                        panelEvents.Visible = false;
                        break;
                    }
            }
            // Once the chart panels are hidden, the object list view fills the area and is brought
            // to front.
            panelObjectListView.Dock = System.Windows.Forms.DockStyle.Fill;
            panelObjectListView.Visible = true;
            panelObjectListView.BringToFront();
        }

        /// <summary>
        /// Reverses ShowBasicMode: shows the chart buttons and the selected-wells list and hides
        /// the table panel and the object list view. The arguments are passed straight to
        /// showChartDisplay for the current chart type. The merged selector here reads the table
        /// control's MergedList, not the main form's list.
        /// </summary>
        public void ShowAdvancedMode(bool SlowChartUpdateCheck = true, bool IsZedGraph = true)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Visible = true;

            if(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = true;
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = false;
            }

            MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableLayoutPanel2.Visible = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.objectListViewSelectedWells.Visible = true;
            // The object list view is hidden before showChartDisplay so the chart panel is not
            // covered.
            panelObjectListView.Visible = false;
            showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, SlowChartUpdateCheck, IsZedGraph);
        }

        /// <summary>
        /// Resets zoom on every chart. IsZedGraph picks the set of FAM/VIC charts: the ZedGraph
        /// controls when true, the QSChart controls when false. The concentration, CNV, ratio and
        /// events charts are reset in both cases. The panels of the chosen FAM/VIC set are hidden
        /// first and are not shown again by this method.
        /// </summary>
        public void ChartZoomOutAllCharts(bool IsZedGraph)
        {
            if (IsZedGraph)
            {
                this.panelZedFAMvsVIC.Visible = false;
                // The chained assignment hides both the chart control and its panel.
                qsFAM_VICZedChartsCtrl1.Visible =this.panelZedFAM_VIC.Visible = false;
                
                ChartZoomOut(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.buttonZoomOut);
                ChartZoomOut(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.buttonZoomOut);
                ChartZoomOut(qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.buttonZoomOut);
                ChartZoomOut(qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.buttonZoomOut);
                ChartZoomOut(this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, this.qsFAMvsVICZedChartCtrl1.buttonZoomOut);
            }
            else
            {
                this.panelFAMvsVIC.Visible = false;
                qsFAM_VICChartsCtrl1.Visible = this.panelFAM_VIC.Visible = false;
                ChartZoomOut(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.buttonZoomOut);
                ChartZoomOut(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.buttonZoomOut);
                ChartZoomOut(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.buttonZoomOut);
                ChartZoomOut(qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.buttonZoomOut);
                ChartZoomOut(this.qsFAMvsVICChartCtrl1.chartFAMvsVIC, this.qsFAMvsVICChartCtrl1.buttonZoomOut);
            }
            // The charts from here on are reset regardless of IsZedGraph.
            ChartZoomOut(qsConcentrationChartCtrl1.chart, qsConcentrationChartCtrl1.buttonZoomOut);
            ChartZoomOut(qsCNVChartCtrl1.chart, qsCNVChartCtrl1.buttonZoomOut);
            ChartZoomOut(qsRatioChartCtrl1.chart, qsRatioChartCtrl1.buttonZoomOut);
            ChartZoomOut(qsRatio2ChartCtrl1.chart, qsRatio2ChartCtrl1.buttonZoomOut);
            ChartZoomOut(qsEventsChartCtrl1.chart, qsEventsChartCtrl1.buttonZoomOut);
        }
        
        /// <summary>
        /// QSChart overload. ZoomReset(0) clears every saved zoom view on the X and Y axes; the
        /// secondary Y axis is not reset. Boundary labels and lines are then repositioned for the
        /// new axis ranges. The zoom button is hidden because no zoom remains. The wait cursor is
        /// set but not restored here.
        /// </summary>
        public void ChartZoomOut(QSChart chartName, Button zoomButton)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartName.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chartName.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            this.RepositionBoundaryLabels(chartName,false);
            this.RepositionBoundaryLines(chartName);
            zoomButton.Visible = false;
        }
        /// <summary>
        /// ZedGraph reset. It does nothing when the pane is null or its zoom stack is empty.
        /// Otherwise PopAll restores the pane to the oldest saved state and empties the stack, and
        /// Refresh repaints the control. For example, after three nested zooms, one call returns
        /// straight to the unzoomed view.
        /// </summary>
        public void ZoomOutAll(GraphPane primaryPane)
        {
            if (null != primaryPane)
            {
                if (!primaryPane.ZoomStack.IsEmpty)
                {
                    ZoomState.StateType stateType = primaryPane.ZoomStack.Top.Type;
                    new ZoomState(primaryPane, stateType);
                    // Apply the zoom to each pane
                    primaryPane.ZoomStack.PopAll(primaryPane);
                    // refresh the display
                    this.Refresh();
                }
            }
            
        }
        /// <summary>
        /// ZedGraph overload of ChartZoomOut; it follows the same steps as the QSChart overload but
        /// resets through ZoomOutAll on the chart's GraphPane.
        /// </summary>
        public void ChartZoomOut(QSZedChart chartName, Button zoomButton)
        {
            Cursor.Current = Cursors.WaitCursor;
            ZoomOutAll(chartName.GraphPane);
            this.RepositionBoundaryLabels(chartName, false);
            this.RepositionBoundaryLines(chartName);
            zoomButton.Visible = false;
        }
              
        /// <summary>
        /// Hides the scatter chart's cursor, then enables or disables manual threshold entry. The
        /// choice depends on the static selection mode of QSFAMvsVICZedChartCtrl.
        /// </summary>
        public void SetFAMvsVICMode()
        {
            HideCursor(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC);
            if (QSFAMvsVICZedChartCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
            {
                // Entering threshold-line mode turns off auto thresholding in both entries and
                // empties both threshold text boxes, so no previous value carries over.
                autoThresholding[0] = autoThresholding[1] = false;
                qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Enabled = true;
                qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Text = "";
                qsFAMvsVICZedChartCtrl1.textBorderlessButtonVICThreshold.Enabled = true;
                qsFAMvsVICZedChartCtrl1.textBoxVICThreshold.Enabled = true;
                qsFAMvsVICZedChartCtrl1.textBoxVICThreshold.Text = "";
            }
            else
            {
                // In any other selection mode, the threshold text boxes and the VIC threshold
                // button are disabled, and their text is left unchanged.
                qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Enabled = false;
                qsFAMvsVICZedChartCtrl1.textBorderlessButtonVICThreshold.Enabled = false;
                qsFAMvsVICZedChartCtrl1.textBoxVICThreshold.Enabled = false;
            }
        }

        /// <summary>
        /// Switches to the CNV chart. Nothing happens when CNV is already current. It follows the
        /// same type-change sequence as borderlessButtonGenericChart_Click, then syncs the CNV axis
        /// options from the control's stored flags before charting.
        /// </summary>
        private void borderlessButtonCNV_Click(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.CNV)
            {
                this.CheckIfPreviousModeWasFAMvsVIC();
                MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
                MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.CNV;
                UpdateChartButtonsSelection(true);
                // SkipUpdate is raised while the CNV options are set, and set to false (not
                // restored) before the data is charted.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                // CNVXValue selects numeric values for the X axis; otherwise well or name labels
                // are used.
                if (qsCNVChartCtrl1.CNVXValue)
                {
                    // Value axis: well and name labels are cleared. X log is first unchecked and
                    // then set to CNVXLog, so its final state equals CNVXLog.
                    if (qsCNVChartCtrl1.checkBoxValue.Checked != qsCNVChartCtrl1.CNVXValue) { qsCNVChartCtrl1.checkBoxValue.Checked = qsCNVChartCtrl1.CNVXValue; }
                    if (qsCNVChartCtrl1.checkBoxWellXLabel.Checked) { qsCNVChartCtrl1.checkBoxWellXLabel.Checked = false; }
                    if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked) { qsCNVChartCtrl1.checkBoxNameXLabel.Checked = false; }
                    if (qsCNVChartCtrl1.checkBoxXLogScale.Checked) { qsCNVChartCtrl1.checkBoxXLogScale.Checked = false; }
                    if (qsCNVChartCtrl1.checkBoxXLogScale.Checked != qsCNVChartCtrl1.CNVXLog) { qsCNVChartCtrl1.checkBoxXLogScale.Checked = qsCNVChartCtrl1.CNVXLog; }
                    if (qsCNVChartCtrl1.checkBoxLogScale.Checked != qsCNVChartCtrl1.CNVYLog) { qsCNVChartCtrl1.checkBoxLogScale.Checked = qsCNVChartCtrl1.CNVYLog; }
                }
                else
                {
                    // Label axis: the value box is cleared, the well and name labels come from
                    // their stored flags, and X log is forced off.
                    if (qsCNVChartCtrl1.checkBoxValue.Checked) { qsCNVChartCtrl1.checkBoxValue.Checked = false; }
                    if (qsCNVChartCtrl1.checkBoxWellXLabel.Checked != qsCNVChartCtrl1.CNVXWell) { qsCNVChartCtrl1.checkBoxWellXLabel.Checked = qsCNVChartCtrl1.CNVXWell; }
                    if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked != qsCNVChartCtrl1.CNVXName) { qsCNVChartCtrl1.checkBoxNameXLabel.Checked = qsCNVChartCtrl1.CNVXName; }
                    if (qsCNVChartCtrl1.checkBoxXLogScale.Checked) { qsCNVChartCtrl1.checkBoxXLogScale.Checked = false; }
                    if (qsCNVChartCtrl1.checkBoxLogScale.Checked != qsCNVChartCtrl1.CNVYLog) { qsCNVChartCtrl1.checkBoxLogScale.Checked = qsCNVChartCtrl1.CNVYLog; }
                }
                // The X log box is visible only when the value box is checked, and
                // AxisX.IsLogarithmic follows the X log box. For example, CNVXValue true with
                // CNVXLog true gives a visible, checked box and a logarithmic X axis. CNVXValue
                // false gives a hidden, unchecked box and a linear X axis.
                qsCNVChartCtrl1.checkBoxXLogScale.Visible = qsCNVChartCtrl1.checkBoxValue.Checked;
                qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic = qsCNVChartCtrl1.checkBoxXLogScale.Checked;
                // Uses the same fixed/auto pattern as the concentration chart: all seven
                // manual-scale controls are enabled only when auto Y scale is unchecked.
                if (qsCNVChartCtrl1.checkBoxFixedYScale.Checked != qsCNVChartCtrl1.autoCNVYFixedScale) { qsCNVChartCtrl1.checkBoxFixedYScale.Checked = qsCNVChartCtrl1.autoCNVYFixedScale; }
                if (qsCNVChartCtrl1.checkBoxAutoYScale.Checked != qsCNVChartCtrl1.autoCNVYScale) { qsCNVChartCtrl1.checkBoxAutoYScale.Checked = qsCNVChartCtrl1.autoCNVYScale; }
                qsCNVChartCtrl1.textBorderlessButtonSetManualScale.Enabled = qsCNVChartCtrl1.textBorderlessButtonYMax.Enabled = qsCNVChartCtrl1.textBoxYMax.Enabled = qsCNVChartCtrl1.textBorderlessButtonYMin.Enabled = qsCNVChartCtrl1.textBoxYMin.Enabled = qsCNVChartCtrl1.textBorderlessButtonYInterval.Enabled = qsCNVChartCtrl1.textBoxYInterval.Enabled = !(qsCNVChartCtrl1.checkBoxAutoYScale.Checked);
                // The text boxes are filled from YAxisCNV's linear and log limits, with the Y
                // axis's IsLogarithmic as the first argument. UpdateAxis then applies the same
                // values to the Y axis itself.
                SetTextBoxAxisScaleInfo(qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic, qsCNVChartCtrl1.textBoxYMax, qsCNVChartCtrl1.textBoxYMin, qsCNVChartCtrl1.textBoxYInterval, qsCNVChartCtrl1.YAxisCNV.Max, qsCNVChartCtrl1.YAxisCNV.Min, qsCNVChartCtrl1.YAxisCNV.Interval, qsCNVChartCtrl1.YAxisCNV.MaxLog, qsCNVChartCtrl1.YAxisCNV.MinLog);
                UpdateAxis(qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY, qsCNVChartCtrl1.YAxisCNV.Max, qsCNVChartCtrl1.YAxisCNV.Min, qsCNVChartCtrl1.YAxisCNV.Interval, qsCNVChartCtrl1.YAxisCNV.MaxLog, qsCNVChartCtrl1.YAxisCNV.MinLog);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                // The CNV data is loaded and displayed only after every option above has been set.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, false);
                this.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }
    }
}
