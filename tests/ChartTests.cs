using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using QLShared;
using Xunit;

namespace ZenraBex.Tests
{
    // A chart control of the program built on MS Chart: the run tab's chart loads the current well's droplets, places them
    // on its axes' scale, and its image (saved as the copy button saves it) shows them where the axes put them.
    public class ChartTests
    {
        [Fact]
        public void RunChartPlacesTwoWellsOfDropletsOnItsAxesAndInItsImage()
        {
            // The main window's state that LoadChartData reads: the droplets of each well and the well being run.
            var main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(main);
            main.PeakDataSet = new ManagedQLEvent[96][];
            var ctrl = new QSRunChartCtrl(main, new Panel { Size = new Size(1000, 700) });
            QSChart chart = ctrl.chartFAM;
            foreach (var well in new[] { new { Label = "A01", Low = 2000f, High = 9000f }, new { Label = "B01", Low = 15000f, High = 30000f } })
            {
                var events = new ManagedQLEvent[40];
                for (int k = 0; k < events.Length; k++) events[k] = new ManagedQLEvent { Amplitude0 = k % 4 == 0 ? well.High : well.Low, Amplitude1 = 3000 };
                main.currentWellCtrl = new QSWellInfoCtrl(well.Label);
                main.currentWellCtrl.w.Threshold[0] = (well.Low + well.High) / 2;
                main.PeakDataSet[Well.ConvertToInt(well.Label)] = events;
                ctrl.LoadChartData();

                var area = chart.ChartAreas["Default"];
                Assert.Equal(events.Length, chart.Series["Series"].Points.Count);
                Assert.True(area.AxisY.Minimum <= well.Low && area.AxisY.Maximum >= well.High && area.AxisY.Maximum < 2 * well.High);
                Assert.True(area.AxisX.Minimum <= 1 && area.AxisX.Maximum >= events.Length);
                var ms = new MemoryStream();
                chart.SaveImage(ms, ImageFormat.Png);
                var image = new Bitmap(ms);
                Assert.Equal(chart.ClientSize, image.Size);
                Func<double, double, bool> drawnAt = (x, y) => SeriesColourNear(image, area.AxisX.ValueToPixelPosition(x), area.AxisY.ValueToPixelPosition(y));
                for (int k = 0; k < events.Length; k++)
                {
                    Assert.True(drawnAt(k + 1, events[k].Amplitude0), $"{well.Label} droplet {k + 1} not drawn");
                    Assert.False(drawnAt(k + 1, k % 4 == 0 ? well.Low : well.High), $"{well.Label}: a droplet drawn where there is none at {k + 1}");
                }
            }
        }

        // The series colour (blue) within two pixels of the given pixel.
        private static bool SeriesColourNear(Bitmap image, double px, double py)
        {
            for (int x = (int)Math.Round(px) - 2; x <= (int)Math.Round(px) + 2; x++)
                for (int y = (int)Math.Round(py) - 2; y <= (int)Math.Round(py) + 2; y++)
                {
                    if (x < 0 || y < 0 || x >= image.Width || y >= image.Height) continue;
                    Color c = image.GetPixel(x, y);
                    if (c.B > 150 && c.R < 100 && c.G < 100) return true;
                }
            return false;
        }
    }
}
