using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ZenraBex
{
    /// <summary>
    /// Results math from droplet counts. A channel with P positive droplets of N holds
    /// lambda = -ln(1 - P/N) = -ln(negatives/N) copies per droplet; its concentration in copies/uL
    /// is lambda / (droplet volume in nL / 1000). The Poisson interval uses the delta-method
    /// deviation sqrt(P / (N * negatives)) of lambda, at z = 1.96 (95 %) or z = 1 (the "68"
    /// figures). Ratio, CNV and fractional abundance carry both channels' deviations through
    /// the same method. Real-world ("Total") intervals of merged wells come from the spread of the
    /// replicate wells' values (Student t on the standard error of the mean).
    /// </summary>
    public static class QSAlgorithms
    {
        /// <summary>Ratio b/a instead of a/b, and fractional abundance b/(a+b) instead of a/(a+b).</summary>
        public static bool InvertRatioCharts;

        const double Z95 = 1.96, Z68 = 1.0;
        const string CNVType = "Copy Number Variation";

        /// <summary>Copies per droplet and its standard deviation; NaN with no droplets or no negatives.</summary>
        static double Lambda(double positives, double negatives, out double sigma)
        {
            double n = positives + negatives;
            if (n <= 0 || negatives <= 0) { sigma = double.NaN; return double.NaN; }
            sigma = Math.Sqrt(positives / (n * negatives));
            return -Math.Log(negatives / n);
        }

        /// <summary>Concentration (copies/uL) with its upper and lower bound at z deviations.</summary>
        public static double Concentration(double positives, double negatives, float dropletVolume, double z, out double max, out double min)
        {
            double sigma, lambda = Lambda(positives, negatives, out sigma), ul = dropletVolume / 1000.0;
            max = (lambda + z * sigma) / ul;
            min = Math.Max(0, lambda - z * sigma) / ul;
            return lambda / ul;
        }

        /// <summary>
        /// a / b with a = unknown channel's copies / aNumber and b = reference channel's copies /
        /// bNumber (b / a when inverted); kind 0 is the ratio, kind 1 the fractional abundance in percent.
        /// </summary>
        static void TwoChannel(int kind, int pos0, int neg0, int pos1, int neg1, int referenceChannel, float referenceNumber, float unknownNumber, bool invert,
            out double value, out double max, out double min, out double max68, out double min68)
        {
            double s0, s1, l0 = Lambda(pos0, neg0, out s0), l1 = Lambda(pos1, neg1, out s1);
            double a = (referenceChannel == 0 ? l1 : l0) / unknownNumber, sa = (referenceChannel == 0 ? s1 : s0) / unknownNumber;
            double b = (referenceChannel == 0 ? l0 : l1) / referenceNumber, sb = (referenceChannel == 0 ? s0 : s1) / referenceNumber;
            if (invert) { double t = a; a = b; b = t; t = sa; sa = sb; sb = t; }
            double sigma;
            if (kind == 0)
            {
                value = a / b;
                sigma = Math.Sqrt(sa * sa / (b * b) + a * a * sb * sb / (b * b * b * b));
            }
            else
            {
                double s = a + b;
                value = 100.0 * a / s;
                sigma = 100.0 * Math.Sqrt(b * b * sa * sa + a * a * sb * sb) / (s * s);
            }
            max = value + Z95 * sigma; min = Math.Max(0, value - Z95 * sigma);
            max68 = value + Z68 * sigma; min68 = Math.Max(0, value - Z68 * sigma);
            if (kind == 1) { max = Math.Min(100, max); max68 = Math.Min(100, max68); }
        }

        /// <summary>Copy number of the unknown channel: (unknown / unknown copies) / (reference / reference copies).</summary>
        public static void CalculateCopyNumberPerWell(int pos0, int neg0, int pos1, int neg1, float dropletVolume, out double cnv, out double max, out double min,
            out double max68, out double min68, float referenceCopyNumber, float targetCopyNumber, int referenceChannel)
        {
            TwoChannel(0, pos0, neg0, pos1, neg1, referenceChannel, referenceCopyNumber, targetCopyNumber, false, out cnv, out max, out min, out max68, out min68);
        }

        public static void CalculateCopyNumberPerWell(Well w, out double cnv, out double max, out double min, out double max68, out double min68, float targetCopyNumber, int referenceChannel)
        {
            CalculateCopyNumberPerWell(w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out cnv, out max, out min, out max68, out min68,
                w.ReferenceCopyNumber, targetCopyNumber, referenceChannel);
        }

        public static void CalculateRatioPerWell(int pos0, int neg0, int pos1, int neg1, float dropletVolume, out double ratio, out double max, out double min,
            out double max68, out double min68, bool invert, float referenceAssayNumber, float targetAssayNumber, int referenceChannel = 0)
        {
            TwoChannel(0, pos0, neg0, pos1, neg1, referenceChannel, referenceAssayNumber, targetAssayNumber, invert, out ratio, out max, out min, out max68, out min68);
        }

        public static void CalculateRatioPerWell(Well w, out double ratio, out double max, out double min, out double max68, out double min68,
            bool invert, float referenceAssayNumber, float targetAssayNumber, int referenceChannel = 0)
        {
            CalculateRatioPerWell(w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out ratio, out max, out min, out max68, out min68,
                invert, referenceAssayNumber, targetAssayNumber, referenceChannel);
        }

        /// <summary>Fractional abundance in percent from the two channels' counts (the cluster counts are not needed for it).</summary>
        public static void CalculateFractionalAbundancePerWell(double posPos, double posNeg, double negPos, double negNeg, int pos0, int neg0, int pos1, int neg1,
            float dropletVolume, out double value, out double max, out double min, out double max68, out double min68, bool invert, float referenceAssayNumber,
            float targetAssayNumber, int referenceChannel = 0)
        {
            TwoChannel(1, pos0, neg0, pos1, neg1, referenceChannel, referenceAssayNumber, targetAssayNumber, invert, out value, out max, out min, out max68, out min68);
        }

        public static void CalculateRatio2PerWell(Well w, out double value, out double max, out double min, out double max68, out double min68,
            bool invert, float referenceAssayNumber, float targetAssayNumber, int referenceChannel = 0)
        {
            CalculateFractionalAbundancePerWell(w.PosPos, w.PosNeg, w.NegPos, w.NegNeg, w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume,
                out value, out max, out min, out max68, out min68, invert, referenceAssayNumber, targetAssayNumber, referenceChannel);
        }

        /// <summary>
        /// Concentration (copies/uL) of molecules that carry both targets. Independent targets give
        /// P(Ch1-Ch2-) = P(Ch1-) P(Ch2-); linked copies lambda_L make it
        /// lambda_L = ln(N(--) N / (N(Ch1-) N(Ch2-))). The 95 % bounds come from the multinomial
        /// delta method. NaN when a count needed is zero.
        /// </summary>
        public static void CalculateLinkage(double negNeg, double negPos, double posNeg, double posPos, ref float linkage, ref float max, ref float min, float dropletVolume)
        {
            double n = negNeg + negPos + posNeg + posPos, a = (negNeg + negPos) / n, b = (negNeg + posNeg) / n, nn = negNeg / n, ul = dropletVolume / 1000.0;
            if (n <= 0 || negNeg <= 0)
            {
                linkage = max = min = float.NaN;
                return;
            }
            double l = Math.Log(nn / (a * b));
            double g = 1 / nn - 1 / a - 1 / b;
            double sigma = Math.Sqrt(Math.Max(0, (nn * g * g + (negPos / n) / (a * a) + (posNeg / n) / (b * b) - 1) / n));
            linkage = (float)(l / ul);
            max = (float)((l + Z95 * sigma) / ul);
            min = (float)((l - Z95 * sigma) / ul);
        }

        /// <summary>
        /// Association of the two channels in the 2x2 droplet table: the phi coefficient times
        /// sqrt(N), a z-score that is near 0 when the targets fall into droplets independently and
        /// grows with linkage. NaN when a row or column of the table is empty.
        /// </summary>
        public static double CalculateBScore(double negNeg, double negPos, double posNeg, double posPos)
        {
            double n = negNeg + negPos + posNeg + posPos;
            double d = (posPos + posNeg) * (negPos + negNeg) * (posPos + negPos) * (posNeg + negNeg);
            if (d <= 0) return double.NaN;
            return (posPos * negNeg - posNeg * negPos) / Math.Sqrt(d) * Math.Sqrt(n);
        }

        /// <summary>Channel index of the reference, or -1 when the targets do not pair (reference/unknown or unknown/any of reference, unknown).</summary>
        static int ReferenceChannel(Well w)
        {
            if (w.AssayType[0] == Well.Type_Reference && w.AssayType[1] == Well.Type_Unknown) return 0;
            if (w.AssayType[0] == Well.Type_Unknown && (w.AssayType[1] == Well.Type_Reference || w.AssayType[1] == Well.Type_Unknown)) return 1;
            return -1;
        }

        static float? F(double v) { return double.IsNaN(v) || double.IsInfinity(v) ? (float?)null : (float)v; }

        /// <summary>CNV and its Poisson bounds for every copy-number well whose targets pair; the rest get none.</summary>
        public static void CalculateAllCNVValues(ArrayList wells)
        {
            foreach (Well w in wells)
            {
                int r = ReferenceChannel(w);
                double v = double.NaN, max = 0, min = 0, max68 = 0, min68 = 0;
                if (w.ExperimentType == CNVType && r >= 0 && w.Concentration[0].HasValue && w.Concentration[1].HasValue)
                    CalculateCopyNumberPerWell(w, out v, out max, out min, out max68, out min68, w.TargetCopyNumber, r);
                w.CNV = F(v); w.CNVMax = F(max); w.CNVMin = F(min); w.CNVMax68 = F(max68); w.CNVMin68 = F(min68);
                if (!w.CNV.HasValue) w.CNVMax = w.CNVMin = w.CNVMax68 = w.CNVMin68 = null;
            }
        }

        /// <summary>Ratio and fractional abundance for the wells whose targets pair and whose channels both have a concentration; other wells are left as they are.</summary>
        public static void CalculateAllRatioValues(ArrayList wells)
        {
            foreach (Well w in wells)
            {
                int r = ReferenceChannel(w);
                if (r < 0 || !w.Concentration[0].HasValue || !w.Concentration[1].HasValue) continue;
                double v, max, min, max68, min68;
                CalculateRatioPerWell(w, out v, out max, out min, out max68, out min68, InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, r);
                w.Ratio = F(v); w.RatioMax = F(max); w.RatioMin = F(min); w.RatioMax68 = F(max68); w.RatioMin68 = F(min68);
                CalculateRatio2PerWell(w, out v, out max, out min, out max68, out min68, InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, r);
                w.Ratio2 = F(v); w.Ratio2Max = F(max); w.Ratio2Min = F(min); w.Ratio2Max68 = F(max68); w.Ratio2Min68 = F(min68);
            }
        }

        /// <summary>
        /// Pools the droplets of the wells into merged: per-channel positives, negatives, accepted
        /// and cluster counts, then the concentrations with their Poisson bounds, and CNV, ratio and
        /// fractional abundance where the targets pair. Returns the display texts: the two
        /// channels' concentrations, the CNV ("" when not a copy-number pair), the ratio and the
        /// fractional abundance ("" when the targets do not pair).
        /// </summary>
        public static void CalculateConcentrationPosNegInfoAndDisplay(List<Well> wells, out string concentration0, out string concentration1, out string copyNumber,
            out string ratio, out string fractionalAbundance, Well merged)
        {
            merged.Merged = true;
            merged.AcceptedEvents = wells.Sum(w => w.AcceptedEvents);
            merged.TotalEvents = wells.Sum(w => w.TotalEvents);
            merged.NegNeg = wells.Sum(w => w.NegNeg); merged.NegPos = wells.Sum(w => w.NegPos);
            merged.PosNeg = wells.Sum(w => w.PosNeg); merged.PosPos = wells.Sum(w => w.PosPos);
            for (int ch = 0; ch < 2; ch++)
            {
                merged.Positives[ch] = wells.Sum(w => w.Positives[ch]);
                merged.Negatives[ch] = wells.Sum(w => w.Negatives[ch]);
            }
            merged.ClearConcentrations();
            for (int ch = 0; ch < 2; ch++)
            {
                double max, min, max68, min68;
                merged.Concentration[ch] = F(Concentration(merged.Positives[ch], merged.Negatives[ch], merged.DropletVolume, Z95, out max, out min));
                merged.MaxConfidenceInterval[ch] = F(max); merged.MinConfidenceInterval[ch] = F(min);
                Concentration(merged.Positives[ch], merged.Negatives[ch], merged.DropletVolume, Z68, out max68, out min68);
                merged.MaxConfidenceInterval68[ch] = F(max68); merged.MinConfidenceInterval68[ch] = F(min68);
            }
            ArrayList one = new ArrayList { merged };
            CalculateAllCNVValues(one);
            CalculateAllRatioValues(one);
            concentration0 = merged.GetConcentration(0);
            concentration1 = merged.GetConcentration(1);
            copyNumber = merged.GetCNV();
            ratio = merged.GetRatio();
            fractionalAbundance = merged.GetRatio2();
        }

        /// <summary>Pooled figures of each merged group (all groups, or only those whose merged well is selected), optionally with the real-world errors.</summary>
        public static void CalculateStatsForSelectedMergedWells(List<List<Well>> mergedList, List<Well> mergedSelectedList, bool entireList, bool realWorldErrors)
        {
            for (int i = 0; i < mergedList.Count && i < mergedSelectedList.Count; i++)
            {
                Well merged = mergedSelectedList[i];
                if (!entireList && !merged.Selected) continue;
                Well first = mergedList[i][0];
                merged.ExperimentName = first.ExperimentName; merged.ExperimentType = first.ExperimentType;
                merged.AssayType = (string[])first.AssayType.Clone();
                merged.ReferenceAssayNumber = first.ReferenceAssayNumber; merged.TargetAssayNumber = first.TargetAssayNumber;
                string c0, c1, cnv, ratio, fa;
                CalculateConcentrationPosNegInfoAndDisplay(mergedList[i], out c0, out c1, out cnv, out ratio, out fa, merged);
                if (!realWorldErrors) continue;
                double e;
                CalculateRealWorldErrorForMergedWell(0, mergedList, i, out e, merged, false);
                CalculateRealWorldErrorForMergedWell(1, mergedList, i, out e, merged, false);
                if (cnv != "") CalculateCNVRealWorldErrorForMergedWell(mergedList, i, out e, merged, false);
                if (ratio != "") CalculateRatioRealWorldErrorForMergedWell(mergedList, i, out e, merged, false);
                if (fa != "") CalculateFractionalAbundanceRealWorldErrorForMergedWell(mergedList, i, out e, merged, false);
            }
        }

        /// <summary>Two-sided Student t quantile (95 % or 68.3 %) for df degrees of freedom.</summary>
        static double T(int df, bool p95)
        {
            double[] t95 = { 12.706, 4.303, 3.182, 2.776, 2.571, 2.447, 2.365, 2.306, 2.262, 2.228 };
            double[] t68 = { 1.837, 1.321, 1.197, 1.142, 1.111, 1.091, 1.077, 1.067, 1.059, 1.053 };
            if (df <= 10) return (p95 ? t95 : t68)[df - 1];
            double z = p95 ? Z95 : Z68;
            return z + (z * z * z + z) / (4 * df);
        }

        /// <summary>
        /// Mean of the replicate values and its real-world bounds (mean -/+ t * SD / sqrt(n));
        /// error is the 95 % half-width, or that width in percent of the mean when asPercent.
        /// False with fewer than two values.
        /// </summary>
        static bool RealWorld(List<double> values, bool asPercent, out double error, out float? max, out float? min, out float? max68, out float? min68)
        {
            values = values.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            max = min = max68 = min68 = null;
            error = double.NaN;
            int n = values.Count;
            if (n < 2) return false;
            double mean = values.Average();
            double sem = Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / (n - 1) / n);
            double h = T(n - 1, true) * sem, h68 = T(n - 1, false) * sem;
            max = (float)(mean + h); min = (float)Math.Max(0, mean - h);
            max68 = (float)(mean + h68); min68 = (float)Math.Max(0, mean - h68);
            error = asPercent ? (mean != 0 ? 100 * h / mean : double.NaN) : h;
            return true;
        }

        /// <summary>Real-world bounds of a merged well's concentration on a channel, from the concentrations of its wells.</summary>
        public static void CalculateRealWorldErrorForMergedWell(int channel, List<List<Well>> mergedList, int index, out double realWorldError, Well merged, bool asPercent)
        {
            var values = mergedList[index].Select(w => { double mx, mn; return Concentration(w.Positives[channel], w.Negatives[channel], w.DropletVolume, Z95, out mx, out mn); }).ToList();
            float? max, min, max68, min68;
            RealWorld(values, asPercent, out realWorldError, out max, out min, out max68, out min68);
            merged.RWMaxConfidenceInterval[channel] = max; merged.RWMinConfidenceInterval[channel] = min;
            merged.RWMaxConfidenceInterval68[channel] = max68; merged.RWMinConfidenceInterval68[channel] = min68;
        }

        /// <summary>The replicate wells' values of one two-channel figure (kind 0 ratio, 1 fractional abundance, 2 CNV).</summary>
        static List<double> PerWell(List<Well> wells, int kind)
        {
            var values = new List<double>();
            foreach (Well w in wells)
            {
                int r = ReferenceChannel(w);
                if (r < 0) continue;
                double v, a, b, c, d;
                if (kind == 2) CalculateCopyNumberPerWell(w, out v, out a, out b, out c, out d, w.TargetCopyNumber, r);
                else if (kind == 0) CalculateRatioPerWell(w, out v, out a, out b, out c, out d, InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, r);
                else CalculateRatio2PerWell(w, out v, out a, out b, out c, out d, InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, r);
                values.Add(v);
            }
            return values;
        }

        public static void CalculateCNVRealWorldErrorForMergedWell(List<List<Well>> mergedList, int index, out double realWorldError, Well merged, bool asPercent)
        {
            float? max, min, max68, min68;
            RealWorld(PerWell(mergedList[index], 2), asPercent, out realWorldError, out max, out min, out max68, out min68);
            merged.RWCNVMax = max; merged.RWCNVMin = min; merged.RWCNVMax68 = max68; merged.RWCNVMin68 = min68;
        }

        public static void CalculateRatioRealWorldErrorForMergedWell(List<List<Well>> mergedList, int index, out double realWorldError, Well merged, bool asPercent)
        {
            float? max, min, max68, min68;
            RealWorld(PerWell(mergedList[index], 0), asPercent, out realWorldError, out max, out min, out max68, out min68);
            merged.RWRatioMax = max; merged.RWRatioMin = min;
        }

        public static void CalculateFractionalAbundanceRealWorldErrorForMergedWell(List<List<Well>> mergedList, int index, out double realWorldError, Well merged, bool asPercent)
        {
            float? max, min, max68, min68;
            RealWorld(PerWell(mergedList[index], 1), asPercent, out realWorldError, out max, out min, out max68, out min68);
            if (max.HasValue) max = Math.Min(100f, max.Value);
            merged.RWRatio2Max = max; merged.RWRatio2Min = min;
        }
    }
}
