/*
 * Drives a whole plate run against the simulator. The RAW wells are written where the simulator
 * reads them, and the simulator's DeviceIoControl is handed to the interceptor. One routine per
 * well is then rewritten, loaded and started, and the test polls until the engine is idle before
 * checking the detector count and the written RAW file. The interceptor is installed before the
 * engine is created and uninstalled after it is disposed.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using DravaRel;
using Xunit;

namespace ZenraBex.Tests
{
    // A two-well plate: RunRoutine loads the config and a main-well routine per well into the engine, which moves to the
    // well, reads its droplet data from the program's simulator through DeviceIoControl and writes the well's RAW .qlb.
    public class RunTests
    {
        [Fact]
        public void TwoWellPlateRunsAgainstTheSimulator()
        {
            string data = @"C:\DrariRel\Data", run = @"C:\DrariRel\RunTestPlate";
            Directory.CreateDirectory(data); Directory.CreateDirectory(run);
            int[] droplets = { 120, 200 };
            // Writes RunTest_A01 with 120 droplets and RunTest_A02 with 200; D2 pads the well
            // number to two digits.
            for (int w = 0; w < 2; w++) TestData.WriteRawWell(Path.Combine(data, $"RunTest_A{w + 1:D2}_RAW.qlb"), droplets[w]);
            var sim = new DeviceIoControlProxy.DeviceIoControlDelegate(new DeviceIoControlProxy().DeviceIoControl);
            var interceptor = new DropletReaderInterceptor();
            interceptor.InstallInProcLogAndSim(Marshal.GetFunctionPointerForDelegate(sim), IntPtr.Zero, IntPtr.Zero);
            string config = Path.Combine(run, "DravaRel.ini"), routine = Path.Combine(run, "MainWell.qtl");
            File.WriteAllText(config, "<DravaRel><HardwareModule Name='Beta Control Board' Type='Gener8 Beta Box2 Control Board'/><LogicalModule Name='Detector' Type='Gener8 Beta Box2 Detector'/></DravaRel>");
            using (var rr = new RunRoutine(config))
            {
                Assert.Equal((int)RunRoutine.StatusCodes.EngineIsIdle, rr.Initialize());
                Assert.Equal(0, rr.LoadConfig());
                // Looked up by the name and type given in the config above; the cast throws if the
                // module is of another class.
                var detector = (ManagedLogicalModule_DefaultQuantitationProcessing)rr.Engine.GetLogicalModuleByNameAndType("Detector", "Gener8 Beta Box2 Detector");
                Assert.NotNull(detector);
                for (int w = 0; w < 2; w++)
                {
                    string raw = Path.Combine(run, $"Plate_A{w + 1:D2}_RAW.qlb");
                    File.WriteAllText(routine, $"<Routine Name='MainWell'><Variable Name='Well' Value='{w + 1}'/><Variable Name='Raw' Value='{raw}'/>" +
                        "<Step Type='MoveToWell'/><Step Type='Acquire' Module='Detector' RawFile='Raw'/></Routine>");
                    // Cleared before each well so the count checked below holds only this well's
                    // droplets.
                    detector.ResetAllData();
                    Assert.Equal(0, rr.LoadRoutine(routine));
                    Assert.Equal(0, rr.Start());
                    while (rr.EngineStatus() != (int)RunRoutine.StatusCodes.EngineIsIdle) Thread.Sleep(20);
                    // Expects 120 events for the first well and 200 for the second.
                    Assert.Equal(droplets[w], detector.GetProcessedDataNbEvents());
                    // The RAW file the run wrote must hold as many values as the simulator's
                    // source file.
                    using (var replayed = new QLBFileAccess(Path.Combine(data, $"RunTest_A{w + 1:D2}_RAW.qlb")))
                    using (var written = new QLBFileAccess(raw))
                        Assert.Equal(replayed.FileContent.RawData_Entry.ValueCount, written.FileContent.RawData_Entry.ValueCount);
                }
            }
            interceptor.Uninstall();
        }
    }
}
