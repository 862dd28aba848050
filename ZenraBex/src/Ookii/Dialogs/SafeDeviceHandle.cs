/*
 * Owns a device context handle and deletes it with DeleteDC on release. The parameterless
 * constructor owns the handle, while the other wraps an existing handle and frees it only when
 * ownsHandle is true.
 */
using System;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace Ookii.Dialogs
{
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    internal class SafeDeviceHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        internal SafeDeviceHandle()
            : base(true)
        {
        }

        internal SafeDeviceHandle(IntPtr existingHandle, bool ownsHandle) :
            base(ownsHandle)
        {
            this.SetHandle(existingHandle);
        }

        protected override bool ReleaseHandle()
        {
            return NativeMethods.DeleteDC(handle);
        }
    }
}
