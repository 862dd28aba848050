/*
 * Tests the simulator on its own. Command packs a SCSI pass-through request and its reply area
 * into one unmanaged buffer and sends it through the shared proxy. The test writes a well's RAW
 * file, sends setup commands, then polls status and reads data until both counters are zero. The
 * proxy must be created before Command is first called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using device_interop.platform;
using Xunit;

namespace ZenraBex.Tests
{
    // The program's own simulator loads a well's .qlb and serves its droplet data through DeviceIoControl.
    public class SimulatorTests
    {
        static DeviceIoControlProxy proxy;

        // One SCSI pass-through command, as the engine sends it; returns the data the device answers.
        internal static byte[] Command(byte[] cdb, int replyLength)
        {
            // The reply area starts right after the structure, so DataBuffer carries this size as
            // an offset, not an address.
            int header = Marshal.SizeOf(typeof(SCSI_PASS_THROUGH));
            IntPtr buffer = Marshal.AllocHGlobal(header + replyLength);
            // Shorter commands are zero-padded to the 16-byte field; CdbLength keeps the real
            // length.
            var fullCdb = new byte[16];
            Array.Copy(cdb, fullCdb, cdb.Length);
            var spt = new SCSI_PASS_THROUGH { Length = (ushort)header, CdbLength = (byte)cdb.Length, DataIn = 1, DataTransferLength = (uint)replyLength, DataBuffer = (IntPtr)header, Cdb = fullCdb };
            Marshal.StructureToPtr(spt, buffer, false);
            uint returned = 0;
            proxy.DeviceIoControl(IoControlCode.IOCTL_SCSI_PASS_THROUGH, buffer, (uint)(header + replyLength), buffer, (uint)(header + replyLength), ref returned, IntPtr.Zero);
            spt = Marshal.PtrToStructure<SCSI_PASS_THROUGH>(buffer);
            // Sized from the DataTransferLength read back after the call, so a reply shorter than
            // requested is returned at its own length.
            var reply = new byte[spt.DataTransferLength];
            Marshal.Copy(buffer + header, reply, 0, reply.Length);
            Marshal.FreeHGlobal(buffer);
            return reply;
        }

        [Fact]
        public void SimulatorServesALoadedWellsDropletData()
        {
            Directory.CreateDirectory(@"C:\DrariRel\Data");
            int n = 3000;
            var ch0 = new ushort[n]; var ch1 = new ushort[n];
            // Channel 0 repeats 0 to 999 and channel 1 repeats 2000 to 2006; for i = 1001 they are
            // 1 and 2000.
            for (int i = 0; i < n; i++) { ch0[i] = (ushort)(i % 1000); ch1[i] = (ushort)(2000 + i % 7); }
            TestData.WriteRaw(Path.Combine(@"C:\DrariRel\Data", "Sim_B03_RAW.qlb"), ch0, ch1, 0);
            // A second run's file of the same well in the folder does not stop the simulator from loading.
            TestData.WriteRaw(Path.Combine(@"C:\DrariRel\Data", "Old_B03_RAW.qlb"), ch0, ch1, 0);
            proxy = new DeviceIoControlProxy();
            Command(new byte[] { 0xC0, 2, 7, 0xE2, 5, 2, MotionBoard.WellPositionParam, 1, 2, 0 }, 16); // move to B03
            Command(new byte[] { 0xC0, 3, 8, 0xE2 }, 64);
            Command(new byte[] { 0xC0, 4, 2, 110, 0, 1, 0 }, 16); // start acquisition
            var scale = DetectorScalingStrategyFactory.GetScalingFunction(5);
            var values = new List<ushort>();
            for (int tries = 0; tries < 500; tries++)
            {
                var status = Command(new byte[] { 0xC0, 5, 1 }, 16);
                // Both counters are big-endian; bytes 0, 0, 1, 2 give 258.
                int tube = (status[3] << 24) | (status[4] << 16) | (status[5] << 8) | status[6];
                int well = (status[7] << 24) | (status[8] << 16) | (status[9] << 8) | status[10];
                // Read before the counters are checked, so the last block is kept on the pass that
                // ends the loop.
                var data = Command(new byte[] { 0x28, 6 }, 65536);
                for (int i = 0; i < data.Length; i += 2) values.Add(scale(BitConverter.ToUInt16(data, i)));
                if (well == 0 && tube == 0) break;
                System.Threading.Thread.Sleep(10);
            }
            Assert.Equal(2 * n, values.Count);
            for (int i = 0; i < n; i++)
            {
                Assert.Equal(ch0[i], values[2 * i]);
                Assert.Equal(ch1[i], values[2 * i + 1]);
            }
        }
    }
}
