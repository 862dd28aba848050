/*
 * Turns analysed wells into comma-separated table rows and a matching header line for export.
 * WriteChannel builds one row for one well and one channel. It reads counts, concentrations,
 * copy-number and ratio intervals from the Well, and writes BScore and Linkage back onto that well
 * on the way. FAM and VIC pick channel 0 or 1, and TableHeader gives column names in the same
 * order the row builder appends values, including the shorter layout used when
 * QSMainForm.ShowAllTableColumns is off. GetTableDataForExport puts the header first, then merged
 * and single-well rows in the order chosen by the display mode and the tableDisplayToggle field,
 * and finally strips quotes, pads empty fields and splits the text into one string per line.
 */
namespace ZenraBex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class MainForm : Form, ZenraBex.AmbientContext.IAmbientContext
    {
        /// <summary>
        /// Builds one CSV row for the well at index i and the given channel, with columns in the
        /// order TableHeader names them. Text fields start out empty, so any branch that does not
        /// fill a value leaves a blank column rather than failing. Returns an empty string at once
        /// when the channel's assay type is Type_NotUsed.
        /// </summary>
        public string WriteChannel(ArrayList WellList, int channel, int i)
        {
            string SPStatus;
            string sResult = string.Empty;
            string sPosPos = "";
            string sPosNeg = "";
            string sNegPos = "";
            string sNegNeg = "";
            double Threshold = 0.0;
            double ManualThreshold;
            string FAM;
            string VIC;
            string VIC_FAM = "";
            string FAM_VIC = "";
            string FAMConfMax68 = "";
            string FAMConfMin68 = "";
            string VICConfMax68 = "";
            string VICConfMin68 = "";
            double currentthreshold = 0.0;
            string FAMSingleWellCNV;
            // Despite the FAM and VIC prefixes, the row uses these by source: the intervals from
            // the GetRW... calls fill the header's Total columns, and the intervals from the
            // Get...AndConfInterval calls fill the Poisson columns.
            string FAMSingleWellCNV_MaxConfidenceIntervals68 = "";
            string FAMSingleWellCNV_MinConfidenceIntervals68 = "";
            string FAMSingleWellCNV_MaxConfidenceIntervals = "";
            string FAMSingleWellCNV_MinConfidenceIntervals = "";
            string VICSingleWellCNV_MaxConfidenceIntervals68 = "";
            string VICSingleWellCNV_MinConfidenceIntervals68 = "";
            string VICSingleWellCNV_MaxConfidenceIntervals = "";
            string FAMConfMax = "";
            string FAMConfMin = "";
            string VICConfMax = "";
            string VICConfMin = "";
            string FAM_VIC2 = "";
            string FAM_VICConfMin = "";
            string FAM_VICConfMax = "";
            string VIC_FAMConfMin = "";
            string VIC_FAMConfMax = "";
            string FAM_VICConfMin68 = "";
            string FAM_VICConfMax68 = "";
            string VIC_FAMConfMin68 = "";
            string VIC_FAMConfMax68 = "";
            string FAM_VIC2Max68 = "";
            string FAM_VIC2Min68 = "";
            string VIC_FAM2Min68 = "";
            string VIC_FAM2Max68 = "";
            string FAM_VIC2Max = "";
            string FAM_VIC2Min = "";
            string VIC_FAM2Min = "";
            string VIC_FAM2Max = "";
            string fam_reference_assay_95 = "";
            string vic_target_assay_95 = "";
            string sReferenceCopies = "";
            string sTargetCopies = "";
            string VICSingleWellCNV_MinConfidenceIntervals = "";
            // A channel with no assay gives an empty row, and none of the well's computed fields
            // are touched in that case.
            if (((Well)WellList[i]).AssayType[channel] == Well.Type_NotUsed)
            {
                return sResult;
            }
            string sLinkage = "";
            string sBScore = "";
            int TotalEvents = ((Well)WellList[i]).TotalEvents;
            int PosPos = ((Well)WellList[i]).PosPos;
            int PosNeg = ((Well)WellList[i]).PosNeg;
            int NegPos = ((Well)WellList[i]).NegPos;
            int NegNeg = ((Well)WellList[i]).NegNeg;
            ((Well)WellList[i]).BScore = (float)QSAlgorithms.CalculateBScore(NegNeg, NegPos, PosNeg, PosPos);
            float fLinkage = 0f;
            float fLinkageMaxConfidenceInterval = 0f;
            float fLinkageMinConfidenceInterval = 0f;
            // Linkage and its two interval bounds come back through ref parameters, using the four
            // cluster counts and the well's droplet volume.
            QSAlgorithms.CalculateLinkage(NegNeg, NegPos, PosNeg, PosPos, ref fLinkage, ref fLinkageMaxConfidenceInterval, ref fLinkageMinConfidenceInterval, ((Well)WellList[i]).DropletVolume);
            ((Well)WellList[i]).Linkage = fLinkage;
            ((Well)WellList[i]).LinkageMaxConfidenceInterval = fLinkageMaxConfidenceInterval;
            ((Well)WellList[i]).LinkageMinConfidenceInterval = fLinkageMinConfidenceInterval;
            // The four two-channel cluster counts, BScore and Linkage only mean something when
            // both channels carry an assay; otherwise all six columns stay blank.
            if (((Well)WellList[i]).AssayType[0] != Well.Type_NotUsed && ((Well)WellList[i]).AssayType[1] != Well.Type_NotUsed)
            {
                sPosPos = PosPos.ToString();
                sPosNeg = PosNeg.ToString();
                sNegPos = NegPos.ToString();
                sNegNeg = NegNeg.ToString();
                // A NaN score is shown as a blank cell instead of the text "NaN".
                if (double.IsNaN(((Well)WellList[i]).BScore))
                {
                    sBScore = "";
                }
                else
                {
                    sBScore = DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).BScore, 3);
                }
                if (double.IsNaN(((Well)WellList[i]).Linkage))
                {
                    sLinkage = "";
                }
                else
                {
                    sLinkage = DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).Linkage, 3);
                }
            }
            else
            {
                sPosPos = "";
                sPosNeg = "";
                sNegPos = "";
                sNegNeg = "";
                sBScore = "";
                sLinkage = "";
            }
            // This value is the well's droplet volume at five significant figures; it ends up in
            // the DropletVolume column near the end of the full layout.
            string sAcceptedEvents = DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).DropletVolume, 5);
            // Both channels' current thresholds are read here because the concentration helper
            // below needs both of them, whichever channel this row is for.
            Threshold = (((Well)WellList[i]).CurrentThreshold(0));
            currentthreshold = (((Well)WellList[i]).CurrentThreshold(1));

            int roundedThreshold;
            string sManualThreshold;
            // With no manual threshold set, the text stays empty. With one set, the value is
            // rounded to five significant figures and then to a whole number, with halves going
            // away from zero, before it is formatted.
            if (!((Well)WellList[i]).ManualThreshold[channel].HasValue)
            {
                ManualThreshold = 0.0;
                sManualThreshold = "";
            }
            else
            {
                ManualThreshold = ((Well)WellList[i]).ManualThreshold[channel].Value;
                roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(ManualThreshold, 5), MidpointRounding.AwayFromZero);
                sManualThreshold = roundedThreshold.ToString("g7");
            }
            // Only the FAM and VIC strings from this call are used afterwards; the CNV and ratio
            // outputs are cleared further down before being refilled from the well.
            QSMainForm.SetFAMConcVICConcCNVandRatioStrings((Well)WellList[i], Threshold, (double)currentthreshold, out FAM, out VIC, out FAMSingleWellCNV, out VIC_FAM, out FAM_VIC2, false);
            // FAM_VIC holds the concentration text of the channel this row describes: channel 0
            // takes FAM, channel 1 takes VIC.
            if (channel == 0)
            {
                FAM_VIC = FAM;
            }
            else if (channel == 1)
            {
                FAM_VIC = VIC;
            }
            // The interval columns are filled only when the chosen channel has a real
            // concentration; "No Call", "Blank" and empty leave all eight interval fields blank.
            if (FAM_VIC == "No Call" || FAM_VIC == "Blank" || FAM_VIC == "")
            {
                FAMConfMax = "";
                FAMConfMin = "";
                VICConfMax = "";
                VICConfMin = "";
                FAMConfMax68 = "";
                FAMConfMin68 = "";
                VICConfMax68 = "";
                VICConfMin68 = "";
            }
            else
            {

                // The concentration returned here is replaced by the next call, so only the 68
                // interval bounds from this call are kept. The next call's return value becomes
                // the Concentration column.
                FAM_VIC = ((Well)WellList[i]).GetConcentrationAndConfInterval68(channel, out VICConfMax68, out VICConfMin68);
                FAM_VIC = ((Well)WellList[i]).GetConcentrationAndConfInterval(channel, out VICConfMax, out VICConfMin);
                ((Well)WellList[i]).GetRWConfidenceInterval(channel, out FAMConfMax, out FAMConfMin);
                ((Well)WellList[i]).GetRWConfidenceInterval68(channel, out FAMConfMax68, out FAMConfMin68);
            }
            // Every CNV, ratio and copy-count field is reset to empty here. The branches below
            // then start from a known blank state, whatever the earlier helper call returned.
            FAMSingleWellCNV = "";
            FAMSingleWellCNV_MaxConfidenceIntervals68 = "";
            FAMSingleWellCNV_MinConfidenceIntervals68 = "";
            FAMSingleWellCNV_MaxConfidenceIntervals = "";
            FAMSingleWellCNV_MinConfidenceIntervals = "";
            VICSingleWellCNV_MaxConfidenceIntervals68 = "";
            VICSingleWellCNV_MinConfidenceIntervals68 = "";
            VICSingleWellCNV_MaxConfidenceIntervals = "";
            VICSingleWellCNV_MinConfidenceIntervals = "";
            VIC_FAM = "";
            VIC_FAMConfMax = "";
            VIC_FAMConfMin = "";
            FAM_VIC2 = "";
            FAM_VICConfMax = "";
            FAM_VICConfMin = "";
            VIC_FAMConfMax68 = "";
            VIC_FAMConfMin68 = "";
            FAM_VICConfMax68 = "";
            FAM_VICConfMin68 = "";
            FAM_VIC2Max68 = "";
            FAM_VIC2Min68 = "";
            VIC_FAM2Max68 = "";
            VIC_FAM2Min68 = "";
            FAM_VIC2Max = "";
            FAM_VIC2Min = "";
            VIC_FAM2Max = "";
            VIC_FAM2Min = "";
            sReferenceCopies = "";
            sTargetCopies = "";
            // The reference and target assay numbers are always written, at three significant
            // figures, even when no CNV or ratio is reported.
            fam_reference_assay_95 = DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).ReferenceAssayNumber, 3);
            vic_target_assay_95 = DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).TargetAssayNumber, 3);
            // CNV and ratio values need a concentration on both channels. If either channel is "No
            // Call", "Blank" or empty, every one of these columns stays blank.
            if (FAM == "No Call" || FAM == "Blank" || FAM == "" || VIC == "No Call" || VIC == "Blank" || VIC == "")
            {
                FAMSingleWellCNV = "";
                FAMSingleWellCNV_MaxConfidenceIntervals68 = "";
                FAMSingleWellCNV_MinConfidenceIntervals68 = "";
                FAMSingleWellCNV_MaxConfidenceIntervals = "";
                FAMSingleWellCNV_MinConfidenceIntervals = "";
                VICSingleWellCNV_MaxConfidenceIntervals68 = "";
                VICSingleWellCNV_MinConfidenceIntervals68 = "";
                VICSingleWellCNV_MaxConfidenceIntervals = "";
                VICSingleWellCNV_MinConfidenceIntervals = "";
                VIC_FAM = "";
                VIC_FAMConfMax = "";
                VIC_FAMConfMin = "";
                FAM_VIC2 = "";
                FAM_VICConfMax = "";
                FAM_VICConfMin = "";
                VIC_FAMConfMax68 = "";
                VIC_FAMConfMin68 = "";
                FAM_VICConfMax68 = "";
                FAM_VICConfMin68 = "";
                FAM_VIC2Max68 = "";
                FAM_VIC2Min68 = "";
                VIC_FAM2Max68 = "";
                VIC_FAM2Min68 = "";
                FAM_VIC2Max = "";
                FAM_VIC2Min = "";
                VIC_FAM2Max = "";
                VIC_FAM2Min = "";
                sReferenceCopies = "";
                sTargetCopies = "";
            }
            else
            {
                // CNV is reported only when QSMainForm.ShowCNV allows it for this channel and
                // well. The ratio and fractional-abundance values below are filled whenever both
                // channels have concentrations.
                if (QSMainForm.ShowCNV(channel, (Well)WellList[i]))
                {
                    // As with concentration, the value returned by the 68 call is overwritten by
                    // the next line; only its out bounds survive.
                    FAMSingleWellCNV = ((Well)WellList[i]).GetCNVAndConfInterval68(out FAMSingleWellCNV_MaxConfidenceIntervals68, out FAMSingleWellCNV_MinConfidenceIntervals68);
                    FAMSingleWellCNV = ((Well)WellList[i]).GetCNVAndConfInterval(out FAMSingleWellCNV_MaxConfidenceIntervals, out FAMSingleWellCNV_MinConfidenceIntervals);
                    ((Well)WellList[i]).GetRWCNVConfInterval68(out VICSingleWellCNV_MaxConfidenceIntervals68, out VICSingleWellCNV_MinConfidenceIntervals68);
                    ((Well)WellList[i]).GetRWCNVConfInterval(out VICSingleWellCNV_MaxConfidenceIntervals, out VICSingleWellCNV_MinConfidenceIntervals);
                    // Reference and target copy counts are shown only when a CNV value exists, so
                    // the copy columns and the CNV column are blank together.
                    if (FAMSingleWellCNV == "")
                    {
                        sReferenceCopies = "";
                        sTargetCopies = "";
                    }
                    else
                    {
                        sReferenceCopies = DisplayHelper.RoundToSignificantFiguresForDisplay((double)((Well)WellList[i]).ReferenceCopyNumber, 3);
                        sTargetCopies = DisplayHelper.RoundToSignificantFiguresForDisplay((double)((Well)WellList[i]).TargetCopyNumber, 3);
                    }
                }
                // The ratio string returned by the second call fills the Ratio column. The RW
                // bounds go to the Total ratio columns and the other bounds go to the Poisson
                // ones.
                VIC_FAM = ((Well)WellList[i]).GetRatioAndConfInterval68(out VIC_FAMConfMax68, out VIC_FAMConfMin68);
                VIC_FAM = ((Well)WellList[i]).GetRatioAndConfInterval(out VIC_FAMConfMax, out VIC_FAMConfMin);
                ((Well)WellList[i]).GetRWRatioConfInterval68(out FAM_VICConfMax68, out FAM_VICConfMin68);
                ((Well)WellList[i]).GetRWRatioConfInterval(out FAM_VICConfMax, out FAM_VICConfMin);
                // The same pattern fills the fractional-abundance column and its Total and Poisson
                // bounds, at the 95 and 68 levels.
                FAM_VIC2 = ((Well)WellList[i]).GetRatio2AndConfInterval68(out FAM_VIC2Max68, out FAM_VIC2Min68);
                FAM_VIC2 = ((Well)WellList[i]).GetRatio2AndConfInterval(out FAM_VIC2Max, out FAM_VIC2Min);
                ((Well)WellList[i]).GetRWRatio2ConfInterval68(out VIC_FAM2Max68, out VIC_FAM2Min68);
                ((Well)WellList[i]).GetRWRatio2ConfInterval(out VIC_FAM2Max, out VIC_FAM2Min);
            }
            // The confidence is scaled by 100, rounded to three significant figures and capped at
            // 99.9. A rounded value of 100 is therefore shown as 99.9, and the column never reads
            // 100.
            float SpreadGateConfidence = (float)Math.Min((double)((float)MathHelper.RoundToSignificantFigures(100.0 * ((Well)WellList[i]).ThresholdConfidence[channel], 3)), 99.9);
            // The cluster quality confidence is shaped the same way, with the same 99.9 ceiling.
            float QualityGateConfidence = (float)Math.Min((double)((float)MathHelper.RoundToSignificantFigures(100.0* ((Well)WellList[i]).ClusterEventsConfidence,3)), 99.9);
            // Status text comes from the SPDTree entry whose index is derived from the well's
            // fixed label, for the requested channel.
            SPStatus = SPDTree[Well.ConvertToInt(((Well)WellList[i]).FixedLabel)].StatusString(channel);
            string FileStatus = "\"" + ((Well)WellList[i]).StatusToolTip[channel] + "\"";
            string PeakDetectionVersion = string.Format("{0}.{1}", ((Well)WellList[i]).PeakDetectionVersionMajor, ((Well)WellList[i]).PeakDetectionVersionMinor);
            string PostAnalysis = string.Format("{0}.{1}", ((Well)WellList[i]).PostAnalysisVersionMajor, ((Well)WellList[i]).PostAnalysisVersionMinor);
            // Line breaks in the tooltip become semicolons and tabs and commas are removed, so the
            // whole tooltip fits in one cell. It is then written without extra quoting.
            string StatusTooltip_WithCommasDeleted = FileStatus.Replace("\r\n", ";").Replace("\n", ";").Replace("\r", ";").Replace("\t", "").Replace(",", "");
            string temp_channel = "";
            // For channels 0 and 1 this replaces the manual-threshold text computed earlier, so
            // the Threshold column shows the current threshold of the row's own channel, rounded
            // the same way.
            if (channel == 0)
            {
                temp_channel = "Ch1";
                Threshold = (((Well)WellList[i]).CurrentThreshold(0));
                roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold, 5), MidpointRounding.AwayFromZero);
                sManualThreshold = roundedThreshold.ToString("g7");
            }
            else if (channel == 1)
            {
                temp_channel = "Ch2";
                Threshold = (((Well)WellList[i]).CurrentThreshold(1));
                roundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold, 5), MidpointRounding.AwayFromZero);
                sManualThreshold = roundedThreshold.ToString("g7");
            }
            // This renames the experiment type on the well object itself, so the change persists
            // beyond this row.
            if (((Well)WellList[i]).ExperimentType == "Absolute Quantitation")
            {
                ((Well)WellList[i]).ExperimentType = "Absolute Quantification";
            }
            string CopiesPer20uLWellText;
            double dconc;
            // The copies-per-20-µL value is the parsed concentration times 20; "12.5" gives 250. A
            // concentration that does not parse, such as "No Call", leaves the cell empty. Parsing
            // uses the current culture.
            if (double.TryParse(FAM_VIC, out dconc))
            {
                double dCopiesPer20uL = (dconc * 20);
                CopiesPer20uLWellText = dCopiesPer20uL.ToString();
            }
            else
            {
                CopiesPer20uLWellText = "";
            }
            // The target-type cell joins the channel tag and the assay type with no separator, for
            // example "Ch1" followed directly by the assay type text. Label, experiment name,
            // sample, target and status are wrapped in double quotes.
            sResult = "\"" + ((Well)WellList[i]).FixedLabel + "\"," + ((Well)WellList[i]).ExperimentType + ",\"" + ((Well)WellList[i]).ExperimentName + "\",\"" + ((Well)WellList[i]).SampleName + "\"," + temp_channel + ((Well)WellList[i]).AssayType[channel] + ",\"" + ((Well)WellList[i]).AssayTarget[channel] + "\",\"" + SPStatus + "\"," + FAM_VIC + "," + ((Well)WellList[i]).SuperMix + "," + CopiesPer20uLWellText + "," + FAMConfMax + "," + FAMConfMin + "," + VICConfMax + "," + VICConfMin + "," + ((Well)WellList[i]).Positives[channel] + "," + ((Well)WellList[i]).Negatives[channel] + "," + sPosPos + "," + sPosNeg + "," + sNegPos + "," + sNegNeg + "," + sLinkage + "," + ((Well)WellList[i]).AcceptedEvents + "," + FAMSingleWellCNV + "," + VICSingleWellCNV_MaxConfidenceIntervals + "," + VICSingleWellCNV_MinConfidenceIntervals + "," + FAMSingleWellCNV_MaxConfidenceIntervals + "," + FAMSingleWellCNV_MinConfidenceIntervals + "," + sReferenceCopies + "," + sTargetCopies;
            // Ratio block: the ratio, its Total bounds, then its Poisson bounds, matching the
            // first five names in ratioHeaders.
            sResult = sResult + "," + VIC_FAM + "," + FAM_VICConfMax + "," + FAM_VICConfMin + "," + VIC_FAMConfMax + "," + VIC_FAMConfMin;
            // Fractional-abundance block in the same order, matching the last five names in
            // ratioHeaders.
            sResult = sResult + "," + FAM_VIC2 + "," + VIC_FAM2Max + "," + VIC_FAM2Min + "," + FAM_VIC2Max + "," + FAM_VIC2Min;
            sResult = sResult + "," + fam_reference_assay_95 + "," + vic_target_assay_95;
            // In the short layout the Threshold column sits right after the assay numbers. In the
            // full layout it appears later, after DataClusterQuality, so it is skipped here.
            if (!QSMainForm.ShowAllTableColumns)
            {
                sResult = sResult + "," + sManualThreshold;
            }
            // The closing comma after the quoted comments leaves an empty field that lines up with
            // the MergedWells header.
            sResult = sResult + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MeanAmplitudeofPositives[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MeanAmplitudeofNegatives[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MeanAmplitude[channel], 5) + ",\"" + ((Well)WellList[i]).ExperimentComments + "\",";
            // The full layout adds the quality and spread confidences, gate settings, reject
            // counts, amplitude statistics and version strings. They appear in the same order as
            // the extra names in TableHeader's full header.
            if (QSMainForm.ShowAllTableColumns)
            {
                sResult = sResult + "," + QualityGateConfidence + "," + sManualThreshold + "," + SpreadGateConfidence +
                    "," + ((Well)WellList[i]).UseClusterAlgorithm[channel] + "," + ((Well)WellList[i]).WasThresholded + "," + sBScore +
                    "," + ((Well)WellList[i]).WidthRejects + "," + ((Well)WellList[i]).QualityRejects + "," + ((Well)WellList[i]).MinAmplitudeRejects +
                    "," + ((Well)WellList[i]).VerticalStreakRejects + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).Mean[channel], 3) +
                    "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).StdDev[channel], 3) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).StdDevAmplitude[channel], 5) +
                    "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).StdDevAmplitudeofPositives[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).StdDevAmplitudeofNegatives[channel], 5) + "," + ((Well)WellList[i]).NumberOfRejectedEvents.ToString() +
                    "," + ((Well)WellList[i]).NumberOfSaturatedEvents.ToString() + "," + ((Well)WellList[i]).Clogged.ToString() + ",\"" + ((Well)WellList[i]).StatusBits[channel].ToString() +
                    "\"," + StatusTooltip_WithCommasDeleted + ",\"" + PeakDetectionVersion + "\",\"" + PostAnalysis + "\"," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MinWidthGate[channel], 3) + "," +
                    DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MinWidthGateConfidence[channel], 3) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MaxWidthGate[channel], 3) + "," +
                    DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MaxWidthGateConfidence[channel], 3) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).WidthGateSigmaMultiplier[channel], 5) + "," +
                    DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MinQualityGate[channel], 3) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MinQualityGateConfidence[channel], 3) + "," +
                    DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).TriggerSigmaMultiplier[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).TriggerFixedOffset[channel], 5) + "," +
                    DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).FlowRate, 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).SampleRate, 5) + "," +
                    TotalEvents + "," + sAcceptedEvents + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).TriggerMinAmplitude[channel], 5) + "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MaxAmplitude[channel], 5) +
                    "," + DisplayHelper.RoundToSignificantFiguresForDisplay(((Well)WellList[i]).MinAmplitude[channel], 5) + "," + ((Well)WellList[i]).NumberOfVerticalStreaks;
            }
            // The 68 interval columns come last in both layouts, in the order of CNV68 and then
            // ratioHeaders68: concentration bounds, CNV bounds, ratio bounds, fractional-abundance
            // bounds.
            sResult = sResult + "," + FAMConfMax68 + "," + FAMConfMin68 + "," + VICConfMax68 + "," + VICConfMin68 + "," + VICSingleWellCNV_MaxConfidenceIntervals68 + "," + VICSingleWellCNV_MinConfidenceIntervals68 + "," + FAMSingleWellCNV_MaxConfidenceIntervals68 + "," + FAMSingleWellCNV_MinConfidenceIntervals68;
            sResult = sResult + "," + FAM_VICConfMax68 + "," + FAM_VICConfMin68 + "," + VIC_FAMConfMax68 + "," + VIC_FAMConfMin68 + "," + VIC_FAM2Max68 + "," + VIC_FAM2Min68 + "," + FAM_VIC2Max68 + "," + FAM_VIC2Min68;

            // Every non-empty row ends with a comma, so its last field is empty.
            sResult += ",";
            return sResult;
        }

        /// <summary>
        /// Row for channel 0 of the well at index i.
        /// </summary>
        public string FAM(ArrayList WellList, int i)
        {
            return WriteChannel(WellList, 0, i);
        }

        /// <summary>
        /// Row for channel 1 of the well at index i.
        /// </summary>
        public string VIC(ArrayList WellList, int i)
        {
            return WriteChannel(WellList, 1, i);
        }

        /// <summary>
        /// Builds the header line whose column order matches what WriteChannel appends. Both
        /// layouts end with the same 68 interval columns, and the full layout adds the extra
        /// diagnostic columns only when QSMainForm.ShowAllTableColumns is on.
        /// </summary>
        public string TableHeader()
        {
            string Result;
            string ratioHeaders = "Ratio,TotalRatioMax,TotalRatioMin,PoissonRatioMax,PoissonRatioMin,FractionalAbundance,TotalFractionalAbundanceMax,TotalFractionalAbundanceMin,PoissonFractionalAbundanceMax,PoissonFractionalAbundanceMin";
            string ratioHeaders68 = ",TotalRatioMax68,TotalRatioMin68,PoissonRatioMax68,PoissonRatioMin68,TotalFractionalAbundanceMax68,TotalFractionalAbundanceMin68,PoissonFractionalAbundanceMax68,PoissonFractionalAbundanceMin68";
            string CNV68 = ",TotalConfMax68,TotalConfMin68,PoissonConfMax68,PoissonConfMin68,TotalCNVMax68,TotalCNVMin68,PoissonCNVMax68,PoissonCNVMin68";
            // Inverting the ratio charts renames only the Ratio and FractionalAbundance columns to
            // their Inverse forms; the bound column names stay the same.
            if (QSAlgorithms.InvertRatioCharts)
            {
                ratioHeaders = "InverseRatio,TotalRatioMax,TotalRatioMin,PoissonRatioMax,PoissonRatioMin,InverseFractionalAbundance,TotalFractionalAbundanceMax,TotalFractionalAbundanceMin,PoissonFractionalAbundanceMax,PoissonFractionalAbundanceMin";
            }
            // The trailing comma here lets ratioHeaders follow directly. The row builder likewise
            // puts a comma before the ratio value after the copy counts.
            Result = "Well,ExptType,Experiment,Sample,TargetType,Target,Status,Concentration,Supermix,CopiesPer20uLWell,TotalConfMax,TotalConfMin,PoissonConfMax,PoissonConfMin,Positives,Negatives,Ch1+Ch2+,Ch1+Ch2-,Ch1-Ch2+,Ch1-Ch2-,Linkage,AcceptedDroplets,CNV,TotalCNVMax,TotalCNVMin,PoissonCNVMax,PoissonCNVMin,ReferenceCopies,UnknownCopies,";
            if (QSMainForm.ShowAllTableColumns)
            {
                Result = Result + ratioHeaders + ",ReferenceAssayNumber,TargetAssayNumber,MeanAmplitudeofPositives,MeanAmplitudeofNegatives,MeanAmplitudeTotal,ExperimentComments,MergedWells,DataClusterQuality,Threshold,DataThresholdQuality,UseClusterAlgorithm,WasThresholded,BScore,SpreadRejects,QualityRejects,MinAmplitudeRejects,VerticalStreakRejects,SpreadMean,SpreadStdDev,StdDevAmplitudeTotal,StdDevAmplitudeofPositives,StdDevAmplitudeofNegatives,NumberOfRejectedEvents,NumberOfSaturatedEvents,Clogged,StatusBits,StatusToolTip,PeakDetectionVersion,PostAnalysisVersion,MinSpreadGate,MinSpreadGateConfidence,MaxSpreadGate,MaxSpreadGateConfidence,SpreadGateSigmaMultiplier,MinQualityGate,MinQualityGateConfidence,TriggerSigmaMultiplier,TriggerFixedOffset,FlowRate,SampleRate,TotalDroplets,DropletVolume,TriggerMinAmplitude,AmplitudeMax,AmplitudeMin,VerticalStreaks";
                Result += CNV68;
                Result += ratioHeaders68;
            }
            else
            {
                // The short layout puts Threshold after the assay numbers, matching where
                // WriteChannel places sManualThreshold when all columns are hidden.
                Result = Result + ratioHeaders + ",ReferenceAssayNumber,TargetAssayNumber,Threshold,MeanAmplitudeofPositives,MeanAmplitudeofNegatives,MeanAmplitudeTotal,ExperimentComments,MergedWells";
                Result += CNV68;
                Result += ratioHeaders68;
            }
            return Result;
        }

        /// <summary>
        /// Returns the header followed by one string per exported row. For ALL mode, merged rows
        /// come before single-well rows. Within each group, the row order follows the
        /// tableDisplayToggle field; for example, VIC_FAM puts the VIC rows before the FAM rows.
        /// </summary>
        private List<string> GetTableDataForExport(ArrayList WellList, TableDisplayMode tableDisplayMode)
        {
            List<string> resultsList = new List<string>();
            string tempResult;
            string Result = string.Empty;
            // The header is added first, so index 0 of the result is always the column line.
            resultsList.Add(TableHeader());

            if (tableDisplayMode == TableDisplayMode.MERGED || tableDisplayMode == TableDisplayMode.ALL)
            {
                // The merged-row helpers are passed a null well here.
                Well mergedWell = null;
                // In alternating mode the merged rows come from one combined helper, and
                // tableDisplayToggle is not consulted for them.
                if (QSMainForm.AlternatingFAMVICWells)
                {
                    tempResult = FAMVICMerged(mergedWell);
                    // Empty helper results are skipped, so a toggle that yields nothing adds no
                    // blank line.
                    if (!string.IsNullOrEmpty(tempResult))
                    {
                        Result += tempResult + Environment.NewLine;
                    }
                }
                else
                {
                    if (tableDisplayToggle == TableDisplayToggle.FAM)
                    {
                        tempResult = FAMMergedForLoop(mergedWell);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.VIC)
                    {
                        tempResult = VICMergedForLoop(mergedWell);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.ALL)
                    {
                        tempResult = FAMMergedForLoop(mergedWell);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                        tempResult = VICMergedForLoop(mergedWell);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.VIC_FAM)
                    {
                        tempResult = VICMergedForLoop(mergedWell);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                        tempResult = FAMMergedForLoop(mergedWell);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                }
            }
            if (tableDisplayMode == TableDisplayMode.SINGLE || tableDisplayMode == TableDisplayMode.ALL)
            {
                // In alternating mode the ALL and VIC_FAM toggles use the combined single-well
                // helpers. In the other mode they call the FAM and VIC loops in turn, in the order
                // the toggle names.
                if (QSMainForm.AlternatingFAMVICWells)
                {
                    if (tableDisplayToggle == TableDisplayToggle.FAM)
                    {
                        tempResult = FAMSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.VIC)
                    {
                        tempResult = VICSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.ALL)
                    {
                        tempResult = FAMVICSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.VIC_FAM)
                    {
                        tempResult = VICFAMSingle(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                }
                else
                {
                    if (tableDisplayToggle == TableDisplayToggle.FAM)
                    {
                        tempResult = FAMSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.VIC)
                    {
                        tempResult = VICSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.ALL)
                    {
                        tempResult = FAMSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                        tempResult = VICSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                    else if (tableDisplayToggle == TableDisplayToggle.VIC_FAM)
                    {
                        tempResult = VICSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                        tempResult = FAMSingleForLoop(WellList);
                        if (!string.IsNullOrEmpty(tempResult))
                        {
                            Result += tempResult + Environment.NewLine;
                        }
                    }
                }
            }

            // All double quotes added by WriteChannel are removed, so quoted labels, samples and
            // comments are exported without quotes.
            Result = Result.Replace("\"", "");
            // Each pass puts a space into every ",," it finds. One pass leaves pairs at the seams,
            // so ",,," becomes ", ,,", and the second pass finishes it as ", , ,". After both
            // passes, no two commas are adjacent.
            Result = Result.Replace(",,", ", ,");
            Result = Result.Replace(",,", ", ,");
            // Splitting on the platform newline with empty entries removed drops the blank piece
            // after the final newline, leaving one list item per row.
            resultsList.AddRange(Result.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList());
            return resultsList;
        }
    }
}
