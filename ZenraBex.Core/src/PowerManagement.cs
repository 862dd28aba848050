/*
 * Wraps the Win32 SetThreadExecutionState call so a caller can ask Windows to keep the system or
 * display awake and learn whether the request held.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenraBex {
    public class PowerManagement {
                public enum Flags : uint {
                ES_SYSTEM_REQUIRED = (uint)0x00000001,
                ES_DISPLAY_REQUIRED = (uint)0x00000002,
                ES_CONTINUOUS = (uint)0x80000000,
            };
        public const uint ES_SYSTEM_REQUIRED = (uint)Flags.ES_SYSTEM_REQUIRED, ES_CONTINUOUS = (uint)Flags.ES_CONTINUOUS;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint SetThreadExecutionState(uint flags);

        /// <summary>
        /// The first call's return is kept as the previous state, and the second call returns the
        /// state now in force. Only continuous system or display requests are checked; they fail
        /// unless that state equals flags.
        /// </summary>
        public static bool SetThreadExecutionState(uint flags, ref uint previousState) {

            bool bRetVal = true;
            previousState = PowerManagement.SetThreadExecutionState(flags);
            uint ui32CurrentState = PowerManagement.SetThreadExecutionState(flags);

            if ((flags & (uint)Flags.ES_CONTINUOUS) != (uint)0 && (flags & ((uint)Flags.ES_SYSTEM_REQUIRED | (uint)Flags.ES_DISPLAY_REQUIRED)) != (uint)0 && (flags != ui32CurrentState)) {
                bRetVal = false;
            }

            return (bRetVal);
        }
    }
}
