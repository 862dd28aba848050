/*
 * Holds a plate's per-well event arrays and derives display values from them, plus two timestamp
 * helpers. For one well, the scans use the integer form of FixedLabel as the row into the per-well
 * arrays. They go on only when both index 0 and index 1 of the well's width-gate bounds form a
 * usable range. They then walk events whose flag words are clear of a mask, storing amplitude
 * minima, maxima and a displayed-event count on the Well. CalculatePlateWellMinMaxValues can read
 * either the raw or the analyzed arrays, while the other scans read only the raw ones. Of the
 * helpers, one parses a bracketed date-time out of a log line and the other rewrites a QLB file's
 * creation time from its metadata date string, closing the file first.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Media;
using System.Security.AccessControl;
using QLShared;
using ZedGraph;
using System.IO;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using WelnoRel;
using Microsoft.Win32;
using static System.Collections.Specialized.BitVector32;
using ZenraBex.AmbientContext;
using TextBox = System.Windows.Forms.TextBox;

namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {

        /// <summary>
        /// Events per well, indexed by the integer form of Well.FixedLabel; a null entry means the
        /// well has no events loaded. It must be assigned before the scans below run, since they
        /// index it without checking it.
        /// </summary>
        public ManagedQLEvent[][] PeakDataSet = null;
        /// <summary>
        /// Flag words per well: the second index selects flag array 0 or 1 and the third the event,
        /// so [well][k][i] lines up with PeakDataSet[well][i]. Either flag array may be null, which
        /// the scans treat as no bits set for every event.
        /// </summary>
        public uint[][][] EventGatingFlagsSet = null;
        /// <summary>
        /// Here it is only tested for null per well, as a condition for
        /// CheckForAutoUnassignedEvents to go on.
        /// </summary>
        public byte[][] EventClusterCallsSet = null;

        /// <summary>
        /// Analyzed counterparts of PeakDataSet and EventGatingFlagsSet with the same indexing,
        /// read only when CalculatePlateWellMinMaxValues is called with IsAnalyzed true.
        /// </summary>
        public ManagedQLEvent[][] AnalyzedPeakDataSet = null;
        public uint[][][] AnalyzedEventGatingFlagsSet = null;

        string PlateName;

        //--- Verifies that the QLB file's creation timestamp matches the date stored in its metadata ---
        private bool FixQLB_QLBCreationDateTimeStamp(QLBFileAccess qlbFile, string PlateName) 
        { 
            bool ReturnValue = false;
            string QLBMetaDateStr = qlbFile.FileContent.DateTime;
            // A missing metadata date becomes an empty string, which never equals the formatted
            // file time and fails the length test below, so the file's own creation time stays as
            // the value to write.
            if (QLBMetaDateStr == null) {QLBMetaDateStr = "";}
            System.IO.FileInfo FileInformation = new System.IO.FileInfo(PlateName);
            DateTime FileCreationDate = FileInformation.CreationTime;
            // This format gives 19 characters, so a 23-character metadata string carrying
            // milliseconds never compares equal and always takes the rewrite path.
            string FileCreationDateStr = FileCreationDate.ToString("yyyy:MM:dd HH:mm:ss");
            if (QLBMetaDateStr != FileCreationDateStr) 
            {
                int ParTmYear = 0;
                int ParTmMonth = 0;
                int ParTmMDay = 0;
                int ParTmHour = 0;
                int ParTmMin = 0;
                int ParTmSec = 0;
                int ParTmMilliSec = 0;
                int FirstInd = 0;
                int StrLen = QLBMetaDateStr.Length;
                // FirstInd is zero, so this is the full length; only 19 characters (no
                // milliseconds) or 23 (a three-digit millisecond field after a separator) are
                // parsed.
                int OtherStrLen = StrLen - FirstInd;
                // Default when the metadata cannot be parsed, in which case the rewrite below sets
                // the creation time to the value it already has.
                DateTime CorrectTime = FileCreationDate;
                if ((OtherStrLen == 19) || (OtherStrLen == 23))
                {
                    // Fixed offsets into the yyyy:MM:dd HH:mm:ss layout: year at 0, month 5, day
                    // 8, hour 11, minute 14, second 17, milliseconds 20. Convert.ToInt32 throws on
                    // non-digit text and the DateTime constructor throws on out-of-range parts,
                    // and neither is caught here.
                    ParTmYear = Convert.ToInt32(QLBMetaDateStr.Substring(FirstInd, 4));
                    ParTmMonth = Convert.ToInt32(QLBMetaDateStr.Substring(FirstInd + 5, 2));
                    ParTmMDay = Convert.ToInt32(QLBMetaDateStr.Substring(FirstInd + 8, 2));
                    ParTmHour = Convert.ToInt32(QLBMetaDateStr.Substring(FirstInd + 11, 2));
                    ParTmMin = Convert.ToInt32(QLBMetaDateStr.Substring(FirstInd + 14, 2));
                    ParTmSec = Convert.ToInt32(QLBMetaDateStr.Substring(FirstInd + 17, 2));
                    if (OtherStrLen == 23)
                    {
                        ParTmMilliSec = Convert.ToInt32(QLBMetaDateStr.Substring(FirstInd + 20, 3));
                    }
                    CorrectTime = new DateTime(ParTmYear, ParTmMonth, ParTmMDay, ParTmHour, ParTmMin, ParTmSec, ParTmMilliSec);
                }

                //--- Do this to unlock the QLB file for writing the correct time ---
                qlbFile.Close();

                // The file is closed only on this mismatch path, so a caller must not keep using
                // qlbFile after a true result. True reports that a rewrite was attempted, not that
                // it succeeded.
                ReturnValue = true;


                // Any exception from SetCreationTime, such as a denied or locked file, is
                // swallowed, leaving the creation time as it was.
                try
                {
                    //--- Change the QLB file's creation time to match the time
                    //--- stored in the metadata ---
                    System.IO.File.SetCreationTime(PlateName, CorrectTime);
                }
                catch { }
              }

            // False means the formatted file time already matched the metadata string and the file
            // was left open.
            return ReturnValue;
          }

        /// <summary>
        /// Takes the text between the first '[' and the first ']' of a line and parses it with the
        /// same fixed offsets as the QLB metadata. It returns DateTime.MinValue when either bracket
        /// is missing or the bracketed length does not fit.
        /// </summary>
        private DateTime ParseLogDateTime(String line)
        {
            DateTime parsedTime = DateTime.MinValue;

            int FirstInd = 0;
            int StrLen = 0;
            int LastInd = line.IndexOf("[");
            if (LastInd >= 0)
            {
                FirstInd = LastInd + 1;
                LastInd = line.IndexOf("]");
                if (LastInd >= 0)
                {
                    int ParTmYear = 0;
                    int ParTmMonth = 0;
                    int ParTmMDay = 0;
                    int ParTmHour = 0;
                    int ParTmMin = 0;
                    int ParTmSec = 0;
                    int ParTmMilliSec = 0;
                    // The length includes the closing bracket, so 20 means a 19-character
                    // timestamp and 24 one with milliseconds. For example, '[' at index 0 and ']'
                    // at index 20 give FirstInd 1 and StrLen 20.
                    StrLen = LastInd - FirstInd + 1;
                    if ((StrLen == 20) || (StrLen == 24))
                    {
                        // Bad digit fields throw out of this method rather than yielding MinValue.
                        ParTmYear = Convert.ToInt32(line.Substring(FirstInd, 4));
                        ParTmMonth = Convert.ToInt32(line.Substring(FirstInd + 5, 2));
                        ParTmMDay = Convert.ToInt32(line.Substring(FirstInd + 8, 2));
                        ParTmHour = Convert.ToInt32(line.Substring(FirstInd + 11, 2));
                        ParTmMin = Convert.ToInt32(line.Substring(FirstInd + 14, 2));
                        ParTmSec = Convert.ToInt32(line.Substring(FirstInd + 17, 2));
                        if (StrLen == 24)
                        {
                            ParTmMilliSec = Convert.ToInt32(line.Substring(FirstInd + 20, 3));
                        }
                        parsedTime = new DateTime(ParTmYear, ParTmMonth, ParTmMDay, ParTmHour, ParTmMin, ParTmSec, ParTmMilliSec);
                    }
                }
            }
            return parsedTime;
        }

        //--- Determines whether any auto-unassigning is desired based on the well parameters ---
        //--- and based on whether there are any events that have "no constraints" ---
        //----------------------------------------------------------------------------------
        public void CheckForAutoUnassignedEvents(Well w)
        {
            // FixedLabel becomes the row index shared by PeakDataSet, EventGatingFlagsSet and
            // EventClusterCallsSet.
            int FixedLabel = Well.ConvertToInt(w.FixedLabel);
            int EventCount = 0;
            int Ind = 0;

            bool hasWidthGating = false;
            bool hasFrequencyGating = false;

            ManagedQLEvent[] EventList = null;
            uint[][] GatingFlagList = null;

            if (PeakDataSet[FixedLabel] != null)
            {
                EventList = PeakDataSet[FixedLabel];
                GatingFlagList = EventGatingFlagsSet[FixedLabel];

                // All three per-well arrays must be present before the gate checks; if any is
                // missing, the method returns without doing anything.
                if ((EventList != null) && (GatingFlagList != null) && (EventClusterCallsSet[FixedLabel] != null))
                {
                    //--- Determine whether there is any constraint on widths ---
                    hasWidthGating = false;
                    hasFrequencyGating = false;

                    EventCount = EventList.Length;

                    // A gate counts as usable only when its max is positive, its min is below its
                    // max and neither bound is NaN. Index 0 and index 1 of the width-gate arrays
                    // are tested this same way in every scan here.
                    if ((w.MaxWidthGate[0] > 0.0f) && (w.MinWidthGate[0] < w.MaxWidthGate[0]) &&
                        (!double.IsNaN(w.MinWidthGate[0])) && (!double.IsNaN(w.MaxWidthGate[0])))
                    {
                        hasWidthGating = true;
                    }

                    //--- Determine whether there is any constraint on frequencies ---
                    if ((w.MaxWidthGate[1] > 0.0f) && (w.MinWidthGate[1] < w.MaxWidthGate[1]) &&
                        (!double.IsNaN(w.MinWidthGate[1])) && (!double.IsNaN(w.MaxWidthGate[1])))
                    {
                        hasFrequencyGating = true;
                    }

                    //---
                    //--- Both constraints are present, go through the events ---
                    if ((hasWidthGating) && (hasFrequencyGating))
                    {
                        // Events whose flag array 0 shares a bit with this mask are passed over,
                        // and a null flag array 0 lets every event through.
                        uint IsGatedMask = this.GatingMask(w);

                        Ind = 0;
                        for (; Ind < EventCount; Ind++)
                        {
                            if ((GatingFlagList[0] == null) || ((GatingFlagList[0][Ind] & IsGatedMask) == 0))
                            {
                                if (GatingFlagList[1] != null)
                                {
                                    //--- Determine if the event has any constraint set ---
                                    uint unassignedsMask = GatingFlagList[1][Ind] | IsGatedMask;
                                }
                            }
                        }
                    }
                }
            }
        }

        //--- Find min and max of the signals for the input well, taking
        //--- into account the gating and display exclusion of the events ---
        //----------------------------------------------------------------------------------
        public void CycleThroughEvents(Well w)
        {
            // Scans the raw events of one well, skipping display-excluded ones, and records
            // amplitude extremes for both channels along with how many events were counted.
            int FixedLabel = Well.ConvertToInt(w.FixedLabel);

            int NumEvents = 0, i = 0, ActEvents = 0;
            bool UseWG = false, UseFG = false;
            double TempAmp0 = 0.0, TempAmp1 = 0.0;
            // These are sentinels that any real amplitude replaces. A value still equal to its
            // sentinel after the loop means no event passed, and the matching Well field is then
            // left unchanged.
            double MinVal0 = 1.0e6, MinVal1 = 1.0e6;
            double MaxVal0 = -1.0e6, MaxVal1 = -1.0e6;

            ManagedQLEvent[] EventList = null;
            uint[][] FlagList = null;

            if (PeakDataSet[FixedLabel] != null)
            {
                EventList = PeakDataSet[FixedLabel];
                FlagList = EventGatingFlagsSet[FixedLabel];

                if ((EventList != null) && (FlagList != null))
                {
                    UseWG = false;
                    UseFG = false;
                    NumEvents = EventList.Length;

                    if ((w.MaxWidthGate[0] > 0.0f) && (w.MinWidthGate[0] < w.MaxWidthGate[0]) &&
                        (!double.IsNaN(w.MinWidthGate[0])) && (!double.IsNaN(w.MaxWidthGate[0])))
                    {
                        UseWG = true;
                    }

                    if ((w.MaxWidthGate[1] > 0.0f) && (w.MinWidthGate[1] < w.MaxWidthGate[1]) &&
                        (!double.IsNaN(w.MinWidthGate[1])) && (!double.IsNaN(w.MaxWidthGate[1])))
                    {
                        UseFG = true;
                    }

                    ActEvents = 0;
                    // Unless both gates are usable, no event is scanned, ActEvents stays 0 and
                    // TotalDisplayedEvents is the only Well field changed.
                    if ((UseWG) && (UseFG))
                    {
                        //--- Find Events count ---
                        uint IsNoDisplayorCurrentOnly = QSMainForm.DisplayExcludedMask(w);
                        for (i = 0; i < NumEvents; i++)
                        {
                            // An event counts only if neither flag array shares a bit with the
                            // display-exclusion mask, and a null flag array counts as all clear.
                            // For example, with mask 0x4 an event with flags 0x5 is skipped while
                            // one with flags 0x2 is kept.
                            if (((FlagList[0] == null) ||
                                 ((FlagList[0][i] & IsNoDisplayorCurrentOnly) == 0)) &&
                                ((FlagList[1] == null) ||
                                 ((FlagList[1][i] & IsNoDisplayorCurrentOnly) == 0)))
                            {
                                // Both channels are tracked together, so a single passing event
                                // sets all four extremes at once.
                                TempAmp1 = EventList[i].Amplitude1;
                                TempAmp0 = EventList[i].Amplitude0;
                                MinVal0 = Math.Min(TempAmp0, MinVal0);
                                MinVal1 = Math.Min(TempAmp1, MinVal1);
                                MaxVal0 = Math.Max(TempAmp0, MaxVal0);
                                MaxVal1 = Math.Max(TempAmp1, MaxVal1);
                                ActEvents++;
                            }
                        }
                    }
                }
            }

            if (MinVal0 != 1.0e6) 
            { w.MinAmplitude[0] = (float)MinVal0; }
                
            if (MinVal1 != 1.0e6) 
            { w.MinAmplitude[1] = (float)MinVal1; }

            if (MaxVal0 != -1.0e6)
            { w.MaxAmplitude[0] = (float)MaxVal0; }
            if (MaxVal1 != -1.0e6) 
            { w.MaxAmplitude[1] = (float)MaxVal1; }

            // This is written on every call, even for a well with no events, so the count can be
            // reset to 0.
            w.TotalDisplayedEvents = ActEvents;

        }


        /// <summary>
        /// Runs the same scan as CycleThroughEvents but can read either the raw or the analyzed
        /// arrays. When nothing passes it zeroes the minima, while the maxima keep their previous
        /// values.
        /// </summary>
        public void CalculatePlateWellMinMaxValues(Well w, bool IsAnalyzed)
        {
            int FixedLabel = Well.ConvertToInt(w.FixedLabel);

            int NumEvents = 0, i = 0, ActEvents = 0;
            bool UseWG = false, UseFG = false;
            double TempAmp0 = 0.0, TempAmp1 = 0.0;
            double MinVal0 = 1.0e6, MinVal1 = 1.0e6;
            double MaxVal0 = -1.0e6, MaxVal1 = -1.0e6;

            ManagedQLEvent[][] WellEventsSet = null;
            uint[][][] WellEventFlagsSet = null;
            
            ManagedQLEvent[] EventList = null;
            uint[][] FlagList = null;

            //---------------------
            // Analyzed Sample Set
            //---------------------
            if (IsAnalyzed)
            {
                // The analyzed arrays must be assigned when IsAnalyzed is true, since they are
                // indexed below without a null check on the outer array.
                WellEventsSet = AnalyzedPeakDataSet;
                WellEventFlagsSet = AnalyzedEventGatingFlagsSet;
            }
            else
            {
                WellEventsSet = PeakDataSet;
                WellEventFlagsSet = EventGatingFlagsSet;
            }

            //--- Global Min-Max method for determining MinAmplitude[0] and MinAmplitude[1] ---
            if (WellEventsSet[FixedLabel] != null)
            {
                EventList = WellEventsSet[FixedLabel];
                FlagList = WellEventFlagsSet[FixedLabel];

                if ((EventList != null) && (FlagList != null))
                {
                    UseWG = false;
                    UseFG = false;
                    NumEvents = EventList.Length;

                    if ((w.MaxWidthGate[0] > 0.0f) && (w.MinWidthGate[0] < w.MaxWidthGate[0]) &&
                        (!double.IsNaN(w.MinWidthGate[0])) && (!double.IsNaN(w.MaxWidthGate[0])))
                    {
                        UseWG = true;
                    }

                    if ((w.MaxWidthGate[1] > 0.0f) && (w.MinWidthGate[1] < w.MaxWidthGate[1]) &&
                        (!double.IsNaN(w.MinWidthGate[1])) && (!double.IsNaN(w.MaxWidthGate[1])))
                    {
                        UseFG = true;
                    }

                    ActEvents = 0;
                    if ((UseWG) && (UseFG))
                    {
                        uint IsNoDisplayorCurrentOnly = QSMainForm.DisplayExcludedMask(w);
                        for (i = 0; i < NumEvents; i++)
                        {
                            if (((FlagList[0] == null) ||
                                 ((FlagList[0][i] & IsNoDisplayorCurrentOnly) == 0)) &&
                                ((FlagList[1] == null) ||
                                 ((FlagList[1][i] & IsNoDisplayorCurrentOnly) == 0)))
                            {
                                TempAmp1 = EventList[i].Amplitude1;
                                TempAmp0 = EventList[i].Amplitude0;
                                MinVal0 = Math.Min(TempAmp0, MinVal0);
                                MinVal1 = Math.Min(TempAmp1, MinVal1);
                                MaxVal0 = Math.Max(TempAmp0, MaxVal0);
                                MaxVal1 = Math.Max(TempAmp1, MaxVal1);
                                ActEvents++;
                            }
                        }
                    }
                }
            }

            // Unlike CycleThroughEvents, an empty result sets the minimum to 0. For example, a
            // well with no passing events ends with MinAmplitude {0, 0} while MaxAmplitude keeps
            // whatever it held before.
            if (MinVal0 != 1.0e6) 
            { w.MinAmplitude[0] = (float)MinVal0; }
            else 
            { 
                w.MinAmplitude[0] = (float)0.0;
            }
                
            if (MinVal1 != 1.0e6) 
            { w.MinAmplitude[1] = (float)MinVal1; }
            else
            {
                w.MinAmplitude[1] = (float)0.0;
            }

            if (MaxVal0 != -1.0e6)
            { w.MaxAmplitude[0] = (float)MaxVal0; }
            if (MaxVal1 != -1.0e6) 
            { w.MaxAmplitude[1] = (float)MaxVal1; }

            // Set on every call, including 0 when the gates were unusable or every event was
            // excluded.
            w.TotalDisplayedEvents = ActEvents;

        }

    }
}
