using System;

namespace ZenraBex
{
    /// <summary> Static helper class for QLBFileAdaptiveWidthGatingBin[][]. </summary>
    /// <remarks> AdaptiveWidthGating.cs; Created 2026-01-27; Revised 2026-01-27 </remarks>
    public static class AdaptiveWidthGating
    {
        /// <summary> Create and index the array tuple AdaptiveWidthGatingBins[channel][bin]. </summary>
        /// <returns> Index the array tuple AdaptiveWidthGatingBins[channel][bin]. </returns>
        /// <remarks> 2026-01-27; 2026-01-27 </remarks>
        public static QLBFileAdaptiveWidthGatingBin[][] New()
        {
            var AdaptiveWidthGatingBins = new QLBFileAdaptiveWidthGatingBin[2][];
            for (int ch = 0; ch < 2; ch++)
                AdaptiveWidthGatingBins[ch] = new QLBFileAdaptiveWidthGatingBin[5];
            return AdaptiveWidthGatingBins;
        }

        /// <summary> Check that we have valid Adaptive Width Gating bin information. </summary>
        /// <param name="AdaptiveWidthGatingBins"> The adaptive width gating bins. </param>
        /// <returns> true if it succeeds, false if it fails. </returns>
        /// <remarks> 2026-01-27; 2026-01-27 </remarks>
        public static bool IsValid(QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins)
        {
            if (AdaptiveWidthGatingBins == null) return false;
            if (AdaptiveWidthGatingBins.GetUpperBound(0) < 1) return false;
            if (AdaptiveWidthGatingBins[0] == null) return false;
            int len0 = AdaptiveWidthGatingBins[0].Length;
            for (int ch = 1; ch < 2; ch++)
            {
                if (AdaptiveWidthGatingBins[ch] == null || AdaptiveWidthGatingBins[ch].Length < len0) return false;
            }
            return true;
        }

        /// <summary> Clears the data in AdaptiveWidthGatingBins. Every channel is cleared. </summary>
        /// <param name="AdaptiveWidthGatingBins"> The adaptive width gating bins. </param>
        /// <remarks> 2026-01-27; 2026-01-27 </remarks>
        public static void Clear(QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins)
        {
            if (AdaptiveWidthGatingBins != null)
            {
                int MaxIndex = AdaptiveWidthGatingBins.GetUpperBound(0);
                int Count;
                for (int ch = 0; ch <= MaxIndex; ch++)
                {
                    if (AdaptiveWidthGatingBins[ch] != null)
                    {
                        Count = AdaptiveWidthGatingBins[ch].Length;
                        Array.Clear(AdaptiveWidthGatingBins[ch], 0, Count);
                    }
                }
            }
        }

        /// <summary> Copy SourceAdaptiveWidthGatingBins to DestinationAdaptiveWidthGatingBins. </summary>
        /// <param name="SourceAdaptiveWidthGatingBins">         The source adaptive width gating bins. </param>
        /// <param name="DestinationAdaptiveWidthGatingBins">    [in,out] If non-null, the destination
        ///                                                      adaptive width gating bins. </param>
        /// <param name="ShallowCopyFlag">                       (Optional) True to shallow copy flag. </param>
        /// <remarks> 2026-01-27; 2026-01-27 </remarks>
        public static void Copy(QLBFileAdaptiveWidthGatingBin[][] SourceAdaptiveWidthGatingBins, ref QLBFileAdaptiveWidthGatingBin[][] DestinationAdaptiveWidthGatingBins, bool ShallowCopyFlag = false)
        {
            if (SourceAdaptiveWidthGatingBins != null)
            {
                int MaxCh = SourceAdaptiveWidthGatingBins.GetUpperBound(0);
                if (DestinationAdaptiveWidthGatingBins == null)
                    DestinationAdaptiveWidthGatingBins = new QLBFileAdaptiveWidthGatingBin[MaxCh + 1][];
                else if (MaxCh > DestinationAdaptiveWidthGatingBins.GetUpperBound(0))
                    Array.Resize(ref DestinationAdaptiveWidthGatingBins, MaxCh + 1);
                for (int ch = 0; ch <= MaxCh; ch++)
                {
                    if (SourceAdaptiveWidthGatingBins[ch] != null)
                    {
                        if (!ShallowCopyFlag)
                        {
                            int len = SourceAdaptiveWidthGatingBins[ch].Length;
                            if (DestinationAdaptiveWidthGatingBins[ch] == null || DestinationAdaptiveWidthGatingBins[ch].Length != len)
                                Array.Resize(ref DestinationAdaptiveWidthGatingBins[ch], len);
                            Array.Copy(SourceAdaptiveWidthGatingBins[ch], 0, DestinationAdaptiveWidthGatingBins[ch], 0, len);
                        }
                        else
                        {
                            DestinationAdaptiveWidthGatingBins[ch] = SourceAdaptiveWidthGatingBins[ch];
                        }
                    }
                    else
                    {
                        DestinationAdaptiveWidthGatingBins[ch] = null;
                    }
                }
            }
            else
            {
                DestinationAdaptiveWidthGatingBins = null;
            }
        }
    }
}
