// Stand-in for Ookii.Dialogs' internal NativeMethods: the Win32 calls that the Ookii handle classes vendored in
// ZenraBex/src/Ookii release their handles with. It compiles into ZenraBex.exe beside them; under Mono the
// dllmap of stubs/Win32/dllmap.config sends these imports to the stubs/Win32 library.
using System;
using System.Runtime.InteropServices;

namespace Ookii.Dialogs
{
    internal static class NativeMethods
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern void ReleaseActCtx(IntPtr hActCtx);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
