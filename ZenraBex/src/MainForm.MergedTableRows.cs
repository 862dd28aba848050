/*
 * Builds comma-separated table rows for merged wells and for single-well lists, with one row per
 * well and per channel. ChannelMerged does the main work. It reads the well at
 * MergedSelectedList[i] and computes BScore and linkage, storing both back on the well. It then
 * gathers concentration, interval, CNV and ratio strings for both channels and joins them into one
 * row for the chosen channel, with a column layout that depends on QSMainForm.ShowAllTableColumns.
 * The FAM and VIC wrappers fix the channel, and the loop methods join rows with
 * Environment.NewLine, taking the channel order from tableDisplayToggle or from the method itself.
 * The single-well loops get their rows from WriteChannel, FAM or VIC.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using ZenraBex.AmbientContext;
using DirectoryInfo = System.IO.DirectoryInfo;
using File = System.IO.File;
using ZenraBex.Properties;

namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        /// <summary>
        /// Returns one CSV row for channel 0 or 1 of merged well i, or an empty string when that
        /// channel's assay type is Type_NotUsed. A call also writes BScore, Linkage and the linkage
        /// bounds back into the well and may rewrite its ExperimentType, so building a row changes
        /// the well it reads.
        /// </summary>
        public string ChannelMerged(int i, int channel, Well MergedAnalyzeMiniWellCtrl = null)
        {
            string lines = string.Empty;
            int well;
            int noSampleNum;
            string channelConcStr = "";
            string emptyColumn = "";
            string channelConfidenceHigh = "";
            string channelConfidenceLow = "";
            string channelConfidenceRWHigh = "";
            string channelConfidenceRWLow = "";
            string channelConfidence68High = "";
            string channelConfidence68Low = "";
            string channelConfidenceRW68High = "";
            string channelConfidenceRW68Low = "";
            string concStr, confidenceIntervalLow, confidenceIntervalHigh;
            string confidenceRWLow, confidenceRWHigh;
            string confidence68Low, confidence68High;
            string confidenceRW68Low, confidenceRW68High;
            string concStr2, confidenceIntervalLow2, confidenceIntervalHigh2;
            string confidenceRWLow2, confidenceRWHigh2;
            string confidence68Low2, confidence68High2;
            string confidenceRW68Low2, confidenceRW68High2;
            string cnvStr, cnvConfidenceLow, cnvConfidenceHigh, cnvConfidence68Low, cnvConfidence68High;
            string cnvRWLow, cnvRWHigh, cnvRW68Low, cnvRW68High;
            string ratioStr, ratioLow, ratioHigh, ratio68Low, ratio68High;
            string ratioRWLow, ratioRWHigh, ratioRW68Low, ratioRW68High;
            string ratio2Str, ratio2Low, ratio2High, ratio2_68Low, ratio2_68High;
            string ratio2RWLow, ratio2RWHigh, ratio2RW68Low, ratio2RW68High;
            string referenceCopyNumberStr, targetCopyNumberStr;
            string referenceAssayNumberStr, targetAssayNumberStr;
            string peakDetectionVersion, postAnalysisVersion;
            string volumeStr;
            string wellStringFromWellSelectionGrid;
            string posposStr, posnegStr, negposStr, negnegStr;
            string bscore, linkageScore;

            // The well always comes from MergedSelectedList[i]. Whatever was passed through the
            // parameter is replaced here, so the argument has no effect on the row.
            MergedAnalyzeMiniWellCtrl = MergedSelectedList[i];
            // An unused channel yields no row at all. Callers that join rows with newlines can
            // then end up with blank lines.
            if (MergedAnalyzeMiniWellCtrl.AssayType[channel] == Well.Type_NotUsed)
            {
                return lines;
            }
            int totalEvents = MergedAnalyzeMiniWellCtrl.TotalEvents;
            int posPos = MergedAnalyzeMiniWellCtrl.PosPos;
            int posNeg = MergedAnalyzeMiniWellCtrl.PosNeg;
            int negPos = MergedAnalyzeMiniWellCtrl.NegPos;
            int negNeg = MergedAnalyzeMiniWellCtrl.NegNeg;
            // BScore is derived from the four two-channel droplet counts and stored on the well.
            // This happens before any check of whether both channels carry an assay.
            MergedAnalyzeMiniWellCtrl.BScore = (float)QSAlgorithms.CalculateBScore(MergedAnalyzeMiniWellCtrl.NegNeg,
                 MergedAnalyzeMiniWellCtrl.NegPos,
                 MergedAnalyzeMiniWellCtrl.PosNeg,
                 MergedAnalyzeMiniWellCtrl.PosPos);

            // Zero-initialised because these are passed by ref, which needs definite assignment.
            // CalculateLinkage fills them from the same four counts plus the droplet volume.
            float singleSampleLinkage = 0;
            float singleSampleLinkageMaxConfidenceInterval = 0;
            float singleSampleLinkageMinConfidenceInterval = 0;

            QSAlgorithms.CalculateLinkage(MergedAnalyzeMiniWellCtrl.NegNeg,
                 MergedAnalyzeMiniWellCtrl.NegPos,
                 MergedAnalyzeMiniWellCtrl.PosNeg,
                 MergedAnalyzeMiniWellCtrl.PosPos, ref singleSampleLinkage,
                 ref singleSampleLinkageMaxConfidenceInterval, ref singleSampleLinkageMinConfidenceInterval, MergedAnalyzeMiniWellCtrl.DropletVolume);
            MergedAnalyzeMiniWellCtrl.Linkage = singleSampleLinkage;
            MergedAnalyzeMiniWellCtrl.LinkageMaxConfidenceInterval = singleSampleLinkageMaxConfidenceInterval;
            MergedAnalyzeMiniWellCtrl.LinkageMinConfidenceInterval = singleSampleLinkageMinConfidenceInterval;


            // The pair counts, linkage and BScore only reach the row when both channels carry an
            // assay. Otherwise those cells are written empty.
            bool bothChannelsUsed = MergedAnalyzeMiniWellCtrl.AssayType[0] != Well.Type_NotUsed &&
                                     MergedAnalyzeMiniWellCtrl.AssayType[1] != Well.Type_NotUsed;
            if (bothChannelsUsed)
            {
                posposStr = posPos.ToString();
                posnegStr = posNeg.ToString();
                negposStr = negPos.ToString();
                negnegStr = negNeg.ToString();

                // NaN is written as an empty cell rather than as text. The float BScore widens to
                // double for the check.
                if (double.IsNaN(MergedAnalyzeMiniWellCtrl.BScore))
                {
                    bscore = "";
                }
                else
                {
                    bscore = DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.BScore, 3);
                }

                if (double.IsNaN(MergedAnalyzeMiniWellCtrl.Linkage))
                {
                    linkageScore = "";
                }
                else
                {
                    linkageScore = DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.Linkage, 3);
                }
            }
            else
            {
                posposStr = "";
                posnegStr = "";
                negposStr = "";
                negnegStr = "";
                bscore = "";
                linkageScore = "";
            }
            // Droplet volume gets five significant figures, and this string is only written in the
            // extended column set.
            volumeStr =  DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.DropletVolume,5);
            // Characters 1 and 2 of FixedLabel are read as a one-based well number. For example, a
            // label whose second and third characters are "05" gives 5, and index 4 is passed to
            // the grid lookup. A label shorter than three characters makes Substring throw. A
            // non-numeric pair leaves 0, so -1 is passed.
            int.TryParse(MergedAnalyzeMiniWellCtrl.FixedLabel.Substring(1, 2), out noSampleNum);
            QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(noSampleNum - 1, out wellStringFromWellSelectionGrid);

            // Channel 0 text is "Blank" for a blank assay and "No Call" when there is no
            // concentration. In those two cases every interval bound is empty. Otherwise the well
            // supplies the formatted concentration and its bounds.
            if (MergedAnalyzeMiniWellCtrl.AssayType[0] == Well.Type_Blank || MergedAnalyzeMiniWellCtrl.Concentration[0] == null)
            {
                if (MergedAnalyzeMiniWellCtrl.AssayType[0] == Well.Type_Blank)
                {
                    concStr = "Blank";
                }
                else
                {
                    concStr = "No Call";
                }

                confidenceIntervalHigh = "";
                confidenceIntervalLow = "";
                confidenceRWHigh = "";
                confidenceRWLow = "";
                confidence68High = "";
                confidence68Low = "";
                confidenceRW68High = "";
                confidenceRW68Low = "";
            }
            else
            {
                // The concentration string kept is the one from the second call; the first call is
                // made for its 68 bounds. The RW calls fill the separate RW bounds at both levels.
                concStr = MergedAnalyzeMiniWellCtrl.GetConcentrationAndConfInterval68(0, out confidence68Low, out confidence68High);
                concStr = MergedAnalyzeMiniWellCtrl.GetConcentrationAndConfInterval(0, out confidenceIntervalLow, out confidenceIntervalHigh);
                MergedAnalyzeMiniWellCtrl.GetRWConfidenceInterval68(0, out confidenceRW68Low, out confidenceRW68High);
                MergedAnalyzeMiniWellCtrl.GetRWConfidenceInterval(0, out confidenceRWLow, out confidenceRWHigh);
            }
            // Applies the same Blank / No Call / value classification to channel 1. The chained
            // assignments clear both interval levels at once.
            if (MergedAnalyzeMiniWellCtrl.AssayType[1] == Well.Type_Blank || MergedAnalyzeMiniWellCtrl.Concentration[1] == null)
            {
                if (MergedAnalyzeMiniWellCtrl.AssayType[1] == Well.Type_Blank)
                {
                    concStr2 = "Blank";
                }
                else
                {
                    concStr2 = "No Call";
                }
                confidenceIntervalHigh2 = confidence68High2 = "";
                confidenceIntervalLow2 = confidence68Low2 = "";
                confidenceRWHigh2 = confidenceRW68High2 = "";
                confidenceRWLow2 = confidenceRW68Low2 = "";
            }
            else
            {
                concStr2 = MergedAnalyzeMiniWellCtrl.GetConcentrationAndConfInterval68(1, out confidence68Low2, out confidence68High2);
                concStr2 = MergedAnalyzeMiniWellCtrl.GetConcentrationAndConfInterval(1, out confidenceIntervalLow2, out confidenceIntervalHigh2);
                MergedAnalyzeMiniWellCtrl.GetRWConfidenceInterval68(1, out confidenceRW68Low2, out confidenceRW68High2);
                MergedAnalyzeMiniWellCtrl.GetRWConfidenceInterval(1, out confidenceRWLow2, out confidenceRWHigh2);
            }
            // Copies the selected channel's values into the row fields. Any other channel value
            // leaves these fields, and the channel name below, empty.
            if (channel == 0)
            {
                channelConcStr = concStr;
                channelConfidenceHigh = confidenceIntervalHigh;
                channelConfidenceLow = confidenceIntervalLow;
                channelConfidenceRWHigh = confidenceRWHigh;
                channelConfidenceRWLow = confidenceRWLow;
                channelConfidence68High = confidence68High;
                channelConfidence68Low = confidence68Low;
                channelConfidenceRW68High = confidenceRW68High;
                channelConfidenceRW68Low = confidenceRW68Low;
            }
            else if (channel == 1)
            {
                channelConcStr = concStr2;
                channelConfidenceHigh = confidenceIntervalHigh2;
                channelConfidenceLow = confidenceIntervalLow2;
                channelConfidenceRWHigh = confidenceRWHigh2;
                channelConfidenceRWLow = confidenceRWLow2;
                channelConfidence68High = confidence68High2;
                channelConfidence68Low = confidence68Low2;
                channelConfidenceRW68High = confidenceRW68High2;
                channelConfidenceRW68Low = confidenceRW68Low2;
            }

            // Every field derived from both channels starts empty, so a well that never reaches
            // the CNV branch still writes empty cells. The assay numbers, by contrast, are always
            // formatted to three significant figures.
            cnvStr = cnvConfidenceLow = cnvConfidence68Low = cnvConfidenceHigh = cnvConfidence68High = "";
            cnvRWLow = cnvRW68Low = cnvRWHigh = cnvRW68High = "";
            ratioStr = ratioLow = ratio68Low = ratioHigh = ratio68High = "";
            ratioRWLow = ratioRW68Low = ratioRWHigh = ratioRW68High = "";
            ratio2Str = ratio2Low = ratio2_68Low = ratio2High = ratio2_68High = "";
            ratio2RWLow = ratio2RW68Low = ratio2RWHigh = ratio2RW68High = "";
            referenceCopyNumberStr = targetCopyNumberStr = "";
            referenceAssayNumberStr = DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.ReferenceAssayNumber, 3);
            targetAssayNumberStr = DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.TargetAssayNumber, 3);

            // CNV, ratio and copy numbers need a concentration in both channels. If either channel
            // is Blank, No Call or empty, all of these cells stay empty.
            if (concStr == "No Call" || concStr == "Blank" || concStr == "" || concStr2 == "No Call" || concStr2 == "Blank" ||
                concStr2 == "")
            {
                cnvStr = cnvConfidenceLow = cnvConfidence68Low = cnvConfidenceHigh = cnvConfidence68High = "";
                cnvRWLow = cnvRW68Low = cnvRWHigh = cnvRW68High = "";
                ratioStr = ratioLow = ratio68Low = ratioHigh = ratio68High = "";
                ratioRWLow = ratioRW68Low = ratioRWHigh = ratioRW68High = "";
                ratio2Str = ratio2Low = ratio2_68Low = ratio2High = ratio2_68High = "";
                ratio2RWLow = ratio2RW68Low = ratio2RWHigh = ratio2RW68High = "";
                referenceCopyNumberStr = targetCopyNumberStr = "";
            }
            else
            {
                // cnv (R)
                if (QSMainForm.ShowCNV(channel, MergedAnalyzeMiniWellCtrl))
                {
                    // CNV values are only filled when QSMainForm.ShowCNV accepts this channel and
                    // well. As with concentration, the string from the second call is kept and the
                    // first call supplies the 68 bounds.
                    cnvStr = MergedAnalyzeMiniWellCtrl.GetCNVAndConfInterval68(out cnvConfidence68Low, out cnvConfidence68High);
                    cnvStr = MergedAnalyzeMiniWellCtrl.GetCNVAndConfInterval(out cnvConfidenceLow, out cnvConfidenceHigh);
                    MergedAnalyzeMiniWellCtrl.GetRWCNVConfInterval68(out cnvRW68Low, out cnvRW68High);
                    MergedAnalyzeMiniWellCtrl.GetRWCNVConfInterval(out cnvRWLow, out cnvRWHigh);
                    // Copy numbers are shown only when a CNV string came back; an empty CNV blanks
                    // both.
                    if (cnvStr == "")
                    {
                        referenceCopyNumberStr = "";
                        targetCopyNumberStr = "";
                    }
                    else
                    {
                        referenceCopyNumberStr = DisplayHelper.RoundToSignificantFiguresForDisplay((double)MergedAnalyzeMiniWellCtrl.ReferenceCopyNumber, 3);
                        targetCopyNumberStr = DisplayHelper.RoundToSignificantFiguresForDisplay((double)MergedAnalyzeMiniWellCtrl.TargetCopyNumber, 3);
                    }
                }

                //ratio
                ratioStr = MergedAnalyzeMiniWellCtrl.GetRatioAndConfInterval68(out ratio68Low, out ratio68High);
                // Ratio is filled whenever both channels have concentrations, whether or not
                // ShowCNV allowed CNV. The first call contributes only its 68 bounds.
                ratioStr = MergedAnalyzeMiniWellCtrl.GetRatioAndConfInterval(out ratioLow, out ratioHigh);
                MergedAnalyzeMiniWellCtrl.GetRWRatioConfInterval68(out ratioRW68Low, out ratioRW68High);
                MergedAnalyzeMiniWellCtrl.GetRWRatioConfInterval(out ratioRWLow, out ratioRWHigh);

                //ratio2
                ratio2Str = MergedAnalyzeMiniWellCtrl.GetRatio2AndConfInterval68(out ratio2_68Low, out ratio2_68High);
                // Ratio2 follows the same pattern as ratio, with the second call's string kept.
                ratio2Str = MergedAnalyzeMiniWellCtrl.GetRatio2AndConfInterval(out ratio2Low, out ratio2High);
                MergedAnalyzeMiniWellCtrl.GetRWRatio2ConfInterval68(out ratio2RW68Low, out ratio2RW68High);
                MergedAnalyzeMiniWellCtrl.GetRWRatio2ConfInterval(out ratio2RWLow, out ratio2RWHigh);
            }

            // Versions are rendered as "major.minor", so 2 and 1 give "2.1". They are quoted and
            // only appear in the extended columns.
            peakDetectionVersion = string.Format("{0}.{1}", MergedAnalyzeMiniWellCtrl.PeakDetectionVersionMajor, MergedAnalyzeMiniWellCtrl.PeakDetectionVersionMinor);
            postAnalysisVersion = string.Format("{0}.{1}", MergedAnalyzeMiniWellCtrl.PostAnalysisVersionMajor, MergedAnalyzeMiniWellCtrl.PostAnalysisVersionMinor);
            // Reads the well number from FixedLabel again and repeats the grid lookup with the
            // same inputs, replacing the earlier well string.
            int.TryParse(MergedAnalyzeMiniWellCtrl.FixedLabel.Substring(1, 2), out well);
            QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(well - 1, out wellStringFromWellSelectionGrid);

            // Clears the two-channel derived fields when either channel is Blank or No Call. The
            // empty-string case is handled only by the earlier check.
            if (concStr == "No Call" || concStr == "Blank" || concStr2 == "No Call" || concStr2 == "Blank")
            {
                cnvStr = cnvConfidenceLow = cnvConfidence68Low = cnvConfidenceHigh = cnvConfidence68High = "";
                cnvRWLow = cnvRW68Low = cnvRWHigh = cnvRW68High = "";
                ratioStr = ratioLow = ratio68Low = ratioHigh = ratio68High = "";
                ratioRWLow = ratioRW68Low = ratioRWHigh = ratioRW68High = "";
                ratio2Str = ratio2Low = ratio2_68Low = ratio2High = ratio2_68High = "";
                ratio2RWLow = ratio2RW68Low = ratio2RWHigh = ratio2RW68High = "";
                referenceCopyNumberStr = targetCopyNumberStr = "";
            }

            // The name is joined to the assay type with no separator. For example, channel 0 with
            // a type string "X" yields the single cell "Ch1X".
            string channelName = "";
            if (channel == 0)
            {
                channelName = "Ch1";
            }
            else if (channel == 1)
            {
                channelName = "Ch2";
            }

            //Replace Absolute Quantitation with Absolute Quantification in different versions
            if (MergedAnalyzeMiniWellCtrl.ExperimentType == "Absolute Quantitation")
            {
                // The experiment type is rewritten on the well itself, not just in this row, so
                // anything that later reads ExperimentType sees the new wording.
                MergedAnalyzeMiniWellCtrl.ExperimentType = "Absolute Quantification";
            }

            // Text fields (label, experiment name, sample name, assay name, comments, well string)
            // are wrapped in double quotes; counts and numbers are not. The ",," after the assay
            // name and the always-empty emptyColumn leave fixed empty cells in the layout.
            lines = "\"" + MergedAnalyzeMiniWellCtrl.FixedLabel + "\"," + MergedAnalyzeMiniWellCtrl.ExperimentType + ",\"" + MergedAnalyzeMiniWellCtrl.ExperimentName + "\",\"" +
                     MergedAnalyzeMiniWellCtrl.SampleName + "\"," + channelName + MergedAnalyzeMiniWellCtrl.AssayType[channel] + ",\"" + MergedAnalyzeMiniWellCtrl.AssayName[channel] + "\",," + channelConcStr + "," +
                     MergedAnalyzeMiniWellCtrl.SuperMix + "," + emptyColumn + "," + channelConfidenceRWLow + "," + channelConfidenceRWHigh + "," + channelConfidenceLow + "," + channelConfidenceHigh + "," + MergedAnalyzeMiniWellCtrl.Positives[channel] + "," +
                     MergedAnalyzeMiniWellCtrl.Negatives[channel] + "," + posposStr + "," + posnegStr + "," + negposStr + "," + negnegStr + "," + linkageScore + "," +
                     MergedAnalyzeMiniWellCtrl.AcceptedEvents + "," + cnvStr + "," + cnvRWLow + "," + cnvRWHigh + "," + cnvConfidenceLow + "," +
                     cnvConfidenceHigh + "," + referenceCopyNumberStr + "," + targetCopyNumberStr ;

            lines += "," + ratioStr + "," + ratioRWLow + "," + ratioRWHigh + "," + ratioLow + "," + ratioHigh ;

            lines += "," + ratio2Str + "," + ratio2RWLow + "," + ratio2RWHigh + "," + ratio2Low + "," + ratio2High ;

            lines += "," + referenceAssayNumberStr + "," + targetAssayNumberStr ;

            // Only in the reduced layout, one extra empty cell goes in before the amplitude
            // columns. The extended layout adds its own block further on instead.
            if (!QSMainForm.ShowAllTableColumns)
            {
                lines += "," ;
            }
            
            // Mean amplitudes use five significant figures. The quoted grid well string is the
            // last cell shared by both layouts before the optional block.
            lines += "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.MeanAmplitudeofPositives[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.MeanAmplitudeofNegatives[channel], 5) + "," +
                     DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.MeanAmplitude[channel], 5) + ",\"" + MergedAnalyzeMiniWellCtrl.ExperimentComments + "\",\"" +
                     wellStringFromWellSelectionGrid + "\"";

            // The extended layout adds rejection counts, spread statistics, versions, event totals
            // and amplitude extremes. Runs of empty cells sit between them, and BScore and droplet
            // volume appear only here.
            if (QSMainForm.ShowAllTableColumns)
            {
                lines += ",,,,,," + bscore + "," + MergedAnalyzeMiniWellCtrl.WidthRejects + "," + MergedAnalyzeMiniWellCtrl.QualityRejects + "," + MergedAnalyzeMiniWellCtrl.MinAmplitudeRejects
                    + "," + MergedAnalyzeMiniWellCtrl.VerticalStreakRejects + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.Mean[channel], 3)
                    + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.StdDev[channel], 3) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.StdDevAmplitude[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.StdDevAmplitudeofPositives[channel], 5)
                    + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.StdDevAmplitudeofNegatives[channel], 5) + "," + MergedAnalyzeMiniWellCtrl.NumberOfRejectedEvents + "," + MergedAnalyzeMiniWellCtrl.NumberOfSaturatedEvents
                    + ",,,,\"" + peakDetectionVersion + "\",\"" + postAnalysisVersion + "\",,,,,,,,,,,,"
                    + totalEvents.ToString() + "," + volumeStr + ",,"
                    + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.MaxAmplitude[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(MergedAnalyzeMiniWellCtrl.MinAmplitude[channel], 5) + "," + MergedAnalyzeMiniWellCtrl.NumberOfVerticalStreaks
                ;
            }

            // The RW68 and 68 bounds for concentration, CNV, ratio and ratio2 are appended last in
            // both layouts, so they follow whichever block came before.
            lines += "," + channelConfidenceRW68Low + "," + channelConfidenceRW68High + "," + channelConfidence68Low +
                     "," + channelConfidence68High + "," + cnvRW68Low + "," + cnvRW68High + "," + cnvConfidence68Low +
                     "," + cnvConfidence68High + "," + ratioRW68Low + "," + ratioRW68High + "," + ratio68Low +
                     "," + ratio68High + "," + ratio2RW68Low + "," + ratio2RW68High + "," + ratio2_68Low +
                     "," + ratio2_68High ;
            // Every row ends with a trailing comma, which gives it an empty final cell.
            lines += ",";
            return lines;

        }

        /// <summary>
        /// Row for channel 0 of merged well i; the well argument is passed through unchanged.
        /// </summary>
        public string FAMMerged(int i, Well MergedAnalyzeMiniWellCtrl = null)
        {
            return ChannelMerged(i, 0, MergedAnalyzeMiniWellCtrl);
        }

        /// <summary>
        /// Row for channel 1 of merged well i; the well argument is passed through unchanged.
        /// </summary>
        public string VICMerged(int i, Well MergedAnalyzeMiniWellCtrl = null)
        {
            return ChannelMerged(i, 1, MergedAnalyzeMiniWellCtrl);
        }

        /// <summary>
        /// Joins merged rows for every index below MergedList.Count. The toggle picks one channel
        /// or both, in FAM-then-VIC or VIC-then-FAM order. A toggle value outside these four adds
        /// nothing for that index.
        /// </summary>
        public string FAMVICMerged(Well MergedAnalyzeMiniWellCtrl = null)
        {
            string lines = string.Empty;
            int i = 0;
            for (i = 0; i < MergedList.Count; i++)
            {
                // A newline goes before each row once any text exists. An empty row in the middle
                // still gets a separator on the next pass, so rows "A", "", "C" give "A", a blank
                // line, then "C".
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }

                if (tableDisplayToggle == TableDisplayToggle.FAM)
                {
                    lines += ChannelMerged(i, 0, MergedAnalyzeMiniWellCtrl);
                }
                else if (tableDisplayToggle == TableDisplayToggle.VIC)
                {
                    lines += ChannelMerged(i, 1, MergedAnalyzeMiniWellCtrl);
                }
                else if (tableDisplayToggle == TableDisplayToggle.FAM_VIC)
                {
                    // The separator between a well's two channel rows is always added, so an
                    // unused channel leaves an empty line here.
                    lines += ChannelMerged(i, 0, MergedAnalyzeMiniWellCtrl);
                    lines += Environment.NewLine;
                    lines += ChannelMerged(i, 1, MergedAnalyzeMiniWellCtrl);
                }
                else if (tableDisplayToggle == TableDisplayToggle.VIC_FAM)
                {
                    lines += ChannelMerged(i, 1, MergedAnalyzeMiniWellCtrl);
                    lines += Environment.NewLine;
                    lines += ChannelMerged(i, 0, MergedAnalyzeMiniWellCtrl);
                }
            }
            return lines;
        }


        /// <summary>
        /// Channel 0 rows for every merged index, separated by newlines; empty rows follow the same
        /// separator rule as FAMVICMerged.
        /// </summary>
        public string FAMMergedForLoop(Well MergedAnalyzeMiniWellCtrl = null)
        {
            string lines = string.Empty;
            for (int i = 0; i < MergedList.Count; i++)
            {
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }
                
                lines += FAMMerged(i, MergedAnalyzeMiniWellCtrl);
            }
            return lines;
        }

        /// <summary>
        /// Channel 1 rows for every merged index, separated by newlines.
        /// </summary>
        public string VICMergedForLoop(Well MergedAnalyzeMiniWellCtrl = null)
        {
            string lines = string.Empty;
            for (int i = 0; i < MergedList.Count; i++)
            {
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }
                lines += VICMerged(i, MergedAnalyzeMiniWellCtrl);
            }
            return lines;
        }

        /// <summary>
        /// Joins the rows WriteChannel returns for each well in WellList on one channel. An empty
        /// list gives an empty string.
        /// </summary>
        public string ChannelSingleForLoop(ArrayList WellList, int channel)
        {
            string lines = string.Empty;
            for (int i = 0; i < WellList.Count; i++)
            {
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }
                
                lines += WriteChannel(WellList, channel, i);}
            return lines;
        }

        /// <summary>
        /// Channel 0 rows for every well in WellList.
        /// </summary>
        public string FAMSingleForLoop(ArrayList WellList)
        {
            return ChannelSingleForLoop(WellList,0);
        }

        /// <summary>
        /// Channel 1 rows for every well in WellList.
        /// </summary>
        public string VICSingleForLoop(ArrayList WellList)
        {
            return ChannelSingleForLoop(WellList,1);
        }
        
        /// <summary>
        /// Writes channel 0 and then channel 1 for each well in WellList, as consecutive rows.
        /// </summary>
        public string FAMVICSingleForLoop(ArrayList WellList)
        {
            string lines = string.Empty;
            for (int i = 0; i < WellList.Count; i++)
            {
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }

                lines += WriteChannel(WellList,0, i);
                
                // This check only skips the separator when nothing has been written yet, which
                // means the first well's channel 0 row was empty.
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }

                lines += WriteChannel(WellList, 1, i);

            }
            return lines;
        }

        /// <summary>
        /// Same pairing as FAMVICSingleForLoop, but the rows come from FAM and VIC, with the FAM
        /// row first for each well.
        /// </summary>
        public string FAMVICSingle(ArrayList WellList)
        {
            string lines = string.Empty;
            for (int i = 0; i < WellList.Count; i++)
            {
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }

                lines += FAM(WellList, i);

                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }

                lines += VIC(WellList, i);

            }
            return lines;
        }

        /// <summary>
        /// Reverse pairing: the VIC row comes before the FAM row for each well, with the same
        /// separator rules.
        /// </summary>
        public string VICFAMSingle(ArrayList WellList)
        {
            string lines = string.Empty;
            for (int i = 0; i < WellList.Count; i++)
            {
                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }

                lines += VIC(WellList, i);

                if (!string.IsNullOrEmpty(lines))
                {
                    lines += Environment.NewLine;
                }

                lines += FAM(WellList, i);

            }
            return lines;
        }
        
    }
}
