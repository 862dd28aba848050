using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using QLShared;

namespace ZenraBex
{
    /// <summary>
    /// Drawing surface laid exactly over a chart's plot area (canvas pixel (0,0) is the plot
    /// corner). In a drawing mode of ManualClusteringCtrl the user draws a lasso, polygon or
    /// ellipse; the droplets of the selected wells that fall inside it get the chosen droplet type
    /// as their cluster call (high nibble), those outside keep theirs, and the change is one undo
    /// step of the tool kit. It also builds the per-cluster density maps of the selected wells.
    /// </summary>
    public class DrawObjectCanvas : UserControl
    {
        // Display modes shared by all charts.
        public static bool IsReactionMap = true;
        public static bool IsThreshold = false;
        public static bool IsManual = false;
        public static bool IsMultiWell = false;
        public static int displayMode = 1;

        public DrawObjectCtrl drawObjectCtrl;
        public Control controlBackGroundImage;
        public Bitmap offScreenBmp, offScreenBackBmp, drawObjectBmp, autoClusterBmp, manualClusterBmp;
        public double xMinValueToPixelPosition, xMaxValueToPixelPosition, yMinValueToPixelPosition, yMaxValueToPixelPosition;
        public bool MouseSx;

        // Designer settings of the drawing surface.
        public bool A4 { get; set; }
        public int dx { get; set; }
        public int dy { get; set; }
        public int gridSize { get; set; }
        public float Zoom { get; set; } = 1F;
        public bool ShowDebug { get; set; }
        public CompositingQuality CompositingQuality { get; set; }
        public InterpolationMode InterpolationMode { get; set; }
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.AntiAlias;
        public TextRenderingHint TextRenderingHint { get; set; }

        private readonly List<PointF> points = new List<PointF>();
        private bool drawing;
        private PointF cursor;

        public DrawObjectCanvas()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            MouseDown += UserControl1_MouseDown;
            MouseMove += UserControl1_MouseMove;
            MouseUp += UserControl1_MouseUp;
        }

        /// <summary>
        /// displayMode packs the four modes (bit 0 reaction map, 1 threshold, 2 manual, 3 multi
        /// well); without a reaction map there are no manual cluster maps to show.
        /// </summary>
        public static void SetCorrectDrawObjectCanvasModes()
        {
            if (!IsReactionMap) IsManual = false;
            displayMode = (IsReactionMap ? 1 : 0) | (IsThreshold ? 2 : 0) | (IsManual ? 4 : 0) | (IsMultiWell ? 8 : 0);
        }

        /// <summary>Drops the shape being drawn and clears the drawn-shapes bitmap.</summary>
        public void removeAllObects()
        {
            points.Clear();
            drawing = false;
            if (drawObjectBmp != null) using (Graphics g = Graphics.FromImage(drawObjectBmp)) g.Clear(Color.Transparent);
            Invalidate();
        }

        /// <summary>Clears the shapes and the captured background and cluster bitmaps.</summary>
        public void ResetCanvas()
        {
            removeAllObects();
            offScreenBmp = offScreenBackBmp = autoClusterBmp = manualClusterBmp = drawObjectBmp = null;
            BackgroundImage = null;
        }

        // Events forwarded by the chart are placed by the pointer, the same point as their translated position.
        private PointF Position(object sender, MouseEventArgs e)
        {
            return sender == this ? new PointF(e.X, e.Y) : (PointF)PointToClient(Control.MousePosition);
        }

        public void UserControl1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
                return;
            PointF p = Position(sender, e);
            Capture = true;
            MouseSx = true;
            cursor = p;
            if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.Polygon && drawing)
            {
                // A double click, or a click on the first corner, closes the polygon.
                PointF first = points[0];
                if (e.Clicks > 1 || (points.Count > 2 && Math.Abs(p.X - first.X) < 6 && Math.Abs(p.Y - first.Y) < 6)) { Finish(); return; }
                points.Add(p);
            }
            else
            {
                points.Clear();
                points.Add(p);
                drawing = true;
            }
            Invalidate();
        }

        public void UserControl1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!drawing) return;
            cursor = Position(sender, e);
            if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.Lasso && (Control.MouseButtons & MouseButtons.Left) != 0)
                points.Add(cursor);
            Invalidate();
        }

        public void UserControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!drawing) return;
            cursor = Position(sender, e);
            MouseSx = false;
            // Polygon corners are clicked one by one on the visible canvas, so it lets go here.
            if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.Polygon) Capture = false;
            else
            {
                if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.Lasso) points.Add(cursor);
                Finish();
            }
        }

        /// <summary>The shape drawn so far, closed, in canvas pixels.</summary>
        public GraphicsPath CurrentRegion()
        {
            GraphicsPath path = new GraphicsPath();
            if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.Ellipse)
                path.AddEllipse(RectangleF.FromLTRB(Math.Min(points[0].X, cursor.X), Math.Min(points[0].Y, cursor.Y), Math.Max(points[0].X, cursor.X), Math.Max(points[0].Y, cursor.Y)));
            else if (points.Count > 2)
                path.AddPolygon(points.ToArray());
            return path;
        }

        // Applies the finished shape. The overlay is hidden first, as the charts do after a
        // release, so the redrawn chart is the visible surface again.
        private void Finish()
        {
            drawing = false;
            Capture = false;
            using (GraphicsPath region = CurrentRegion())
            {
                points.Clear();
                if (drawObjectCtrl != null) drawObjectCtrl.Visible = Visible = false;
                if (region.PointCount > 0) AssignRegionToSelectedWells(region, ManualClusteringCtrl.currentDropletTypeBeingUsed);
            }
        }

        /// <summary>
        /// The chart channel this canvas draws over: 0 or 1 for a one-channel amplitude chart,
        /// -1 for the two-channel chart.
        /// </summary>
        public int Channel
        {
            get
            {
                if (drawObjectCtrl == null || drawObjectCtrl._chartType == MainForm.ChartType.FAM_VERSUS_VIC) return -1;
                QSAnalyzeCharts f = MainForm.QSMainForm.QSAnalyzeChartsForm1;
                if (drawObjectCtrl == f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl || drawObjectCtrl == f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl) return 1;
                return 0;
            }
        }

        /// <summary>
        /// Canvas pixel of a chart value (x across, y up), through the chart's own axes.
        /// </summary>
        public PointF ValueToCanvasPixel(double x, double y)
        {
            if (drawObjectCtrl.qsZedChart != null)
            {
                PointF p = drawObjectCtrl.qsZedChart.GraphPane.GeneralTransform(x, y, ZedGraph.CoordType.AxisXYScale);
                return new PointF(p.X - drawObjectCtrl.Left - Left, p.Y - drawObjectCtrl.Top - Top);
            }
            var area = drawObjectCtrl.chart.ChartAreas["Default"];
            return new PointF((float)(area.AxisX.ValueToPixelPosition(x) - drawObjectCtrl.Left - Left), (float)(area.AxisY.ValueToPixelPosition(y) - drawObjectCtrl.Top - Top));
        }

        /// <summary>
        /// Gives the droplets of the selected wells inside region the droplet type as manual
        /// cluster call, as one undo step, and redraws the charts.
        /// </summary>
        public void AssignRegionToSelectedWells(GraphicsPath region, ManualClusteringCtrl.DropletType type)
        {
            MainForm m = MainForm.QSMainForm;
            if (type == ManualClusteringCtrl.DropletType.None || !m.m_p21CFR11FunctionalityMgr.CanUserEditManualOrAutoAnalysis()) return;
            List<Well> wells = new List<Well>();
            foreach (QSMiniWellInfoCtrl qs in m.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList)
                if (m.AnalyzedPeakDataSet[Well.ConvertToInt(qs.w.FixedLabel)] != null) wells.Add(qs.w);
            if (wells.Count == 0) return;
            m.manualClusteringCtrl0.SaveUndoState(m.AnalyzedEventClusterCallsSet, wells);
            // On a one-channel chart x is the running number of the gated droplets of the
            // selected wells, starting at 1, as the chart plots them.
            int channel = Channel, x = 0, changed = 0;
            foreach (Well w in wells)
            {
                int i = Well.ConvertToInt(w.FixedLabel);
                uint[][] flags = m.AnalyzedEventGatingFlagsSet[i];
                changed += AssignCluster(m.AnalyzedPeakDataSet[i], ref m.AnalyzedEventClusterCallsSet[i], region, channel, type,
                    (k, ev) => channel < 0 ? ValueToCanvasPixel(ev.Amplitude1, ev.Amplitude0)
                        : InGates(flags, k) ? ValueToCanvasPixel(++x, channel == 0 ? ev.Amplitude0 : ev.Amplitude1) : new PointF(float.NaN, float.NaN));
                w.UseClusterAlgorithm[0] = w.UseClusterAlgorithm[1] = true;
                w.UseManualSetting[0] = w.UseManualSetting[1] = true;
            }
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                m.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Manual clustering: {0} droplets assigned to {1}.", changed, type));
            IsManual = true;
            ManualClusteringCtrl.RefreshChartsAfterClusterChange();
        }

        /// <summary>
        /// Sets the manual cluster call (high nibble) of every event whose pixel lies in region;
        /// on a one-channel chart only that channel's sign changes. The auto call (low nibble) and
        /// events outside the region are left as they are. Returns the number of events changed.
        /// </summary>
        public static int AssignCluster(ManagedQLEvent[] events, ref byte[] clusterCalls, GraphicsPath region, int channel,
            ManualClusteringCtrl.DropletType type, Func<int, ManagedQLEvent, PointF> toPixel)
        {
            if (!EventClusterCalls.IsValid(clusterCalls, events.Length)) Array.Resize(ref clusterCalls, events.Length);
            int changed = 0;
            for (int k = 0; k < events.Length; k++)
            {
                if (!region.IsVisible(toPixel(k, events[k]))) continue;
                int code = (int)type;
                if (channel >= 0)
                {
                    int old = clusterCalls[k] >> 4;
                    bool pos0 = old == 2 || old == 3, pos1 = old == 3 || old == 4;
                    bool pos = channel == 0 ? (code == 2 || code == 3) : (code == 3 || code == 4);
                    if (channel == 0) pos0 = pos; else pos1 = pos;
                    code = pos0 ? (pos1 ? 3 : 2) : (pos1 ? 4 : 1);
                }
                byte call = (byte)((code << 4) | (clusterCalls[k] & 0xF));
                if (call != clusterCalls[k]) changed++;
                clusterCalls[k] = call;
            }
            return changed;
        }

        /// <summary>
        /// One-channel maps of a 1-D chart control: droplet density on the chart-sized grid of the negative,
        /// positive and unassigned droplets of the selected wells, auto calls and manual calls.
        /// counts: 0..2 auto unassigned/negative/positive, 3..5 the same for manual calls, 6 all.
        /// </summary>
        public void CreateClusterIntensityMaps(QSAmplitudeZedChartCtrl ctrl, int channel, Bitmap back, Bitmap draw, Bitmap auto, Bitmap manual, ref int[] counts)
        {
            CreateMaps(ctrl.chartAmplitude.Size, channel, ref counts);
        }

        public void CreateClusterIntensityMaps(QSAmplitudeChartCtrl ctrl, int channel, Bitmap back, Bitmap draw, Bitmap auto, Bitmap manual, ref int[] counts)
        {
            CreateMaps(ctrl.chartAmplitude.Size, channel, ref counts);
        }

        /// <summary>
        /// Two-channel maps of the FAM vs VIC chart, one per cluster for auto and manual calls.
        /// counts: 0..4 auto unassigned/NegNeg/PosNeg/PosPos/NegPos, 5..9 manual, 10 all.
        /// </summary>
        public void CreateClusterIntensityMaps(Bitmap back, Bitmap draw, Bitmap auto, Bitmap manual, ref int[] counts)
        {
            CreateMaps(drawObjectCtrl.qsZedChart != null ? drawObjectCtrl.qsZedChart.Size : drawObjectCtrl.chart.Size, -1, ref counts);
        }

        private static readonly Color[] ClusterColors = { Color.Gray, Color.Black, Color.Blue, Color.Orange, Color.Green };

        private void CreateMaps(Size chartSize, int channel, ref int[] counts)
        {
            MainForm m = MainForm.QSMainForm;
            int W = chartSize.Width, H = chartSize.Height;
            int[][,] maps = new int[Enum.GetValues(typeof(MainForm.AnalyzeSeriesType)).Length][,];
            MainForm.AnalyzeSeriesType[] autoTypes, manualTypes;
            if (channel < 0)
            {
                autoTypes = new[] { MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS };
                manualTypes = new[] { MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED_NEW, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG_NEW, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG_NEW, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS_NEW, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS_NEW };
            }
            else
            {
                autoTypes = new[] { MainForm.AnalyzeSeriesType.FAM_UNASSIGNED, MainForm.AnalyzeSeriesType.FAM_NEG, MainForm.AnalyzeSeriesType.FAM_POS };
                manualTypes = new[] { MainForm.AnalyzeSeriesType.FAM_UNASSIGNED_NEW, MainForm.AnalyzeSeriesType.FAM_NEG_NEW, MainForm.AnalyzeSeriesType.FAM_POS_NEW };
            }
            for (int k = 0; k < maps.Length; k++) if (maps[k] == null) maps[k] = new int[W + 2, H + 2];
            int n = autoTypes.Length;
            if (counts == null || counts.Length < 2 * n + 1) counts = new int[2 * n + 1];
            Array.Clear(counts, 0, counts.Length);

            Size size = Size.Width > 0 && Size.Height > 0 ? Size : new Size(1, 1);
            autoClusterBmp = new Bitmap(size.Width, size.Height);
            manualClusterBmp = new Bitmap(size.Width, size.Height);
            if (drawObjectBmp == null || drawObjectBmp.Size != size) drawObjectBmp = new Bitmap(size.Width, size.Height);
            double[] range = drawObjectCtrl.qsZedChart != null
                ? new[] { drawObjectCtrl.qsZedChart.GraphPane.XAxis.Scale.Min, drawObjectCtrl.qsZedChart.GraphPane.XAxis.Scale.Max, drawObjectCtrl.qsZedChart.GraphPane.YAxis.Scale.Min, drawObjectCtrl.qsZedChart.GraphPane.YAxis.Scale.Max }
                : new[] { drawObjectCtrl.chart.ChartAreas["Default"].AxisX.Minimum, drawObjectCtrl.chart.ChartAreas["Default"].AxisX.Maximum, drawObjectCtrl.chart.ChartAreas["Default"].AxisY.Minimum, drawObjectCtrl.chart.ChartAreas["Default"].AxisY.Maximum };
            int running = 0;
            foreach (QSMiniWellInfoCtrl qs in m.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList)
            {
                int wi = Well.ConvertToInt(qs.w.FixedLabel);
                ManagedQLEvent[] events = m.AnalyzedPeakDataSet[wi];
                if (events == null) continue;
                byte[] calls = m.AnalyzedEventClusterCallsSet[wi];
                uint[][] flags = m.AnalyzedEventGatingFlagsSet[wi];
                for (int k = 0; k < events.Length; k++)
                {
                    if (!InGates(flags, k)) continue;
                    byte call = calls != null && k < calls.Length ? calls[k] : (byte)0;
                    int autoIdx = Slot(call & 0xF, channel), manIdx = Slot(call >> 4, channel);
                    double x = channel < 0 ? events[k].Amplitude1 : ++running, y = channel < 0 ? events[k].Amplitude0 : channel == 0 ? events[k].Amplitude0 : events[k].Amplitude1;
                    PointF p = ValueToCanvasPixel(x, y);
                    counts[autoIdx]++; counts[n + manIdx]++; counts[2 * n]++;
                    // Bins as the chart's intensity maps use them: W + 1 intervals across the
                    // axis range, each at least one unit wide.
                    int bx = (int)((x - range[0]) / Math.Max(1, (range[1] - range[0]) / (W + 1))), by = (int)((y - range[2]) / Math.Max(1, (range[3] - range[2]) / (H + 1)));
                    if (bx < 0 || by < 0 || bx > W + 1 || by > H + 1) continue;
                    maps[(int)autoTypes[autoIdx]][bx, by]++;
                    maps[(int)manualTypes[manIdx]][bx, by]++;
                    if (p.X >= 0 && p.Y >= 0 && p.X < size.Width && p.Y < size.Height)
                    {
                        autoClusterBmp.SetPixel((int)p.X, (int)p.Y, ClusterColors[channel < 0 ? autoIdx : autoIdx * 2]);
                        manualClusterBmp.SetPixel((int)p.X, (int)p.Y, ClusterColors[channel < 0 ? manIdx : manIdx * 2]);
                    }
                }
            }
            // The highest bin count of the auto and of the manual maps, in the slots the charts read them from.
            int[] max = new int[12];
            foreach (var t in autoTypes) foreach (int v in maps[(int)t]) max[(int)MainForm.HistoSeriesType.HIST_TYPES] = Math.Max(max[(int)MainForm.HistoSeriesType.HIST_TYPES], v);
            foreach (var t in manualTypes) foreach (int v in maps[(int)t]) max[(int)MainForm.HistoSeriesType.HIST_TYPES_NEW] = Math.Max(max[(int)MainForm.HistoSeriesType.HIST_TYPES_NEW], v);
            if (channel < 0) { QSAnalyzeCharts.IntensityMaps = maps; QSAnalyzeCharts.maxIntensityLevels = max; }
            else
            {
                if (QSAnalyzeCharts.OneChannelIntensityMaps == null) QSAnalyzeCharts.OneChannelIntensityMaps = new int[2][][,];
                QSAnalyzeCharts.OneChannelIntensityMaps[channel] = maps;
                if (QSAnalyzeCharts.maxOneChannelIntensityLevels == null) QSAnalyzeCharts.maxOneChannelIntensityLevels = new int[2][];
                QSAnalyzeCharts.maxOneChannelIntensityLevels[channel] = max;
            }
        }

        // A droplet is charted when it lies inside both gates, as the charts test it.
        private static bool InGates(uint[][] flags, int k)
        {
            return flags == null || (flags[(int)MainForm.EventFlagColumn.EF_WIDTH_GATE][k] == (uint)MainForm.EventFlagBitPatterns.IN_WIDTH_GATE
                && flags[(int)MainForm.EventFlagColumn.EF_HEIGHT_GATE][k] == (uint)MainForm.EventFlagBitPatterns.IN_HEIGHT_GATE);
        }

        // Map slot of a cluster code: the 2-D code itself (0 unassigned .. 4 NegPos), or for one
        // channel 0 unassigned, 1 negative, 2 positive.
        private static int Slot(int code, int channel)
        {
            if (code < 1 || code > 4) return 0;
            if (channel < 0) return code;
            bool pos = channel == 0 ? (code == 2 || code == 3) : (code == 3 || code == 4);
            return pos ? 2 : 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode;
            if (offScreenBmp != null) g.DrawImage(offScreenBmp, 0, 0);
            if (drawObjectBmp != null) g.DrawImage(drawObjectBmp, 0, 0);
            if (!drawing || points.Count == 0) return;
            using (Pen pen = new Pen(Color.Black, 1.5f) { DashStyle = DashStyle.Dash })
            {
                if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.Ellipse)
                    using (GraphicsPath path = CurrentRegion()) g.DrawPath(pen, path);
                else
                {
                    List<PointF> line = new List<PointF>(points) { cursor };
                    if (line.Count > 1) g.DrawLines(pen, line.ToArray());
                }
            }
        }
    }
}
