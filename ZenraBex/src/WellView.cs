/*
 * Turns plate wells into rows for an ObjectListView table, one WellView per well and channel, with
 * every shown value held as preformatted text. CopyFromWells reads a Well together with its
 * mini-well control and computes copy number, ratio and fractional abundance through QSAlgorithms,
 * writing those results back onto the Well. It also picks the displayed threshold through
 * SetThreshold and formats counts, qualities, gates and status. The static methods build row lists
 * from the 8 by 12 plate grid or from the merged-well list, ordered by the analyze table's
 * tableDisplayToggle, and derive selected-row lists by matching each row's Ctrl reference and Dye.
 * The cached and selected lists are shared static lists that are cleared and refilled in place, so
 * a list returned earlier changes when these methods run again. Much of the work reads live UI
 * state through MainForm.QSMainForm, so rows can only be built while the analyze table and charts
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// WellView class. Stores per/well fields for object list view.
/// </summary>
namespace ZenraBex
{
    /// <summary>
    /// Rows are told apart by the pair of Ctrl reference and Dye. A well shown on both channels
    /// yields two instances that share one Ctrl but differ in Dye ("Ch1" or "Ch2").
    /// </summary>
    public class WellView
    {
        /// <summary>
        /// Index of the Ch1 channel in every per-channel array read from the well (AssayType,
        /// Positives, Concentration, Threshold and the rest). Several lines index with the literal
        /// 0 instead, so this value and those literals must stay equal.
        /// </summary>
        private const int FAMIndex = 0;
        /// <summary>
        /// Index of the Ch2 channel in the same per-channel arrays. Several lines use the literal 1
        /// in its place, so the two must agree.
        /// </summary>
        private const int VICIndex = 1;
        /// <summary>
        /// Assay-type labels compared against entries of w.AssayType. "Ch1" or "Ch2" plus one of
        /// them forms FAMControl, VICControl and TargetType. Type_Blank is also compared against
        /// concentration strings, which can carry that label instead of a number.
        /// </summary>
        public const string Type_NotUsed = "Not Used";
        public const string Type_Unknown = "Unknown";
        public const string Type_Reference = "Reference";
        public const string Type_PositiveControl = "Positive Control";
        public const string Type_NegativeControl = "Negative Control";
        public const string Type_NTC = "NTC";
        public const string Type_Blank = "Blank";
        /// <summary>
        /// Experiment-type labels. CopyFromWells compares w.ExperimentType with the copy-number
        /// label to decide whether copy number is computed, and maps the older quantitation label
        /// onto the current one for display.
        /// </summary>
        public const string ExperimentType_AbsoluteQuantitation = "Absolute Quantification";
        public const string ExperimentType_AbsoluteQuantitationOld = "Absolute Quantitation";     //Old EDT Temp fix
        public const string ExperimentType_CopyNumberVariation = "Copy Number Variation";
        public const string ExperimentType_RareEventDetection = "Rare Event Detection";
        public const string ExperimentType_Ratio = "Percentage";

        /// <summary>
        /// Raw droplet counts for both channels, copied from w.Positives and w.Negatives whatever
        /// channel the row shows. The Positive and Negative columns hold only the shown channel's
        /// counts, as text.
        /// </summary>
        public int FAMPositives;
        public int FAMNegatives;
        public int VICPositives;
        public int VICNegatives;
        public bool Checked; // object list view checkbox

        /// <summary>
        /// Control the row was built from, set by CopyFromWells. The selection helpers compare it
        /// by reference with entries of selectedAnalyzePlateWellList and MergedSelectedList, so a
        /// row matches only the control instance it came from, and rows must be rebuilt when those
        /// controls are replaced.
        /// </summary>
        public QSMiniWellInfoCtrl Ctrl;

        /// <summary>
        /// Builds a full row by delegating to CopyFromWells. Constructing one therefore runs the
        /// whole calculation, writes derived values back onto w, and reads shared UI state such as
        /// the current selection count and the chart threshold text.
        /// </summary>
        public WellView(QSMiniWellInfoCtrl ctrl, Well w, string targetType)
        {
            CopyFromWells(ctrl, w, targetType);
        }

       /// <summary>
       /// Builds a bare row with only TargetType and one control string set; everything else keeps
       /// its default. The string is kept whole, so "Ch1Unknown" sets both FAMControl and
       /// TargetType to "Ch1Unknown", matching what CopyFromWells forms from "Ch1" plus an assay
       /// type.
       /// </summary>
       public WellView(string targetType)
       {
           // Substring(0, 3) throws ArgumentOutOfRangeException for a string shorter than three
           // characters, so callers must pass at least the channel prefix. Any prefix other than
           // "Ch1" or "Ch2" leaves every field at its default, including a null TargetType.
           if (targetType.Substring(0, 3) == "Ch1")
           {
               FAMControl = targetType;
               this.TargetType = targetType;
           }
           else if (targetType.Substring(0, 3) == "Ch2")
           {
               // Mirrors the Ch1 case but fills VICControl. Dye is not set by this constructor, so
               // it stays null and such a row never matches the Dye tests in the selection
               // helpers.
               VICControl = targetType;
               this.TargetType = targetType;
           }
       }


        /// <summary>
        /// Set only from w.FixedLabel in CopyFromWells, which is why the setter is private. The
        /// same text is later passed to ZenraBex.Well.ConvertToInt to find the SPDTree entry for
        /// Status, and a label starting with "M" marks a merged well in several steps.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Well", DisplayIndex = 0)]
        public string Well
        {
            get;
            private set;
        }

        /// <summary>
        /// Display copy of w.ExperimentType, with the older quantitation label replaced by
        /// ExperimentType_AbsoluteQuantitation.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ExperimentType", DisplayIndex=1)]
        public string ExperimentType
        {
            get;
            set;
        }

        /// <summary>
        /// Receives the same w.ExperimentName as the ExperimentName property, which carries no
        /// column attribute.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Experiment", DisplayIndex = 2)]
        public string Experiment
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("SampleName", DisplayIndex = 3)]
        public string SampleName
        {
            get;
            set;
        }

        /// <summary>
        /// Set to FAMControl or VICControl for the shown channel, so it reads "Ch1" or "Ch2"
        /// followed by that channel's assay type, for example "Ch2Reference".
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("TargetType", DisplayIndex = 4)]
        public string TargetType
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Target", DisplayIndex = 5)]
        public string Target
        {
            get;
            set;
        }

        /// <summary>
        /// Filled from the SPDTree entry's StatusString for the shown channel on non-merged rows.
        /// The merged paths never set it.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Status", DisplayIndex = 6)]
        public string Status
        {
            get;
            set;
        }

        /// <summary>
        /// Holds either numeric concentration text from SPDTree or the Well's formatting methods,
        /// or a label such as "No Call", a Blank label or an empty string. ConcPerWell and the
        /// blanking of the two-channel columns both depend on which of these it holds.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Conc", DisplayIndex = 7)]
        public string Conc
        {
            get;
            set;
        }

        /// <summary>
        /// Conc multiplied by 20, as text. It is filled only for non-merged rows whose Conc parses
        /// as a number and is empty otherwise.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ConcPerWell", DisplayIndex = 7)]
        public string ConcPerWell
        {
            get;
            set;
        }

        /// <summary>
        /// Copied unchanged from w.SuperMix.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Supermix", DisplayIndex = 7)]
        public string Supermix { get; set; }

        /// <summary>
        /// Written from w.GetRWConfidenceInterval for the shown channel when the row's
        /// concentration is a real value. It is set empty when the concentration is "No Call",
        /// Blank or empty.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("RWConfMin", DisplayIndex = 8)]
        public string RWConfMin
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWConfMax", DisplayIndex = 9)]
        public string RWConfMax
        {
            get;
            set;
        }

        /// <summary>
        /// The 68 variants come from the Well's separate *68 interval getters. They are set
        /// alongside the plain pair, so both interval pairs appear whenever a numeric concentration
        /// is shown.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("RWConfMin68", DisplayIndex = 8)]
        public string RWConfMin68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWConfMax68", DisplayIndex = 9)]
        public string RWConfMax68
        {
            get;
            set;
        }

        /// <summary>
        /// Plain interval bounds for Conc, returned through out parameters by
        /// w.GetConcentrationAndConfInterval. They are blanked together with the intervals whenever
        /// no numeric concentration is shown.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ConfMin", DisplayIndex = 10)]
        public string ConfMin
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("ConfMax", DisplayIndex = 11)]
        public string ConfMax
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("ConfMin68", DisplayIndex = 10)]
        public string ConfMin68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("ConfMax68", DisplayIndex = 11)]
        public string ConfMax68
        {
            get;
            set;
        }

        /// <summary>
        /// The shown channel's droplet counts as text, taken from w.Positives and w.Negatives at
        /// the shown index. They are blanked again when that channel's assay type is not used.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Positive", DisplayIndex = 12)]
        public string Positive
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Negative", DisplayIndex = 13)]
        public string Negative
        {
            get;
            set;
        }

        /// <summary>
        /// A whole-well count written as plain ToString text, so it is the same on both channel
        /// rows of a well.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("AcceptedEvents", DisplayIndex = 14)]
        public string AcceptedEvents
        {
            get;
            set;
        }

        /// <summary>
        /// Text from w.GetCNVAndConfInterval, filled only when w.CNV and its main bounds are
        /// non-null after the copy-number step in CopyFromWells. The Ch1 row blanks it when Ch1 is
        /// the reference, and the Ch2 row blanks it when Ch1 is Unknown. Non-merged rows also blank
        /// it when either channel's concentration reads "No Call" or Blank.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("CNV", DisplayIndex = 15)]
        public string CNV
        {
            get;
            set;
        }

        /// <summary>
        /// Formatted from w.RWCNVMax and w.RWCNVMin whenever both are non-null. This is independent
        /// of whether the copy-number step in CopyFromWells produced a value.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("RWCNVMax", DisplayIndex = 16)]
        public string RWCNVMax
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWCNVMin", DisplayIndex = 17)]
        public string RWCNVMin
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWCNVMax68", DisplayIndex = 16)]
        public string RWCNVMax68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWCNVMin68", DisplayIndex = 17)]
        public string RWCNVMin68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("CNVMax", DisplayIndex = 18)]
        public string CNVMax
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("CNVMin", DisplayIndex = 19)]
        public string CNVMin
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("CNVMax68", DisplayIndex = 18)]
        public string CNVMax68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("CNVMin68", DisplayIndex = 19)]
        public string CNVMin68
        {
            get;
            set;
        }

        /// <summary>
        /// Left empty unless the copy-number step produced finite values. In that case they show
        /// w.ReferenceCopyNumber and w.TargetCopyNumber at three significant figures.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ReferenceCopyNumber", DisplayIndex = 20)]
        public string ReferenceCopyNumber
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("TargetCopyNumber", DisplayIndex = 21)]
        public string TargetCopyNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Text from w.GetRatioAndConfInterval, filled only when w.Ratio and its main bounds are
        /// non-null. Unlike copy number, the ratio is computed for every experiment type whose two
        /// concentrations are non-null and non-zero.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Ratio", DisplayIndex = 22)]
        public string Ratio
        {
            get;
            set;
        }

        /// <summary>
        /// RW ratio bounds, formatted whenever w.RWRatioMax and w.RWRatioMin are both non-null.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("RWRatioMax", DisplayIndex = 23)]
        public string RWRatioMax
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWRatioMin", DisplayIndex = 24)]
        public string RWRatioMin
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWRatioMax68", DisplayIndex = 23)]
        public string RWRatioMax68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWRatioMin68", DisplayIndex = 24)]
        public string RWRatioMin68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RatioMax", DisplayIndex = 25)]
        public string RatioMax
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RatioMin", DisplayIndex = 26)]
        public string RatioMin
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RatioMax68", DisplayIndex = 25)]
        public string RatioMax68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RatioMin68", DisplayIndex = 26)]
        public string RatioMin68
        {
            get;
            set;
        }

        /// <summary>
        /// Fractional-abundance text from w.GetRatio2AndConfInterval, filled only when w.Ratio2 and
        /// its main bounds are non-null after that step in CopyFromWells.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Ratio2", DisplayIndex = 27)]
        public string Ratio2
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWRatio2Max", DisplayIndex = 23)]
        public string RWRatio2Max
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWRatio2Min", DisplayIndex = 24)]
        public string RWRatio2Min
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWRatio2Max68", DisplayIndex = 23)]
        public string RWRatio2Max68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("RWRatio2Min68", DisplayIndex = 24)]
        public string RWRatio2Min68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Ratio2Max", DisplayIndex = 30)]
        public string Ratio2Max
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Ratio2Min", DisplayIndex = 31)]
        public string Ratio2Min
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Ratio2Max68", DisplayIndex = 30)]
        public string Ratio2Max68
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Ratio2Min68", DisplayIndex = 31)]
        public string Ratio2Min68
        {
            get;
            set;
        }

        /// <summary>
        /// The Well's assay numbers at three significant figures, set for every row. The raw
        /// numbers also feed the ratio and fractional-abundance calculations.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ReferenceAssayNumber", DisplayIndex = 32)]
        public string ReferenceAssayNumber
        {
            get;
            set;
        }
        [BrightIdeasSoftware.OLVColumn("TargetAssayNumber", DisplayIndex = 33)]
        public string TargetAssayNumber
        {
            get;
            set;
        }

        /// <summary>
        /// "Cluster" when the shown channel's UseClusterAlgorithm flag is set, otherwise
        /// "Threshold".
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Mode", DisplayIndex = 34)]
        public string Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Integer text of the threshold chosen by SetThreshold for the shown channel. It is
        /// rounded to five significant figures and then to a whole number, with midpoints rounded
        /// away from zero.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Threshold", DisplayIndex = 35)]
        public string Threshold
        {
            get;
            set;
        }

        /// <summary>
        /// The amplitude and width statistics are each written only inside a non-null check. When
        /// the Well's entry for the channel is null, the property keeps its earlier value, which is
        /// null on a new row.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("AmplitudeMeanPositives", DisplayIndex = 36)]
        public string AmplitudeMeanPositives
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("AmplitudeMeanNegatives", DisplayIndex = 37)]
        public string AmplitudeMeanNegatives
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("AmplitudeMean", DisplayIndex = 38)]
        public string AmplitudeMean
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("ExperimentComments", DisplayIndex = 39)]
        public string ExperimentComments { get; set; }

        /// <summary>
        /// Well-list text for merged rows, from GetWellStringForMergedWell. It is never set for
        /// ordinary wells.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("MergedWells", DisplayIndex = 40)]
        public string MergedWells
        {
            get;
            set;
        }

        /// <summary>
        /// Cluster quality as a percent: 100 times the confidence, rounded to three significant
        /// figures and capped at 99.9. It is empty when the confidence is null.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ClusterQuality", DisplayIndex = 41)]
        public string ClusterQuality
        {
            get;
            set;
        }

        /// <summary>
        /// The threshold confidence returned by SetThreshold, as a percent capped at 99.9 the same
        /// way. MultiWellThresholdQuality instead uses w.MultiWellThresholdConfidence for the
        /// channel.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ThresholdQuality", DisplayIndex = 42)]
        public string ThresholdQuality
        {
            get;
            set;
        }

        /// <summary>
        /// Boolean text of the shown channel's cluster flag.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("UseClusterAlgorithm", DisplayIndex = 43)]
        public string UseClusterAlgorithm
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("WasThresholded", DisplayIndex = 44)]
        public string WasThresholded
        {
            get;
            set;
        }


        /// <summary>
        /// Rejection counters copied as text. The Well keeps one value for each counter rather than
        /// one per channel, so both channel rows show the same numbers.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("WidthRejects", DisplayIndex = 46)]
        public string WidthRejects
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("QualityRejects", DisplayIndex = 47)]
        public string QualityRejects
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("MinAmplitudeRejects", DisplayIndex = 48)]
        public string MinAmplitudeRejects
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("VerticalStreakRejects", DisplayIndex = 49)]
        public string VerticalStreakRejects
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("WidthMean", DisplayIndex = 50)]
        public string WidthMean
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("WidthStdDev", DisplayIndex = 51)]
        public string WidthStdDev
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("AmplitudeStdDev", DisplayIndex = 52)]
        public string AmplitudeStdDev
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("AmplitudeStdDevPositives", DisplayIndex = 53)]
        public string AmplitudeStdDevPositives
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("AmplitudeStdDevNegatives", DisplayIndex = 54)]
        public string AmplitudeStdDevNegatives
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("NumberOfRejectedEvents", DisplayIndex = 55)]
        public string NumberOfRejectedEvents
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("NumberOfSaturatedEvents", DisplayIndex = 56)]
        public string NumberOfSaturatedEvents
        {
            get;
            set;
        }

        /// <summary>
        /// Text of IsAutoClassified, which is "True" when the channel does not use its manual
        /// setting. It is empty on merged rows.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("AutomaticWellDetection", DisplayIndex = 57)]
        public string AutomaticWellDetection
        {
            get;
            set;
        }

        /// <summary>
        /// The Well's automatic threshold for the channel, rounded like Threshold. It is shown even
        /// when SetThreshold picked a different threshold.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ThresholdAuto", DisplayIndex = 58)]
        public string ThresholdAuto
        {
            get;
            set;
        }

        /// <summary>
        /// The channel's manual threshold, rounded the same way, or empty when none is stored.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("ThresholdManual", DisplayIndex = 59)]
        public string ThresholdManual
        {
            get;
            set;
        }

        /// <summary>
        /// Boolean text on ordinary wells; merged rows blank both Selected and Clogged.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Selected", DisplayIndex = 60)]
        public string Selected
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Clogged", DisplayIndex = 61)]
        public string Clogged
        {
            get;
            set;
        }

        /// <summary>
        /// Decimal text of the channel's status bit mask; empty on merged rows.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("StatusBits", DisplayIndex = 62)]
        public string StatusBitsString
        {
            get;
            set;
        }

        /// <summary>
        /// Tool-tip text flattened to one line for the table: each line break becomes a comma and
        /// tabs are removed. It is empty on merged rows.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("StatusToolTip", DisplayIndex = 63)]
        public string StatusToolTipString
        {
            get;
            set;
        }

        /// <summary>
        /// Built as "major.minor" from the Well's two numbers, so 2 and 10 give "2.10".
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("PeakDetectionVersion", DisplayIndex = 64)]
        public string PeakDetectionVersion
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("PostAnalysisVersion", DisplayIndex = 65)]
        public string PostAnalysisVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gate values at three significant figures. The confidences and the sigma multiplier go
        /// through a float cast and "g7" formatting, which prints at most seven significant digits.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("MinWidthGate", DisplayIndex = 66)]
        public string MinWidthGate
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("MinWidthGateConfidence", DisplayIndex = 67)]
        public string MinWidthGateConfidence
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("MaxWidthGate", DisplayIndex = 68)]
        public string MaxWidthGate
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("MaxWidthGateConfidence", DisplayIndex = 69)]
        public string MaxWidthGateConfidence
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("WidthGateSigmaMultiplier", DisplayIndex = 70)]
        public string WidthGateSigmaMultiplier
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("MinQualityGate", DisplayIndex = 71)]
        public string MinQualityGate
        {
            get; 
            set;
        }

        [BrightIdeasSoftware.OLVColumn("MinQualityGateConfidence", DisplayIndex = 72)]
        public string MinQualityGateConfidence
        {
            get;
            set;
        }

        /// <summary>
        /// Trigger settings at five significant figures for the shown channel; blank on merged
        /// rows.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("TriggerSigmaMultiplier", DisplayIndex = 73)]
        public string TriggerSigmaMultiplier
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("TriggerFixedOffset", DisplayIndex = 74)]
        public string TriggerFixedOffset
        {
            get;
            set;
        }

        /// <summary>
        /// Set near the top of CopyFromWells, then set again with the same rounding for non-merged
        /// Ch1 and Ch2 rows. Merged rows end up empty.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("FlowRate", DisplayIndex = 75)]
        public string FlowRate
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("SampleRate", DisplayIndex = 76)]
        public string SampleRate
        {
            get;
            set;
        }

        /// <summary>
        /// Text of the channel's UseSingleWell flag; empty on merged rows.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("SingleWell", DisplayIndex = 77)]
        public string SingleWell
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("TotalEvents", DisplayIndex = 78)]
        public string TotalEvents
        {
            get; set;
        }

        /// <summary>
        /// Quadrant counts, with each column title naming the sign on each channel. They are filled
        /// only when neither channel's assay type is Type_NotUsed and are empty otherwise.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("Ch1+Ch2+", DisplayIndex = 79)]
        public string PosPos
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Ch1+Ch2-", DisplayIndex = 80)]
        public string PosNeg
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Ch1-Ch2+", DisplayIndex = 81)]
        public string NegPos
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Ch1-Ch2-", DisplayIndex = 82)]
        public string NegNeg
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Unassigned", DisplayIndex = 83)]
        public string Unassigned
        {
            get;
            set;
        }

        /// <summary>
        /// Three-significant-figure text, or empty when the Well's value is NaN. Like the quadrant
        /// counts, it is filled only when both channels are in use.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("BScore", DisplayIndex = 84)]
        public string BScore
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("Linkage", DisplayIndex = 85)]
        public string Linkage
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("LinkageMax", DisplayIndex = 86)]
        public string LinkageMax
        {
            get;
            set;
        }

        [BrightIdeasSoftware.OLVColumn("LinkageMin", DisplayIndex = 87)]
        public string LinkageMin { get; set; }

        [BrightIdeasSoftware.OLVColumn("MultiWellClusterQuality", DisplayIndex = 88)]
        public string MultiWellClusterQuality { get; set; }

        [BrightIdeasSoftware.OLVColumn("MultiWellThresholdQuality", DisplayIndex = 89)]
        public string MultiWellThresholdQuality { get; set; }

        /// <summary>
        /// Droplet volume at five significant figures for display. The raw w.DropletVolume also
        /// feeds the fractional-abundance calculation.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("DropletVolume", DisplayIndex = 90)]
        public string DropletVolume { get; set; }

        /// <summary>
        /// Formatted from the channel's TriggerMinAmplitude, not from the measured amplitude range
        /// held in AmplitudeMin and AmplitudeMax.
        /// </summary>
        [BrightIdeasSoftware.OLVColumn("MinAmplitude", DisplayIndex = 91)]
        public string MinAmplitude { get; set; }

        [BrightIdeasSoftware.OLVColumn("AmplitudeMax", DisplayIndex = 92)]
        public string AmplitudeMax { get; set; }

        [BrightIdeasSoftware.OLVColumn("AmplitudeMin", DisplayIndex = 93)]
        public string AmplitudeMin { get; set; }

        [BrightIdeasSoftware.OLVColumn("VerticalStreaks", DisplayIndex = 94)]
        public string VerticalStreaks { get; set; }

        /// <summary>
        /// The properties from here on carry no OLVColumn attribute. They hold the typed or
        /// internal values behind the text columns.
        /// </summary>
        public string ExperimentName { get; set;  }
        /// <summary>
        /// "Ch1" or "Ch2" followed by the channel's assay type, for example "Ch1Unknown".
        /// TargetType takes one of them for the shown channel.
        /// </summary>
        public string FAMControl {get; set; }
        public string VICControl { get; set; }
        /// <summary>
        /// The targetType given to CopyFromWells, "Ch1" or "Ch2". The selection helpers match rows
        /// to channels by this string. CopyFromWells sets it empty when Ch2 is unused or when
        /// targetType is neither value.
        /// </summary>
        public string Dye 
        {
            get; 
            set;
               
        }
        /// <summary>
        /// Raw bit mask for the shown channel; StatusBitsString holds its decimal text.
        /// </summary>
        public ulong StatusBits { get; set; }
        public string StatusToolTip { get; set; }

        /// <summary>
        /// Per-channel target names from w.AssayTarget. On merged rows they are replaced by the
        /// control's FAMSampleName and VICSampleName, and Target takes the shown channel's name.
        /// </summary>
        public string FAMTarget { get; set; }
        public string VICTarget { get; set; }

        /// <summary>
        /// Concentration and interval values copied from the Well after channels without droplets
        /// have been nulled. Null therefore means the channel had no positives and no negatives, or
        /// the Well held no value.
        /// </summary>
        public float? FAMConcentration { get; set; }

        public float? FAMMinConfidenceInterval { get; set; }
        public float? FAMMaxConfidenceInterval { get; set; }
        public float? FAMMinConfidenceInterval68 { get; set; }
        public float? FAMMaxConfidenceInterval68 { get; set; }
        /// <summary>
        /// RW values are copied only when the Well's RW max and min are both non-null. Otherwise
        /// they keep their previous value, which is null on a new row.
        /// </summary>
        public float? FAMRWMinConfidenceInterval { get; set; }
        public float? FAMRWMaxConfidenceInterval { get; set; }
        public float? FAMRWMinConfidenceInterval68 { get; set; }
        public float? FAMRWMaxConfidenceInterval68 { get; set; }
        public float? VICConcentration { get; set; }

        public float? VICMinConfidenceInterval { get; set; }
        public float? VICMaxConfidenceInterval { get; set; }
        public float? VICMinConfidenceInterval68 { get; set; }
        public float? VICMaxConfidenceInterval68 { get; set; }
        public float? VICRWMinConfidenceInterval { get; set; }
        public float? VICRWMaxConfidenceInterval { get; set; }
        public float? VICRWMinConfidenceInterval68 { get; set; }
        public float? VICRWMaxConfidenceInterval68 { get; set; }
        /// <summary>
        /// Both channels read the same w.ClusterEventsConfidence and
        /// w.MultiWellClusterEventsConfidence, which are not indexed by channel. Only the shown
        /// channel's pair is written.
        /// </summary>
        public float? FAMClusterEventsConfidence { get; set; }
        public float? FAMMultiWellClusterEventsConfidence { get; set; }
        public float? VICClusterEventsConfidence { get; set; }
        public float? VICMultiWellClusterEventsConfidence { get; set; }
        /// <summary>
        /// True when the shown channel's UseManualSetting flag is false. It is set in the Ch1 and
        /// Ch2 branches and shown through AutomaticWellDetection.
        /// </summary>
        public bool IsAutoClassified { get; set; }

        /// <summary>
        /// Picks the threshold and confidence to show for one channel of one well. The first test
        /// decides whether the well is shown on its own or as part of a multi-selection; then the
        /// well's manual and single-well flags choose between manual, multi-well and automatic
        /// values. Confidence is w.ThresholdConfidence on every path except the combined-threshold
        /// and text-box fallbacks. Every path assigns both out values before it returns.
        /// </summary>
        private static void SetThreshold(QSMiniWellInfoCtrl ctrl, Well w, bool singleSelectThresholding, int selectedWells, out double threshold, out double thresholdConfidence, int channelIndex, string thresholdTextBoxText)
        {
            // Single-well view: either exactly one well is selected, or several are selected with
            // single-select thresholding on and this control selected. ctrl.selected is not
            // checked when only one well is selected.
            if((singleSelectThresholding && selectedWells > 1 && ctrl.selected) || (selectedWells == 1))
            {
               // A manual setting uses the per-well ManualThreshold if one is stored, otherwise
               // the automatic w.Threshold.
               if (w.UseManualSetting[channelIndex])
               {
                   if (w.ManualThreshold[channelIndex] == null)
                   {
                       threshold = w.Threshold[channelIndex];
                       thresholdConfidence = w.ThresholdConfidence[channelIndex];
                       return;
                   }
                   threshold = (double)w.ManualThreshold[channelIndex];
                   thresholdConfidence = w.ThresholdConfidence[channelIndex];
                   return;
               }
               threshold = w.Threshold[channelIndex];
               thresholdConfidence = w.ThresholdConfidence[channelIndex];
               return;
            }
            else if((!singleSelectThresholding && selectedWells > 1 && ctrl.selected))
            {
                // Multi-well view: several wells are selected, this control is among them and
                // single-select thresholding is off. A manual setting tries
                // MultiWellManualThreshold, then ManualThreshold, then the text-box text.
                if (w.UseManualSetting[channelIndex])
                {
                    if (w.MultiWellManualThreshold[channelIndex] != null)
                    {
                        threshold = (double)w.MultiWellManualThreshold[channelIndex];
                        thresholdConfidence = w.ThresholdConfidence[channelIndex];
                        return;
                    }
                    else if(w.ManualThreshold[channelIndex] != null)
                    {
                        threshold = (double)w.ManualThreshold[channelIndex];
                        thresholdConfidence = w.ThresholdConfidence[channelIndex];
                        return;
                    }
                    else if (!double.TryParse(thresholdTextBoxText, out threshold))
                    {
                        // Text that does not parse as a double gives threshold 0 and confidence 0;
                        // parsed text keeps its value with confidence 0. For example "abc" gives
                        // (0, 0) and "5000" gives (5000, 0).
                        threshold = 0.0;
                        thresholdConfidence = 0.0;
                        return;
                    }
                    else
                    {
                        thresholdConfidence = 0.0;
                        return;
                    }
                }
                // An automatic setting in the multi-well view uses the Well's own multi-well
                // threshold when present. For example, with 3 wells selected, this control
                // selected, single-select off, no manual setting and a null MultiWellThreshold,
                // the combined threshold and confidence held by the analyze table for this channel
                // are returned.
                if (w.MultiWellThreshold[channelIndex] != null)
                {
                    threshold = (double)w.MultiWellThreshold[channelIndex];
                    thresholdConfidence = w.ThresholdConfidence[channelIndex];
                    return;
                }
                threshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombined[channelIndex];
                thresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombinedConfidence[channelIndex];
                return;
            }
            else if(w.UseManualSetting[channelIndex] && w.UseSingleWell[channelIndex])
            {
                // Reached by wells outside both views above, such as unselected wells or an empty
                // selection. Manual plus single-well uses ManualThreshold when stored, else
                // w.Threshold.
                if(w.ManualThreshold[channelIndex] != null)
                {
                    threshold = (double)w.ManualThreshold[channelIndex];
                    thresholdConfidence = w.ThresholdConfidence[channelIndex];
                    return;
                }
                threshold = w.Threshold[channelIndex];
                thresholdConfidence = w.ThresholdConfidence[channelIndex];
                return;
            }
            else if (w.UseManualSetting[channelIndex] && !w.UseSingleWell[channelIndex])
            {
                // Manual without single-well falls through MultiWellManualThreshold, then
                // ManualThreshold, then the automatic threshold.
                if(w.MultiWellManualThreshold[channelIndex] != null)
                {
                    threshold = (double)w.MultiWellManualThreshold[channelIndex];
                    thresholdConfidence = w.ThresholdConfidence[channelIndex];
                    return;
                }
                if(w.ManualThreshold[channelIndex] != null)
                {
                    threshold = (double)w.ManualThreshold[channelIndex];
                    thresholdConfidence = w.ThresholdConfidence[channelIndex];
                    return;
                }                
                threshold = w.Threshold[channelIndex];
                thresholdConfidence = w.ThresholdConfidence[channelIndex];
                return;
            }
            else if (!w.UseManualSetting[channelIndex] && !w.UseSingleWell[channelIndex] )
            {
                // Automatic without single-well prefers MultiWellThreshold. The last case,
                // automatic with single-well, returns w.Threshold.
                if (w.MultiWellThreshold[channelIndex] != null)
                {
                    threshold = (double)w.MultiWellThreshold[channelIndex];
                    thresholdConfidence = w.ThresholdConfidence[channelIndex];
                    return;
                }
                threshold = w.Threshold[channelIndex];
                thresholdConfidence = w.ThresholdConfidence[channelIndex];
                return;
            }
            else
            {
                threshold = w.Threshold[channelIndex];
                thresholdConfidence = w.ThresholdConfidence[channelIndex];
                return;
            }
            
        }

        /// <summary>
        /// Ch1 wrapper that passes index 0 and the current text of the chart's threshold text box.
        /// The text is read on every call, though SetThreshold parses it only in the multi-well
        /// manual fallback.
        /// </summary>
        public void SetFAMThreshold(QSMiniWellInfoCtrl ctrl, Well w, bool singleSelectThresholdingFAM, int selectedWells, out double FAMthreshold, out double FAMthresholdConfidence)
        {
            SetThreshold(ctrl, w, singleSelectThresholdingFAM, selectedWells, out FAMthreshold, out FAMthresholdConfidence, FAMIndex, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text);
        }

        /// <summary>
        /// Ch2 wrapper that passes index 1 and the threshold text box text, read the same way as in
        /// SetFAMThreshold.
        /// </summary>
        public void SetVICThreshold(QSMiniWellInfoCtrl ctrl, Well w, bool singleSelectThresholdingVIC, int selectedWells, out double VICthreshold, out double VICthresholdConfidence)
        {
            SetThreshold(ctrl, w, singleSelectThresholdingVIC, selectedWells, out VICthreshold, out VICthresholdConfidence, VICIndex, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text);
        }

        /// <summary>
        /// Returns the SPDTree entry's ConcentrationString for Ch1, finding the entry through
        /// ZenraBex.Well.ConvertToInt of the control's FixedLabel. The parameter Ctrl hides the
        /// instance field of the same name, so the lookup follows the argument, not this row's
        /// stored control.
        /// </summary>
        public void SetFAMConc(QSMiniWellInfoCtrl Ctrl, double FAMthreshold, out string FAMConc)
        {
            // SPDTree already has concentration for dye - so use this:
            int wellIndex = ZenraBex.Well.ConvertToInt(Ctrl.w.FixedLabel);
            FAMConc = MainForm.SPDTree[wellIndex].ConcentrationString(FAMIndex);
        }

        /// <summary>
        /// Same lookup for index 1. Callers compare the result with "No Call", Type_Blank and an
        /// empty string before formatting intervals.
        /// </summary>
        public void SetVICConc(QSMiniWellInfoCtrl Ctrl, double VICthreshold, out string VICConc)
        {
            // SPDTree already has concentration for dye - so use this:
            int wellIndex = ZenraBex.Well.ConvertToInt(Ctrl.w.FixedLabel);
            VICConc = MainForm.SPDTree[wellIndex].ConcentrationString(VICIndex);
        }


        /// <summary>
        /// Fills every column for one channel of one well and, as a side effect, writes back onto
        /// w. It nulls the concentrations of channels without droplets and stores CNV, Ratio and
        /// Ratio2 with their bounds. Shared steps run first, then a branch per targetType ("Ch1",
        /// "Ch2" or anything else) formats that channel, and the last step derives ConcPerWell.
        /// Merged wells take shorter paths: the channel branches test Ctrl.w.Merged, while the
        /// other merged steps test for a label starting with "M".
        /// </summary>
        public void CopyFromWells(QSMiniWellInfoCtrl ctrl, Well w, string targetType)
        {
            // Stored first because the merged-well step below reads sample names from it, and the
            // channel branches test Ctrl.w.Merged through it.
            Ctrl = ctrl;
            Experiment = w.ExperimentName;
            ExperimentName = w.ExperimentName;
            Well = w.FixedLabel;

            // Prefixing "Ch1" makes one string name both the channel and the assay type, so "Ch1"
            // plus "Unknown" gives "Ch1Unknown".
            FAMControl = "Ch1" + w.AssayType[FAMIndex]; // FAM in Ch1
            VICControl = "Ch2" + w.AssayType[VICIndex];
            SampleName = w.SampleName;
            FAMTarget = w.AssayTarget[FAMIndex];
            VICTarget = w.AssayTarget[VICIndex];

            ExperimentType = w.ExperimentType;

            // Only this display copy is mapped; w.ExperimentType keeps the old label, and the
            // copy-number test below reads w.ExperimentType.
            if ( ExperimentType == ExperimentType_AbsoluteQuantitationOld )     //Old EDT Temp fix
                ExperimentType = ExperimentType_AbsoluteQuantitation;

            ExperimentComments = w.ExperimentComments;

            Supermix = w.SuperMix;

            // Both channels' counts are copied whatever targetType is, so every row of a well
            // carries the same four numbers.
            FAMPositives = w.Positives[FAMIndex];
            FAMNegatives = w.Negatives[FAMIndex];
            VICPositives = w.Positives[VICIndex];
            VICNegatives = w.Negatives[VICIndex];

            // channel without droplets: no concentration
            if (w.Positives[FAMIndex] == 0 && w.Negatives[FAMIndex] == 0)
            {
                // A channel with neither positives nor negatives has its concentration and both
                // interval pairs nulled on the Well itself. That null later makes the copy-number,
                // ratio and fractional-abundance steps skip the well and leave those values null.
                w.Concentration[FAMIndex] = null;
                w.MinConfidenceInterval[FAMIndex] = null;
                w.MaxConfidenceInterval[FAMIndex] = null;
                w.MinConfidenceInterval68[FAMIndex] = null;
                w.MaxConfidenceInterval68[FAMIndex] = null;
            }

            // Read after the nulling, so the typed copies agree with the Well.
            FAMConcentration = w.Concentration[FAMIndex];
            FAMMinConfidenceInterval = w.MinConfidenceInterval[FAMIndex];
            FAMMaxConfidenceInterval = w.MaxConfidenceInterval[FAMIndex];
            FAMMinConfidenceInterval68 = w.MinConfidenceInterval68[FAMIndex];
            FAMMaxConfidenceInterval68 = w.MaxConfidenceInterval68[FAMIndex];


            // RW bounds are copied as a full set only when both max and min exist. Otherwise the
            // row's RW properties keep their previous values.
            if (w.RWMaxConfidenceInterval[FAMIndex] != null && w.RWMinConfidenceInterval[FAMIndex] != null)
            {
                FAMRWMaxConfidenceInterval = w.RWMaxConfidenceInterval[FAMIndex];
                FAMRWMinConfidenceInterval = w.RWMinConfidenceInterval[FAMIndex];
                FAMRWMaxConfidenceInterval68 = w.RWMaxConfidenceInterval68[FAMIndex];
                FAMRWMinConfidenceInterval68 = w.RWMinConfidenceInterval68[FAMIndex];
            }
            // channel without droplets: no concentration
            if (w.Positives[VICIndex] == 0 && w.Negatives[VICIndex] == 0)
            {
                // Same nulling for Ch2, so a well with an empty Ch2 gets no ratio or copy number
                // even when Ch1 has droplets.
                w.Concentration[VICIndex] = null;
                w.MinConfidenceInterval[VICIndex] = null;
                w.MaxConfidenceInterval[VICIndex] = null;
                w.MinConfidenceInterval68[VICIndex] = null;
                w.MaxConfidenceInterval68[VICIndex] = null;
            }
            VICConcentration = w.Concentration[VICIndex];
            VICMinConfidenceInterval = w.MinConfidenceInterval[VICIndex];
            VICMaxConfidenceInterval = w.MaxConfidenceInterval[VICIndex];
            VICMinConfidenceInterval68 = w.MinConfidenceInterval68[VICIndex];
            VICMaxConfidenceInterval68 = w.MaxConfidenceInterval68[VICIndex];


            if (w.RWMaxConfidenceInterval[VICIndex] != null && w.RWMinConfidenceInterval[VICIndex] != null)
            {
                VICRWMaxConfidenceInterval = w.RWMaxConfidenceInterval[VICIndex];
                VICRWMinConfidenceInterval = w.RWMinConfidenceInterval[VICIndex];
                VICRWMaxConfidenceInterval68 = w.RWMaxConfidenceInterval68[VICIndex];
                VICRWMinConfidenceInterval68 = w.RWMinConfidenceInterval68[VICIndex];
            }

            // Dye records which channel this row shows. The Ch2 and fallback branches below may
            // reset it to empty.
            Dye = targetType;

            string confMax68;
            string confMin68;
            string confMax;
            string confMin;
            string FAMConc;
            string RWConfidenceIntervalMax68;
            string RWConfidenceIntervalMin68;
            string RWConfidenceIntervalMax;
            string RWConfidenceIntervalMin;
            string VICConc;
            int roundedThreshold;
            // These receive SetThreshold's outputs. In each channel branch, threshold gets the
            // shown channel and multiWellThreshold gets the other channel, despite the name.
            var threshold = 0.0;
            var multiWellThreshold = 0.0;
            var thresholdConfidence = 0.0;
            var multiWellThresholdConfidence = 0.0;
           
            // These start at 0.0 and are overwritten by the QSAlgorithms calls, or set to NaN when
            // the assay-type pairing is not one the code handles.
            var cnv = 0.0;
            var cnvMax68 = 0.0;
            var cnvMin68 = 0.0;
            var cnvMax = 0.0;
            var cnvMin = 0.0;
            var ratio = 0.0;
            var ratioMax68 = 0.0;
            var ratioMin68 = 0.0;
            var ratioMax = 0.0;
            var ratioMin = 0.0;
            var ratio2 = 0.0;
            var ratio2Max68 = 0.0;
            var ratio2Min68 = 0.0;
            var ratio2Max = 0.0;
            var ratio2Min = 0.0;

            // Rounded to five significant figures, then printed with "g7", which shows at most
            // seven significant digits and so hides float noise from the cast.
            float RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures(w.FlowRate, 5);
            FlowRate = RoundedFlowRate.ToString("g7");

            float RoundedSampleRate = (float)MathHelper.RoundToSignificantFigures(w.SampleRate, 5);
            SampleRate = RoundedSampleRate.ToString("g7");


            // Bool and count texts. Merged wells blank Clogged and Selected a few steps below.
            Clogged = w.Clogged.ToString();
            NumberOfRejectedEvents = w.NumberOfRejectedEvents.ToString();
            NumberOfSaturatedEvents = w.NumberOfSaturatedEvents.ToString();
            Selected = w.Selected.ToString();

            PeakDetectionVersion = String.Format("{0}.{1}", w.PeakDetectionVersionMajor, w.PeakDetectionVersionMinor);
            PostAnalysisVersion = String.Format("{0}.{1}", w.PostAnalysisVersionMajor, w.PostAnalysisVersionMinor);

            // The literal indices 0 and 1 stand for Ch1 and Ch2. Quadrant counts, BScore and the
            // three linkage values are filled only when both channels are in use; otherwise all
            // nine are empty.
            if(w.AssayType[0] != WellView.Type_NotUsed && w.AssayType[1] != WellView.Type_NotUsed)
            {
                PosPos = w.PosPos.ToString();
                PosNeg = w.PosNeg.ToString();
                NegPos = w.NegPos.ToString();
                NegNeg = w.NegNeg.ToString();
                Unassigned = w.Unassigned.ToString();
                // NaN becomes an empty string rather than the text "NaN".
                BScore = Double.IsNaN(w.BScore) ? "" : DisplayHelper.RoundToSignificantFiguresForDisplay(w.BScore, 3);
                Linkage = Double.IsNaN(w.Linkage) ? "" : DisplayHelper.RoundToSignificantFiguresForDisplay(w.Linkage, 3);
                LinkageMax = Double.IsNaN(w.LinkageMaxConfidenceInterval) ? "" : DisplayHelper.RoundToSignificantFiguresForDisplay(w.LinkageMaxConfidenceInterval, 3);
                LinkageMin = Double.IsNaN(w.LinkageMinConfidenceInterval) ? "" : DisplayHelper.RoundToSignificantFiguresForDisplay(w.LinkageMinConfidenceInterval, 3);
            }
            else
            {
                PosPos = "";
                PosNeg = "";
                NegPos = "";
                NegNeg = "";
                Unassigned = "";
                BScore = "";
                Linkage = "";
                LinkageMax = "";
                LinkageMin = "";
            }
            
            AcceptedEvents = w.AcceptedEvents.ToString();
            TotalEvents = w.TotalEvents.ToString();
            DropletVolume = DisplayHelper.RoundToSignificantFiguresForDisplay(w.DropletVolume, 5);
            
            // Labels starting with "M" mark merged wells, and the two characters after the "M" are
            // read as the merged-well number. "M03" gives 3, so index 2 is passed. A label shorter
            // than three characters makes Substring throw, and a non-numeric pair leaves 0, so
            // index -1 is passed.
            if (w.FixedLabel.Substring(0,1) == "M")
            {
                int mergedWellIndex = 0;
                Int32.TryParse(w.FixedLabel.Substring(1, 2), out mergedWellIndex);
                string mergedWellString;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(mergedWellIndex - 1, out mergedWellString);
                MergedWells = mergedWellString;
                // Merged wells take their sample and target names from the control, not from the
                // Well.
                SampleName = Ctrl.SampleName;
                FAMTarget = Ctrl.FAMSampleName;
                VICTarget = Ctrl.VICSampleName;
                Selected = "";
                Clogged = "";
            }
            ReferenceAssayNumber = DisplayHelper.RoundToSignificantFiguresForDisplay(w.ReferenceAssayNumber, 3);
            TargetAssayNumber = DisplayHelper.RoundToSignificantFiguresForDisplay(w.TargetAssayNumber, 3);
            // Cleared here and refilled only if copy number is computed below with finite results.
            ReferenceCopyNumber = "";
            TargetCopyNumber = "";


            // Copy number is computed only for copy-number experiments whose two concentrations
            // are both non-null and non-zero. Every other case nulls the Well's five CNV values.
            if (w.ExperimentType == ExperimentType_CopyNumberVariation)
            {
                if (w.Concentration[FAMIndex] != null && w.Concentration[FAMIndex] != 0.0 && w.Concentration[VICIndex] != null && w.Concentration[VICIndex] != 0.0)
                {
                    {
                        //if FAM is Reference and VIC is Unknown
                        if (w.AssayType[FAMIndex] == WellView.Type_Reference && w.AssayType[VICIndex] == WellView.Type_Unknown)
                        {
                            // FAM Reference with VIC Unknown passes FAMIndex; FAM Unknown with VIC
                            // Reference or Unknown passes VICIndex. The index passed is therefore
                            // the reference channel's, or Ch2 when both are Unknown. Other
                            // pairings, such as both Reference, produce NaN.
                            QSAlgorithms.CalculateCopyNumberPerWell(
                                w,
                                out cnv,
                                out cnvMax,
                                out cnvMin,
                                out cnvMax68,
                                out cnvMin68,
                                w.TargetCopyNumber,
                                FAMIndex);
                        }
                        //If FAM is Unknown and VIC is Reference or Unknown
                        else if (w.AssayType[FAMIndex] == WellView.Type_Unknown && (w.AssayType[VICIndex] == WellView.Type_Reference || w.AssayType[VICIndex] == WellView.Type_Unknown))
                        {
                            QSAlgorithms.CalculateCopyNumberPerWell(
                                w,
                                out cnv,
                                out cnvMax,
                                out cnvMin,
                                out cnvMax68,
                                out cnvMin68,
                                w.TargetCopyNumber,
                                VICIndex);
                        }
                        else
                        {
                            cnv = Double.NaN;
                            cnvMax68 = Double.NaN;
                            cnvMin68 = Double.NaN;
                            cnvMax = Double.NaN;
                            cnvMin = Double.NaN;
                        }
                        // A NaN or infinite value among cnv, cnvMax and cnvMin nulls all five Well
                        // values. The 68 bounds are not checked themselves and are stored only
                        // alongside valid main values.
                        if (Double.IsNaN(cnv) || Double.IsNaN(cnvMax) || Double.IsNaN(cnvMin) || Double.IsInfinity(cnv) || Double.IsInfinity(cnvMax) || Double.IsInfinity(cnvMin))
                        {
                            w.CNV = null;
                            w.CNVMin = null;
                            w.CNVMax = null;
                            w.CNVMin68 = null;
                            w.CNVMax68 = null;
                        }
                        else
                        {
                            // Stored as float on the Well. The formatting steps below read these
                            // back through the Well's getters.
                            w.CNV = (float)cnv;
                            w.CNVMin = (float)cnvMin;
                            w.CNVMax = (float)cnvMax;
                            w.CNVMin68 = (float)cnvMin68;
                            w.CNVMax68 = (float)cnvMax68;
                            // Copy numbers appear only together with a valid CNV.
                            ReferenceCopyNumber = DisplayHelper.RoundToSignificantFiguresForDisplay(w.ReferenceCopyNumber, 3);
                            TargetCopyNumber = DisplayHelper.RoundToSignificantFiguresForDisplay(w.TargetCopyNumber, 3);
                        }
                    }
                }
                else
                {
                    w.CNV = null;
                    w.CNVMin = null;
                    w.CNVMax = null;
                    w.CNVMin68 = null;
                    w.CNVMax68 = null;
                }
            }
            else
            {
                w.CNV = null;
                w.CNVMin = null;
                w.CNVMax = null;
                w.CNVMin68 = null;
                w.CNVMax68 = null;
            }

            // Formatted only when the Well holds a CNV and both main bounds. The 68 call runs
            // first and its return value is then overwritten by the plain call, so CNV ends with
            // the plain getter's text.
            if (w.CNV != null && w.CNVMax != null && w.CNVMin != null)
            {
                CNV = w.GetCNVAndConfInterval68(out confMax68, out confMin68);
                CNVMax68 = confMax68;
                CNVMin68 = confMin68;
                CNV = w.GetCNVAndConfInterval(out confMax, out confMin);
                CNVMax = confMax;
                CNVMin = confMin;
            }
            // The RW CNV values are not computed in this method; they are shown whenever the Well
            // already holds both bounds.
            if (w.RWCNVMax != null && w.RWCNVMin != null)
            {
                w.GetRWCNVConfInterval(out confMax, out confMin);
                RWCNVMax = confMax;
                RWCNVMin = confMin;
                w.GetRWCNVConfInterval68(out confMax68, out confMin68);
                RWCNVMax68 = confMax68;
                RWCNVMin68 = confMin68;
            }

            // Ratio uses the same concentration and assay-type tests as copy number but no
            // experiment-type test, so it is computed for every experiment type.
            if (w.Concentration[FAMIndex] != null && w.Concentration[FAMIndex] != 0.0 && w.Concentration[VICIndex] != null && w.Concentration[VICIndex] != 0.0)
            {
                {
                    //if FAM is Reference and VIC is Unknown
                    if (w.AssayType[FAMIndex] == WellView.Type_Reference && w.AssayType[VICIndex] == WellView.Type_Unknown)
                    {
                        // Passes InvertRatioCharts and the two assay numbers, with the channel
                        // index chosen by the same pairing rule as copy number.
                        QSAlgorithms.CalculateRatioPerWell(
                                        w,
                                        out ratio,
                                        out ratioMax,
                                        out ratioMin,
                                        out ratioMax68,
                                        out ratioMin68,
                                        QSAlgorithms.InvertRatioCharts,
                                        w.ReferenceAssayNumber,
                                        w.TargetAssayNumber,
                                        FAMIndex);
                    }
                    //If FAM is Unknown and VIC is Reference or Unknown
                    else if (w.AssayType[FAMIndex] == WellView.Type_Unknown && (w.AssayType[VICIndex] == WellView.Type_Reference || w.AssayType[VICIndex] == WellView.Type_Unknown))
                    {
                        QSAlgorithms.CalculateRatioPerWell(
                                        w,
                                        out ratio,
                                        out ratioMax,
                                        out ratioMin,
                                        out ratioMax68,
                                        out ratioMin68,
                                        QSAlgorithms.InvertRatioCharts,
                                        w.ReferenceAssayNumber,
                                        w.TargetAssayNumber,
                                        VICIndex);
                    }
                    else
                    {
                        ratio = Double.NaN;
                        ratioMax68 = Double.NaN;
                        ratioMin68 = Double.NaN;
                        ratioMax = Double.NaN;
                        ratioMin = Double.NaN;
                    }
                    // Same finite-value test as for copy number: any NaN or infinity in the ratio
                    // or its main bounds nulls all five Well values.
                    if (Double.IsNaN(ratio) || Double.IsNaN(ratioMax) || Double.IsNaN(ratioMin) || Double.IsInfinity(ratio) || Double.IsInfinity(ratioMax) || Double.IsInfinity(ratioMin))
                    {
                        w.Ratio = null;
                        w.RatioMin = null;
                        w.RatioMax = null;
                        w.RatioMin68 = null;
                        w.RatioMax68 = null;
                    }
                    else
                    {
                        w.Ratio = (float)ratio;
                        w.RatioMin = (float)ratioMin;
                        w.RatioMax = (float)ratioMax;
                        w.RatioMin68 = (float)ratioMin68;
                        w.RatioMax68 = (float)ratioMax68;
                    }
                }
            }
            else
            {
                w.Ratio = null;
                w.RatioMin = null;
                w.RatioMax = null;
                w.RatioMin68 = null;
                w.RatioMax68 = null;
            }
            // Same two-call pattern as CNV: Ratio keeps the plain getter's text, and the 68 bounds
            // come from the first call.
            if (w.Ratio != null && w.RatioMax != null && w.RatioMin != null)
            {
                Ratio = w.GetRatioAndConfInterval68(out confMax68, out confMin68);
                RatioMax68 = confMax68;
                RatioMin68 = confMin68;
                Ratio = w.GetRatioAndConfInterval(out confMax, out confMin);
                RatioMax = confMax;
                RatioMin = confMin;
           }
            // RW ratio bounds come from values already on the Well and are shown whenever both
            // exist.
            if (w.RWRatioMax != null && w.RWRatioMin != null)
            {
                w.GetRWRatioConfInterval68(out confMax68, out confMin68);
                RWRatioMax68 = confMax68;
                RWRatioMin68 = confMin68;
                w.GetRWRatioConfInterval(out confMax, out confMin);
                RWRatioMax = confMax;
                RWRatioMin = confMin;
            }

            // fractional abundance
            if (w.Concentration[FAMIndex] != null && w.Concentration[FAMIndex] != 0.0 && w.Concentration[VICIndex] != null && w.Concentration[VICIndex] != 0.0)
            {
                {
                    //if FAM is Reference and VIC is Unknown
                    if (w.AssayType[FAMIndex] == WellView.Type_Reference && w.AssayType[VICIndex] == WellView.Type_Unknown)
                    {
                        // Fractional abundance takes the four quadrant counts, both channels'
                        // positive and negative counts and the raw droplet volume. The same
                        // pairing rule chooses the channel index.
                        QSAlgorithms.CalculateFractionalAbundancePerWell(
                            w.PosPos,
                            w.PosNeg,
                            w.NegPos,
                            w.NegNeg,
                            w.Positives[FAMIndex],
                            w.Negatives[FAMIndex],
                            w.Positives[VICIndex],
                            w.Negatives[VICIndex],
                            w.DropletVolume,
                            out ratio2,
                            out ratio2Max,
                            out ratio2Min,
                            out ratio2Max68,
                            out ratio2Min68,
                            QSAlgorithms.InvertRatioCharts,
                            w.ReferenceAssayNumber,
                            w.TargetAssayNumber,
                            FAMIndex
                            );
                    }
                    //If FAM is Unknown and VIC is Reference or Unknown
                    else if (w.AssayType[FAMIndex] == WellView.Type_Unknown && (w.AssayType[VICIndex] == WellView.Type_Reference || w.AssayType[VICIndex] == WellView.Type_Unknown))
                    {
                        QSAlgorithms.CalculateFractionalAbundancePerWell(
                            w.PosPos,
                            w.PosNeg,
                            w.NegPos,
                            w.NegNeg,
                            w.Positives[FAMIndex],
                            w.Negatives[FAMIndex],
                            w.Positives[VICIndex],
                            w.Negatives[VICIndex],
                            w.DropletVolume,
                            out ratio2,
                            out ratio2Max,
                            out ratio2Min,
                            out ratio2Max68,
                            out ratio2Min68,
                            QSAlgorithms.InvertRatioCharts,
                            w.ReferenceAssayNumber,
                            w.TargetAssayNumber,
                            VICIndex
                            );
                    }
                    else
                    {
                        ratio2 = Double.NaN;
                        ratio2Max68 = Double.NaN;
                        ratio2Min68 = Double.NaN;
                        ratio2Max = Double.NaN;
                        ratio2Min = Double.NaN;
                    }
                    // Same finite-value test: a NaN or infinite ratio2 or main bound nulls all
                    // five Ratio2 values on the Well.
                    if (Double.IsNaN(ratio2) || Double.IsNaN(ratio2Max) || Double.IsNaN(ratio2Min) || Double.IsInfinity(ratio2) || Double.IsInfinity(ratio2Max) || Double.IsInfinity(ratio2Min))
                    {
                        w.Ratio2 = null;
                        w.Ratio2Min = null;
                        w.Ratio2Max = null;
                        w.Ratio2Min68 = null;
                        w.Ratio2Max68 = null;
                    }
                    else
                    {
                        w.Ratio2 = (float)ratio2;
                        w.Ratio2Min = (float)ratio2Min;
                        w.Ratio2Max = (float)ratio2Max;
                        w.Ratio2Min68 = (float)ratio2Min68;
                        w.Ratio2Max68 = (float)ratio2Max68;
                    }
                }

            }
            else
            {
                w.Ratio2 = null;
                w.Ratio2Min = null;
                w.Ratio2Max = null;
                w.Ratio2Min68 = null;
                w.Ratio2Max68 = null;
            }
            // Ratio2 keeps the plain getter's return, and the 68 bounds come from the first call.
            if (w.Ratio2 != null && w.Ratio2Max != null && w.Ratio2Min != null)
            {
                Ratio2 = w.GetRatio2AndConfInterval68(out confMax68, out confMin68);
                Ratio2Max68 = confMax68;
                Ratio2Min68 = confMin68;
                Ratio2 = w.GetRatio2AndConfInterval(out confMax, out confMin);
                Ratio2Max = confMax;
                Ratio2Min = confMin;
            }
            // RW fractional-abundance bounds are shown whenever the Well already holds both.
            if (w.RWRatio2Max != null && w.RWRatio2Min != null)
            {

                w.GetRWRatio2ConfInterval(out confMax, out confMin);
                RWRatio2Max = confMax;
                RWRatio2Min = confMin;
                w.GetRWRatio2ConfInterval68(out confMax68, out confMin68);
                RWRatio2Max68 = confMax68;
                RWRatio2Min68 = confMin68;
            }



            threshold = 0.0;
            multiWellThreshold = 0.0;

            // The count of selected plate wells decides SetThreshold's single-well versus
            // multi-well view. It counts the plate selection even when this row is a merged well.
            int selectedPlateWells = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;


            // Ch1 branch; the Ch2 branch below follows the same steps with the channel roles
            // swapped.
            if (targetType == "Ch1")
            {
                // CNV columns are blanked on the Ch1 row when Ch1 is the reference. For the
                // FAM-reference pairing they therefore appear only on the Ch2 row.
                if (w.AssayType[0] == WellView.Type_Reference)
                {
                    CNV = "";
                    CNVMax = "";
                    CNVMin = "";
                    CNVMax68 = "";
                    CNVMin68 = "";
                    RWCNVMax = "";
                    RWCNVMin = "";
                    RWCNVMax68 = "";
                    RWCNVMin68 = "";
                    ReferenceCopyNumber = "";
                    TargetCopyNumber = "";
                }
                // Each channel's single-well flag goes to its own SetThreshold call, so the two
                // channels can be in different views.
                var singleSelectWellThresholdingFAM = w.UseSingleWell[0];
                IsAutoClassified = !w.UseManualSetting[0];
                var singleSelectWellThresholdingVIC = w.UseSingleWell[1];


                // In this branch, threshold receives the Ch1 value shown in Threshold and
                // ThresholdQuality. multiWellThreshold receives the Ch2 value, which is then
                // passed to SetVICConc.
                SetFAMThreshold(ctrl, w, singleSelectWellThresholdingFAM, selectedPlateWells, out threshold, out thresholdConfidence);
                SetVICThreshold(ctrl, w, singleSelectWellThresholdingVIC, selectedPlateWells, out multiWellThreshold, out multiWellThresholdConfidence);


                Target = FAMTarget;

                TargetType = FAMControl;

                Positive = w.Positives[0].ToString();
                Negative = w.Negatives[0].ToString();

                // Non-merged wells take concentrations from SPDTree and fill every statistic.
                // Merged wells take the shorter else path further down.
                if (!Ctrl.w.Merged)
                {
                    SetFAMThreshold(ctrl, w, singleSelectWellThresholdingFAM, selectedPlateWells, out threshold, out thresholdConfidence);
                    SetVICThreshold(ctrl, w, singleSelectWellThresholdingVIC, selectedPlateWells, out multiWellThreshold, out multiWellThresholdConfidence);

                    // assay type not used
                    if (w.AssayType[1] != ZenraBex.Well.Type_NotUsed)
                    {
                        // VICConc is needed here for the "No Call" blanking test below.
                        SetVICConc(Ctrl, multiWellThreshold, out VICConc);
                    }
                    else
                    {
                        VICConc = "";
                    }

                    // assay type not used
                    if (w.AssayType[0] != ZenraBex.Well.Type_NotUsed)
                    {
                        // FAMConc from SPDTree decides whether intervals are formatted. When it is
                        // numeric, the displayed Conc comes from the Well's getters instead.
                        SetFAMConc(Ctrl, threshold, out FAMConc);

                        // For a numeric concentration, Conc is first set by the 68 getter and then
                        // replaced by the plain getter's return. Both interval pairs and both RW
                        // pairs are filled.
                        if (FAMConc != "No Call" && FAMConc != WellView.Type_Blank && FAMConc != "")
                        {
                            Conc = w.GetConcentrationAndConfInterval68(FAMIndex, out confMax68, out confMin68);
                            ConfMax68 = confMax68;
                            ConfMin68 = confMin68;
                            Conc = w.GetConcentrationAndConfInterval(FAMIndex, out confMax, out confMin);
                            ConfMax = confMax;
                            ConfMin = confMin;
                            w.GetRWConfidenceInterval68(FAMIndex, out RWConfidenceIntervalMax68, out RWConfidenceIntervalMin68);
                            RWConfMax68 = RWConfidenceIntervalMax68;
                            RWConfMin68 = RWConfidenceIntervalMin68;
                            w.GetRWConfidenceInterval(FAMIndex, out RWConfidenceIntervalMax, out RWConfidenceIntervalMin);
                            RWConfMax = RWConfidenceIntervalMax;
                            RWConfMin = RWConfidenceIntervalMin;
                        }
                        else
                        {
                            // A non-numeric result such as "No Call" is shown as is, with every
                            // interval blank.
                            Conc = FAMConc;
                            ConfMax = ConfMax68 = ConfMin = ConfMin68 = "";
                            RWConfMax = RWConfMax68 = RWConfMin = RWConfMin68 = "";
                        }
                    }
                    else
                    {
                        // Unused Ch1 channel: concentration, intervals and counts are blanked.
                        Conc = "";
                        ConfMin = "";
                        ConfMax = "";
                        ConfMin68 = "";
                        ConfMax68 = "";
                        Positive = "";
                        Negative = "";
                    }

                    // Fix invalid "No Call" CNV calculations
                    if (Conc == "No Call" || Conc == WellView.Type_Blank ||
                        VICConc == "No Call" || VICConc == WellView.Type_Blank)
                    {
                        // When either channel's concentration text is "No Call" or Type_Blank,
                        // every two-channel column computed earlier in this method is blanked,
                        // along with the copy numbers.
                        CNV = "";
                        CNVMax = "";
                        CNVMin = "";
                        CNVMax68 = "";
                        CNVMin68 = "";
                        RWCNVMax = "";
                        RWCNVMin = "";
                        RWCNVMax68 = "";
                        RWCNVMin68 = "";
                        Ratio = "";
                        RatioMax = "";
                        RatioMin = "";
                        RatioMax68 = "";
                        RatioMin68 = "";
                        RWRatioMax = "";
                        RWRatioMin = "";
                        RWRatioMax68 = "";
                        RWRatioMin68 = "";
                        Ratio2 = "";
                        Ratio2Max = "";
                        Ratio2Min = "";
                        Ratio2Max68 = "";
                        Ratio2Min68 = "";
                        RWRatio2Max = "";
                        RWRatio2Min = "";
                        RWRatio2Max68 = "";
                        RWRatio2Min68 = "";

                        ReferenceCopyNumber = "";
                        TargetCopyNumber = "";
                    }


                    UseClusterAlgorithm = w.UseClusterAlgorithm[FAMIndex].ToString();
                    WasThresholded = w.WasThresholded.ToString();

                    // Both confidences are copied onto the row before formatting, so the typed
                    // values stay available after the text is made.
                    FAMClusterEventsConfidence = w.ClusterEventsConfidence;
                    FAMMultiWellClusterEventsConfidence = w.MultiWellClusterEventsConfidence;


                    // A null confidence yields an empty column instead of a zero percent.
                    if (FAMClusterEventsConfidence == null)
                    {
                        ClusterQuality = "";
                    }
                    else
                    {
                        double QualityMultiplier = 100.0;
                        // If confidence 0.953 times 100 rounds to 95.3, the float 95.3 widens to
                        // about 95.30000305 inside Math.Min, and "g7" still prints "95.3". Any
                        // value at or above 99.9 prints "99.9".
                        float RoundedClusterQuality = (float)MathHelper.RoundToSignificantFigures((QualityMultiplier * (float)FAMClusterEventsConfidence), 3);
                        ClusterQuality = Math.Min(RoundedClusterQuality, 99.9).ToString("g7");
                    }

                    if (FAMMultiWellClusterEventsConfidence == null)
                    {
                        MultiWellClusterQuality = "";
                    }
                    else
                    {
                        double QualityMultiplier = 100.0;
                        float RoundedMultiWellClusterQuality = (float)MathHelper.RoundToSignificantFigures((QualityMultiplier * (float)FAMMultiWellClusterEventsConfidence), 3);
                        MultiWellClusterQuality = Math.Min(RoundedMultiWellClusterQuality, 99.9).ToString("g7");
                    }


                    double QualityMultiplier2 = 100.0;
                    // thresholdConfidence is whatever SetThreshold returned, so the text-box
                    // fallback shows "0".
                    float RoundedThresholdQuality = (float)MathHelper.RoundToSignificantFigures((QualityMultiplier2 * thresholdConfidence), 3);
                    ThresholdQuality = Math.Min(RoundedThresholdQuality, 99.9).ToString("g7");

                    // Uses the Well's stored multi-well confidence for Ch1, not SetThreshold's
                    // output.
                    float RoundedMultiWellThresholdQuality = (float)MathHelper.RoundToSignificantFigures((QualityMultiplier2 * w.MultiWellThresholdConfidence[FAMIndex]), 3);
                    MultiWellThresholdQuality = Math.Min(RoundedMultiWellThresholdQuality, 99.9).ToString("g7");

                    // A threshold of 2500.5 that the helper leaves unchanged becomes 2501 with
                    // MidpointRounding.AwayFromZero; default to-even rounding would give 2500. The
                    // int then prints without decimals.
                    roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5),MidpointRounding.AwayFromZero);
                    Threshold = roundedThreshold.ToString("g7");

                    if (w.UseClusterAlgorithm[FAMIndex])
                    {
                        Mode = "Cluster";
                    }
                    else
                    {
                        Mode = "Threshold";
                    }
                    // RoundedFlowRate is reused as a scratch float for each statistic. Widths are
                    // rounded to three significant figures and amplitudes to five.
                    if (w.Mean[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.Mean[FAMIndex], 3);
                        WidthMean = RoundedFlowRate.ToString("g7");
                    }
                    if (w.StdDev[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDev[FAMIndex], 3);
                        WidthStdDev = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MeanAmplitude[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MeanAmplitude[FAMIndex], 5);
                        AmplitudeMean = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MaxAmplitude[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MaxAmplitude[FAMIndex], 5);
                        AmplitudeMax = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MinAmplitude[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MinAmplitude[FAMIndex], 5);
                        AmplitudeMin = RoundedFlowRate.ToString("g7");
                    }

                    if (w.MeanAmplitudeofPositives[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MeanAmplitudeofPositives[FAMIndex], 5);
                        AmplitudeMeanPositives = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MeanAmplitudeofNegatives[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MeanAmplitudeofNegatives[FAMIndex], 5);
                        AmplitudeMeanNegatives = RoundedFlowRate.ToString("g7");
                    }
                    // The literal 0 in this test is FAMIndex.
                    if (w.StdDevAmplitudeofPositives[0] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDevAmplitudeofPositives[FAMIndex], 5);
                        AmplitudeStdDevPositives = RoundedFlowRate.ToString("g7");
                    }
                    if (w.StdDevAmplitudeofNegatives[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDevAmplitudeofNegatives[FAMIndex], 5);
                        AmplitudeStdDevNegatives = RoundedFlowRate.ToString("g7");
                    }
                    if (w.StdDevAmplitude[FAMIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDevAmplitude[FAMIndex], 5);
                        AmplitudeStdDev = RoundedFlowRate.ToString("g7");
                    }
                    // ThresholdAuto always comes from w.Threshold, whichever threshold
                    // SetThreshold chose above.
                    roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(w.Threshold[FAMIndex], 5),MidpointRounding.AwayFromZero); 
                    ThresholdAuto = roundedThreshold.ToString("g7"); 

                    if (w.ManualThreshold[FAMIndex] != null)
                    {
                        roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures((double)w.ManualThreshold[FAMIndex], 5), MidpointRounding.AwayFromZero);
                        ThresholdManual = roundedThreshold.ToString("g7");
                    }
                    else
                    {
                        ThresholdManual = "";
                    }
                    // Gate values use the Ch1 entries of the Well's per-channel gate arrays.
                    MinWidthGate = DisplayHelper.RoundToSignificantFiguresForDisplay(w.MinWidthGate[FAMIndex], 3);
                    MaxWidthGate = DisplayHelper.RoundToSignificantFiguresForDisplay(w.MaxWidthGate[FAMIndex], 3);

                    float RoundedMinWidthGateConfidence = (float)MathHelper.RoundToSignificantFigures(w.MinWidthGateConfidence[FAMIndex], 3);
                    MinWidthGateConfidence = RoundedMinWidthGateConfidence.ToString("g7");
                    float RoundedMaxWidthGateConfidence = (float)MathHelper.RoundToSignificantFigures(w.MaxWidthGateConfidence[FAMIndex], 3);
                    MaxWidthGateConfidence = RoundedMaxWidthGateConfidence.ToString("g7");
                    float RoundedWidthGateSigmaMultiplier = (float)MathHelper.RoundToSignificantFigures(w.WidthGateSigmaMultiplier[FAMIndex], 3);
                    WidthGateSigmaMultiplier = RoundedWidthGateSigmaMultiplier.ToString("g7");

                    float RoundedMinQualityGate = (float)MathHelper.RoundToSignificantFigures(w.MinQualityGate[FAMIndex], 3);
                    MinQualityGate = RoundedMinQualityGate.ToString("g7");

                    float RoundedMinQualityGateConfidence = (float)MathHelper.RoundToSignificantFigures(w.MinQualityGateConfidence[FAMIndex], 3);
                    MinQualityGateConfidence = RoundedMinQualityGateConfidence.ToString("g7");

                    StatusBits = w.StatusBits[FAMIndex];
                    StatusBitsString = StatusBits.ToString();
                    // Status is looked up through this.Well, which holds w.FixedLabel, so it needs
                    // a label ConvertToInt accepts.
                    Status = MainForm.SPDTree[ZenraBex.Well.ConvertToInt(this.Well)].StatusString(FAMIndex);
                    StatusToolTip = w.StatusToolTip[FAMIndex];
                    // Replace order matters: "\r\n" is replaced first, so a CR LF pair becomes one
                    // comma, not two. "Low\r\nHigh\tX" becomes "Low,HighX". A null tool tip would
                    // throw here.
                    StatusToolTipString = StatusToolTip.Replace("\r\n", ",").Replace("\n",",").Replace("\r",",").Replace("\t","");

                }
                else
                {
                    // Merged path: no SPDTree lookup. The concentration comes straight from the
                    // Well, and no statistics or status are filled.
                    if (w.UseClusterAlgorithm[FAMIndex])
                    {
                        Mode = "Cluster";
                    }
                    else
                    {
                        Mode = "Threshold";
                    }
                    // A Blank assay type gives ZenraBex.Well.Type_Blank, a null concentration
                    // gives "No Call", and anything else gives the Well's GetConcentration text.
                    if (w.AssayType[FAMIndex] == ZenraBex.Well.Type_Blank || w.Concentration[FAMIndex] == null)
                    {
                        if (w.AssayType[FAMIndex] == ZenraBex.Well.Type_Blank)
                        {
                            Conc = (w.AssayType[FAMIndex] == ZenraBex.Well.Type_Blank) ? ZenraBex.Well.Type_Blank : "No Call";
                        }
                        else
                        {
                            Conc = "No Call";
                        }
                    }
                    else
                    {
                        Conc = w.GetConcentration(FAMIndex);
                    }

                    FAMConc = Conc;

                    // The interval calls run only for a real value, and they also replace Conc and
                    // FAMConc with the plain getter's text.
                    if (Conc == "No Call" || Conc == WellView.Type_Blank || Conc == "")
                    {
                        ConfMax = "";
                        ConfMin = "";
                        ConfMax68 = "";
                        ConfMin68 = "";
                    }
                    else
                    {
                        Conc = w.GetConcentrationAndConfInterval68(FAMIndex, out confMax68, out confMin68);
                        ConfMax68 = confMax68;
                        ConfMin68 = confMin68;
                        FAMConc = Conc = w.GetConcentrationAndConfInterval(FAMIndex, out confMax, out confMin);
                        ConfMax = confMax;
                        ConfMin = confMin;
                    }
                    // RW intervals follow the same test as the plain intervals.
                    if (Conc != "No Call" && Conc != WellView.Type_Blank && Conc != "")
                    {
                        w.GetRWConfidenceInterval68(FAMIndex, out RWConfidenceIntervalMax68, out RWConfidenceIntervalMin68);
                        RWConfMax68 = RWConfidenceIntervalMax68;
                        RWConfMin68 = RWConfidenceIntervalMin68;
                        w.GetRWConfidenceInterval(FAMIndex, out RWConfidenceIntervalMax, out RWConfidenceIntervalMin);
                        RWConfMax = RWConfidenceIntervalMax;
                        RWConfMin = RWConfidenceIntervalMin;
                    }
                    else
                    {
                        RWConfMax = RWConfMax68 = RWConfMin = RWConfMin68 = "";
                    }
                }

                NumberOfRejectedEvents = w.NumberOfRejectedEvents.ToString();
                NumberOfSaturatedEvents = w.NumberOfSaturatedEvents.ToString();
                // Labels starting with "M" blank the trigger, flow, sample-rate and status fields,
                // overriding FlowRate and SampleRate set near the top. This test uses the label,
                // while the branch above used Ctrl.w.Merged.
                if (w.FixedLabel.Substring(0, 1) == "M")
                {
                    AutomaticWellDetection = "";
                    TriggerSigmaMultiplier = "";
                    TriggerFixedOffset = "";
                    MinAmplitude = "";
                    FlowRate = "";
                    SampleRate = "";
                    SingleWell = "";
                    StatusToolTip = "";
                    StatusToolTipString = "";
                    StatusBitsString = "";
                }
                else
                {
                    // Non-merged rows show Ch1 trigger values at five significant figures and
                    // recompute FlowRate and SampleRate the same way as near the top.
                    AutomaticWellDetection = IsAutoClassified.ToString();
                    float roundedTriggerSigmaMultiplier = (float)MathHelper.RoundToSignificantFigures(w.TriggerSigmaMultiplier[FAMIndex], 5);
                    TriggerSigmaMultiplier = roundedTriggerSigmaMultiplier.ToString("g7");
                    float roundedTriggerFixedOffset = (float)MathHelper.RoundToSignificantFigures(w.TriggerFixedOffset[FAMIndex], 5);
                    TriggerFixedOffset = roundedTriggerFixedOffset.ToString("g7");
                    MinAmplitude = DisplayHelper.RoundToSignificantFiguresForDisplay(w.TriggerMinAmplitude[FAMIndex], 5);

                    float roundedFlowRate = (float)MathHelper.RoundToSignificantFigures(w.FlowRate, 5);

                    FlowRate = roundedFlowRate.ToString("g7");

                    float roundedSampleRate = (float)MathHelper.RoundToSignificantFigures(w.SampleRate, 5);

                    SampleRate = roundedSampleRate.ToString("g7");

                    SingleWell = w.UseSingleWell[FAMIndex].ToString();
                }

                // These whole-well counters are written for each channel row.
                WidthRejects = w.WidthRejects.ToString();
                QualityRejects = w.QualityRejects.ToString();
                MinAmplitudeRejects = w.MinAmplitudeRejects.ToString();
                VerticalStreakRejects = w.VerticalStreakRejects.ToString();
                VerticalStreaks = w.NumberOfVerticalStreaks.ToString();
            }
            else if (targetType == "Ch2")
            {
                // CNV columns are blanked on the Ch2 row when Ch1 is Unknown. For that pairing,
                // copy number therefore appears on the Ch1 row.
                if (w.AssayType[0] == WellView.Type_Unknown)
                {
                    CNV = "";
                    CNVMax = "";
                    CNVMin = "";
                    CNVMax68 = "";
                    CNVMin68 = "";
                    RWCNVMax = "";
                    RWCNVMin = "";
                    ReferenceCopyNumber = "";
                    TargetCopyNumber = "";
                }
                // IsAutoClassified follows Ch2's manual flag in this branch.
                var singleSelectWellThresholdingVIC = w.UseSingleWell[VICIndex];
                IsAutoClassified = !w.UseManualSetting[VICIndex];
                var singleSelectWellThresholdingFAM = w.UseSingleWell[0];


                TargetType = VICControl;

                Target = VICTarget;

                Positive = w.Positives[1].ToString();
                Negative = w.Negatives[1].ToString();

                if (!Ctrl.w.Merged)
                {

                    // Roles are reversed from Ch1: the Ch1 result goes into multiWellThreshold,
                    // and the Ch2 result, which is shown in Threshold, goes into threshold.
                    SetFAMThreshold(ctrl, w, singleSelectWellThresholdingFAM, selectedPlateWells, out multiWellThreshold, out multiWellThresholdConfidence);
                    SetVICThreshold(ctrl, w, singleSelectWellThresholdingVIC, selectedPlateWells, out threshold, out thresholdConfidence);


                    if (w.AssayType[0] != ZenraBex.Well.Type_NotUsed)
                    {
                        // FAMConc here feeds only the blanking test below.
                        SetFAMConc(Ctrl, multiWellThreshold, out FAMConc);
                    }
                    else
                    {
                        FAMConc = "";
                    }
                    // assay type not used
                    if (w.AssayType[1] != ZenraBex.Well.Type_NotUsed)
                    {
                        SetVICConc(Ctrl, threshold, out VICConc);

                        // Same numeric test as for Ch1: a real value takes the Well's interval
                        // getters, with Conc ending as the plain getter's text.
                        if (VICConc != "No Call" && VICConc != WellView.Type_Blank && VICConc != "")
                        {
                            Conc = w.GetConcentrationAndConfInterval68(VICIndex, out confMax68, out confMin68);
                            ConfMax68 = confMax68;
                            ConfMin68 = confMin68;
                            Conc = w.GetConcentrationAndConfInterval(VICIndex, out confMax, out confMin);
                            ConfMax = confMax;
                            ConfMin = confMin;
                            w.GetRWConfidenceInterval68(VICIndex, out RWConfidenceIntervalMax68, out RWConfidenceIntervalMin68);
                            RWConfMax68 = RWConfidenceIntervalMax68;
                            RWConfMin68 = RWConfidenceIntervalMin68;
                            w.GetRWConfidenceInterval(VICIndex, out RWConfidenceIntervalMax, out RWConfidenceIntervalMin);
                            RWConfMax = RWConfidenceIntervalMax;
                            RWConfMin = RWConfidenceIntervalMin;
                        }
                        else
                        {
                            Conc = VICConc;
                            ConfMax = ConfMax68 = ConfMin = ConfMin68 = "";
                            RWConfMax = RWConfMax68 = RWConfMin = RWConfMin68 = "";
                        }
                    }
                    else
                    {
                        // Unused Ch2 also empties Target and Dye, so the row's Dye no longer reads
                        // "Ch2".
                        Target = "";
                        Dye = "";
                        Conc = "";
                        ConfMin = "";
                        ConfMin68 = "";
                        ConfMax = "";
                        ConfMax68 = "";
                        RWConfMin = "";
                        RWConfMin68 = "";
                        RWConfMax = "";
                        RWConfMax68 = "";
                        Positive = "";
                        Negative = "";
                    }

                    // Fix invalid "No Call" CNV calculations
                    if (Conc == "No Call" || Conc == WellView.Type_Blank ||
                        FAMConc == "No Call" || FAMConc == WellView.Type_Blank)
                    {
                        // Same blanking of two-channel columns as for Ch1, keyed on this channel's
                        // Conc and the Ch1 FAMConc.
                        CNV = "";
                        CNVMax = "";
                        CNVMin = "";
                        CNVMax68 = "";
                        CNVMin68 = "";
                        RWCNVMax = "";
                        RWCNVMin = "";
                        RWCNVMax68 = "";
                        RWCNVMin68 = "";
                        Ratio = "";
                        RatioMax = "";
                        RatioMin = "";
                        RatioMax68 = "";
                        RatioMin68 = "";
                        RWRatioMax = "";
                        RWRatioMin = "";
                        RWRatioMax68 = "";
                        RWRatioMin68 = "";
                        Ratio2 = "";
                        Ratio2Max = "";
                        Ratio2Max68 = "";
                        Ratio2Min = "";
                        Ratio2Min68 = "";
                        RWRatio2Max = "";
                        RWRatio2Min = "";
                        RWRatio2Max68 = "";
                        RWRatio2Min68 = "";
                        ReferenceCopyNumber = "";
                        TargetCopyNumber = "";
                    }



                    UseClusterAlgorithm = w.UseClusterAlgorithm[VICIndex].ToString();
                    WasThresholded = w.WasThresholded.ToString();

                    // The same channel-independent confidences as in the Ch1 branch, stored under
                    // the Ch2 names.
                    VICClusterEventsConfidence = w.ClusterEventsConfidence;
                    VICMultiWellClusterEventsConfidence = w.MultiWellClusterEventsConfidence;


                    if (VICClusterEventsConfidence == null)
                    {
                        ClusterQuality = "";
                    }
                    else
                    {
                        double QualityMultiplier = 100.0;
                        float RoundedClusterQuality = (float)MathHelper.RoundToSignificantFigures((QualityMultiplier * (float)VICClusterEventsConfidence), 3);
                        ClusterQuality = Math.Min((float)RoundedClusterQuality, 99.9).ToString("g7");
                    }

                    if (VICMultiWellClusterEventsConfidence == null)
                    {
                        MultiWellClusterQuality = "";
                    }
                    else
                    {
                        double QualityMultiplier = 100.0;
                        float RoundedMultiWellClusterQuality = (float)MathHelper.RoundToSignificantFigures((QualityMultiplier * (float)VICMultiWellClusterEventsConfidence), 3);
                        MultiWellClusterQuality = Math.Min(RoundedMultiWellClusterQuality, 99.9).ToString("g7");
                    }

                    Mode = "Threshold";


                    double VICQualityMultiplier2 = 100.0;
                    float VICRoundedThresholdQuality = (float)MathHelper.RoundToSignificantFigures((VICQualityMultiplier2 * thresholdConfidence), 3);
                    ThresholdQuality = Math.Min(VICRoundedThresholdQuality, 99.9).ToString("g7");

                    float VICRoundedMultiWellThresholdQuality = (float)MathHelper.RoundToSignificantFigures((VICQualityMultiplier2 * w.MultiWellThresholdConfidence[VICIndex]), 3);
                    MultiWellThresholdQuality = Math.Min(VICRoundedMultiWellThresholdQuality, 99.9).ToString("g7");

                    // Same rounding as for Ch1: five significant figures, then a whole number with
                    // midpoints away from zero.
                    roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero); 
                    Threshold = roundedThreshold.ToString("g7");

                    if (w.UseClusterAlgorithm[VICIndex])
                    {
                        Mode = "Cluster";
                    }
                    else
                    {
                        Mode = "Threshold";
                    }
                    if (w.Mean[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.Mean[VICIndex], 3);
                        WidthMean = RoundedFlowRate.ToString("g7");
                    }
                    if (w.StdDev[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDev[VICIndex], 3);
                        WidthStdDev = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MeanAmplitude[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MeanAmplitude[VICIndex], 5);
                        AmplitudeMean = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MaxAmplitude[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MaxAmplitude[VICIndex], 5);
                        AmplitudeMax = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MinAmplitude[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MinAmplitude[VICIndex], 5);
                        AmplitudeMin = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MeanAmplitudeofPositives[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MeanAmplitudeofPositives[VICIndex], 5);
                        AmplitudeMeanPositives = RoundedFlowRate.ToString("g7");
                    }
                    if (w.MeanAmplitudeofNegatives[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.MeanAmplitudeofNegatives[VICIndex], 5);
                        AmplitudeMeanNegatives = RoundedFlowRate.ToString("g7");
                    }
                    if (w.StdDevAmplitudeofPositives[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDevAmplitudeofPositives[VICIndex], 5);
                        AmplitudeStdDevPositives = RoundedFlowRate.ToString("g7");
                    }
                    if (w.StdDevAmplitudeofNegatives[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDevAmplitudeofNegatives[VICIndex], 5);
                        AmplitudeStdDevNegatives = RoundedFlowRate.ToString("g7");
                    }
                    if (w.StdDevAmplitude[VICIndex] != null)
                    {
                        RoundedFlowRate = (float)MathHelper.RoundToSignificantFigures((float)w.StdDevAmplitude[VICIndex], 5);
                        AmplitudeStdDev = RoundedFlowRate.ToString("g7");

                    }
                    // ThresholdAuto always reflects w.Threshold for Ch2, not SetThreshold's
                    // choice.
                    roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(w.Threshold[VICIndex] , 5), MidpointRounding.AwayFromZero);
                    ThresholdAuto = roundedThreshold.ToString("g7"); 
                    if (w.ManualThreshold[VICIndex] != null)
                    {
                        roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures((double)w.ManualThreshold[VICIndex] , 5), MidpointRounding.AwayFromZero);
                        ThresholdManual = roundedThreshold.ToString("g7");
                    }
                    else
                    {
                        ThresholdManual = "";
                    }
                    MinWidthGate = DisplayHelper.RoundToSignificantFiguresForDisplay(w.MinWidthGate[VICIndex], 3);
                    float RoundedMinWidthGateConfidence = (float)MathHelper.RoundToSignificantFigures(w.MinWidthGateConfidence[VICIndex], 3);
                    MinWidthGateConfidence = RoundedMinWidthGateConfidence.ToString("g7");

                    MaxWidthGate = DisplayHelper.RoundToSignificantFiguresForDisplay(w.MaxWidthGate[VICIndex], 3);
                    float RoundedMaxWidthGateConfidence = (float)MathHelper.RoundToSignificantFigures(w.MaxWidthGateConfidence[VICIndex], 3);
                    MaxWidthGateConfidence = RoundedMaxWidthGateConfidence.ToString("g7");

                    float RoundedWidthGateSigmaMultiplier = (float)MathHelper.RoundToSignificantFigures(w.WidthGateSigmaMultiplier[VICIndex], 3);
                    WidthGateSigmaMultiplier = RoundedWidthGateSigmaMultiplier.ToString("g7");

                    float RoundedMinQualityGate = (float)MathHelper.RoundToSignificantFigures(w.MinQualityGate[VICIndex], 3);
                    MinQualityGate = RoundedMinQualityGate.ToString("g7");

                    float RoundedMinQualityGateConfidence = (float)MathHelper.RoundToSignificantFigures(w.MinQualityGateConfidence[VICIndex], 3);
                    MinQualityGateConfidence = RoundedMinQualityGateConfidence.ToString("g7");
                    StatusBits = w.StatusBits[VICIndex];
                    StatusBitsString = StatusBits.ToString();
                    // Status uses the Ch2 index of the same SPDTree entry as the Ch1 row.
                    Status = MainForm.SPDTree[ZenraBex.Well.ConvertToInt(this.Well)].StatusString(VICIndex);
                    StatusToolTip = w.StatusToolTip[VICIndex];
                    StatusToolTipString = StatusToolTip.Replace("\r\n", ",").Replace("\n", ",").Replace("\r", ",").Replace("\t", "");
                }
                else
                {
                    // Merged Ch2 path, the same as the merged Ch1 path but with VICIndex.
                    if (w.UseClusterAlgorithm[VICIndex])
                    {
                        Mode = "Cluster";
                    }
                    else
                    {
                        Mode = "Threshold";
                    }
                    // A Blank assay type gives ZenraBex.Well.Type_Blank, a null concentration
                    // gives "No Call", and otherwise GetConcentration is used.
                    if (w.AssayType[VICIndex] == ZenraBex.Well.Type_Blank || w.Concentration[VICIndex] == null)
                    {
                        if (w.AssayType[VICIndex] == ZenraBex.Well.Type_Blank)
                        {
                            Conc = (w.AssayType[VICIndex] == ZenraBex.Well.Type_Blank) ? ZenraBex.Well.Type_Blank : "No Call";
                        }
                        else
                        {
                            Conc = "No Call";
                        }
                    }
                    else
                    {
                        Conc = w.GetConcentration(VICIndex);
                    }

                    VICConc = Conc;

                    if (Conc == "No Call" || Conc == WellView.Type_Blank || Conc == "")
                    {
                        ConfMax = "";
                        ConfMin = "";
                        ConfMax68 = "";
                        ConfMin68 = "";
                    }
                    else
                    {
                        Conc = w.GetConcentrationAndConfInterval68(VICIndex, out confMax68, out confMin68);
                        ConfMax68 = confMax68;
                        ConfMin68 = confMin68;
                        VICConc = Conc = w.GetConcentrationAndConfInterval(VICIndex, out confMax, out confMin);
                        ConfMax = confMax;
                        ConfMin = confMin;
                    }
                    if (Conc != "No Call" && Conc != WellView.Type_Blank && Conc != "")
                    {
                        w.GetRWConfidenceInterval68(VICIndex, out RWConfidenceIntervalMax68, out RWConfidenceIntervalMin68);
                        RWConfMax68 = RWConfidenceIntervalMax68;
                        RWConfMin68 = RWConfidenceIntervalMin68;
                        w.GetRWConfidenceInterval(VICIndex, out RWConfidenceIntervalMax, out RWConfidenceIntervalMin);
                        RWConfMax = RWConfidenceIntervalMax;
                        RWConfMin = RWConfidenceIntervalMin;
                    }
                    else
                    {
                        RWConfMax = RWConfMax68 = RWConfMin = RWConfMin68 = "";
                    }
                }

                NumberOfRejectedEvents = w.NumberOfRejectedEvents.ToString();
                NumberOfSaturatedEvents = w.NumberOfSaturatedEvents.ToString();
                // The merged-label test blanks the same fields as on the Ch1 row.
                if (w.FixedLabel.Substring(0, 1) == "M")
                {
                    AutomaticWellDetection = "";
                    TriggerSigmaMultiplier = "";
                    TriggerFixedOffset = "";
                    MinAmplitude = "";
                    FlowRate = "";
                    SampleRate = "";
                    SingleWell = "";
                    StatusToolTip = "";
                    StatusToolTipString = "";
                    StatusBitsString = "";
                }
                else
                {
                    // Non-merged rows take Ch2 trigger settings and recompute FlowRate and
                    // SampleRate.
                    AutomaticWellDetection = IsAutoClassified.ToString();
                    float roundedTriggerSigmaMultiplier = (float)MathHelper.RoundToSignificantFigures(w.TriggerSigmaMultiplier[VICIndex], 5);
                    TriggerSigmaMultiplier = roundedTriggerSigmaMultiplier.ToString("g7");
                    float roundedTriggerFixedOffset = (float)MathHelper.RoundToSignificantFigures(w.TriggerFixedOffset[VICIndex], 5);
                    TriggerFixedOffset = roundedTriggerFixedOffset.ToString("g7");
                    MinAmplitude = DisplayHelper.RoundToSignificantFiguresForDisplay(w.TriggerMinAmplitude[VICIndex], 5);

                    float roundedFlowRate = (float)MathHelper.RoundToSignificantFigures(w.FlowRate, 5);
                    FlowRate = roundedFlowRate.ToString("g7");

                    float roundedSampleRate = (float)MathHelper.RoundToSignificantFigures(w.SampleRate, 5);

                    SampleRate = roundedSampleRate.ToString("g7");

                    SingleWell = w.UseSingleWell[VICIndex].ToString();
                }
                WidthRejects = w.WidthRejects.ToString();
                QualityRejects = w.QualityRejects.ToString();
                MinAmplitudeRejects = w.MinAmplitudeRejects.ToString();
                VerticalStreakRejects = w.VerticalStreakRejects.ToString();
                VerticalStreaks = w.NumberOfVerticalStreaks.ToString();

            }
            else
            {
                // For a targetType other than "Ch1" or "Ch2", the row's channel columns are
                // blanked and Dye is emptied. The shared columns set earlier in this method
                // remain.
                Target = "";
                Dye = "";
                Conc = "";
                ConfMin = "";
                ConfMax = "";
                ConfMin68 = "";
                ConfMax68 = "";
                RWConfMin = "";
                RWConfMax = "";
                Positive = "";
                Negative = "";
            }
            double ConcentrationPerWellDecimal;
            
            // Double.TryParse uses the current culture. Conc "12.5" gives "250", while "No Call"
            // or any merged row gives an empty string.
            if((w.FixedLabel.Substring(0, 1) != "M") && (Double.TryParse(Conc, out ConcentrationPerWellDecimal)))
            {
                ConcPerWell = (ConcentrationPerWellDecimal * 20).ToString();
            }
            else
            {
                ConcPerWell = "";
            }
        }

        /// <summary>
        /// Lazy cache that builds only while AllFAMVICWells is empty. Once it is filled, the
        /// Alternating argument and the current toggle are ignored, so a rebuild needs
        /// InitializeFAMVICWells. An empty build is retried on each call. InitializeFAMVICWells
        /// returns the same list it filled, so the assignment keeps the same instance.
        /// </summary>
        internal static List<WellView> GetFAMVICWells(bool Alternating = false)
        {
            if (AllFAMVICWells.Count == 0)
            {
                AllFAMVICWells = InitializeFAMVICWells(Alternating);
            }

            return AllFAMVICWells;
        }

        /// <summary>
        /// For each selected control, in selection order, appends the first cached row whose Ctrl
        /// is that control and whose Dye matches, provided the control's channel is not
        /// Type_NotUsed. The break stops the search after one match per control.
        /// </summary>
        private static void GetSelectedWells(string dye, int channel)
        {
            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                QSMiniWellInfoCtrl tempMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                for (int j = 0; j < AllFAMVICWells.Count; j++)
                {
                    if (AllFAMVICWells[j].Ctrl == tempMiniWellCtrl && AllFAMVICWells[j].Dye == dye && tempMiniWellCtrl.w.AssayType[channel] != WellView.Type_NotUsed)
                    {
                        FAMVICSelectedWells.Add(AllFAMVICWells[j]);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds FAMVICSelectedWells from the cache and the current plate selection. Without
        /// Alternating, rows are grouped by channel in toggle order, so FAM_VIC lists every
        /// selected Ch1 row and then every Ch2 row. With Alternating, each selected control
        /// contributes all its matching rows together, in cache order. A toggle outside the four
        /// handled values gives an empty list.
        /// </summary>
        internal static List<WellView> GetFAMVICSelectedWells(bool Alternating = false)
        {
            GetFAMVICWells(Alternating);

            // Cleared in place, so a list returned by an earlier call empties and refills as well.
            FAMVICSelectedWells.Clear();

            QSMiniWellInfoCtrl tempMiniWellCtrl = null;
            int i = 0;
            int j = 0;

            if (!Alternating)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                {
                    GetSelectedWells("Ch1", 0);
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                {
                    GetSelectedWells("Ch2", 1);
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                {
                    GetSelectedWells("Ch1", 0);
                    GetSelectedWells("Ch2", 1);
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                {
                    GetSelectedWells("Ch2", 1);
                    GetSelectedWells("Ch1", 0);
                }
            }
            else
            {
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    tempMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                    for (j = 0; j < AllFAMVICWells.Count; j++)
                    {
                        if (AllFAMVICWells[j].Ctrl == tempMiniWellCtrl)
                        {
                            if (((AllFAMVICWells[j].Dye == "Ch1") && (tempMiniWellCtrl.w.AssayType[0] != WellView.Type_NotUsed)) ||
                                ((AllFAMVICWells[j].Dye == "Ch2") && (tempMiniWellCtrl.w.AssayType[1] != WellView.Type_NotUsed)))
                            {
                                // Within Alternating, FAM and VIC keep only their own dye, while
                                // FAM_VIC and VIC_FAM add every matching row, so their channel
                                // order comes from how the cache was built.
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                                {
                                    if (AllFAMVICWells[j].Dye == "Ch1")
                                    {
                                        FAMVICSelectedWells.Add(AllFAMVICWells[j]);
                                    }
                                }
                                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                                {
                                    if (AllFAMVICWells[j].Dye == "Ch2")
                                    {
                                        FAMVICSelectedWells.Add(AllFAMVICWells[j]);
                                    }
                                }
                                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                                {
                                    FAMVICSelectedWells.Add(AllFAMVICWells[j]);
                                }
                                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                                {
                                    FAMVICSelectedWells.Add(AllFAMVICWells[j]);
                                }
                            }
                        }
                    }
                }
            }

            return FAMVICSelectedWells;
        }

        /// <summary>
        /// Creates a row, which runs CopyFromWells, only when the channel's assay type is not
        /// Type_NotUsed. The control's w is passed as the Well.
        /// </summary>
        private static void AddWellIfAssayTypeIsNotNotUsed(List<WellView> wellList, QSMiniWellInfoCtrl tempMiniWellCtrl,
                                                           int channel, string targetType)
        {
            if (tempMiniWellCtrl.w.AssayType[channel] != WellView.Type_NotUsed)
            {
                WellView tempWell = new WellView(tempMiniWellCtrl, tempMiniWellCtrl.w, targetType);
                wellList.Add(tempWell);
            }
        }

        /// <summary>
        /// Scans columns 1 to 12 and rows 1 to 8 of the plate's table layout, row by row, skipping
        /// row 0 and column 0. Each of those 96 cells must hold a QSMiniWellInfoCtrl, because an
        /// empty cell gives null and the later w access throws.
        /// </summary>
        private static void AddAllWellsWhereAssayTypeIsNotNotUsed(List<WellView> wellList, int channel, string targetType)
        {
            for (int row = 1; row <= 8; row++)
            {
                for (int column = 1; column <= 12; column++) 
                {
                    QSMiniWellInfoCtrl ctrl = (QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row);
                    AddWellIfAssayTypeIsNotNotUsed(wellList, ctrl, channel, targetType);

                }
            }
        }
        /// <summary>
        /// Clears and refills the shared AllFAMVICWells. For two wells with both channels used
        /// under FAM_VIC, without Alternating the order is well1 Ch1, well2 Ch1, well1 Ch2, well2
        /// Ch2. With Alternating it is well1 Ch1, well1 Ch2, well2 Ch1, well2 Ch2. VIC_FAM swaps
        /// the channels in both cases. Each new row runs CopyFromWells, so this reads the current
        /// selection and threshold state.
        /// </summary>
        public static List<WellView> InitializeFAMVICWells(bool Alternating = false)
        {
            AllFAMVICWells.Clear();
            
            QSMiniWellInfoCtrl tempMiniWellCtrl = null;
            int row = 0;
            int column = 0;

            if (!Alternating)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                {
                    AddAllWellsWhereAssayTypeIsNotNotUsed(AllFAMVICWells, 0, "Ch1");
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                {
                    AddAllWellsWhereAssayTypeIsNotNotUsed(AllFAMVICWells, 1, "Ch2");
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                {
                    AddAllWellsWhereAssayTypeIsNotNotUsed(AllFAMVICWells, 0, "Ch1");
                    AddAllWellsWhereAssayTypeIsNotNotUsed(AllFAMVICWells, 1, "Ch2");
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                {
                    AddAllWellsWhereAssayTypeIsNotNotUsed(AllFAMVICWells, 1, "Ch2");
                    AddAllWellsWhereAssayTypeIsNotNotUsed(AllFAMVICWells, 0, "Ch1");
                }
            }
            else
            {
                // Alternating walks the same 8 by 12 grid directly, adding both channels of a cell
                // before moving on; the toggle is tested again for each cell.
                for (row = 1; row <= 8; row++)
                    for (column = 1; column <= 12; column++)
                    {
                        tempMiniWellCtrl = (QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(column, row);
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                        {
                            AddWellIfAssayTypeIsNotNotUsed(AllFAMVICWells, tempMiniWellCtrl, 0, "Ch1");
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                        {
                            AddWellIfAssayTypeIsNotNotUsed(AllFAMVICWells, tempMiniWellCtrl, 1, "Ch2");
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                        {
                            AddWellIfAssayTypeIsNotNotUsed(AllFAMVICWells, tempMiniWellCtrl, 0, "Ch1");
                            AddWellIfAssayTypeIsNotNotUsed(AllFAMVICWells, tempMiniWellCtrl, 1, "Ch2");
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                        {
                            AddWellIfAssayTypeIsNotNotUsed(AllFAMVICWells, tempMiniWellCtrl, 1, "Ch2");
                            AddWellIfAssayTypeIsNotNotUsed(AllFAMVICWells, tempMiniWellCtrl, 0, "Ch1");
                        }
                    } 
                }
            
            return AllFAMVICWells;
        }

        /// <summary>
        /// Same lazy cache as GetFAMVICWells, over AllMergedFAMVICWells: it builds only while the
        /// list is empty.
        /// </summary>
        internal static List<WellView> GetMergedFAMVICWells(bool Alternating = false)
        {
            if (AllMergedFAMVICWells.Count == 0)
            {
                AllMergedFAMVICWells = InitializeMergedFAMVICWells(Alternating);
            }

            return AllMergedFAMVICWells;
        }

        /// <summary>
        /// Merged selected rows come first, then single-well selected rows. Both helpers rebuild
        /// their own shared lists before the copy, so all three lists reflect the current selection
        /// after the call.
        /// </summary>
        internal static List<WellView> GetMergedAndSingleFAMVICSelectedWells(bool Alternating = false)
        {
            MergedAndSingleFAMVICSelectedWells.Clear();
            GetMergedFAMVICSelectedWells(Alternating);
            GetFAMVICSelectedWells(Alternating);
            int i = 0;

            for (i = 0; i < MergedFAMVICSelectedWells.Count; i++)
            {
                MergedAndSingleFAMVICSelectedWells.Add(MergedFAMVICSelectedWells[i]);
            }
            for (i = 0; i < FAMVICSelectedWells.Count; i++)
            {
                MergedAndSingleFAMVICSelectedWells.Add(FAMVICSelectedWells[i]);
            }


            return MergedAndSingleFAMVICSelectedWells;
        }

        /// <summary>
        /// Merged counterpart of GetSelectedWells: it walks MergedSelectedList and appends at most
        /// one matching cached row per control and dye.
        /// </summary>
        private static void AddAllWellViewsWhereDyeMatchesAndAssayTypeIsNotNotUsed(List<WellView> wellList, string dye, int channel)
        {
            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
            {
                QSMiniWellInfoCtrl tempMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                for (int j = 0; j < AllMergedFAMVICWells.Count; j++)
                {
                    // Find the WellView entry that matches this QSMiniWellInfoCtrl
                    if (AllMergedFAMVICWells[j].Ctrl == tempMiniWellCtrl && AllMergedFAMVICWells[j].Dye == dye && 
                        tempMiniWellCtrl.w.AssayType[channel] != WellView.Type_NotUsed)
                    {
                        wellList.Add(AllMergedFAMVICWells[j]);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same ordering rules as GetFAMVICSelectedWells. Both the cache and the
        /// selection come from MergedSelectedList, so every merged control in that list with a used
        /// channel contributes a row.
        /// </summary>
        internal static List<WellView> GetMergedFAMVICSelectedWells(bool Alternating = false)
        {
            GetMergedFAMVICWells(Alternating);

            MergedFAMVICSelectedWells.Clear();

            QSMiniWellInfoCtrl tempMiniWellCtrl = null;
            int i = 0;
            int j = 0;


            if (!Alternating)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                {
                    AddAllWellViewsWhereDyeMatchesAndAssayTypeIsNotNotUsed(MergedFAMVICSelectedWells, "Ch1", 0);
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                {
                    AddAllWellViewsWhereDyeMatchesAndAssayTypeIsNotNotUsed(MergedFAMVICSelectedWells, "Ch2", 1);
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                {
                    AddAllWellViewsWhereDyeMatchesAndAssayTypeIsNotNotUsed(MergedFAMVICSelectedWells, "Ch1", 0);
                    AddAllWellViewsWhereDyeMatchesAndAssayTypeIsNotNotUsed(MergedFAMVICSelectedWells, "Ch2", 1);
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                {
                    AddAllWellViewsWhereDyeMatchesAndAssayTypeIsNotNotUsed(MergedFAMVICSelectedWells, "Ch2", 1);
                    AddAllWellViewsWhereDyeMatchesAndAssayTypeIsNotNotUsed(MergedFAMVICSelectedWells, "Ch1", 0);
                }
            }
            else
            {
                
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    tempMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                    for (j = 0; j < AllMergedFAMVICWells.Count; j++)
                    {
                        if (AllMergedFAMVICWells[j].Ctrl == tempMiniWellCtrl)
                        {
                            if (((AllMergedFAMVICWells[j].Dye == "Ch1") && (tempMiniWellCtrl.w.AssayType[0] != WellView.Type_NotUsed)) ||
                                ((AllMergedFAMVICWells[j].Dye == "Ch2") && (tempMiniWellCtrl.w.AssayType[1] != WellView.Type_NotUsed)))
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                                {
                                    if (AllMergedFAMVICWells[j].Dye == "Ch1")
                                    {
                                        MergedFAMVICSelectedWells.Add(AllMergedFAMVICWells[j]);
                                    }
                                }
                                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                                {
                                    if (AllMergedFAMVICWells[j].Dye == "Ch2")
                                    {
                                        MergedFAMVICSelectedWells.Add(AllMergedFAMVICWells[j]);
                                    }
                                }
                                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                                {
                                    MergedFAMVICSelectedWells.Add(AllMergedFAMVICWells[j]);
                                }
                                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                                {
                                    MergedFAMVICSelectedWells.Add(AllMergedFAMVICWells[j]);
                                }
                            }
                        }
                    }
                }
            }

            return MergedFAMVICSelectedWells;
        }

        /// <summary>
        /// Walks MergedSelectedList in list order; the loop variable named row is a list index.
        /// </summary>
        private static void AddAllMergedWellsWhereAssayTypeIsNotNotUsed(List<WellView> wellList, int channel, string targetType)
        {
            for (int row = 0; row < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; row++)
            {
                QSMiniWellInfoCtrl ctrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[row];
                AddWellIfAssayTypeIsNotNotUsed(wellList, ctrl, channel, targetType);
            }
        }
        /// <summary>
        /// Works like InitializeFAMVICWells but over MergedSelectedList. With Alternating, both
        /// channels of each merged control are added before moving to the next control.
        /// </summary>
        public static List<WellView> InitializeMergedFAMVICWells(bool Alternating = false)
        {
            AllMergedFAMVICWells.Clear();

            QSMiniWellInfoCtrl tempMiniWellCtrl = null;
            int i = 0;
            if (!Alternating)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                {
                    AddAllMergedWellsWhereAssayTypeIsNotNotUsed(AllMergedFAMVICWells, 0, "Ch1");
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                {
                    AddAllMergedWellsWhereAssayTypeIsNotNotUsed(AllMergedFAMVICWells, 1, "Ch2");
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                {
                    AddAllMergedWellsWhereAssayTypeIsNotNotUsed(AllMergedFAMVICWells, 0, "Ch1");
                    AddAllMergedWellsWhereAssayTypeIsNotNotUsed(AllMergedFAMVICWells, 1, "Ch2");
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                {
                    AddAllMergedWellsWhereAssayTypeIsNotNotUsed(AllMergedFAMVICWells, 1, "Ch2");
                    AddAllMergedWellsWhereAssayTypeIsNotNotUsed(AllMergedFAMVICWells, 0, "Ch1");
                }

            }
            else
            {
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    tempMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM)
                    {
                        AddWellIfAssayTypeIsNotNotUsed(AllMergedFAMVICWells, tempMiniWellCtrl, 0, "Ch1");
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC)
                    {
                        AddWellIfAssayTypeIsNotNotUsed(AllMergedFAMVICWells, tempMiniWellCtrl, 1, "Ch2");
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.FAM_VIC)
                    {
                        AddWellIfAssayTypeIsNotNotUsed(AllMergedFAMVICWells, tempMiniWellCtrl, 0, "Ch1");
                        AddWellIfAssayTypeIsNotNotUsed(AllMergedFAMVICWells, tempMiniWellCtrl, 1, "Ch2");
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle == MainForm.TableDisplayToggle.VIC_FAM)
                    {
                        AddWellIfAssayTypeIsNotNotUsed(AllMergedFAMVICWells, tempMiniWellCtrl, 1, "Ch2");
                        AddWellIfAssayTypeIsNotNotUsed(AllMergedFAMVICWells, tempMiniWellCtrl, 0, "Ch1");
                    }

                }
            }
            return AllMergedFAMVICWells;
        }

        /// <summary>
        /// Cache of all plate rows, filled by InitializeFAMVICWells and read by GetFAMVICWells and
        /// the selection helpers; every caller shares this one instance.
        /// </summary>
        public static List<WellView> AllFAMVICWells = new List<WellView>();
        /// <summary>
        /// Selected plate rows, cleared and refilled on each GetFAMVICSelectedWells call.
        /// </summary>
        public static List<WellView> FAMVICSelectedWells = new List<WellView>();
        public static List<WellView> AllFAMWells = new List<WellView>();
        public static List<WellView> AllVICWells = new List<WellView>();
        public static List<WellView> AllFAMWellsForObjectListViewChecked = new List<WellView>();
        public static List<WellView> AllVICWellsForObjectListViewChecked = new List<WellView>();
        /// <summary>
        /// Cache of merged-well rows, filled by InitializeMergedFAMVICWells and searched by the
        /// merged selection helpers.
        /// </summary>
        public static List<WellView> AllMergedFAMVICWells = new List<WellView>();
        /// <summary>
        /// Selected merged rows, cleared and refilled on each GetMergedFAMVICSelectedWells call.
        /// </summary>
        public static List<WellView> MergedFAMVICSelectedWells = new List<WellView>();
        /// <summary>
        /// Merged selected rows followed by single-well selected rows, rebuilt on each
        /// GetMergedAndSingleFAMVICSelectedWells call.
        /// </summary>
        public static List<WellView> MergedAndSingleFAMVICSelectedWells = new List<WellView>();
        public static List<WellView> AllMergedFAMWells = new List<WellView>();
        public static List<WellView> AllMergedVICWells = new List<WellView>();
    }
}
