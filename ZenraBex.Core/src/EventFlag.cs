namespace ZenraBex
{
    /// <summary>
    /// Per-channel droplet gating flags (EventGatingFlags[channel][event]). The bits line up with
    /// GatingMask: bit 0 minimum amplitude, bit 1 width, bit 2 quality, bit 3 vertical streak.
    /// </summary>
    public enum EventFlag : uint
    {
        EventAmplitudeReject = 1u << 0,
        EventWidthReject = 1u << 1,
        EventQualityBorder = 1u << 2,
        EventVerticalStreakReject = 1u << 3,
    }

    /// <summary>
    /// 2-D cluster call of an event (FAM/VIC), stored in a nibble of EventClusterCalls:
    /// the low nibble holds the automatic call, the high nibble the manual one.
    /// </summary>
    public enum PartitionResult
    {
        UnassignedCluster = 0,
        NegNeg = 1,
        PosNeg = 2,
        PosPos = 3,
        NegPos = 4,
    }
}
