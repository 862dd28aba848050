/*
 * Validates, clears and copies jagged UInt32 flag arrays whose outer array holds one row per
 * index. Copy grows the outer destination to the source's row count and, for each row, shares the
 * source row, copies it at an offset into a grown destination row, or nulls the destination row
 * when the source row is null.
 */
using System;

namespace ZenraBex
{
    public static class EventGatingFlags
    {
        public static bool IsValid(UInt32[][] EventGatingFlags, int Length)
        {
            if (EventGatingFlags == null) { return false; }
            // GetUpperBound(0) is Length - 1, so this demands at least two rows; only rows 0 and 1
            // are checked for null and length.
            if (EventGatingFlags.GetUpperBound(0) < 1) { return false; }
            for (int Index = 0; Index < 2; Index++)
            {
                if (EventGatingFlags[Index] == null || EventGatingFlags[Index].Length < Length) { return false; }
            }
            return true;
        }

        public static void Clear(ref UInt32[][] EventGatingFlags)
        {
            if (EventGatingFlags != null)
            {
                // Unlike EventClusterCalls.Clear, the outer array stays and only its rows become
                // null, so every holder of the outer array sees the cleared rows.
                for (int TargetIndex = EventGatingFlags.GetUpperBound(0),EventIndex=0;
                     EventIndex<=TargetIndex;EventIndex++)
                {
                    EventGatingFlags[EventIndex] = null;
                }
            }
        }

        public static void Copy(UInt32[][] SourceEventGatingFlags, ref UInt32[][] DestinationEventGatingFlags,bool ShallowCopyFlag=true,int DeepCopyOffset=0)
        {
            if (SourceEventGatingFlags != null)
            {
                int sourceAxisLength = SourceEventGatingFlags.GetUpperBound(0);
                // A null destination outer array stays null and nothing is copied; destination
                // rows past the source's last row keep their contents.
                if (DestinationEventGatingFlags != null)
                {
                    if (sourceAxisLength > DestinationEventGatingFlags.GetUpperBound(0))
                    {
                        Array.Resize(ref DestinationEventGatingFlags, sourceAxisLength + 1);
                    }
                    for (int sourceAxisIndex = 0; sourceAxisIndex <= sourceAxisLength; sourceAxisIndex++)
                    {
                        if (SourceEventGatingFlags[sourceAxisIndex] != null)
                        {
                            if (ShallowCopyFlag && DeepCopyOffset == 0)
                            {
                                DestinationEventGatingFlags[sourceAxisIndex] = SourceEventGatingFlags[sourceAxisIndex];
                            }
                            else
                            {
                                int sourceCount = SourceEventGatingFlags[sourceAxisIndex].Length;
                                // A null row is created by Array.Resize, and a shorter row is
                                // grown keeping its values, e.g. row length 2, source row length 3
                                // and offset 1 give length 4.
                                if (DestinationEventGatingFlags[sourceAxisIndex] == null || DestinationEventGatingFlags[sourceAxisIndex].Length < DeepCopyOffset + sourceCount)
                                {
                                    Array.Resize(ref DestinationEventGatingFlags[sourceAxisIndex], DeepCopyOffset + sourceCount);
                                }
                                Array.Copy(SourceEventGatingFlags[sourceAxisIndex], 0, DestinationEventGatingFlags[sourceAxisIndex],
                                           DeepCopyOffset, sourceCount);
                            }
                        }
                        else
                        {
                            DestinationEventGatingFlags[sourceAxisIndex] = null;
                        }
                    }
                }
            }
        }
    }
}
