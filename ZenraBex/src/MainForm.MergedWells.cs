/*
 * Keeps the analyze screen's merged-well data and its controls in step.
 * SetDefaultMergedWellsBasedOnAnalyzeSelection groups the given wells by experiment, trimmed
 * sample name, trimmed target and reference names and assay types, drops groups with only one
 * member, builds one synthetic merged Well per remaining group and hands both lists to
 * QSAlgorithms for aggregate statistics. MergedNameList, MergedList and MergedSelectedList are
 * kept parallel, so index j in each refers to the same group. UpdateMergedGUIInAnalyzeMode then
 * reads MergedList to enable or disable the table's merged/single/both selector and to show or
 * hide the active chart's merge and error-bar checkboxes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections;
using System.Collections.Generic;
using System.Media;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using ZenraBex.AmbientContext;
using System.Data.OleDb;
using System.Linq;
using System.Data.Odbc;
using System.Security.Principal;
using System.Security.AccessControl;

namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {

        //***************************************************************************************************

        /// <summary>
        /// Update GUI based on merged OR selected single well charts for each of the 5 chart types
        /// </summary>
        public void UpdateMergedGUIInAnalyzeMode()
        {
            // This flag is cleared only at the end of the method, so every combo box and checkbox
            // change below happens while it is set; setting SelectedIndex on a WinForms ComboBox
            // raises SelectedIndexChanged whenever the value changes.
            QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true; // preemptive flag to prevent conflicts with other GUI events

            bool HasFAM, HasVIC, HasCNV, HasRatio1, HasRatio2, HasFAMCNVRatio, HasVICCNVRatio, HasAmpRatio;

            // All eight flags are filled here, but only HasFAM and HasVIC are used below.
            QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out HasFAM, out HasVIC, out HasCNV, out HasRatio1, out HasRatio2, out HasFAMCNVRatio, out HasVICCNVRatio, out HasAmpRatio);

            // The channel, alternate-sequence and merged/single/both selectors are usable only
            // when both FAM and VIC data exist; with a single channel they are disabled and the
            // channel is forced further down.
            if (HasFAM && HasVIC)
            {
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.Enabled = true;
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.Enabled = true;
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = true;
            }
            else
            {
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.Enabled = false;
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.Enabled = false;
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = false;
            }

            // Default
            if (QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex != 0 &&
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex != 1)
            {
                // Any index outside 0..1, including -1 for no selection, falls back to 0.
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex = 0;
            }

            // Default
            if (QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex < 0)
            {
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex = 0;
            }

            // Default
            if (QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex < 0)
            {
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex = 0;
            }

            if (QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex < 0)
            {
                // Index 2 is "single" in the both/merged/single selector.
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2; // both
            }

            // This overrides the defaults above: with no FAM data the channel selector goes to
            // index 2, and with FAM but no VIC it goes to index 1. When both are missing, the
            // index-2 branch wins.
            if (!HasFAM)
            {
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex = 2;
            }
            else if (!HasVIC)
            {
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex = 1;
            }

            // Only the chart type currently shown is touched here; the other chart controls keep
            // their checkbox states.
            if (this.MergedList.Count == 0) // no merged wells
            {
                // disable merged wells in Table Merged/Single/Both Dropdown Box, set it to Single by default
                if (QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2) // single is 2
                    QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;

                // disable all merged wells checkboxes in all 5 chart controls, UI is handled correctly in each chart control, so no need to handle it here

                switch (QSMainForm.QSAnalyzeChartType)
                {
                    // The three concentration chart types share one chart control, so they share
                    // one case.
                    case ChartType.FAM_CONCENTRATION:
                    case ChartType.VIC_CONCENTRATION:
                    case ChartType.FAM_VIC_CONCENTRATION:
                    {
                        // The merge checkbox is hidden and unchecked only when it was checked; an
                        // unchecked one keeps its current visibility. The error-bar checkbox is
                        // hidden in every case. The same pattern repeats for each chart control
                        // below.
                        if (QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxMerge.Checked)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxMerge.Visible = false;
                            QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                    
                        break;
                    }
                    case ChartType.CNV:
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxMerge.Checked)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxMerge.Visible = false;
                            QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        
                        break;
                    }
                    case ChartType.RATIO:
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxMerge.Checked)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxMerge.Visible = false;
                            QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        

                        break;
                    }
                    case ChartType.RATIO_2:
                    {
                        if (QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxMerge.Checked)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxMerge.Visible = false;
                            QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxMerge.Checked = false;
                        }
                        if (QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible)
                        {
                            QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible = false;
                        }
                        

                        break;
                    }
                    case ChartType.EVENTS:
                        {
                            if (QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxMerge.Checked)
                            {
                                QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxMerge.Visible = false;
                                QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxMerge.Checked = false;
                            }
                            if (QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxShowErrorBars.Visible)
                            {
                                QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxShowErrorBars.Visible = false;
                            }


                            break;
                        }
                }
            }
            else
            {
                // With merged groups present, only the error-bar checkbox is made visible again;
                // the merge checkbox is not changed here. There is no EVENTS case, so that chart's
                // error-bar checkbox is left unchanged.
                switch (QSMainForm.QSAnalyzeChartType)
                {
                    case ChartType.FAM_CONCENTRATION:
                    case ChartType.VIC_CONCENTRATION:
                    case ChartType.FAM_VIC_CONCENTRATION:
                        {
                            if(!QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible)
                            {
                                QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible = true;
                            }
                            break;
                        }
                    case ChartType.CNV:
                        {
                            if (!QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible)
                            {
                                QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxShowErrorBars.Visible = true;
                            }
                            break;
                        }
                    case ChartType.RATIO:
                        {
                            if (!QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible)
                            {
                                QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxShowErrorBars.Visible = true;
                            }
                            break;
                        }
                    case ChartType.RATIO_2:
                        {
                            if (!QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible)
                            {
                                QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible = true;
                            }
                            break;
                        }

                }  
            }

            // This runs after the channel check, so with merged groups the selector is enabled
            // even when FAM or VIC is missing. Without merged groups it is forced to index 2 and
            // disabled whatever the channels are.
            if(MergedList.Count > 0)
            {
                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = true;
            }
            else
            {
                if (QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2) // single is 2
                    QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;

                QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.Enabled = false;
                // all other chart controls will have disabled the merge checkbox already, by default since the useris only allowed to create a merged well for measurements/ratios
            }

                // It is reset last so that chart updates resume only after every control above has
                // reached its final state.
                QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
        }

        /// <summary>
        /// Rebuilds the merged groups from WellList, whose items must all be Well objects, and
        /// optionally refreshes the analyze controls. The three merged lists are cleared and
        /// refilled on every call that has at least one well.
        /// </summary>
        public void SetDefaultMergedWellsBasedOnAnalyzeSelection(ArrayList WellList, bool ShowGUI)
        {
            var NumberOfWells = WellList.Count;
            
            // An empty list returns before anything is cleared, so the previous merged groups and
            // GUI state stay in place.
            if (NumberOfWells <= 0)
                return; // bug fix, none were found

            MergedNameList.Clear();
            MergedList.Clear();
            MergedSelectedList.Clear();

            List<Well>[] MergedListTemp;
            // The array has one slot per input well, the most groups there can be. It is only
            // scratch storage, because each new group is also appended to MergedList.
            MergedListTemp = new List<Well>[NumberOfWells];

            Well CurrentWell = null;
            int j = 0;
            int i = 0;

            string SampleName;
            string TargetName;
            string ReferenceName;
            string UniqueMergeID = "";

            //---
            // populate MergedWellList with sample names of the wells that will be merged
            for (i = 0; i < WellList.Count; i++)
            {
                // The cast throws InvalidCastException if an item is not a Well.
                CurrentWell = (Well)WellList[i];

                // bug fix, need to remove possible severity level
                CurrentWell.RWCNVMax = null;
                CurrentWell.RWCNVMin = null;

                // Elements 0 and 1 are both cleared, so each well's confidence-interval arrays
                // need at least two entries. These results are cleared on every input well,
                // including wells that end up in no group.
                CurrentWell.RWMaxConfidenceInterval[0] = null;
                CurrentWell.RWMinConfidenceInterval[0] = null;
                CurrentWell.RWMaxConfidenceInterval[1] = null;
                CurrentWell.RWMinConfidenceInterval[1] = null;
                
                SampleName = CurrentWell.SampleName;
                // A trailing FixedLabel is cut off so that wells whose names differ only by that
                // suffix share a key. Only a FixedLabel of exactly three characters can match,
                // e.g. "LiverABC" with FixedLabel "ABC" becomes "Liver". SampleName and both
                // AssayTarget entries must be non-null, because their Length is read.
                if (SampleName.Length >= 3)
                {
                    if (SampleName.Substring(SampleName.Length - 3, 3) == CurrentWell.FixedLabel)
                    {
                        SampleName = SampleName.Substring(0, SampleName.Length - 3);
                    }
                }
                
                // The same trimming is applied to the target name (index 0) and the reference name
                // (index 1).
                TargetName = CurrentWell.AssayTarget[0];
                if (TargetName.Length >= 3)
                {
                    if (TargetName.Substring(TargetName.Length - 3, 3) == CurrentWell.FixedLabel)
                    {
                        TargetName = TargetName.Substring(0, TargetName.Length - 3);
                    }
                }
                
                ReferenceName = CurrentWell.AssayTarget[1];
                if (ReferenceName.Length >= 3)
                {
                    if (ReferenceName.Substring(ReferenceName.Length - 3, 3) == CurrentWell.FixedLabel)
                    {
                        ReferenceName = ReferenceName.Substring(0, ReferenceName.Length - 3);
                    }
                }

                // The key is a plain concatenation with no separator. For example, experiment
                // "E1", sample "S", target "T", assay types "X" and "Y" and reference "R" give
                // "E1STXRY", and every well producing that same string joins one group.
                UniqueMergeID = CurrentWell.ExperimentName + SampleName + TargetName + CurrentWell.AssayType[0] + ReferenceName + CurrentWell.AssayType[1];

                if (!MergedNameList.Contains(UniqueMergeID))
                {
                    // The name and the group are appended together, keeping MergedNameList[k] and
                    // MergedList[k] for the same key. j only indexes the scratch array, so
                    // overwriting it in the else branch does not disturb MergedList, which always
                    // appends.
                    MergedNameList.Add(UniqueMergeID);
                    MergedListTemp[j] = new List<Well>();
                    MergedListTemp[j].Add(CurrentWell);
                    MergedList.Add(MergedListTemp[j]);
                    j++;
                }
                else
                {
                    var FoundIndex = MergedNameList.FindIndex((String arrItem) =>
                        arrItem.Equals(UniqueMergeID));
                    // FindIndex returns the group's position in MergedNameList, which is also its
                    // position in MergedList because both lists are appended in step.
                    j = FoundIndex;
                    MergedList[j].Add(CurrentWell);
                }
            }
            //---
            
            //---
            // need to remove item from merged scatter list if its the only member in its MergedWellList
            var TotalSize = MergedNameList.Count;
            // The loop walks backwards so that removing an entry does not shift the indices still
            // to visit. For group sizes [2, 1, 3], index 1 is removed and the result is [2, 3].
            for (j = TotalSize-1; j >= 0; j--)
            {
                if (MergedList[j].Count == 1) // we have a stray that we need to remove
                {
                    MergedNameList.RemoveAt(j);
                    MergedList.RemoveAt(j);
                }
            }
            //---
            
            // create MergedSelectedList from MergedList[]
            for (j = 0; j < MergedList.Count; j++)
            {
                // Each surviving group gets one synthetic Well at the same index in
                // MergedSelectedList. D2 is a minimum width, so index 9 gives "M10" and index 99
                // gives "M100".
                Well MergedWell = new Well();
                MergedWell.Merged = true;
                // Named by position as the analyze table names its merged wells: "M01", "M02"...
                MergedWell.SetWellName("M" + (j + 1).ToString("D2"));
                
                // Generate the name that is used to form the merged chart 
                
                SampleName = MergedList[j][0].SampleName;
                // The names are trimmed again from the first member because the values from the
                // grouping loop were not kept; every member shares these trimmed names, since they
                // are part of the key.
                if (SampleName.Length >= 3)
                {
                    if (SampleName.Substring(SampleName.Length - 3, 3) == MergedList[j][0].FixedLabel)
                    {
                        SampleName = SampleName.Substring(0, SampleName.Length - 3);
                    }
                }

                TargetName = MergedList[j][0].AssayTarget[0];
                if (TargetName.Length >= 3)
                {
                    if (TargetName.Substring(TargetName.Length - 3, 3) == MergedList[j][0].FixedLabel)
                    {
                        TargetName = TargetName.Substring(0, TargetName.Length - 3);
                    }
                }

                ReferenceName = MergedList[j][0].AssayTarget[1];
                if (ReferenceName.Length >= 3)
                {
                    if (ReferenceName.Substring(ReferenceName.Length - 3, 3) == MergedList[j][0].FixedLabel)
                    {
                        ReferenceName = ReferenceName.Substring(0, ReferenceName.Length - 3);
                    }
                }
                
                // Version numbers, copy numbers and SuperMix come from the first member alone and
                // are not part of the grouping key, so other members may hold different values.
                MergedWell.PeakDetectionVersionMajor = MergedList[j][0].PeakDetectionVersionMajor;
                MergedWell.PeakDetectionVersionMinor = MergedList[j][0].PeakDetectionVersionMinor;
                MergedWell.PostAnalysisVersionMajor = MergedList[j][0].PostAnalysisVersionMajor;
                MergedWell.PostAnalysisVersionMinor = MergedList[j][0].PostAnalysisVersionMinor;
                
                
                MergedWell.ReferenceCopyNumber = MergedList[j][0].ReferenceCopyNumber;
                MergedWell.TargetCopyNumber = MergedList[j][0].TargetCopyNumber;

                // The droplet volume is obtained by calling QSMainForm.DropletVolume on the first
                // member instead of copying a field.
                MergedWell.DropletVolume = QSMainForm.DropletVolume(MergedList[j][0]);

                MergedWell.SuperMix = MergedList[j][0].SuperMix;
                
                // this is the name used when generating a merged chart shown in the DropdownMergedWells combo box
                // the ConsolidatedMergedWells combo box uses the EW_XXXX of the merged wells, removing merged wells EW_XXXX overlap (they become lower numbers)

                MergedWell.SampleName = MergedWell.SampleName = SampleName;
                
                // AssayName and AssayTarget both receive the trimmed names, with index 0 for the
                // target and index 1 for the reference.
                MergedWell.AssayName[0] = MergedWell.AssayTarget[0] = TargetName; // just use the first one since we don't know the original assay from LatestMDBExperimentWellID[] anymore (its useless now anyway)
                MergedWell.AssayName[1] = MergedWell.AssayTarget[1] = ReferenceName; // just use the first one since we don't know the original assay from LatestMDBExperimentWellID[] anymore (its useless now anyway)

                MergedSelectedList.Add(MergedWell); // we have a better name than the name given from above
            }

            //-----------------------------
            // Calculate Aggregate Statistics for all MergedWellLists, sets the Merged Name (sample, target, reference) into MergedWellList[0]
            bool EntireList = true;
            // MergedList and MergedSelectedList are passed in matching order, so both must be
            // complete before this call.
            QSAlgorithms.CalculateStatsForSelectedMergedWells(MergedList, MergedSelectedList, EntireList, false);

            // With ShowGUI false, only the lists and statistics are rebuilt and the analyze
            // controls are left untouched.
            if (ShowGUI)
                UpdateMergedGUIInAnalyzeMode();
        }
    }
}
