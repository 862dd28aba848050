/*
 * Declares a contract for shared run values: reference and target assay and copy numbers, a Y
 * scale ratio, a per-well droplet volume, and FAM and VIC concentration text.
 */
namespace ZenraBex.AmbientContext
{
    using ZenraBex;

    public interface IAmbientContext
    {
        float ReferenceAssayNumber { get; set; }

        float TargetAssayNumber { get; set; }

        float TargetCopyNumber { get; set; }

        float ReferenceCopyNumber { get; set; }


        float DropletVolume( Well w );

        /// <summary>
        /// The formatted result comes back through the out parameter Conc; IsMergedWell defaults to
        /// false, so callers can omit it.
        /// </summary>
        void SetFAMConcString(
            Well w,
            double FAMthreshold,
            out string Conc,
            bool IsMergedWell = false
            );

        void SetVICConcString(
            Well w,
            double VICthreshold,
            out string Conc,
            bool IsMergedWell = false
            );

        float ScaleRatioY { get; set; }
    }
}
