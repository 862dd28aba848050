/*
 * Drives a two-channel DravaRel.ManagedQLEventDetection object to gate, threshold or cluster
 * droplet events and estimate a concentration per channel, then writes the results onto a Well.
 * Process is the entry point: it adjusts each channel's threshold mode, then calls FinalProcess,
 * then computes the displayed amplitude ranges. FinalProcess sets up the kernel (instrument type,
 * events, colour compensation, experiment and assay types, gating parameters), gates or loads
 * flags, optionally clusters, reads the gates back and estimates thresholds and concentrations.
 * Most kernel steps run only while the previous one returned error code 0, and any value not
 * reached stays 0. Separate helpers rewrite per-event cluster-call bytes, whose high and low
 * nibbles each hold one of four channel-sign pairs.
 */
using System;


namespace ZenraBex
{
    public class PeakDataProcessor
    {
        /// <summary>
        /// Channel 0 is the channel on which GetWidthGatingParameters recreates the adaptive width
        /// gating bins, so it must be read before channel 1.
        /// </summary>
        private const int FAMIndex = 0;
        private const int VICIndex = 1;

        // cluster call encoding, first sign is channel 0, second sign is channel 1:
        private const byte HighNegNeg = 0x10;
        private const byte HighPosNeg = 0x20;
        private const byte HighPosPos = 0x30;
        private const byte HighNegPos = 0x40;
        /// <summary>
        /// Each call fits in one nibble: the high codes 0x10–0x40 and the low codes 0x01–0x04 name
        /// the same four sign pairs, so one call can fill both halves, e.g. HighPosNeg | LowPosNeg
        /// = 0x22. The threshold helpers below always replace the high nibble and either keep the
        /// existing low nibble or overwrite it with the matching low code.
        /// </summary>
        private const byte LowNegNeg = 0x01;
        private const byte LowPosNeg = 0x02;
        private const byte LowPosPos = 0x03;
        private const byte LowNegPos = 0x04;

        /// <summary>
        /// Maps the experiment name stored on a well to the kernel's experiment type code; null,
        /// empty or unrecognised names yield 0. Only "Rare Event Detection" writes the ref sigma
        /// multiplier, taking it from the version specifics. For the other names the caller's
        /// value, such as the ABS multiplier FinalProcess preloads, is left unchanged.
        /// </summary>
        public static int GetExperimentTypeFromString(string experimentTypeString, ref float WidthGateSigmaMultiplierForExperimentType, SystemVersionSpecifics systemVersionSpecifics)
        {
            // A null specifics argument falls back to a default-constructed instance, so the RED
            // multiplier can still be read.
            SystemVersionSpecifics v = systemVersionSpecifics ?? new SystemVersionSpecifics();

            int iRetVal = 0;

            if (!string.IsNullOrEmpty(experimentTypeString))
            {

                switch (experimentTypeString)
                {
                case "Absolute Quantification":
                    {
                        iRetVal = DravaRel.Constants.DefaultQuantitation_ExperimentType_ABS;
                        break;
                    }
                case "Copy Number Variation":
                    {
                        iRetVal = DravaRel.Constants.DefaultQuantitation_ExperimentType_CNV;
                        break;
                    }
                case "Rare Event Detection":
                    {
                        iRetVal = DravaRel.Constants.DefaultQuantitation_ExperimentType_RED;
                        WidthGateSigmaMultiplierForExperimentType = v.REDWidthGatingSigmaMultiplier;
                        break;
                    }
                default:
                    {
                        iRetVal = 0;
                        break;
                    }
                }
            }

            return (iRetVal);
        }

        /// <summary>
        /// Pushes the experiment type and the first two assay type strings to the kernel for
        /// channels 0 and 1. assayTypes must hold at least two entries or indexing throws.
        /// </summary>
        public static void SetExperimentAndAssayTypes(DravaRel.ManagedQLEventDetection QLEventDetection, int experimentType, string[] assayTypes)
        {
            QLEventDetection.SetExperimentType(experimentType);
            for (int ChannelIndex = 0; ChannelIndex < 2; ChannelIndex++)
            {
                QLEventDetection.SetAssayType(ChannelIndex, assayTypes[ChannelIndex]);
            }
        }

        /// <summary>
        /// Sends one gating configuration to both channels. Minimum amplitude and quality gates
        /// come per channel from the arrays, each of which needs at least two entries. Width and
        /// vertical-streak settings are shared by both channels. The defaults equal the values
        /// FinalProcess uses when lab settings do not override them.
        /// </summary>
        public static void SetGatingParams(
                DravaRel.ManagedQLEventDetection QLEventDetection,
                float[] triggerMinAmplitudes,
                float[] minQualityGate,
                float widthGateSigmaMultiplier,
                float minWidthGate = 1.1754944e-38f,
                float maxWidthGate = 1.1754944e-38f,
                float verticalStreakGatingMinStdevAmplitudeDensity = 2,
                float verticalStreakGatingMinStdevWidthDensity = 2,
                float verticalStreakGatingSigmaMultiplier = 2)
        {
            for (int ChannelIndex = 0; ChannelIndex < 2; ChannelIndex++)
            {
                QLEventDetection.SetMinAmplitudeGatingParameters(ChannelIndex, triggerMinAmplitudes[ChannelIndex]);

                QLEventDetection.SetQualityGatingParameters(ChannelIndex, minQualityGate[ChannelIndex]);

                QLEventDetection.SetWidthGatingParameters(
                        ChannelIndex,
                        minWidthGate, // arbitrary, will be set by QLEventDetection.ApplyGating()
                        maxWidthGate, // first turn above MinWidthGate, will be set by QLEventDetection.ApplyGating()
                        widthGateSigmaMultiplier);

                QLEventDetection.SetVerticalStreakGatingParameters(
                        ChannelIndex,
                        verticalStreakGatingMinStdevAmplitudeDensity,
                        verticalStreakGatingMinStdevWidthDensity,
                        verticalStreakGatingSigmaMultiplier);
            }
        }

        /// <summary>
        /// Runs the kernel's clustering, which reports a confidence and whether thresholding was
        /// used through the ref arguments. It then replaces the caller's call array reference with
        /// the array returned by GetClusterCalls and hands that array to
        /// EventClusterCalls.CopyAllAutoToManual. The previous array is discarded, not refilled.
        /// </summary>
        public static void ClusterEvents(
                DravaRel.ManagedQLEventDetection QLEventDetection, 
                ref byte[] QLEventClusterCalls,
                ref float ClusterEventsConfidence,
                ref bool WasThresholded)
        {
            QLEventDetection.ClusterEvents(ref ClusterEventsConfidence, ref WasThresholded);
            QLEventClusterCalls = QLEventDetection.GetClusterCalls();
            EventClusterCalls.CopyAllAutoToManual(QLEventClusterCalls);
        }

        /// <summary>
        /// Recomputes per-channel concentrations and confidence bands from existing gating flags
        /// and cluster calls without rerunning gating or clustering. Results go into entries 0 and
        /// 1 of C0 and the two band arrays. Errors are not returned, so a channel not reached after
        /// a failure keeps the 0 written by the clearing below.
        /// </summary>
        public static void SetAndApplyClustersAndEstimateConcentration(
                DravaRel.ManagedQLEventDetection QLEventDetection, 
                QLShared.ManagedQLEvent[] QLEvents, 
                uint[][] QLEventGatingFlags, 
                byte[] QLEventClusterCalls, 
                bool useHighNibble, 
                float[] C0, 
                float[] lowerConfidenceC0Band95, 
                float[] upperConfidenceC0Band95,
                float dropletVnL)
        {
            // get parameters:

            bool bSuccess = true;

            // Each output array is zeroed before any work, so a skipped run leaves 0 rather than
            // stale values. A null or short array clears bSuccess and the whole computation is
            // skipped, although the arrays that were valid have still been cleared.
            if ((C0 != null) && (C0.Length >= 2))
            {
                Array.Clear(C0, 0, 2);
            }
            else
            {
                bSuccess = false;
            }

            if ((lowerConfidenceC0Band95 != null) && (lowerConfidenceC0Band95.Length >= 2))
            {
                Array.Clear(lowerConfidenceC0Band95, 0, 2);
            }
            else
            {
                bSuccess = false;
            }

            if ((upperConfidenceC0Band95 != null) && (upperConfidenceC0Band95.Length >= 2))
            {
                Array.Clear(upperConfidenceC0Band95, 0, 2);
            }
            else
            {
                bSuccess = false;
            }

            // The droplet volume must lie between 0.05 and 2.0 inclusive: 0.85 passes, while 0.0
            // skips the estimate and leaves every output at 0.
            if (bSuccess && 
		(QLEvents != null) &&
                (QLEventClusterCalls != null) &&
                (dropletVnL >= 0.05f) && (dropletVnL <= 2.0f)
                )
            {
                // An empty event array, or flags or calls that the IsValid checks reject for this
                // event count, also skip the computation.
                int NumberOfEvents = QLEvents.Length;

                // Validate arrays:
                if (NumberOfEvents > 0 &&
                    EventGatingFlags.IsValid(QLEventGatingFlags, NumberOfEvents) &&
                    EventClusterCalls.IsValid(QLEventClusterCalls, NumberOfEvents))
                {
                    // Re-allocate all the things:
                    bool ownsDetection = false;
                    // A caller-supplied detection object is reused after Initialize and stays the
                    // caller's to dispose. With null, a two-channel instance is created here and,
                    // through ownsDetection, disposed at the end.
                    if (QLEventDetection == null)
                    {
                        QLEventDetection = new DravaRel.ManagedQLEventDetection(2);
                        ownsDetection = true;
                    }
                    else
                    {
                        QLEventDetection.Initialize();
                    }

                    // The chain stops at the first non-zero error. Events, then each channel's
                    // gating flags, then the cluster calls must all be loaded before ApplyClusters
                    // runs.
                    int error = QLEventDetection.PopulateEvents(QLEvents, (uint)NumberOfEvents);

                    for (int ChannelIndex = 0; ChannelIndex < 2 && error == 0; ChannelIndex++)
                    {
                        error = QLEventDetection.SetEventGatingFlags(ChannelIndex, QLEventGatingFlags[ChannelIndex]);
                    }

                    if (error == 0)
                    {
                        error = QLEventDetection.SetClusterCalls(QLEventClusterCalls);
                    }

                    for (int ChannelIndex = 0; ChannelIndex < 2 && error == 0; ChannelIndex++)
                    {
                        uint minAmplitudeCounts = 0;
                        uint maxAmplitudeCounts = 0;

                        // The min and max amplitude counts from ApplyClusters are the inputs to
                        // EstimateC0 for the same channel, so channel 0 is fully estimated before
                        // channel 1 starts. useHighNibble is passed through unchanged;
                        // FinalProcess passes false for it.
                        error = QLEventDetection.ApplyClusters(ChannelIndex, ref minAmplitudeCounts, ref maxAmplitudeCounts, useHighNibble);

                        if (error == 0)
                        {
                            error = QLEventDetection.EstimateC0(
                                        minAmplitudeCounts, 
                                        maxAmplitudeCounts,
                                        out C0[ChannelIndex], 
                                        out lowerConfidenceC0Band95[ChannelIndex], 
                                        out upperConfidenceC0Band95[ChannelIndex],
                                        dropletVnL);
                        }
                    }

                    if (ownsDetection)
                    {
                        QLEventDetection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Reads one channel's width gates and sigma multiplier from the kernel into index
        /// ChannelIndex of the arrays. When the width bit of the mask is set, it also reads the
        /// five adaptive width bins. The bins are recreated only for channel 0, so callers must
        /// call it for channel 0 and then channel 1 with the same AdaptiveWidthGatingBins
        /// reference. Returns the kernel error; on the adaptive path this is the adaptive read's
        /// result.
        /// </summary>
        public static int GetWidthGatingParameters(
                DravaRel.ManagedQLEventDetection QLEventDetection,
                int ChannelIndex,
                ref float[] MinWidthGate,
                ref float[] MaxWidthGate,
                ref float[] WidthGateSigmaMultiplier,
                float WidthGateSigmaMultiplierForExperimentType,
                float[] WidthGateConfidence,
                ref QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins,
                GatingMask GatingMask)
        {
            // read width gates from kernel:
            var adaptiveMinWidthGates = new float[5];
            var adaptiveMaxWidthGates = new float[5];
            var adaptiveBinStartingAmplitudes = new float[5];
            int error = QLEventDetection.GetWidthGatingParameters(ChannelIndex,
                    ref MinWidthGate[ChannelIndex],
                    ref MaxWidthGate[ChannelIndex],
                    ref WidthGateSigmaMultiplier[ChannelIndex]);

            // On failure the channel gets zero gates and confidence, the experiment-type sigma
            // multiplier and no adaptive bins. A max gate of 0 makes FinalProcess skip this
            // channel's threshold and concentration when gating is applied.
            if (error != 0)
            {
                MinWidthGate[ChannelIndex] = 0.0f;
                MaxWidthGate[ChannelIndex] = 0.0f;
                WidthGateConfidence[ChannelIndex] = 0.0f;
                WidthGateSigmaMultiplier[ChannelIndex] = WidthGateSigmaMultiplierForExperimentType;
                AdaptiveWidthGatingBins = null;
            }
            else
            {
                if (GatingMask.Width)
                {
                    // With width gating enabled, the confidence is the fixed value 0.987. With it
                    // disabled, the confidence is not written and keeps whatever the caller's
                    // array holds.
                    WidthGateConfidence[ChannelIndex] = 0.987f;

                    if (ChannelIndex == PeakDataProcessor.FAMIndex)
                    {
                        // reset adaptive width gating bins:
                        AdaptiveWidthGatingBins = AdaptiveWidthGating.New();
                    }
                    // The bins can be null here in two cases: channel 1 is read without an earlier
                    // channel 0 call, or an earlier adaptive read failed. In either case the
                    // adaptive gates are not fetched.
                    if (AdaptiveWidthGatingBins != null)
                    {
                        // Get Adaptive Width Gates from Kernel:
                        error = QLEventDetection.GetAdaptiveWidthGates(ChannelIndex,
                                ref adaptiveMinWidthGates,
                                ref adaptiveMaxWidthGates,
                                ref adaptiveBinStartingAmplitudes);

                        if (error == 0)
                        {
                            // Copies bin i of each kernel array into bin i of this channel's row,
                            // so the row must hold at least five bins.
                            for (int i = 0; i < 5; i++)
                            {
                                AdaptiveWidthGatingBins[ChannelIndex][i].AdaptiveMinWidthGate = adaptiveMinWidthGates[i];
                                AdaptiveWidthGatingBins[ChannelIndex][i].AdaptiveMaxWidthGate = adaptiveMaxWidthGates[i];
                                AdaptiveWidthGatingBins[ChannelIndex][i].BinStartingAmplitude = adaptiveBinStartingAmplitudes[i];
                            }
                        }
                        else
                        {
                            // A failed adaptive read drops the whole bin set, including a channel
                            // 0 row filled earlier, so FinalProcess then passes null to
                            // AdaptiveWidthGating.Copy.
                            AdaptiveWidthGatingBins = null;
                        }
                    }
                }
                else
                {
                    // With width gating masked off, the max gate is forced to 1000. The max > 0
                    // and min < max checks in FinalProcess and CalculatePlateWellMinMaxValues
                    // therefore still pass, e.g. min 0 and max 1000.
                    MaxWidthGate[ChannelIndex] = 1000.0f;
                }
            }

            return error;
        }

        /// <summary>
        /// Reads one channel's minimum quality gate into MinQualityGate[ChannelIndex]. On failure
        /// the gate and its confidence become 0, which makes FinalProcess skip that channel's
        /// concentration when gating is applied. On success the confidence is the fixed 0.987.
        /// </summary>
        public static int GetQualityGatingParameters(
                DravaRel.ManagedQLEventDetection QLEventDetection,
                int ChannelIndex,
                ref float[] MinQualityGate,
                float[] MinQualityGateConfidence)
        {
            int error = QLEventDetection.GetQualityGatingParameters(
                            ChannelIndex,
                            out MinQualityGate[ChannelIndex]);
            if (error != 0)
            {
                MinQualityGate[ChannelIndex] = 0.0f;
                MinQualityGateConfidence[ChannelIndex] = 0.0f;
            }
            else
            {
                MinQualityGateConfidence[ChannelIndex] = 0.987f;
            }

            return error;
        }

        // ========================================================================================================================================
        // This method process the events, thresholds, clusters, and calculates protocol concentrations..
        // ========================================================================================================================================
        public static void Process(
                QLShared.ManagedQLEvent[] QLEvents,
                ref uint[][] QLEventGatingFlags,
                ref byte[] QLEventClusterCalls,
                Well w,
                System.Collections.ArrayList arrayList,
                ColorCompensationMatrix colorCompensationMatrix,
                SPDecisionTree[] SPDTree,
                GatingMask GatingMask,
                uint DisplayExcludedMask,
                LabSettings labSettings = null,
                float DropletVolume = 0.85f,
                bool ApplyGating = true, // if true, apply gating and clustering, and generate new gating flags and cluster calls. if false, use existing gating flags and cluster calls GUI doesn't have access to eventthreshold data; this is why it is in here...
                bool ClusterEvents = true)
        {
            // Nothing is done for null events or a null well. With ApplyGating false, the caller's
            // flags and calls are fed to the kernel instead of being regenerated, so they must
            // pass IsValid for this event count; otherwise the well is left untouched.
            if (QLEvents == null || w == null) return;

            uint NumberOfEvents = (uint)QLEvents.Length;
            if (ApplyGating == false && (EventGatingFlags.IsValid(QLEventGatingFlags, (int)NumberOfEvents) == false || EventClusterCalls.IsValid(QLEventClusterCalls, (int)NumberOfEvents) == false))
            {
                return;
            }

            int numberOfChannels = 2;

            float[] threshold = new float[numberOfChannels];

            // Set multiwell mode:
            for (int wi = 0; wi < numberOfChannels; wi++)
            {
                // Each channel's stored threshold is reset to 0 from the fresh array; FinalProcess
                // writes the new value back.
                w.Threshold[wi] = threshold[wi];

                // A channel in neither single-well nor manual mode is switched to manual. Its
                // current threshold is copied into both manual fields and the multi-well threshold
                // is cleared. FinalProcess then calls ApplyThreshold with w.CurrentThreshold even
                // when no threshold is estimated, and clears UseManualSetting at the end, so the
                // switch lasts only for this run.
                if (w.UseSingleWell[wi] == false && w.UseManualSetting[wi] == false)
                {
                    // forcing manual set for channel
                    w.MultiWellManualThreshold[wi] = w.CurrentThreshold(wi); 
                    w.ManualThreshold[wi] = w.MultiWellManualThreshold[wi];
                    w.MultiWellThreshold[wi] = new Nullable<float>();
                    w.UseManualSetting[wi] = true;
                }

                // When clustering is requested, a channel not yet on the cluster algorithm is
                // switched to it, with its manual and single-well flags set too. FinalProcess then
                // takes the ApplyClusters branch for that channel instead of ApplyThreshold.
                if (ClusterEvents && w.UseClusterAlgorithm[wi] == false)
                {
                    w.UseClusterAlgorithm[wi] = true;
                    w.UseManualSetting[wi] = true;
                    w.UseSingleWell[wi] = true;
                }
            }

            // FinalProcess may replace the cluster-call array and the per-channel flag arrays;
            // because they are passed by ref, the updated arrays are the ones
            // CalculatePlateWellMinMaxValues reads.
            FinalProcess(QLEvents, ref QLEventGatingFlags, ref QLEventClusterCalls, w, arrayList, colorCompensationMatrix, SPDTree, GatingMask, labSettings, DropletVolume, ApplyGating, ClusterEvents);

            CalculatePlateWellMinMaxValues(w, QLEvents, QLEventGatingFlags, QLEventClusterCalls, DisplayExcludedMask, ApplyGating);
        }

        /// <summary>
        /// Computes the well's amplitude ranges and displayed-event count from events whose flags
        /// share no bit with DisplayExcludedMask on either channel. Events are scanned only when
        /// both channels' width gates written by FinalProcess are usable: max &gt; 0, min &lt; max
        /// and neither NaN. Otherwise no event is counted, the minimums become 0, the maximums keep
        /// their previous values and TotalDisplayedEvents becomes 0.
        /// </summary>
        private static void CalculatePlateWellMinMaxValues(
            Well w,
            QLShared.ManagedQLEvent[] QLEvents,
            uint[][] QLEventGatingFlags,
            byte[] QLEventClusterCalls,
            uint DisplayExcludedMask,
            bool ApplyGating = true) // if true, apply gating and clustering, and generate new gating flags and cluster calls. if false, use existing gating flags and cluster calls
        {
            if (QLEvents == null || w == null) return;

            uint NumberOfEvents = (uint)QLEvents.Length;
            if (ApplyGating == false && (EventGatingFlags.IsValid(QLEventGatingFlags, (int)NumberOfEvents) == false || EventClusterCalls.IsValid(QLEventClusterCalls, (int)NumberOfEvents) == false))
            {
                return;
            }

            int NumberOfEventsMinusExcluded = 0;
            int eventIndex = 0;
            bool isMaxWidthGate0Valid = false;
            bool isMaxWidthGate1Valid = false;
            double amplitude_famUnit = 0.0;
            double amplitude_vicUnit = 0.0;
            // The ±1000000 starting values are sentinels: a minimum still at 1000000 or a maximum
            // still at -1000000 after the scan means no event was counted.
            double amplitude_famMin = 1000000.0;
            double amplitude_famMax = -1000000.0;
            double amplitude_vicMin = 1000000.0;
            double amplitude_vicMax = -1000000.0;

            isMaxWidthGate0Valid = false;
            isMaxWidthGate1Valid = false;

            NumberOfEvents = (uint)QLEvents.Length;
            if (w.MaxWidthGate[0] > 0.0f && w.MinWidthGate[0] < w.MaxWidthGate[0] && !float.IsNaN(w.MinWidthGate[0]) && !float.IsNaN(w.MaxWidthGate[0]))
            {
                isMaxWidthGate0Valid = true;
            }
            if (w.MaxWidthGate[1] > 0.0f && w.MinWidthGate[1] < w.MaxWidthGate[1] && !float.IsNaN(w.MinWidthGate[1]) && !float.IsNaN(w.MaxWidthGate[1]))
            {
                isMaxWidthGate1Valid = true;
            }

            NumberOfEventsMinusExcluded = 0;

            if (isMaxWidthGate0Valid && isMaxWidthGate1Valid)
            {
                eventIndex = 0;
                while (eventIndex < NumberOfEvents)
                {
                    // A null flag array for a channel excludes nothing on that channel. Otherwise
                    // any bit shared with DisplayExcludedMask hides the event, e.g. flags 0x08
                    // with mask 0x08 exclude it and with mask 0x01 keep it.
                    if ((QLEventGatingFlags[0] == null || (QLEventGatingFlags[0][eventIndex] & DisplayExcludedMask) == 0) &&
                        (QLEventGatingFlags[1] == null || (QLEventGatingFlags[1][eventIndex] & DisplayExcludedMask) == 0))
                    {
                        amplitude_famUnit = QLEvents[eventIndex].Amplitude1;
                        amplitude_vicUnit = QLEvents[eventIndex].Amplitude0;
                        // The Unit temporaries are crossed, so the fam variables collect
                        // Amplitude0 and the vic variables Amplitude1. Two events (Amplitude0 100,
                        // Amplitude1 50) and (300, 20) give MinAmplitude[0]=100,
                        // MaxAmplitude[0]=300, MinAmplitude[1]=20, MaxAmplitude[1]=50 and
                        // TotalDisplayedEvents=2.
                        amplitude_famMin = Math.Min(amplitude_vicUnit, amplitude_famMin);
                        amplitude_vicMin = Math.Min(amplitude_famUnit, amplitude_vicMin);
                        amplitude_famMax = Math.Max(amplitude_vicUnit, amplitude_famMax);
                        amplitude_vicMax = Math.Max(amplitude_famUnit, amplitude_vicMax);
                        NumberOfEventsMinusExcluded++;
                    }
                    eventIndex++;
                }
            }

            if (amplitude_famMin != 1000000.0)
            {
                w.MinAmplitude[0] = new Nullable<float>((float)amplitude_famMin);
            }
            else
            {
                w.MinAmplitude[0] = new Nullable<float>(0.0f);
            }
            if (amplitude_vicMin != 1000000.0)
            {
                w.MinAmplitude[1] = new Nullable<float>((float)amplitude_vicMin);
            }
            else
            {
                w.MinAmplitude[1] = new Nullable<float>(0.0f);
            }
            // With no event counted, the maximums keep the values the well already had, while the
            // minimums above are reset to 0.
            if (amplitude_famMax != -1000000.0)
            {
                w.MaxAmplitude[0] = new Nullable<float>((float)amplitude_famMax);
            }
            if (amplitude_vicMax != -1000000.0)
            {
                w.MaxAmplitude[1] = new Nullable<float>((float)amplitude_vicMax);
            }
            w.TotalDisplayedEvents = NumberOfEventsMinusExcluded;
        }

        private static void FinalProcess(
                QLShared.ManagedQLEvent[] QLEvents,
                ref uint[][] QLEventGatingFlags,
                ref byte[] QLEventClusterCalls,
                Well w,
                System.Collections.ArrayList arrayList,
                ColorCompensationMatrix colorCompensationMatrix,
                SPDecisionTree[] SPDTree,
                GatingMask GatingMask,
                LabSettings labSettings = null,
                float DropletVolume = 0.85f,
                bool ApplyGating = true, // if true, apply gating and clustering, and generate new gating flags and cluster calls. if false, use existing gating flags and cluster calls
                bool ClusterEvents = true)
        {
            // Builds a two-channel kernel instance, configures it, gates or loads flags, and
            // optionally clusters. It then reads back gates and derives a threshold and
            // concentration per channel before copying every result onto the well. Null events or
            // a null well return without effect.
            if (QLEvents == null || w == null) return;

            // The droplet volume is stored before the validity check, so it is recorded even when
            // that check returns early with ApplyGating false.
            w.DropletVolume = DropletVolume;

            uint NumberOfEvents = (uint)QLEvents.Length;
            if (ApplyGating == false && (EventGatingFlags.IsValid(QLEventGatingFlags, (int)NumberOfEvents) == false || EventClusterCalls.IsValid(QLEventClusterCalls, (int)NumberOfEvents) == false))
            {
                return;
            }

            int numberOfChannels = 2;

            int ChannelIndex;
            // These per-channel results start at 0 and are written to the well unconditionally at
            // the end, so a failed or skipped step leaves 0 in the well for that value.
            float[] threshold = new float[numberOfChannels];
            float[] thresholdConfidence = new float[numberOfChannels];
            float[] widthGatingMax = new float[numberOfChannels];
            float[] widthGatingMin = new float[numberOfChannels];
            float[] widthGatingConfidences = new float[numberOfChannels];
            float[] maxWidthGatingConfidences = new float[numberOfChannels];
            float[] qualityGatingMin = new float[numberOfChannels];
            float[] qualityGatingConfidences = new float[numberOfChannels];

            float[] concentrations = new float[numberOfChannels];
            float[] minConfidenceInterval = new float[numberOfChannels];
            float[] maxConfidenceInterval = new float[numberOfChannels];

            float[] minConfidenceInterval68 = new float[numberOfChannels];
            float[] maxConfidenceInterval68 = new float[numberOfChannels];

            float[] widthGateSigmaMultiplier = new float[numberOfChannels];
            float[] triggerAmplitudes = new float[numberOfChannels];

            uint minAmplitudeCounts;
            uint maxAmplitudeCounts;

            bool manualThreshold = false;
            QLBFileAdaptiveWidthGatingBin[][] adaptiveWidthGatingBins = null;

            uint verticalStreakRejects = 0;
            uint numberOfVerticalStreaks = 0;
            float clusterEventsConfidence = 0.0f;
            // wasThresholded stays true, and the confidence 0, unless clustering runs and the
            // kernel reports other values.
            bool wasThresholded = true;

            int error = 0;

            // The version specifics for the well's system version supply the default instrument
            // type, the ABS width sigma multiplier and the version numbers recorded on the well.
            SystemVersionSpecifics systemSpecs = new SystemVersionSpecifics(w.SystemVersion);

            // This instance belongs to the method; it is disposed after the results are copied out
            // and before the decision tree step.
            DravaRel.ManagedQLEventDetection QLEventDetection = new DravaRel.ManagedQLEventDetection(numberOfChannels);

            // Enabled lab settings supply the instrument type, otherwise the version specifics do.
            // From here on, each setup call runs only if the previous one returned 0.
            if (labSettings != null && labSettings.EnableLabSettings == true)
            {
                error = QLEventDetection.SetInstrumentType(labSettings.PeakDataProcessingParameters.InstrumentType);
            }
            else
            {
                error = QLEventDetection.SetInstrumentType(systemSpecs.InstrumentType);
            }

            if (error == 0)
            {
                error = QLEventDetection.PopulateEvents(QLEvents, NumberOfEvents);
            }

            if (error == 0)
            {
                // colorCompensationMatrix is dereferenced here, so it must not be null whenever
                // the earlier steps succeed.
                error = QLEventDetection.SetColorCompensationMatrix(colorCompensationMatrix.Matrix);
            }

            if (error == 0)
            {
                // The ABS multiplier is the default. GetExperimentTypeFromString replaces it only
                // for Rare Event Detection, and adaptive width gating in enabled lab settings
                // replaces it again below.
                float widthGateSigmaMultiplierForExperimentType = systemSpecs.ABSWidthGatingSigmaMultiplier;
                int experimentType = GetExperimentTypeFromString(w.ExperimentType, ref widthGateSigmaMultiplierForExperimentType, systemSpecs);
                SetExperimentAndAssayTypes(QLEventDetection, experimentType, w.AssayType);

                // The well's own trigger and quality gates, plus the fixed width and
                // vertical-streak values, are the defaults. Enabled lab settings override them
                // according to the lab's own gating mask, not the GatingMask argument.
                var triggerAmplitudesToUse = new Single[] { w.TriggerMinAmplitude[0], w.TriggerMinAmplitude[1] };
                var qualityGates = new Single[] { w.MinQualityGate[0], w.MinQualityGate[1] };
                var minWidthGate = 1.1754944e-38f;
                var maxWidthGate = 1.1754944e-38f;
                var verticalStreakGatingMinStdevAmplitudeDensity = 2.0f;
                var verticalStreakGatingMinStdevWidthDensity = 2.0f;
                var verticalStreakGatingSigmaMultiplier = 2.0f;

                if (labSettings != null && labSettings.EnableLabSettings == true)
                {
                    var gatingMask = labSettings.PeakDataProcessingParameters.GatingMask;

                    if (gatingMask.MinAmplitude == true)
                    {
                        for (ChannelIndex = 0; ChannelIndex < numberOfChannels; ChannelIndex++)
                        {
                            triggerAmplitudesToUse[ChannelIndex] = labSettings.PeakDataProcessingParameters.MinAmplitudeGate;
                        }
                    }

                    if (labSettings.PeakDataProcessingParameters.GatingMask.Quality == true)
                    {
                        for (ChannelIndex = 0; ChannelIndex < numberOfChannels; ChannelIndex++)
                        {
                            qualityGates[ChannelIndex] = labSettings.PeakDataProcessingParameters.MinQualityGate;
                        }
                    }

                    // Adaptive width gating keeps the default width gate placeholders and changes
                    // only the sigma multiplier. Without it, the lab's fixed min and max width
                    // gates are sent instead.
                    if (labSettings.EnableAdaptiveWidthGating == true)
                    {
                        widthGateSigmaMultiplierForExperimentType = labSettings.PeakDataProcessingParameters.WidthSigmaMultiplier;
                    }
                    else
                    {
                        minWidthGate = labSettings.PeakDataProcessingParameters.MinWidthGate;
                        maxWidthGate = labSettings.PeakDataProcessingParameters.MaxWidthGate;
                    }

                    verticalStreakGatingMinStdevAmplitudeDensity = labSettings.PeakDataProcessingParameters.VerticalStreakMinStdevAmplitudeDensity;
                    verticalStreakGatingMinStdevWidthDensity = labSettings.PeakDataProcessingParameters.VerticalStreakMinStdevWidthDensity;
                    verticalStreakGatingSigmaMultiplier = labSettings.PeakDataProcessingParameters.VerticalStreakSigmaMultiplier;
                }

                SetGatingParams(
                        QLEventDetection,
                        triggerAmplitudesToUse,
                        qualityGates,
                        widthGateSigmaMultiplierForExperimentType,
                        minWidthGate,
                        maxWidthGate,
                        verticalStreakGatingMinStdevAmplitudeDensity,
                        verticalStreakGatingMinStdevWidthDensity,
                        verticalStreakGatingSigmaMultiplier);

                // Validate existing gating flags:
                if (ApplyGating)
                {
                    // With ApplyGating the kernel computes new flags from the parameters just set.
                    // Otherwise the caller's flags are loaded per channel, stopping at the first
                    // error, and kernel gating is not run.
                    error = QLEventDetection.ApplyGating(0, (uint)GatingMask); // 0: keepExisting
                }
                else
                {
                    for (ChannelIndex = 0; ChannelIndex < numberOfChannels; ChannelIndex++)
                    {
                        error = QLEventDetection.SetEventGatingFlags(ChannelIndex, QLEventGatingFlags[ChannelIndex]);
                        if (error != 0) break;
                    }
                }

                if (error == 0)
                {
                    // Clustering replaces QLEventClusterCalls with the kernel's new calls; without
                    // it, the caller's calls are left as they are.
                    if (ClusterEvents)
                    {
                        PeakDataProcessor.ClusterEvents(
                                QLEventDetection,
                                ref QLEventClusterCalls, // output
                                ref clusterEventsConfidence, // output
                                ref wasThresholded); // output
                    }

                    // Load calculated values from kernel:
                    verticalStreakRejects = NumberOfEvents - (uint)QLEventDetection.GetGatedEventCount(0, 8); // 8: The event has been rejected because it's part of a vertical streak
                    // verticalStreakRejects above subtracts the kernel's channel 0 count for flag
                    // 8 from the total, e.g. 20000 events and a count of 19950 give 50.
                    numberOfVerticalStreaks = QLEventDetection.GetNumVerticalStreaks();

                    for (ChannelIndex = 0; ChannelIndex < numberOfChannels; ChannelIndex++)
                    {
                        if (ApplyGating)
                        {
                            // Only a gating run copies kernel flags back into the caller's
                            // per-channel slots, so the outer flag array must already have two
                            // slots.
                            QLEventGatingFlags[ChannelIndex] = QLEventDetection.GetEventGatingFlags(ChannelIndex);
                        }

                        // The width and quality getters write their own fallbacks on failure, and
                        // error is overwritten by each call. Only the minimum-amplitude result
                        // decides whether the well's trigger amplitude is used instead. This loop
                        // visits channel 0 before channel 1, as GetWidthGatingParameters requires.
                        error = GetWidthGatingParameters(QLEventDetection, ChannelIndex, ref widthGatingMin, ref widthGatingMax, ref widthGateSigmaMultiplier, widthGateSigmaMultiplierForExperimentType, widthGatingConfidences, ref adaptiveWidthGatingBins, GatingMask);
                        error = GetQualityGatingParameters(QLEventDetection, ChannelIndex, ref qualityGatingMin, qualityGatingConfidences);
                        error = QLEventDetection.GetMinAmplitudeGatingParameters(ChannelIndex, out triggerAmplitudes[ChannelIndex]);
                        if (error != 0)
                        {
                            // failed to get value from kernel:
                            triggerAmplitudes[ChannelIndex] = triggerAmplitudesToUse[ChannelIndex];
                        }

                        // After gating, a channel gets a threshold and concentration only if its
                        // width gates are usable (max > 0, min < max) and its quality gate is
                        // above 0. A max of 0 from a failed width read, for example, sends it to
                        // the all-zero branch. Without gating the estimate always proceeds.
                        if (ApplyGating == false || (widthGatingMax[ChannelIndex] > 0.0f
                                    && widthGatingMin[ChannelIndex] < widthGatingMax[ChannelIndex]
                                    && qualityGatingMin[ChannelIndex] > 0.0f))
                        {
                            error = QLEventDetection.EstimateThreshold(ChannelIndex, out threshold[ChannelIndex], out thresholdConfidence[ChannelIndex]);
                            if (error != 0)
                            {
                                threshold[ChannelIndex] = 0.0f;
                                thresholdConfidence[ChannelIndex] = 0.0f;
                            }

                            // Manual mode, including the one Process forces, lets ApplyThreshold
                            // run with w.CurrentThreshold even when the estimate returned 0 with
                            // confidence 0. Outside manual mode that case becomes error -1 and the
                            // concentration 0. The cluster path ignores the threshold entirely.
                            manualThreshold = w.UseManualSetting[ChannelIndex];

                            minAmplitudeCounts = maxAmplitudeCounts = 0;

                            if (w.UseClusterAlgorithm[ChannelIndex] == false)
                            {
                                if (manualThreshold || threshold[ChannelIndex] > 0.0f || thresholdConfidence[ChannelIndex] > 0.0f)
                                {
                                    error = QLEventDetection.ApplyThreshold(ChannelIndex, w.CurrentThreshold(ChannelIndex), ref minAmplitudeCounts, ref maxAmplitudeCounts);
                                }
                                else
                                {
                                    error = -1;
                                }
                            }
                            else
                            {
                                error = QLEventDetection.ApplyClusters(ChannelIndex, ref minAmplitudeCounts, ref maxAmplitudeCounts, false);
                            }

                            if (error == 0)
                            {
                                // The first estimate, with the extra argument 1, fills the 68
                                // interval arrays; its concentration is overwritten by the second
                                // call. The second call supplies the stored concentration and the
                                // default intervals. If only the first call fails, the 68 bounds
                                // are zeroed and the second still runs.
                                error = QLEventDetection.EstimateC0(minAmplitudeCounts, maxAmplitudeCounts, out concentrations[ChannelIndex], out minConfidenceInterval68[ChannelIndex], out maxConfidenceInterval68[ChannelIndex], DropletVolume, 1);
                                if (error != 0)
                                {
                                    minConfidenceInterval68[ChannelIndex] = 0;
                                    maxConfidenceInterval68[ChannelIndex] = 0;
                                }

                                error = QLEventDetection.EstimateC0(minAmplitudeCounts, maxAmplitudeCounts, out concentrations[ChannelIndex], out minConfidenceInterval[ChannelIndex], out maxConfidenceInterval[ChannelIndex], DropletVolume);
                                if (error != 0)
                                {
                                    concentrations[ChannelIndex] = 0;
                                    minConfidenceInterval[ChannelIndex] = 0;
                                    maxConfidenceInterval[ChannelIndex] = 0;
                                }
                            }

                            else
                            {
                                concentrations[ChannelIndex] = 0;
                                minConfidenceInterval[ChannelIndex] = 0;
                                maxConfidenceInterval[ChannelIndex] = 0;
                                minConfidenceInterval68[ChannelIndex] = 0;
                                maxConfidenceInterval68[ChannelIndex] = 0;
                            }
                        }
                        else
                        {
                            threshold[ChannelIndex] = 0;
                            thresholdConfidence[ChannelIndex] = 0;
                            concentrations[ChannelIndex] = 0;
                            minConfidenceInterval[ChannelIndex] = 0;
                            maxConfidenceInterval[ChannelIndex] = 0;
                            minConfidenceInterval68[ChannelIndex] = 0;
                            maxConfidenceInterval68[ChannelIndex] = 0;
                        }
                    }
                }
            }

            // Channel 0 results are copied onto the well here, and channel 1 repeats the same
            // assignments below.
            w.Threshold[0] = threshold[0];
            if (w.UseManualSetting[0])
            {
                // Under a manual setting, the stored manual threshold keeps the well's current
                // threshold, the one thresholding applied. It takes the value just written to
                // Threshold only when no manual value was set.
                w.ManualThreshold[0] = new Nullable<float>(w.CurrentThreshold(0));
            }
            w.ThresholdConfidence[0] = thresholdConfidence[0];
            w.MaxWidthGate[0] = widthGatingMax[0];
            w.MinWidthGate[0] = widthGatingMin[0];
            w.MinWidthGateConfidence[0] = widthGatingConfidences[0];
            w.MaxWidthGateConfidence[0] = maxWidthGatingConfidences[0];
            w.MinQualityGate[0] = qualityGatingMin[0];
            w.MinQualityGateConfidence[0] = qualityGatingConfidences[0];
            w.Concentration[0] = new Nullable<float>(concentrations[0]);
            w.MinConfidenceInterval[0] = new Nullable<float>(minConfidenceInterval[0]);
            w.MaxConfidenceInterval[0] = new Nullable<float>(maxConfidenceInterval[0]);
            w.MinConfidenceInterval68[0] = new Nullable<float>(minConfidenceInterval68[0]);
            w.MaxConfidenceInterval68[0] = new Nullable<float>(maxConfidenceInterval68[0]);
            w.WidthGateSigmaMultiplier[0] = widthGateSigmaMultiplier[0];
            w.TriggerMinAmplitude[0] = triggerAmplitudes[0];


            w.Threshold[1] = threshold[1];
            if (w.UseManualSetting[1])
            {
                w.ManualThreshold[1] = new Nullable<float>(w.CurrentThreshold(1));
            }
            w.ThresholdConfidence[1] = thresholdConfidence[1];
            w.MaxWidthGate[1] = widthGatingMax[1];
            w.MinWidthGate[1] = widthGatingMin[1];
            w.MinWidthGateConfidence[1] = widthGatingConfidences[1];
            w.MaxWidthGateConfidence[1] = maxWidthGatingConfidences[1];
            w.MinQualityGate[1] = qualityGatingMin[1];
            w.MinQualityGateConfidence[1] = qualityGatingConfidences[1];
            w.Concentration[1] = new Nullable<float>(concentrations[1]);
            w.MinConfidenceInterval[1] = new Nullable<float>(minConfidenceInterval[1]);
            w.MaxConfidenceInterval[1] = new Nullable<float>(maxConfidenceInterval[1]);
            w.MinConfidenceInterval68[1] = new Nullable<float>(minConfidenceInterval68[1]);
            w.MaxConfidenceInterval68[1] = new Nullable<float>(maxConfidenceInterval68[1]);
            w.WidthGateSigmaMultiplier[1] = widthGateSigmaMultiplier[1];
            w.TriggerMinAmplitude[1] = triggerAmplitudes[1];


            // restore manual flags:
            w.UseManualSetting[0] = false;
            // Both manual flags are cleared whatever they were before the call, which also ends
            // the manual mode Process forced. The manual thresholds written above remain.
            w.UseManualSetting[1] = false;
            w.PeakDetectionVersionMajor = (byte)systemSpecs.MajorPeakDetectionVersion;
            w.PeakDetectionVersionMinor = (byte)systemSpecs.MinorPeakDetectionVersion;
            w.PostAnalysisVersionMajor = (byte)systemSpecs.MajorPostAnalysisVersion;
            w.PostAnalysisVersionMinor = (byte)systemSpecs.MinorPostAnalysisVersion;

            // The bins may be null (width gating off, a failed adaptive read, or no channel 0
            // bins), and that null is what is passed to Copy.
            AdaptiveWidthGating.Copy(adaptiveWidthGatingBins, ref w.AdaptiveWidthGatingBins, false);

            w.VerticalStreakRejects = (int)verticalStreakRejects;
            w.NumberOfVerticalStreaks = numberOfVerticalStreaks;
            w.ClusterEventsConfidence = clusterEventsConfidence;
            w.WasThresholded = wasThresholded;

            if (QLEventDetection != null)
            {
                QLEventDetection.Dispose();
                QLEventDetection = null;
            }

            // The decision tree is initialised only for wells whose label converts to an index
            // from 0 to 95, so SPDTree needs that many entries; other labels skip the step. The
            // tree receives the updated flags and calls.
            if (w.FixedLabel != null)
            {
                int wellID = Well.ConvertToInt(w.FixedLabel);
                if (wellID >= 0 && wellID < 96)
                    SPDTree[wellID].Init(SPMode.Analyze, w, arrayList, 0x02, QLEvents, QLEventGatingFlags, QLEventClusterCalls);
            }
        }

        /// <summary>
        /// Sets the high nibble of every event's call byte to NegNeg and keeps the low nibble, e.g.
        /// 0x32 becomes 0x12. A null array, or one IsValid rejects, is first created or resized to
        /// the event count; Array.Resize keeps the existing leading bytes and zero-fills any added
        /// ones. Null or empty events do nothing.
        /// </summary>
        public static void SetManualEventClusterCallsToNegNeg(QLShared.ManagedQLEvent[] events, ref byte[] eventThresholdClusterCalls)
        {
            if (events != null)
            {
                int NumberOfEvents = events.Length;

                if (NumberOfEvents > 0)
                {
                    if (!EventClusterCalls.IsValid(eventThresholdClusterCalls, NumberOfEvents))
                    {
                        if (eventThresholdClusterCalls == null)
                        {
                            eventThresholdClusterCalls = new byte[NumberOfEvents];
                        }
                        else
                        {
                            Array.Resize(ref eventThresholdClusterCalls, NumberOfEvents);
                        }
                    }

                    for (int eventIndex = 0; eventIndex < NumberOfEvents; eventIndex++)
                    {
                        byte currentEventManualClusterCalls = (byte)(eventThresholdClusterCalls[eventIndex] & 0xF); // don't mess with the previous manual settings
                        eventThresholdClusterCalls[eventIndex] = (byte)(HighNegNeg | currentEventManualClusterCalls);
                    }
                }
            }
        }

        /// <summary>
        /// Classifies each event against both thresholds; an amplitude at or below a channel's
        /// threshold is negative for that channel. E.g. thresholds 3000 and 2000 with Amplitude0
        /// 5000 and Amplitude1 1200 give PosNeg: a byte 0x13 becomes 0x23 with SetManualOnly, or
        /// 0x22 without it. threshold needs two entries; otherwise, or for null or empty events,
        /// nothing happens.
        /// </summary>
        public static void SetEventThresholdClusterCalls(QLShared.ManagedQLEvent[] events, ref byte[] eventThresholdClusterCalls, float[] threshold, bool SetManualOnly = true)
        {
            if (events != null && threshold != null && threshold.Length >= 2)
            {
                int NumberOfEvents = events.Length;

                if (NumberOfEvents > 0)
                {
                    float threshold0 = threshold[0];
                    float threshold1 = threshold[1];

                    // Arrays that fail IsValid are created or resized to the event count before
                    // writing, so the ref argument may come back as a different array.
                    if (!EventClusterCalls.IsValid(eventThresholdClusterCalls, NumberOfEvents))
                    {
                        if (eventThresholdClusterCalls == null)
                        {
                            eventThresholdClusterCalls = new byte[NumberOfEvents];
                        }
                        else
                        {
                            Array.Resize(ref eventThresholdClusterCalls, NumberOfEvents);
                        }
                    }

                    for (int eventIndex = 0; eventIndex < NumberOfEvents; eventIndex++)
                    {
                        byte currentEventManualClusterCalls = (byte)(eventThresholdClusterCalls[eventIndex] & 0xF); // don't mess with the previous manual settings

                        // An amplitude exactly equal to the threshold counts as negative.
                        if (events[eventIndex].Amplitude0 <= threshold0)
                        {
                            if (events[eventIndex].Amplitude1 <= threshold1)
                            {
                                if (SetManualOnly)
                                {
                                    eventThresholdClusterCalls[eventIndex] = (byte)(HighNegNeg | currentEventManualClusterCalls);
                                }
                                else
                                {
                                    eventThresholdClusterCalls[eventIndex] = (byte)(HighNegNeg | LowNegNeg);
                                }
                            }
                            else
                            {
                                if (SetManualOnly)
                                {
                                    eventThresholdClusterCalls[eventIndex] = (byte)(HighNegPos | currentEventManualClusterCalls);
                                }
                                else
                                {
                                    eventThresholdClusterCalls[eventIndex] = (byte)(HighNegPos | LowNegPos);
                                }
                            }
                        }
                        else if (events[eventIndex].Amplitude1 <= threshold1)
                        {
                            if (SetManualOnly)
                            {
                                eventThresholdClusterCalls[eventIndex] = (byte)(HighPosNeg | currentEventManualClusterCalls);
                            }
                            else
                            {
                                eventThresholdClusterCalls[eventIndex] = (byte)(HighPosNeg | LowPosNeg);
                            }
                        }
                        else
                        {
                            if (SetManualOnly)
                            {
                                eventThresholdClusterCalls[eventIndex] = (byte)(HighPosPos | currentEventManualClusterCalls);
                            }
                            else
                            {
                                eventThresholdClusterCalls[eventIndex] = (byte)(HighPosPos | LowPosPos);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluates one channel against a single threshold and keeps the other channel's sign
        /// from the current high nibble; any channel other than 0 is treated as channel 1. Only
        /// bytes whose high nibble is one of the four codes, and whose sign on this channel
        /// changes, are rewritten. E.g. for channel 0, high nibble 0x30 and Amplitude0 below
        /// threshold, 0x31 becomes 0x41 with SetManualOnly, or 0x44 without it.
        /// </summary>
        public static void SetEventThresholdClusterCalls(QLShared.ManagedQLEvent[] events, ref byte[] eventThresholdClusterCalls, int channel, float threshold, bool SetManualOnly = true)
        {
            if (events != null)
            {
                int NumberOfEvents = events.Length;

                if (NumberOfEvents > 0)
                {
                    float threshold1 = threshold;

                    if (!EventClusterCalls.IsValid(eventThresholdClusterCalls, NumberOfEvents))
                    {
                        if (eventThresholdClusterCalls == null)
                        {
                            eventThresholdClusterCalls = new byte[NumberOfEvents];
                        }
                        else
                        {
                            Array.Resize(ref eventThresholdClusterCalls, NumberOfEvents);
                        }
                    }

                    byte currentEventManualClusterCalls = 0;
                    byte clusterCall = 0;
                    byte currentAuto = 0;
                    byte _auto = 0;

                    for (int eventIndex = 0; eventIndex < NumberOfEvents; eventIndex++)
                    {
                        // Each iteration reads the byte's low nibble (kept) and high nibble
                        // (tested). clusterCall and _auto start from these values and change only
                        // in a branch that flips the sign.
                        currentEventManualClusterCalls = clusterCall = (byte)(eventThresholdClusterCalls[eventIndex] & 0xF); // don't mess with the previous manual settings
                        _auto = currentAuto = (byte)(eventThresholdClusterCalls[eventIndex] & 0xF0);

                        if (channel == 0)
                        {
                            // Below threshold on channel 0 flips only Pos-first codes to
                            // Neg-first. Bytes already NegNeg or NegPos, or with another high
                            // nibble such as 0, are left unchanged.
                            if (events[eventIndex].Amplitude0 <= threshold1)
                            {
                                if (currentAuto == HighPosNeg)
                                {
                                    _auto = HighNegNeg;
                                    clusterCall = LowNegNeg;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                                else if (currentAuto == HighPosPos)
                                {
                                    _auto = HighNegPos;
                                    clusterCall = LowNegPos;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                            }
                            else
                            {
                                // Above threshold flips Neg-first codes to Pos-first and leaves
                                // the second sign untouched.
                                if (currentAuto == HighNegNeg)
                                {
                                    _auto = HighPosNeg;
                                    clusterCall = LowPosNeg;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                                else if (currentAuto == HighNegPos)
                                {
                                    _auto = HighPosPos;
                                    clusterCall = LowPosPos;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For channel 1 the second sign flips: below threshold, NegPos becomes
                            // NegNeg and PosPos becomes PosNeg; above it, the reverse.
                            if (events[eventIndex].Amplitude1 <= threshold1)
                            {
                                if (currentAuto == HighNegPos)
                                {
                                    _auto = HighNegNeg;
                                    clusterCall = LowNegNeg;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                                else if (currentAuto == HighPosPos)
                                {
                                    _auto = HighPosNeg;
                                    clusterCall = LowPosNeg;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                            }
                            else
                            {
                                if (currentAuto == HighNegNeg)
                                {
                                    _auto = HighNegPos;
                                    clusterCall = LowNegPos;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                                else if (currentAuto == HighPosNeg)
                                {
                                    _auto = HighPosPos;
                                    clusterCall = LowPosPos;
                                    if (SetManualOnly)
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | currentEventManualClusterCalls);
                                    }
                                    else
                                    {
                                        eventThresholdClusterCalls[eventIndex] = (byte)(_auto | clusterCall);
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }
    }
}
