/*
 * Stands in for a driver's DeviceIoControl by routing requests to one DropletReaderSimulator, so
 * board state and pending replies persist across calls. Storage property queries are copied into
 * managed arrays and answered by the simulator. SCSI pass-through requests are unpacked from their
 * SCSI_PASS_THROUGH header, and Transact picks a simulator method from the CDB's opcode, command
 * code and UART address. Any reply is copied into the caller's data buffer, and the updated header
 * is written to lpOutBuffer.
 */
using System;
using System.Runtime.InteropServices;
using device_interop.platform;

namespace ZenraBex
{
    public class DeviceIoControlProxy
    {
        private const byte FLU = 0xE0;
        private const byte MOT = 0xE2;
        private const byte READ = 0x28; // SCSI READ(10): detector data
        private DropletReaderSimulator _dropletReaderSimulator = new DropletReaderSimulator();

        public delegate void DeviceIoControlDelegate(uint dwIoControlCode, IntPtr lpInBuffer,
            uint nInBufferSize, IntPtr lpOutBuffer, uint nOutBufferSize, ref uint lpBytesReturned,
            IntPtr lpOverlapped);

        /// <summary>
        /// Native form of DeviceIoControl: copies the caller's buffers to and from the simulator.
        /// SCSI pass through requests carry the reader's command in the CDB; lpOutBuffer receives
        /// the updated SCSI_PASS_THROUGH (pass the same buffer as lpInBuffer).
        /// </summary>
        public void DeviceIoControl(uint dwIoControlCode, IntPtr lpInBuffer, uint nInBufferSize,
            IntPtr lpOutBuffer, uint nOutBufferSize, ref uint lpBytesReturned, IntPtr lpOverlapped)
        {
            // Reset first so an unhandled control code reports zero bytes and writes nothing.
            lpBytesReturned = 0;
            switch (dwIoControlCode)
            {
                case IoControlCode.IOCTL_STORAGE_QUERY_PROPERTY:
                    var inBuffer = new byte[nInBufferSize];
                    var outBuffer = new byte[nOutBufferSize];
                    Marshal.Copy(lpInBuffer, inBuffer, 0, inBuffer.Length);
                    _dropletReaderSimulator.IoCtlStorageQueryProperty(inBuffer, outBuffer, ref lpBytesReturned);
                    // The count the simulator reports must not exceed nOutBufferSize, or
                    // Marshal.Copy throws.
                    Marshal.Copy(outBuffer, 0, lpOutBuffer, (int)lpBytesReturned);
                    break;

                case IoControlCode.IOCTL_SCSI_PASS_THROUGH:
                case IoControlCode.IOCTL_SCSI_PASS_THROUGH_DIRECT:
                    var spt = Marshal.PtrToStructure<SCSI_PASS_THROUGH>(lpInBuffer);
                    bool direct = dwIoControlCode == IoControlCode.IOCTL_SCSI_PASS_THROUGH_DIRECT;
                    // Direct requests carry a pointer in DataBuffer, while buffered ones carry an
                    // offset, so data is read relative to lpInBuffer and written relative to
                    // lpOutBuffer.
                    IntPtr dataIn = direct ? spt.DataBuffer : lpInBuffer + (int)spt.DataBuffer;
                    IntPtr dataOut = direct ? spt.DataBuffer : lpOutBuffer + (int)spt.DataBuffer;

                    var data = new byte[spt.DataIn == ScsiDataDirection.SCSI_IOCTL_DATA_OUT ? spt.DataTransferLength : 0];
                    Marshal.Copy(dataIn, data, 0, data.Length);
                    byte[] reply = Transact(spt.Cdb, data);

                    if (spt.DataIn == ScsiDataDirection.SCSI_IOCTL_DATA_IN)
                    {
                        // A longer reply is truncated to the requested length and a null reply
                        // transfers nothing: a 512-byte request answered with 6 bytes reports 6.
                        spt.DataTransferLength = reply == null ? 0 : Math.Min((uint)reply.Length, spt.DataTransferLength);
                        Marshal.Copy(reply ?? new byte[0], 0, dataOut, (int)spt.DataTransferLength);
                    }
                    spt.ScsiStatus = 0;
                    Marshal.StructureToPtr(spt, lpOutBuffer, false);
                    // Buffered requests report header plus data, e.g. offset 48 with 6 data bytes
                    // returns 54.
                    lpBytesReturned = direct ? (uint)Marshal.SizeOf(spt) : (uint)spt.DataBuffer + spt.DataTransferLength;
                    break;
            }
        }

        // cdb: [opcode, sequence, command code, UART address or parameter..., ...]
        private byte[] Transact(byte[] cdb, byte[] data)
        {
            if (cdb[0] == READ)
                return _dropletReaderSimulator.DoDetectorBoardGetData(cdb);

            switch ((ReaderBoardBase.CommandCode)cdb[2])
            {
                case ReaderBoardBase.CommandCode.SendUart:
                    if (cdb[3] == FLU)
                    {
                        // The payload goes to a syringe pump before the fluidics command runs, so
                        // an inner UART command in this same CDB can return the pump's reply at
                        // once.
                        if (data.Length > 0)
                            _dropletReaderSimulator.DoFluidicsBoardSendToPump(data);
                        return _dropletReaderSimulator.SendFluidicsBoardCommand(cdb);
                    }
                    if (cdb[3] == MOT)
                        return _dropletReaderSimulator.SendMotionBoardCommand(cdb);
                    break;

                case ReaderBoardBase.CommandCode.UART:
                    if (cdb[3] == FLU)
                        return _dropletReaderSimulator.GetFluidicsBoardResponse(cdb);
                    if (cdb[3] == MOT)
                        return _dropletReaderSimulator.GetMotionBoardResponse(cdb);
                    break;
            }
            // Other UART addresses and every other command code fall through to the detector
            // board.
            return _dropletReaderSimulator.DoDetectorBoardCommand(cdb);
        }
    }
}
