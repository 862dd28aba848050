using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZenraBex
{
    /// <summary>
    /// Marshals the .qlb structs and values to and from their on-disk bytes.
    /// </summary>
    public static class ConvertFrom
    {
        /// <summary>The marshalled bytes of a struct or primitive (Marshal.SizeOf(T) bytes).</summary>
        public static byte[] ObjectToBytes<T>(T value) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(value, p, false);
                Marshal.Copy(p, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            return bytes;
        }

        /// <summary>The T whose marshalled bytes start at offset in bytes.</summary>
        public static T BytesToObject<T>(byte[] bytes, int offset) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, offset, p, size);
                return (T)Marshal.PtrToStructure(p, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        /// <summary>ASCII bytes of s followed by a terminating 0; null gives the terminator alone.</summary>
        public static byte[] StringToBytes(string s)
        {
            return Encoding.ASCII.GetBytes((s ?? "") + "\0");
        }
    }
}
