using System;
using System.Runtime.InteropServices;

namespace ZenraBex
{
    public interface IDeviceIoControl
    {
        /// <summary>
        /// Send a generic command down to the device driver.
        /// This limitation of this Emulator is that it can't send more than 2 parameters in these two buffers...
        /// </summary>
        /// <param name="dwIoControlCode">cmd code</param>
        /// <param name="inBuffer">A pointer to the input buffer that contains the data required to perform the operation. </param>
        /// <param name="outBuffer">A pointer to the output buffer that is to receive the data returned by the operation. </param>
        bool DeviceIoControl(uint dwIoControlCode, byte[] inBuffer, byte[] outBuffer, ref uint lpBytesReturned);

    }

    // Use a union to move memory back and forth between floats and integers. Ugliness ensues, but not too much.
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    internal struct FloatStruct
    {
        [FieldOffset(0)]
        public float Float;
        [FieldOffset(0)]
        public UInt16 UShort1;
        [FieldOffset(2)]
        public UInt16 UShort2;
    }


}
