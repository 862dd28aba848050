/*
 * Holds everything kept about one plate well: its setup, per-channel processing settings, QC
 * counts and computed results, nearly all as public fields. The large constructor fills every
 * field and puts fresh two-element arrays in place of null arguments. Copy duplicates a well by
 * reflection over its public fields, and the reset methods work by building a new well with the
 * same label and taking values from it. CurrentThreshold and DataQuality choose among single-well,
 * multi-well and manual values using the per-channel switches, and the Get methods turn results
 * into display strings. The static helpers convert between labels, indices and grid positions on a
 * 96-well plate of 8 rows by 12 columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace ZenraBex
{
    /// <summary>
    /// One plate well: setup, processing settings and results. Per-channel arrays hold [0] = FAM
    /// (channel 1) and [1] = VIC (channel 2).
    /// </summary>
    public class Well
    {
        /// <summary>
        /// AssayType entries hold these strings; a new well has Type_NotUsed on both channels.
        /// </summary>
        public const string Type_NotUsed = "Not Used";
        public const string Type_Unknown = "Unknown";
        public const string Type_Reference = "Reference";
        public const string Type_PositiveControl = "Positive Control";
        public const string Type_NegativeControl = "Negative Control";
        public const string Type_Blank = "Blank";
        public const string Type_NTC = "NTC";
        /// <summary>Target types in the order of the well editor's type lists.</summary>
        public static readonly List<string> TypeNames = new List<string> { Type_NotUsed, Type_Unknown, Type_Reference, Type_PositiveControl, Type_NegativeControl, Type_Blank, Type_NTC };
        /// <summary>
        /// The values double as indices into the two-element per-channel arrays.
        /// </summary>
        public enum PlexDye { FAM = 0, VIC = 1 }
        /// <summary>
        /// The mask of a new well, and the value SetAlgorithmVersionsAndProductionGatingMask puts
        /// back.
        /// </summary>
        public const uint DefaultProductionGatingMask = 0x8000000F;

        // setup
        public string FixedLabel, SampleName, ExperimentName, ExperimentType, ExperimentComments, SuperMix, DropletGeneratorCartridge;
        /// <summary>
        /// Each holds two entries, one per channel; the constructor gives StatusToolTip the same
        /// text on both.
        /// </summary>
        public string[] AssayType, AssayTarget, AssayName, StatusToolTip;
        /// <summary>
        /// The colors are not constructor parameters, so a new well always starts black on white.
        /// </summary>
        public Color ExperimentForegroundColor = Color.Black, ExperimentBackgroundColor = Color.White;
        public float ReferenceCopyNumber, TargetCopyNumber, ReferenceAssayNumber, TargetAssayNumber, DilutionFactor;
        public float? ReactionVolume;
        /// <summary>
        /// dirty, Selected and the other flags are public fields too, so Copy carries them over.
        /// </summary>
        public bool SaveRawData, Selected, Merged, Clogged, dirty, UseRetainedInformation, WasThresholded, ColorCompensationMatrixApplied;
        public byte SelectedPos;
        /// <summary>
        /// IsMultiSelect is not a constructor parameter and starts false on both channels.
        /// </summary>
        public bool[] UseSingleWell, ShowThresholdLine, UseManualSetting, UseClusterAlgorithm, IsMultiSelect;

        // results
        public float?[] Concentration, MaxConfidenceInterval, MinConfidenceInterval, MaxConfidenceInterval68, MinConfidenceInterval68,
            RWMaxConfidenceInterval, RWMinConfidenceInterval, RWMaxConfidenceInterval68, RWMinConfidenceInterval68;
        /// <summary>
        /// null means no result. The constructor leaves RWCNVMax68 and RWCNVMin68 null because they
        /// have no parameter, and ClearConcentrations nulls all of these.
        /// </summary>
        public float? CNV, CNVMax, CNVMin, CNVMax68, CNVMin68, RWCNVMax, RWCNVMin, RWCNVMax68, RWCNVMin68;
        /// <summary>
        /// Ratio and Ratio2 have no RW 68 % fields.
        /// </summary>
        public float? Ratio, RatioMax, RatioMin, RatioMax68, RatioMin68, RWRatioMax, RWRatioMin;
        public float? Ratio2, Ratio2Max, Ratio2Min, Ratio2Max68, Ratio2Min68, RWRatio2Max, RWRatio2Min;
        /// <summary>
        /// NaN rather than null marks a missing value here; these four are not constructor
        /// parameters.
        /// </summary>
        public float BScore = float.NaN, Linkage = float.NaN, LinkageMaxConfidenceInterval = float.NaN, LinkageMinConfidenceInterval = float.NaN;
        /// <summary>
        /// One count per channel; both are zero in a new well.
        /// </summary>
        public int[] Positives, Negatives;
        /// <summary>
        /// Whole-well counts, not per channel; all start at 0 unless given to the constructor.
        /// </summary>
        public int TotalEvents, AcceptedEvents, TotalDisplayedEvents, NegNeg, NegPos, PosNeg, PosPos, Unassigned;
        /// <summary>
        /// When a manual or multi-well threshold is null, CurrentThreshold falls back to the next
        /// value in its chain.
        /// </summary>
        public float?[] ManualThreshold, MultiWellThreshold, MultiWellManualThreshold, MinAmplitude, MaxAmplitude, Mean, StdDev,
            MeanAmplitude, StdDevAmplitude, MeanAmplitudeofPositives, MeanAmplitudeofNegatives, StdDevAmplitudeofPositives, StdDevAmplitudeofNegatives;

        // thresholds and gates
        public float[] Threshold, ThresholdConfidence, MultiWellThresholdConfidence, MinWidthGate, MaxWidthGate, MinQualityGate,
            MinWidthGateConfidence, MaxWidthGateConfidence, MinQualityGateConfidence, TriggerMinAmplitude, TriggerSigmaMultiplier,
            TriggerFixedOffset, WidthGateSigmaMultiplier;
        /// <summary>
        /// A single value for both channels, so DataQuality returns the same cluster confidence for
        /// whichever channel it is asked about.
        /// </summary>
        public float ClusterEventsConfidence, MultiWellClusterEventsConfidence;

        // acquisition, QC and processing versions
        public int MinAmplitudeRejects, QualityRejects, WidthRejects, VerticalStreakRejects;
        /// <summary>
        /// Not constructor parameters; they start at 0.
        /// </summary>
        public uint NumberOfRejectedEvents, NumberOfSaturatedEvents, NumberOfVerticalStreaks;
        public uint[] QualityFlags, QualityScore;
        public ulong[] StatusBits;
        /// <summary>
        /// The constructor always sets this to a new two-element array of default entries and takes
        /// no parameter for it.
        /// </summary>
        public QLBFileBaselineInfo[] BaselineInfo;
        public QLBFileBaselineInfo SUMBaselineInfo;
        /// <summary>
        /// A jagged array; Copy clones each inner array as well as the outer one.
        /// </summary>
        public QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins;
        /// <summary>
        /// SampleRate and FlowRate have no constructor parameter and start at 0; DropletVolume
        /// defaults to 0.85.
        /// </summary>
        public float SampleRate, FlowRate, DropletVolume;
        /// <summary>
        /// Set only by SetAlgorithmVersionsAndProductionGatingMask, so all four are 0 in a new
        /// well.
        /// </summary>
        public byte PeakDetectionVersionMajor, PeakDetectionVersionMinor, PostAnalysisVersionMajor, PostAnalysisVersionMinor;
        /// <summary>
        /// SystemVersion defaults to 2 and decides the versions that
        /// SetAlgorithmVersionsAndProductionGatingMask writes.
        /// </summary>
        public ushort SystemVersion, CompensationMatrixSelectedMask;
        public uint ProductionGatingMask, ColorCompensationMatrixGroupIndex;

        /// <summary>
        /// An unlabelled well with every default.
        /// </summary>
        public Well() : this("") { }

        /// <summary>
        /// Builds a default well first so every field exists, then overwrites all public fields
        /// from w.
        /// </summary>
        public Well(Well w) : this("") { Copy(w); }

        /// <summary>
        /// Every field in one call; the callers pass the defaults of a new well, so parameters
        /// from the tenth on have those defaults. A null array leaves the new well's default.
        /// </summary>
        public Well(string fixedLabel, string[] assayType = null, string[] assayTarget = null, string sampleName = "", string[] assayName = null,
            string experimentName = "", string experimentType = "Absolute Quantification", string experimentComments = "", string statusToolTip = "",
            bool saveRawData = true, bool selected = false, byte selectedPos = 0,
            float?[] concentration = null, float?[] maxConfidenceInterval = null, float?[] minConfidenceInterval = null, float?[] maxConfidenceInterval68 = null,
            float?[] minConfidenceInterval68 = null, float?[] rwMaxConfidenceInterval = null, float?[] rwMinConfidenceInterval = null,
            float?[] rwMaxConfidenceInterval68 = null, float?[] rwMinConfidenceInterval68 = null,
            float? cnv = null, float? cnvMax = null, float? cnvMin = null, float? cnvMax68 = null, float? cnvMin68 = null, float? rwCNVMax = null, float? rwCNVMin = null,
            float? ratio = null, float? ratioMax = null, float? ratioMin = null, float? ratioMax68 = null, float? ratioMin68 = null, float? rwRatioMax = null, float? rwRatioMin = null,
            float? ratio2 = null, float? ratio2Max = null, float? ratio2Min = null,
            int totalEvents = 0,
            int[] positives = null, int[] negatives = null, float?[] manualThreshold = null, float?[] multiWellThreshold = null, float?[] multiWellManualThreshold = null,
            float?[] minAmplitude = null, float?[] maxAmplitude = null, float?[] mean = null, float?[] stdDev = null, float?[] meanAmplitude = null, float?[] stdDevAmplitude = null,
            float? ratio2Max68 = null, float? ratio2Min68 = null, float? rwRatio2Max = null, float? rwRatio2Min = null,
            int acceptedEvents = 0, int negNeg = 0, int negPos = 0, int posNeg = 0, int posPos = 0, int unassigned = 0,
            bool useSingleWellFAM = true, bool useSingleWellVIC = true, bool showThresholdLineFAM = true, bool showThresholdLineVIC = true,
            bool useManualSettingFAM = false, bool useManualSettingVIC = false, bool useClusterAlgorithmFAM = false, bool useClusterAlgorithmVIC = false,
            bool colorCompensationMatrixApplied = true, bool wasThresholded = false,
            float referenceCopyNumber = 2, float targetCopyNumber = 1, float referenceAssayNumber = 1, float targetAssayNumber = 1, float? reactionVolume = 20, float dilutionFactor = 1,
            float[] threshold = null, float[] thresholdConfidence = null, float[] multiWellThresholdConfidence = null, float[] minWidthGate = null, float[] maxWidthGate = null,
            float[] minQualityGate = null, float[] minWidthGateConfidence = null, float[] maxWidthGateConfidence = null, float[] minQualityGateConfidence = null,
            float[] triggerMinAmplitude = null, float[] triggerSigmaMultiplier = null, float[] triggerFixedOffset = null, float[] widthGateSigmaMultiplier = null,
            float?[] meanAmplitudeofPositives = null, float?[] meanAmplitudeofNegatives = null, float?[] stdDevAmplitudeofPositives = null, float?[] stdDevAmplitudeofNegatives = null,
            uint[] qualityFlags = null, uint[] qualityScore = null, ulong[] statusBits = null,
            float clusterEventsConfidence = 0, float multiWellClusterEventsConfidence = 0,
            bool merged = false, bool clogged = false, bool isDirty = false, bool useRetainedInformation = false,
            ushort systemVersion = 2, string dropletGeneratorCartridge = "", string superMix = "", float dropletVolume = 0.85f,
            ushort compensationMatrixSelectedMask = 0, uint productionGatingMask = DefaultProductionGatingMask, uint colorCompensationMatrixGroupIndex = 0)
        {
            // Arrays passed in are stored as they are, not copied, so the caller and the well
            // share them.
            FixedLabel = fixedLabel;
            // Each null array argument becomes a fresh array of two: Type_NotUsed or empty strings
            // for text, null for nullable numbers, 0 for plain numbers.
            AssayType = assayType ?? new string[] { Type_NotUsed, Type_NotUsed };
            AssayTarget = assayTarget ?? new string[] { "", "" };
            AssayName = assayName ?? new string[] { "", "" };
            // The single tooltip string goes into both channels.
            StatusToolTip = new string[] { statusToolTip, statusToolTip };
            SampleName = sampleName; ExperimentName = experimentName; ExperimentType = experimentType; ExperimentComments = experimentComments;
            SuperMix = superMix; DropletGeneratorCartridge = dropletGeneratorCartridge;
            SaveRawData = saveRawData; Selected = selected; SelectedPos = selectedPos;
            Concentration = concentration ?? new float?[2]; MaxConfidenceInterval = maxConfidenceInterval ?? new float?[2]; MinConfidenceInterval = minConfidenceInterval ?? new float?[2];
            MaxConfidenceInterval68 = maxConfidenceInterval68 ?? new float?[2]; MinConfidenceInterval68 = minConfidenceInterval68 ?? new float?[2];
            RWMaxConfidenceInterval = rwMaxConfidenceInterval ?? new float?[2]; RWMinConfidenceInterval = rwMinConfidenceInterval ?? new float?[2];
            RWMaxConfidenceInterval68 = rwMaxConfidenceInterval68 ?? new float?[2]; RWMinConfidenceInterval68 = rwMinConfidenceInterval68 ?? new float?[2];
            CNV = cnv; CNVMax = cnvMax; CNVMin = cnvMin; CNVMax68 = cnvMax68; CNVMin68 = cnvMin68; RWCNVMax = rwCNVMax; RWCNVMin = rwCNVMin;
            Ratio = ratio; RatioMax = ratioMax; RatioMin = ratioMin; RatioMax68 = ratioMax68; RatioMin68 = ratioMin68; RWRatioMax = rwRatioMax; RWRatioMin = rwRatioMin;
            Ratio2 = ratio2; Ratio2Max = ratio2Max; Ratio2Min = ratio2Min; Ratio2Max68 = ratio2Max68; Ratio2Min68 = ratio2Min68; RWRatio2Max = rwRatio2Max; RWRatio2Min = rwRatio2Min;
            TotalEvents = totalEvents;
            Positives = positives ?? new int[2]; Negatives = negatives ?? new int[2];
            ManualThreshold = manualThreshold ?? new float?[2]; MultiWellThreshold = multiWellThreshold ?? new float?[2]; MultiWellManualThreshold = multiWellManualThreshold ?? new float?[2];
            MinAmplitude = minAmplitude ?? new float?[2]; MaxAmplitude = maxAmplitude ?? new float?[2]; Mean = mean ?? new float?[2]; StdDev = stdDev ?? new float?[2];
            MeanAmplitude = meanAmplitude ?? new float?[2]; StdDevAmplitude = stdDevAmplitude ?? new float?[2];
            AcceptedEvents = acceptedEvents; NegNeg = negNeg; NegPos = negPos; PosNeg = posNeg; PosPos = posPos; Unassigned = unassigned;
            // The per-channel switches come in as FAM/VIC pairs and become two-element arrays in
            // PlexDye order.
            UseSingleWell = new bool[] { useSingleWellFAM, useSingleWellVIC };
            ShowThresholdLine = new bool[] { showThresholdLineFAM, showThresholdLineVIC };
            UseManualSetting = new bool[] { useManualSettingFAM, useManualSettingVIC };
            UseClusterAlgorithm = new bool[] { useClusterAlgorithmFAM, useClusterAlgorithmVIC };
            IsMultiSelect = new bool[2];
            ColorCompensationMatrixApplied = colorCompensationMatrixApplied; WasThresholded = wasThresholded;
            ReferenceCopyNumber = referenceCopyNumber; TargetCopyNumber = targetCopyNumber; ReferenceAssayNumber = referenceAssayNumber;
            TargetAssayNumber = targetAssayNumber; ReactionVolume = reactionVolume; DilutionFactor = dilutionFactor;
            Threshold = threshold ?? new float[2]; ThresholdConfidence = thresholdConfidence ?? new float[2]; MultiWellThresholdConfidence = multiWellThresholdConfidence ?? new float[2];
            MinWidthGate = minWidthGate ?? new float[2]; MaxWidthGate = maxWidthGate ?? new float[2]; MinQualityGate = minQualityGate ?? new float[2];
            MinWidthGateConfidence = minWidthGateConfidence ?? new float[2]; MaxWidthGateConfidence = maxWidthGateConfidence ?? new float[2];
            MinQualityGateConfidence = minQualityGateConfidence ?? new float[2]; TriggerMinAmplitude = triggerMinAmplitude ?? new float[2];
            TriggerSigmaMultiplier = triggerSigmaMultiplier ?? new float[2]; TriggerFixedOffset = triggerFixedOffset ?? new float[2];
            WidthGateSigmaMultiplier = widthGateSigmaMultiplier ?? new float[2];
            MeanAmplitudeofPositives = meanAmplitudeofPositives ?? new float?[2]; MeanAmplitudeofNegatives = meanAmplitudeofNegatives ?? new float?[2];
            StdDevAmplitudeofPositives = stdDevAmplitudeofPositives ?? new float?[2]; StdDevAmplitudeofNegatives = stdDevAmplitudeofNegatives ?? new float?[2];
            QualityFlags = qualityFlags ?? new uint[2]; QualityScore = qualityScore ?? new uint[2]; StatusBits = statusBits ?? new ulong[2];
            BaselineInfo = new QLBFileBaselineInfo[2];
            ClusterEventsConfidence = clusterEventsConfidence; MultiWellClusterEventsConfidence = multiWellClusterEventsConfidence;
            Merged = merged; Clogged = clogged; dirty = isDirty; UseRetainedInformation = useRetainedInformation;
            SystemVersion = systemVersion; DropletVolume = dropletVolume; CompensationMatrixSelectedMask = compensationMatrixSelectedMask;
            ProductionGatingMask = productionGatingMask; ColorCompensationMatrixGroupIndex = colorCompensationMatrixGroupIndex;
        }

        /// <summary>Makes this well a deep copy of w, its label included.</summary>
        public void Copy(Well w)
        {
            // Every public instance field is copied, including FixedLabel, flags and results;
            // properties and non-public fields are not.
            foreach (FieldInfo f in typeof(Well).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(w);
                // A null array fails the pattern test and is copied as null.
                if (v is Array a)
                {
                    // Array.Clone is shallow, so elements that are themselves arrays are cloned
                    // once more; that reaches two levels, which covers AdaptiveWidthGatingBins.
                    a = (Array)a.Clone();
                    for (int i = 0; i < a.Length; i++)
                        if (a.GetValue(i) is Array inner) a.SetValue(inner.Clone(), i);
                    v = a;
                }
                // Values that are not arrays are assigned as they are: value types are copied, and
                // a reference-type object ends up shared by both wells.
                f.SetValue(this, v);
            }
        }

        /// <summary>
        /// Changes only the label; nothing else is reset.
        /// </summary>
        public void SetWellName(string name) { FixedLabel = name; }

        /// <summary>Back to a new well's state; only the label stays.</summary>
        public void ResetAllExceptWellName() { Copy(new Well(FixedLabel)); }

        /// <summary>Clears the setup (sample, experiment, targets, chemistry); the label and the results stay.</summary>
        public void ResetSetupExceptWellName()
        {
            // Taking values from a fresh well keeps these defaults identical to the constructor's,
            // and its arrays are new, so nothing is shared with another well.
            Well n = new Well(FixedLabel);
            SampleName = n.SampleName; ExperimentName = n.ExperimentName; ExperimentType = n.ExperimentType; ExperimentComments = n.ExperimentComments;
            AssayType = n.AssayType; AssayTarget = n.AssayTarget; AssayName = n.AssayName; SuperMix = n.SuperMix; DropletGeneratorCartridge = n.DropletGeneratorCartridge;
            ExperimentForegroundColor = n.ExperimentForegroundColor; ExperimentBackgroundColor = n.ExperimentBackgroundColor;
            ReferenceCopyNumber = n.ReferenceCopyNumber; TargetCopyNumber = n.TargetCopyNumber; ReferenceAssayNumber = n.ReferenceAssayNumber;
            TargetAssayNumber = n.TargetAssayNumber; ReactionVolume = n.ReactionVolume; DilutionFactor = n.DilutionFactor; SaveRawData = n.SaveRawData;
        }

        /// <summary>
        /// True only when all seven strings are null or empty; ExperimentType, SuperMix, the
        /// cartridge and the numeric setup are not checked.
        /// </summary>
        public bool IsSetupDataBlank()
        {
            return string.IsNullOrEmpty(SampleName) && string.IsNullOrEmpty(ExperimentName) && string.IsNullOrEmpty(ExperimentComments)
                && string.IsNullOrEmpty(AssayType[0]) && string.IsNullOrEmpty(AssayType[1]) && string.IsNullOrEmpty(AssayTarget[0]) && string.IsNullOrEmpty(AssayTarget[1]);
        }

        public void ClearConcentrations()
        {
            // Puts new arrays in place rather than clearing the old ones, so an array read out
            // before the call keeps its values. Counts, thresholds and gates are left untouched.
            Concentration = new float?[2]; MaxConfidenceInterval = new float?[2]; MinConfidenceInterval = new float?[2];
            MaxConfidenceInterval68 = new float?[2]; MinConfidenceInterval68 = new float?[2];
            RWMaxConfidenceInterval = new float?[2]; RWMinConfidenceInterval = new float?[2]; RWMaxConfidenceInterval68 = new float?[2]; RWMinConfidenceInterval68 = new float?[2];
            CNV = CNVMax = CNVMin = CNVMax68 = CNVMin68 = RWCNVMax = RWCNVMin = RWCNVMax68 = RWCNVMin68 = null;
            Ratio = RatioMax = RatioMin = RatioMax68 = RatioMin68 = RWRatioMax = RWRatioMin = null;
            Ratio2 = Ratio2Max = Ratio2Min = Ratio2Max68 = Ratio2Min68 = RWRatio2Max = RWRatio2Min = null;
        }

        /// <summary>Algorithm versions of this well's system version, and the production gates.</summary>
        public void SetAlgorithmVersionsAndProductionGatingMask()
        {
            // Reads the well's own SystemVersion, so set that field before calling.
            SystemVersionSpecifics specs = new SystemVersionSpecifics(SystemVersion);
            PeakDetectionVersionMajor = (byte)specs.MajorPeakDetectionVersion;
            PeakDetectionVersionMinor = (byte)specs.MinorPeakDetectionVersion;
            PostAnalysisVersionMajor = (byte)specs.MajorPostAnalysisVersion;
            PostAnalysisVersionMinor = (byte)specs.MinorPostAnalysisVersion;
            // Overwrites whatever mask the well had with the default.
            ProductionGatingMask = DefaultProductionGatingMask;
        }

        /// <summary>The threshold in force on a channel: manual or automatic, single- or multi-well.</summary>
        public float CurrentThreshold(int channel)
        {
            // Manual mode uses ManualThreshold for a single well, or MultiWellManualThreshold then
            // MultiWellThreshold for multi-well, and ends at Threshold when these are null. E.g.
            // manual multi-well with MultiWellManualThreshold null and MultiWellThreshold 4500
            // gives 4500; with both null it gives Threshold.
            if (UseManualSetting[channel])
                return (UseSingleWell[channel] ? ManualThreshold[channel] : MultiWellManualThreshold[channel] ?? MultiWellThreshold[channel]) ?? Threshold[channel];
            // Automatic mode uses Threshold, or MultiWellThreshold when it is set for multi-well;
            // a channel outside 0..1 throws IndexOutOfRangeException.
            return UseSingleWell[channel] ? Threshold[channel] : MultiWellThreshold[channel] ?? Threshold[channel];
        }

        /// <summary>Confidence of the channel's positive/negative call, in percent.</summary>
        public double DataQuality(int channel)
        {
            // The stored confidences are multiplied by 100, e.g. 0.95 gives 95.0; with the cluster
            // algorithm, the channel chooses only which switch is read, not which value.
            if (UseClusterAlgorithm[channel])
                return 100.0 * (UseSingleWell[channel] ? ClusterEventsConfidence : MultiWellClusterEventsConfidence);
            return 100.0 * (UseSingleWell[channel] ? ThresholdConfidence[channel] : MultiWellThresholdConfidence[channel]);
        }

        // Display strings (three significant figures, "" when there is no value)
        static string S(float? v) { return DisplayHelper.RoundToSignificantFiguresForDisplay(v, 3); }
        /// <summary>
        /// Formats max and min into the out strings and returns the formatted value; the RW getters
        /// below pass null as the value and ignore the result.
        /// </summary>
        static string Pair(float? value, float? max, float? min, out string sMax, out string sMin) { sMax = S(max); sMin = S(min); return S(value); }

        public string GetConcentration(int channel) { return S(Concentration[channel]); }
        public string GetConcentrationAndConfInterval(int channel, out string max, out string min) { return Pair(Concentration[channel], MaxConfidenceInterval[channel], MinConfidenceInterval[channel], out max, out min); }
        public string GetConcentrationAndConfInterval68(int channel, out string max, out string min) { return Pair(Concentration[channel], MaxConfidenceInterval68[channel], MinConfidenceInterval68[channel], out max, out min); }
        public void GetRWConfidenceInterval(int channel, out string max, out string min) { Pair(null, RWMaxConfidenceInterval[channel], RWMinConfidenceInterval[channel], out max, out min); }
        public void GetRWConfidenceInterval68(int channel, out string max, out string min) { Pair(null, RWMaxConfidenceInterval68[channel], RWMinConfidenceInterval68[channel], out max, out min); }
        public string GetCNV() { return S(CNV); }
        public string GetCNVAndConfInterval(out string max, out string min) { return Pair(CNV, CNVMax, CNVMin, out max, out min); }
        public string GetCNVAndConfInterval68(out string max, out string min) { return Pair(CNV, CNVMax68, CNVMin68, out max, out min); }
        public void GetRWCNVConfInterval(out string max, out string min) { Pair(null, RWCNVMax, RWCNVMin, out max, out min); }
        public void GetRWCNVConfInterval68(out string max, out string min) { Pair(null, RWCNVMax68, RWCNVMin68, out max, out min); }
        public string GetRatio() { return S(Ratio); }
        public string GetRatioAndConfInterval(out string max, out string min) { return Pair(Ratio, RatioMax, RatioMin, out max, out min); }
        public string GetRatioAndConfInterval68(out string max, out string min) { return Pair(Ratio, RatioMax68, RatioMin68, out max, out min); }
        public void GetRWRatioConfInterval(out string max, out string min) { Pair(null, RWRatioMax, RWRatioMin, out max, out min); }
        public void GetRWRatioConfInterval68(out string max, out string min) { Pair(null, RWRatioMax, RWRatioMin, out max, out min); }
        public string GetRatio2() { return S(Ratio2); }
        public string GetRatio2AndConfInterval(out string max, out string min) { return Pair(Ratio2, Ratio2Max, Ratio2Min, out max, out min); }
        public string GetRatio2AndConfInterval68(out string max, out string min) { return Pair(Ratio2, Ratio2Max68, Ratio2Min68, out max, out min); }
        public void GetRWRatio2ConfInterval(out string max, out string min) { Pair(null, RWRatio2Max, RWRatio2Min, out max, out min); }
        public void GetRWRatio2ConfInterval68(out string max, out string min) { Pair(null, RWRatio2Max, RWRatio2Min, out max, out min); }

        // Well names: index 0..95 row by row ("A01" = 0, "A02" = 1, "B01" = 12)
        public static int ConvertToInt(string label)
        {
            // Lower-case row letters are accepted and the column may have one or two digits, so
            // "A1", "a01" and "A01" all give 0.
            if (string.IsNullOrEmpty(label) || label.Length < 2) return -1;
            int row = char.ToUpper(label[0]) - 'A', column;
            // Rows run A..H and columns 1..12, and anything else, e.g. "I01" or "A13", gives -1.
            // Trace: "C05" gives row 2 and column 5, so the index is 2 * 12 + 5 - 1 = 28.
            if (row < 0 || row > 7 || !int.TryParse(label.Substring(1), out column) || column < 1 || column > 12) return -1;
            return row * 12 + column - 1;
        }

        public static string ConvertToString(int index)
        {
            // An index outside 0..95 gives an empty string, matching the -1 that ConvertToInt
            // returns for a bad label.
            if (index < 0 || index > 95) return string.Empty;
            // The row letter comes from index / 12 and the two-digit column from index % 12 + 1,
            // so 28 gives 'C' and 5, which is "C05".
            return ((char)('A' + index / 12)).ToString() + (index % 12 + 1).ToString("D2");
        }

        /// <summary>1-based (row, column) of a well index: 0 gives (1, 1), 13 gives (2, 2).</summary>
        public static Point ConvertToRowColumn(int index)
        {
            // Out of range gives Point.Empty, (0, 0), which no valid well has because both parts
            // start at 1.
            if (index < 0 || index > 95) return Point.Empty;
            // X holds the row and Y holds the column.
            return new Point(index / 12 + 1, index % 12 + 1);
        }
    }
}
