/*
 * Turns a well's droplet events into counts and statistics for two channels, FAM (Amplitude0,
 * Width0) and VIC (Amplitude1, Width1). Both overloads of CalculatePositiveAndNegativePoints make
 * two passes over the events. The first pass takes events with no gating flag in either row and
 * computes mean widths and amplitudes from them. The second pass applies reject flags and
 * gatingMask, accumulates deviations from those means, and classifies each surviving event either
 * by thresholds or by stored cluster calls. The second overload does the same work only for events
 * inside a rectangle of amplitudes.
 */
using System;

using QLShared;

namespace ZenraBex
{
    /// <summary>
    /// The class keeps no mutable fields. Its two static methods work only on their arguments,
    /// locals and out parameters, so no state outlives a call.
    /// </summary>
    public class SignalProcessing
    {
        public const double ClogStdDevThresholdValue = 1.75;
        public const int MinimumTotalEventsThresholdValue = 500;
        public const double DataQualityThresholdValue = 0.85f;

        public const float REDDefaultMinQualityGate = 1;
        public const float DefaultMinQualityGate = 0.5f;
        public const float DefaultDropletVolumenL = 0.85f;

        public const uint DefaultReferenceCopyNumber = 2;
        public const uint DefaultTargetCopyNumber = 1;
        public const uint DefaultReferenceAssayNumber = 1;
        public const uint DefaultTargetAssayNumber = 1;

        public const uint DefaultReferenceCopyNumberRatio2 = 1;
        public const uint DefaultTargetCopyNumberRatio2 = 1;

        public const float DefaultReactionVolume = 20;
        public const float DefaultDilutionFactor = 1;

        public const float DefaultWidthAndQualityGateConfidence = 0.987f;

        /// <summary>
        /// EventGatingFlags has two rows indexed as [row][event], and both rows are checked for
        /// every event, so each row needs an entry per event. UseClusterAlgorithm needs at least
        /// two entries. EventClusterCalls needs one byte per event whenever either of those entries
        /// is true. All results come back only through the out parameters.
        /// </summary>
        public static void CalculatePositiveAndNegativePoints(
            ManagedQLEvent[] Events,
            uint[][] EventGatingFlags,
            byte[] EventClusterCalls,
            bool[] UseClusterAlgorithm,
            bool[] UseManualSetting,
            string ExperimentType,
            double thresholdFAM,
            double minWidthGateFAM,
            double maxWidthGateFAM,
            double minQualityGateFAM,
            double thresholdVIC,
            double minWidthGateVIC,
            double maxWidthGateVIC,
            double minQualityGateVIC,
            uint gatingMask,
            // Results
            out int AcceptedEvents,
            out int WidthRejects,
            out int QualityRejects,
            out int MinAmplitudeRejects,
            out int VerticalStreakRejects,
            out int FAMPositives,
            out int FAMNegatives,
            out int VICPositives,
            out int VICNegatives,
            out int PosPos,
            out int PosNeg,
            out int NegPos,
            out int NegNeg,
            out int Unassigned,
            out double FAMMean,
            out double FAMStdDev,
            out double VICMean,
            out double VICStdDev,
            out double FAMMeanAmplitude,
            out double VICMeanAmplitude,
            // Calculate the max and min amplitude
            out double FAMMaxAmplitude,
            out double FAMMinAmplitude,
            out double VICMaxAmplitude,
            out double VICMinAmplitude,
            out double FAMMeanAmplitudeofPositives,
            out double FAMMeanAmplitudeofNegatives,
            out double VICMeanAmplitudeofPositives,
            out double VICMeanAmplitudeofNegatives,
            out double FAMStdDevAmplitude,
            out double VICStdDevAmplitude,
            out double FAMStdDevAmplitudeofPositives,
            out double FAMStdDevAmplitudeofNegatives,
            out double VICStdDevAmplitudeofPositives,
            out double VICStdDevAmplitudeofNegatives)
        {
            // C# requires every out parameter to be assigned before any return, so all results are
            // set here, ahead of the null and validity checks. An early return therefore reports
            // zero counts and zero statistics.
            AcceptedEvents = WidthRejects = QualityRejects = MinAmplitudeRejects = VerticalStreakRejects = 0;
            FAMPositives = FAMNegatives = 0;
            VICPositives = VICNegatives = 0;
            PosPos = PosNeg = NegPos = NegNeg = Unassigned = 0;

            FAMMean = FAMStdDev = VICMean = VICStdDev = 0;
            // The extremes start at the sentinels -1e6 and 1e6, so the first flag-free event
            // replaces both. If no event is flag-free they keep those values, giving Max < Min:
            // for example, FAMMaxAmplitude = -1000000 and FAMMinAmplitude = 1000000.
            FAMMaxAmplitude = VICMaxAmplitude = -1e6f;
            FAMMinAmplitude = VICMinAmplitude = 1e6f;

            FAMMeanAmplitude = VICMeanAmplitude = 0;

            FAMMeanAmplitudeofPositives = FAMMeanAmplitudeofNegatives = 0;
            VICMeanAmplitudeofPositives = VICMeanAmplitudeofNegatives = 0;

            FAMStdDevAmplitude = VICStdDevAmplitude = 0;

            FAMStdDevAmplitudeofPositives = FAMStdDevAmplitudeofNegatives = 0;
            VICStdDevAmplitudeofPositives = VICStdDevAmplitudeofNegatives = 0;

            // A null Events array leaves the zeroed results unchanged. An empty array does the
            // same through the numberOfEvents > 0 test below.
            if (Events != null)
            {
                int numberOfEvents = Events.Length;
                // When IsValid rejects the gating-flag rows for this event count, the method
                // returns with the zeroed results before any array is indexed.
                if (!ZenraBex.EventGatingFlags.IsValid(EventGatingFlags, numberOfEvents))
                    return;

                int i;

                if (numberOfEvents > 0)
                {
                    if (ExperimentType == "Rare Event Detection")
                    {
                        minQualityGateFAM = REDDefaultMinQualityGate;
                        minQualityGateVIC = REDDefaultMinQualityGate;
                    }
                    else
                    {
                        minQualityGateFAM = DefaultMinQualityGate;
                        minQualityGateVIC = DefaultMinQualityGate;
                    }

                    double FAMWidths = 0, VICWidths = 0;
                    double FAMAmplitudes = 0, VICAmplitudes = 0;

                    // First pass: only events whose flag words are zero in both rows are counted,
                    // whatever gatingMask allows, and AcceptedEvents is this count. Example: flag
                    // words (0,0), (0,4) and (0,0) give AcceptedEvents = 2, and the middle event
                    // is left out of the sums, the means and the min/max.
                    for (i = 0; i < numberOfEvents; ++i)
                    {
                        // Look at ALL the unrejected events for the number, but take a
                        // running min and max.

                        if (((EventGatingFlags[0][i] == 0) && (EventGatingFlags[1][i] == 0)))
                        {
                            FAMWidths += Events[i].Width0;
                            VICWidths += Events[i].Width1;

                            FAMAmplitudes += Events[i].Amplitude0;
                            VICAmplitudes += Events[i].Amplitude1;

                            FAMMaxAmplitude = Math.Max(Events[i].Amplitude0, FAMMaxAmplitude);
                            VICMaxAmplitude = Math.Max(Events[i].Amplitude1, VICMaxAmplitude);

                            FAMMinAmplitude = Math.Min(Events[i].Amplitude0, FAMMinAmplitude);
                            VICMinAmplitude = Math.Min(Events[i].Amplitude1, VICMinAmplitude);

                            ++AcceptedEvents;
                        }

                    }

                    // This guards the divisions. With no flag-free event all four means stay 0,
                    // and the second pass then measures deviations from 0.
                    if (AcceptedEvents > 0)
                    {
                        // Example: three flag-free events with Width0 of 10, 12 and 14 give
                        // FAMMean = 12. Amplitudes are averaged the same way.
                        FAMMean = FAMWidths / AcceptedEvents;
                        VICMean = VICWidths / AcceptedEvents;

                        FAMMeanAmplitude = FAMAmplitudes / AcceptedEvents;
                        VICMeanAmplitude = VICAmplitudes / AcceptedEvents;
                    }

                    bool rejected = false;

                    //Calculate the positive and negative
                    double FAMPosPointsSum = 0,
                        VICPosPointsSum = 0,
                        FAMNegPointsSum = 0,
                        VICNegPointsSum = 0;

                    // Sums and sums of squares per channel and per sign. They are filled in the
                    // second pass and turned into means and standard deviations of positives and
                    // negatives after it.
                    double FAMPosPointsSumsq = 0,
                        VICPosPointsSumsq = 0,
                        FAMNegPointsSumsq = 0,
                        VICNegPointsSumsq = 0;

                    double FAMAmplitudeVariance = 0.0;
                    double VICAmplitudeVariance = 0.0;

                    double FAMWidthVariance = 0.0;
                    double VICWidthVariance = 0.0;

                    int cluster;
                    // Second pass: each of the four reject categories is tested on its own. One
                    // event carrying both the width and the quality flag adds to WidthRejects and
                    // to QualityRejects, so the reject totals can exceed the number of rejected
                    // events.
                    for (i = 0; i < numberOfEvents; ++i)
                    {
                        // Resetting here keeps one event's rejection from carrying over to the
                        // next event.
                        rejected = false;

                        // A width reject flag in either row is enough to reject the event; the
                        // check does not care which row set it.
                        if (((EventGatingFlags[0][i] & (uint)EventFlag.EventWidthReject) != 0) ||
                            ((EventGatingFlags[1][i] & (uint)EventFlag.EventWidthReject) != 0))
                        {
                            ++WidthRejects;
                            rejected = true;
                        }

                        // Quality
                        if (((EventGatingFlags[0][i] & (uint)EventFlag.EventQualityBorder) != 0) ||
                            ((EventGatingFlags[1][i] & (uint)EventFlag.EventQualityBorder) != 0))
                        {
                            ++QualityRejects;
                            rejected = true;
                        }

                        // Minimum amplitude threshold check
                        if (((EventGatingFlags[0][i] & (uint)EventFlag.EventAmplitudeReject) != 0)
                            || ((EventGatingFlags[1][i] & (uint)EventFlag.EventAmplitudeReject) != 0))
                        {
                            ++MinAmplitudeRejects;
                            rejected = true;
                        }

                        // Vertical streak filter
                        if (((EventGatingFlags[0][i] & (uint)EventFlag.EventVerticalStreakReject) != 0)
                            || ((EventGatingFlags[1][i] & (uint)EventFlag.EventVerticalStreakReject) != 0))
                        {
                            ++VerticalStreakRejects;
                            rejected = true;
                        }

                        // This is reached only when none of the four counted reject flags is set.
                        // Bits set in gatingMask are tolerated, and any other bit rejects the
                        // event without adding to a reject tally. With gatingMask = 0 any flag
                        // rejects; with gatingMask = 0xFFFFFFFF nothing more does. Because the
                        // four reject flags are tested first, adding them to the mask does not let
                        // such events through.
                        if (rejected == false)
                        {
                            // Any other flag outside the gating mask rejects the event
                            if (((EventGatingFlags[0][i] & ~gatingMask) != 0) ||
                                ((EventGatingFlags[1][i] & ~gatingMask) != 0))
                            {
                                // An event rejected here has a nonzero flag word, so the first
                                // pass also skipped it, and it ends up in no count at all.
                                rejected = true;
                            }
                        }

                        // The out parameters FAMStdDev, FAMStdDevAmplitude, VICStdDev and
                        // VICStdDevAmplitude serve as scratch for one event's deviation from the
                        // first-pass mean. Their final values are assigned after the loop.
                        // Example: Width0 = 12 and FAMMean = 10 add 4 to FAMWidthVariance.
                        if (rejected == false)
                        {
                            // Square of event's diviation from the mean of all accepted events
                            FAMStdDev = Events[i].Width0 - FAMMean;
                            FAMWidthVariance += (FAMStdDev * FAMStdDev);

                            FAMStdDevAmplitude = Events[i].Amplitude0 - FAMMeanAmplitude;
                            FAMAmplitudeVariance += (FAMStdDevAmplitude * FAMStdDevAmplitude);

                            VICStdDev = Events[i].Width1 - VICMean;
                            VICWidthVariance += (VICStdDev * VICStdDev);

                            VICStdDevAmplitude = Events[i].Amplitude1 - VICMeanAmplitude;
                            VICAmplitudeVariance += (VICStdDevAmplitude * VICStdDevAmplitude);

                            // Thresholds decide only when both UseClusterAlgorithm entries are
                            // false. If either entry is true, both channels are classified from
                            // EventClusterCalls.
                            if ((UseClusterAlgorithm[0] == false) && (UseClusterAlgorithm[1] == false))
                            {
                                //Number of positives and negatives for each target
                                if (thresholdFAM >= 0)
                                {
                                    // A negative thresholdFAM skips this tally, leaving
                                    // FAMPositives and FAMNegatives at 0. The test is strict, so
                                    // with thresholdFAM = 3000 an amplitude of exactly 3000 counts
                                    // as negative.
                                    if (Events[i].Amplitude0 > thresholdFAM)
                                    {
                                        ++FAMPositives;
                                        FAMPosPointsSum += Events[i].Amplitude0;
                                        FAMPosPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                    } // end if
                                    else
                                    {
                                        ++FAMNegatives;
                                        FAMNegPointsSum += Events[i].Amplitude0;
                                        FAMNegPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                    }	// end else
                                }

                                // The same rule applies to VIC: a negative thresholdVIC leaves
                                // VICPositives and VICNegatives at 0.
                                if (thresholdVIC >= 0)
                                {
                                    if (Events[i].Amplitude1 > thresholdVIC)
                                    {
                                        ++VICPositives;
                                        VICPosPointsSum += Events[i].Amplitude1;
                                        VICPosPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                    } // end if
                                    else
                                    {
                                        ++VICNegatives;
                                        VICNegPointsSum += Events[i].Amplitude1;
                                        VICNegPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                    }	// end else
                                }

                                //Now for the four combinations
                                if ((Events[i].Amplitude0 > thresholdFAM) && (Events[i].Amplitude1 > thresholdVIC))
                                {
                                    // Each event in this branch lands in exactly one quadrant,
                                    // tested in the order PosPos, NegPos, PosNeg, NegNeg, so the
                                    // four counts add up to the events classified here. The
                                    // quadrant tests use the thresholds even when they are
                                    // negative. With thresholdFAM = -1 and Amplitude0 = 200, the
                                    // event counts as FAM-positive here although FAMPositives is
                                    // not touched. Unassigned stays 0 in this mode.
                                    ++PosPos;
                                }
                                else if (Events[i].Amplitude1 > thresholdVIC)
                                {
                                    ++NegPos;
                                }
                                else if (Events[i].Amplitude0 > thresholdFAM)
                                {
                                    ++PosNeg;
                                }
                                else // both channels are negative
                                {
                                    ++NegNeg;
                                }
                            }
                            else
                            {
                                // The cluster id is the upper four bits of the call byte, and the
                                // low four bits are ignored: a byte of 0x23 gives cluster 2. An id
                                // matching none of the five PartitionResult values compared below
                                // is not counted anywhere.
                                cluster = EventClusterCalls[i] >> 4;

                                // Unassigned events raise only Unassigned. They add nothing to the
                                // channel tallies, the quadrants or the amplitude sums.
                                if (cluster == (int)PartitionResult.UnassignedCluster)
                                {
                                    ++Unassigned;
                                }
                                else if (cluster == (int)PartitionResult.NegNeg)
                                {
                                    // Each recognised cluster updates both channels at once. In
                                    // this mode FAMPositives + FAMNegatives and VICPositives +
                                    // VICNegatives both equal the number of events in the four
                                    // named clusters.
                                    ++NegNeg;
                                    ++FAMNegatives;
                                    FAMNegPointsSum += Events[i].Amplitude0;
                                    FAMNegPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                    ++VICNegatives;
                                    VICNegPointsSum += Events[i].Amplitude1;
                                    VICNegPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                }
                                else if (cluster == (int)PartitionResult.PosNeg)
                                {
                                    ++PosNeg;
                                    ++FAMPositives;
                                    FAMPosPointsSum += Events[i].Amplitude0;
                                    FAMPosPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                    ++VICNegatives;
                                    VICNegPointsSum += Events[i].Amplitude1;
                                    VICNegPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                }
                                else if (cluster == (int)PartitionResult.PosPos)
                                {
                                    ++PosPos;
                                    ++FAMPositives;
                                    FAMPosPointsSum += Events[i].Amplitude0;
                                    FAMPosPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                    ++VICPositives;
                                    VICPosPointsSum += Events[i].Amplitude1;
                                    VICPosPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                }
                                else if (cluster == (int)PartitionResult.NegPos)
                                {
                                    ++NegPos;
                                    ++FAMNegatives;
                                    FAMNegPointsSum += Events[i].Amplitude0;
                                    FAMNegPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                    ++VICPositives;
                                    VICPosPointsSum += Events[i].Amplitude1;
                                    VICPosPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                }
                            }
                        }
                    }

                    // Sample variance divides by AcceptedEvents - 1, the flag-free count from the
                    // first pass. With 0 or 1 such events, the else branch sets the four
                    // deviations to 0. That branch is needed because these out parameters still
                    // hold the last event's scratch deviation from the loop.
                    if (AcceptedEvents > 1)
                    {
                        // Example: squared width deviations summing to 8 with AcceptedEvents = 3
                        // give a variance of 8 / 2 = 4, and the square root below makes FAMStdDev
                        // = 2.
                        FAMWidthVariance /= (AcceptedEvents - 1);
                        VICWidthVariance /= (AcceptedEvents - 1);

                        FAMAmplitudeVariance /= (AcceptedEvents - 1);
                        VICAmplitudeVariance /= (AcceptedEvents - 1);

                        //compute the standard deviation of the data
                        FAMStdDev = Math.Sqrt(FAMWidthVariance);
                        VICStdDev = Math.Sqrt(VICWidthVariance);

                        FAMStdDevAmplitude = Math.Sqrt(FAMAmplitudeVariance);
                        VICStdDevAmplitude = Math.Sqrt(VICAmplitudeVariance);
                    }
                    else
                    {
                        FAMStdDev = 0;
                        VICStdDev = 0;

                        FAMStdDevAmplitude = 0;
                        VICStdDevAmplitude = 0;
                    }

                    //Calculate the amplitude of the positives and negatives
                    if (FAMPositives > 0)
                        FAMMeanAmplitudeofPositives = FAMPosPointsSum / FAMPositives;

                    // Each mean of positives or negatives is a sum divided by its count. Like the
                    // FAM-positive mean above, it stays 0 when its count is zero.
                    if (FAMNegatives > 0)
                        FAMMeanAmplitudeofNegatives = FAMNegPointsSum / FAMNegatives;

                    if (VICPositives > 0)
                        VICMeanAmplitudeofPositives = VICPosPointsSum / VICPositives;

                    if (VICNegatives > 0)
                        VICMeanAmplitudeofNegatives = VICNegPointsSum / VICNegatives;

                    // The standard deviation comes from the sums as sqrt((sum of squares - sum^2 /
                    // n) / (n - 1)), which needs n > 1. Example with positives 2 and 4: (20 - 36 /
                    // 2) / 1 = 2, so the result is about 1.414. With n of 0 or 1 the result stays
                    // 0.
                    if (FAMPositives > 1)
                    {
			            double temp1 = FAMPosPointsSumsq, temp2 = FAMPosPointsSum*FAMPosPointsSum;
			            FAMStdDevAmplitudeofPositives = Math.Sqrt((temp1 - temp2/FAMPositives) / (FAMPositives-1));
                    }

                    if (VICPositives > 1)
                    {
			            double temp1 = VICPosPointsSumsq, temp2 = VICPosPointsSum*VICPosPointsSum;
			            VICStdDevAmplitudeofPositives = Math.Sqrt((temp1 - temp2/VICPositives) / (VICPositives-1));
                    }

                    // Negatives use the same formula with their own sums, so a channel with a
                    // single negative reports 0 spread for its negatives.
                    if (FAMNegatives > 1)
                    {
			            double temp1 = FAMNegPointsSumsq, temp2 = FAMNegPointsSum*FAMNegPointsSum;
			            FAMStdDevAmplitudeofNegatives = Math.Sqrt((temp1 - temp2/FAMNegatives) / (FAMNegatives-1));
                    }

                    if (VICNegatives > 1)
                    {
			            double temp1 = VICNegPointsSumsq, temp2 = VICNegPointsSum*VICNegPointsSum;
			            VICStdDevAmplitudeofNegatives = Math.Sqrt((temp1 - temp2/VICNegatives) / (VICNegatives-1));
                    }
                }//end if
            }//end if
        }

        /// <summary>
        /// Does the work of the first overload only for events inside a rectangle: Amplitude1 must
        /// lie in [xMin, xMax] and Amplitude0 in [yMin, yMax], with both ends included. Events
        /// outside are skipped in both passes and appear in no count, reject tally or statistic.
        /// There is no IsValid call here, so both gating-flag rows need an entry per event or
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        public static void CalculatePositiveAndNegativePoints(
            ManagedQLEvent[] Events, 
            uint[][] EventGatingFlags,
            byte[] EventClusterCalls,
            bool[] UseClusterAlgorithm,
            bool[] UseManualSetting,
            string ExperimentType,
            double thresholdFAM,
            double minWidthGateFAM,
            double maxWidthGateFAM,
            double minQualityGateFAM,
            double thresholdVIC,
            double minWidthGateVIC,
            double maxWidthGateVIC,
            double minQualityGateVIC,
            // These parameters are specific to the rectangle tool 
            double xMin,
	        double xMax,
	        double yMin,
	        double yMax,
            uint gatingMask,
            // Results
            out int AcceptedEvents,
            out int WidthRejects,
            out int QualityRejects,
            out int MinAmplitudeRejects,
            out int VerticalStreakRejects,
            out int FAMPositives,
            out int FAMNegatives,
            out int VICPositives,
            out int VICNegatives,
            out int PosPos,
            out int PosNeg,
            out int NegPos,
            out int NegNeg,
            out int Unassigned,
            out double FAMMean,
            out double FAMStdDev,
            out double VICMean,
            out double VICStdDev,
            out double FAMMeanAmplitude,
            out double VICMeanAmplitude,
            out double FAMMeanAmplitudeofPositives,
            out double FAMMeanAmplitudeofNegatives,
            out double VICMeanAmplitudeofPositives,
            out double VICMeanAmplitudeofNegatives,
            out double FAMStdDevAmplitude,
            out double VICStdDevAmplitude,
            out double FAMStdDevAmplitudeofPositives,
            out double FAMStdDevAmplitudeofNegatives,
            out double VICStdDevAmplitudeofPositives,
            out double VICStdDevAmplitudeofNegatives)
        {
            // As in the first overload, all out parameters are assigned up front, so the null and
            // empty cases return zeros.
            AcceptedEvents = WidthRejects = QualityRejects = MinAmplitudeRejects = VerticalStreakRejects = 0;
            FAMPositives = FAMNegatives = 0;
            VICPositives = VICNegatives = WidthRejects = QualityRejects = 0;
            PosPos = PosNeg = NegPos = NegNeg = Unassigned = 0;

            FAMMean = FAMStdDev = VICMean = VICStdDev = 0;

            FAMMeanAmplitude = VICMeanAmplitude = 0;

            FAMMeanAmplitudeofPositives = FAMMeanAmplitudeofNegatives = 0;
            VICMeanAmplitudeofPositives = VICMeanAmplitudeofNegatives = 0;

            FAMStdDevAmplitude = VICStdDevAmplitude = 0;

            FAMStdDevAmplitudeofPositives = FAMStdDevAmplitudeofNegatives = 0;
            VICStdDevAmplitudeofPositives = VICStdDevAmplitudeofNegatives = 0;

            if (Events != null)
            {
                int numberOfEvents = Events.Length;
                int i;

                if (numberOfEvents > 0)
                {
                    if (ExperimentType == "Rare Event Detection")
                    {
                        minQualityGateFAM = 1;
                        minQualityGateVIC = 1;
                    }
                    else
                    {
                        minQualityGateFAM = 0.5;
                        minQualityGateVIC = 0.5;
                    }

                    double FAMWidths = 0, VICWidths = 0;
                    double FAMAmplitudes = 0, VICAmplitudes = 0;

                    // First pass with the rectangle test added. The tests are negated comparisons,
                    // so an amplitude that is NaN compares false both ways and counts as inside.
                    // Example: with xMin = 0 and xMax = 5000, an Amplitude1 of 5000 is inside and
                    // 5000.5 is outside.
                    for (i = 0; i < numberOfEvents; ++i)
                    {
                        // Look at ALL the unrejected events inside the rectangle for the number.

                        if (!(Events[i].Amplitude0 < yMin) && !(Events[i].Amplitude0 > yMax) &&
                            !(Events[i].Amplitude1 < xMin) && !(Events[i].Amplitude1 > xMax) &&
                            ((EventGatingFlags[0][i] == 0) && (EventGatingFlags[1][i] == 0)))
                        {
                            // Unlike the first overload, no min or max amplitude is tracked here;
                            // only the sums and the count are kept.
                            FAMWidths += Events[i].Width0;
                            VICWidths += Events[i].Width1;

                            FAMAmplitudes += Events[i].Amplitude0;
                            VICAmplitudes += Events[i].Amplitude1;

                            ++AcceptedEvents;
                        }
                    }

                    // With no flag-free event inside the rectangle, the means stay 0.
                    if (AcceptedEvents > 0)
                    {
                        FAMMean = FAMWidths / AcceptedEvents;
                        VICMean = VICWidths / AcceptedEvents;

                        FAMMeanAmplitude = FAMAmplitudes / AcceptedEvents;
                        VICMeanAmplitude = VICAmplitudes / AcceptedEvents;
                    }

                    bool rejected = false;

                    //Calculate the positive and negative
                    double FAMPosPointsSum = 0,
                        VICPosPointsSum = 0,
                        FAMNegPointsSum = 0,
                        VICNegPointsSum = 0;

                    double FAMPosPointsSumsq = 0,
                        VICPosPointsSumsq = 0,
                        FAMNegPointsSumsq = 0,
                        VICNegPointsSumsq = 0;

                    double FAMAmplitudeVariance = 0;
                    double VICAmplitudeVariance = 0;

                    double FAMWidthVariance = 0;
                    double VICWidthVariance = 0;

                    int cluster;

                    for (i = 0; i < numberOfEvents; ++i)
                    {
                        rejected = false;

                        // Events outside the rectangle never reach the reject checks, so
                        // WidthRejects and the other tallies cover only events inside it.
                        if (!(Events[i].Amplitude0 < yMin) && !(Events[i].Amplitude0 > yMax) &&
                            !(Events[i].Amplitude1 < xMin) && !(Events[i].Amplitude1 > xMax))
                        {
                            // Reject categories are counted independently here too, so one event
                            // can raise several tallies.
                            if (((EventGatingFlags[0][i] & (uint)EventFlag.EventWidthReject) != 0) ||
                                ((EventGatingFlags[1][i] & (uint)EventFlag.EventWidthReject) != 0))
                            {
                                ++WidthRejects;
                                rejected = true;
                            }

                            // Quality
                            if (((EventGatingFlags[0][i] & (uint)EventFlag.EventQualityBorder) != 0) ||
                                ((EventGatingFlags[1][i] & (uint)EventFlag.EventQualityBorder) != 0))
                            {
                                ++QualityRejects;
                                rejected = true;
                            }

                            // Minimum amplitude threshold check
                            if (((EventGatingFlags[0][i] & (uint)EventFlag.EventAmplitudeReject) != 0)
                                || ((EventGatingFlags[1][i] & (uint)EventFlag.EventAmplitudeReject) != 0))
                            {
                                ++MinAmplitudeRejects;
                                rejected = true;
                            }

                            // Vertical streak filter
                            if (((EventGatingFlags[0][i] & (uint)EventFlag.EventVerticalStreakReject) != 0)
                                || ((EventGatingFlags[1][i] & (uint)EventFlag.EventVerticalStreakReject) != 0))
                            {
                                ++VerticalStreakRejects;
                                rejected = true;
                            }

                            // The same gatingMask rule as in the first overload applies: mask bits
                            // are tolerated, and any other bit rejects the event without counting
                            // it.
                            if (rejected == false)
                            {
                                // Any other flag outside the gating mask rejects the event
                                if ((EventGatingFlags[0][i] & ~gatingMask) != 0 ||
                                    (EventGatingFlags[1][i] & ~gatingMask) != 0)
                                {
                                    rejected = true;
                                }
                            }

                            // Deviations are measured from the means of flag-free events inside
                            // the rectangle, using the same out parameters as scratch.
                            if (rejected == false)
                            {
                                // Square of event's diviation from the mean of all accepted events
                                FAMStdDev = Events[i].Width0 - FAMMean;
                                FAMWidthVariance += (FAMStdDev * FAMStdDev);

                                FAMStdDevAmplitude = Events[i].Amplitude0 - FAMMeanAmplitude;
                                FAMAmplitudeVariance += (FAMStdDevAmplitude * FAMStdDevAmplitude);

                                VICStdDev = Events[i].Width1 - VICMean;
                                VICWidthVariance += (VICStdDev * VICStdDev);

                                VICStdDevAmplitude = Events[i].Amplitude1 - VICMeanAmplitude;
                                VICAmplitudeVariance += (VICStdDevAmplitude * VICStdDevAmplitude);

                                // Thresholds decide only when both UseClusterAlgorithm entries are
                                // false; otherwise the cluster calls classify both channels.
                                if ((UseClusterAlgorithm[0] == false) && (UseClusterAlgorithm[1] == false))
                                {
                                    //Number of positives and negatives for each target
                                    if (thresholdFAM >= 0)
                                    {
                                        // The comparison is strict, and a negative threshold skips
                                        // this channel's tally, as in the first overload.
                                        if (Events[i].Amplitude0 > thresholdFAM)
                                        {
                                            ++FAMPositives;
                                            FAMPosPointsSum += Events[i].Amplitude0;
                                            FAMPosPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                        } // end if
                                        else
                                        {
                                            ++FAMNegatives;
                                            FAMNegPointsSum += Events[i].Amplitude0;
                                            FAMNegPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                        }	// end else
                                    }

                                    if (thresholdVIC >= 0)
                                    {
                                        if (Events[i].Amplitude1 > thresholdVIC)
                                        {
                                            ++VICPositives;
                                            VICPosPointsSum += Events[i].Amplitude1;
                                            VICPosPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                        } // end if
                                        else
                                        {
                                            ++VICNegatives;
                                            VICNegPointsSum += Events[i].Amplitude1;
                                            VICNegPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                        }	// end else
                                    }

                                    //Now for the four combinations
                                    if ((Events[i].Amplitude0 > thresholdFAM) && (Events[i].Amplitude1 > thresholdVIC))
                                    {
                                        // Each event here falls into exactly one quadrant, tested
                                        // in the order PosPos, NegPos, PosNeg, NegNeg.
                                        ++PosPos;
                                    }
                                    else if (Events[i].Amplitude1 > thresholdVIC)
                                    {
                                        ++NegPos;
                                    }
                                    else if (Events[i].Amplitude0 > thresholdFAM)
                                    {
                                        ++PosNeg;
                                    }
                                    else // both channels are negative
                                    {
                                        ++NegNeg;
                                    }
                                }
                                else
                                {
                                    // The upper four bits give the cluster id. Ids that match none
                                    // of the compared values are skipped.
                                    cluster = EventClusterCalls[i] >> 4;

                                    if (cluster == (int)PartitionResult.UnassignedCluster)
                                    {
                                        ++Unassigned;
                                    }
                                    else if (cluster == (int)PartitionResult.NegNeg)
                                    {
                                        // Each recognised cluster updates both channels, as in the
                                        // first overload.
                                        ++NegNeg;
                                        ++FAMNegatives;
                                        FAMNegPointsSum += Events[i].Amplitude0;
                                        FAMNegPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                        ++VICNegatives;
                                        VICNegPointsSum += Events[i].Amplitude1;
                                        VICNegPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                    }
                                    else if (cluster == (int)PartitionResult.PosNeg)
                                    {
                                        ++PosNeg;
                                        ++FAMPositives;
                                        FAMPosPointsSum += Events[i].Amplitude0;
                                        FAMPosPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                        ++VICNegatives;
                                        VICNegPointsSum += Events[i].Amplitude1;
                                        VICNegPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                    }
                                    else if (cluster == (int)PartitionResult.PosPos)
                                    {
                                        ++PosPos;
                                        ++FAMPositives;
                                        FAMPosPointsSum += Events[i].Amplitude0;
                                        FAMPosPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                        ++VICPositives;
                                        VICPosPointsSum += Events[i].Amplitude1;
                                        VICPosPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                    }
                                    else if (cluster == (int)PartitionResult.NegPos)
                                    {
                                        ++NegPos;
                                        ++FAMNegatives;
                                        FAMNegPointsSum += Events[i].Amplitude0;
                                        FAMNegPointsSumsq += (Events[i].Amplitude0 * Events[i].Amplitude0);

                                        ++VICPositives;
                                        VICPosPointsSum += Events[i].Amplitude1;
                                        VICPosPointsSumsq += (Events[i].Amplitude1 * Events[i].Amplitude1);
                                    }
                                }
                            }
                        }
                    }

                    // This divides by the count of flag-free events inside the rectangle. The else
                    // branch also clears the scratch deviations left by the loop.
                    if (AcceptedEvents > 1)
                    {
                        FAMWidthVariance /= (AcceptedEvents - 1);
                        VICWidthVariance /= (AcceptedEvents - 1);

                        FAMAmplitudeVariance /= (AcceptedEvents - 1);
                        VICAmplitudeVariance /= (AcceptedEvents - 1);

                        //compute the standard deviation of the data
                       FAMStdDev = Math.Sqrt(FAMWidthVariance);
                       VICStdDev = Math.Sqrt(VICWidthVariance);

                        FAMStdDevAmplitude = Math.Sqrt(FAMAmplitudeVariance);
                        VICStdDevAmplitude = Math.Sqrt(VICAmplitudeVariance);
                    }
                    else
                    {
                        FAMStdDev = 0;
                        VICStdDev = 0;

                        FAMStdDevAmplitude = 0;
                        VICStdDevAmplitude = 0;
                    }

                    //Calculate the amplitude of the positives and negatives
                    if (FAMPositives > 0)
                        FAMMeanAmplitudeofPositives = FAMPosPointsSum / FAMPositives;

                    // A zero count leaves its mean at 0.
                    if (FAMNegatives > 0)
                        FAMMeanAmplitudeofNegatives = FAMNegPointsSum / FAMNegatives;

                    if (VICPositives > 0)
                        VICMeanAmplitudeofPositives = VICPosPointsSum / VICPositives;

                    if (VICNegatives > 0)
                        VICMeanAmplitudeofNegatives = VICNegPointsSum / VICNegatives;

                    // The same sum-of-squares formula as the first overload applies for each
                    // channel and sign that has more than one event; with fewer events the result
                    // stays 0.
                    if (FAMPositives > 1)
                    {
                        double temp1 = FAMPosPointsSumsq, temp2 = FAMPosPointsSum*FAMPosPointsSum;
                        FAMStdDevAmplitudeofPositives = Math.Sqrt((temp1 - temp2/FAMPositives) / (FAMPositives-1));
                    }

                    if (VICPositives > 1)
                    {
			            double temp1 = VICPosPointsSumsq, temp2 = VICPosPointsSum*VICPosPointsSum;
                        VICStdDevAmplitudeofPositives = Math.Sqrt((temp1 - temp2/VICPositives) / (VICPositives-1));
                    }

                    if (FAMNegatives > 1)
                    {
                        double temp1 = FAMNegPointsSumsq, temp2 = FAMNegPointsSum*FAMNegPointsSum;
                        FAMStdDevAmplitudeofNegatives = Math.Sqrt((temp1 - temp2/FAMNegatives) / (FAMNegatives-1));
                    }

                    if (VICNegatives > 1)
                    {
                        double temp1 = VICNegPointsSumsq, temp2 = VICNegPointsSum*VICNegPointsSum;
                        VICStdDevAmplitudeofNegatives = Math.Sqrt((temp1 - temp2 / VICNegatives) / (VICNegatives - 1));
                    }
                }//end if
            }//end if
        }
    }
}
