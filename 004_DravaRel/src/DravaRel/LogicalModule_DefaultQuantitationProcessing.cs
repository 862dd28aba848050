using System;

using System.Runtime.ExceptionServices;
using System.Threading;
using System.Runtime.InteropServices;


namespace DravaRel
{
    public enum InstrumentType {
        QX100 = 0,
        QX200 = 1 }

    public enum ExperimentType {
        ABS = 0,
        CNV = 1,
        RED = 2 }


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
            if (csvFilename != null)
            {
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


        #region Synchronization methods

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
