using System;

namespace ZenraBex
{
    public class DeviceIoControlProxy
    {
        private const byte FLU = 0xE0;
        private const byte MOT = 0xE2;
        private DropletReaderSimulator _dropletReaderSimulator = new DropletReaderSimulator();

        public delegate void DeviceIoControlDelegate(uint dwIoControlCode, IntPtr lpInBuffer,
            uint nInBufferSize, IntPtr lpOutBuffer, uint nOutBufferSize, ref uint lpBytesReturned,
            IntPtr lpOverlapped);
    }
}
