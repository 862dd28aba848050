/*
 * Owns a loaded module handle and frees it with FreeLibrary on release. Only zero counts as
 * invalid, so unlike the wrappers derived from SafeHandleZeroOrMinusOneIsInvalid, a handle of
 * minus one would still be passed to FreeLibrary.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;

namespace Ookii.Dialogs
{
    internal class SafeModuleHandle : SafeHandle
    {
        public SafeModuleHandle()
            : base(IntPtr.Zero, true)
        {
        }

        public override bool IsInvalid
        {
            get { return (handle == IntPtr.Zero); }
        }

        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.MayFail)]
        protected override bool ReleaseHandle()
        {
            return NativeMethods.FreeLibrary(handle);
        }
    }
}
