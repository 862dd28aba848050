/*
 * Presents a raw window handle as an IWin32Window, so Windows Forms calls that take an owner
 * window can accept it.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Ookii.Dialogs.Interop
{
    internal class WindowHandleWrapper : IWin32Window
    {
        private IntPtr _handle;

        public WindowHandleWrapper(IntPtr handle)
        {
            _handle = handle;
        }

        public IntPtr Handle
        {
            get { return _handle; }
        }
    }
}
