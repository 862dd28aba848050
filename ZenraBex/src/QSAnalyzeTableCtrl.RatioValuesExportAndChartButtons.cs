/*
 * Computes per-well ratio results for the wells currently selected in the analyze table, and wires
 * the table's export, show/hide, view-switch and chart-update buttons to the main form and the
 * charts form. The two ratio passes walk selectedAnalyzePlateWellList and pick a calculation
 * variant from each well's pair of assay types. Each pass writes either five results or five nulls
 * into every listed well, so no well keeps results from an earlier pass. Exports gather the
 * selected Well objects into an ArrayList, let the main form apply merged-well defaults, then hand
 * the list over for CSV or PDF output. Chart updates copy the main form's default FAM and VIC
 * threshold settings into the charts form before refreshing, with a separate early-returning path
 * for advanced FAM versus VIC mode.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ZedGraph;


namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl : UserControl
    {
        /// <summary>
        /// Fills Ratio, RatioMin, RatioMax, RatioMin68 and RatioMax68 on each selected well, or
        /// sets all five to null when no ratio can be given. A ratio is computed only when both
        /// concentration slots hold a nonzero value. For example, Concentration {12.5, 0} or {null,
        /// 3.1} leaves the well with five nulls. Results are calculated in double and stored as
        /// float.
        /// </summary>
        public void CalculateAllRatioValues()
        {
            for (int count = 0;count < selectedAnalyzePlateWellList.Count; count++ )
            {
                if ((selectedAnalyzePlateWellList[count].w.Concentration[0] != null)
                    && (selectedAnalyzePlateWellList[count].w.Concentration[0] != 0)
                    && (selectedAnalyzePlateWellList[count].w.Concentration[1] != null)
                    && (selectedAnalyzePlateWellList[count].w.Concentration[1] != 0))
                {
                    // These out values are read only after a CalculateRatioPerWell call assigns
                    // them. Every branch that skips the call ends with continue, so the NaN check
                    // below always sees assigned values.
                    double ratio, ratioMax, ratioMin, ratioMax68, ratioMin68;

                    // With Reference in slot 0 and Unknown in slot 1, the calculation gets 0 as
                    // its final argument. With Unknown in slot 0 and Reference or Unknown in slot
                    // 1, it gets 1. Any other pairing, such as Reference/Reference or Unknown/some
                    // third type, clears the results.
                    if((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[0] == Well.Type_Reference)
                        && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[1] == Well.Type_Unknown))
                    {
                        // Reference and target assay numbers come from the well itself.
                        // InvertRatioCharts is a shared QSAlgorithms setting, so its value at call
                        // time applies to every well in this pass.
                        QSAlgorithms.CalculateRatioPerWell(selectedAnalyzePlateWellList[count].w, out ratio, out ratioMax, out ratioMin, out ratioMax68, out ratioMin68, QSAlgorithms.InvertRatioCharts,selectedAnalyzePlateWellList[count].w.ReferenceAssayNumber,selectedAnalyzePlateWellList[count].w.TargetAssayNumber,0);
                    }
                    else if(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[0] == Well.Type_Unknown)
                    {
                        if((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[1] == Well.Type_Reference)
                            || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[1] == Well.Type_Unknown))
                        {
                            QSAlgorithms.CalculateRatioPerWell(selectedAnalyzePlateWellList[count].w, out ratio, out ratioMax, out ratioMin, out ratioMax68, out ratioMin68, QSAlgorithms.InvertRatioCharts,selectedAnalyzePlateWellList[count].w.ReferenceAssayNumber,selectedAnalyzePlateWellList[count].w.TargetAssayNumber,1);
                        }
                        else
                        {
                            // Slot 0 is Unknown but slot 1 is neither Reference nor Unknown. Clear
                            // the outputs and go to the next well, skipping the NaN check because
                            // the out values were never assigned.
                            selectedAnalyzePlateWellList[count].w.Ratio = null;
                            selectedAnalyzePlateWellList[count].w.RatioMin = null;
                            selectedAnalyzePlateWellList[count].w.RatioMax = null;
                            selectedAnalyzePlateWellList[count].w.RatioMin68 = null;
                            selectedAnalyzePlateWellList[count].w.RatioMax68 = null;

                            continue;
                        }
                    }
                    else
                    {
                        // Slot 0 is neither Reference nor Unknown, so no ratio applies; clear and
                        // continue.
                        selectedAnalyzePlateWellList[count].w.Ratio = null;
                        selectedAnalyzePlateWellList[count].w.RatioMin = null;
                        selectedAnalyzePlateWellList[count].w.RatioMax = null;
                        selectedAnalyzePlateWellList[count].w.RatioMin68 = null;
                        selectedAnalyzePlateWellList[count].w.RatioMax68 = null;

                        continue;
                    }

                    // A NaN in the ratio or either wide bound discards the whole set. The 68
                    // bounds are not tested here but are cleared with the rest, so the well never
                    // carries a partial result.
                    if(double.IsNaN(ratio) || double.IsNaN(ratioMax) || double.IsNaN(ratioMin))
                    {
                        selectedAnalyzePlateWellList[count].w.Ratio = null;
                        selectedAnalyzePlateWellList[count].w.RatioMin = null;
                        selectedAnalyzePlateWellList[count].w.RatioMax = null;
                        selectedAnalyzePlateWellList[count].w.RatioMin68 = null;
                        selectedAnalyzePlateWellList[count].w.RatioMax68 = null;

                        continue;
                    }

                    // Values are narrowed to float to fit the well's fields, which also accept
                    // null for the cleared case.
                    selectedAnalyzePlateWellList[count].w.Ratio = (float)ratio;
                    selectedAnalyzePlateWellList[count].w.RatioMin = (float)ratioMin;
                    selectedAnalyzePlateWellList[count].w.RatioMax = (float)ratioMax;
                    selectedAnalyzePlateWellList[count].w.RatioMin68 = (float)ratioMin68;
                    selectedAnalyzePlateWellList[count].w.RatioMax68 = (float)ratioMax68;
                }
                else
                {
                    // Missing or zero concentration in either slot ends here with all five results
                    // null.
                    selectedAnalyzePlateWellList[count].w.Ratio = null;
                    selectedAnalyzePlateWellList[count].w.RatioMin = null;
                    selectedAnalyzePlateWellList[count].w.RatioMax = null;
                    selectedAnalyzePlateWellList[count].w.RatioMin68 = null;
                    selectedAnalyzePlateWellList[count].w.RatioMax68 = null;
                }
            }
        }

        /// <summary>
        /// Uses the same selection and clearing rules as CalculateAllRatioValues, but calls
        /// CalculateRatio2PerWell and writes the separate Ratio2, Ratio2Min, Ratio2Max, Ratio2Min68
        /// and Ratio2Max68 fields. This lets the two ratio sets be refreshed independently without
        /// overwriting each other.
        /// </summary>
        public void CalculateAllRatio2Values()
        {
            for (int count = 0; count < selectedAnalyzePlateWellList.Count; count++)
            {
                if ((selectedAnalyzePlateWellList[count].w.Concentration[0] != null)
                    && (selectedAnalyzePlateWellList[count].w.Concentration[0] != 0)
                    && (selectedAnalyzePlateWellList[count].w.Concentration[1] != null)
                    && (selectedAnalyzePlateWellList[count].w.Concentration[1] != 0))
                {
                    double ratio, ratioMax, ratioMin, ratioMax68, ratioMin68;

                    // Same assay-type pairing as the first pass: Reference/Unknown passes 0, while
                    // Unknown/Reference or Unknown/Unknown passes 1.
                    if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[0] == Well.Type_Reference)
                        && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[1] == Well.Type_Unknown))
                    {
                        QSAlgorithms.CalculateRatio2PerWell(selectedAnalyzePlateWellList[count].w, out ratio, out ratioMax, out ratioMin, out ratioMax68, out ratioMin68, QSAlgorithms.InvertRatioCharts,selectedAnalyzePlateWellList[count].w.ReferenceAssayNumber,selectedAnalyzePlateWellList[count].w.TargetAssayNumber,0);
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[0] == Well.Type_Unknown)
                    {
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[1] == Well.Type_Reference)
                            || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w.AssayType[1] == Well.Type_Unknown))
                        {
                            QSAlgorithms.CalculateRatio2PerWell(selectedAnalyzePlateWellList[count].w, out ratio, out ratioMax, out ratioMin, out ratioMax68, out ratioMin68, QSAlgorithms.InvertRatioCharts, selectedAnalyzePlateWellList[count].w.ReferenceAssayNumber, selectedAnalyzePlateWellList[count].w.TargetAssayNumber, 1);
                        }
                        else
                        {
                            // An unmatched slot 1 type clears only the Ratio2 fields; the Ratio
                            // fields written by the other pass are left as they are.
                            selectedAnalyzePlateWellList[count].w.Ratio2 = null;
                            selectedAnalyzePlateWellList[count].w.Ratio2Min = null;
                            selectedAnalyzePlateWellList[count].w.Ratio2Max = null;
                            selectedAnalyzePlateWellList[count].w.Ratio2Min68 = null;
                            selectedAnalyzePlateWellList[count].w.Ratio2Max68 = null;

                            continue;
                        }
                    }
                    else
                    {
                        selectedAnalyzePlateWellList[count].w.Ratio2 = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Min = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Max = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Min68 = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Max68 = null;

                        continue;
                    }

                    // A NaN in the main value or either wide bound clears all five Ratio2 fields,
                    // including the unchecked 68 bounds.
                    if (double.IsNaN(ratio) || double.IsNaN(ratioMax) || double.IsNaN(ratioMin))
                    {
                        selectedAnalyzePlateWellList[count].w.Ratio2 = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Min = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Max = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Min68 = null;
                        selectedAnalyzePlateWellList[count].w.Ratio2Max68 = null;

                        continue;
                    }

                    // Stored as float alongside, not in place of, the Ratio fields.
                    selectedAnalyzePlateWellList[count].w.Ratio2 = (float)ratio;
                    selectedAnalyzePlateWellList[count].w.Ratio2Min = (float)ratioMin;
                    selectedAnalyzePlateWellList[count].w.Ratio2Max = (float)ratioMax;
                    selectedAnalyzePlateWellList[count].w.Ratio2Min68 = (float)ratioMin68;
                    selectedAnalyzePlateWellList[count].w.Ratio2Max68 = (float)ratioMax68;
                }
                else
                {
                    // Zero or missing concentration clears only the Ratio2 set.
                    selectedAnalyzePlateWellList[count].w.Ratio2 = null;
                    selectedAnalyzePlateWellList[count].w.Ratio2Min = null;
                    selectedAnalyzePlateWellList[count].w.Ratio2Max = null;
                    selectedAnalyzePlateWellList[count].w.Ratio2Min68 = null;
                    selectedAnalyzePlateWellList[count].w.Ratio2Max68 = null;
                }
            }
        }


        /// <summary>
        /// Writes the selected wells to CSV in three steps: collect their Well objects, let the
        /// main form apply merged-well defaults to that list, then delegate the write using the
        /// current tableDisplayMode. The filename, empty by default, is passed unchanged to
        /// MainForm.ExportTableDataToCSV. A null or empty selection exports nothing and returns
        /// silently.
        /// </summary>
        public void ExportTableDataToCSV(string OutputExportTableFilename = "")
        {
            // Checking if The well list contains anything in the wells

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null
                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                // An ArrayList of raw Well objects, unwrapped through .w from the
                // QSMiniWellInfoCtrl entries, which is what the main form's export methods take.
                ArrayList wellsToExportForQS = new ArrayList();

                // If Radio buttons selected are TARGET ONLY/ALL
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    wellsToExportForQS.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w);
                }
                // Runs before the export, so the list handed over already has the main form's
                // merged-well defaults applied. ShowGUI is passed here and again to the export
                // call.
                MainForm.QSMainForm.SetDefaultMergedWellsBasedOnAnalyzeSelection(wellsToExportForQS,MainForm.QSMainForm.ShowGUI);
                //Send the list
                MainForm.QSMainForm.ExportTableDataToCSV(MainForm.QSMainForm.ShowGUI, wellsToExportForQS, OutputExportTableFilename, tableDisplayMode);
            }
        }

        /// <summary>
        /// PDF counterpart of ExportTableDataToCSV, with the same gathering and merged-well step.
        /// It takes no filename, and the PDF writer receives only the list and tableDisplayMode.
        /// </summary>
        public void ExportTableDataToPDF()
        {
            // Checking if The well list contains anything in the wells

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null
                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                ArrayList wellsToExportForQS = new ArrayList();

                // If Radio buttons selected are TARGET ONLY/ALL
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    wellsToExportForQS.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w);
                }
                MainForm.QSMainForm.SetDefaultMergedWellsBasedOnAnalyzeSelection(wellsToExportForQS, MainForm.QSMainForm.ShowGUI);
                //Send the list
                MainForm.QSMainForm.ExportTableDataToPDF(wellsToExportForQS,tableDisplayMode);
            }
        }

        /// <summary>
        /// Exports CSV with the default empty filename.
        /// </summary>
        private void borderlessButtonExportData_Click(object sender, EventArgs e)
        {
            ExportTableDataToCSV();
        }

        /// <summary>
        /// PDF export runs only when the 21 CFR 11 functionality is enabled and the manager's
        /// CanUserExportCSV check returns true. When the functionality is disabled, the click does
        /// nothing.
        /// </summary>
        private void borderlessButtonExportPDFData_Click(object sender, EventArgs e)
        {
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                if(MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserExportCSV() == false)
                {
                    return;
                }
                ExportTableDataToPDF();
            }
        }

        /// <summary>
        /// Toggles table visibility, keyed on this button's current text rather than a separate
        /// flag. The table button and the charts button are kept as mirror images. A hidden table
        /// means 'Show Table' and 'Hide Charts'; a visible table means 'Hide Table' and 'Show
        /// Charts'. Changing any of these label strings without updating the comparisons breaks the
        /// toggle.
        /// </summary>
        private void borderlessButtonHideTable_Click(object sender, EventArgs e)
        {
            if (borderlessButtonShowHideTable.Text == "Hide Table")
            {
                toolTip1.SetToolTip(borderlessButtonShowHideTable, "Show the table");
                qsTableCtrl1.objectListViewSelectedWells.Visible = false;
                // SendToBack drops the hidden list view behind its sibling controls in z-order;
                // BringToFront in the other branch puts it back on top.
                qsTableCtrl1.objectListViewSelectedWells.SendToBack();

                borderlessButtonShowHideTable.Text = "Show Table";

                toolTip1.SetToolTip(borderlessButtonShowHideCharts, "Hide the charts");
                borderlessButtonShowHideCharts.Text = "Hide Charts";
            }
            else
            {
                toolTip1.SetToolTip(borderlessButtonShowHideTable, "Hide the table");

                qsTableCtrl1.objectListViewSelectedWells.Visible = true;
                qsTableCtrl1.objectListViewSelectedWells.BringToFront();

                borderlessButtonShowHideTable.Text = "Hide Table";

                toolTip1.SetToolTip(borderlessButtonShowHideCharts, "Show the charts");
                borderlessButtonShowHideCharts.Text = "Show Charts";
            }
        }

        /// <summary>
        /// Inverse entry point for the same toggle. 'Hide Charts' on this button means the table is
        /// hidden, so the first branch shows the table. Both branches leave the labels in the same
        /// mirrored states as borderlessButtonHideTable_Click.
        /// </summary>
        private void borderlessButtonShowHideCharts_Click(object sender, EventArgs e)
        {
            if (borderlessButtonShowHideCharts.Text == "Hide Charts")
            {
                toolTip1.SetToolTip(borderlessButtonShowHideTable, "Hide the table");
                qsTableCtrl1.objectListViewSelectedWells.Visible = true;
                qsTableCtrl1.objectListViewSelectedWells.BringToFront();

                borderlessButtonShowHideTable.Text = "Hide Table";

                toolTip1.SetToolTip(borderlessButtonShowHideCharts, "Show the charts");
                borderlessButtonShowHideCharts.Text = "Show Charts";
            }
            else
            {
                toolTip1.SetToolTip(borderlessButtonShowHideTable, "Show the table");
                qsTableCtrl1.objectListViewSelectedWells.Visible = false;
                qsTableCtrl1.objectListViewSelectedWells.SendToBack();

                borderlessButtonShowHideTable.Text = "Show Table";

                toolTip1.SetToolTip(borderlessButtonShowHideCharts, "Hide the charts");
                borderlessButtonShowHideCharts.Text = "Hide Charts";
            }
        }

        /// <summary>
        /// Exposes the CSV export button so other code can reach or replace it.
        /// </summary>
        public BorderlessButton BorderlessButtonExportData
        {
            get { return borderlessButtonExportData; }
            set { borderlessButtonExportData = value; }
        }

        /// <summary>
        /// Copies boundary series from chartOut into chartIn under the keys seriesBoundary0,
        /// seriesBoundary1 and so on, one key per boundaryList entry. An entry equal to any earlier
        /// entry is skipped, so its key is not copied. For example, with boundaryList {A, B, A},
        /// seriesBoundary0 and seriesBoundary1 are copied but seriesBoundary2 is not. A null or
        /// empty list does nothing.
        /// </summary>
        public void CopyChartBoundarySeries(QSChart chartIn, QSChart chartOut, ArrayList boundaryList)
        {
            bool repeated = false;
            int i, j;

            if (boundaryList != null && boundaryList.Count > 0)
            {
                for (i = 0; i < boundaryList.Count; i++)
                {
                    string index = "seriesBoundary" + i.ToString();

                    // Index 0 has no earlier entry, so repeated keeps its initial false and the
                    // first key is always copied. Each later index resets the flag and compares
                    // against every earlier entry with Equals, stopping at the first match.
                    if (i > 0)
                    {
                        repeated = false;

                        for (j = 0; j < i; j++)
                        {
                            if (boundaryList[j].Equals(boundaryList[i]))
                            {
                                repeated = true;
                                break;
                            }
                        }
                    }

                    if(repeated == false)
                    {
                        chartIn.Series[index] = chartOut.Series[index];
                    }
                }
            }
        }

        /// <summary>
        /// Flips the analyze view between BASIC and ADVANCED and updates the button text to name
        /// the view the next click switches to. It then shows the chart button panel only in
        /// ADVANCED, re-enables the table, redraws the analyze display, and copies list view rows
        /// between the two tables. Any other mode value leaves the mode and panel as they are,
        /// still re-enables and redraws, but copies nothing.
        /// </summary>
        private void buttonSwitchToLargeCharts_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.BASIC)
            {
                buttonSwitchToLargeCharts.Text = "Table";
                toolTip1.SetToolTip(buttonSwitchToLargeCharts, "Switch view to show large table");
                MainForm.QSMainForm.QSAnalyzeMode = MainForm.AnalyzeMode.ADVANCED;
            }
            else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
            {
                // Leaving ADVANCED hides the manual clustering control before the mode changes.
                MainForm.QSMainForm.manualClusteringCtrl0.Visible = false;
                buttonSwitchToLargeCharts.Text = "Charts";
                toolTip1.SetToolTip(buttonSwitchToLargeCharts, "Switch view to show large charts");
                MainForm.QSMainForm.QSAnalyzeMode = MainForm.AnalyzeMode.BASIC;
            }

            // The mode is read again after the switch, so these branches act on the new mode.
            if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.BASIC)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Visible = false;
            }
            else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Visible = true;
            }

            EnableAnalyzeTableGUI(true, true, true);

            MainForm.QSMainForm.ShowAnalyzeDisplay(false, true);
            // Update makes the charts form repaint its invalidated areas immediately, before the
            // list items are copied.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Update();

            // The mode tested here is the one just set, so rows always come from the table of the
            // view being left.
            if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.BASIC)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.CopyListViewItems(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1);
            } // copy list items from advanced to basic
            else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.CopyListViewItems(MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1);
            } // copy list items from basic to advanced
        }

        /// <summary>
        /// Pushes the main form's default FAM and VIC threshold settings into the charts form, then
        /// refreshes the charts. In BASIC mode, or with any chart type other than FAM_VERSUS_VIC,
        /// it syncs the threshold check boxes on the ZedGraph or non-ZedGraph chart set (chosen by
        /// IsZedGraph), then rebuilds the chart list. The refresh itself runs only when
        /// SlowChartUpdateMode allows. ADVANCED with FAM_VERSUS_VIC takes its own path and returns
        /// early.
        /// </summary>
        public void ButtonUpdateCharts(bool showUpdateButtonWhenNecessary = true, bool SlowChartUpdateCheck = true, bool IsZedGraph = true)
        {
            // Change cursor to waitcursor
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // New code to detect the slow mode
            // If the microWell controls are less than a certain limit , go for all the refreshing
            // Else ask if full refresh is to be done
            MainForm.QSMainForm.SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList(false, true);
            // Index 0 of each threshold array takes the FAM default and index 1 the VIC default;
            // the same split is used throughout this method.
            if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.BASIC || MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VERSUS_VIC)//Added check for the selected charttype
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] = MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] = MainForm.QSMainForm.DefaultVICPerWellThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = MainForm.QSMainForm.DefaultFAMAutoThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = MainForm.QSMainForm.DefaultVICAutoThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[0] = MainForm.QSMainForm.DefaultFAMThresholdsModeSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[1] = MainForm.QSMainForm.DefaultVICThresholdsModeSet;                

                if (IsZedGraph)
                {
                    // Each check box is written only when it differs from the default, so boxes
                    // already in agreement are not touched. A real change raises the box's
                    // CheckedChanged as usual.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != MainForm.QSMainForm.DefaultFAMAutoThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = MainForm.QSMainForm.DefaultFAMAutoThresholdsSet;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked != MainForm.QSMainForm.DefaultVICAutoThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = MainForm.QSMainForm.DefaultVICAutoThresholdsSet;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != MainForm.QSMainForm.DefaultVICPerWellThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = MainForm.QSMainForm.DefaultVICPerWellThresholdsSet;
                    }
                }
                else
                {
                    // The same synchronization for the non-ZedGraph chart controls.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked != MainForm.QSMainForm.DefaultFAMAutoThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoThreshold.Checked = MainForm.QSMainForm.DefaultFAMAutoThresholdsSet;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked != MainForm.QSMainForm.DefaultVICAutoThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoThreshold.Checked = MainForm.QSMainForm.DefaultVICAutoThresholdsSet;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked != MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked = MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet;
                    }
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked != MainForm.QSMainForm.DefaultVICPerWellThresholdsSet)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked = MainForm.QSMainForm.DefaultVICPerWellThresholdsSet;
                    }
                }

                // A true result from UpdateChartSelectedList triggers the intensity-map reset
                // below; false leaves intensity-map state untouched.
                bool resetMiniWellCtrlInfo = MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChartSelectedList();

                if (resetMiniWellCtrlInfo)
                {
                    // Remove the Intensity map series which was previously in FAM VS VIC mode.
                    if (IsZedGraph)
                    {
                        // The ZedGraph path removes the series and then clears the FAM, VIC and
                        // FAM versus VIC existence flags. The other path only clears its three
                        // flags.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetIntensityMapSeries();

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesExist = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesExist = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;   
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesExist = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesExist = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;   
                    }                   
                }
            }
            else//for advanced the tables for the graphs created for multi-minrowells and individual selected miniwellctrl will be different
            {
                //Disable the update button
                borderlessButtonUpdateCharts.Visible = false;               
                // SkipUpdate is saved and forced to true for this branch, then restored just
                // before returning. This keeps the charts form from refreshing on each
                // intermediate change made here.
                bool oldSkipValue = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;//Disble the refresh temporarily
                //
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] = MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet;//Copy from default adv chart variable for FAM
                MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] = MainForm.QSMainForm.DefaultVICPerWellThresholdsSet;//Copy from default adv chart variable for VIC                
                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = MainForm.QSMainForm.DefaultFAMAutoThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = MainForm.QSMainForm.DefaultVICAutoThresholdsSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[0] = MainForm.QSMainForm.DefaultFAMThresholdsModeSet;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[1] = MainForm.QSMainForm.DefaultVICThresholdsModeSet;
                //

                // Reset the FAM and VIC thresholding in case of multiSelection
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)//Multi-Select Mode
                {
                    //In case single threshold mode was already selected at basic mode
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] == true || MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] == true)
                    {
                        // In multi-select mode with per-well thresholding on for either dye,
                        // reclustering is switched off and the view moves to threshold-line
                        // selection and FAM versus VIC.
                        QSAnalyzeCharts.SkipReclustering = true;

                        if (ManualClusteringCtrl.currentSelectionMode != ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)//Automatically changes it to Lassoo mode which we need to prevent
                        {
                            MainForm.QSMainForm.manualClusteringCtrl0.SetSelectionModeButton(ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine, false);//We do SetSelectionModeButton to prevent graphs to get updated unnecessarily
                        }
                        // After going back from advanced charts, to prevent an additional refresh call directly change the graphic interface to FAM Vs VIC
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetFAMvsVICMode();
                    }
                }

                // When the chart list reports a reset, SharedInitialize reinitializes the charts.
                // The static droplet type and selection mode are saved before the call and written
                // back after it, so they come out the same as before.
                bool resetMiniWellCtrlInfo = MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChartSelectedList();
                if (resetMiniWellCtrlInfo)
                {
                    // stores the dropletType and clustering mode
                    ManualClusteringCtrl.DropletType tempDropletType = ManualClusteringCtrl.currentDropletTypeBeingUsed;
                    ManualClusteringCtrl.ClusteringSelectionMode tempMode = ManualClusteringCtrl.currentSelectionMode;
                    // then send True to sharedinitialize and restorte the previous values at the end of sharedinitialize flag passed true
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SharedInitialize(true, true); //This process does updating the autothresholding or keep the previous thresholding gracefully 
                    ManualClusteringCtrl.currentDropletTypeBeingUsed = tempDropletType;
                    ManualClusteringCtrl.currentSelectionMode = tempMode;
                }

                // Remove the Intensity map series which was previously in FAM VS VIC mode.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetIntensityMapSeries();

                QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;//Pass the force update flag to the FAM_VIC_Click function
                MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMvsVIC_Click(false);//Invokes FAM_VIC_Click  to do an additional refresh of the charts

                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = oldSkipValue; //Restore the flag

                //Eanble the table
                EnableAnalyzeTableGUI(true, true, true);
                // Early return: this path does its own refresh through FAMvsVIC_Click, so the
                // slow-mode check, threshold reordering and final button hiding below are skipped.
                // The update button was already hidden at the start of the branch.
                return;
            }            

            // SlowChartUpdateMode decides whether the full refresh runs now. When it returns
            // false, the charts are left as they are; the table is still re-enabled and the update
            // button hidden.
            if (SlowChartUpdateMode(showUpdateButtonWhenNecessary))
            {
                // Change cursor to waitcursor
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                
                MainForm.QSMainForm.ShowAnalyzeDisplay(SlowChartUpdateCheck, true);

                // reorder the thresholds here
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] != true)
                {
                    if (IsZedGraph)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderThreshold(MainForm.QSMainForm.QSAnalyzeChartsForm1.
                            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderThreshold(MainForm.QSMainForm.QSAnalyzeChartsForm1.
                            qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude);
                    }
                }

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] != true)
                {
                    if (IsZedGraph)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderThreshold(MainForm.QSMainForm.QSAnalyzeChartsForm1.
                            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderThreshold(MainForm.QSMainForm.QSAnalyzeChartsForm1.
                            qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude);
                    }
                }

                // Focus returns to the current mini-well control after the refresh.
                MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.Focus();
            }

            EnableAnalyzeTableGUI(true, true, true);

            // The update button is hidden on every path that reaches here, whether or not the
            // charts were refreshed.
            borderlessButtonUpdateCharts.Visible = false;
        }

        /// <summary>
        /// Public handler, so other code can run an update with all defaults: update button shown
        /// when needed, slow-mode check on, ZedGraph charts.
        /// </summary>
        public void borderlessButtonUpdateCharts_Click(object sender, EventArgs e)
        {
            ButtonUpdateCharts();
        }

        // Find a WELL in the selected well list
        public bool FindCtrlInSelectedAnalyzePlateWellList(string WellName, out QSMiniWellInfoCtrl tempAnalyzeMiniWellCtrl, out int index)
        {
            // Linear search by FixedLabel with an exact, case-sensitive string comparison. The
            // first match wins, so with duplicate labels later wells are never returned. With no
            // match, the out values stay null and -1 and the method returns false.
            tempAnalyzeMiniWellCtrl = null;
            index = -1;
            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                if (selectedAnalyzePlateWellList[i].w.FixedLabel == WellName)
                {
                    tempAnalyzeMiniWellCtrl = selectedAnalyzePlateWellList[i];
                    index = i;
                    return true;
                }
            }
            return false;
        }
    }
}
