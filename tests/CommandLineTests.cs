using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace ZenraBex.Tests
{
    // The headless command-line jobs of ZenraBex.exe, run as a user runs them.
    public class CommandLineTests
    {
        [Fact]
        public void RawDataBecomesAPlateFileAndItsResultsTable()
        {
            string root = Path.Combine(Path.GetTempPath(), "zb_cli");
            if (Directory.Exists(root)) Directory.Delete(root, true);
            string runFolder = Path.Combine(root, "Plate1_2026-12-18-10-00");
            Directory.CreateDirectory(runFolder);
            TestData.WriteRawWell(Path.Combine(runFolder, "Plate1_A01_RAW.qlb"), 400);
            TestData.WriteRawWell(Path.Combine(runFolder, "Plate1_B01_RAW.qlb"), 200);
            // The run leaves the plate's setup in its folder, beside the RAW files.
            var setup = new ArrayList();
            for (int i = 0; i < 96; i++) setup.Add(new Well(Well.ConvertToString(i)));
            foreach (string name in new[] { "A01", "B01" })
            {
                var w = (Well)setup[Well.ConvertToInt(name)];
                w.SampleName = "S1"; w.ExperimentType = "Absolute Quantification"; w.AssayType[0] = Well.Type_Unknown;
            }
            var writer = new ProcessedWriter(Path.Combine(runFolder, "Plate1.qlp"), "Ch1,Ch2", true);
            Assert.True(writer.WriteSetupData(setup));
            writer.Close();
            string plate = Path.Combine(root, "Plate1.qlp");

            string output = TestData.RunProgram("-r", runFolder, "-o", plate);
            Assert.True(File.Exists(plate), output);
            using (var reader = new QLBFileAccess(plate))
            {
                QLShared.ManagedQLEvent[] events = null;
                reader.ReadPeakData((uint)Well.ConvertToInt("A01"), ref events);
                Assert.Equal(400, events.Length);
                reader.ReadPeakData((uint)Well.ConvertToInt("B01"), ref events);
                Assert.Equal(200, events.Length);
            }

            string table = Path.Combine(root, "Plate1.csv");
            output = TestData.RunProgram("-i", plate, "-e", table);
            Assert.True(File.Exists(table), output);
            string[] lines = File.ReadAllLines(table);
            // Positives and negatives of channel 1 for each well.
            Assert.Contains(lines, l => l.StartsWith("\"A01\"") && l.Contains(",Ch1Unknown,") && l.Contains(",100,300,"));
            Assert.Contains(lines, l => l.StartsWith("\"B01\"") && l.Contains(",Ch1Unknown,") && l.Contains(",50,150,"));
        }

        [Fact]
        public void AMissingPlateEndsTheExportWithoutACrash()
        {
            string table = Path.Combine(Path.GetTempPath(), "zb_cli_missing.csv");
            File.Delete(table);
            string output = TestData.RunProgram("-i", "nosuch.qlp", "-e", table);
            Assert.DoesNotContain("Exception", output);
            Assert.False(File.Exists(table));
        }
    }
}
