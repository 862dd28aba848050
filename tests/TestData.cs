using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

namespace ZenraBex.Tests
{
    internal static class TestData
    {
        // A RAW .qlb as the instrument leaves it for one well: header, directory, acquisition parameters,
        // colour matrix, then the two channels' samples one after the other.
        internal static void WriteRaw(string path, ushort[] ch0, ushort[] ch1, float rate, float[] matrix = null)
        {
            var w = new BinaryWriter(File.Create(path));
            w.Write((ushort)0x4949); w.Write((ushort)42); w.Write(8u);
            uint entries = 4, acq = 8 + 2 + entries * 16 + 4, matrixAt = acq + 16, raw = matrixAt + 16;
            w.Write((ushort)entries);
            w.Write((uint)QLBFileTag.RawS16); w.Write(3u); w.Write((uint)(ch0.Length * 2)); w.Write(raw);
            w.Write((uint)QLBFileTag.PackedParameters); w.Write(7u); w.Write(12u); w.Write(acq);
            w.Write((uint)QLBFileTag.MachineQaMatrix); w.Write(11u); w.Write(4u); w.Write(matrixAt);
            w.Write((uint)QLBFileTag.EquipmentDropletVolume); w.Write(11u); w.Write(1u); w.Write(BitConverter.ToUInt32(BitConverter.GetBytes(0.85f), 0));
            w.Write(0u);
            w.Write((byte)1); w.Write((byte)2); w.Write(rate); w.Write((byte)16); w.Write(1f); w.Write(-1f); w.Write((byte)0);
            foreach (float f in matrix ?? ColorCompensationMatrix.IdentityMatrix) w.Write(f);
            foreach (var v in ch0) w.Write(v);
            foreach (var v in ch1) w.Write(v);
            w.Close();
        }

        // A well's RAW file with droplets every 50 samples; every fourth droplet is bright in channel 1.
        internal static void WriteRawWell(string path, int droplets, float[] matrix = null)
        {
            ushort[] data = PeakDataProcessorTests.Signal(droplets, d => d % 4 == 0);
            int n = data.Length / 2;
            var ch0 = new ushort[n]; var ch1 = new ushort[n];
            Array.Copy(data, 0, ch0, 0, n);
            Array.Copy(data, n, ch1, 0, n);
            WriteRaw(path, ch0, ch1, 100000, matrix);
        }

        // The plate setup a run leaves in its folder: the given wells hold sample S1, absolute quantification, Ch1 unknown.
        internal static bool WriteRunSetup(string qlp, params string[] wells)
        {
            var setup = new ArrayList();
            for (int i = 0; i < 96; i++) setup.Add(new Well(Well.ConvertToString(i)));
            foreach (string name in wells)
            {
                var w = (Well)setup[Well.ConvertToInt(name)];
                w.SampleName = "S1"; w.ExperimentType = "Absolute Quantification"; w.AssayType[0] = Well.Type_Unknown;
            }
            var writer = new ProcessedWriter(qlp, "Ch1,Ch2", true);
            bool written = writer.WriteSetupData(setup);
            writer.Close();
            return written;
        }

        // Runs ZenraBex.exe (beside the tests) with the given arguments, as a user would from a shell.
        internal static string RunProgram(params string[] args)
        {
            var start = new ProcessStartInfo("mono", "--debug ZenraBex.exe " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                if (!process.WaitForExit(120000)) process.Kill();
                return output.Result + error.Result;
            }
        }
    }
}
