using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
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
            Assert.True(TestData.WriteRunSetup(Path.Combine(runFolder, "Plate1.qlp"), "A01", "B01"));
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

        // Loading raw data colour compensates it with the file's matrix in the order ColorCalibration builds it:
        // the amplitudes as a row times the matrix, so Ch1' = m0 Ch1 + m2 Ch2 and Ch2' = m1 Ch1 + m3 Ch2.
        [Fact]
        public void RawDataIsColourCompensatedInTheOrderColourCalibrationUses()
        {
            string root = Path.Combine(Path.GetTempPath(), "zb_matrix"), runFolder = Path.Combine(root, "Plate4_2026-12-18-13-00");
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(runFolder);
            TestData.WriteRawWell(Path.Combine(runFolder, "Plate4_A01_RAW.qlb"), 200, new float[] { 1f, -0.25f, 0f, 1f });
            Assert.True(TestData.WriteRunSetup(Path.Combine(runFolder, "Plate4.qlp"), "A01"));
            string plate = Path.Combine(root, "Plate4.qlp");
            string output = TestData.RunProgram("-r", runFolder, "-o", plate);
            Assert.True(File.Exists(plate), output);
            using (var reader = new QLBFileAccess(plate))
            {
                QLShared.ManagedQLEvent[] events = null;
                reader.ReadPeakData(0, ref events);
                Assert.Equal(200, events.Length);
                // Channel 1 (9000 or 2500) is kept; channel 2 (3000) loses a quarter of channel 1.
                for (int d = 0; d < 200; d++)
                {
                    Assert.InRange(events[d].Amplitude0, (d % 4 == 0 ? 9000 : 2500) - 5, (d % 4 == 0 ? 9000 : 2500) + 5);
                    Assert.InRange(events[d].Amplitude1, (d % 4 == 0 ? 750 : 2375) - 5, (d % 4 == 0 ? 750 : 2375) + 5);
                }
            }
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

        // -batchanalysis draws a one-well 2-D chart image from its CSV list. The well's droplets fall in four clusters
        // (channel 1 up, channel 2 across): each cluster's map holds only its own droplets, so each draws in its own
        // colour in its own corner, and none draws as unassigned (red).
        [Fact]
        public void BatchAnalysisDrawsEachClusterOfAWellInItsOwnColour()
        {
            string root = Path.Combine(Path.GetTempPath(), "zb_batch"), runFolder = Path.Combine(root, "Plate3_2026-12-18-12-00");
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(runFolder);
            int droplets = 400, n = droplets * 50 + 100;
            var ch0 = new ushort[n]; var ch1 = new ushort[n];
            for (int i = 0; i < n; i++) ch0[i] = ch1[i] = 200;
            for (int d = 0; d < droplets; d++)
                for (int k = -10; k <= 10; k++)
                {
                    // Amplitudes spread by up to 3 % about each cluster's centre.
                    double shape = Math.Exp(-k * k / 18.0) * (0.97 + 0.06 * (d * 37 % 100) / 100.0);
                    ch0[60 + d * 50 + k] += (ushort)((d % 4 == 1 || d % 4 == 2 ? 9000 : 2500) * shape);
                    ch1[60 + d * 50 + k] += (ushort)((d % 4 >= 2 ? 7000 : 2500) * shape);
                }
            TestData.WriteRaw(Path.Combine(runFolder, "Plate3_A02_RAW.qlb"), ch0, ch1, 100000);
            var setup = new ArrayList();
            for (int i = 0; i < 96; i++) setup.Add(new Well(Well.ConvertToString(i)));
            var w = (Well)setup[Well.ConvertToInt("A02")];
            w.SampleName = "S1"; w.ExperimentType = "Copy Number Variation"; w.AssayType[0] = Well.Type_Unknown; w.AssayType[1] = Well.Type_Reference;
            var writer = new ProcessedWriter(Path.Combine(runFolder, "Plate3.qlp"), "Ch1,Ch2", true);
            Assert.True(writer.WriteSetupData(setup));
            writer.Close();
            string plate = Path.Combine(root, "Plate3.qlp"), image = Path.Combine(root, "A02.png");
            string output = TestData.RunProgram("-r", runFolder, "-o", plate);
            Assert.True(File.Exists(plate), output);

            // The list the program reads from its startup folder (a Windows path, one file name under Mono).
            string list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"C:\DrariRel\Startup\BatchAnalysis_2DAmplitude.csv");
            // A line cut short before the well's line is passed over; the batch goes on.
            File.WriteAllText(list, "\"" + plate + "\",800\n\"" + plate + "\",800,600,96,\"A02\",\"" + image + "\"\n");
            try { output = TestData.RunProgram("-batchanalysis"); }
            finally { File.Delete(list); }
            Assert.True(File.Exists(image), output);

            // The droplet pixels of each colour, and the middle of all of them.
            var bitmap = new Bitmap(image);
            var found = new Dictionary<string, List<Point>> { { "red", new List<Point>() }, { "blue", new List<Point>() }, { "orange", new List<Point>() }, { "green", new List<Point>() } };
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    string name = c.R > 200 && c.G < 60 && c.B < 60 ? "red" : c.B > 120 && c.R < 60 ? "blue"
                        : c.R > 120 && c.B < 60 && c.G > 40 && c.G < 0.7 * c.R ? "orange" : c.G > 100 && c.R < 60 && c.B < 60 ? "green" : null;
                    if (name != null) found[name].Add(new Point(x, y));
                }
            Assert.Empty(found["red"]);
            var all = found.Values.SelectMany(p => p).ToList();
            int midX = (all.Min(p => p.X) + all.Max(p => p.X)) / 2, midY = (all.Min(p => p.Y) + all.Max(p => p.Y)) / 2;
            // Channel 1 positive only: up and left; both positive: up and right; channel 2 positive only: down and right.
            Assert.NotEmpty(found["blue"]); Assert.All(found["blue"], p => Assert.True(p.X < midX && p.Y < midY));
            Assert.NotEmpty(found["orange"]); Assert.All(found["orange"], p => Assert.True(p.X > midX && p.Y < midY));
            Assert.NotEmpty(found["green"]); Assert.All(found["green"], p => Assert.True(p.X > midX && p.Y > midY));
        }
    }
}
