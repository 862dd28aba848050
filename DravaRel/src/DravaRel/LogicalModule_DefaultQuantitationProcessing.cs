/*
 * Wraps a native default quantitation processing module for managed callers, and defines enums for
 * instrument, experiment and wait codes. Setters pass gating, assay, instrument and experiment
 * settings to the module through NativeMethods. Getters reach the module's event-detection object
 * through the ProcessedData property and copy its events, flags, cluster calls, counts and
 * parameters into managed arrays or out values. Most methods return the native int result, and the
 * code itself treats 0 as success when it chains calls. LockProcessedData and ReleaseProcessedData
 * form a pair around the processed data.
 */
using System;

using System.Runtime.ExceptionServices;
using System.Threading;
using System.Runtime.InteropServices;


namespace DravaRel
{
    public enum InstrumentType {
        QX100 = 0,
        QX200 = 1 }

    /// <summary>
    /// The upper-case and mixed-case names are aliases of each other: ABS and Abs are both 0, and
    /// kHIGH_LOADING equals RED, which is 2.
    /// </summary>
    public enum ExperimentType {
        ABS = 0,
        CNV = 1,
        RED = 2,
        Abs = ABS,
        Cnv = CNV,
        Red = RED,
        kHIGH_LOADING = RED }


    /// <summary>
    /// Several names share a value. WAIT_0 and OBJECT_0 are 0, and ABANDONED, ABANDONED_0 and
    /// ABANDONED_WAIT_0 are 128. These match the Win32 wait results, where 258 is a timeout and -1
    /// a failure.
    /// </summary>
    public enum WaitStatus {
        WAIT_0 = 0x00000000,
        ABANDONED_WAIT_0 = 0x00000080,
        ABANDONED = 128,
        OBJECT_0 = 0,
        ABANDONED_0 = 128,
        TIMEOUT = 258,
        FAILED = -1 }


    public class ManagedLogicalModule_DefaultQuantitationProcessing: ManagedLogicalModule
    {
        /// <summary>
        /// The native pointer is upcast to LogicalModule* for the base class. Every method below
        /// casts m_LogicalModule back to the derived type, so the pointer passed here must really
        /// be a default quantitation module.
        /// </summary>
        unsafe public ManagedLogicalModule_DefaultQuantitationProcessing(
                DravaRel.LogicalModule_DefaultQuantitationProcessing * LogicalModule_DefaultQuantitationProcessing)
            : base((DravaRel.LogicalModule *)LogicalModule_DefaultQuantitationProcessing)
        {
        }


        #region Destructors
        private void Destructor()
        {
        }

        private void FinalizerMethod()
        {
        }

        /// <summary>
        /// Neither branch does any work of its own. The try/finally makes sure the base Dispose
        /// still runs with the same flag.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Destructor)
        {
            if (Destructor)
            {
                try
                {


                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {

                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }

        #endregion


        //QL_DefaultQuantitationProcessing
        unsafe public int GetProcessedDataNbEvents()
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_GetProcessedDataNbEvents(((DravaRel.LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule)));
        }


        unsafe public int GetProcessedDataNbChannels()
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_GetProcessedDataNbChannels(((DravaRel.LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule)));
        }

        /// <summary>
        /// The setters from here on pass ChannelIndex and the values unchanged to the native module
        /// and return its result as it stands.
        /// </summary>
        unsafe public int SetProcessedDataMinAmplitudeGatingParameters(Int32 ChannelIndex, double MinAmplitude)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataMinAmplitudeGatingParameters(((DravaRel.LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ChannelIndex, MinAmplitude));
        }

        unsafe public int SetProcessedDataQualityGatingParameters(Int32 ChannelIndex, double MinQuality)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataQualityGatingParameters(((DravaRel.LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ChannelIndex, MinQuality));
        }

        unsafe public int SetProcessedDataVerticalStreakGatingParameters(Int32 ChannelIndex, double MinStdevAmplitudeDensity, double MinStdevWidthDensity, double SigmaMultiplier)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataVerticalStreakGatingParameters(((DravaRel.LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ChannelIndex, MinStdevAmplitudeDensity, MinStdevWidthDensity, SigmaMultiplier));
        }

        unsafe public int SetProcessedDataWidthGatingParameters(Int32 ChannelIndex, double MinWidthGate, double MaxWidthGate,  double SigmaMultiplier)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataWidthGatingParameters(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ChannelIndex, MinWidthGate, MaxWidthGate, SigmaMultiplier));
        }

        unsafe public int SetProcessedDataInstrumentType(Int32 InstrumentType)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataInstrumentType(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), InstrumentType));
        }

        unsafe public int SetProcessedDataExperimentType(Int32 ExperimentType)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataExperimentType(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ExperimentType));
        }


        unsafe public int SetProcessedDataAssayType(Int32 ChannelIndex, String AssayName)
        {
            // The name is turned into its integer code by Constants.AssayMap.Type. That code goes
            // to the same native call as the integer overload, with no check of the mapped value.
            int AssayType = Constants.AssayMap.Type(AssayName);
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataAssayType(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ChannelIndex, AssayType));
        }

        unsafe public int SetProcessedDataAssayType(Int32 ChannelIndex, Int32 AssayType)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataAssayType(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ChannelIndex, AssayType));
        }


        unsafe public int ApplyProcessedDataGating(Int32 ChannelIndex, UInt32 GatingMask)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_ApplyProcessedDataGating(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), ChannelIndex, GatingMask));
        }

        unsafe public int ResetProcessedDataGating()
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_ResetProcessedDataGating(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule)));
        }

        unsafe public int SetProcessedDataCustomDigitalFilterCSV(String csvFilename)
        {
            sbyte* pUnmanagedCSVFilename;
            int res = -1;
            // A null name returns -1 and never reaches native code.
            if (csvFilename != null)
            {
                // The name is copied into unmanaged ANSI memory, which is freed as soon as the
                // native call returns.
                IntPtr handle = Marshal.StringToHGlobalAnsi(csvFilename);
                pUnmanagedCSVFilename = (sbyte*)handle.ToPointer();
                if (pUnmanagedCSVFilename != null)
                {
                    res = NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetProcessedDataCustomDigitalFilterCSV(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), pUnmanagedCSVFilename);
                    Marshal.FreeHGlobal(new IntPtr(pUnmanagedCSVFilename));
                }
            }
            return res;
        }


        /// <summary>
        /// Each member is a distinct bit, so members can be combined with OR. For example, WIDTH |
        /// QUALITY gives 6.
        /// </summary>
        public enum GateLibraryRef : uint
        {
            PRODUCTION_GATE_MIN_AMPLITUDE = 1,
            PRODUCTION_GATE_WIDTH = 2,
            PRODUCTION_GATE_QUALITY = 4,
            PRODUCTION_GATE_VS = 8
        }

        // The processed data of the module is held by an event detection object.
        unsafe private QLEventDetection* ProcessedData
        {
            // The pointer is fetched from the module on every access, so each getter works on the
            // module's current event-detection object.
            get { return NativeMethods.LogicalModule_DefaultQuantitationProcessing_GetProcessedData(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule)); }
        }

        unsafe public int SetSoftwareName(String SoftwareName)
        {
            // The ANSI copy of the name lives only for the duration of the native call and is
            // freed right after it.
            IntPtr handle = Marshal.StringToHGlobalAnsi(SoftwareName);
            int res = NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetSoftwareName(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), (sbyte*)handle.ToPointer());
            Marshal.FreeHGlobal(handle);
            return res;
        }

        unsafe public int ResetAllData()
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_ResetAllData(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule)));
        }

        unsafe public int SetDropletVolume(float DropletVolume)
        {
            return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetDropletVolume(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), DropletVolume));
        }

        unsafe public int SetColorCompensationScaleMatrices(float[][] ScaleMatrices)
        {
            // A null argument counts as zero matrices.
            int count = ScaleMatrices == null ? 0 : ScaleMatrices.Length;
            // The array has one slot beyond count * 4, so even with no matrices it is non-empty
            // and fixed yields a real pointer. For example, two matrices give 9 floats: slots 0–7
            // are filled and slot 8 stays 0.
            float[] values = new float[count * 4 + 1];
            for (int i = 0; i < count; i++)
            {
                // Each inner array supplies its first 4 values. A row shorter than 4, or a null
                // row, makes Array.Copy throw.
                Array.Copy(ScaleMatrices[i], 0, values, i * 4, 4);
            }
            fixed (float* pValues = values)
            {
                // The native side receives the number of matrices, not the length of the float
                // array.
                return (NativeMethods.LogicalModule_DefaultQuantitationProcessing_SetColorCompensationScaleMatrices(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule), pValues, count));
            }
        }

        unsafe public QLShared.ManagedQLEvent[] GetProcessedDataEvents()
        {
            QLEventDetection* qm = ProcessedData;
            // The array is sized from mNumEvents before the native copy, and that same count is
            // passed as the capacity.
            QLShared.ManagedQLEvent[] events = new QLShared.ManagedQLEvent[qm->mNumEvents];
            fixed (QLShared.ManagedQLEvent* pEvents = events)
            {
                // A non-zero native result returns null instead of a partly filled array.
                if (NativeMethods.QLEventDetection_GetEvents(qm, pEvents, qm->mNumEvents) != 0)
                    return null;
            }
            return events;
        }

        unsafe public UInt32[] GetProcessedDataGatingFlags(Int32 ChannelIndex)
        {
            QLEventDetection* qm = ProcessedData;
            // Holds one flag word per event for the chosen channel.
            UInt32[] flags = new UInt32[qm->mNumEvents];
            fixed (UInt32* pFlags = flags)
            {
                if (NativeMethods.QLEventDetection_GetEventGatingFlags(qm, ChannelIndex, pFlags, qm->mNumEvents) != 0)
                    return null;
            }
            return flags;
        }

        unsafe public Byte[] GetProcessedDataClusterCalls()
        {
            QLEventDetection* qm = ProcessedData;
            // Holds one call byte per event.
            Byte[] calls = new Byte[qm->mNumEvents];
            fixed (Byte* pCalls = calls)
            {
                if (NativeMethods.QLEventDetection_GetClusterCalls(qm, pCalls, qm->mNumEvents) != 0)
                    return null;
            }
            return calls;
        }

        unsafe public int ProcessedDataClusterEvents(out float Confidence, out bool WasThresholded)
        {
            float confidence = 0.0f;
            int thresholded = 0;
            // The native thresholded flag is an int. Any non-zero value becomes true.
            int res = NativeMethods.QLEventDetection_ClusterEvents(ProcessedData, &confidence, &thresholded);
            Confidence = confidence;
            WasThresholded = thresholded != 0;
            return res;
        }

        unsafe public int GetProcessedDataEstimateThreshold(Int32 ChannelIndex, out float Threshold, out float Confidence)
        {
            float threshold = 0.0f, confidence = 0.0f;
            int res = NativeMethods.QLEventDetection_EstimateThreshold(ProcessedData, ChannelIndex, &threshold, &confidence);
            Threshold = threshold;
            Confidence = confidence;
            return res;
        }

        /// <summary>
        /// Gets negative and positive counts from the cluster calls, then estimates the
        /// concentration twice: argument 1 fills the 68% band and argument 0 fills the 95% band. C0
        /// keeps the value from the second call. If ApplyClusters fails, no estimate runs and every
        /// out value is 0.
        /// </summary>
        unsafe public int GetProcessedDataClusterEstimateConcentration(Int32 ChannelIndex, out float C0, out float LowerConfidenceC0Band95, out float UpperConfidenceC0Band95, out float LowerConfidenceC0Band68, out float UpperConfidenceC0Band68, float DropletVolume, bool UseHighNibble)
        {
            float c0 = 0.0f, lower95 = 0.0f, upper95 = 0.0f, lower68 = 0.0f, upper68 = 0.0f;
            UInt32 negatives = 0, positives = 0;
            QLEventDetection* qm = ProcessedData;
            // The bool is passed to native code as the int 1 or 0.
            int res = NativeMethods.QLEventDetection_ApplyClusters(qm, ChannelIndex, &negatives, &positives, UseHighNibble ? 1 : 0);
            if (res == 0)
            {
                res = NativeMethods.QLEventDetection_EstimateC0(qm, negatives, positives, &c0, &lower68, &upper68, DropletVolume, 1);
            }
            if (res == 0)
            {
                res = NativeMethods.QLEventDetection_EstimateC0(qm, negatives, positives, &c0, &lower95, &upper95, DropletVolume, 0);
            }
            C0 = c0;
            LowerConfidenceC0Band95 = lower95;
            UpperConfidenceC0Band95 = upper95;
            LowerConfidenceC0Band68 = lower68;
            UpperConfidenceC0Band68 = upper68;
            return res;
        }

        unsafe public int GetProcessedDataWidthGatingParameters(Int32 ChannelIndex, out double MinWidthGate, out double MaxWidthGate, out double SigmaMultiplier)
        {
            // The native values are floats and are widened to double for the out parameters.
            float min = 0.0f, max = 0.0f, sigma = 0.0f;
            int res = NativeMethods.QLEventDetection_GetWidthGatingParameters(ProcessedData, ChannelIndex, &min, &max, &sigma);
            MinWidthGate = min;
            MaxWidthGate = max;
            SigmaMultiplier = sigma;
            return res;
        }

        unsafe public int GetProcessedDataAdaptiveWidthGates(Int32 ChannelIndex, out double[] MinWidthGates, out double[] MaxWidthGates, out double[] BinStartingAmplitudes)
        {
            // One 15-float stack block holds three runs of five values: minimum gates at 0–4,
            // maximum gates at 5–9 and bin starting amplitudes at 10–14.
            float* values = stackalloc float[15];
            int res = NativeMethods.QLEventDetection_GetAdaptiveWidthGates(ProcessedData, ChannelIndex, values, values + 5, values + 10);
            MinWidthGates = new double[5];
            MaxWidthGates = new double[5];
            BinStartingAmplitudes = new double[5];
            // res does not change inside the loop, so either all five entries of each array are
            // copied or the arrays stay all zeros.
            for (int i = 0; i < 5 && res == 0; i++)
            {
                MinWidthGates[i] = values[i];
                MaxWidthGates[i] = values[i + 5];
                BinStartingAmplitudes[i] = values[i + 10];
            }
            return res;
        }

        unsafe public int GetProcessedDataQualityGatingParameters(Int32 ChannelIndex, out double MinQuality)
        {
            float quality = 0.0f;
            int res = NativeMethods.QLEventDetection_GetQualityGatingParameters(ProcessedData, ChannelIndex, &quality);
            MinQuality = quality;
            return res;
        }

        unsafe public int GetProcessedDataTriggerParameters(Int32 ChannelIndex, out double SigmaMultiplier, out double FixedOffset)
        {
            float sigma = 0.0f, offset = 0.0f;
            int res = NativeMethods.QLEventDetection_GetTriggerParameters(ProcessedData, ChannelIndex, &sigma, &offset);
            SigmaMultiplier = sigma;
            FixedOffset = offset;
            return res;
        }

        unsafe public int GetProcessedDataMinAmplitudeGatingParameters(Int32 ChannelIndex, out double MinAmplitude)
        {
            float amplitude = 0.0f;
            int res = NativeMethods.QLEventDetection_GetMinAmplitudeGatingParameters(ProcessedData, ChannelIndex, &amplitude);
            MinAmplitude = amplitude;
            return res;
        }

        unsafe public int GetProcessedDataCumulativeBaselineInfo(Int32 ChannelIndex, ref float Mean, ref float Stdev, ref float Min, ref float Max, ref float Initial, ref int BuffersProcessed, ref int BuffersUsed)
        {
            float mean = 0, stdev = 0, min = 0, max = 0, initial = 0;
            int processed = 0, used = 0;
            int res = NativeMethods.QLEventDetection_GetCumulativeBaselineInfo(ProcessedData, ChannelIndex, &mean, &stdev, &min, &max, &initial, &processed, &used);
            // The ref arguments are left untouched when the native call fails.
            if (res == 0)
            {
                Mean = mean; Stdev = stdev; Min = min; Max = max; Initial = initial;
                BuffersProcessed = processed; BuffersUsed = used;
            }
            return res;
        }

        unsafe public int GetProcessedDataFlowRate(out double FlowRate)
        {
            // The value is read straight from the native field, so this method always returns 0.
            FlowRate = ProcessedData->mFlowRate;
            return 0;
        }

        unsafe public int GetProcessedDataSampleRate(out double SampleRate)
        {
            SampleRate = ProcessedData->mSamplingRate;
            return 0;
        }

        unsafe public int GetProcessedDataNbRejectedPeaks(ref UInt32 NbRejectedPeaks)
        {
            NbRejectedPeaks = ProcessedData->mNumRejectedPeaks;
            return 0;
        }

        unsafe public int GetProcessedDataNbSaturatedPeaks(ref UInt32 NbSaturatedPeaks)
        {
            NbSaturatedPeaks = ProcessedData->mNumSaturatedPeaks;
            return 0;
        }

        unsafe public int GetProcessedDataNbGatedEvents(Int32 ChannelIndex, UInt32 GatingMask, ref UInt32 NbGatedEvents)
        {
            // The index must lie in 0 to mNumChannels - 1. With 2 channels, index 2 returns -1 and
            // leaves NbGatedEvents unchanged.
            if (ChannelIndex < 0 || ChannelIndex >= ProcessedData->mNumChannels)
                return -1;
            // The native int count is cast to UInt32.
            NbGatedEvents = (UInt32)NativeMethods.QLEventDetection_GetGatedEventCount(ProcessedData, ChannelIndex, GatingMask);
            return 0;
        }

        unsafe public int GetProcessedDataNbVerticalStreaks(ref UInt32 NbVerticalStreaks)
        {
            NbVerticalStreaks = NativeMethods.QLEventDetection_GetNumVerticalStreaks(ProcessedData);
            return 0;
        }

        #region Synchronization methods

        /// <summary>
        /// Passes the timeout to the native lock and returns its result unchanged.
        /// ReleaseProcessedData below is the matching release call.
        /// </summary>
        unsafe public int LockProcessedData(int Timeout)
        {
            return NativeMethods.LogicalModule_QuantitationProcessing_LockProcessedData(((LogicalModule_DefaultQuantitationProcessing *)m_LogicalModule), Timeout);
        }

        public void ReleaseProcessedData()
        {
            unsafe
            {
                NativeMethods.LogicalModule_QuantitationProcessing_ReleaseProcessedData(((LogicalModule_DefaultQuantitationProcessing*)m_LogicalModule));
            }
        }

        #endregion
    }


}
