/*
 * Handles the check and radio events of the concentration chart control and forwards each change
 * to the shared forms reached through MainForm.QSMainForm. Every chart-option handler returns at
 * once while the analyze-charts form's SkipUpdate flag is set. When it is clear, a handler empties
 * the uncharted-wells form, updates the Y2 axis settings, asks the analyze-charts form to redraw,
 * and then refreshes the uncharted-wells form. The FAM and VIC checkboxes choose the chart type,
 * and the three table radio buttons set the merged/single/both combo index. The 68% option is kept
 * the same across this control and three sibling chart controls.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;


namespace ZenraBex {
    public partial class QSConcentrationChartCtrl : System.Windows.Forms.UserControl {
        #region UI_Events
        /// <summary>
        /// Selects the second ratio series. The invert checkbox is enabled even when this event
        /// comes from the button being unchecked, because the test of Checked only guards the axis
        /// and redraw block below.
        /// </summary>
        private void checkBoxShowRatio2_CheckedChanged(object sender, EventArgs e) {
            // While SkipUpdate is true, none of these chart-option handlers changes any control,
            // so settings applied in bulk do not cause a redraw for each control.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

            // enable invert ratio checkbox
            checkBoxInvertRatioCharts.Enabled = true;

            // clear the WellsPopUpForm
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true) {
                // The backing item lists and both list boxes are emptied before the chart is
                // redrawn, so wells from the previous view do not remain when UpdateDisplay runs
                // at the end.
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();

                // DataSource is cleared before Items.Clear because WinForms rejects changes to the
                // Items of a ListBox that is bound to a data source.
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();


                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
            }

            // A radio button raises CheckedChanged both when it loses its check and when it gains
            // it. Only the button that is now checked does the axis work.
            if (radioButtonShowRatio2.Checked) {
                if (!checkBoxShowY2Axis.Checked) {
                    // This branch does no redraw of its own. Setting Checked raises the Y2
                    // checkbox's own CheckedChanged event, because its value has changed.
                    checkBoxShowY2Axis.Checked = true;
                    if (!checkBoxShowY2Axis.Enabled) {
                        checkBoxShowY2Axis.Enabled = true;
                    }
                }

                else {
                    // If Y2 was already shown, no Y2 event will fire, so this branch turns off
                    // minor grids and tick marks on both axes and starts the redraw itself.
                    chart.ChartAreas["Default"].AxisY.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY.MinorTickMark.Enabled = false;

                    chart.ChartAreas["Default"].AxisY2.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY2.MinorTickMark.Enabled = false;

                    // A redraw happens only when one of the three concentration chart types is
                    // active. For any other chart type only the axis flags change.
                    if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION))
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true) {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
            }
        }

        /// <summary>
        /// Sets the chart type from both checkboxes: both checked gives FAM_VIC, and only VIC
        /// checked gives VIC. If both are unchecked, FAM is checked again.
        /// </summary>
        private void checkBoxFAM_CheckedChanged(object sender, EventArgs e) {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

            if (checkBoxFAM.Checked && checkBoxVIC.Checked) {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC_CONCENTRATION);
            }

            else if (checkBoxVIC.Checked) {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.VIC_CONCENTRATION);
            }

            else if (!checkBoxFAM.Checked && !checkBoxVIC.Checked) {
                // Setting FAM back to checked runs this handler again with FAM on and VIC off.
                // That state matches no branch, so the handler does nothing further. Example: VIC
                // is off and FAM is unchecked, FAM is checked again, and the chart stays as it
                // was.
                checkBoxFAM.Checked = true;     // make sure one is checked
            }
        }

        /// <summary>
        /// The mirror of the FAM handler. If both checkboxes become unchecked, VIC is checked
        /// again, and the re-entered call then matches no branch.
        /// </summary>
        private void checkBoxVIC_CheckedChanged(object sender, EventArgs e) {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

            if (checkBoxFAM.Checked && checkBoxVIC.Checked)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC_CONCENTRATION);

            else if (checkBoxFAM.Checked)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_CONCENTRATION);

            else if (!checkBoxFAM.Checked && !checkBoxVIC.Checked)
                checkBoxVIC.Checked = true;     // make sure one is checked
        }

        /// <summary>
        /// Selects the VIC series. It follows the same path as the second ratio handler, except
        /// that inverting ratios is disabled here.
        /// </summary>
        private void radioButtonShowVIC_CheckedChanged(object sender, EventArgs e) {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

            checkBoxInvertRatioCharts.Enabled = false;

            // clear the WellsPopUpForm
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true) {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();

                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();

                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
            }

            if (radioButtonShowVIC.Checked) {
                if (!checkBoxShowY2Axis.Checked) {
                    checkBoxShowY2Axis.Checked = true;
                    if (!checkBoxShowY2Axis.Enabled) {
                        checkBoxShowY2Axis.Enabled = true;
                    }
                }

                else {
                    chart.ChartAreas["Default"].AxisY.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY.MinorTickMark.Enabled = false;

                    chart.ChartAreas["Default"].AxisY2.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY2.MinorTickMark.Enabled = false;

                    if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION))
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true)
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
        }

        /// <summary>
        /// Selects no secondary series. It hides and turns off the Y2 axis instead of turning it
        /// on.
        /// </summary>
        private void radioButtonShowNone_CheckedChanged(object sender, EventArgs e) {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

            checkBoxInvertRatioCharts.Enabled = false;

            // clear the WellsPopUpForm
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true) {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();

                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();

                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
            }

            if (radioButtonShowNone.Checked) {
                // hide the Y2 Axis controls
                textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;

                // The hidden Y2 range controls still have Enabled set to the opposite of
                // auto-scale. This keeps their enabled state matching auto-scale whenever they
                // become visible again.
                textBorderlessButtonY2Max.Enabled = textBoxY2Max.Enabled = textBorderlessButtonY2Min.Enabled = textBoxY2Min.Enabled = textBorderlessButtonY2Interval.Enabled = textBoxY2Interval.Enabled = !checkBoxAutoScale.Checked;
                chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;

                // Unchecking Y2 raises that checkbox's change event, so the redraw below is
                // skipped. The checkbox is also disabled so that Y2 cannot be turned back on while
                // no series uses it.
                if (checkBoxShowY2Axis.Checked) {
                    checkBoxShowY2Axis.Checked = false;
                    if (checkBoxShowY2Axis.Enabled) {
                        checkBoxShowY2Axis.Enabled = false;
                    }
                }

                else {
                    // If Y2 was already off, no change event fires, so the checkbox is disabled
                    // here and the redraw starts directly.
                    checkBoxShowY2Axis.Enabled = false;
                    chart.ChartAreas["Default"].AxisY.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY.MinorTickMark.Enabled = false;

                    chart.ChartAreas["Default"].AxisY2.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY2.MinorTickMark.Enabled = false;

                    if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION ||
                        MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION))
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true) {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
            }
        }
        #endregion

        #region Table_Events
        /// <summary>
        /// Runs on every change of this button's checked state, in either direction, and points the
        /// table combo at index 2. The assignment is skipped when the combo already has that index.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e) {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e) {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 1)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 1;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 0)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 0;
        }

        /// <summary>
        /// The global QSAlgorithms flag is stored first, so it changes even when a
        /// non-concentration chart is active and the rest of the handler is skipped.
        /// </summary>
        private void checkBoxInvertRatioCharts_CheckedChanged(object sender, EventArgs e) {
            QSAlgorithms.InvertRatioCharts = checkBoxInvertRatioCharts.Checked;

            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VIC_CONCENTRATION &&
                MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.VIC_CONCENTRATION &&
                MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_CONCENTRATION)
                return;

            // Invalidate followed by Update repaints the checkbox at once, so its new state shows
            // before the slower work that follows.
            checkBoxInvertRatioCharts.Invalidate();
            checkBoxInvertRatioCharts.Update();

            // Copies the state to the analyze-charts form's own checkbox. If the value differs,
            // that checkbox raises its CheckedChanged event.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.checkBoxInvertRatioCharts.Checked = checkBoxInvertRatioCharts.Checked;

           // Ratio labels and the redraw only matter when a ratio series is shown. With VIC or
           // None selected, only the flags above change.
           if (radioButtonShowRatio.Checked || radioButtonShowRatio2.Checked) {
                // The labels in both table controls, the one on the charts form and the one on the
                // table view, get the same inverted or normal text.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.SetRatioLabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.SetRatio2LabelText(checkBoxInvertRatioCharts.Checked);

                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.SetRatioLabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.SetRatio2LabelText(checkBoxInvertRatioCharts.Checked);

                showChartDisplay();
           }
        }
        #endregion
        
        #region 68%_Events
        /// <summary>
        /// Sends the new 68% state to the CNV chart and both ratio chart controls, then asks for
        /// one redraw of the current chart type.
        /// </summary>
        private void checkBoxShow68Percent_CheckedChanged(object sender, EventArgs e) {
            bool isChecked = checkBoxShow68Percent.Checked;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.Set68PercentCheckBox(isChecked);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.Set68PercentCheckBox(isChecked);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.Set68PercentCheckBox(isChecked);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Lets other controls set this checkbox without causing a redraw from this control.
        /// </summary>
        public void Set68PercentCheckBox(bool isChecked) {
            // unregister to get rid of infinite loop
            this.checkBoxShow68Percent.CheckedChanged -= new EventHandler(this.checkBoxShow68Percent_CheckedChanged);
            checkBoxShow68Percent.Checked = isChecked;
            this.checkBoxShow68Percent.CheckedChanged += new EventHandler(this.checkBoxShow68Percent_CheckedChanged);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components holds container-owned items and is disposed only on an explicit Dispose,
            // not during finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
