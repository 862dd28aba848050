/*
 * Writes plate files with ProcessedWriter and reads them back with QLBFileAccess. The round-trip
 * test writes setup data for 96 wells, droplet data for well 5 and an event log, then closes the
 * writer so the reader sees a finished file with a valid checksum. A theory checks that the
 * channel descriptor and per-channel targets are stored in order. The last test corrupts one byte,
 * opens a path that was never created, and writes into a missing folder.
 */
using System;
using System.Collections;
using System.IO;
using QLShared;
using Xunit;

namespace ZenraBex.Tests
{
    // A plate's droplet data written by ProcessedWriter reads back through QLBFileAccess.
    public class QlbFileTests
    {
        [Fact]
        public void ProcessedPlateReadsBackWithTheSameValues()
        {
            // A fixed temp name, so each run overwrites the previous file.
            string file = Path.Combine(Path.GetTempPath(), "zb_roundtrip.qlp");
            var writer = new ProcessedWriter(file, "Ch1,Ch2", true, "comments", new DateTime(2024, 1, 2, 3, 4, 5), true);
            var setup = new ArrayList();
            // Wells are named by index, so index 7 reads back as A08 with sample name S7.
            for (int i = 0; i < 96; i++)
            {
                var w = new Well(Well.ConvertToString(i)) { SampleName = "S" + i };
                w.AssayTarget[0] = "T0";
                setup.Add(w);
            }
            Assert.True(writer.WriteSetupData(setup));
            var events = new ManagedQLEvent[3];
            // Distinct values per event make any swap or shift visible after reading: timestamps
            // 100 to 102 and Amplitude0 1000 to 1002.
            for (int i = 0; i < 3; i++) { events[i].Timestamp = (uint)(100 + i); events[i].Amplitude0 = 1000 + i; events[i].Width1 = 7 + i; }
            // One flag array per channel, each with an entry for every event.
            var flags = new uint[][] { new uint[] { 1, 2, 4 }, new uint[] { 8, 0, 1 } };
            var calls = new byte[] { 0x11, 0x22, 0x33 };
            var bins = new QLBFileAdaptiveWidthGatingBin[][] { new QLBFileAdaptiveWidthGatingBin[1], new QLBFileAdaptiveWidthGatingBin[1] };
            var quant = new QLBFileQuantitationData[] { new QLBFileQuantitationData { Concentration = 12.5f }, new QLBFileQuantitationData { Concentration = 3f } };
            // The data goes to well index 5, the same index used for every read below.
            Assert.True(writer.WriteWellData(5, 2, 100000f, 16, 1f, -1f, 0, 2.5f, events, flags, calls, 0.9f, 0.8f, true,
                new QLBFilePeakProcessingDetail[2], new QLBFilePeakProcessingDetailMinAmplitude[2],
                new QLBFileQuantitationProcessingDetail[2] { new QLBFileQuantitationProcessingDetail { Threshold = 4000 }, default }, quant,
                true, 7, 8, 9, 10, 1, 15, 1, 7, 3, new bool[] { true, false }, new QLBFileBaselineInfo[3], new QLBFileUserQuality[2], new ulong[2],
                bins, 4, 1, 6, 0.85f, 0x8000000Fu));
            // A newline and a non-ASCII letter check that the log text survives encoding.
            Assert.True(writer.WriteEventLog("line1\nl\u00edne2"));
            // The file must be closed before it is opened for reading.
            writer.Close();

            using (var reader = new QLBFileAccess(file))
            {
                Assert.True(reader.IsFileOpen);
                Assert.True(reader.ValidateChecksum());
                Assert.Equal("comments", reader.FileContent.FileComments);
                var wells = new ArrayList();
                Assert.True(reader.ReadSetupData(wells));
                Assert.Equal("A08", ((Well)wells[7]).FixedLabel);
                Assert.Equal("S7", ((Well)wells[7]).SampleName);
                Assert.Equal("T0", ((Well)wells[7]).AssayTarget[0]);
                ManagedQLEvent[] readEvents = null;
                reader.ReadPeakData(5, ref readEvents);
                Assert.Equal(new uint[] { 100, 101, 102 }, Array.ConvertAll(readEvents, e => e.Timestamp));
                Assert.Equal(1001f, readEvents[1].Amplitude0);
                uint[][] readFlags = null;
                reader.ReadEventGatingFlags(5, ref readFlags);
                // xUnit compares the jagged arrays element by element, not by reference.
                Assert.Equal(flags, readFlags);
                byte[] readCalls = null;
                reader.ReadEventClusterCalls(5, ref readCalls);
                Assert.Equal(calls, readCalls);
                QLBFileQuantitationData[] readQuant = null; uint rejected = 0, saturated = 0;
                reader.ReadQuantitationData(5, ref readQuant, ref rejected, ref saturated);
                Assert.Equal(3f, readQuant[1].Concentration);
                // The reader is expected to report 7 rejected droplets, matching one of the counts
                // written above.
                Assert.Equal(7u, rejected);
                string log = "";
                reader.GetEventLog(ref log);
                Assert.Equal("line1\nl\u00edne2", log);
            }
        }

        // The descriptor's channel order is stored in the file, and each channel's target reads back to its own channel.
        [Theory]
        [InlineData("Ch2,Ch1")]
        [InlineData("Ch1")]
        public void ChannelOrderOfTheDescriptorIsKept(string descriptor)
        {
            string file = Path.Combine(Path.GetTempPath(), "zb_channels.qlp");
            var writer = new ProcessedWriter(file, descriptor, true);
            var setup = new ArrayList();
            // Every well gets a target for both channels, even when the descriptor names only one.
            for (int i = 0; i < 96; i++) setup.Add(new Well(Well.ConvertToString(i)) { AssayTarget = new[] { "T0", "T1" } });
            Assert.True(writer.WriteSetupData(setup));
            writer.Close();
            using (var reader = new QLBFileAccess(file))
            {
                Assert.Equal(descriptor, reader.FileContent.ChannelMap);
                var wells = new ArrayList();
                Assert.True(reader.ReadSetupData(wells));
                Assert.Equal("T0", ((Well)wells[3]).AssayTarget[0]);
                // The second target is checked only when the descriptor has two channels.
                if (descriptor.Contains(",")) Assert.Equal("T1", ((Well)wells[3]).AssayTarget[1]);
            }
        }

        [Fact]
        public void DamagedFileFailsItsChecksumAndMissingFileDoesNotOpen()
        {
            string file = Path.Combine(Path.GetTempPath(), "zb_checksum.qlp");
            var writer = new ProcessedWriter(file, "Ch1,Ch2", false, "x", null, true);
            Assert.True(writer.WriteEventLog("a log that will be damaged"));
            writer.Close();
            byte[] bytes = File.ReadAllBytes(file);
            // Inverting a single byte near the end is enough to make checksum validation fail.
            bytes[bytes.Length - 12] ^= 0xFF;
            File.WriteAllBytes(file, bytes);
            using (var reader = new QLBFileAccess(file))
                Assert.False(reader.ValidateChecksum());
            // The file is never created, so the reader reports it as not open instead of throwing.
            Assert.False(new QLBFileAccess(Path.Combine(Path.GetTempPath(), "zb_none.qlb")).IsFileOpen);
            // The folder is never created, so the writer has no file open and WriteEventLog
            // returns false.
            var unopened = new ProcessedWriter(Path.Combine(Path.GetTempPath(), "zb_no_folder", "x.qlp"), "Ch1,Ch2", false);
            Assert.False(unopened.WriteEventLog("not written"));
        }
    }
}
