using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using QLShared;
using Xunit;

namespace ZenraBex.Tests
{
    // Manual clustering on the 2-D (channel 1 vs channel 0) chart: a region drawn on the chart's canvas gives the droplets
    // inside it the chosen cluster as their manual call, those outside keep theirs, and the tool kit's undo restores them.
    public class ManualClusteringTests
    {
        [Fact]
        public void LassoAssignsClusterInsideOnlyAndUndoRestores()
        {
            var chart2D = new QSFAMvsVICChartCtrl { Size = new Size(700, 600) };
            var area = chart2D.chartFAMvsVIC.ChartAreas["Default"];
            area.AxisX.Minimum = area.AxisY.Minimum = 0;
            area.AxisX.Maximum = area.AxisY.Maximum = 10000;
            DrawObjectCanvas canvas = chart2D.drawObjectCtrl.drawObjectCanvas;

            // A grid of droplets over the plot; every auto call (low nibble) is NegNeg, no manual call yet.
            var events = new List<ManagedQLEvent>();
            for (int a0 = 500; a0 < 10000; a0 += 1000)
                for (int a1 = 500; a1 < 10000; a1 += 1000)
                    events.Add(new ManagedQLEvent { Amplitude0 = a0, Amplitude1 = a1 });
            var well = new Well("A01");
            int wi = Well.ConvertToInt(well.FixedLabel);
            var wells = new Well[96];
            wells[wi] = well;
            byte[][] calls = new byte[96][];
            calls[wi] = new byte[events.Count];
            for (int k = 0; k < events.Count; k++) calls[wi][k] = 1;
            byte[] before = (byte[])calls[wi].Clone();

            // The user clicks a polygon around channel 0 above 6000 and channel 1 below 4000, as on the chart.
            var mode = ManualClusteringCtrl.currentSelectionMode;
            ManualClusteringCtrl.currentSelectionMode = ManualClusteringCtrl.ClusteringSelectionMode.Polygon;
            foreach (var corner in new[] { new PointF(0, 6000), new PointF(4000, 6000), new PointF(4000, 10000), new PointF(0, 10000) })
            {
                PointF p = canvas.ValueToCanvasPixel(corner.X, corner.Y);
                canvas.UserControl1_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0));
            }
            GraphicsPath lasso = canvas.CurrentRegion();
            ManualClusteringCtrl.currentSelectionMode = mode;
            Assert.Equal(MainForm.ChartType.FAM_VERSUS_VIC, chart2D.drawObjectCtrl._chartType);

            // As DrawObjectCanvas.AssignRegionToSelectedWells does it for the 2-D chart.
            var kit = new ManualClusteringCtrl();
            kit.SaveUndoState(calls, new List<Well> { well });
            int changed = DrawObjectCanvas.AssignCluster(events.ToArray(), ref calls[wi], lasso, canvas.Channel, ManualClusteringCtrl.DropletType.PosNeg,
                (k, ev) => canvas.ValueToCanvasPixel(ev.Amplitude1, ev.Amplitude0));
            int inside = 0;
            for (int k = 0; k < events.Count; k++)
            {
                bool inLasso = events[k].Amplitude0 > 6000 && events[k].Amplitude1 < 4000;
                if (inLasso) inside++;
                Assert.Equal(inLasso ? 0x21 : 0x01, calls[wi][k]);
            }
            Assert.Equal(16, inside);
            Assert.Equal(inside, changed);

            Assert.True(kit.UndoClusterCalls(calls, wells));
            Assert.Equal(before, calls[wi]);
            Assert.False(kit.UndoClusterCalls(calls, wells));
        }
    }
}
