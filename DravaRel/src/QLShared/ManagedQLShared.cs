/*
 * Declares the packed event record shared with native code: a 4-byte timestamp, then amplitude,
 * width and quality for two channels, 28 bytes in all. Also declares matching size and count
 * constants.
 */
using System.Runtime.InteropServices;

namespace QLShared
{
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct ManagedQLEvent
    {
        public uint Timestamp;
        public float Amplitude0;
        public float Width0;
        public float Quality0;
        public float Amplitude1;
        public float Width1;
        public float Quality1;
    };

    public enum ManagedQLEventConst
    {
        TimestampSize = 4,
        ChannelSize = 12
    }

    public enum ManagedQLBetaBox2InstrumentSettingsConst
    {
        MaxChannels = 2,
        MaxColorCompensationValues = 4
    }
}
