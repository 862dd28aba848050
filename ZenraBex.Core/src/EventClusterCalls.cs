/*
 * Treats each byte as two 4-bit call codes, the low nibble read by AutoCall and the high nibble by
 * ManualCall. The methods validate, copy and rewrite these packed bytes. Copy either shares the
 * source array or grows the destination and copies into it at an offset, and the two-level
 * overload applies the one-level Copy to the first two entries. The nibble helpers set the manual
 * half from the auto half, or carry an earlier manual half onto new data.
 */
using System;

namespace ZenraBex
{
    public static class EventClusterCalls
    {
        /// <summary>
        /// True only for a non-null array holding at least Length bytes; longer arrays also pass.
        /// </summary>
        public static bool IsValid(Byte[] EventClusterCalls, int Length)
        {
            if (EventClusterCalls == null || EventClusterCalls.Length < Length) { return false; }
            return true;
        }

        /// <summary>
        /// Nulls the caller's variable through ref; the array itself is untouched, so other
        /// references to it still see its bytes.
        /// </summary>
        public static void Clear(ref Byte[] EventClusterCalls)
        {
            if (EventClusterCalls != null)
            {
                EventClusterCalls = null;
            }
        }

        /// <summary>
        /// Handles exactly indices 0 and 1, so the source needs at least two entries; a null
        /// destination is replaced with a new two-entry array whose slots the one-level Copy then
        /// fills.
        /// </summary>
        public static void Copy(Byte[][] SourceEventClusterCalls, ref Byte[][] DestinationEventClusterCalls, bool ShallowCopyFlag = true, int DeepCopyOffset = 0)
        {
            if (SourceEventClusterCalls != null)
            {
                for (int EventIndex = 0; EventIndex < 2; EventIndex++)
                {
                    if (DestinationEventClusterCalls == null)
                    {
                        DestinationEventClusterCalls = new Byte[2][];
                    }
                    EventClusterCalls.Copy(SourceEventClusterCalls[EventIndex], ref DestinationEventClusterCalls[EventIndex], ShallowCopyFlag, DeepCopyOffset);
                }
            }
        }

        public static void Copy(Byte[] SourceEventClusterCalls, ref Byte[] DestinationEventClusterCalls, bool ShallowCopyFlag = true, int DeepCopyOffset = 0)
        {
            if (SourceEventClusterCalls != null)
            {
                // With the default arguments the destination becomes the same array as the source,
                // so later writes through either show in both; any nonzero offset forces a real
                // copy even when the flag is set.
                if (ShallowCopyFlag && DeepCopyOffset == 0)
                {
                    DestinationEventClusterCalls = SourceEventClusterCalls;
                    return;
                }
                else
                {
                    int sourceCount = SourceEventClusterCalls.Length;
                    int destinationCount = 0;
                    if (DestinationEventClusterCalls != null)
                    {
                        destinationCount = DestinationEventClusterCalls.Length;
                    }

                    // Array.Resize keeps the existing bytes, so data before the offset survives;
                    // e.g. destination length 3, source length 4 and offset 2 give length 6 with
                    // the source bytes in slots 2 to 5.
                    if (destinationCount < DeepCopyOffset + sourceCount)
                    {
                        Array.Resize(ref DestinationEventClusterCalls, DeepCopyOffset + sourceCount);
                    }
                    Array.Copy(SourceEventClusterCalls, 0, DestinationEventClusterCalls, DeepCopyOffset, sourceCount);
                }
            }
        }

        public static void CopyAllAutoToManual(Byte[] eventClusterCalls)
        {
            if (eventClusterCalls!=null)
            {
                int eventCount = eventClusterCalls.Length;
                byte temp;
                for (int eventIndex = 0; eventIndex < eventCount; eventIndex++ )
                {
                    // Copies the low nibble into the high nibble in place, e.g. 0x5A becomes 0xAA.
                    temp=(byte)(eventClusterCalls[eventIndex] & 15);
                    eventClusterCalls[eventIndex]=(byte) ( temp | (temp << 4));
                }
            }
        }

        public static void CopyAllManualToManual(Byte[] oldSrc, Byte[] newDst)
        {
            if (oldSrc != null && newDst != null)
            {
                // Only the common prefix of the two arrays is touched; newDst keeps its own low
                // nibble and takes oldSrc's high nibble, e.g. old 0x3C with new 0x97 gives 0x37.
                int eventCount = Math.Min(oldSrc.Length, newDst.Length);
                byte newAuto, oldManual;
                for (int eventIndex = 0; eventIndex < eventCount; eventIndex++)
                {
                    newAuto=(byte) (newDst[eventIndex] & 15);
                    oldManual = (byte)(oldSrc[eventIndex] >> 4);
                    newDst[eventIndex]=(byte)( (oldManual<<4)|newAuto);
                }
             }
        }

        public static void CopyAutoToManual(ref Byte eventClusterCall)
        {
            byte temp = (byte)(eventClusterCall & 15);
            eventClusterCall = (byte)((temp << 4) | temp);
        }

        public static bool IsManualCallUnique(byte eventClusterCall)
        {
            // True when the two nibbles differ, e.g. 0x21 gives true and 0x22 gives false.
            return !((eventClusterCall >> 4) == (eventClusterCall & 15));
        }

        public static bool AreAutoAndManualCallsEqual(byte eventClusterCall)
        {
            return !(IsManualCallUnique(eventClusterCall));
        }

        public static byte AutoCall(byte eventClusterCall)
        {
            return (byte)(eventClusterCall & 15);
        }

        public static byte ManualCall(byte eventClusterCall)
        {
            return  (byte)(eventClusterCall >> 4);
        }
    }
}
