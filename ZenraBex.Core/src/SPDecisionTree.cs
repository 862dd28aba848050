/*
 * Grades one well's droplet analysis channel by channel. Init checks its inputs, and Decide then
 * runs SignalProcessing.CalculatePositiveAndNegativePoints, stores the counts and amplitude
 * statistics on the Well, and walks an ordered chain of checks. The first check that matches sets
 * the channel's Status, Reason, Action, report decision and SPDecisionTreeBits flags.
 * UpdateWellStatus then writes packed status bits, a tooltip built by DataTip and a clog flag back
 * onto the Well. Thresholds come from QSApplicationSettings and from per-channel values on the
 * Well, chosen by auto or manual and by single- or multi-well mode. The public readers take the
 * same lock that Init holds while it rebuilds the per-channel arrays.
 */
using System;
using System.Collections;
using System.Linq;

namespace ZenraBex
{
    /// <summary>
    /// Summary description for SPDecisionTree.
    /// </summary>
    public class SPDecisionTree
    {
        /// <summary>
        /// Display strings. ConcentrationString returns NOCALL or BLANK in place of a value. OK,
        /// CHECK, MANUAL and MULTI are the status texts in SPStatusString, and DataTip also puts
        /// CHECK into its override sentence.
        /// </summary>
        public const string NOCALL = "No Call";
        public const string BLANK = "Blank";
        public const string OK = "OK";
        public const string CHECK = "CHECK";
        public const string MANUAL = "Manual";
        public const string MULTI = "Multi";

        private const uint NMeanAmplitudeInLowerClusterThreshold = 0;
        private const double NClusterDistanceThreshold = 0.0;
        private const uint NClusterMinAcceptedEventThreshold = 0;

        private const double NNegativeControlClusterAmplitudeSigmaMultiplier = 3.0;
        private const double NPositiveControlClusterAmplitudeSigmaMultiplier = 3.0;
        private const double NReplicatesLowerClusterAmplitudeSigmaMultiplier = 3.0;
        private const double NReplicatesUpperClusterAmplitudeSigmaMultiplier = 3.0;

        /// <summary>
        /// Used only when a channel is outside cluster mode and has neither a threshold nor a
        /// data-quality value. Fewer than 5 total events, or a channel maximum amplitude under 200,
        /// then ends the channel as CHECK with AcquireNewData.
        /// </summary>
        private const uint NAutoThresholdEventThreshold = 5;
        private const double NAutoThresholdMaxAmplitudeThreshold = 200.0;

        /// <summary>
        /// user readable enumerations and their associated strings
        /// </summary>
        private struct SPStatusStruct
        {
            public SPStatus eStatus;
            public string sString;
        }

        /// <summary>
        /// Pairs a reason with its tooltip text. An entry may hold a {0} placeholder, which DataTip
        /// fills with the droplet-count limit that was tested.
        /// </summary>
        private struct SPReasonStruct
        {
            public SPReason eReason;
            public string sString;
        }

        /// <summary>
        /// Pairs an action with the text that DataTip appends under its 'To View Concentration' or
        /// 'Concentration Not Calculated' heading.
        /// </summary>
        private struct SPActionStruct
        {
            public SPAction eAction;
            public string sString;
        }

        /// <summary>
        /// StatusString searches this lookup table linearly. A status with no row here yields an
        /// empty string, so any SPStatus value that should be shown needs an entry.
        /// </summary>
        private static SPStatusStruct[] SPStatusString = new SPStatusStruct[]
        {
            new SPStatusStruct { eStatus = SPStatus.OK,     sString = OK },
            new SPStatusStruct { eStatus = SPStatus.CHECK,  sString = CHECK },
            new SPStatusStruct { eStatus = SPStatus.MANUAL, sString = MANUAL },
            new SPStatusStruct { eStatus = SPStatus.MULTI,  sString = MULTI }
        };

        /// <summary>
        /// Each text starts with a tab and may use newlines to lay out the tooltip.
        /// DropletCountLessThanN and ExperimentTypeDropletCountLessThanN share one text. DataTip
        /// fills {0} differently for them: the general minimum for the first, and the
        /// experiment-type minimum for the second.
        /// </summary>
        private static SPReasonStruct[] SPReasonString = new SPReasonStruct[]
        {
            new SPReasonStruct { eReason = SPReason.NoReason,                               sString = "No Reason" },
            new SPReasonStruct { eReason = SPReason.DropletCountLessThanN,                  sString = "\tDroplet Count < {0}" },
            new SPReasonStruct { eReason = SPReason.ExperimentTypeDropletCountLessThanN,    sString = "\tDroplet Count < {0}" },
            new SPReasonStruct { eReason = SPReason.AutomaticAnalysisUnsuccessful,          sString = "\tAutomatic Analysis Unsuccessful" },
            new SPReasonStruct { eReason = SPReason.InvalidDropletMeasurements,             sString = "\tInvalid Droplet Measurements\n\tor Droplet Variance Exceeded" },
            new SPReasonStruct { eReason = SPReason.DropletsAnalyzedManually,               sString = "\tDroplets Analyzed Manually" },
            new SPReasonStruct { eReason = SPReason.AutoAnalyzedAsPartOfAMultiWellSelection,sString = "\tAuto Analyzed as part of\n\ta Multi-Well Selection" },
            new SPReasonStruct { eReason = SPReason.DropletMaximumAmplitudeExceeded,        sString = "\tDroplet Maximum Amplitude Exceeded" },
            new SPReasonStruct { eReason = SPReason.DropletCountGreaterThanN,               sString = "\tDroplet Count > {0}" },
        };

        /// <summary>
        /// ActionString searches this table. The NoAction text is never appended to a tooltip,
        /// because DataTip writes its own override sentence for that action.
        /// </summary>
        private static SPActionStruct[] SPActionString = new SPActionStruct[]
        {
            new SPActionStruct { eAction = SPAction.NoAction,           sString = "No Action" },
            new SPActionStruct { eAction = SPAction.UseManualTools,     sString = "\tReview Your Data\n\tUse Manual Analysis Tools" },
            new SPActionStruct { eAction = SPAction.AcquireNewData,     sString = "\tAcquire New Data" }
        };

        /// <summary>
        /// outputs
        /// </summary>
        private SPReportConcentration[] ReportConcentration;

        /// <summary>
        /// Per-channel outputs with one slot per channel, alongside ReportConcentration above. Init
        /// replaces these arrays with ones sized to ChannelCount, so any index used with them must
        /// be below ChannelCount. ResetKeyValues sets ReportConcentration to null until the next
        /// Init.
        /// </summary>
        private SPStatus[] Status;
        private SPReason[] Reason;
        private SPAction[] Action;

        // name to save calculated results under
        private SPMode SignalProcessingMode;

        // stuff we need to extract
        private Well Well;               // what goes with these events
        /// <summary>
        /// Entries are cast to Well when searching for control partners, so the list may hold only
        /// Well objects or nulls. Any other object makes the cast throw InvalidCastException.
        /// </summary>
        private ArrayList WellList = null;        // for accessing the other wells from the dilution series
        /// <summary>
        /// Sizes every per-channel array. UpdateWellStatus and the Well getters, by contrast, only
        /// handle the fixed indexes 0 and 1.
        /// </summary>
        private uint ChannelCount;             // how many channels need to be dealt with

        // Data from SP analysis

        private QLShared.ManagedQLEvent[] Events;

        /// <summary>
        /// Indexed [channel][event]. Before Decide may run, Init requires one non-null row per
        /// channel, each holding at least one flag per event.
        /// </summary>
        private uint[][] EventGatingFlags;
        /// <summary>
        /// One entry per event, at least Events.Length long, passed to the signal-processing
        /// routine together with the gating flags.
        /// </summary>
        private byte[] eventClusterCalls;
        /// <summary>
        /// One bitfield per channel that records which checks fired. BitfieldConversion packs it
        /// into the UInt64 that GetStatusBits returns and UpdateWellStatus stores on the Well.
        /// </summary>
        private SPDecisionTreeBits[] TreeBits; //more granularity

        /// <summary>
        /// Guards Init and the public readers. Monitor locks are reentrant, so GetStatusBits and
        /// StatusString can take this lock again while Init, on the same thread, already holds it.
        /// </summary>
        private object thisLock;
        /// <summary>
        /// Holds Events.Length once Init has accepted a non-null event array, and 0 otherwise. It
        /// feeds the 250-event and 5-event tests in Decide.
        /// </summary>
        private int TotalEvents;
        /// <summary>
        /// Written by CalculatePositiveAndNegativePoints in Decide and shared by both channels.
        /// Every accepted-count test therefore gives the same outcome for each channel.
        /// </summary>
        private int AcceptedEvents;

        /// <summary>
        /// user status
        /// </summary>
        
        public UInt64 GetStatusBits(Int32 ChannelIndex)
        {
            lock (thisLock)
            {

                // An index at or past TreeBits.Length returns 0 instead of throwing.
                if (TreeBits != null && TreeBits.Length > ChannelIndex)
                {
                    return BitfieldConversion.ToULong(TreeBits[ChannelIndex]);
                }

                return 0;
            }
        }

        /// <summary>
        /// Clears the channel's bits first, then loads them from the packed value. An index outside
        /// TreeBits is ignored.
        /// </summary>
        private void SetStatusBits(Int32 ChannelIndex, UInt64 StatusBits)
        {
            if (TreeBits != null && TreeBits.Length > ChannelIndex)
            {
                InitTreeBits(ChannelIndex);
                BitfieldConversion.FromULong(TreeBits[ChannelIndex], StatusBits);
            }
        }
        
        // channel output reset
        private void InitChannel(Int32 ChannelIndex)
        {
            // Resets the channel to OK, Report and NoAction and clears all its tree bits. Reason
            // is not reset here.
            Status[ChannelIndex] = SPStatus.OK;
            ReportConcentration[ChannelIndex] = SPReportConcentration.Report;
            Action[ChannelIndex] = SPAction.NoAction;

            InitTreeBits(ChannelIndex);
        }

        void InitTreeBits(int ChannelIndex)
        {
            // Writing 0 through BitfieldConversion clears every flag. TreeBits[ChannelIndex] must
            // already exist, which Init ensures by creating each bitfield before its first
            // InitChannel call.
            BitfieldConversion.FromULong(TreeBits[ChannelIndex], 0UL);
        }
        /// <summary>
        /// user readable methods
        /// </summary>
        public SPDecisionTree(SPMode SignalProcessingMode, Well Well, ArrayList WellList, uint NumberOfChannels, QLShared.ManagedQLEvent[] Events, uint[][] EventGatingFlags, byte[] eventClusterCalls)
        {
            // The lock object must exist before Init runs, because Init locks on it.
            thisLock = new object();
            Init(SignalProcessingMode, Well, WellList, NumberOfChannels, Events, EventGatingFlags, eventClusterCalls);
        }

        public void Init(SPMode SignalProcessingMode, Well Well, ArrayList WellList, uint NumberOfChannels,
            QLShared.ManagedQLEvent[] Events, uint[][] EventGatingFlags, byte[] eventClusterCalls)
        {
            // The lock is held across reallocation, validation, Decide and UpdateWellStatus. A
            // locked reader therefore never sees one channel array resized while another still has
            // the old size.
            lock (thisLock)
            {

                // resize channel output based on the number of channels
                ChannelCount = NumberOfChannels;
                // The arrays are replaced rather than cleared. A later Init with a different
                // channel count therefore resizes every per-channel output.
                ReportConcentration = new SPReportConcentration[ChannelCount];
                Status = new SPStatus[ChannelCount];
                Reason = new SPReason[ChannelCount];
                Action = new SPAction[ChannelCount];
                TreeBits = new SPDecisionTreeBits[ChannelCount];

                //initialize the channel status to OK
                for (int i = 0; i < ChannelCount; i++)
                {
                    // Each bitfield is created before InitChannel, because InitChannel clears it
                    // in place.
                    TreeBits[i] = new SPDecisionTreeBits();
                    InitChannel(i);
                }

                // save off the stuff we got
                this.SignalProcessingMode = SignalProcessingMode;
                // Only references are stored. Results that Decide and UpdateWellStatus write
                // through Well land on the caller's object, and the getters read whatever that
                // object currently holds.
                this.Well = Well;
                this.WellList = WellList;

                this.Events = Events;
                this.EventGatingFlags = EventGatingFlags;
                this.eventClusterCalls = eventClusterCalls;

                // Reset before validation so that an early exit leaves 0 rather than the previous
                // run's count.
                TotalEvents = 0;
                // check for errors, abort if exists and signal accordingly

                // signal processing mode
                if (SignalProcessingMode < SPMode.NoSPMode ||
                    SignalProcessingMode >= SPMode.ValidSPMode)
                {
                    // Validation runs in a fixed order: mode, Well, WellList, events, gating
                    // flags, cluster calls. The first failure marks the channels CHECK,
                    // InvalidDropletMeasurements and AcquireNewData with a specific tree bit,
                    // pushes the result to the Well and returns without calling Decide. A mode
                    // below NoSPMode, or at or past ValidSPMode, fails here.
                    for (int i = 0; i < ChannelCount; i++)
                    {
                        ReportConcentration[i] = SPReportConcentration.DoNotReport;
                        Status[i] = SPStatus.CHECK;
                        Reason[i] = SPReason.InvalidDropletMeasurements;
                        Action[i] = SPAction.AcquireNewData;
                        TreeBits[i].InvalidSPMode = true;
                    }
                    UpdateWellStatus();
                    return;
                }

                // well
                if (Well == null)
                {
                    for (int i = 0; i < ChannelCount; i++)
                    {
                        ReportConcentration[i] = SPReportConcentration.DoNotReport;
                        Status[i] = SPStatus.CHECK;
                        Reason[i] = SPReason.InvalidDropletMeasurements;
                        Action[i] = SPAction.AcquireNewData;
                        TreeBits[i].InvalidWell = true;
                    }
                    // UpdateWellStatus does nothing when Well is null, so on this path the results
                    // are readable only through this object.
                    UpdateWellStatus();
                    return;
                }
                // well list
                if (WellList == null)
                {
                    for (int i = 0; i < ChannelCount; i++)
                    {
                        // An empty ArrayList passes this check; only a null list fails it.
                        ReportConcentration[i] = SPReportConcentration.DoNotReport;
                        Status[i] = SPStatus.CHECK;
                        Reason[i] = SPReason.InvalidDropletMeasurements;
                        Action[i] = SPAction.AcquireNewData;
                        TreeBits[i].InvalidWellList = true;
                    }
                    UpdateWellStatus();
                    return;
                }


                // events
                if (this.Events == null)
                {
                    for (int i = 0; i < ChannelCount; i++)
                    {
                        // blank wells do not require data so do it now
                        if (IsBlankAssayType(i))
                        {
                            ReportConcentration[i] = SPReportConcentration.Blank;
                        }
                        else
                        {
                            ReportConcentration[i] = SPReportConcentration.DoNotReport;
                            Status[i] = SPStatus.CHECK;
                            Reason[i] = SPReason.InvalidDropletMeasurements;
                            Action[i] = SPAction.AcquireNewData;
                            TreeBits[i].NotBlankAssayType = true;
                            TreeBits[i].InvalidEventArray = true;
                        }
                    }
                    UpdateWellStatus();
                    return;
                }

                // Every later array-length check compares against this count.
                TotalEvents = Events.Length;

                // gating flags array, must be sized for the number of channels and events
                if (this.EventGatingFlags == null || this.EventGatingFlags.GetUpperBound(0) + 1 < ChannelCount)
                {
                    // GetUpperBound(0) + 1 is the length of the outer array, so there must be at
                    // least one flag row per channel. Extra rows are allowed.
                    for (int i = 0; i < ChannelCount; i++)
                    {
                        // blank wells do not require data so do it now
                        if (IsBlankAssayType(i))
                        {
                            ReportConcentration[i] = SPReportConcentration.Blank;
                        }
                        else
                        {
                            ReportConcentration[i] = SPReportConcentration.DoNotReport;
                            Status[i] = SPStatus.CHECK;
                            Reason[i] = SPReason.InvalidDropletMeasurements;
                            Action[i] = SPAction.AcquireNewData;
                            TreeBits[i].NotBlankAssayType = true;
                            TreeBits[i].InvalidEventGatingFlagsArray = true;
                        }

                    }
                    UpdateWellStatus();
                    return;
                }
                else
                {
                    // Each channel's row must hold at least TotalEvents flags. The first null or
                    // short row fails all channels through the inner j loop and returns, so the
                    // outer loop stops there.
                    for (uint i = 0; i < ChannelCount; i++)
                    {
                        if (this.EventGatingFlags[i] == null || this.EventGatingFlags[i].Length < TotalEvents)
                        {
                            for (int j = 0; j < ChannelCount; j++)
                            {
                                // blank wells do not require data so do it now
                                if (IsBlankAssayType(j))
                                {
                                    ReportConcentration[j] = SPReportConcentration.Blank;
                                }
                                else
                                {
                                    ReportConcentration[j] = SPReportConcentration.DoNotReport;
                                    Status[j] = SPStatus.CHECK;
                                    Reason[j] = SPReason.InvalidDropletMeasurements;
                                    Action[j] = SPAction.AcquireNewData;
                                    TreeBits[j].NotBlankAssayType = true;
                                    TreeBits[j].InvalidEventGatingFlagsArray = true;
                                }

                            }
                            UpdateWellStatus();
                            return;
                        }
                    }
                }

                // The cluster-call array needs one byte per event. Decide runs only once this last
                // check passes.
                if (this.eventClusterCalls == null || this.eventClusterCalls.Length < TotalEvents)
                {
                    for (int i = 0; i < ChannelCount; i++)
                    {
                        // blank wells do not require data so do it now
                        if (IsBlankAssayType(i))
                        {
                            ReportConcentration[i] = SPReportConcentration.Blank;
                        }
                        else
                        {
                            ReportConcentration[i] = SPReportConcentration.DoNotReport;
                            Status[i] = SPStatus.CHECK;
                            Reason[i] = SPReason.InvalidDropletMeasurements;
                            Action[i] = SPAction.AcquireNewData;
                            TreeBits[i].NotBlankAssayType = true;
                            TreeBits[i].InvalidEventClusterCallsArray = true;
                        }

                    }
                    UpdateWellStatus();
                    return;
                }
                else
                {
                    // call decision logic
                    Decide();

                    // save results if this is a specific well
                    UpdateWellStatus();
                }
            }
        }
        
        #region threshold provider
        /// <summary>
        /// Constant Thresholds defined by settings file
        /// </summary>
        
        private UInt32 NABSAcceptedEventsThreshold
        {
            // A minimum-count setting that is unset falls back to 0, and AcceptedEvents < 0 is
            // never true. A maximum-count setting that is unset falls back to UInt32.MaxValue,
            // which no count can exceed.
            get { return QSApplicationSettings.SPDecisionTree.MinimumAcceptedDropletsForABSExperimentType ?? 0; }
        }

        private UInt32 NCNVAcceptedEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MinimumAcceptedDropletsForCNVExperimentType ?? 0; }
        }

        private UInt32 NRatioAcceptedEventsThreshold
        {
            // The "Percentage" experiment type uses these fixed values instead of settings: a
            // minimum of 0 here, and UInt32.MaxValue for the gated-out and saturated maxima.
            get { return 0; }
        }

        private UInt32 NRatio2AcceptedEventsThreshold
        {
            // Used for the "Ratio" experiment type. As with the Percentage values, the
            // experiment-type count tests cannot fail with it.
            get { return 0; }
        }

        private UInt32 NREDAcceptedEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MinimumAcceptedDropletsForREDExperimentType ?? 0; }
        }

        private UInt32 NMaxAcceptedEventsThreshold
        {
            // Upper bound on AcceptedEvents. Exceeding it gives DropletCountGreaterThanN, and
            // DataTip prints this value in place of {0}.
            get { return QSApplicationSettings.SPDecisionTree.MaximumAcceptedDroplets ?? UInt32.MaxValue; }
        }

        private UInt32 NRejectedEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MaximumRejectedDroplets ?? UInt32.MaxValue; }
        }

        private double NEventWidthSigmaThreshold
        {
            // Compared against the channel's width standard deviation, which Decide copies onto
            // Well.StdDev from the signal-processing sigma. Double.MaxValue when unset.
            get { return (double)(QSApplicationSettings.SPDecisionTree.MaximumWidthSigma ?? Double.MaxValue); }
        }

        private UInt32 NABSGatedOutEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MaximumGatedOutDropletsForABSExperimentType ?? UInt32.MaxValue; }
        }

        private UInt32 NCNVGatedOutEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MaximumGatedOutDropletsForCNVExperimentType ?? UInt32.MaxValue; }
        }

        private UInt32 NRatioGatedOutEventsThreshold
        {
            get { return UInt32.MaxValue; }
        }

        private UInt32 NRatio2GatedOutEventsThreshold
        {
            get { return UInt32.MaxValue; }
        }

        private UInt32 NREDGatedOutEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MaximumGatedOutDropletsForREDExperimentType ?? UInt32.MaxValue; }
        }

        private UInt32 NMinAcceptedEventsThreshold
        {
            // The general minimum. Decide checks it first for every non-blank channel, before the
            // gates and thresholds, and DataTip prints it in the DropletCountLessThanN text.
            get { return QSApplicationSettings.SPDecisionTree.MinimumAcceptedDroplets ?? 0; }
        }

        private UInt32 NABSSaturatedEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MaximumSaturatedDropletsForABSExperimentType ?? UInt32.MaxValue; }
        }

        private UInt32 NCNVSaturatedEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MaximumSaturatedDropletsForCNVExperimentType ?? UInt32.MaxValue; }
        }

        private UInt32 NRatioSaturatedEventsThreshold
        {
            get { return UInt32.MaxValue; }
        }

        private UInt32 NRatio2SaturatedEventsThreshold
        {
            get { return UInt32.MaxValue; }
        }

        private UInt32 NREDSaturatedEventsThreshold
        {
            get { return QSApplicationSettings.SPDecisionTree.MaximumSaturatedDropletsForREDExperimentType ?? UInt32.MaxValue; }
        }

        private bool CheckMinimumDataQuality
        {
            // When true, a two-cluster channel whose data quality is below 0.85 becomes CHECK when
            // analysed automatically, or MANUAL otherwise.
            get { return QSApplicationSettings.SPDecisionTree.CheckMinimumDataQuality; }
        }
        #endregion

        #region decision tree
        /// <summary>
        /// SP decision tree steps; starting from lowest priority to highest priority
        /// </summary>
        private void Decide()
        {
            // These limits are chosen per experiment type inside the channel loop. They start at 0
            // and are only read after the switch has assigned them.
            UInt32 NAcceptedEventsThreshold = 0;
            UInt32 NGatedOutEventsThreshold = 0;
            UInt32 NSaturatedEventsThreshold = 0;
            Int32 Channel0Positives = 0;
            Int32 Channel0Negatives = 0;
            Int32 Channel0WidthRejects = 0;
            Int32 Channel0QualityRejects = 0;
            Int32 Channel0MinAmplitudeRejects = 0;
            Int32 Channel0VerticalStreakRejects = 0;

            Double Channel0MeanWidth = 0.0;
            // These starting values are replaced, because the arguments are passed with out. The
            // -1000000 and 1000000 comparisons below skip the copy only when the signal-processing
            // call itself reports those values.
            Double Channel0MaxAmplitude = -1000000;
            Double Channel0MinAmplitude = 1000000;
            Double Channel0MeanAmplitude = 0.0;
            Double Channel0Sigma = 0.0;
            Int32 Acceptedp = 0;
            Int32 Channel0Posp = 0;
            Int32 Channel0Negp = 0;

            Int32 Channel1Positives = 0;
            Int32 Channel1Negatives = 0;

            Double Channel0MeanAmplitudeofPositives = 0.0;
            Double Channel0MeanAmplitudeofNegatives = 0.0;
            Double Channel0StdDevAmplitude = 0.0;
            Double Channel0StdDevAmplitudeofPositives = 0.0;
            Double Channel0StdDevAmplitudeofNegatives = 0.0;

            Double Channel1MeanWidth = 0.0;
            Double Channel1MaxAmplitude = -1000000;
            Double Channel1MinAmplitude = 1000000;
            Double Channel1MeanAmplitude = 0.0;
            Double Channel1Sigma = 0.0;
            Int32 Channel1Posp = 0;
            Int32 Channel1Negp = 0;

            Double Channel1MeanAmplitudeofPositives = 0.0;
            Double Channel1MeanAmplitudeofNegatives = 0.0;
            Double Channel1StdDevAmplitude = 0.0;
            Double Channel1StdDevAmplitudeofPositives = 0.0;
            Double Channel1StdDevAmplitudeofNegatives = 0.0;

            // Decide is called only from Init after Well has been checked for null, so the guard
            // below passes on every call.
            AcceptedEvents = 0;
            if (Well != null)
            {
                // Classifies all events for both channels in one call. It uses each channel's
                // threshold and its width and quality gates, the production gating mask, and the
                // cluster and manual choices. Channel 1 values are requested even for a
                // one-channel tree.
                SignalProcessing.CalculatePositiveAndNegativePoints(Events,
                    EventGatingFlags, eventClusterCalls,
                    Well.UseClusterAlgorithm, Well.UseManualSetting,
                    ExperimentType,
                    Threshold(0), MinWidthGate(0), MaxWidthGate(0), MinQualityGate(0),
                    Threshold(1), MinWidthGate(1), MaxWidthGate(1), MinQualityGate(1),
                    Well.ProductionGatingMask, out AcceptedEvents,
                    out Channel0WidthRejects, out Channel0QualityRejects, out Channel0MinAmplitudeRejects, out Channel0VerticalStreakRejects,
                    out Channel0Positives, out Channel0Negatives,
                    out Channel1Positives, out Channel1Negatives,
                    out Channel0Posp, out Channel0Negp, out Channel1Posp, out Channel1Negp,
                    out Acceptedp,
                    out Channel0MeanWidth, out Channel0Sigma, out Channel1MeanWidth, out Channel1Sigma,
                    out Channel0MeanAmplitude, out Channel1MeanAmplitude,
                    out Channel0MaxAmplitude, out Channel0MinAmplitude, out Channel1MaxAmplitude, out Channel1MinAmplitude,
                    out Channel0MeanAmplitudeofPositives, out Channel0MeanAmplitudeofNegatives,
                    out Channel1MeanAmplitudeofPositives, out Channel1MeanAmplitudeofNegatives,
                    out Channel0StdDevAmplitude, out Channel1StdDevAmplitude,
                    out Channel0StdDevAmplitudeofPositives, out Channel0StdDevAmplitudeofNegatives,
                    out Channel1StdDevAmplitudeofPositives, out Channel1StdDevAmplitudeofNegatives);

                // Results go onto the Well before the channel loop, because later getters read
                // them back. EventWidthSigma uses Well.StdDev, MaxAmplitude uses
                // Well.MaxAmplitude, and GatedOutEvents uses Well.TotalEvents and
                // Well.AcceptedEvents.
                Well.Positives[0] = Channel0Positives;
                Well.Negatives[0] = Channel0Negatives;
                Well.Mean[0] = (Single)Channel0MeanWidth;
                Well.StdDev[0] = (Single)Channel0Sigma;
                Well.MeanAmplitude[0] = (Single)Channel0MeanAmplitude;
                if (Channel0MaxAmplitude != -1000000)                   // MaxAmplitude is not user settable, it is set here.
                {
                    Well.MaxAmplitude[0] = (Single)Channel0MaxAmplitude;
                }
                // When the minimum equals the 1000000 marker, the Well keeps its previous
                // MinAmplitude.
                if (Channel0MinAmplitude != 1000000)
                {
                    Well.MinAmplitude[0] = (Single)Channel0MinAmplitude;
                }
                Well.MeanAmplitudeofPositives[0] = (Single)Channel0MeanAmplitudeofPositives;
                Well.MeanAmplitudeofNegatives[0] = (Single)Channel0MeanAmplitudeofNegatives;
                Well.StdDevAmplitude[0] = (Single)Channel0StdDevAmplitude;
                Well.StdDevAmplitudeofPositives[0] = (Single)Channel0StdDevAmplitudeofPositives;
                Well.StdDevAmplitudeofNegatives[0] = (Single)Channel0StdDevAmplitudeofNegatives;

                Well.Positives[1] = Channel1Positives;
                Well.Negatives[1] = Channel1Negatives;
                Well.Mean[1] = (Single)Channel1MeanWidth;
                Well.StdDev[1] = (Single)Channel1Sigma;
                Well.MeanAmplitude[1] = (Single)Channel1MeanAmplitude;
                if (Channel1MaxAmplitude != -1000000)                   // MaxAmplitude is not user settable, it is set here.
                {
                    Well.MaxAmplitude[1] = (Single)Channel1MaxAmplitude;
                }
                if (Channel1MinAmplitude != 1000000)
                {
                    Well.MinAmplitude[1] = (Single)Channel1MinAmplitude;
                }
                Well.MeanAmplitudeofPositives[1] = (Single)Channel1MeanAmplitudeofPositives;
                Well.MeanAmplitudeofNegatives[1] = (Single)Channel1MeanAmplitudeofNegatives;
                Well.StdDevAmplitude[1] = (Single)Channel1StdDevAmplitude;
                Well.StdDevAmplitudeofPositives[1] = (Single)Channel1StdDevAmplitudeofPositives;
                Well.StdDevAmplitudeofNegatives[1] = (Single)Channel1StdDevAmplitudeofNegatives;

                // The four counts are copied in order: Channel0Posp, Channel0Negp, Channel1Posp
                // and Channel1Negp go onto PosPos, PosNeg, NegPos and NegNeg.
                Well.PosPos = Channel0Posp;
                Well.PosNeg = Channel0Negp;
                Well.NegPos = Channel1Posp;
                Well.NegNeg = Channel1Negp;

                Well.AcceptedEvents = AcceptedEvents;
                Well.TotalEvents = TotalEvents;
                // All four reject counters come from the channel-0 outputs only.
                Well.WidthRejects = Channel0WidthRejects;
                Well.QualityRejects = Channel0QualityRejects;
                Well.MinAmplitudeRejects = Channel0MinAmplitudeRejects;
                Well.VerticalStreakRejects = Channel0VerticalStreakRejects;

            }

            // for each channel  - note some factors may be save for both channels
            //                   - e.g. not enough accepted events for either channel
            //                   - other may be channel specific (e.g. cluster) will need to 
            //                   - take channels into account later.
            for (Int32 ChannelIndex = 0; ChannelIndex < ChannelCount; ChannelIndex++)
            {
                // means are valid or not valid, rest are set to default
                InitChannel(ChannelIndex);

                // blank wells are not evaluated
                if (IsBlankAssayType(ChannelIndex))
                {
                    // Blank channels skip every check below and keep OK status with a Blank
                    // report, whatever the droplet data.
                    ReportConcentration[ChannelIndex] = SPReportConcentration.Blank;
                }
                else
                {
                    if (IsManual(ChannelIndex))
                    {
                        // This flag is raised up front, independent of which check below decides
                        // the channel.
                        TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                    }

                    // the state machine
                    if (AcceptedEvents < NMinAcceptedEventsThreshold)
                    {
                        // The else-if chain is ordered by priority: the first test that matches
                        // decides the channel, and later tests are not evaluated. This test
                        // compares the int AcceptedEvents with a uint setting, which C# evaluates
                        // as long.
                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                        // Status CHECK, Reason DropletCountLessThanN, Action AcquireNewData
                        ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                        Status[ChannelIndex] = SPStatus.CHECK;
                        Reason[ChannelIndex] = SPReason.DropletCountLessThanN;
                        Action[ChannelIndex] = SPAction.AcquireNewData;
                        TreeBits[ChannelIndex].AcceptedEventsLessThanN = true;
                    }
                    else if (MaxWidthGate(ChannelIndex) == 0.0)
                    {

                        // For example, a zero MaxWidthGate with 200 total events reports
                        // DropletCountLessThanN and MaxWidthGateLowTotalEvents. With 5000 events
                        // it reports InvalidDropletMeasurements and UnableToCalculateMaxWidthGate
                        // instead.
                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                        // Status CHECK, Reason DropletCountLessThanN, Action AcquireNewData
                        // version 1.5.1 verifies there is a min number of total events (N) before returning this state.
                        // this is to reduce the confusion caused by the documentation that noisy Å×[20]Äx data will return no further information
                        //      and to modify it by only doing so if there is enough events to make this statement true.
                        if (TotalEvents < 250)
                        {
                            ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                            Status[ChannelIndex] = SPStatus.CHECK;
                            Reason[ChannelIndex] = SPReason.DropletCountLessThanN;
                            Action[ChannelIndex] = SPAction.AcquireNewData;
                            TreeBits[ChannelIndex].MaxWidthGateLowTotalEvents = true;
                        }
                        else
                        {
                            ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                            Status[ChannelIndex] = SPStatus.CHECK;
                            Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                            Action[ChannelIndex] = SPAction.AcquireNewData;
                            TreeBits[ChannelIndex].UnableToCalculateMaxWidthGate = true;
                        }
                    }
                    else if (MinWidthGate(ChannelIndex) >= MaxWidthGate(ChannelIndex))
                    {

                        // The gates are equal or inverted, for example min 0.9 and max 0.9, so no
                        // width fits between them.
                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                        // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                        ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                        Status[ChannelIndex] = SPStatus.CHECK;
                        Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                        Action[ChannelIndex] = SPAction.AcquireNewData;
                        TreeBits[ChannelIndex].MinWidthGateGreaterThanOrEqualToMaxWidthGate = true;
                    }
                    else if (MinQualityGate(ChannelIndex) == 0.0)
                    {

                        // A zero minimum quality gate is handled like a zero maximum width gate:
                        // as a gate that could not be calculated.
                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                        // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                        ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                        Status[ChannelIndex] = SPStatus.CHECK;
                        Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                        Action[ChannelIndex] = SPAction.AcquireNewData;
                        TreeBits[ChannelIndex].UnableToCalculateMinQualityGate = true;
                    }
                    // RFA2450
                    else if (!ClusterMode(ChannelIndex) && (AutoThreshold(ChannelIndex) == 0 && DataQuality(ChannelIndex) == 0))
                    {
                        // Reached only outside cluster mode, when both the automatic threshold and
                        // its confidence are 0. AutoThreshold reads the automatic value even for
                        // manual channels. MaxAmplitude returns Single.MinValue when no maximum is
                        // stored, which is below 200. For example, 1000 events with a maximum of
                        // 150 sets AutoThresholdLowMaxAmplitude, while 3 events sets
                        // AutoThresholdLowTotalEvents.
                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                        if (TotalEvents < NAutoThresholdEventThreshold ||
                            MaxAmplitude(ChannelIndex) < NAutoThresholdMaxAmplitudeThreshold)
                        {
                            ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                            Status[ChannelIndex] = SPStatus.CHECK;
                            if (TotalEvents < NAutoThresholdEventThreshold)
                            {
                                Reason[ChannelIndex] = SPReason.DropletCountLessThanN;
                                Action[ChannelIndex] = SPAction.AcquireNewData;
                                TreeBits[ChannelIndex].AutoThresholdLowTotalEvents = true;
                            }
                            else
                            {
                                Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                Action[ChannelIndex] = SPAction.AcquireNewData;
                                TreeBits[ChannelIndex].AutoThresholdLowMaxAmplitude = true;
                            }
                        }
                        else
                        {
                            // With enough data, auto channels are sent to the manual tools, while
                            // manual channels become MANUAL and keep their Report decision.
                            // UnableToCalculateAutoThreshold is set in both cases.
                            if (IsAuto(ChannelIndex))
                            {
                                ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                Status[ChannelIndex] = SPStatus.CHECK;
                                Reason[ChannelIndex] = SPReason.AutomaticAnalysisUnsuccessful;
                                Action[ChannelIndex] = SPAction.UseManualTools;
                            }
                            else
                            {
                                Status[ChannelIndex] = SPStatus.MANUAL;
                                Reason[ChannelIndex] = SPReason.DropletsAnalyzedManually;
                                TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                            }
                            TreeBits[ChannelIndex].UnableToCalculateAutoThreshold = true;
                        }
                    }
                    else
                    {
                        // The experiment type is matched by exact string. An unrecognised or null
                        // type uses the Absolute Quantification limits.
                        switch (ExperimentType)
                        {
                            case "Copy Number Variation":
                                NAcceptedEventsThreshold = NCNVAcceptedEventsThreshold;
                                NGatedOutEventsThreshold = NCNVGatedOutEventsThreshold;
                                NSaturatedEventsThreshold = NCNVSaturatedEventsThreshold;
                                break;
                            case "Percentage":
                                NAcceptedEventsThreshold = NRatioAcceptedEventsThreshold;
                                NGatedOutEventsThreshold = NRatioGatedOutEventsThreshold;
                                NSaturatedEventsThreshold = NRatioSaturatedEventsThreshold;
                                break;
                            case "Ratio":
                                NAcceptedEventsThreshold = NRatio2AcceptedEventsThreshold;
                                NGatedOutEventsThreshold = NRatio2GatedOutEventsThreshold;
                                NSaturatedEventsThreshold = NRatio2SaturatedEventsThreshold;
                                break;
                            case "Rare Event Detection":
                                NAcceptedEventsThreshold = NREDAcceptedEventsThreshold;
                                NGatedOutEventsThreshold = NREDGatedOutEventsThreshold;
                                NSaturatedEventsThreshold = NREDSaturatedEventsThreshold;
                                break;
                            case "Absolute Quantification":
                            default:
                                NAcceptedEventsThreshold = NABSAcceptedEventsThreshold;
                                NGatedOutEventsThreshold = NABSGatedOutEventsThreshold;
                                NSaturatedEventsThreshold = NABSSaturatedEventsThreshold;
                                break;
                        }

                        // The next three count tests split on auto versus manual. Auto channels
                        // get CHECK, no report and UseManualTools; manual channels get MANUAL and
                        // keep reporting. The tree bit is set either way. For example, 9000
                        // accepted droplets against a CNV minimum of 10000 gives
                        // ExperimentTypeAcceptedEventsLessThanN.
                        if (AcceptedEvents < NAcceptedEventsThreshold)
                        {
                            TreeBits[ChannelIndex].NotBlankAssayType = true;

                            if (IsAuto(ChannelIndex))
                            {
                                // Status CHECK, Reason ExperimentTypeDropletCountLessThanN, 
                                // Action UseManualTools
                                ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                Status[ChannelIndex] = SPStatus.CHECK;
                                Reason[ChannelIndex] = SPReason.ExperimentTypeDropletCountLessThanN;
                                Action[ChannelIndex] = SPAction.UseManualTools;
                            }
                            else
                            {
                                Status[ChannelIndex] = SPStatus.MANUAL;
                                Reason[ChannelIndex] = SPReason.DropletsAnalyzedManually;
                                TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                            }

                            TreeBits[ChannelIndex].ExperimentTypeAcceptedEventsLessThanN = true;
                        }
                        else if (AcceptedEvents > NMaxAcceptedEventsThreshold)
                        {
                            TreeBits[ChannelIndex].NotBlankAssayType = true;

                            if (IsAuto(ChannelIndex))
                            {
                                // Status CHECK, Reason DropletCountGreaterThanN, 
                                // Action UseManualTools
                                ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                Status[ChannelIndex] = SPStatus.CHECK;
                                Reason[ChannelIndex] = SPReason.DropletCountGreaterThanN;
                                Action[ChannelIndex] = SPAction.UseManualTools;
                            }
                            else
                            {
                                Status[ChannelIndex] = SPStatus.MANUAL;
                                Reason[ChannelIndex] = SPReason.DropletsAnalyzedManually;
                                TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                            }

                            TreeBits[ChannelIndex].AcceptedEventsGreaterThanN = true;
                        }
                        else if (SaturatedRejectedEvents > NSaturatedEventsThreshold)
                        {
                            TreeBits[ChannelIndex].NotBlankAssayType = true;

                            if (IsAuto(ChannelIndex))
                            {
                                // Status CHECK, Reason DropletMaximumAmplitudeExceeded, 
                                // Action UseManualTools
                                ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                Status[ChannelIndex] = SPStatus.CHECK;
                                Reason[ChannelIndex] = SPReason.DropletMaximumAmplitudeExceeded;
                                Action[ChannelIndex] = SPAction.UseManualTools;
                            }
                            else
                            {
                                Status[ChannelIndex] = SPStatus.MANUAL;
                                Reason[ChannelIndex] = SPReason.DropletsAnalyzedManually;
                                TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                            }

                            TreeBits[ChannelIndex].ExperimentTypeSaturatedEventsGreaterThanN = true;
                        }
                        else if (IsClogDetected)
                        {
                            TreeBits[ChannelIndex].NotBlankAssayType = true;

                            // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                            ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                            Status[ChannelIndex] = SPStatus.CHECK;
                            Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                            Action[ChannelIndex] = SPAction.AcquireNewData;
                            TreeBits[ChannelIndex].ClogDetected = true;
                        }
                        else if (RejectedEvents > NRejectedEventsThreshold)
                        {
                            TreeBits[ChannelIndex].NotBlankAssayType = true;

                            // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                            ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                            Status[ChannelIndex] = SPStatus.CHECK;
                            Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                            Action[ChannelIndex] = SPAction.AcquireNewData;
                            TreeBits[ChannelIndex].RejectedEventsGreaterThanN = true;
                        }
                        else if (EventWidthSigma(ChannelIndex) > NEventWidthSigmaThreshold)
                        {
                            TreeBits[ChannelIndex].NotBlankAssayType = true;

                            // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                            ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                            Status[ChannelIndex] = SPStatus.CHECK;
                            Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                            Action[ChannelIndex] = SPAction.AcquireNewData;
                            TreeBits[ChannelIndex].EventWidthSigmaGreaterThanN = true;
                        }
                        else if (GatedOutEvents(ChannelIndex) > NGatedOutEventsThreshold)
                        {
                            TreeBits[ChannelIndex].NotBlankAssayType = true;

                            // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                            ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                            Status[ChannelIndex] = SPStatus.CHECK;
                            Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                            Action[ChannelIndex] = SPAction.AcquireNewData;
                            TreeBits[ChannelIndex].GatedOutEventsGreaterThanN = true;
                        }
                        else
                        {
                            // ClusterCount is derived from the assay type, not measured. Controls
                            // and NTC count as 1, reference and unknown count as 2, and any other
                            // type counts as 0.
                            switch (ClusterCount(ChannelIndex))
                            {
                                // zero clusters
                                case 0:
                                    // Any assay type outside the control, NTC, reference and
                                    // unknown sets ends here.
                                    TreeBits[ChannelIndex].NotBlankAssayType = true;
                                    // Status CHECK, Reason InvalidDropletMeasurements Action AcquireNewData
                                    ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                    Status[ChannelIndex] = SPStatus.CHECK;
                                    Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                    Action[ChannelIndex] = SPAction.AcquireNewData;
                                    TreeBits[ChannelIndex].ZeroClusters = true;
                                    break;

                                // one cluster
                                case 1:
                                    // control?
                                    if (IsControlAssayType(ChannelIndex))
                                    {
                                        // ClusterCount returns 1 for exactly the three types that
                                        // IsControlAssayType accepts. For a control, manual
                                        // analysis takes precedence over multi-well, and a
                                        // single-well automatic control stays OK.
                                        if (IsManual(ChannelIndex))
                                        {
                                            TreeBits[ChannelIndex].NotBlankAssayType = true;
                                            Status[ChannelIndex] = SPStatus.MANUAL;
                                            Reason[ChannelIndex] = SPReason.DropletsAnalyzedManually;
                                            TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                                        }
                                        else if (IsMultiWell(ChannelIndex))
                                        {
                                            TreeBits[ChannelIndex].NotBlankAssayType = true;
                                            Status[ChannelIndex] = SPStatus.MULTI;
                                            Reason[ChannelIndex] = SPReason.AutoAnalyzedAsPartOfAMultiWellSelection;
                                            TreeBits[ChannelIndex].AutoAnalyzedAsPartOfAMultiWellSelection = true;
                                        }
                                        else
                                        {
                                            // Status OK, Reason NoReason, Action NoAction
                                        }
                                    }
                                    else
                                    {
                                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                                        // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                        Status[ChannelIndex] = SPStatus.CHECK;
                                        Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                        Action[ChannelIndex] = SPAction.AcquireNewData;
                                        TreeBits[ChannelIndex].OneClusterAndNotPositiveOrNegativeAssayType = true;
                                    }
                                    break;
                                case 2:
                                    // The three cluster tests compare getters that return 0
                                    // against thresholds of 0, so none of them is true and the
                                    // channel moves on to the control, replicate and quality
                                    // checks.
                                    if (MeanAmplitudeInLowerCluster(ChannelIndex) <
                                        NMeanAmplitudeInLowerClusterThreshold)
                                    {
                                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                                        // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                        ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                        Status[ChannelIndex] = SPStatus.CHECK;
                                        Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                        Action[ChannelIndex] = SPAction.AcquireNewData;
                                        TreeBits[ChannelIndex].MeanAmplitudeInLowerClusterLessThanN = true;
                                    }
                                    else if (DistanceBetweenClusters(ChannelIndex) <
                                        NClusterDistanceThreshold)
                                    {
                                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                                        // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                        ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                        Status[ChannelIndex] = SPStatus.CHECK;
                                        Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                        Action[ChannelIndex] = SPAction.AcquireNewData;
                                        TreeBits[ChannelIndex].DistanceBetweenClustersLessThanN = true;
                                    }
                                    else if (ClusterMinAcceptedEvents(ChannelIndex) <
                                       NClusterMinAcceptedEventThreshold)
                                    {
                                        TreeBits[ChannelIndex].NotBlankAssayType = true;
                                        // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                        ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                        Status[ChannelIndex] = SPStatus.CHECK;
                                        Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                        Action[ChannelIndex] = SPAction.AcquireNewData;
                                        TreeBits[ChannelIndex].ClusterMinAcceptedEventsLessThanN = true;
                                    }
                                    else
                                    {
                                        // The control and replicate comparisons run only for wells
                                        // with a non-empty experiment name. The availability
                                        // searches do scan WellList, but the comparison methods
                                        // after && return false, so none of these branches is
                                        // taken. A continue in any of them would skip the
                                        // data-quality test below.
                                        if (IsExperimentNameDefined)
                                        {
                                            if (IsNegativeControlAvailable(ChannelIndex) &&
                                                IsLowerClusterMeanAmplitudeOutsideNegativeControlClusterMeanAmplitudePlusNSigma(ChannelIndex))
                                            {
                                                TreeBits[ChannelIndex].NotBlankAssayType = true;
                                                // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                                ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                                Status[ChannelIndex] = SPStatus.CHECK;
                                                Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                                Action[ChannelIndex] = SPAction.AcquireNewData;
                                                TreeBits[ChannelIndex].LowerClusterMeanAmplitudeOutsideNegativeControlClusterMeanAmplitudePlusNSigma = true;
                                                continue;
                                            }
                                            else if (IsPositiveControlAvailable(ChannelIndex) &&
                                                IsUpperClusterMeanAmplitudeOutsidePositiveControlClusterMeanAmplitudePlusNSigma(ChannelIndex))
                                            {
                                                TreeBits[ChannelIndex].NotBlankAssayType = true;
                                                // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                                ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                                Status[ChannelIndex] = SPStatus.CHECK;
                                                Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                                Action[ChannelIndex] = SPAction.AcquireNewData;
                                                TreeBits[ChannelIndex].UpperClusterMeanAmplitudeOutsidePositiveControlClusterMeanAmplitudePlusNSigma = true;
                                                continue;
                                            }
                                            else if (MoreThan2ConsistentReplicatesAvailable(ChannelIndex))
                                            {
                                                if (IsLowerClusterMeanAmplitudeOutsideReplicatesLowerClusterMeanAmplitudePlusNSigma(ChannelIndex))
                                                {
                                                    TreeBits[ChannelIndex].NotBlankAssayType = true;
                                                    // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                                    ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                                    Status[ChannelIndex] = SPStatus.CHECK;
                                                    Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                                    Action[ChannelIndex] = SPAction.AcquireNewData;
                                                    TreeBits[ChannelIndex].LowerClusterMeanAmplitudeOutsideReplicatesLowerClusterMeanAmplitudePlusNSigma = true;
                                                    continue;
                                                }
                                                else if (IsUpperClusterMeanAmplitudeOutsideReplicatesUpperClusterMeanAmplitudePlusNSigma(ChannelIndex))
                                                {
                                                    TreeBits[ChannelIndex].NotBlankAssayType = true;
                                                    // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                                    ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                                    Status[ChannelIndex] = SPStatus.CHECK;
                                                    Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                                    Action[ChannelIndex] = SPAction.AcquireNewData;
                                                    TreeBits[ChannelIndex].UpperClusterMeanAmplitudeOutsideReplicatesUpperClusterMeanAmplitudePlusNSigma = true;
                                                    continue;
                                                }
                                            }
                                        }

                                        // 0.85 is compared with DataQuality, which picks threshold
                                        // or cluster confidence and single- or multi-well values.
                                        // For example, 0.80 with the setting on gives
                                        // DataQualityLessThanN.
                                        if ((CheckMinimumDataQuality == true) && (DataQuality(ChannelIndex) < 0.85f))
                                        {
                                            TreeBits[ChannelIndex].NotBlankAssayType = true;
                                            // Status CHECK or MANUAL
                                            if (IsAuto(ChannelIndex))
                                            {
                                                ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                                Status[ChannelIndex] = SPStatus.CHECK;
                                                Reason[ChannelIndex] = SPReason.AutomaticAnalysisUnsuccessful;
                                                Action[ChannelIndex] = SPAction.UseManualTools;
                                            }
                                            else
                                            {
                                                Status[ChannelIndex] = SPStatus.MANUAL;
                                                Reason[ChannelIndex] = SPReason.DropletsAnalyzedManually;
                                                TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                                            }
                                            TreeBits[ChannelIndex].DataQualityLessThanN = true;
                                        }
                                        else if (IsManual(ChannelIndex))
                                        {
                                            // Status MANUAL, Reason DropletsAnalyzedManually          
                                            TreeBits[ChannelIndex].NotBlankAssayType = true;
                                            // Manual takes precedence over multi-well when both
                                            // hold. Neither branch changes ReportConcentration, so
                                            // the concentration is still reported.
                                            Status[ChannelIndex] = SPStatus.MANUAL;
                                            Reason[ChannelIndex] = SPReason.DropletsAnalyzedManually;
                                            TreeBits[ChannelIndex].DropletsAnalyzedManually = true;
                                        }
                                        else if (IsMultiWell(ChannelIndex))
                                        {
                                            // Status MULTI, Reason AutoAnalyzedAsPartOfAMultiWellSelection
                                            TreeBits[ChannelIndex].NotBlankAssayType = true;
                                            Status[ChannelIndex] = SPStatus.MULTI;
                                            Reason[ChannelIndex] = SPReason.AutoAnalyzedAsPartOfAMultiWellSelection;
                                            TreeBits[ChannelIndex].AutoAnalyzedAsPartOfAMultiWellSelection = true;
                                        }
                                        else
                                        {
                                            // Status OK, Reason NoReason, Action NoAction
                                        }
                                    }
                                    break;
                                default:
                                    // A count above two is handled as unusable data, with no
                                    // report and a request for new data.
                                    TreeBits[ChannelIndex].NotBlankAssayType = true;
                                    // Status CHECK, Reason InvalidDropletMeasurements, Action AcquireNewData
                                    ReportConcentration[ChannelIndex] = SPReportConcentration.DoNotReport;
                                    Status[ChannelIndex] = SPStatus.CHECK;
                                    Reason[ChannelIndex] = SPReason.InvalidDropletMeasurements;
                                    Action[ChannelIndex] = SPAction.AcquireNewData;
                                    TreeBits[ChannelIndex].ClustersGreaterThan2 = true;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        private void UpdateWellStatus()
        {
            // Always handles channels 0 and 1, regardless of ChannelCount. A not-used channel gets
            // zero bits and an empty tooltip. Any other channel receives GetStatusBits and
            // DataTip, and DataTip indexes the per-channel arrays directly, so that channel must
            // be below ChannelCount.
            if (Well != null)
            {
                // Becomes true once any channel is in use. If no channel is in use, Clogged is
                // forced to false.
                bool UpdateClogged = false;
                // fill out string array with results from this Well
                for (int ChannelIndex = 0; ChannelIndex < 2; ChannelIndex++)
                {

                    if (!IsNotUsedAssayType(ChannelIndex))
                    {
                        UpdateClogged = true;

                        switch (ChannelIndex)
                        {
                            case 0:
                            case 1:
                                //If we were checking the clog flags here, we
                                //would get a mixture of clog bits and other failure bits.
                                //so now we only take the failure case as the string
                                Well.StatusBits[ChannelIndex] = GetStatusBits(ChannelIndex);
                                Well.StatusToolTip[ChannelIndex] = DataTip(ChannelIndex);
                                break;
                        }
                    }
                    else
                    {
                        switch (ChannelIndex)
                        {
                            case 0:
                            case 1:
                                Well.StatusBits[ChannelIndex] = 0;
                                Well.StatusToolTip[ChannelIndex] = string.Empty;
                                break;
                        }
                    }
                }
                if (UpdateClogged)
                {
                    // IsClogDetected returns false, so Clogged ends false on both paths.
                    Well.Clogged = IsClogDetected;
                }
                else
                {
                    Well.Clogged = false;
                }
            }
        }

        // quantified value if dose-response
        private string ExperimentType { get { return Well != null ? Well.ExperimentType : "Absolute Quantification"; } }

        // getter methods to data sources

        // area under curve
        private float SingleWellAutoThreshold(Int32 ChannelIndex)
        {
            // Returns the well's own threshold for channels 0 and 1, and 0 for any other index or
            // a missing Well.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.Threshold[ChannelIndex];
                }
            }

            return 0;
        }

        /// <summary>
        /// Falls back to the single-well threshold when the multi-well value is null. Returns null
        /// only for a missing Well or an index outside 0..1.
        /// </summary>
        private float? MultiWellAutoThreshold(Int32 ChannelIndex)
        {
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.MultiWellThreshold[ChannelIndex] ?? Well.Threshold[ChannelIndex];
                }
            }

            return null;
        }

        private float? NullableAutoThreshold(Int32 ChannelIndex)
        {
            // IsSingleWell returns true when Well is missing, so that case takes the single-well
            // path and yields 0 rather than null.
            return IsSingleWell(ChannelIndex) ? (float?)SingleWellAutoThreshold(ChannelIndex) : MultiWellAutoThreshold(ChannelIndex);
        }

        private float AutoThreshold(Int32 ChannelIndex)
        {
            // Unlike Threshold, this ignores the manual setting. Decide uses it to detect an
            // automatic threshold that could not be calculated.
            return NullableAutoThreshold(ChannelIndex) ?? 0.0f;
        }

        // manual threshold
        private float? SingleWellManualThreshold(int ChannelIndex)
        {
            // Returns the manual value when one is set, otherwise the automatic single-well
            // threshold.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.ManualThreshold[ChannelIndex] ?? Well.Threshold[ChannelIndex];
                }
            }

            return null;
        }

        /// <summary>
        /// Falls back in three steps: multi-well manual, then multi-well automatic, then the
        /// single-well threshold. For example, a null manual value and a multi-well value of 512
        /// gives 512.
        /// </summary>
        private float? MultiWellManualThreshold(Int32 ChannelIndex)
        {
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        if (Well.MultiWellManualThreshold[ChannelIndex] != null)
                        {
                            return Well.MultiWellManualThreshold[ChannelIndex];
                        }
                        return Well.MultiWellThreshold[ChannelIndex] ?? Well.Threshold[ChannelIndex];
                }
            }

            return null;
        }

        private float? NullableThreshold(int ChannelIndex)
        {
            // Chooses the threshold that is actually used for classification, deciding auto or
            // manual first and then single or multi-well. An index outside 0..1 gives null.
            switch (ChannelIndex)
            {
                case 0:
                case 1:
                    if (IsAuto(ChannelIndex))
                    {
                        return (IsSingleWell(ChannelIndex)) ? (float?)SingleWellAutoThreshold(ChannelIndex) : MultiWellAutoThreshold(ChannelIndex);
                    }
                    return IsSingleWell(ChannelIndex) ? SingleWellManualThreshold(ChannelIndex) : MultiWellManualThreshold(ChannelIndex);
                default:
                    return null;
            }
        }

        private float Threshold(int ChannelIndex)
        {
            // Null becomes 0 so the value can be passed straight to
            // CalculatePositiveAndNegativePoints.
            return NullableThreshold(ChannelIndex) ?? 0.0f;
        }

        private float MaxAmplitude(int ChannelIndex)
        {
            // Reads the stored Well.MaxAmplitude, so it relies on Decide having copied it first.
            // Single.MinValue is returned for a missing Well, null events, a null stored value or
            // an index at or past ChannelCount.
            float MaxAmplitude = Single.MinValue;
            if (Well != null)
            {
                if (ChannelIndex < ChannelCount)
                {
                    if (Events != null)
                    {
                        MaxAmplitude = Well.MaxAmplitude[ChannelIndex] ?? Single.MinValue;
                    }
                }
            }
            return MaxAmplitude;
        }

        private float MinWidthGate(Int32 ChannelIndex)
        {
            // Each gate getter returns 0 for a missing Well or an index outside 0..1. Decide
            // treats a zero maximum width gate or minimum quality gate as a gate that could not be
            // calculated.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.MinWidthGate[ChannelIndex];
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the channel's upper width gate. Decide compares it against 0 and against
        /// MinWidthGate.
        /// </summary>
        private float MaxWidthGate(Int32 ChannelIndex)
        {
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.MaxWidthGate[ChannelIndex];
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the channel's minimum quality gate. It is passed to signal processing, and
        /// Decide's chain tests it for 0.
        /// </summary>
        private float MinQualityGate(Int32 ChannelIndex)
        {
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.MinQualityGate[ChannelIndex];
                }
            }

            return 0;
        }

        public bool IsBlankAssayType(Int32 ChannelIndex)
        {
            // Public and unlocked. Returns false when Well is null, so no channel counts as blank
            // until a Well is known.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.AssayType[ChannelIndex] == Well.Type_Blank;
                }
            }

            return false;
        }

        private bool IsClogDetected { get { return false; } }

        // extra data there may or may not be
        private UInt32 RejectedEvents
        {
            // Counts for the whole well, 0 without a Well. Decide compares them against the
            // rejected and saturated maxima.
            get { return Well != null ? Well.NumberOfRejectedEvents : 0; }
        }

        private UInt32 SaturatedRejectedEvents
        {
            get { return Well != null ? Well.NumberOfSaturatedEvents : 0; }
        }

        private float EventWidthSigma(Int32 ChannelIndex)
        {
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.StdDev[ChannelIndex] ?? 0.0f;
                }
            }

            return 0;
        }
        
        // decoded data from the isolated events data
        private Int32 GatedOutEvents(Int32 ChannelIndex)
        {
            // Uses the Well totals written in Decide, so it gives the same value for both channels
            // and reflects the latest run only after that copy.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.TotalEvents - Well.AcceptedEvents;
                }
            }

            return 0;
        }

        private bool ClusterMode(Int32 ChannelIndex)
        {
            // Decide's automatic-threshold test and DataQuality both branch on this value.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        // RFA2450: cluster mode algorithm requires thresholding algorithm to be completed for the respective channel,
                        // true if only the cluster algorithm was selected
                        return (Well.UseClusterAlgorithm[ChannelIndex] && !Well.WasThresholded);
                }
            }

            return false;
        }

        private Int32 ClusterCount(Int32 ChannelIndex)
        {
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        // The assay type is compared against the type constants on Well. Blank
                        // channels never reach this, because Decide handles them first.
                        if (Well.AssayType[ChannelIndex] == Well.Type_PositiveControl
                            || Well.AssayType[ChannelIndex] == Well.Type_NegativeControl
                            || Well.AssayType[ChannelIndex] == Well.Type_NTC)
                        {
                            return 1;
                        }

                        if (Well.AssayType[ChannelIndex] == Well.Type_Reference
                            || Well.AssayType[ChannelIndex] == Well.Type_Unknown)
                        {
                            return 2;
                        }

                        break;
                }
            }

            return 0;
        }

        private bool IsControlAssayType(Int32 ChannelIndex)
        {
            // Negative control, positive control and NTC count as controls. Returns false without
            // a Well or for an index outside 0..1.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.AssayType[ChannelIndex] == Well.Type_NegativeControl
                            || Well.AssayType[ChannelIndex] == Well.Type_PositiveControl
                            || Well.AssayType[ChannelIndex] == Well.Type_NTC;
                }
            }

            return false;
        }

        private float MeanAmplitudeInLowerCluster(Int32 ChannelIndex)
        {
            // Always passes as we no longer use this algorithm in the tree
            return 0.0f;
        }

        private float MeanAmplitudeInUpperCluster(Int32 ChannelIndex)
        {
            return 0;
        }

        private float DistanceBetweenClusters(Int32 ChannelIndex)
        {
            // Always passes as we no longer use this algorithm in the tree
            return 0.0f;
        }

        private UInt32 ClusterMinAcceptedEvents(Int32 ChannelIndex)
        {
            return 0;
        }

        private bool IsExperimentNameDefined
        {
            get
            {
                // True only for a non-null, non-empty ExperimentName. A missing Well gives false.
                if (Well != null)
                {
                    if (Well.ExperimentName != null && Well.ExperimentName.Length > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private bool IsUnknownAssayType(Int32 ChannelIndex)
        {
            // True only for the unknown assay type on channel 0 or 1.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.AssayType[ChannelIndex] == Well.Type_Unknown;
                }
            }

            return false;
        }

        private bool IsNegativeControlAvailable(Int32 ChannelIndex)
        {
            // Searches WellList for a partner with the same sample name and the same channel assay
            // target, both compared after ExtractName. The partner must also share the experiment
            // name and type and have the negative-control assay type on that channel. If the
            // current well is in the list and is itself a negative control, it matches itself.
            if (Well != null && WellList != null)
            {
                int WellCount = WellList.Count;
                int WellIndex = 0;
                Well PartnerWell;
                string FullName;
                string ExtractedName = ExtractName(Well.SampleName);

                // Only channels 0 and 1 are searched. The switch rejects any other index before
                // AssayTarget is indexed.
                switch (ChannelIndex)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    default:
                        return false;
                }

                FullName = ExtractName(Well.AssayTarget[ChannelIndex]);
                for (; WellIndex < WellCount; WellIndex++)
                {
                    PartnerWell = (Well)(WellList[WellIndex]);
                    if (PartnerWell != null)
                    {
                        if (ExtractedName == ExtractName(PartnerWell.SampleName) &&
                            Well.ExperimentName == PartnerWell.ExperimentName &&
                            Well.ExperimentType == PartnerWell.ExperimentType &&
                            FullName == ExtractName(PartnerWell.AssayTarget[ChannelIndex]) &&
                            PartnerWell.AssayType[ChannelIndex] == Well.Type_NegativeControl)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private bool IsPositiveControlAvailable(Int32 ChannelIndex)
        {
            // Same search as IsNegativeControlAvailable, but it looks for a positive-control
            // partner.
            if (Well != null && WellList != null)
            {
                int WellCount = WellList.Count;
                int WellIndex = 0;
                Well PartnerWell;
                string FullName;
                string ExtractedName = ExtractName(Well.SampleName);

                switch (ChannelIndex)
                {
                    case 0:
                        break;
                    case 1:
                        break;
                    default:
                        return false;
                }

                FullName = ExtractName(Well.AssayTarget[ChannelIndex]);
                for (; WellIndex < WellCount; WellIndex++)
                {
                    PartnerWell = (Well)(WellList[WellIndex]);
                    if (PartnerWell != null)
                    {
                        if (ExtractedName == ExtractName(PartnerWell.SampleName) &&
                            Well.ExperimentName == PartnerWell.ExperimentName &&
                            Well.ExperimentType == PartnerWell.ExperimentType &&
                            FullName == ExtractName(PartnerWell.AssayTarget[ChannelIndex]) &&
                            PartnerWell.AssayType[ChannelIndex] == Well.Type_PositiveControl)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private string ExtractName(string FullName)
        {
            // Strips a trailing Well.FixedLabel that is exactly three characters long. For
            // example, a 10-character name whose last three characters equal FixedLabel comes back
            // as its first 7. Shorter names and names without the label are returned unchanged.
            // Null becomes an empty string, so two null names compare as equal.
            if (FullName != null)
            {
                int fnLen = FullName.Length;
                if (fnLen >= 3)
                {
                    if (Well != null && FullName.Substring(fnLen - 3) == Well.FixedLabel)
                    {
                        return FullName.Substring(0, fnLen - 3);
                    }
                    else
                    {
                        return FullName;
                    }
                }
                else
                {
                    return FullName;
                }
            }
            return String.Empty;
        }

        private bool IsLowerClusterMeanAmplitudeOutsideNegativeControlClusterMeanAmplitudePlusNSigma(Int32 ChannelIndex)
        {
            // Always passes as we no longer use this algorithm in the tree
            return false;
        }

        private bool IsUpperClusterMeanAmplitudeOutsidePositiveControlClusterMeanAmplitudePlusNSigma(Int32 ChannelIndex)
        {
            // Always passes as we no longer use this algorithm in the tree
            return false;
        }

        private bool MoreThan2ConsistentReplicatesAvailable(Int32 ChannelIndex)
        {
            // Always fails as we no longer use this algorithm in the tree
            return false;
        }


        private bool IsLowerClusterMeanAmplitudeOutsideReplicatesLowerClusterMeanAmplitudePlusNSigma(Int32 ChannelIndex)
        {
            // Always passes as we no longer use this algorithm in the tree
            return false;
        }

        private bool IsUpperClusterMeanAmplitudeOutsideReplicatesUpperClusterMeanAmplitudePlusNSigma(Int32 ChannelIndex)
        {
            // Always passes as we no longer use this algorithm in the tree
            return false;
        }

        private bool IsManual(Int32 ChannelIndex)
        {
            // Reads Well.UseManualSetting. Returns false without a Well, so channels default to
            // automatic.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.UseManualSetting[ChannelIndex];
                }
            }

            return false;
        }

        private bool IsAuto(Int32 ChannelIndex)
        {
            // The inverse of IsManual, so a missing Well or an index outside 0..1 counts as
            // automatic.
            return !IsManual(ChannelIndex);
        }

        private bool IsSingleWell(Int32 ChannelIndex)
        {
            // Defaults to true, so a missing Well or an index outside 0..1 is treated as
            // single-well.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.UseSingleWell[ChannelIndex];
                }
            }

            return true;
        }

        private bool IsMultiWell(Int32 ChannelIndex)
        {
            // The inverse of IsSingleWell. Decide uses it to give MULTI status to channels
            // analysed as part of a multi-well selection.
            return !IsSingleWell(ChannelIndex);
        }

        private float DataQuality(Int32 ChannelIndex)
        {
            // Outside cluster mode, the channel's threshold confidence is used. In cluster mode,
            // one cluster confidence for the whole well serves both channels. Each comes in a
            // single-well and a multi-well version, picked by IsSingleWell.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        if (!ClusterMode(ChannelIndex))
                        {
                            return IsSingleWell(ChannelIndex) ? Well.ThresholdConfidence[ChannelIndex] : Well.MultiWellThresholdConfidence[ChannelIndex];
                        }
                        return IsSingleWell(ChannelIndex) ? Well.ClusterEventsConfidence : Well.MultiWellClusterEventsConfidence;
                }
            }

            return 0;
        }

        private float SingleWellDataQuality(Int32 ChannelIndex)
        {
            // Same as DataQuality, except that it always uses the single-well values.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        if (!ClusterMode(ChannelIndex))
                        {
                            return Well.ThresholdConfidence[ChannelIndex];
                        }
                        return Well.ClusterEventsConfidence;
                }
            }

            return 0;
        }

        /// <summary>
        /// user methods reporting high level conclusions
        /// </summary>
        public string StatusString(Int32 ChannelIndex)
        {
            lock (thisLock)
            {
                // Returns an empty string for a channel out of range or a status with no table
                // row.
                if (ChannelIndex >= 0 && ChannelIndex < ChannelCount && Status != null && SPStatusString != null)
                {
                    int Length = SPStatusString.Length;

                    for (int i = 0; i < Length; i++)
                    {
                        if (SPStatusString[i].eStatus == Status[ChannelIndex])
                        {
                            return SPStatusString[i].sString;
                        }
                    }
                }
            }

            return String.Empty;
        }

        private static string ReasonString(SPReason eReason)
        {
            // Linear search of the reason table. The returned text may still contain {0}, which
            // only DataTip fills.
            if (SPReasonString != null)
            {
                int Length = SPReasonString.Length;

                for (int i = 0; i < Length; i++)
                {
                    if (SPReasonString[i].eReason == eReason)
                    {
                        return SPReasonString[i].sString;
                    }
                }
            }

            return String.Empty;
        }

        private static string ActionString(SPAction eAction)
        {
            // Linear search of the action table. Returns an empty string for an action with no
            // row.
            if (SPActionString != null)
            {
                int Length = SPActionString.Length;

                for (int i = 0; i < Length; i++)
                {
                    if (SPActionString[i].eAction == eAction)
                    {
                        return SPActionString[i].sString;
                    }
                }
            }

            return String.Empty;
        }

        private string DataTip(Int32 ChannelIndex)
        {
            // Builds a tooltip only when some tree bit is set and Reason is not NoReason;
            // otherwise returns an empty string. The tooltip names the status, fills the reason
            // text with a limit for the three count reasons, and adds an action paragraph unless
            // the reason is manual or multi-well analysis. For example, CHECK with
            // DropletCountLessThanN and a minimum of 10000 gives the heading, an indented 'Droplet
            // Count < 10000', a blank line, 'Concentration Not Calculated:' and the Acquire New
            // Data text.
            string s = String.Empty;

            if ((BitfieldConversion.ToULong(TreeBits[ChannelIndex]) != 0) &&
                (Reason[ChannelIndex] != SPReason.NoReason))
            {
                s += String.Format("Reason for {0} Status:\n", StatusString(ChannelIndex));

                // start with reason
                String ReasonText = ReasonString(Reason[ChannelIndex]);

                switch (Reason[ChannelIndex])
                {
                    case SPReason.DropletCountLessThanN:
                        s += String.Format(ReasonText, NMinAcceptedEventsThreshold);
                        break;
                    case SPReason.ExperimentTypeDropletCountLessThanN:
                        // Repeats Decide's experiment-type selection so that the printed number
                        // matches the limit that was tested. The two switches must stay in step.
                        UInt32 NAcceptedEventsThreshold = 0;

                        switch (ExperimentType)
                        {
                            case "Copy Number Variation":
                                NAcceptedEventsThreshold = NCNVAcceptedEventsThreshold;
                                break;
                            case "Percentage":
                                NAcceptedEventsThreshold = NRatioAcceptedEventsThreshold;
                                break;
                            case "Ratio":
                                NAcceptedEventsThreshold = NRatio2AcceptedEventsThreshold;
                                break;
                            case "Rare Event Detection":
                                NAcceptedEventsThreshold = NREDAcceptedEventsThreshold;
                                break;
                            case "Absolute Quantification":
                            default:
                                NAcceptedEventsThreshold = NABSAcceptedEventsThreshold;
                                break;
                        }

                        s += String.Format(ReasonText, NAcceptedEventsThreshold);
                        break;
                    case SPReason.DropletCountGreaterThanN:
                        s += String.Format(ReasonText, NMaxAcceptedEventsThreshold);
                        break;
                    default:
                        s += ReasonText;
                        break;
                }

                // these flags reduce the wordiness
                if (Reason[ChannelIndex] != SPReason.DropletsAnalyzedManually &&
                    Reason[ChannelIndex] != SPReason.AutoAnalyzedAsPartOfAMultiWellSelection)
                {
                    s += "\n\n";

                    // what do we need to know to act
                    switch (Action[ChannelIndex])
                    {
                        // NoAction combined with a reason other than manual or multi-well produces
                        // this sentence, which names CHECK status as overridden.
                        case SPAction.NoAction:
                            s += String.Format("Manual Analysis Tools Were\nUsed to Override {0} Status", CHECK);
                            break;
                        case SPAction.UseManualTools:
                            s += "To View Concentration:\n";
                            s += ActionString(Action[ChannelIndex]);
                            break;
                        case SPAction.AcquireNewData:
                            s += "Concentration Not Calculated:\n";
                            s += ActionString(Action[ChannelIndex]);
                            break;
                        default:
                            break;
                    }
                }
            }

            return s;
        }

        private bool IsNotUsedAssayType(Int32 ChannelIndex)
        {
            // Not-used channels get zero bits and an empty tooltip from UpdateWellStatus, and an
            // empty string from ConcentrationString.
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.AssayType[ChannelIndex] == Well.Type_NotUsed;
                }
            }

            return false;
        }

        private float? Concentration(int ChannelIndex)
        {
            if (Well != null)
            {
                switch (ChannelIndex)
                {
                    case 0:
                    case 1:
                        return Well.Concentration[ChannelIndex];
                }
            }

            return null;
        }

        private bool HaveEvents { get { return (Events != null) ? true : false; } }

        public String ConcentrationString(Int32 ChannelIndex)
        {
            // Blank takes precedence over everything, even after ResetKeyValues. Otherwise a value
            // is returned only for a used channel with events and a live ReportConcentration
            // array. That value is No Call when the Well has no concentration or the channel is
            // DoNotReport, and the Well's formatted concentration otherwise. Every other case
            // returns an empty string.
            lock (thisLock)
            {
                if (ChannelIndex < ChannelCount)
                {
                    if (IsBlankAssayType(ChannelIndex))
                    {
                        return BLANK;
                    }
                    if (ReportConcentration != null && !IsNotUsedAssayType(ChannelIndex) && HaveEvents)
                    {
                        var concentration = Concentration(ChannelIndex);
                        if (concentration == null || ReportConcentration[ChannelIndex] == SPReportConcentration.DoNotReport)
                        {
                            return NOCALL;
                        }
                        return Well.GetConcentration(ChannelIndex);
                    }
                }
            }
            return String.Empty;
        }

        // clear out the public facing values to prepare for reuse in new Status.
        // note: the Status selected bits may be collected in the host UI if their ordering stays the same.
        public void ResetKeyValues()
        {
            // Nulls both concentrations and drops ReportConcentration. ConcentrationString then
            // returns an empty string for non-blank channels until Init allocates the array again.
            // Without a Well, nothing is changed.
            if (Well != null)
            {
                Well.Concentration[0] = null;
                Well.Concentration[1] = null;
                ReportConcentration = null;
            }
        }
        #endregion
    }
}
