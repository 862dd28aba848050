using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DravaRel
{
    public class ManagedModule_Gener8BetaBox2Control: ManagedHardwareModule
    {
        private unsafe Module_Gener8BetaBox2Control* m_ModuleGener8BetaBox2Control;

        private void Destructor()
        {
        }

        private void FinalizerMethod()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destructor();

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
                    FinalizerMethod();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }

     
        public unsafe bool IsUsbInitialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return NativeMethods.Module_Gener8BetaBox2Control_IsUsbInitialized(m_ModuleGener8BetaBox2Control);
            }
        }

        public unsafe int CreateLogFile(string LogPath, string LogMessage, ManagedLoggerObject Logger)
        {
            sbyte* pUnmanagedLogPath = null;
            sbyte* pUnmanagedLogMessage = null;
            int ret;


            if (LogPath != null)
            {
                IntPtr handle = Marshal.StringToHGlobalAnsi(LogPath);
                pUnmanagedLogPath = (sbyte*)handle.ToPointer();
            }

            if (LogMessage != null)
            {
                IntPtr handle = Marshal.StringToHGlobalAnsi(LogMessage);
                pUnmanagedLogMessage = (sbyte*)handle.ToPointer();
            }

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_CreateLogFile(m_ModuleGener8BetaBox2Control, pUnmanagedLogPath, pUnmanagedLogMessage, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_CreateLogFile(m_ModuleGener8BetaBox2Control, pUnmanagedLogPath, pUnmanagedLogMessage, null);


            if (pUnmanagedLogPath != null)
            {
                Marshal.FreeHGlobal(new IntPtr(pUnmanagedLogPath));
            }
            if (pUnmanagedLogMessage != null)
            {
                Marshal.FreeHGlobal(new IntPtr(pUnmanagedLogMessage));
            }

            

            return ret;
        }

        public unsafe int CloseLogFile(ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_CloseLogFile(m_ModuleGener8BetaBox2Control, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_CloseLogFile(m_ModuleGener8BetaBox2Control, null);

            return ret;
        }

        public unsafe int Door_DoorLock(ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorLock(m_ModuleGener8BetaBox2Control, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorLock(m_ModuleGener8BetaBox2Control, null);

            return ret;
        }
        public unsafe int Door_DoorUnlock(ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorUnlock(m_ModuleGener8BetaBox2Control, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorUnlock(m_ModuleGener8BetaBox2Control, null);

            return ret;
        }
        public unsafe int Door_DoorOpen(ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorOpen(m_ModuleGener8BetaBox2Control, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorOpen(m_ModuleGener8BetaBox2Control, null);

            return ret;
        }
        public unsafe int Door_DoorClose(ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorClose(m_ModuleGener8BetaBox2Control, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_Door_DoorClose(m_ModuleGener8BetaBox2Control, null);

            return ret;
        }

        public unsafe int StatusLED_SetControlRegister(int LEDControlRegister, ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_StatusLED_SetControlRegister(m_ModuleGener8BetaBox2Control, LEDControlRegister, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_StatusLED_SetControlRegister(m_ModuleGener8BetaBox2Control, LEDControlRegister, null);

            return ret;
        }

        public unsafe int DumpFirmwareErrorStacks(ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_DumpFirmwareErrorStacks(m_ModuleGener8BetaBox2Control, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_DumpFirmwareErrorStacks(m_ModuleGener8BetaBox2Control, null);

            return ret;
        }

        public unsafe int ClearFirmwareErrorStacks(ManagedLoggerObject Logger)
        {
            int ret;

            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_ClearFirmwareErrorStacks(m_ModuleGener8BetaBox2Control, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_ClearFirmwareErrorStacks(m_ModuleGener8BetaBox2Control, null);

            return ret;
        }
    }
}
