/*
 * Works out and stores the per-channel droplet threshold for the wells selected in the analyze
 * table, then refreshes the amplitude charts, well selection and list views. Reads go through
 * GetThresholdAndConfidenceForSelectedWell, which picks a value from the well, from this control's
 * Threshold/ThresholdAuto arrays or from the table's combined arrays. The choice depends on
 * singleSelectThresholding, autoThresholding and how many wells are selected. Writes copy this
 * control's Threshold or ThresholdAuto into per-well fields, and they set dirty flags on the well
 * and on its plate-layout cell. The state they share is
 * MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList plus this control's
 * per-channel arrays, indexed by channel 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Returns the threshold and confidence shown for one selected well on one channel. There
        /// are four cases: single-select with several wells, combined with several wells, one well
        /// in auto mode and one well in manual mode. An empty selection yields 0 for both outputs.
        /// </summary>
        public void GetThresholdAndConfidenceForSelectedWell(int channel, out double CurrentThreshold, out double CurrentThresholdConfidence, int selectedWellPos)
        {
            // Clamps the position into the list's range before indexing. With 3 wells, position 5
            // becomes 2 and position -1 becomes 0. With an empty list it ends at 0, but the branch
            // below is skipped then.
            selectedWellPos = Math.Min(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1, selectedWellPos);
            selectedWellPos = Math.Max(0, selectedWellPos);
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                // These defaults are replaced in every branch below; each branch assigns both
                // outputs.
                CurrentThreshold = Threshold[channel];
                CurrentThresholdConfidence = ThresholdConfidence[channel];
                // In single-select mode with several wells, the well at selectedWellPos is judged
                // on its own. In manual mode its ManualThreshold wins if set, otherwise its stored
                // Threshold is used. In auto mode its Threshold is always used.
                if (singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    if (!autoThresholding[channel])
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel].HasValue)
                        {
                            CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel].Value;
                            CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ThresholdConfidence[channel];
                        }
                        else
                        {
                            CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.Threshold[channel];
                            CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ThresholdConfidence[channel];
                        }
                    }
                    else
                    {
                        CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.Threshold[channel];
                        CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ThresholdConfidence[channel];
                    }
                }
                else if(!singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    // In combined mode with several wells, manual mode tries
                    // MultiWellManualThreshold first, then MultiWellThreshold. It falls back to
                    // the table's ThresholdCombined values when neither is set.
                    if (!autoThresholding[channel])
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel].HasValue)
                        {
                            CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel].Value;
                            CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ThresholdConfidence[channel];
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellThreshold[channel].HasValue)
                        {
                            CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellThreshold[channel].Value;
                            CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ThresholdConfidence[channel];
                        }
                        else
                        {
                            CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombined[channel];
                            CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombinedConfidence[channel];
                        }
                    }
                    else
                    {
                        // Auto mode in combined view ignores per-well values and reports the
                        // table-wide combined threshold.
                        CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombined[channel];
                        CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombinedConfidence[channel];
                    }
                }
                else if (autoThresholding[channel])
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.Threshold[channel] != 0.0f)
                    {
                        CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.Threshold[channel];
                        CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ThresholdConfidence[channel];
                    }
                    else
                    {
                        CurrentThreshold = ThresholdAuto[channel];
                        CurrentThresholdConfidence = ThresholdAutoConfidence[channel];
                    }
                }
                else
                {
                    // With one well in manual mode, the well's ManualThreshold is used when
                    // present, else this control's Threshold.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel].HasValue)
                    {
                        CurrentThreshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel].Value;
                        CurrentThresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ThresholdConfidence[channel];

                    }
                    else
                    {
                        CurrentThreshold = Threshold[channel];
                        CurrentThresholdConfidence = ThresholdConfidence[channel];
                    }
                }
            }
            else
            {
                CurrentThreshold = 0.0;
                CurrentThresholdConfidence = 0.0;
            }
            // Negative thresholds are reported as 0, so -3.2 becomes 0.0. The confidence is not
            // clamped.
            CurrentThreshold = Math.Max(0.0, CurrentThreshold);
        }
        public void GetFAMThresholdAndConfidenceForSelectedWell(out double FAMthreshold, out double FAMthresholdConfidence, int selectedWellPos)
        {
            // Channel 0 is the FAM channel.
            GetThresholdAndConfidenceForSelectedWell(0, out FAMthreshold, out FAMthresholdConfidence, selectedWellPos);
        }
        public void GetVICThresholdAndConfidenceForSelectedWell(out double VICthreshold, out double VICthresholdConfidence, int selectedWellPos)
        {
            // Channel 1 is the VIC channel.
            GetThresholdAndConfidenceForSelectedWell(1, out VICthreshold, out VICthresholdConfidence, selectedWellPos);
        }
        /// <summary>
        /// Updates the per-well mode flags for every selected well on one channel, marking a well
        /// dirty only when a flag actually changes. It seeds ManualThreshold from Threshold when
        /// needed, so that the manual reads in GetThresholdAndConfidenceForSelectedWell find a
        /// value.
        /// </summary>
        public void SetManualThresholdAndPerWellSettingForAllSelectedWells(int channel)
        {
            QSWellInfoCtrl qsWellInfoCtrl1;
            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count ; ++i)
            {
                i = Math.Min(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count-1, i);
                Point Pos = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].position;
                // The matching cell in the plate layout panel is found by the well's stored
                // position, given as column then row. Both that cell and the list entry get the
                // same dirty flag.
                qsWellInfoCtrl1 = (QSWellInfoCtrl)MainForm.QSMainForm.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(Pos.X, Pos.Y);

                // True when the well's UseManualSetting is the opposite of autoThresholding, for
                // example UseManualSetting true while the control is not in auto mode.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseManualSetting[channel] != autoThresholding[channel])
                {
                    // Gives the well a manual value equal to its current Threshold if it has none
                    // yet. A value already present is kept.
                    if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ManualThreshold[channel].HasValue)
                    {
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ManualThreshold[channel] = (float)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Threshold[channel];
                    }
                    qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].dirty = true;
                }
                // Several wells in combined mode clear UseSingleWell. Every other case, including
                // a single selected well, sets UseSingleWell.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1 &&
                    !singleSelectThresholding[channel])
                {
                    if(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseSingleWell[channel])
                    {
                        qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].dirty = true;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseSingleWell[channel] = false;
                    }
                    
                }
                else
                {
                    if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseSingleWell[channel])
                    {
                        qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].dirty = true;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseSingleWell[channel] = true;

                    }
                }
            }
 
        }
        /// <summary>
        /// Recomputes cluster calls from thresholds. In single-select mode with several wells only
        /// the well chosen by singleSelectThresholdingWell[channel] is processed; otherwise each
        /// selected well is processed in list order.
        /// </summary>
        public void SetThresholdClusterEventsForAllSelectedWells(int channel)
        {
            if (singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                SetThresholdClusterEventsForSelectedWell(channel, singleSelectThresholdingWell[channel]);
            }
            else
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count ; ++i)
                {
                    SetThresholdClusterEventsForSelectedWell(channel, i);
                }
            }
        }
        /// <summary>
        /// Reclassifies one well's events on one channel against that well's current threshold. In
        /// multi-well threshold view it also reclassifies the combined event set.
        /// </summary>
        void SetThresholdClusterEventsForSelectedWell(int channel, int selectedWellPos)
        {
            Well w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w;
            // The well's FixedLabel is turned into an index. That index addresses both the
            // per-well peak data set and the per-well cluster call set.
            int AnalyzedWellIndexOffset = Well.ConvertToInt(w.FixedLabel);
            // Both channels' thresholds are gathered, but only T[channel] is passed on.
            float[] T = new float[2] { (float)w.CurrentThreshold(0), (float)w.CurrentThreshold(1) };
            // The per-well call array is passed by ref, so the callee can update that well's entry
            // in AnalyzedEventClusterCallsSet directly.
            PeakDataProcessor.SetEventThresholdClusterCalls(MainForm.QSMainForm.AnalyzedPeakDataSet[AnalyzedWellIndexOffset], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[AnalyzedWellIndexOffset], channel, T[channel], true);
            // The combined data is only reclassified when several wells are selected and the
            // canvas is showing a multi-well threshold view.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1 && DrawObjectCanvas.IsMultiWell && DrawObjectCanvas.IsThreshold)
            {
                // Passing a local by ref means in-place changes to the array are shared with
                // MainForm.QSMainForm.AnalyzedEventClusterCalls. An array newly assigned by the
                // callee would stay in arr only.
                byte[] arr = MainForm.QSMainForm.AnalyzedEventClusterCalls;
                PeakDataProcessor.SetEventThresholdClusterCalls(MainForm.QSMainForm.AnalyzedPeakData, ref arr, channel, T[channel], true);
            }
        }
        /// <summary>
        /// Uses the same dispatch as SetThresholdClusterEventsForAllSelectedWells: either the one
        /// designated well or every selected well.
        /// </summary>
        public void SetThresholdForAllSelectedWells(int channel)
        {
            
            if (singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                SetThresholdForSelectedWell(channel, singleSelectThresholdingWell[channel]);
            }
            else
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
                {
                    SetThresholdForSelectedWell(channel, i);
                }
            }
        }
        /// <summary>
        /// Copies this control's Threshold or ThresholdAuto for a channel into the matching
        /// per-well fields of one selected well. It marks the well and its plate cell dirty on each
        /// change. The local flag modified records whether anything changed, and it is used only to
        /// decide on the audit log entry at the end.
        /// </summary>
        void SetThresholdForSelectedWell(int channel, int selectedWellPos)
        {

            bool modified = false;
            // Only the upper bound is clamped. With 2 wells, position 4 becomes 1, but a negative
            // position is left as it is.
            selectedWellPos = Math.Min(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1, selectedWellPos);
            QSWellInfoCtrl qsWellInfoCtrl1 = null;

            Point Pos = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].position;
            qsWellInfoCtrl1 = (QSWellInfoCtrl)MainForm.QSMainForm.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(Pos.X, Pos.Y);

            // Uses the same test as in SetManualThresholdAndPerWellSettingForAllSelectedWells.
            // Here it only marks the well dirty and counts as a change; no value is written.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.UseManualSetting[channel] != autoThresholding[channel])
            {
                qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                modified = true;
            }
            // && binds tighter than ||, so this reads (single-select and at least one well) or
            // exactly one well. Single-select with 3 wells enters, as does combined mode with 1
            // well. Combined mode with 3 wells goes to the branches below.
            if (singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count >= 1 ||
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
            {
                if (!autoThresholding[channel])
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.UseSingleWell[channel])
                    {
                        // Comparing a null float? with a float gives "not equal", so a missing
                        // manual value is also written. The HasValue test covers the same case.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel] != (float)Threshold[channel] || !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel].HasValue)
                        {
                            qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel] = (float)Threshold[channel];
                            modified = true;
                        }
                    }
                    else
                    {
                        // A well not flagged UseSingleWell gets both its multi-well and
                        // single-well manual thresholds set to the control's value, keeping the
                        // two in step.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel] != (float)Threshold[channel] || !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel].HasValue)
                        {
                            qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel] = (float)Threshold[channel];
                            modified = true;
                        }
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel] != (float)Threshold[channel] || !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel].HasValue)
                        {
                            qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel] = (float)Threshold[channel];
                            modified = true;
                        }
                    }
                }
                else
                {
                    // Auto mode writes ThresholdAuto into the well's own Threshold. It stamps the
                    // well's PostAnalysisVersionMajor and PostAnalysisVersionMinor fields only
                    // when the value actually changes.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.Threshold[channel] != (float)ThresholdAuto[channel])
                    {
                        qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.Threshold[channel] = (float)ThresholdAuto[channel];
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.PostAnalysisVersionMajor = 1;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.PostAnalysisVersionMinor = 7;
                        modified = true;
                    }
                }
            }
            else if (autoThresholding[channel])
            {
                    // Combined auto mode stores the auto value in MultiWellThreshold and leaves
                    // the well's own Threshold alone. The version stamp is applied the same way as
                    // in the single-well branch.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellThreshold[channel] != (float)ThresholdAuto[channel] || !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellThreshold[channel].HasValue)
                    {
                        qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellThreshold[channel] = (float)ThresholdAuto[channel];
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.PostAnalysisVersionMajor = 1;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.PostAnalysisVersionMinor = 7;
                        modified = true;

                    }
                    // The multi-well confidence is taken from ThresholdConfidence, the same array
                    // the manual paths read. It is updated independently of the threshold check
                    // above.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellThresholdConfidence[channel] != (float)ThresholdConfidence[channel])
                    {
                        qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellThresholdConfidence[channel] = (float)ThresholdConfidence[channel];
                        modified = true;
                    }
            }
            else
            {
                // Combined manual mode writes the control's Threshold to both manual fields at
                // once when the multi-well value differs or is missing.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel] != (float)Threshold[channel] || !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel].HasValue)
                {
                    qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel] = (float)Threshold[channel];
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel] = (float)Threshold[channel];
                    modified = true;
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel] != MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel])
                {
                    qsWellInfoCtrl1.dirty = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].dirty = true;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.ManualThreshold[channel] = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.MultiWellManualThreshold[channel];
                    modified = true;
                }

            }
            

            // An audit log entry is written only when 21 CFR Part 11 functionality is on,
            // something changed, and the well has non-empty analyzed peak data. Channel 0 is
            // logged as "Ch1" and any other channel as "Ch2". The logged value is ThresholdAuto or
            // Threshold, depending on the mode.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled) // 21CFR11
            {
                if (modified)
                {
                    int AnalyzedWellIndexOffset = Well.ConvertToInt(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.FixedLabel);
                    if (MainForm.QSMainForm.AnalyzedPeakDataSet[AnalyzedWellIndexOffset] != null)
                    {
                        if (MainForm.QSMainForm.AnalyzedPeakDataSet[AnalyzedWellIndexOffset].Length > 0)
                        {
                            string WarningMessage = string.Format("well - {0}", MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellPos].w.FixedLabel);
                            MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("{0} threshold on {1} channel changed to '{2}' for {3}", autoThresholding[channel] ? "Automatic" : "Manual", channel == 0 ? "Ch1" : "Ch2", (float)(autoThresholding[channel] ? ThresholdAuto[channel] : Threshold[channel]), WarningMessage));
                        }
                    }
                } 
            } 
        }

        /// <summary>
        /// Computes, but does not store, the threshold to display for a channel through the out
        /// parameter. In single-select mode with several wells it reads the designated mini-well
        /// control in WellThresholdControlList[channel]. In every other case it reads this
        /// control's ThresholdAuto or Threshold.
        /// </summary>
        private void SetThreshold(int channel, out double tempThreshold)
        {
            if (singleSelectThresholding[channel] && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Bounds check on the designated index. If it is outside the control list, the
                // control-level values below are used instead of a well's.
                if (WellThresholdControlList[channel].Count > singleSelectThresholdingWell[channel])
                {
                    if (!autoThresholding[channel])
                    {
                        // In manual mode a null ManualThreshold falls back to the well's stored
                        // Threshold.
                        if (((QSMiniWellInfoCtrl)WellThresholdControlList[channel][singleSelectThresholdingWell[channel]]).w.ManualThreshold[channel] == null)
                        {
                            tempThreshold = ((QSMiniWellInfoCtrl)WellThresholdControlList[channel][singleSelectThresholdingWell[channel]]).w.Threshold[channel];
                        }
                        else
                        {
                            tempThreshold = (double)(((QSMiniWellInfoCtrl)WellThresholdControlList[channel][singleSelectThresholdingWell[channel]]).w.ManualThreshold[channel]);
                        }
                    }
                    else
                    {
                        tempThreshold = ((QSMiniWellInfoCtrl)WellThresholdControlList[channel][singleSelectThresholdingWell[channel]]).w.Threshold[channel];
                    }
                }
                else if (autoThresholding[channel])
                {
                    tempThreshold = ThresholdAuto[channel];
                }
                else
                {
                    tempThreshold = Threshold[channel];
                }
            }
            else
            {
                if (autoThresholding[channel])
                {
                    tempThreshold = ThresholdAuto[channel];
                }
                else
                {
                    tempThreshold = Threshold[channel];
                }
            }
        }
        /// <summary>
        /// ZedGraph version of the amplitude refresh. It rebuilds the four amplitude series,
        /// recalculates concentration and positive/negative info for the current selection, and
        /// refreshes the merged-well defaults and the selected-wells list.
        /// </summary>
        public void UpdateAmplitudeSeriesInfo(QSAmplitudeZedChartCtrl qsAmplitudeChartCtrl, QSZedChart chartAmplitude, int channel, bool showClusters)
        {
            // The two branches make the same CreateAmplitudeIntensity call. showClusters only
            // decides whether a hidden chart is first made visible.
            if (showClusters)
            {
                if (chartAmplitude.Visible == false)
                {
                    // The host control is shown and updated before the chart itself is shown and
                    // refreshed.
                    qsAmplitudeChartCtrl.Visible = true;
                    qsAmplitudeChartCtrl.Update();
                    chartAmplitude.Visible = true;
                    chartAmplitude.Refresh();
                }
                    qsAmplitudeChartCtrl.CreateAmplitudeIntensity(true,
                    chartAmplitude.Series("seriesAmplitude", false),
                    chartAmplitude.Series("seriesPosAmplitude", false),
                    chartAmplitude.Series("seriesNegAmplitude", false),
                    chartAmplitude.Series("seriesUnassignedAmplitude", false), DrawObjectCanvas.IsReactionMap);
            }
            else
            {
                    qsAmplitudeChartCtrl.CreateAmplitudeIntensity(true,
                    chartAmplitude.Series("seriesAmplitude", false),
                    chartAmplitude.Series("seriesPosAmplitude", false),
                    chartAmplitude.Series("seriesNegAmplitude", false),
                    chartAmplitude.Series("seriesUnassignedAmplitude", false), DrawObjectCanvas.IsReactionMap);
            }

            // With one well selected the recalculation is passed null; with several it is passed
            // SelectedCombinedWell.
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

            // The draw-object overlay is hidden after every refresh through this overload.
            if (qsAmplitudeChartCtrl.drawObjectCtrl.Visible == true)
            {
                qsAmplitudeChartCtrl.drawObjectCtrl.Visible = false;
            }
            chartAmplitude.Refresh();
        }
        /// <summary>
        /// Version for the QSChart control. Unlike the ZedGraph overload, it rebuilds the series
        /// only when showClusters is true; otherwise it only recalculates and refreshes the table.
        /// </summary>
        public void UpdateAmplitudeSeriesInfo(QSAmplitudeChartCtrl qsAmplitudeChartCtrl, QSChart chartAmplitude, int channel, bool showClusters)
        {
            if (showClusters)
            {
                if (chartAmplitude.Visible == false)
                {
                    qsAmplitudeChartCtrl.Visible = true;
                    qsAmplitudeChartCtrl.Update();
                    chartAmplitude.Visible = true;
                    chartAmplitude.Update();
                }
                // Local copy of DrawObjectCanvas.IsReactionMap, passed on as the last argument of
                // the series rebuild.
                bool IsReactionMap = true;
                if (!DrawObjectCanvas.IsReactionMap)
                {
                    IsReactionMap = false;
                }
                qsAmplitudeChartCtrl.CreateAmplitudeIntensity(true,
                    chartAmplitude.Series["seriesAmplitude"],
                    chartAmplitude.Series["seriesPosAmplitude"],
                    chartAmplitude.Series["seriesNegAmplitude"],
                    chartAmplitude.Series["seriesUnassignedAmplitude"], IsReactionMap);
            }

            // The recalculation target is chosen by selection count, as in the ZedGraph overload.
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

            chartAmplitude.Update();
        }

        /// <summary>
        /// Adds a named well to the analyze selection or removes it, and keeps
        /// currentAnalyzeMiniWellCtrl pointing at a selected well or null. A negative index from
        /// ConvertToInt is ignored.
        /// </summary>
        private void SelectWells(String WellName, bool IsChecked)
        {

            int i = ZenraBex.Well.ConvertToInt(WellName);
            if (i >= 0)
            {
                // TableLayoutPanel.GetControlFromPosition takes column then row, so Target.Y is
                // used as the column and Target.X as the row.
                Point Target = Well.ConvertToRowColumn(i);
                if (IsChecked)
                {
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = (QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(Target.Y, Target.X);
                    // A well already in the list is not added twice, but it is still made current
                    // and selected below.
                    if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Contains((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(Target.Y, Target.X)))
                    {
                        ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(Target.Y, Target.X)).w.SelectedPos = (byte)(100 + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Add(((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(Target.Y, Target.X)));
                        // ResetCharts is set only when the list actually changes.
                        this.ResetCharts = true;
                    }
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.select();
                }
                else 
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Contains((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(Target.Y, Target.X)))
                    {
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Remove((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(Target.Y, Target.X));
                        this.ResetCharts = true;
                        ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(Target.Y, Target.X)).deselect();
                    }
                    // After a removal, the first remaining well becomes current. With nothing
                    // left, there is no current well.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                    {
                        MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0];
                        MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.select();
                    }
                    else
                    {
                        MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = null;
                    }
                }
            }
        }
        /// <summary>
        /// Runs a full reinitialise and redraw only when EmptyWellChanges is set, and returns
        /// whether it did. The steps are: shared initialise, clear SkipUpdate on the charts form,
        /// chart the selected data, then show the current chart type.
        /// </summary>
        public bool EmptyWellUpdate(bool IsZedGraph = true)
        {

            if (this.EmptyWellChanges)
            {
                this.SharedInitialize(false, IsZedGraph);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, IsZedGraph);
                showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, IsZedGraph);
                // The flag is cleared only after every step, so it stays set if any of them
                // throws.
                this.EmptyWellChanges = false;
                return true;
            }
            return false;

        }
        /// <summary>
        /// Refreshes the selected-wells list view and the table's object list after leaving one of
        /// the listed chart types; other chart types cause no refresh. The default label sits
        /// first, but the switch still matches the listed cases.
        /// </summary>
        public void UpdateObjectList(MainForm.ChartType PreviousChartType)
        {
            switch (PreviousChartType)
            {
                default:
                    break;
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                case MainForm.ChartType.CNV:
                case MainForm.ChartType.EVENTS:
                case MainForm.ChartType.CUSTOM:
                case MainForm.ChartType.RATIO:
                case MainForm.ChartType.RATIO_2:
                    this.qsTableCtrl1.objectListViewSelectedWells.Update();
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.UpdateObjectList();
                    break;
            }
        }
    }
}
