/*
 * Describes the result of the outlier-detection decision tree as a layout of bitfields. Each
 * public field carries a BitfieldLength attribute from QLShared that gives its width in bits. The
 * declared widths add up to 64: twenty-nine single-bit flags, then a 29-bit Filler, then six more
 * single-bit flags. The class has no logic of its own, so the field order and the attribute widths
 * are the whole contract with whatever code packs or reads these bits.
 */
namespace ZenraBex
{
    using QLShared;

    /// <summary>
    /// Decision tree bits reported by the signal processing outlier detection.
    /// </summary>
    internal class SPDecisionTreeBits
	{
        #region MaxWidthGateLowTotalEvents
#line hidden
        /// <summary>
        /// Each flag is a bool declared one bit wide, so it can record only whether a condition
        /// held, not how often or by how much.
        /// </summary>
        [BitfieldLength(1)]
        public bool MaxWidthGateLowTotalEvents;
        #endregion

        #region UnableToCalculateMaxWidthGate
#line hidden
        [BitfieldLength(1)]
        public bool UnableToCalculateMaxWidthGate;
        #endregion

        #region MinWidthGateGreaterThanOrEqualToMaxWidthGate
#line hidden
        [BitfieldLength(1)]
        public bool MinWidthGateGreaterThanOrEqualToMaxWidthGate;
        #endregion

        #region UnableToCalculateMinQualityGate
#line hidden
        [BitfieldLength(1)]
        public bool UnableToCalculateMinQualityGate;
        #endregion

		#region AutoThresholdLowTotalEvents
#line hidden
        [BitfieldLength(1)]
        public bool AutoThresholdLowTotalEvents;
		#endregion

        #region AutoThresholdLowMaxAmplitude
#line hidden
        [BitfieldLength(1)]
        public bool AutoThresholdLowMaxAmplitude;
        #endregion

		#region UnableToCalculateAutoThreshold
#line hidden
        [BitfieldLength(1)]
        public bool UnableToCalculateAutoThreshold;
		#endregion

        #region ExperimentTypeAcceptedEventsLessThanN
#line hidden
        [BitfieldLength(1)]
        public bool ExperimentTypeAcceptedEventsLessThanN;
        #endregion

        #region NotBlankAssayType
#line hidden
        [BitfieldLength(1)]
        public bool NotBlankAssayType;
        #endregion

        #region ClogDetected
#line hidden
        [BitfieldLength(1)]
        public bool ClogDetected;
        #endregion

		#region RejectedEventsGreaterThanN
#line hidden
        [BitfieldLength(1)]
        public bool RejectedEventsGreaterThanN;
		#endregion

        #region EventWidthSigmaGreaterThanN
#line hidden
        [BitfieldLength(1)]
        public bool EventWidthSigmaGreaterThanN;
        #endregion

        #region GatedOutEventsGreaterThanN
#line hidden
        [BitfieldLength(1)]
        public bool GatedOutEventsGreaterThanN;
        #endregion

        #region DataQualityLessThanN
#line hidden
        [BitfieldLength(1)]
        public bool DataQualityLessThanN;
        #endregion

		#region ZeroClusters
#line hidden
        [BitfieldLength(1)]
        public bool ZeroClusters;
		#endregion

		#region ClustersGreaterThan2
#line hidden
        [BitfieldLength(1)]
        public bool ClustersGreaterThan2;
		#endregion

		#region OneClusterAndNotPositiveOrNegativeAssayType
#line hidden
        [BitfieldLength(1)]
        public bool OneClusterAndNotPositiveOrNegativeAssayType;
		#endregion

		#region MeanAmplitudeInLowerClusterLessThanN
#line hidden
        [BitfieldLength(1)]
        public bool MeanAmplitudeInLowerClusterLessThanN;
		#endregion

		#region DistanceBetweenClustersLessThanN
#line hidden
        [BitfieldLength(1)]
        public bool DistanceBetweenClustersLessThanN;
		#endregion

		#region ClusterMinAcceptedEventsLessThanN
#line hidden
        [BitfieldLength(1)]
        public bool ClusterMinAcceptedEventsLessThanN;
		#endregion

		#region LowerClusterMeanAmplitudeOutsideNegativeControlClusterMeanAmplitudePlusNSigma
#line hidden
        [BitfieldLength(1)]
        public bool LowerClusterMeanAmplitudeOutsideNegativeControlClusterMeanAmplitudePlusNSigma;
		#endregion

		#region UpperClusterMeanAmplitudeOutsidePositiveControlClusterMeanAmplitudePlusNSigma
#line hidden
        [BitfieldLength(1)]
        public bool UpperClusterMeanAmplitudeOutsidePositiveControlClusterMeanAmplitudePlusNSigma;
		#endregion

		#region LowerClusterMeanAmplitudeOutsideReplicatesLowerClusterMeanAmplitudePlusNSigma
#line hidden
        [BitfieldLength(1)]
        public bool LowerClusterMeanAmplitudeOutsideReplicatesLowerClusterMeanAmplitudePlusNSigma;
		#endregion

		#region UpperClusterMeanAmplitudeOutsideReplicatesUpperClusterMeanAmplitudePlusNSigma
#line hidden
        [BitfieldLength(1)]
        public bool UpperClusterMeanAmplitudeOutsideReplicatesUpperClusterMeanAmplitudePlusNSigma;
		#endregion

		#region AcceptedEventsLessThanN
#line hidden
        [BitfieldLength(1)]
        public bool AcceptedEventsLessThanN;
		#endregion

        #region DropletsAnalyzedManually
#line hidden
        [BitfieldLength(1)]
        public bool DropletsAnalyzedManually;
        #endregion

        #region AutoAnalyzedAsPartOfAMultiWellSelection
#line hidden
        [BitfieldLength(1)]
        public bool AutoAnalyzedAsPartOfAMultiWellSelection;
        #endregion

        #region ExperimentTypeSaturatedEventsGreaterThanN
#line hidden
        [BitfieldLength(1)]
        public bool ExperimentTypeSaturatedEventsGreaterThanN;
        #endregion

#region AcceptedEventsGreaterThanN
#line hidden
        /// <summary>
        /// This is the last of the twenty-nine leading single-bit flags. A flag added to this group
        /// keeps the 64-bit total only if Filler shrinks by one bit at the same time.
        /// </summary>
        [BitfieldLength(1)]
        public bool AcceptedEventsGreaterThanN;
#endregion

#region Filler29
#line hidden
        /// <summary>
        /// A 29-bit gap held in a ulong. Its width is what brings the sum to 64 (29 + 29 + 6), so
        /// adding or removing a one-bit flag elsewhere needs the opposite change here to keep that
        /// sum. Nothing in this class gives the filler a meaning beyond its width.
        /// </summary>
        [BitfieldLength(29)]
        public ulong Filler;
#endregion

#region InvalidEventClusterCallsArray
#line hidden
        /// <summary>
        /// The six flags after the filler are named for invalid inputs (cluster calls, gating
        /// flags, mode, well, well list, event array), unlike the decision outcomes declared before
        /// it.
        /// </summary>
        [BitfieldLength(1)]
        public bool InvalidEventClusterCallsArray;
#endregion

#region InvalidEventGatingFlagsArray
#line hidden
        [BitfieldLength(1)]
        public bool InvalidEventGatingFlagsArray;
#endregion

#region InvalidSPMode
#line hidden
        [BitfieldLength(1)]
        public bool InvalidSPMode;
#endregion

#region InvalidWell
#line hidden
        [BitfieldLength(1)]
        public bool InvalidWell;
#endregion

#region InvalidWellList
#line hidden
        [BitfieldLength(1)]
        public bool InvalidWellList;
#endregion

#region InvalidEventArray
#line hidden
        [BitfieldLength(1)]
        public bool InvalidEventArray;
#endregion

        #region SPDTBitsObject

        /// <summary>
        /// The empty body leaves every bool false and Filler zero through field defaults, so a new
        /// instance reports no condition as set.
        /// </summary>
        public SPDecisionTreeBits ( )
        {
        }
        #endregion
    }
}
