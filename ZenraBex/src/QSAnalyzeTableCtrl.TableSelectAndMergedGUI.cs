/*
 * Rebuilds the analyze plate's well selection from the stored table selection, and keeps the
 * table's channel, colour-sequence and merged/single/both combo boxes in step with the chart
 * controls. A click on the table select button runs TableSelect. TableSelect deselects every
 * enabled header and well on the mini plate, then reselects the stored wells, turning a merged
 * entry into the wells of its group through the parallel MergedSelectedList and MergedList. It
 * then refreshes the charts, and the click handler reveals the export and table option controls.
 * UpdateMergedGUIInAnalyzeMode sets the combos, and the radio buttons, merge and error-bar check
 * boxes of the chart control for the current chart type, from the channels present and whether any
 * merged groups exist. State is shared through the MainForm.QSMainForm instance; its chart form's
 * SkipUpdate flag is held true while that method changes combo indexes, and the colour-sequence
 * handler returns at once while the flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl : UserControl
    {
        /// <summary>
        /// Event handler for borderlessButtonTableSelect_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void borderlessButtonTableSelect_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the synchronous reselection and chart refresh below run;
            // this method does not set it back.
            Cursor.Current = Cursors.WaitCursor;
            // TableSelect may return early when the chart list is not updated, yet the visibility
            // and enable changes that follow still run in every case.
            TableSelect();
            // The option controls are changed on the shared MainForm.QSMainForm instances, not
            // through this, so they are the controls the rest of the analyze view reads.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Enabled = true;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonExportData.Visible = true;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Visible = true;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.Visible = true;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.Visible = true;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Visible = true;
            // The PDF export button is shown only when QS21CFR11FunctionalityManager reports that
            // functionality enabled; otherwise its visibility is left as it was.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonExportPDFData.Visible = true;
            }
            // Chart options are enabled after TableSelect has rebuilt the selection, so they act
            // on the new selected list.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.EnableChartOptions(true);
            // In slow update mode TableSelect returns before ShowAnalyzeDisplay, so the charts are
            // refreshed here instead by calling the update-charts handler directly with null
            // sender and null event args.
            if (SlowChartUpdateMode(true))
            {
                this.borderlessButtonUpdateCharts_Click(null, null);
            }

        }

        /// <summary>
        /// This is the method to run when the table select button is clicked
        /// </summary>
        public void TableSelect()
        {
            // hide the table select button
            this.borderlessButtonTableSelect.Visible = false;

            // Both NORMAL and ADVANCED modes read the same tableSelectedAnalyzePlateWellList; only
            // its Count is used below, and the reselect loop indexes the field directly.
            IList<QSMiniWellInfoCtrl> tempSelectedAnalyzePlateWellList = null;
            if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.NORMAL)
            {
                tempSelectedAnalyzePlateWellList = this.tableSelectedAnalyzePlateWellList;
            }
            else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
            {
                tempSelectedAnalyzePlateWellList = this.tableSelectedAnalyzePlateWellList;
            }
            // The number of stored entries is taken before the plate is cleared, and the reselect
            // loop runs over exactly that many entries.
            int numSelected = tempSelectedAnalyzePlateWellList.Count;

            // remove all selections
            

            int i1, i2;

            // Walks rows 0 to 8 and columns 0 to 12 of the plate layout, 9 by 13 cells.
            // GetControlFromPosition takes the column first, so i2 is the column and i1 the row.
            for (i1 = 0; i1 <= 8; i1++)
            {
                for (i2 = 0; i2 <= 12; i2++)
                {
                    // Only enabled controls are deselected; a disabled header or well keeps
                    // whatever selection state it had.
                    if (qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(i2, i1).Enabled)
                    {
                        // Row 0 and column 0 hold BorderlessButtonDC header buttons and every
                        // other cell holds a QSMiniWellInfoCtrl well, so the cast depends on the
                        // position. For example, column 0 row 3 is a header, while column 5 row 3
                        // is a well.
                        if ((i1 == 0) || (i2 == 0))
                        {
                            ((BorderlessButtonDC)this.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(i2, i1)).deselect();
                        }
                        else
                        {
                            ((QSMiniWellInfoCtrl)this.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(i2, i1)).deselect();
                        }
                    }
                }
            }
            // The selected list is emptied only after the plate controls are deselected, so the
            // reselect loop below starts from an empty list.
            this.selectedAnalyzePlateWellList.Clear();

            // mTempCtrl holds one member of a merged group, and mTempCtrl2 holds the stored
            // selection entry being replayed.
            QSMiniWellInfoCtrl mTempCtrl = null;
            QSMiniWellInfoCtrl mTempCtrl2 = null;

            // select selected wells
            for (i1 = 0; i1 < numSelected; i1++)
            {
                mTempCtrl2 = this.tableSelectedAnalyzePlateWellList[i1];
                // A stored entry whose FixedLabel starts with "M" is treated as merged and
                // expanded into its group. Any other label is selected directly by its own label.
                if (mTempCtrl2.w.FixedLabel.Substring(0, 1) == "M")
                {
                    // this was merged
                    // find the actual merged well
                    for (i2 = 0; i2 < this.MergedSelectedList.Count; i2++)
                    {
                        // MergedSelectedList and MergedList are parallel: a label match at index
                        // i2 of MergedSelectedList picks the group at index i2 of MergedList. If
                        // entry 3 matches, every control in MergedList[3] is selected. The search
                        // does not stop at the first match, so every matching entry's group is
                        // selected.
                        if (mTempCtrl2.w.FixedLabel == this.MergedSelectedList[i2].w.FixedLabel)
                        {
                            // this was the merged well -- select the actual wells
                            for (int i3 = 0; i3 < this.MergedList[i2].Count; i3++)
                            {
                                mTempCtrl = this.MergedList[i2][i3];
                                // Each group member is selected by its own FixedLabel, so the
                                // plate ends up with the underlying wells selected rather than the
                                // merged entry itself.
                                SelectWells(mTempCtrl.w.FixedLabel, true);
                            }
                        }
                    }
                }
                else
                {
                    // A plain well is reselected by its label, with true passed as for the merged
                    // members.
                    SelectWells(mTempCtrl2.w.FixedLabel, true);
                }
            }

            // UpdateChartSelectedList(false) reports whether the charts' selected list was
            // updated. When it was not, the method stops with the plate reselected but skips chart
            // initialisation, the error reset, the chart-type checks and the display update.
            bool updateCharts = MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChartSelectedList(false);
            // update lables
            if (!updateCharts)
            {
                return;
            }
            // The charts are reinitialised for the new selection before the total error of the
            // selected wells is reset.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SharedInitialize(false, true);
            this.ResetTotalErrorForSelectedAnalyzePlateWellList();

            // error check
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                // For a CNV chart, a selection without any CNV experiment shows a message and
                // undoes the selection. Execution then carries on to the display step rather than
                // returning.
                if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.ContainsCNV())
                {
                    MessageBox.Show("Selection does not contain any CNV experiment(s).\nReverting to previous selection.");
                    this.UndoSelection();
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                // For a RATIO chart the same check asks ContainsRatio for a dual channel assay;
                // chart types other than CNV and RATIO get no check.
                if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.ContainsRatio())
                {
                    MessageBox.Show("Selection does not contain any dual channels assay(s).\nReverting to previous selection.");
                    this.UndoSelection();
                }
            }
            // In slow update mode the display is not refreshed here; the click handler runs the
            // update-charts handler once TableSelect returns.
            if (SlowChartUpdateMode(true))
            {
                return;
            }

            // Outside slow update mode the analyze display is shown at once with the rebuilt
            // selection.
            MainForm.QSMainForm.ShowAnalyzeDisplay(true, true);
        }

        /// <summary>
        /// Event handler for comboBoxTableAltSeq_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxTableAltSeq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UpdateMergedGUIInAnalyzeMode sets SkipUpdate while it assigns
            // comboBoxTableAltSeq.SelectedIndex. This early return keeps that programmatic change
            // from flipping AlternatingFAMVICWells or reloading the table.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            //set the flag for swapping channels (swap the well colors)
            
            this.borderlessButtonTableSelect.Visible = false;
            // Index 0 turns alternating wells off and any other index turns them on; for example,
            // index 1 gives AlternatingFAMVICWells true.
            if(this.comboBoxTableAltSeq.SelectedIndex == 0)
            {
                MainForm.QSMainForm.AlternatingFAMVICWells = false;
            }
            else
            {
                MainForm.QSMainForm.AlternatingFAMVICWells = true;
            }

            // refreash the table with the selected collor scheme

            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {

                // WellView.AllFAMVICWells is emptied before the selected-wells list view is
                // reloaded with the new colour setting.
                WellView.AllFAMVICWells.Clear();
                // Which table control is reloaded depends on the mode: NORMAL uses the chart
                // form's qsTableCtrl1, and ADVANCED uses the table control's own qsTableCtrl1. In
                // any other mode nothing is reloaded.
                if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.NORMAL)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                }
                else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
                {
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                }

                // Focus goes back to the current analyze mini well control when one is set. When
                // it is null, focus stays where it is.
                if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl != null)
                {
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.Focus();
                }
            }

        }

        /// <summary>
        /// Updates the GUI for the AnalyzeTableCtrl
        /// </summary>
        public void UpdateMergedGUIInAnalyzeMode()
        {
            // SkipUpdate stays true until the single exit at the end, so combo index assignments
            // made here do not trigger the update work of handlers that check the flag.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            bool tempHasFAM;
            bool tempHasVIC;
            bool tempHasCNV;
            bool tempHasRatio;
            bool tempHasEvents;
            bool tempHasConc;
            bool tempHasRatio1;
            bool tempHasRatio2;
            // HasFAM_VIC_CNV_Ratio fills all the presence flags through out parameters; the
            // choices below depend on tempHasFAM and tempHasVIC.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out tempHasFAM, out tempHasVIC, out tempHasCNV, out tempHasRatio, out tempHasEvents, out tempHasConc, out tempHasRatio1, out tempHasRatio2);

            // The three table combos are enabled only when both FAM and VIC are present, so a
            // FAM-only selection gets all three disabled. The merged combo's Enabled is decided
            // again at the end from MergedList alone.
            if(tempHasFAM && tempHasVIC)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.Enabled = true;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.Enabled = true;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = true;

            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.Enabled = false;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.Enabled = false;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = false;
            }

            // A combo with no selection (SelectedIndex -1) gets a default: 0 for channel and
            // colour sequence, and 2 for the merged combo.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex < 0) 
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex = 0;
            }
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex < 0)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex = 0;
            }
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex < 0)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
            }
                // The channel index is forced when a channel is missing: no FAM gives index 2,
                // also when neither is present, and FAM without VIC gives index 1. With both
                // present the current index is kept.
                if (!tempHasFAM)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex = 2;
            }
            else if (!tempHasVIC)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex = 1;
            }
            
            // With no merged groups the merged combo is pinned to index 2 and the chart control is
            // locked to its third radio button.
            if (this.MergedList.Count == 0)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2)
                {
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
                }


                // For each chart type handled below, the same steps run on its chart control; any
                // other chart type leaves the chart controls untouched.
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_CONCENTRATION:
                    case MainForm.ChartType.VIC_CONCENTRATION:
                    case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                        // All three concentration chart types share qsConcentrationChartCtrl1, so
                        // one case covers them.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton1.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton2.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Enabled = false;
                        }
                        // The third radio button is checked to match merged combo index 2, and all
                        // three are disabled so the user cannot move off it.
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Checked = true;
                        }
                        // always lock display to single
                       
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxMerge.Checked)
                        {
                            // The merge box is hidden and unchecked only when it was checked; an
                            // unchecked merge box keeps its visibility.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxMerge.Visible = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        // The error-bar check box is hidden in this no-merge branch and shown
                        // again in the merged branch for every type except EVENTS.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible == true)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        break;
                    // The CNV chart control gets the same lock as the concentration control:
                    // radios disabled, third radio checked, merge box cleared and error bars
                    // hidden.
                    case MainForm.ChartType.CNV:
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton1.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton2.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Enabled = false;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Checked = true;
                        }
                        // always lock display to single
                        
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxMerge.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxMerge.Visible = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible == true)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        break;
                    // The RATIO chart control is locked in the same way.
                    case MainForm.ChartType.RATIO:
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton1.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton2.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Enabled = false;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Checked = true;
                        }
                        // always lock display to single
                        
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxMerge.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxMerge.Visible = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible == true)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        break;
                    // The RATIO_2 chart control is locked in the same way, on qsRatio2ChartCtrl1.
                    case MainForm.ChartType.RATIO_2:
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton1.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton2.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Enabled = false;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Checked = true;
                        }
                        // always lock display to single
                        
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxMerge.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxMerge.Visible = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible == true)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        break;
                    // The EVENTS chart control is locked in the same way, including hiding its
                    // error-bar check box.
                    case MainForm.ChartType.EVENTS:
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton1.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton2.Enabled = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Enabled = false;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Checked = true;
                        }
                        // always lock display to single
                        
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxMerge.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxMerge.Visible = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxShowErrorBars.Visible == true)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        break;
                }
            }
            else
            {
                // With merged groups present, all three radio buttons are re-enabled and the
                // checked one follows the merged combo.
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_CONCENTRATION:
                    case MainForm.ChartType.VIC_CONCENTRATION:
                    case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton1.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton2.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Enabled = true;
                        }
                        // The mapping is combo index 0 to radioButton1, index 1 to radioButton2,
                        // and any other index to radioButton3. For example, index 2 checks
                        // radioButton3.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 0)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton1.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton1.Checked = true;
                            }
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 1)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton2.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton2.Checked = true;
                            }
                        }
                        else
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.radioButton3.Checked = true;
                            }
                        }
                        // The error-bar check box is made visible again after the no-merge branch
                        // may have hidden it.
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible = true;
                        }
                        break;
                    // The CNV chart control follows the same index mapping and also re-shows its
                    // error-bar check box.
                    case MainForm.ChartType.CNV:
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton1.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton2.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Enabled = true;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 0)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton1.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton1.Checked = true;
                            }
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 1)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton2.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton2.Checked = true;
                            }
                        }
                        else
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.radioButton3.Checked = true;
                            }
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible = true;
                        }
                        break;
                    // The RATIO chart control follows the same index mapping and re-shows its
                    // error-bar check box.
                    case MainForm.ChartType.RATIO:
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton1.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton2.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Enabled = true;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 0)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton1.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton1.Checked = true;
                            }
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 1)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton2.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton2.Checked = true;
                            }
                        }
                        else
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.radioButton3.Checked = true;
                            }
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible = true;
                        }
                        break;
                    // The RATIO_2 chart control follows the same index mapping and re-shows its
                    // error-bar check box.
                    case MainForm.ChartType.RATIO_2:
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton1.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton2.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Enabled = true;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 0)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton1.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton1.Checked = true;
                            }
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 1)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton2.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton2.Checked = true;
                            }
                        }
                        else
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.radioButton3.Checked = true;
                            }
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible = true;
                        }
                        break;
                    // The EVENTS case re-enables and checks its radios like the others but does
                    // not touch the error-bar check box, so a box hidden in the no-merge branch
                    // stays hidden.
                    case MainForm.ChartType.EVENTS:
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton1.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton1.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton2.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton2.Enabled = true;
                        }
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Enabled)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Enabled = true;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 0)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton1.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton1.Checked = true;
                            }
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex == 1)
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton2.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton2.Checked = true;
                            }
                        }
                        else
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Checked)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.radioButton3.Checked = true;
                            }
                        }
                        break;
                }
            }
            // The final Enabled state of the merged combo is decided here by MergedList alone,
            // replacing the value set earlier from the FAM/VIC check.
            if ((this.MergedList.Count <= 0))
            {
                // Index 2 is paired with TableDisplayMode.SINGLE. tableDisplayMode is written here
                // only when the index actually changes; otherwise the mode is left to
                // SetTableDisplayMode.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2)
                {
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode = MainForm.TableDisplayMode.SINGLE;
                }
                // The display mode and toggle are applied with the index settled, and the merged
                // combo is disabled while no merged groups exist.
                this.SetTableDisplayModeAndTableDisplayToggle();
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = false;
            }
            else
            {
                // With merged groups present the combo is enabled even when only one channel is
                // present.
                this.SetTableDisplayModeAndTableDisplayToggle();
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = true;
            }
            // The flag is cleared so that handlers checking SkipUpdate resume normal work after
            // this method.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
        }

        /// <summary>
        /// Sets the TableDisplayMode and the ChartDisplayToggle
        /// </summary>
        private void SetTableDisplayModeAndTableDisplayToggle()
        {
            // SetTableDisplayMode runs before SetTableDisplayToggle. Both branches at the end of
            // UpdateMergedGUIInAnalyzeMode call this pair after the merged combo's index has been
            // settled.
            SetTableDisplayMode();
            SetTableDisplayToggle();
        }


    }
}
