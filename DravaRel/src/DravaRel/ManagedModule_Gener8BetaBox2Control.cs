/*
 * Wraps a native Gener8BetaBox2Control module. It covers log file, door, status LED, firmware
 * error stack, retry, fluidics level, status register, version string and persistent settings
 * calls, each forwarded through NativeMethods with a typed module pointer. Most calls take an
 * optional ManagedLoggerObject and pass its LoggerObject, or null when none is given. Strings
 * travel to native code as temporary ANSI copies. Persistent settings are copied field by field
 * between the managed settings struct and a native QLBetaBox2InstrumentSettings. Each method
 * returns the native int result.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DravaRel
{
    public class ManagedModule_Gener8BetaBox2Control: ManagedHardwareModule
    {
        /// <summary>
        /// Typed copy of the pointer that the base class receives as HwdModule*, so the native
        /// calls here need no cast.
        /// </summary>
        private unsafe Module_Gener8BetaBox2Control* m_ModuleGener8BetaBox2Control;

        public unsafe ManagedModule_Gener8BetaBox2Control(Module_Gener8BetaBox2Control* Module)
            : base((HwdModule*)Module)
        {
            m_ModuleGener8BetaBox2Control = Module;
        }

        private void Destructor()
        {
        }

        private void FinalizerMethod()
        {
        }

        /// <summary>
        /// Destructor or FinalizerMethod runs inside try, and base Dispose runs in finally with the
        /// same flag, so base cleanup happens even if they throw.
        /// </summary>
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
            // The native result is marshalled as a one-byte bool.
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


            // A null path or message reaches native code as a null pointer.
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

            // A missing logger is passed as a null logger pointer.
            if (Logger != null)
                ret = NativeMethods.Module_Gener8BetaBox2Control_CreateLogFile(m_ModuleGener8BetaBox2Control, pUnmanagedLogPath, pUnmanagedLogMessage, Logger.LoggerObject);
            else
                ret = NativeMethods.Module_Gener8BetaBox2Control_CreateLogFile(m_ModuleGener8BetaBox2Control, pUnmanagedLogPath, pUnmanagedLogMessage, null);


            // Only copies that were actually allocated are freed, and only after the native call
            // has returned.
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

        /// <summary>
        /// The door, LED and error-stack methods below share one shape: the module pointer, any
        /// extra argument, then the logger pointer or null.
        /// </summary>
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

        /// <summary>
        /// The register value is passed through unchanged as an int.
        /// </summary>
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

        public unsafe int Retry()
        {
            // Unlike its neighbours, this call takes no logger.
            return NativeMethods.Module_Gener8BetaBox2Control_Retry(m_ModuleGener8BetaBox2Control);
        }

        public unsafe int Fluidics_GetLevelsStableState(out int LevelsStableState, ManagedLoggerObject Logger)
        {
            int state = 0;
            int ret = NativeMethods.Module_Gener8BetaBox2Control_Fluidics_GetLevelsStableState(m_ModuleGener8BetaBox2Control, &state, Logger != null ? Logger.LoggerObject : null);
            // The out value is set whatever the result. It stays 0 unless native code writes the
            // local.
            LevelsStableState = state;
            return ret;
        }

        public unsafe int Status_GetStatusRegister(ref int StatusRegister, ManagedLoggerObject Logger)
        {
            int status = 0;
            int ret = NativeMethods.Module_Gener8BetaBox2Control_Status_GetStatusRegister(m_ModuleGener8BetaBox2Control, &status, Logger != null ? Logger.LoggerObject : null);
            // StatusRegister is only overwritten on success. On failure the caller's value is
            // kept.
            if (ret == 0)
                StatusRegister = status;
            return ret;
        }

        public unsafe int GetVersionStrings(out string DetectorFirmwareVersion, out string UsbCommDllVersion, out string FpgaVersion, out string FluidicsFirmwareVersion,
            out string MotionFirmwareVersion, out string SystemVersion, out string DetectorHardwareVersion, out string FluidicsHardwareVersion, out string MotionHardwareVersion, ManagedLoggerObject Logger)
        {
            const int size = 1024;
            // Allocates a 1024-byte native buffer. Its size is passed along so the native call
            // knows the capacity.
            sbyte* buffer = (sbyte*)NativeMethods.@new(size);
            int ret = NativeMethods.Module_Gener8BetaBox2Control_GetVersionStrings(m_ModuleGener8BetaBox2Control, buffer, size, Logger != null ? Logger.LoggerObject : null);
            // The text is copied into a managed string and split on '\n'. A null pointer result
            // becomes an empty string first.
            string[] versions = (Marshal.PtrToStringAnsi(new IntPtr(buffer)) ?? "").Split('\n');
            // This runs after the copy on the line above, which no longer needs the buffer.
            NativeMethods.delete(buffer);
            // Pads or cuts the list to exactly nine entries. For example, "a\nb" becomes a, b and
            // seven nulls, and lines past the ninth are dropped.
            Array.Resize(ref versions, 9);
            // A padded null entry becomes an empty string, so every out string is non-null.
            DetectorFirmwareVersion = versions[0] ?? "";
            UsbCommDllVersion = versions[1] ?? "";
            FpgaVersion = versions[2] ?? "";
            FluidicsFirmwareVersion = versions[3] ?? "";
            MotionFirmwareVersion = versions[4] ?? "";
            SystemVersion = versions[5] ?? "";
            DetectorHardwareVersion = versions[6] ?? "";
            FluidicsHardwareVersion = versions[7] ?? "";
            MotionHardwareVersion = versions[8] ?? "";
            return ret;
        }

        public unsafe int GetPersistentSettings(out QLShared.ManagedQLBetaBox2InstrumentSettings Settings, ManagedLoggerObject Logger)
        {
            // The native struct starts zero-filled. Settings is filled from it even when the
            // native call fails.
            QLBetaBox2InstrumentSettings native = new QLBetaBox2InstrumentSettings();
            int ret = NativeMethods.Module_Gener8BetaBox2Control_GetPersistentSettings(m_ModuleGener8BetaBox2Control, &native, Logger != null ? Logger.LoggerObject : null);
            Settings = new QLShared.ManagedQLBetaBox2InstrumentSettings();
            Settings.CompensationMatrixMask = native.CompensationMatrixMask;
            // Copies four values from each of the three compensation matrices.
            for (int i = 0; i < 4; i++)
            {
                Settings.CompensationMatrix0001[i] = native.CompensationMatrix0001[i];
                Settings.CompensationMatrix0002[i] = native.CompensationMatrix0002[i];
                Settings.CompensationMatrix0004[i] = native.CompensationMatrix0004[i];
            }
            // Each fixed byte buffer is read as an ANSI string up to its first zero byte.
            Settings.EquipmentMake = new string(native.EquipmentMake);
            Settings.EquipmentModel = new string(native.EquipmentModel);
            Settings.EquipmentSerial = new string(native.EquipmentSerial);
            Settings.EquipmentDropletVolume = native.EquipmentDropletVolume;
            Settings.ServiceDateTime = native.ServiceDateTime;
            Settings.WellTotal = native.WellTotal;
            Settings.WellLastServiceTotal = native.WellLastServiceTotal;
            Settings.PlateTotal = native.PlateTotal;
            Settings.PlateLastServiceTotal = native.PlateLastServiceTotal;
            Settings.PrimeTotal = native.PrimeTotal;
            Settings.PrimeLastServiceTotal = native.PrimeLastServiceTotal;
            Settings.ClogTotal = native.ClogTotal;
            Settings.ClogLastServiceTotal = native.ClogLastServiceTotal;
            return ret;
        }

        public unsafe int SetPersistentSettings(ref QLShared.ManagedQLBetaBox2InstrumentSettings Settings, ManagedLoggerObject Logger)
        {
            QLBetaBox2InstrumentSettings native = new QLBetaBox2InstrumentSettings();
            native.CompensationMatrixMask = Settings.CompensationMatrixMask;
            for (int i = 0; i < 4; i++)
            {
                // A null managed matrix is sent as four zeros.
                native.CompensationMatrix0001[i] = Settings.CompensationMatrix0001 != null ? Settings.CompensationMatrix0001[i] : 0.0f;
                native.CompensationMatrix0002[i] = Settings.CompensationMatrix0002 != null ? Settings.CompensationMatrix0002[i] : 0.0f;
                native.CompensationMatrix0004[i] = Settings.CompensationMatrix0004 != null ? Settings.CompensationMatrix0004[i] : 0.0f;
            }
            // Text fields are truncated and zero-terminated by CopyString.
            CopyString(Settings.EquipmentMake, native.EquipmentMake);
            CopyString(Settings.EquipmentModel, native.EquipmentModel);
            CopyString(Settings.EquipmentSerial, native.EquipmentSerial);
            native.EquipmentDropletVolume = Settings.EquipmentDropletVolume;
            native.ServiceDateTime = Settings.ServiceDateTime;
            native.WellTotal = Settings.WellTotal;
            native.WellLastServiceTotal = Settings.WellLastServiceTotal;
            native.PlateTotal = Settings.PlateTotal;
            native.PlateLastServiceTotal = Settings.PlateLastServiceTotal;
            native.PrimeTotal = Settings.PrimeTotal;
            native.PrimeLastServiceTotal = Settings.PrimeLastServiceTotal;
            native.ClogTotal = Settings.ClogTotal;
            native.ClogLastServiceTotal = Settings.ClogLastServiceTotal;
            // Returns the native result directly. The managed Settings is not changed.
            return NativeMethods.Module_Gener8BetaBox2Control_SetPersistentSettings(m_ModuleGener8BetaBox2Control, &native, Logger != null ? Logger.LoggerObject : null);
        }

        /// <summary>
        /// Writes at most 63 characters and then a terminating zero, so the destination must hold
        /// 64 bytes. Each char is narrowed to one sbyte. For example, "ABC" becomes 'A', 'B', 'C',
        /// 0. A null value writes only the terminator at index 0.
        /// </summary>
        private static unsafe void CopyString(string Value, sbyte* Destination)
        {
            int i = 0;
            for (; Value != null && i < Value.Length && i < 63; i++)
            {
                Destination[i] = (sbyte)Value[i];
            }
            Destination[i] = 0;
        }
    }
}
