using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace DravaRel
{
    /// <summary>
    /// A .NET wrapper around the unmanaged QLEventDetection object.
    /// </summary>
    public unsafe class ManagedQLEventDetection: IDisposable
    {
        private QLEventDetection* m_QLEventDetection;

        /// <summary>
        /// Constructs a ManagedQLEventDetection object for 'numChannels' channels.
        /// </summary>
        public ManagedQLEventDetection(int numChannels)
        {
            QLEventDetection* qm = (QLEventDetection*)NativeMethods.@new((uint)sizeof(QLEventDetection));
            if (qm != null)
            {
                qm = NativeMethods.QLEventDetection_Construct(qm, numChannels);
            }
            m_QLEventDetection = qm;
        }

        /// <summary>
        /// Destructs a ManagedQLEventDetection object.
        /// </summary>
        private void Destructor()
        {
            // cleanup managed resources here
            if (m_QLEventDetection != null)
            {
                QLEventDetection* qm = m_QLEventDetection;
                m_QLEventDetection = null;
                NativeMethods.QLEventDetection_Finalize(qm);
                NativeMethods.delete(qm);
            }
        }

        /// <summary>
        /// The unmanaged resources used by the QLEventDetection class and, optionally, releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destructor();
            }
            else
            {
                // finalizer cleanup goes here
                FinalizerMethod();
            }

        }

        /// <summary>
        /// Releases the unmanaged QLEventDetection object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup method to be called from the finalizer.
        /// </summary>
        private void FinalizerMethod()
        {
            // cleanup managed resources from within finalizer here
            if (m_QLEventDetection != null)
            {
                QLEventDetection* qm = m_QLEventDetection;
                NativeMethods.QLEventDetection_Finalize(qm);
                NativeMethods.delete(qm);
            }
        }

        /// <summary>
        /// Initialize the underlying object to default values
        /// </summary>
        public int Initialize()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_Initialize(qm);
            }
            return (-1);
        }

        /// <summary>
        /// Get the name of the algorithm currently being used.
        /// </summary>
        public int GetAlgorithmName(out String algorithmName, int maxNameSize)
        {
            algorithmName = null;

            if (m_QLEventDetection == null || maxNameSize <= 0)
                return (-1);

            sbyte* pUnmanagedAlgorithmName = (sbyte *)NativeMethods.@new((uint)maxNameSize);
            if (pUnmanagedAlgorithmName == null)
                return (-1);

            if (NativeMethods.QLEventDetection_GetAlgorithmName(m_QLEventDetection, pUnmanagedAlgorithmName, maxNameSize) != 0)
            {
                NativeMethods.delete(pUnmanagedAlgorithmName);
                return (-1);
            }

            IntPtr handle = new IntPtr(pUnmanagedAlgorithmName);
            algorithmName = Marshal.PtrToStringAnsi(handle);

            NativeMethods.delete(pUnmanagedAlgorithmName);

            return (0);
        }


        /// <summary>
        /// Get the instrument type.
        /// </summary>
        /// <returns>The instrument type.</returns>
        public int GetInstrumentType()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return qm->mInstrumentType;
            }
            return 0;
        }


        /// <summary>
        /// Set the instrument type.
        /// </summary>
        public int SetInstrumentType(int instrumentType)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetInstrumentType(qm, instrumentType);
            }
            return (-1);
        }


        /// <summary>
        /// Get the experiment type.
        /// </summary>
        /// <returns>The experiment type.</returns>
        public int GetExperimentType()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return qm->mExperimentType;
            }
            return 0;
        }

        /// <summary>
        /// Set the experiment type.
        /// </summary>
        public int SetExperimentType(int experimentType)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetExperimentType(qm, experimentType);
            }
            return (-1);
        }


        /// <summary>
        /// Get an assay type.
        /// </summary>
        /// <returns>The assay type for the 'channelNum' channel.</returns>
        public int GetAssayType(int channelNum)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_GetAssayType(qm, channelNum);
            }
            return 0;
        }


        /// <summary>
        /// Set an assay type.
        /// </summary>
        public int SetAssayType(int channelNum, String assayName)
        {
            if (m_QLEventDetection == null)
                return (-1);

            int assayType = Constants.AssayMap.Type(assayName);
            if (assayType == -1)
                return (-1);

            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetAssayType(qm, channelNum, assayType);
            }

            return (-1);
        }


        /// <summary>
        /// Set an assay type.
        /// </summary>
        public int SetAssayType(int channelNum, int assayType)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetAssayType(qm, channelNum, assayType);
            }
            return (-1);
        }


        /// <summary>
        /// Set the color compensation matrix (see also SetAnalogInputChannelSettings,
        /// which sets the color compensation value towards the top of the matrix).
        /// </summary>
        public int SetColorCompensationMatrix(Single[] CompensationMatrix)
        {
            int i;
            float* pUnmanagedCompensationMatrix;
            Int32 UnmanagedCompMatSize;
            int res = -1;

            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null && CompensationMatrix != null)
            {
                Int32 NbChannels = qm->mNumChannels;
                if (NbChannels > 0)
                {
                    UnmanagedCompMatSize = NbChannels * NbChannels;
                    if (CompensationMatrix.Length == UnmanagedCompMatSize)
                    {
                        pUnmanagedCompensationMatrix = (float *)NativeMethods.@new((uint)(UnmanagedCompMatSize * sizeof(float)));
                        if (pUnmanagedCompensationMatrix != null)
                        {
                            for (i = 0; i < UnmanagedCompMatSize; i++)
                            {
                                pUnmanagedCompensationMatrix[i] = CompensationMatrix[i];
                            }
                            res = NativeMethods.QLEventDetection_SetColorCompensationMatrix(m_QLEventDetection, pUnmanagedCompensationMatrix);
                            NativeMethods.delete(pUnmanagedCompensationMatrix);
                        }
                    }
                }
            }
            return res;
        }


        /// <summary>
        /// Get the color compensation matrix.
        /// </summary>
        public int GetColorCompensationMatrix(out Single[] CompensationMatrix)
        {
            int i;
            float* pUnmanagedCompensationMatrix;
            float[] managedMatrix;
            int res = -1;

            Int32 UnmanagedCompMatSize;

            CompensationMatrix = null;

            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                Int32 NbChannels = qm->mNumChannels;
                if (NbChannels > 0)
                {
                    UnmanagedCompMatSize = NbChannels * NbChannels;
                    managedMatrix = new float[UnmanagedCompMatSize];
                    CompensationMatrix = managedMatrix;

                    pUnmanagedCompensationMatrix = (float *)NativeMethods.@new((uint)(UnmanagedCompMatSize * sizeof(float)));

                    if (pUnmanagedCompensationMatrix != null)
                    {
                        res = NativeMethods.QLEventDetection_GetColorCompensationMatrix(m_QLEventDetection, pUnmanagedCompensationMatrix);
                        if (res == 0)
                        {
                            for (i = 0; i < UnmanagedCompMatSize; i++)
                            {
                                managedMatrix[i] = pUnmanagedCompensationMatrix[i];
                            }
                        }

                        NativeMethods.delete(pUnmanagedCompensationMatrix);
                    }
                }
            }

            return res;
        }


        /// <summary>
        /// Set the sampling rate.
        /// </summary>
        public int SetSamplingRate(UInt32 samplingRate)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetSamplingRate(qm, samplingRate);
            }
            return (-1);
        }

        /// <summary>
        /// Get the sampling rate.
        /// </summary>
        public UInt32 GetSamplingRate()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return qm->mSamplingRate;
            }
            return (0);
        }


        /// <summary>
        /// Get the number of channels currently configured.
        /// </summary>
        public int GetNumChannels()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return (qm->mNumChannels);
            }
            return (-1);
        }

        /// <summary>
        /// Set the flow rate.
        /// </summary>
        public int SetFlowRate(float flowRate)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetFlowRate(qm, flowRate);
            }
            return (-1);
        }

        /// <summary>
        /// Retrieves the current flow rate.
        /// </summary>
        public float GetFlowRate()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return qm->mFlowRate;
            }
            return (-1.0f);
        }


        /// <summary>
        /// Set the trigger parameters of a specific channel.
        /// </summary>
        public int SetTriggerParameters(int channelNum, float sigmaMultiplier, float fixedOffset)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetTriggerParameters(qm, channelNum, sigmaMultiplier, fixedOffset);
            }
            return (-1);
        }

        /// <summary>
        /// Set CSV file to log peaks that were rejected.
        /// </summary>
        public int SetRejectedPeakCSV(String csvFilename)
        {
            sbyte* pUnmanagedCSVFilename;
            int res = -1;
            if (m_QLEventDetection != null && csvFilename != null && csvFilename.Length > 0)
            {
                IntPtr handle = Marshal.StringToHGlobalAnsi(csvFilename);
                pUnmanagedCSVFilename = (sbyte*)handle.ToPointer();
                if (pUnmanagedCSVFilename != null)
                {
                    res = NativeMethods.QLEventDetection_SetRejectedPeakCSV(m_QLEventDetection, pUnmanagedCSVFilename);
                    Marshal.FreeHGlobal(new IntPtr(pUnmanagedCSVFilename));
                }
            }
            return res;
        }


        /// <summary>
        /// Returns the number of peaks that were rejected due to too many
        /// channels exceeding the saturation level.
        /// </summary>
        public UInt32 GetNumRejectedPeaks()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return qm->mNumRejectedPeaks;
            }
            return (0);
        }


        /// <summary>
        /// Returns the number of peaks in which one or more channels exceeded
        /// the saturation level.
        /// </summary>
        public UInt32 GetNumSaturatedPeaks()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return qm->mNumSaturatedPeaks;
            }
            return (0);
        }


        /// <summary>
        /// Returns the number of events detected (note: this function has
        /// nothing to do with the unsigned long long 'EventCount' embedded in
        /// the events buffer).
        /// </summary>
        public UInt32 GetEventCount()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return qm->mNumEvents;
            }
            return (0);
        }

        /// <summary>
        /// Indicate the minimum amplitude a pulse needs to have in a given
        /// channel (counting from baseline) to be counted as an event.
        /// </summary>
        public int SetMinAmplitudeGatingParameters(int channelNum, float minAmplitudeGate)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetMinAmplitudeGatingParameters(qm, channelNum, minAmplitudeGate);
            }
            return (-1);
        }


        /// <summary>
        /// Set valid range of widths for events.
        /// </summary>
        public int SetWidthGatingParameters(int channelNum, float minWidthGate, float maxWidthGate, float sigmaMultiplier)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetWidthGatingParameters(qm, channelNum, minWidthGate, maxWidthGate, sigmaMultiplier);
            }
            return (-1);
        }

        /// <summary>
        /// Set minimum quality of events.
        /// </summary>
        public int SetQualityGatingParameters(int channelNum, float minQualityGate)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetQualityGatingParameters(qm, channelNum, minQualityGate);
            }
            return (-1);
        }

        /// <summary>
        /// Set minimum thresholds for defining vertical streaks.
        /// </summary>
        public int SetVerticalStreakGatingParameters(int channelNum, float minStdevAmplitudeDensity, float minStdevWidthDensity, float sigmaMultiplier)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_SetVerticalStreakGatingParameters(qm, channelNum, minStdevAmplitudeDensity, minStdevWidthDensity, sigmaMultiplier);
            }
            return (-1);
        }

        /// <summary>
        /// Apply event gating for a specific channel.
        /// </summary>
        public int ApplyGating(int channelNum, UInt32 gatingFlagMask)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_ApplyGating(qm, channelNum, gatingFlagMask);
            }
            return (-1);
        }

        /// <summary>
        /// Reset all the event gating flags.
        /// </summary>
        public int ResetEventGatingFlags()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_ResetEventGatingFlags(qm);
            }
            return (-1);
        }

        /// <summary>
        /// Returns the number of gated events for a specific channel.
        /// </summary>
        public int GetGatedEventCount(int channelNum, UInt32 gatingFlagMask)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_GetGatedEventCount(qm, channelNum, gatingFlagMask);
            }
            return (0);
        }


        /// <summary>
        /// Retrieves the number of vertical streaks detected in events gating
        /// for the microsphere assay.
        /// </summary>
        public UInt32 GetNumVerticalStreaks()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                return NativeMethods.QLEventDetection_GetNumVerticalStreaks(qm);
            }
            return (0);
        }

        /// <summary>
        /// Specify the (path and) CSV file that specifies the digital filter
        /// to indicate whether a sample is part of an event.
        /// </summary>
        public int SetCustomDigitalFilterCSV(String csvFilename)
        {
            sbyte* pUnmanagedCSVFilename;
            int res = -1;
            if (m_QLEventDetection != null && csvFilename != null)
            {
                IntPtr handle = Marshal.StringToHGlobalAnsi(csvFilename);
                pUnmanagedCSVFilename = (sbyte*)handle.ToPointer();
                if (pUnmanagedCSVFilename != null)
                {
                    res = NativeMethods.QLEventDetection_SetCustomDigitalFilterCSV(m_QLEventDetection, pUnmanagedCSVFilename);
                    Marshal.FreeHGlobal(new IntPtr(pUnmanagedCSVFilename));
                }
            }
            return res;
        }
            /// <summary>
        /// Detect events in a buffer of interleaved raw samples; a null buffer ends the data.
        /// </summary>
        public int DetectEvents(UInt16[] data, UInt32 numSamplesPerChannel, ref UInt32 numEvents)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null || (data != null && data.Length < numSamplesPerChannel * qm->mNumChannels))
                return (-1);

            UInt32 count = 0;
            int res;
            fixed (UInt16* pData = data)
            {
                res = NativeMethods.QLEventDetection_DetectEvents(qm, data != null ? pData : null, data != null ? numSamplesPerChannel : 0, &count);
            }
            numEvents = count;
            return res;
        }

        /// <summary>
        /// Copies the detected events.
        /// </summary>
        public QLShared.ManagedQLEvent[] GetEvents()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return null;

            QLShared.ManagedQLEvent[] events = new QLShared.ManagedQLEvent[qm->mNumEvents];
            fixed (QLShared.ManagedQLEvent* pEvents = events)
            {
                if (NativeMethods.QLEventDetection_GetEvents(qm, pEvents, qm->mNumEvents) != 0)
                    return null;
            }
            return events;
        }

        /// <summary>
        /// Replaces the events (for instance with events read from a file); flags and calls are cleared.
        /// </summary>
        public int PopulateEvents(QLShared.ManagedQLEvent[] events, UInt32 numEvents)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null || events == null || events.Length < numEvents)
                return (-1);

            fixed (QLShared.ManagedQLEvent* pEvents = events)
            {
                return NativeMethods.QLEventDetection_PopulateEvents(qm, pEvents, numEvents);
            }
        }

        /// <summary>
        /// Get the gating flags of every event for a channel.
        /// </summary>
        public UInt32[] GetEventGatingFlags(int channelNum)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return null;

            UInt32[] flags = new UInt32[qm->mNumEvents];
            fixed (UInt32* pFlags = flags)
            {
                if (NativeMethods.QLEventDetection_GetEventGatingFlags(qm, channelNum, pFlags, qm->mNumEvents) != 0)
                    return null;
            }
            return flags;
        }

        /// <summary>
        /// Set the gating flags of every event for a channel.
        /// </summary>
        public int SetEventGatingFlags(int channelNum, UInt32[] gatingFlags)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null || gatingFlags == null)
                return (-1);

            fixed (UInt32* pFlags = gatingFlags)
            {
                return NativeMethods.QLEventDetection_SetEventGatingFlags(qm, channelNum, pFlags, (UInt32)gatingFlags.Length);
            }
        }

        /// <summary>
        /// Get the cluster call of every event (low nibble automatic, high nibble manual).
        /// </summary>
        public Byte[] GetClusterCalls()
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return null;

            Byte[] calls = new Byte[qm->mNumEvents];
            fixed (Byte* pCalls = calls)
            {
                if (NativeMethods.QLEventDetection_GetClusterCalls(qm, pCalls, qm->mNumEvents) != 0)
                    return null;
            }
            return calls;
        }

        /// <summary>
        /// Set the cluster call of every event.
        /// </summary>
        public int SetClusterCalls(Byte[] clusterCalls)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null || clusterCalls == null)
                return (-1);

            fixed (Byte* pCalls = clusterCalls)
            {
                return NativeMethods.QLEventDetection_SetClusterCalls(qm, pCalls, (UInt32)clusterCalls.Length);
            }
        }

        /// <summary>
        /// Cluster the accepted events into the four channel sign combinations.
        /// </summary>
        public int ClusterEvents(ref float confidence, ref bool wasThresholded)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return (-1);

            float conf = 0.0f;
            int thresholded = 0;
            int res = NativeMethods.QLEventDetection_ClusterEvents(qm, &conf, &thresholded);
            if (res == 0)
            {
                confidence = conf;
                wasThresholded = thresholded != 0;
            }
            return res;
        }

        /// <summary>
        /// Estimate the threshold between negative and positive droplets of a channel.
        /// </summary>
        public int EstimateThreshold(int channelNum, out float threshold, out float confidence)
        {
            float t = 0.0f, c = 0.0f;
            int res = -1;
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                res = NativeMethods.QLEventDetection_EstimateThreshold(qm, channelNum, &t, &c);
            }
            threshold = t;
            confidence = c;
            return res;
        }

        /// <summary>
        /// Count the accepted events at or below (min) and above (max) a threshold.
        /// </summary>
        public int ApplyThreshold(int channelNum, float threshold, ref UInt32 minAmplitudeCounts, ref UInt32 maxAmplitudeCounts)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return (-1);

            UInt32 min = 0, max = 0;
            int res = NativeMethods.QLEventDetection_ApplyThreshold(qm, channelNum, threshold, &min, &max);
            minAmplitudeCounts = min;
            maxAmplitudeCounts = max;
            return res;
        }

        /// <summary>
        /// Count the negative (min) and positive (max) events of a channel from the cluster calls.
        /// </summary>
        public int ApplyClusters(int channelNum, ref UInt32 minAmplitudeCounts, ref UInt32 maxAmplitudeCounts, bool useHighNibble)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return (-1);

            UInt32 min = 0, max = 0;
            int res = NativeMethods.QLEventDetection_ApplyClusters(qm, channelNum, &min, &max, useHighNibble ? 1 : 0);
            minAmplitudeCounts = min;
            maxAmplitudeCounts = max;
            return res;
        }

        /// <summary>
        /// Estimate the concentration (copies/uL) and its confidence band (0: 95%, 1: 68%).
        /// </summary>
        public int EstimateC0(UInt32 minAmplitudeCounts, UInt32 maxAmplitudeCounts, out float c0, out float lowerConfidenceBand, out float upperConfidenceBand, float dropletVolume, UInt32 confidence = 0)
        {
            float c = 0.0f, lower = 0.0f, upper = 0.0f;
            int res = -1;
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                res = NativeMethods.QLEventDetection_EstimateC0(qm, minAmplitudeCounts, maxAmplitudeCounts, &c, &lower, &upper, dropletVolume, confidence);
            }
            c0 = c;
            lowerConfidenceBand = lower;
            upperConfidenceBand = upper;
            return res;
        }

        /// <summary>
        /// Get the trigger parameters of a specific channel.
        /// </summary>
        public int GetTriggerParameters(int channelNum, out float sigmaMultiplier, out float fixedOffset)
        {
            float sigma = 0.0f, offset = 0.0f;
            int res = -1;
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                res = NativeMethods.QLEventDetection_GetTriggerParameters(qm, channelNum, &sigma, &offset);
            }
            sigmaMultiplier = sigma;
            fixedOffset = offset;
            return res;
        }

        /// <summary>
        /// Get the minimum amplitude gate of a channel.
        /// </summary>
        public int GetMinAmplitudeGatingParameters(int channelNum, out float minAmplitudeGate)
        {
            float gate = 0.0f;
            int res = -1;
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                res = NativeMethods.QLEventDetection_GetMinAmplitudeGatingParameters(qm, channelNum, &gate);
            }
            minAmplitudeGate = gate;
            return res;
        }

        /// <summary>
        /// Get the width gates used for a channel.
        /// </summary>
        public int GetWidthGatingParameters(int channelNum, ref float minWidthGate, ref float maxWidthGate, ref float sigmaMultiplier)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return (-1);

            float min = 0.0f, max = 0.0f, sigma = 0.0f;
            int res = NativeMethods.QLEventDetection_GetWidthGatingParameters(qm, channelNum, &min, &max, &sigma);
            if (res == 0)
            {
                minWidthGate = min;
                maxWidthGate = max;
                sigmaMultiplier = sigma;
            }
            return res;
        }

        /// <summary>
        /// Get the minimum quality gate used for a channel.
        /// </summary>
        public int GetQualityGatingParameters(int channelNum, out float minQualityGate)
        {
            float gate = 0.0f;
            int res = -1;
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                res = NativeMethods.QLEventDetection_GetQualityGatingParameters(qm, channelNum, &gate);
            }
            minQualityGate = gate;
            return res;
        }

        /// <summary>
        /// Get the vertical streak parameters of a channel.
        /// </summary>
        public int GetVerticalStreakGatingParameters(int channelNum, out float minStdevAmplitudeDensity, out float minStdevWidthDensity, out float sigmaMultiplier)
        {
            float amplitude = 0.0f, width = 0.0f, sigma = 0.0f;
            int res = -1;
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                res = NativeMethods.QLEventDetection_GetVerticalStreakGatingParameters(qm, channelNum, &amplitude, &width, &sigma);
            }
            minStdevAmplitudeDensity = amplitude;
            minStdevWidthDensity = width;
            sigmaMultiplier = sigma;
            return res;
        }

        /// <summary>
        /// Get the width gates of the five amplitude bins of adaptive width gating.
        /// </summary>
        public int GetAdaptiveWidthGates(int channelNum, ref float[] minWidthGates, ref float[] maxWidthGates, ref float[] binStartingAmplitudes)
        {
            QLEventDetection* qm = m_QLEventDetection;
            if (qm == null)
                return (-1);

            float[] mins = new float[5], maxs = new float[5], amps = new float[5];
            int res;
            fixed (float* pMins = mins, pMaxs = maxs, pAmps = amps)
            {
                res = NativeMethods.QLEventDetection_GetAdaptiveWidthGates(qm, channelNum, pMins, pMaxs, pAmps);
            }
            if (res == 0)
            {
                minWidthGates = mins;
                maxWidthGates = maxs;
                binStartingAmplitudes = amps;
            }
            return res;
        }

        /// <summary>
        /// Get the baseline statistics of a channel (-1: all channels combined).
        /// </summary>
        public int GetCumulativeBaselineInfo(int channelNum, out float mean, out float stdev, out float min, out float max, out float initial, out int buffersProcessed, out int buffersUsed)
        {
            float m = 0, s = 0, lo = 0, hi = 0, init = 0;
            int processed = 0, used = 0, res = -1;
            QLEventDetection* qm = m_QLEventDetection;
            if (qm != null)
            {
                res = NativeMethods.QLEventDetection_GetCumulativeBaselineInfo(qm, channelNum, &m, &s, &lo, &hi, &init, &processed, &used);
            }
            mean = m; stdev = s; min = lo; max = hi; initial = init;
            buffersProcessed = processed; buffersUsed = used;
            return res;
        }
    }
}
