/*
 * Keeps the analyze table's display choices in step with its combo boxes and redraws the charts or
 * table when they change. The two Set methods turn a combo index into an enum and write it both to
 * this control and to MainForm.QSMainForm. The SelectedIndexChanged handlers call them, then
 * reload the well table or redraw charts depending on whether the app is in SIMPLE or ADVANCED
 * analyze mode. The handlers return at once while QSAnalyzeChartsForm1.SkipUpdate is set, and the
 * ADVANCED redraw sets that flag around its own chart call. Buttons here reset per-well thresholds
 * and toggle rain de-emphasis, and the top split panel's width drives the table's column widths.
 */
using System;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl : UserControl
    {
        /// <summary>
        /// Index 1 maps to MERGED and 2 to SINGLE (the order of the charts' both/merged/single radios).
        /// Any other index, including -1 when nothing is selected, falls through to BOTH.
        /// </summary>
        private void SetTableDisplayMode()
        {
            if (comboBoxTableMergedSingleBoth.SelectedIndex == 1)
            {
                // The chained assignment stores the same value in the main form's field and in
                // this control's field, so the two never differ after this method runs.
                MainForm.QSMainForm.tableDisplayMode = tableDisplayMode = MainForm.TableDisplayMode.MERGED;
            }
            else if (comboBoxTableMergedSingleBoth.SelectedIndex == 2)
            {
                MainForm.QSMainForm.tableDisplayMode = tableDisplayMode = MainForm.TableDisplayMode.SINGLE;
            }
            else
            {
                MainForm.QSMainForm.tableDisplayMode = tableDisplayMode = MainForm.TableDisplayMode.BOTH;
            }
        }
        /// <summary>
        /// Index 0 is BOTH, 1 FAM, 2 VIC and 3 ALTSEQ, and only ALTSEQ enables the AltSeq combo.
        /// Index 0 leaves that combo's Enabled state as it was. Any other index, such as -1, leaves
        /// both toggle fields unchanged.
        /// </summary>
        private void SetTableDisplayToggle()
        {
            if (comboBoxTableChannel.SelectedIndex == 0)
            {
                MainForm.QSMainForm.tableDisplayToggle = tableDisplayToggle = MainForm.TableDisplayToggle.BOTH;
            }
            else if (comboBoxTableChannel.SelectedIndex == 1)
            {
                MainForm.QSMainForm.tableDisplayToggle = tableDisplayToggle = MainForm.TableDisplayToggle.FAM;
                comboBoxTableAltSeq.Enabled = false;
            }
            else if (comboBoxTableChannel.SelectedIndex == 2)
            {
                MainForm.QSMainForm.tableDisplayToggle = tableDisplayToggle = MainForm.TableDisplayToggle.VIC;
                comboBoxTableAltSeq.Enabled = false;
            }
            else if (comboBoxTableChannel.SelectedIndex == 3)
            {
                MainForm.QSMainForm.tableDisplayToggle = tableDisplayToggle = MainForm.TableDisplayToggle.ALTSEQ;
                comboBoxTableAltSeq.Enabled = true;
            }
        }

        /// <summary>
        /// Changing the channel only refilters the table rows, and no chart is redrawn here. SIMPLE
        /// mode reloads the table that sits inside the charts form, while ADVANCED mode reloads the
        /// table in QSAnalyzeTableCtrl1.
        /// </summary>
        private void comboBoxTableChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While SkipUpdate is set, the combo change is ignored completely: the select button
            // is not hidden and the toggle is not stored.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            borderlessButtonTableSelect.Visible = false;

            SetTableDisplayToggle();
            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.SIMPLE)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                }
                else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
                {
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                }
				
				// Focus is handed back to the current mini well control, when there is one, after
				// the table reload.
				if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl != null)
                {
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// This handler is public, unlike the channel handler, so it can be called from outside
        /// this control. It first redraws the charts for the chart types whose display depends on
        /// the merged/single/both mode, then reloads the table for the scatter types.
        /// </summary>
        public void comboBoxTableMergedSingleBoth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            borderlessButtonTableSelect.Visible = false;

            SetTableDisplayMode();

            MainForm.ChartType qsAnalyzeChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            switch (qsAnalyzeChartType)
            {
                // These are the concentration, CNV, events and ratio charts. Chart types not
                // listed here skip this switch.
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                case MainForm.ChartType.CNV:
                case MainForm.ChartType.EVENTS:
                case MainForm.ChartType.RATIO:
                case MainForm.ChartType.RATIO_2:
                    if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.SIMPLE)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChart();
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
                    {
                        // SkipUpdate is raised around showChartDisplay so that any
                        // SelectedIndexChanged handler in this control that fires during the
                        // redraw returns at once. The flag is then cleared again.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                        
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    }
                    break;
            }

            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.SIMPLE)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChart();
                }
                else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
                {
                    // In ADVANCED mode only the FAM_VIC, FAM, VIC and FAM_VERSUS_VIC types reload
                    // the table here. The concentration-style types were already redrawn by the
                    // switch above.
                    switch (MainForm.QSMainForm.QSAnalyzeChartType)
                    {
                        case MainForm.ChartType.FAM_VIC:
                        case MainForm.ChartType.FAM:
                        case MainForm.ChartType.VIC:
                        case MainForm.ChartType.FAM_VERSUS_VIC:
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                            break;
                    }
                }
                if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl != null)
                {
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// Resets the thresholds of every well in selectedAnalyzePlateWellList to automatic,
        /// single-well values. The cursor is switched to a wait cursor first because the chart
        /// update can take time.
        /// </summary>
        private void borderlessButtonResetThresholds_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            QSMiniWellInfoCtrl currentAnalyzeMiniWellCtrlTemp = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                currentAnalyzeMiniWellCtrlTemp = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];

                // Index 0 and index 1 hold each well's per-channel settings, and both are reset in
                // the same way. Threshold values are set to null rather than zero, and the
                // multi-well confidence is set to 0.0f.
                currentAnalyzeMiniWellCtrlTemp.w.UseManualSetting[0] = false;
                currentAnalyzeMiniWellCtrlTemp.w.UseSingleWell[0] = true;
                currentAnalyzeMiniWellCtrlTemp.w.IsMultiSelect[0] = false;
                currentAnalyzeMiniWellCtrlTemp.w.MultiWellThresholdConfidence[0] = 0.0f;
                currentAnalyzeMiniWellCtrlTemp.w.MultiWellManualThreshold[0] = null;
                currentAnalyzeMiniWellCtrlTemp.w.MultiWellThreshold[0] = null;
                currentAnalyzeMiniWellCtrlTemp.w.ManualThreshold[0] = null;

                currentAnalyzeMiniWellCtrlTemp.w.UseManualSetting[1] = false;
                currentAnalyzeMiniWellCtrlTemp.w.UseSingleWell[1] = true;
                currentAnalyzeMiniWellCtrlTemp.w.IsMultiSelect[1] = false;
                currentAnalyzeMiniWellCtrlTemp.w.MultiWellThresholdConfidence[1] = 0.0f;
                currentAnalyzeMiniWellCtrlTemp.w.MultiWellManualThreshold[1] = null;
                currentAnalyzeMiniWellCtrlTemp.w.MultiWellThreshold[1] = null;
                currentAnalyzeMiniWellCtrlTemp.w.ManualThreshold[1] = null;
            }
            // This runs even when the selection is empty, in which case no well was changed.
            ButtonUpdateCharts(false, false, true);
        }

        private void borderlessButtonDeEmphasizeRain_Click(object sender, EventArgs e)
        {
			DeEmphasizeRainEffect();
        }

        /// <summary>
        /// Only the four scatter chart types are redrawn. Any other chart type falls to default and
        /// nothing is redrawn.
        /// </summary>
        public void UpdateAnalyzeScatterCharts()
        {
            // This local variable shadows the charts form's SkipUpdate property. It is always true
            // and is only passed on as the skip argument to the redraw calls.
            bool SkipUpdate = true;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    MainForm.QSMainForm.ShowAnalyzeDisplay(false, SkipUpdate);
                    break;
                case MainForm.ChartType.FAM:
                    MainForm.QSMainForm.ShowAnalyzeDisplay(false, SkipUpdate);
                    break;
                case MainForm.ChartType.VIC:
                    MainForm.QSMainForm.ShowAnalyzeDisplay(false, SkipUpdate);
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    // For FAM_VERSUS_VIC, the static series/titles flag and ResetCharts are set
                    // before showChartDisplay so that call rebuilds the chart. The other three
                    // scatter types go through MainForm's ShowAnalyzeDisplay instead.
                    QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, SkipUpdate);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Flips the charts form's DeEmphasizeRain flag and redraws the scatter charts. The button
        /// then shows the word for the opposite state.
        /// </summary>
        public void DeEmphasizeRainEffect()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.DeEmphasizeRain)
            {
                // For example, if the flag was true, the button now reads "Derain" and the flag
                // becomes false. The next click sets the flag true again and shows "Rain".
                borderlessButtonDeEmphasizeRain.Text = "Derain";
                MainForm.QSMainForm.QSAnalyzeChartsForm1.DeEmphasizeRain = false;
            }
            else
            {
                borderlessButtonDeEmphasizeRain.Text = "Rain";
                MainForm.QSMainForm.QSAnalyzeChartsForm1.DeEmphasizeRain = true;
            }
            UpdateAnalyzeScatterCharts();
        }

        private void QSAnalyzeTableMainPanel_SizeChanged(object sender, EventArgs e)
        {
        }
        private void QSAnalyzeTableCtrl_SizeChanged(object sender, EventArgs e)
        {

        }
        private void panelTopRightAnalyze_SizeChanged(object sender, EventArgs e)
        {

        }

        private void splitContainerAnalyzeTop_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The table's columns are sized from the width of the top split container's left panel,
        /// passed with the fixed value 488.
        /// </summary>
        private void splitContainerAnalyzeTop_Panel1_SizeChanged(object sender, EventArgs e)
        {
            qsTableCtrl1.AdjustColumnWidthsBasedOnApplicationSize(splitContainerAnalyzeTop.Panel1.Width, 488);
        }
    }
}
