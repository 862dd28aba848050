/*
 * Merges the droplet events of every selected well into one synthetic combined well, analyzes it,
 * and hands the result to the analyze charts form and the main form. ProcessCombinedWell first
 * sums event counts to size its buffers. It then copies each well's peak data, gating flags and
 * cluster calls into them, while recording per-channel well boundaries, threshold controls,
 * good-droplet counts, event-weighted threshold sums and experiment-type flags. Next it runs
 * PeakDataProcessor.Process and SignalProcessing statistics on the combined arrays and writes the
 * resulting thresholds back to the selected wells. All state is shared through the
 * MainForm.QSMainForm objects, and the file also sizes the table's split container to the window
 * width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;

using ZedGraph;

namespace ZenraBex
{ public partial class QSAnalyzeTableCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns false without touching shared state when the channel A checks rule out a
        /// combined analysis; otherwise it rebuilds the combined well from the selected wells and
        /// returns true.
        /// </summary>
        public bool ProcessCombinedWell(bool SlowChartUpdateCheck = false, bool IsZedGraph = true)
        {
            bool analyzeACheck = true;
            bool useACheck = true;
            bool analyzeBCheck = false;
            bool useBCheck = false;
            bool combinedChartAutoThreshold = true;
            bool combinedChartAutoThresholdB = true;
            bool combinedChartClusterAlgorithmA = true;
            bool combinedChartClusterAlgorithmB = true;
            bool combinedChartUseManualSettingA = true;
            bool combinedChartUseManualSettingB = true;

            string strAssayTypeA = Well.Type_NotUsed;
            string strAssayTypeB = Well.Type_NotUsed;

            string crosstalkType = "";
            string LoQCallType = "";
            string nAbPosCutoffCh1 = "";
            string nAbPosCutoffCh2 = "";

            // Every flag and string above is an out argument, so its starting value is always
            // replaced by what the charts form reports for the selected wells.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetAssayAndExperimentInfoForAllSelectedWells(out analyzeACheck, out useACheck, out combinedChartAutoThreshold, out combinedChartClusterAlgorithmA, out strAssayTypeA, out crosstalkType, out analyzeBCheck, out useBCheck, out combinedChartAutoThresholdB, out combinedChartClusterAlgorithmB, out strAssayTypeB, out LoQCallType, out combinedChartUseManualSettingA, out combinedChartUseManualSettingB, out nAbPosCutoffCh1, out nAbPosCutoffCh2);
            
            
            // analyzeAny and useAny are true when neither channel is checked, and that counts as a
            // pass. Example: analyzeA false and analyzeB true gives analyzeAny false, so
            // continueCalcIfA is false and the method returns at once.
            bool analyzeAny = (!analyzeACheck && !analyzeBCheck);
            bool useAny = (!useACheck && !useBCheck);
            bool continueCalcIfA = (analyzeAny || analyzeACheck) && (useAny || useACheck);
            if (!continueCalcIfA) return false;
            int nWell = 0;
            int totalLen = 0;
            QLShared.ManagedQLEvent[] tmpCombinedAnalyzedPeakData = null;
            uint[][] tmpCombinedAnalyzedEventGatingFlags = null;
            byte[] tmpCombinedAnalyzedEventClusterCalls = null;
            byte[] tmpCombinedAnalyzedEventThresholdClusterCalls = null;
            byte[][] tmpCombinedAnalyzedEventPeakAreaClusterCalls = null;

            int nCh1Events = 0, eventOffset = 0, allEvents;
            // The first pass only sums event counts of wells that have peak data, so the combined
            // buffers below can be sized once to totalLen.
            for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
            {
                nWell = Well.ConvertToInt(selectedAnalyzePlateWellList[i].w.FixedLabel);
                if(MainForm.QSMainForm.AnalyzedPeakDataSet[nWell] != null) 
                    totalLen += MainForm.QSMainForm.AnalyzedPeakDataSet[nWell].Length;
            }
            tmpCombinedAnalyzedPeakData = null;
            EventGatingFlags.Clear(ref tmpCombinedAnalyzedEventGatingFlags);
            EventClusterCalls.Clear(ref tmpCombinedAnalyzedEventClusterCalls);
            EventClusterCalls.Clear(ref tmpCombinedAnalyzedEventThresholdClusterCalls);
            if(tmpCombinedAnalyzedEventPeakAreaClusterCalls != null) {
                EventClusterCalls.Clear(ref tmpCombinedAnalyzedEventPeakAreaClusterCalls[0]);
                EventClusterCalls.Clear(ref tmpCombinedAnalyzedEventPeakAreaClusterCalls[1]);
            }
            // Forces a full collection before the large per-event buffers below are allocated.
            System.GC.Collect();
            // The cluster-call buffers are sized to totalLen and indexed by eventOffset. The
            // gating flag array gets two channel slots that EventGatingFlags.Copy fills.
            tmpCombinedAnalyzedPeakData = new QLShared.ManagedQLEvent[totalLen];
            tmpCombinedAnalyzedEventGatingFlags = new uint[2][];
            tmpCombinedAnalyzedEventClusterCalls = new byte[totalLen];
            tmpCombinedAnalyzedEventThresholdClusterCalls = new byte[totalLen];

            tmpCombinedAnalyzedEventPeakAreaClusterCalls = new byte[2][];
            for(int j = 0; j < 2; ++ j)
                tmpCombinedAnalyzedEventPeakAreaClusterCalls[j] = new byte[totalLen];
                    
            // Combined analyze for multi-channel assays where each well can have a
            // different assay under each channel. For example, Well A1 can have
            // {NTC, Sample} and Well A2: {Sample, Sample}
            ThresholdCombined[0] = 0;
            // Together with the line above, these are zeroed so the event-weighted sums built in
            // the loop start fresh on each call.
            ThresholdCombined[1] = 0;
            ThresholdCombinedConfidence[0] = 0;
            ThresholdCombinedConfidence[1] = 0;

            bool experimentTypeAbsQuan = false;
            bool experimentTypeCNV = false;
            bool experimentTypeRed = false;
            bool allExperimentTypeCNV = true;
            bool experimentTypePercentage = false;
            bool experimentTypeRatio = false;
            bool experimentTypeRare = true;
            bool experimentTypeQuan = true;

            bool isRefAssayACondition = true;
            bool isRefAssayBCondition = true;
            int firstSelectedWell = 0;
            int firstSelectedWell2 = 0;
            int wellEventCount = 0;
            int wellEventCount2 = 0;
            bool isGOODTypeWellIndex = false;
            bool isGOODTypeWell = false;
            // Gets, per channel, the list index of the first selected well. That well starts the
            // boundary list for its channel without an offset entry, because its events begin at
            // offset 0.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineFirstSelectedWell(0, out firstSelectedWell);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineFirstSelectedWell(1, out firstSelectedWell2);

            // Reset here because the loop below increments it once per good well.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets = 0;
            bool forAnyFlag = true;
            bool isBWellIndex = false;
            for (int j = 0; j < selectedAnalyzePlateWellList.Count; j++)
            {
                // isBWellIndex is cleared for each well. It stops one well from being counted more
                // than once in nWellsWithGoodDroplets when it matches several of the checks below.
                isBWellIndex = false;
                MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = selectedAnalyzePlateWellList[j];
                nWell = Well.ConvertToInt(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                
                MainForm.QSMainForm.QSAnalyzeChartsForm1.DoesSelectedWellHaveGoodDroplets(selectedAnalyzePlateWellList[j], out isGOODTypeWellIndex);
                                    
                // Example: if the same well is first for both channels and has good droplets, this
                // block counts it, and the next block skips the count because isBWellIndex is
                // already true.
                if (j == firstSelectedWell)
                {
                    if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);

                    if (isGOODTypeWellIndex)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets++;
                        isGOODTypeWell = true;
                        isBWellIndex = true;
                    }
                }
                if (j == firstSelectedWell2)
                {
                    if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                    if (isGOODTypeWellIndex && !isBWellIndex)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets++;
                        isGOODTypeWell = true;
                        isBWellIndex = true;
                    }
                }
                // Every selected well using a channel joins that channel's threshold control list,
                // whether or not it has good droplets or peak data.
                if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl);
                if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl);

                // For later good wells, the boundary entry is wellEventCount before this well's
                // events are added, which is the well's start offset within that channel. Example:
                // a first well with 500 accepted events gives the second well a boundary of 500.
                if (j > firstSelectedWell)
                {
                    // Check to see if well has good events
                    if (isGOODTypeWellIndex)
                    {
                        if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0].Add(wellEventCount);
                        }
                        if (!isBWellIndex)
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets++;
                        isGOODTypeWell = true;
                        isBWellIndex = true;
                    }
                }
                if (j > firstSelectedWell2)
                {
                    // Check to see if well has good events
                    if (isGOODTypeWellIndex)
                    {
                        if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1].Add(wellEventCount2);
                        }
                        if (!isBWellIndex)
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets++;
                            isGOODTypeWell = true;
                        }
                    }
                }
                // Wells without peak data add nothing to the buffers, threshold sums, event counts
                // or experiment flags, although the code above may already have listed them in the
                // boundary and control lists.
                if (MainForm.QSMainForm.AnalyzedPeakDataSet[nWell] != null)
                {
                    if (forAnyFlag) // Use only "Good" Events
                        allEvents = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AcceptedEvents;
                    else // Use All Events
                        allEvents = MainForm.QSMainForm.AnalyzedPeakDataSet[nWell].Length;
                    // To ensure the same weight for each well
                     ThresholdCombined[0] += MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[0]*allEvents;
                     ThresholdCombined[1] += MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[1] * allEvents;
                     ThresholdCombinedConfidence[0] += MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[0] * allEvents;
                     ThresholdCombinedConfidence[1] += MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[1] * allEvents;
                    // Resizing to eventOffset plus this well's length keeps the peak array exactly
                    // as long as the events copied so far. After the last well with data, its
                    // length equals totalLen. Array.Resize creates a new array whenever the length
                    // changes.
                    int newLen = eventOffset + MainForm.QSMainForm.AnalyzedPeakDataSet[nWell].Length;
                    if (newLen != tmpCombinedAnalyzedPeakData.Length)
                        Array.Resize(ref tmpCombinedAnalyzedPeakData, newLen);
                    MainForm.QSMainForm.AnalyzedPeakDataSet[nWell].CopyTo(tmpCombinedAnalyzedPeakData, eventOffset);
                    // Gating flags and cluster calls are written at the same eventOffset as the
                    // peak data, so index k refers to the same droplet in all three arrays.
                    EventGatingFlags.Copy(MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[nWell], ref tmpCombinedAnalyzedEventGatingFlags, false, eventOffset);
                    EventClusterCalls.Copy(MainForm.QSMainForm.AnalyzedEventClusterCallsSet[nWell], ref tmpCombinedAnalyzedEventClusterCalls, false, eventOffset);
                    // In threshold mode, the well's own cluster calls are recomputed from its
                    // current thresholds. This runs after the copy above, so the combined array
                    // keeps the calls from before this step until they are redone after the loop.
                    if (DrawObjectCanvas.IsThreshold)
                    {
                        float[] threshold = new float[2];
                        threshold[0] = selectedAnalyzePlateWellList[j].w.CurrentThreshold(0);
                        threshold[1] = selectedAnalyzePlateWellList[j].w.CurrentThreshold(1);
                        PeakDataProcessor.SetEventThresholdClusterCalls(MainForm.QSMainForm.AnalyzedPeakDataSet[nWell], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[nWell], threshold, true);
                    }
                    // These are republished on each iteration because Array.Resize may have
                    // replaced the peak array. Republishing keeps the charts form pointing at the
                    // current buffers.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedPeakData = tmpCombinedAnalyzedPeakData;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedEventGatingFlags = tmpCombinedAnalyzedEventGatingFlags;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedEventClusterCalls = tmpCombinedAnalyzedEventClusterCalls;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedEventThresholdClusterCalls = tmpCombinedAnalyzedEventThresholdClusterCalls;
                    // Each reference condition stays true only if every well with peak data has
                    // Type_Reference in that channel.
                    if (selectedAnalyzePlateWellList[j].w.AssayType[0] != Well.Type_Reference) isRefAssayACondition = false;
                    if (selectedAnalyzePlateWellList[j].w.AssayType[1] != Well.Type_Reference) isRefAssayBCondition = false;

                    // experimentTypeCNV is set if any well is CNV. allExperimentTypeCNV,
                    // experimentTypeRare and experimentTypeQuan stay true only if every well with
                    // data matches. If no well has data, all three stay true.
                    if (selectedAnalyzePlateWellList[j].w.ExperimentType == "Copy Number Variation")
                        experimentTypeCNV = true;
                    if (selectedAnalyzePlateWellList[j].w.ExperimentType != "Copy Number Variation")
                        allExperimentTypeCNV = false;
                    if (selectedAnalyzePlateWellList[j].w.ExperimentType != "Rare Event Detection")
                        experimentTypeRare = false;
                    if (selectedAnalyzePlateWellList[j].w.ExperimentType != "Absolute Quantification")
                        experimentTypeQuan = false;
                    // Per-channel running counts feed the boundary offsets above. nCh1Events
                    // counts accepted events of every well with data, while eventOffset advances
                    // by the full peak array length.
                    if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                        wellEventCount += allEvents;
                    if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                        wellEventCount2 += allEvents;
                    nCh1Events += allEvents;
                    eventOffset += MainForm.QSMainForm.AnalyzedPeakDataSet[nWell].Length;
                }
            }
            // The combined well's assay per channel depends on the checks. A channel not analyzed
            // becomes Type_NotUsed. A channel analyzed and used takes the assay reported by the
            // charts form. A channel analyzed but not used becomes Type_Unknown.
            Well wellInfo = new Well();
            if (!analyzeACheck)
                wellInfo.AssayType[0] = Well.Type_NotUsed;
            else if (useACheck)
                wellInfo.AssayType[0] = strAssayTypeA;
            else
                wellInfo.AssayType[0] = Well.Type_Unknown;
            if (!analyzeBCheck)
                wellInfo.AssayType[1] = Well.Type_NotUsed;
            else if (useBCheck)
                wellInfo.AssayType[1] = strAssayTypeB;
            else
                wellInfo.AssayType[1] = Well.Type_Unknown;

            // These assignments run in order, so a later match overrides an earlier one. Example:
            // if no well has peak data, the all-CNV, rare and quantification flags are all still
            // true, and the result is "Absolute Quantification".
            if (allExperimentTypeCNV)
                wellInfo.ExperimentType = "Copy Number Variation";
            if (experimentTypePercentage)
                wellInfo.ExperimentType = "Percentage";
            if (experimentTypeRatio)
                wellInfo.ExperimentType = "Ratio";
            if (experimentTypeRare)
                wellInfo.ExperimentType = "Rare Event Detection";
            if (experimentTypeQuan)
                wellInfo.ExperimentType = "Absolute Quantification";
            // Both channels use the cluster algorithm unless the canvas is in threshold mode.
            wellInfo.UseClusterAlgorithm[0] = !DrawObjectCanvas.IsThreshold;
            wellInfo.UseClusterAlgorithm[1] = !DrawObjectCanvas.IsThreshold;

            // nWell still holds the index of the last well visited by the loop. Its concentration
            // strings are captured before Process so that changes can be compared afterwards.
            string strConc0BeforeChange = MainForm.SPDTree[nWell].ConcentrationString(0);
            string strConc1BeforeChange = MainForm.SPDTree[nWell].ConcentrationString(1);

            // Process analyzes the concatenated events as one well, updating the gating flags and
            // cluster calls in place and filling wellInfo's thresholds, gates and confidences.
            PeakDataProcessor.Process(tmpCombinedAnalyzedPeakData, ref tmpCombinedAnalyzedEventGatingFlags, ref tmpCombinedAnalyzedEventClusterCalls, wellInfo, MainForm.QSMainForm.AnalyzeList,
                                      MainForm.QSMainForm.CompensationMatrix(wellInfo), MainForm.SPDTree, (GatingMask)MainForm.QSMainForm.GatingMask(wellInfo),
                                      MainForm.QSMainForm.DisplayExcludedMask(wellInfo), MainForm.QSMainForm.labSettings, MainForm.QSMainForm.DropletVolume(wellInfo), 
                                      false, !DrawObjectCanvas.IsThreshold);

            // When 21 CFR 11 functionality is enabled, a concentration string that changes during
            // Process produces one audit log entry for each affected channel.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                string strConc0AfterChange = MainForm.SPDTree[nWell].ConcentrationString(0);
                string strConc1AfterChange = MainForm.SPDTree[nWell].ConcentrationString(1);
                if (strConc0BeforeChange != strConc0AfterChange) // Concentration change. Add it to Audit Trail
                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch1", strConc0BeforeChange, strConc0AfterChange, wellInfo.FixedLabel));
                if (strConc1BeforeChange != strConc1AfterChange) // Concentration change. Add it to Audit Trail
                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", "Ch2", strConc1BeforeChange, strConc1AfterChange, wellInfo.FixedLabel));
            }
            // Cluster quality is published only when the cluster algorithm was used.
            if(!DrawObjectCanvas.IsThreshold)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetMultiWellClusterQuality(wellInfo.ClusterEventsConfidence);
            int nPositives1 = 0;
            int nNegatives1 = 0;
            int nPosPos = 0;
            int nPosNeg = 0;
            int nNegPos = 0;
            int nNegNeg = 0;
            int pUnassigned = 0;
            
            int nPositives2 = 0;
            int nNegatives2 = 0;
            QSMiniWellInfoCtrl currMiniWellCtrl = null;
            // Positive, negative and quadrant counts are summed from each selected well's own
            // results rather than from the combined arrays. After the loop, currMiniWellCtrl is
            // the last list entry, or null when the list is empty.
            for (int m = 0; m < selectedAnalyzePlateWellList.Count; m++)
            {
                currMiniWellCtrl = selectedAnalyzePlateWellList[m];
                if (currMiniWellCtrl.w != null)
                {
                    nPositives1 += currMiniWellCtrl.w.Positives[0];
                    nNegatives1 += currMiniWellCtrl.w.Negatives[0];
                    nPositives2 += currMiniWellCtrl.w.Positives[1];
                    nNegatives2 += currMiniWellCtrl.w.Negatives[1];
                    nPosPos += currMiniWellCtrl.w.PosPos;
                    nPosNeg += currMiniWellCtrl.w.PosNeg;
                    nNegPos += currMiniWellCtrl.w.NegPos;
                    nNegNeg += currMiniWellCtrl.w.NegNeg;
                    pUnassigned += currMiniWellCtrl.w.Unassigned;
                }
            }
            int pNumberOfDroplets = 0;
            // Gating should be based on final data after final analysis, but the initial preview is based on the initial analysis
            SignalProcessing.CalculatePositiveAndNegativePoints(tmpCombinedAnalyzedPeakData, tmpCombinedAnalyzedEventGatingFlags, tmpCombinedAnalyzedEventClusterCalls,
                wellInfo.UseClusterAlgorithm, wellInfo.UseManualSetting, wellInfo.ExperimentType,
                (double)wellInfo.Threshold[0], (double)wellInfo.MinWidthGate[0],
                (double)wellInfo.MaxWidthGate[0], (double)wellInfo.MinQualityGate[0],
                (double) wellInfo.Threshold[1], (double) wellInfo.MinWidthGate[1],
                (double) wellInfo.MaxWidthGate[1], (double) wellInfo.MinQualityGate[1], currMiniWellCtrl != null ? currMiniWellCtrl.w.ProductionGatingMask : wellInfo.ProductionGatingMask,
                out pNumberOfDroplets, out int widthRejects, out int qualityRejects, out int minAmplitudeRejects, out int verticalStreakRejects,
                out _, out _, out _, out _, out _, out _, out _, out _, out _,
                out double famMean, out double famStdDev, out double vicMean, out double vicStdDev, out double famMeanAmplitude, out double vicMeanAmplitude,
                out double famMax, out double famMin, out double vicMax, out double vicMin,
                out double famMeanPos, out double famMeanNeg, out double vicMeanPos, out double vicMeanNeg, out double famStdDevAmplitude, out double vicStdDevAmplitude,
                out double famStdDevPos, out double famStdDevNeg, out double vicStdDevPos, out double vicStdDevNeg);


             // Combines the droplet statistics computed above with the per-well sums and stores
             // them on the synthetic combined well.
             MainForm.QSMainForm.SetStatsForWell(wellInfo, pNumberOfDroplets, widthRejects, qualityRejects, minAmplitudeRejects, verticalStreakRejects,
                 nPositives1, nNegatives1, nPositives2, nNegatives2, nPosPos, nPosNeg, nNegPos, nNegNeg, pUnassigned,
                 famMean, famStdDev, vicMean, vicStdDev, famMeanAmplitude, vicMeanAmplitude, famMax, famMin, vicMax, vicMin,
                 famMeanPos, famMeanNeg, vicMeanPos, vicMeanNeg, famStdDevAmplitude, vicStdDevAmplitude, famStdDevPos, famStdDevNeg, vicStdDevPos, vicStdDevNeg);
         
            // The combined well is published before RecalcConcentrationPosNegInfoAndDisplay, which
            // reads it back from this property.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell = wellInfo;
             
            // The event-weighted sums built in the loop are replaced by the thresholds and
            // confidences that Process produced for the combined well.
            ThresholdCombined[0] = wellInfo.Threshold[0];
            ThresholdCombined[1] = wellInfo.Threshold[1];
            ThresholdCombinedConfidence[0] = wellInfo.ThresholdConfidence[0];
            ThresholdCombinedConfidence[1] = wellInfo.ThresholdConfidence[1];

            MinWidthGate[0] = wellInfo.MinWidthGate[0];
            MaxWidthGate[0] = wellInfo.MaxWidthGate[0];
            MinQualityGate[0] = wellInfo.MinQualityGate[0];
            
            MinWidthGate[1] = wellInfo.MinWidthGate[1];
            MaxWidthGate[1] = wellInfo.MaxWidthGate[1];
            MinQualityGate[1] = wellInfo.MinQualityGate[1];

            // In threshold mode, auto-thresholding is switched off and the combined thresholds are
            // copied to the charts form. For each channel, the manual per-well setting is applied
            // to all selected wells before the threshold is set.
            if (DrawObjectCanvas.IsThreshold)
            {
                // Save the combined threshold values and confidences from combined analyze so that individual wells are unaffected
                MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = ThresholdCombined[0];
                MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = ThresholdCombined[1];
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0] = ThresholdCombinedConfidence[0];
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1] = ThresholdCombinedConfidence[1];
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(0);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(0);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetManualThresholdAndPerWellSettingForAllSelectedWells(1);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(1);
            }
            
            // If any well is CNV and every well with data has a reference assay in channel B,
            // channel B is marked Reference. Otherwise channel A is marked when it meets the same
            // condition, so channel B takes precedence.
            if (experimentTypeCNV && isRefAssayBCondition == true)
            {
                wellInfo.ExperimentType = "Copy Number Variation";
                wellInfo.AssayType[1] = Well.Type_Reference;
            }
            else if (experimentTypeCNV && isRefAssayACondition == true)
            {
                wellInfo.ExperimentType = "Copy Number Variation";
                wellInfo.AssayType[0] = Well.Type_Reference;
            }
            if (experimentTypeAbsQuan && isRefAssayBCondition == true)
            {
                wellInfo.ExperimentType = "Percentage";
                wellInfo.AssayType[1] = Well.Type_Reference;
            }
            else if (experimentTypeAbsQuan && isRefAssayACondition == true)
            {
                wellInfo.ExperimentType = "Percentage";
                wellInfo.AssayType[0] = Well.Type_Reference;
            }
            if (experimentTypeRed && isRefAssayBCondition == true)
            {
                wellInfo.ExperimentType = "Ratio";
                wellInfo.AssayType[1] = Well.Type_Reference;
            }
            else if (experimentTypeRed && isRefAssayACondition == true)
            {
                wellInfo.ExperimentType = "Ratio";
                wellInfo.AssayType[0] = Well.Type_Reference;
            }
            // Runs after the overrides above, so the recomputed concentration and
            // positive/negative display reflects the final experiment and assay types.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
            // The main form's peak data is replaced only when the combined buffer holds events and
            // at least one selected well had good droplets.
            if (tmpCombinedAnalyzedPeakData.Length > 0) 
            {
                if (isGOODTypeWell == true)
                {
                    MainForm.QSMainForm.AnalyzedPeakData = tmpCombinedAnalyzedPeakData;
                    if (DrawObjectCanvas.IsThreshold)
                    {
                        // The thresholds of the first selected well are applied to every combined
                        // event, and the resulting calls become the main form's cluster calls.
                        QSMiniWellInfoCtrl selectedWellIndex = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0];
                        float[] threshold = new float[2];
                        threshold[0] = selectedWellIndex.w.CurrentThreshold(0);
                        threshold[1] = selectedWellIndex.w.CurrentThreshold(1);
                        PeakDataProcessor.SetEventThresholdClusterCalls(tmpCombinedAnalyzedPeakData, ref tmpCombinedAnalyzedEventClusterCalls, threshold, true);
                        MainForm.QSMainForm.AnalyzedEventClusterCalls = tmpCombinedAnalyzedEventClusterCalls;
                        //Peak Area Cluster Calls
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCurrentThresholdClusterEventsForAllSelectedWells(false);
                    }
                    else if(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell != null && MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckIfValidQualityScore(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell))
                        QSAnalyzeCharts.CopyCombinedEventsToIndividualWellEvents(tmpCombinedAnalyzedEventClusterCalls); //To avoid the stray valleys in the combined view
                }
            }
            return true;
        }

        /// <summary>
        /// Sizes the table columns to the left panel, then moves the splitter according to the main
        /// form width. A form narrower than 1133 shrinks the left panel below 488 by the shortfall.
        /// </summary>
        public void AdjustColumnWidthsBasedOnApplicationSize()
        {
            qsTableCtrl1.AdjustColumnWidthsBasedOnApplicationSize(splitContainerAnalyzeTop.Panel1.Width, 488);
            if (MainForm.QSMainForm.Width < 1133)
            {
                // Example: a form width of 1000 gives adjustValue 133, so SplitterDistance becomes
                // 355.
                int adjustValue = 1133 - MainForm.QSMainForm.Width;
                splitContainerAnalyzeTop.SplitterDistance = 488 - adjustValue;// only the width matters
            }
            else if (splitContainerAnalyzeTop.Panel1.Width >= 488 && splitContainerAnalyzeTop.Panel2.Width < 540)
            {
                // When the left panel is at least 488 and the right panel is under 540, the
                // splitter moves left to the container width minus 536 but never past its current
                // position. Example: container 1100 with a left panel of 600 gives min(564, 600),
                // which is 564.
                splitContainerAnalyzeTop.SplitterDistance = Math.Min(splitContainerAnalyzeTop.Width - 536, splitContainerAnalyzeTop.Panel1.Width);
            }
        }
    }
}
