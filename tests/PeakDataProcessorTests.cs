/*
 * Builds synthetic two-channel droplet signal, runs event detection on it, and passes the events
 * to PeakDataProcessor.Process, which fills the well's positive and negative counts. The counting
 * test traces signal through to counts, the second checks that processing keeps a hand-set
 * threshold, and the third calls ColorCalibration.ConvertToPolar directly on three events with
 * chosen gating flags.
 */
using System;
using System.Collections;
using Xunit;

namespace ZenraBex.Tests
{
    // Raw droplet signal becomes droplet events (the engine's event detection behind ManagedQLEventDetection),
    // and PeakDataProcessor turns the events into the well's positive and negative droplet counts.
    public class PeakDataProcessorTests
    {
        // Two channels stored one after the other; a droplet every 50 samples, channel 1 bright in the positives.
        internal static ushort[] Signal(int droplets, Func<int, bool> positive)
        {
            // Each channel holds n samples: 50 per droplet plus 100 spare. For 400 droplets n is
            // 20100 and the last peak centres at 20010, so its tail ends well inside the block.
            int n = droplets * 50 + 100;
            var data = new ushort[2 * n];
            // Both channels start from a flat baseline of 200, and the pulses are added on top of
            // it.
            for (int i = 0; i < n; i++) { data[i] = 200; data[n + i] = 200; }
            for (int d = 0; d < droplets; d++)
                for (int k = -10; k <= 10; k++)
                {
                    // Droplet d centres at sample 60 + 50d and spans 21 samples, so neighbouring
                    // droplets never overlap.
                    int i = 60 + d * 50 + k;
                    double shape = Math.Exp(-k * k / 18.0);
                    // The first block, read back as Amplitude0, peaks near 9200 for positives and
                    // 2700 otherwise, so a cut at 5000 separates them; the second block peaks near
                    // 3200 for every droplet.
                    data[i] += (ushort)((positive(d) ? 9000 : 2500) * shape);
                    data[n + i] += (ushort)(3000 * shape);
                }
            return data;
        }

        [Fact]
        public void KnownDropletsAreFoundAndCounted()
        {
            int droplets = 400;
            // Every fourth droplet is positive, which gives 100 of the 400.
            Func<int, bool> positive = d => d % 4 == 0;
            ushort[] data = Signal(droplets, positive);
            var detection = new DravaRel.ManagedQLEventDetection(2);
            uint found = 0;
            // The count passed is samples per channel, not the array length.
            Assert.Equal(0, detection.DetectEvents(data, (uint)(data.Length / 2), ref found));
            Assert.Equal(0, detection.DetectEvents(null, 0, ref found));
            QLShared.ManagedQLEvent[] events = detection.GetEvents();
            // Detection must find exactly one event per droplet, in signal order, so event d can
            // be checked against droplet d.
            Assert.Equal(droplets, events.Length);
            for (int d = 0; d < droplets; d++)
                Assert.Equal(positive(d), events[d].Amplitude0 > 5000);

            var w = new Well("A01");
            var trees = new SPDecisionTree[96];
            // One tree per well of the 96-well plate, all built alike.
            for (int i = 0; i < 96; i++) trees[i] = new SPDecisionTree(default(SPMode), null, null, 2u, null, null, null);
            uint[][] flags = new uint[2][];
            byte[] calls = null;
            PeakDataProcessor.Process(events, ref flags, ref calls, w, new ArrayList { w },
                new ColorCompensationMatrix(DyeSet.FamVic, ColorCompensationMatrix.IdentityMatrix), trees, 0x8000000Fu, 0x8000000Fu);
            // 400 / 4 = 100 positives and 300 negatives on the first channel.
            Assert.Equal(droplets / 4, w.Positives[0]);
            Assert.Equal(droplets - droplets / 4, w.Negatives[0]);
        }

        // A threshold the user set by hand stays the well's manual threshold when the well is processed again.
        [Fact]
        public void AManualThresholdIsKeptThroughProcessing()
        {
            ushort[] data = Signal(40, d => d % 4 == 0);
            var detection = new DravaRel.ManagedQLEventDetection(2);
            uint found = 0;
            Assert.Equal(0, detection.DetectEvents(data, (uint)(data.Length / 2), ref found));
            var w = new Well("A01");
            // Single-well and manual mode are both switched on for channel 0 before processing.
            w.UseSingleWell[0] = w.UseManualSetting[0] = true;
            w.ManualThreshold[0] = 2000f;
            var trees = new SPDecisionTree[96];
            for (int i = 0; i < 96; i++) trees[i] = new SPDecisionTree(default(SPMode), null, null, 2u, null, null, null);
            uint[][] flags = new uint[2][];
            byte[] calls = null;
            PeakDataProcessor.Process(detection.GetEvents(), ref flags, ref calls, w, new ArrayList { w },
                new ColorCompensationMatrix(DyeSet.FamVic, ColorCompensationMatrix.IdentityMatrix), trees, 0x8000000Fu, 0x8000000Fu);
            Assert.Equal(2000f, w.ManualThreshold[0]);
        }

        // Colour calibration clusters only droplets that the gating passed on both channels.
        [Fact]
        public void CalibrationLeavesOutADropletGatedOnEitherChannel()
        {
            var events = new QLShared.ManagedQLEvent[3];
            for (int i = 0; i < 3; i++) { events[i].Amplitude0 = 1000 * (i + 1); events[i].Amplitude1 = 500; }
            // Event 0 is flagged on the first channel and event 1 on the second, so only event 2,
            // with amplitude 3000, is passed on.
            var kept = ColorCalibration.ConvertToPolar(events, new[] { new uint[] { 1, 0, 0 }, new uint[] { 0, 4, 0 } });
            Assert.Equal(3000f, Assert.Single(kept).Item1.Amplitude0);
        }
    }
}
