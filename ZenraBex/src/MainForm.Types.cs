namespace ZenraBex
{
    public partial class MainForm
    {
        public const int NUM_WELLS = 96;

        // Largest magnitude a chart axis or threshold box accepts.
        public const double UpperBoundMagnitudeValue = 1e+9;

        /// <summary>
        /// Colour channel indexes into the per-channel arrays (thresholds, gates, assay types,
        /// event flag words): FAM is 0, VIC is 1.
        /// </summary>
        public enum Channel { FAM, VIC }
        public enum AnalyzeSeriesChannelType { FAM, VIC }
        public enum AssayTypeIndex { FAM_DYE, VIC_DYE }
        public enum WidthGate { FAM }
        public enum HeightGate { FAM }

        /// <summary>
        /// Slots of maxIntensityLevels and maxOneChannelIntensityLevels: 10 holds the maximum of the
        /// automatic cluster maps, 11 that of the manually drawn ones.
        /// </summary>
        public enum HistoSeriesType { HIST_TYPES = 10, HIST_TYPES_NEW = 11 }

        /// <summary>
        /// Rows of a well's event gating flags (uint[2][events]).
        /// </summary>
        public enum EventFlagColumn { EF_WIDTH_GATE, EF_HEIGHT_GATE }

        /// <summary>
        /// Flag word of a droplet inside the gates: no reject bit (EventFlag) set.
        /// </summary>
        public enum EventFlagBitPatterns : uint { IN_WIDTH_GATE = 0, IN_HEIGHT_GATE = 0 }
    }
}
