// Stands in for MS Chart (System.Windows.Forms.DataVisualization.Charting), written from its callers in ZenraBex:
// the Chart control. It lays out titles, legend and chart areas, paints the series plainly with System.Drawing,
// moves cursors and zooms on user selection, shows point tooltips, saves images and prints.
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.RoyalBlue, Color.DarkOrange, Color.Firebrick, Color.SeaGreen, Color.MediumPurple, Color.SaddleBrown, Color.Gray, Color.Teal, Color.Goldenrod, Color.SteelBlue };
        readonly Dictionary<Title, RectangleF> titleRects = new Dictionary<Title, RectangleF>();
        RectangleF legendRect;
        Legend legend;
        ChartArea dragArea;
        readonly ToolTip tip = new ToolTip();
        string tipText;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this); Series = new SeriesCollection(this);
            Legends = new LegendCollection(this); Titles = new TitleCollection(this);
            DataManipulator = new DataManipulator(this); Printing = new PrintingManager(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
        }
        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public LegendCollection Legends { get; }
        public TitleCollection Titles { get; }
        public DataManipulator DataManipulator { get; }
        public PrintingManager Printing { get; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public Color BorderlineColor { get; set; } = Color.Black;
        public int BorderlineWidth { get; set; } = 1;
        public ChartDashStyle BorderlineDashStyle { get; set; }
        /// <summary>
        /// BackSecondaryColor and BackGradientStyle are kept but never painted here, since the
        /// background is filled with BackColor alone; MS Chart blends BackColor into
        /// BackSecondaryColor by the gradient style.
        /// </summary>
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;
        /// <summary>Raised for clicks on an axis scroll bar button (no scroll bars are drawn by this stand-in).</summary>
        public event EventHandler<ScrollBarEventArgs> AxisScrollBarClicked;
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas the real Chart holds back layout
        /// and repainting between the two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        bool invalidated;
        internal void ChartChanged()
        {
            foreach (ChartArea a in ChartAreas) a.LaidOut = false;
            if (!invalidated && IsHandleCreated && !InvokeRequired) { invalidated = true; Invalidate(); }
        }

        internal static bool IsBar(Series s) { return s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.RangeColumn; }
        internal static int YCount(Series s) { return s.ChartType == SeriesChartType.RangeColumn ? 2 : s.ChartType == SeriesChartType.ErrorBar ? 3 : 1; }
        /// <summary>Smallest distance between two X positions of a series (1 for category series).</summary>
        internal static double Spacing(Series s, bool indexed)
        {
            if (indexed) return 1;
            var xs = s.Points.Select(p => p.XValue).Distinct().OrderBy(x => x).ToList();
            double d = double.MaxValue;
            for (int i = 1; i < xs.Count; i++) d = Math.Min(d, xs[i] - xs[i - 1]);
            return d == double.MaxValue ? 1 : d;
        }
        static Pen MakePen(Color c, float width, ChartDashStyle dash)
        {
            var pen = new Pen(c, Math.Max(1, width));
            // ChartDashStyle.Dot and DashDotDot fall through to a solid pen in this stub, whereas
            // MS Chart draws them dotted and dash-dot-dotted.
            if (dash == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
            else if (dash == ChartDashStyle.DashDot) pen.DashStyle = DashStyle.DashDot;
            return pen;
        }
        static float Clamp(double v) { return (float)Math.Max(-1e5, Math.Min(1e5, double.IsNaN(v) ? -1e5 : v)); }
        static Color Pick(params Color[] colors) { foreach (Color c in colors) if (!c.IsEmpty) return c; return Color.Black; }

        /// <summary>Works out the automatic axis ranges and where titles, legend, areas and plots go at the control's size.</summary>
        internal void DoLayout()
        {
            using (var bmp = new Bitmap(1, 1)) using (Graphics g = Graphics.FromImage(bmp)) Layout(g, ClientSize);
        }
        void Layout(Graphics g, Size size)
        {
            var full = new RectangleF(0, 0, size.Width, size.Height);
            RectangleF rest = full;
            titleRects.Clear();
            foreach (Title t in Titles)
            {
                if (!t.Visible || string.IsNullOrEmpty(t.Text)) continue;
                if (!t.Position.Auto) { titleRects[t] = t.Position.In(full); continue; }
                float h = g.MeasureString(t.Text, t.Font, Math.Max(1, size.Width)).Height + 4;
                titleRects[t] = new RectangleF(rest.X, rest.Y, rest.Width, h); rest.Y += h; rest.Height -= h;
            }
            legend = Legends.FirstOrDefault(l => l.Enabled && LegendSeries(l).Any());
            if (legend != null)
            {
                float w = LegendSeries(legend).Max(s => g.MeasureString(s.Name, legend.Font).Width) + 30;
                legendRect = new RectangleF(rest.Right - w, rest.Y + 4, w, LegendSeries(legend).Count() * (legend.Font.Height + 4) + 6);
                rest.Width -= w;
            }
            var autos = ChartAreas.Where(a => a.Visible && a.Position.Auto).ToList();
            foreach (ChartArea a in ChartAreas)
            {
                if (!a.Visible) continue;
                a.Scale();
                int k = autos.IndexOf(a);
                a.AreaRect = k < 0 ? a.Position.In(full) : new RectangleF(rest.X, rest.Y + rest.Height * k / autos.Count, rest.Width, rest.Height / autos.Count);
                RectangleF p = a.InnerPlotPosition.Auto ? AutoPlot(g, a) : a.InnerPlotPosition.In(a.AreaRect);
                a.PlotRect = new RectangleF(p.X, p.Y, Math.Max(1, p.Width), Math.Max(1, p.Height));
                a.LaidOut = true;
            }
        }
        IEnumerable<Series> LegendSeries(Legend l)
        {
            return Series.Where(s => s.Enabled && (s.Legend == l.Name || (string.IsNullOrEmpty(s.Legend) && Legends.IndexOf(l) == 0)));
        }
        
        /// <summary>Room an axis needs beside the plot: tick marks, its widest label and its title.</summary>
        float AxisSpace(Graphics g, Axis ax, List<Series> series)
        {
            float space = 6;
            if (ax.LabelStyle.Enabled)
            {
                float m = 0;
                foreach (double v in ax.Ticks(ax.LabelStyle.Interval, ax.LabelStyle.IntervalOffset))
                {
                    SizeF s = g.MeasureString(ax.LabelAt(v, series), ax.LabelStyle.Font);
                    double rad = ax.LabelStyle.Angle * Math.PI / 180;
                    float across = ax.IsX ? (float)(Math.Abs(Math.Sin(rad)) * s.Width + Math.Abs(Math.Cos(rad)) * s.Height) : s.Width;
                    m = Math.Max(m, across);
                }
                space += m;
            }
            if (!string.IsNullOrEmpty(ax.Title)) space += g.MeasureString(ax.Title, ax.TitleFont).Height + 2;
            return space;
        }
        RectangleF AutoPlot(Graphics g, ChartArea a)
        {
            var series = a.VisibleSeries.ToList();
            float left = 4, right = 4, top = 4, bottom = 4;
            foreach (Axis ax in a.Axes)
            {
                if (!ax.Shown(series)) continue;
                float m = AxisSpace(g, ax, series);
                if (ax.IsX) { if (ax.IsSecondary) top += m; else bottom += m; }
                else { if (ax.IsSecondary) right += m; else left += m; }
            }
            top = Math.Max(top, a.AxisY.LabelStyle.Font.Height);
            right = Math.Max(right, 3 * a.AxisX.LabelStyle.Font.Height);
            RectangleF r = a.AreaRect;
            return new RectangleF(r.X + left, r.Y + top, r.Width - left - right, r.Height - top - bottom);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            invalidated = false;
            PaintChart(e.Graphics, ClientSize);
            base.OnPaint(e);
        }
        void PaintChart(Graphics g, Size size)
        {
            Layout(g, size);
            using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, 0, 0, size.Width, size.Height);
            // Only the Graphics flag is read, so text is drawn without regard to
            // AntiAliasingStyles.Text, which MS Chart applies to its labels.
            g.SmoothingMode = (AntiAliasing & AntiAliasingStyles.Graphics) != 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
            using (var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                foreach (var t in titleRects)
                {
                    if (t.Key.BackColor.A > 0) using (var b = new SolidBrush(t.Key.BackColor)) g.FillRectangle(b, t.Value);
                    using (var b = new SolidBrush(t.Key.ForeColor)) g.DrawString(t.Key.Text, t.Key.Font, b, t.Value, center);
                }
            foreach (ChartArea a in ChartAreas) if (a.Visible) PaintArea(g, a);
            if (legend != null) PaintLegend(g);
            if (BorderlineDashStyle != ChartDashStyle.NotSet && BorderlineWidth > 0)
                using (Pen pen = MakePen(BorderlineColor, BorderlineWidth, BorderlineDashStyle)) g.DrawRectangle(pen, BorderlineWidth / 2f, BorderlineWidth / 2f, size.Width - BorderlineWidth, size.Height - BorderlineWidth);
        }
        void PaintLegend(Graphics g)
        {
            RectangleF r = legendRect;
            if (legend.BackColor.A > 0) using (var b = new SolidBrush(legend.BackColor)) g.FillRectangle(b, r);
            float y = r.Y + 3;
            foreach (Series s in LegendSeries(legend))
            {
                using (var b = new SolidBrush(s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color)) g.FillRectangle(b, r.X + 4, y + 2, 16, legend.Font.Height - 4);
                using (var b = new SolidBrush(legend.ForeColor)) g.DrawString(s.Name, legend.Font, b, r.X + 24, y);
                y += legend.Font.Height + 4;
            }
        }

        void PaintArea(Graphics g, ChartArea a)
        {
            var series = a.VisibleSeries.ToList();
            RectangleF p = a.PlotRect;
            var axes = a.Axes.Where(ax => ax.Shown(series)).ToList();
            if (a.BackColor.A > 0) using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, p);
            GraphicsState state = g.Save();
            g.SetClip(p);
            foreach (Axis ax in axes)
                foreach (StripLine sl in ax.StripLines)
                {
                    var starts = sl.Interval > 0 ? ax.Ticks(sl.Interval, sl.IntervalOffset) : new List<double> { sl.IntervalOffset };
                    foreach (double v in starts)
                    {
                        float p1 = Clamp(ax.ValueToPixelPosition(v)), p2 = Clamp(ax.ValueToPixelPosition(v + sl.StripWidth));
                        RectangleF band = ax.IsX ? new RectangleF(Math.Min(p1, p2), p.Top, Math.Abs(p2 - p1), p.Height) : new RectangleF(p.Left, Math.Min(p1, p2), p.Width, Math.Abs(p2 - p1));
                        if (sl.BackColor.A > 0) using (var b = new SolidBrush(sl.BackColor)) g.FillRectangle(b, band);
                        if (sl.BorderColor.A > 0) using (Pen pen = MakePen(sl.BorderColor, sl.BorderWidth, sl.BorderDashStyle)) g.DrawRectangle(pen, band.X, band.Y, band.Width, band.Height);
                        if (!string.IsNullOrEmpty(sl.Text)) using (var b = new SolidBrush(sl.ForeColor)) g.DrawString(sl.Text, sl.Font, b, band.Location);
                    }
                }
            foreach (Axis ax in axes)
                foreach (Grid grid in new[] { ax.MinorGrid, ax.MajorGrid })
                {
                    if (!grid.Enabled) continue;
                    double iv = grid == ax.MinorGrid && !(grid.Interval > 0) ? ax.Step / 5 : grid.Interval;
                    using (Pen pen = MakePen(grid.LineColor, grid.LineWidth, grid.LineDashStyle))
                        foreach (double v in ax.Ticks(iv, grid.IntervalOffset))
                        {
                            float q = Clamp(ax.ValueToPixelPosition(v));
                            if (ax.IsX) g.DrawLine(pen, q, p.Top, q, p.Bottom); else g.DrawLine(pen, p.Left, q, p.Right, q);
                        }
                }
            foreach (Series s in series) PaintSeries(g, a, s);
            foreach (ChartCursor c in new[] { a.CursorX, a.CursorY })
            {
                Axis ax = c.Axis;
                if (!double.IsNaN(c.SelectionStart) && !double.IsNaN(c.SelectionEnd) && c.SelectionStart != c.SelectionEnd && c.SelectionColor.A > 0)
                {
                    float p1 = Clamp(ax.ValueToPixelPosition(c.SelectionStart)), p2 = Clamp(ax.ValueToPixelPosition(c.SelectionEnd));
                    using (var b = new SolidBrush(Color.FromArgb(Math.Min((int)c.SelectionColor.A, 120), c.SelectionColor)))
                        g.FillRectangle(b, ax.IsX ? new RectangleF(Math.Min(p1, p2), p.Top, Math.Abs(p2 - p1), p.Height) : new RectangleF(p.Left, Math.Min(p1, p2), p.Width, Math.Abs(p2 - p1)));
                }
                if (!double.IsNaN(c.Position) && c.LineColor.A > 0)
                    using (Pen pen = MakePen(c.LineColor, c.LineWidth, c.LineDashStyle))
                    {
                        float q = Clamp(ax.ValueToPixelPosition(c.Position));
                        if (ax.IsX) g.DrawLine(pen, q, p.Top, q, p.Bottom); else g.DrawLine(pen, p.Left, q, p.Right, q);
                    }
            }
            g.Restore(state);
            foreach (Axis ax in axes) PaintAxis(g, ax, p, series);
            foreach (Axis ax in a.Axes)
                if (ax.ScaleView.IsZoomed && ax.ScrollBar.Enabled)
                {
                    RectangleF r = ResetButton(ax);
                    g.FillRectangle(Brushes.WhiteSmoke, r);
                    using (var pen = new Pen(ax.ScrollBar.LineColor.IsEmpty ? Color.Black : ax.ScrollBar.LineColor)) { g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height); g.DrawLine(pen, r.Left + 3, r.Top + r.Height / 2, r.Right - 3, r.Top + r.Height / 2); }
                }
            if (a.BorderDashStyle != ChartDashStyle.NotSet && a.BorderWidth > 0)
                using (Pen pen = MakePen(a.BorderColor, a.BorderWidth, a.BorderDashStyle)) g.DrawRectangle(pen, p.X, p.Y, p.Width, p.Height);
        }

        void PaintAxis(Graphics g, Axis ax, RectangleF p, List<Series> series)
        {
            bool far = ax.IsSecondary;
            float edge = ax.IsX ? (far ? p.Top : p.Bottom) : (far ? p.Right : p.Left), dir = ax.IsX != far ? 1 : -1;
            using (Pen pen = MakePen(ax.LineColor, ax.LineWidth, ax.LineDashStyle))
                if (ax.IsX) g.DrawLine(pen, p.Left, edge, p.Right, edge); else g.DrawLine(pen, edge, p.Top, edge, p.Bottom);
            if (ax.MajorTickMark.Enabled)
                using (Pen pen = MakePen(ax.MajorTickMark.LineColor, ax.MajorTickMark.LineWidth, ChartDashStyle.Solid))
                    foreach (double v in ax.Ticks(ax.MajorTickMark.Interval, ax.MajorTickMark.IntervalOffset))
                    {
                        float q = Clamp(ax.ValueToPixelPosition(v));
                        if (ax.IsX) g.DrawLine(pen, q, edge, q, edge + 5 * dir); else g.DrawLine(pen, edge, q, edge + 5 * dir, q);
                    }
            float extent = 6;
            if (ax.LabelStyle.Enabled)
                using (var b = new SolidBrush(ax.LabelStyle.ForeColor))
                using (var sf = new StringFormat())
                {
                    var ticks = ax.Ticks(ax.LabelStyle.Interval, ax.LabelStyle.IntervalOffset);
                    double a0 = ax.ScaleView.ViewMinimum, a1 = ax.ScaleView.ViewMaximum;
                    foreach (double v in ticks)
                    {
                        if (!ax.LabelStyle.IsEndLabelVisible && (Math.Abs(v - a0) < 1e-9 || Math.Abs(v - a1) < 1e-9)) continue;
                        string text = ax.LabelAt(v, series);
                        float q = Clamp(ax.ValueToPixelPosition(v));
                        SizeF s = g.MeasureString(text, ax.LabelStyle.Font);
                        int angle = ax.IsX ? ax.LabelStyle.Angle : 0;
                        if (angle != 0)
                        {
                            GraphicsState st = g.Save();
                            g.TranslateTransform(q, edge + 6 * dir);
                            g.RotateTransform(far ? -angle : angle);
                            sf.Alignment = (angle < 0) != far ? StringAlignment.Far : StringAlignment.Near; sf.LineAlignment = StringAlignment.Center;
                            g.DrawString(text, ax.LabelStyle.Font, b, 0, 0, sf);
                            g.Restore(st);
                            double rad = angle * Math.PI / 180;
                            extent = Math.Max(extent, 6 + (float)(Math.Abs(Math.Sin(rad)) * s.Width + Math.Abs(Math.Cos(rad)) * s.Height));
                        }
                        else if (ax.IsX)
                        {
                            sf.Alignment = StringAlignment.Center; sf.LineAlignment = far ? StringAlignment.Far : StringAlignment.Near;
                            g.DrawString(text, ax.LabelStyle.Font, b, q, edge + 6 * dir, sf);
                            extent = Math.Max(extent, 6 + s.Height);
                        }
                        else
                        {
                            sf.Alignment = far ? StringAlignment.Near : StringAlignment.Far; sf.LineAlignment = StringAlignment.Center;
                            g.DrawString(text, ax.LabelStyle.Font, b, edge + 6 * dir, q, sf);
                            extent = Math.Max(extent, 6 + s.Width);
                        }
                    }
                }
            if (string.IsNullOrEmpty(ax.Title)) return;
            using (var b = new SolidBrush(ax.TitleForeColor))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = far ? StringAlignment.Far : StringAlignment.Near })
            {
                if (ax.IsX) { g.DrawString(ax.Title, ax.TitleFont, b, p.Left + p.Width / 2, edge + extent * dir, sf); return; }
                GraphicsState st = g.Save();
                g.TranslateTransform(edge + extent * dir, p.Top + p.Height / 2);
                g.RotateTransform(far ? 90 : -90);
                sf.LineAlignment = StringAlignment.Far;
                g.DrawString(ax.Title, ax.TitleFont, b, 0, 0, sf);
                g.Restore(st);
            }
        }

        void PaintSeries(Graphics g, ChartArea a, Series s)
        {
            Axis ax = a.XOf(s), ay = a.YOf(s);
            bool ix = s.IsIndexed;
            Color sc = s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color;
            int n = s.Points.Count;
            Func<int, float> X = i => Clamp(ax.ValueToPixelPosition(s.X(i, ix)));
            Func<double, float> Y = v => Clamp(ay.ValueToPixelPosition(v));
            double baseValue = ay.IsLogarithmic ? ay.ScaleView.ViewMinimum : Math.Max(ay.ScaleView.ViewMinimum, Math.Min(0, ay.ScaleView.ViewMaximum));
            float barWidth = (float)s.Custom("PixelPointWidth", double.NaN);
            if (float.IsNaN(barWidth))
                barWidth = (float)Math.Abs(ax.ValueToPixelPosition(ax.ScaleView.ViewMinimum + Spacing(s, ix) * s.Custom("PointWidth", 0.8)) - ax.ValueToPixelPosition(ax.ScaleView.ViewMinimum));
            // Chart types with no case here draw no lines, areas or bars in this stub, Point and
            // FastPoint getting only the markers below; MS Chart renders its full set of types
            // (spline, pie, stacked and the rest).
            switch (s.ChartType)
            {
                case SeriesChartType.Line:
                case SeriesChartType.Area:
                    var pts = new List<PointF>();
                    for (int i = 0; i < n; i++) pts.Add(new PointF(X(i), Y(s.Points[i].YValues[0])));
                    if (pts.Count < 2) break;
                    if (s.ChartType == SeriesChartType.Area)
                    {
                        float y0 = Y(baseValue);
                        pts.Insert(0, new PointF(pts[0].X, y0)); pts.Add(new PointF(pts[pts.Count - 1].X, y0));
                        using (var b = new SolidBrush(sc)) g.FillPolygon(b, pts.ToArray());
                    }
                    else using (Pen pen = MakePen(sc, s.BorderWidth, s.BorderDashStyle)) g.DrawLines(pen, pts.ToArray());
                    break;
                case SeriesChartType.Column:
                case SeriesChartType.RangeColumn:
                    for (int i = 0; i < n; i++)
                    {
                        DataPoint pt = s.Points[i];
                        bool range = s.ChartType == SeriesChartType.RangeColumn && pt.YValues.Length > 1;
                        float y1 = Y(range ? pt.YValues[0] : baseValue), y2 = Y(range ? pt.YValues[1] : pt.YValues[0]), x = X(i);
                        var rect = new RectangleF(x - barWidth / 2, Math.Min(y1, y2), barWidth, Math.Abs(y2 - y1));
                        using (var b = new SolidBrush(Pick(pt.Color, sc))) g.FillRectangle(b, rect);
                        if (!s.BorderColor.IsEmpty && s.BorderWidth > 0) using (Pen pen = MakePen(s.BorderColor, s.BorderWidth, s.BorderDashStyle)) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    break;
                case SeriesChartType.ErrorBar:
                    for (int i = 0; i < n; i++)
                    {
                        DataPoint pt = s.Points[i];
                        if (pt.YValues.Length < 3) continue;
                        float x = X(i), lo = Y(pt.YValues[1]), hi = Y(pt.YValues[2]), c = Y(pt.YValues[0]), w = Math.Min(barWidth, 20) / 2;
                        using (Pen pen = MakePen(Pick(pt.Color, sc), s.BorderWidth, ChartDashStyle.Solid))
                        {
                            g.DrawLine(pen, x, lo, x, hi); g.DrawLine(pen, x - w, lo, x + w, lo); g.DrawLine(pen, x - w, hi, x + w, hi);
                            g.DrawLine(pen, x - w / 2, c, x + w / 2, c);
                        }
                    }
                    break;
            }
            bool pointType = s.ChartType == SeriesChartType.Point || s.ChartType == SeriesChartType.FastPoint;
            for (int i = 0; i < n; i++)
            {
                DataPoint pt = s.Points[i];
                MarkerStyle style = pt.MarkerStyle == MarkerStyle.None && pointType ? MarkerStyle.Circle : pt.MarkerStyle;
                float x = X(i), y = Y(pt.YValues[0]);
                if (style != MarkerStyle.None && (pointType || s.ChartType == SeriesChartType.Line))
                    DrawMarker(g, style, x, y, pt.MarkerSize, Pick(pt.MarkerColor, s.MarkerColor, pt.Color, sc), pt.MarkerBorderColor.IsEmpty ? s.MarkerBorderColor : pt.MarkerBorderColor, pt.MarkerBorderWidth);
                string text = pt.Label.Length > 0 ? s.Keywords(pt.Label, pt, s.X(i, ix)) : s.Label.Length > 0 ? s.Keywords(s.Label, pt, s.X(i, ix))
                            : pt.IsValueShownAsLabel ? pt.YValues[0].ToString("G7") : null;
                if (string.IsNullOrEmpty(text)) continue;
                if (IsBar(s)) y = Math.Min(y, Y(s.ChartType == SeriesChartType.RangeColumn && pt.YValues.Length > 1 ? pt.YValues[1] : baseValue));
                SizeF size = g.MeasureString(text, pt.Font);
                var box = new RectangleF(x - size.Width / 2, y - pt.MarkerSize / 2f - size.Height - 1, size.Width, size.Height);
                Color back = pt.LabelBackColor.IsEmpty ? s.LabelBackColor : pt.LabelBackColor, border = pt.LabelBorderColor.IsEmpty ? s.LabelBorderColor : pt.LabelBorderColor;
                if (back.A > 0) using (var b = new SolidBrush(back)) g.FillRectangle(b, box);
                if (border.A > 0) using (Pen pen = MakePen(border, s.LabelBorderWidth, ChartDashStyle.Solid)) g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                using (var b = new SolidBrush(pt.LabelForeColor.IsEmpty ? s.LabelForeColor : pt.LabelForeColor)) g.DrawString(text, pt.Font, b, box.Location);
            }
        }
        static void DrawMarker(Graphics g, MarkerStyle style, float x, float y, int size, Color fill, Color border, int borderWidth)
        {
            float h = size / 2f;
            // Only Diamond and Square have their own shapes in this stub, so Triangle, Cross and
            // the star styles come out as circles; MS Chart draws each style with its own shape.
            PointF[] poly = style != MarkerStyle.Diamond ? null : new[] { new PointF(x, y - h), new PointF(x + h, y), new PointF(x, y + h), new PointF(x - h, y) };
            using (var b = new SolidBrush(fill))
            {
                if (poly != null) g.FillPolygon(b, poly);
                else if (style == MarkerStyle.Square) g.FillRectangle(b, x - h, y - h, size, size);
                else g.FillEllipse(b, x - h, y - h, size, size);
            }
            if (border.IsEmpty || border.A == 0 || borderWidth <= 0) return;
            using (var pen = new Pen(border, borderWidth))
            {
                if (poly != null) g.DrawPolygon(pen, poly);
                else if (style == MarkerStyle.Square) g.DrawRectangle(pen, x - h, y - h, size, size);
                else g.DrawEllipse(pen, x - h, y - h, size, size);
            }
        }

        /// <summary>Nearest point within a few pixels of (x, y) that has a tooltip, with its text.</summary>
        string ToolTipAt(int x, int y)
        {
            double best = 36; string text = null;
            foreach (ChartArea a in ChartAreas)
            {
                if (!a.Visible || !a.PlotRect.Contains(x, y)) continue;
                foreach (Series s in a.VisibleSeries)
                {
                    bool ix = s.IsIndexed;
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        DataPoint p = s.Points[i];
                        string t = p.ToolTip.Length > 0 ? p.ToolTip : s.ToolTip;
                        if (t.Length == 0) continue;
                        double dx = a.XOf(s).ValueToPixelPosition(s.X(i, ix)) - x, dy = a.YOf(s).ValueToPixelPosition(p.YValues[0]) - y, d = dx * dx + dy * dy;
                        if (d < best) { best = d; text = s.Keywords(t, p, s.X(i, ix)); }
                    }
                }
            }
            return text;
        }

        /// <summary>User cursors: a press in a plot puts the enabled cursors there and starts a selection; a selection on a zoomable axis zooms to it on release.</summary>
        void MoveCursors(MouseEventArgs e, bool start)
        {
            foreach (ChartCursor c in new[] { dragArea.CursorX, dragArea.CursorY })
            {
                Axis ax = c.Axis;
                double lo = ax.ScaleView.ViewMinimum, hi = ax.ScaleView.ViewMaximum;
                double v = Math.Max(lo, Math.Min(hi, ax.PixelPositionToValue(ax.IsX ? e.X : e.Y)));
                if (c.IsUserEnabled) c.Position = v;
                if (c.IsUserSelectionEnabled) { if (start) c.SelectionStart = v; c.SelectionEnd = v; }
            }
            Invalidate();
        }
        /// <summary>The zoom-reset button shown in a corner of the plot while an axis is zoomed.</summary>
        static RectangleF ResetButton(Axis ax)
        {
            RectangleF p = ax.Area.PlotRect;
            float z = (float)ax.ScrollBar.Size;
            return new RectangleF(ax.IsSecondary ? p.Right - z : p.Left, ax.IsX ? (ax.IsSecondary ? p.Top : p.Bottom - z) : p.Top + (ax.IsSecondary ? z : 0), z, z);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            foreach (ChartArea a in ChartAreas)
                foreach (Axis ax in a.Axes)
                    if (a.Visible && ax.ScaleView.IsZoomed && ax.ScrollBar.Enabled && ResetButton(ax).Contains(e.Location))
                    {
                        var args = new ScrollBarEventArgs(ax, ScrollBarButtonType.ZoomReset);
                        AxisScrollBarClicked?.Invoke(this, args);
                        if (!args.IsHandled) ax.ScaleView.ZoomReset();
                        dragArea = null;
                        base.OnMouseDown(e);
                        return;
                    }
            dragArea = ChartAreas.FirstOrDefault(a => a.Visible && a.LaidOut && a.PlotRect.Contains(e.Location));
            if (dragArea != null) MoveCursors(e, true);
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragArea != null && e.Button != MouseButtons.None) MoveCursors(e, false);
            else if (e.Button == MouseButtons.None)
            {
                string t = ToolTipAt(e.X, e.Y);
                if (t != tipText) { tipText = t; tip.SetToolTip(this, t); }
            }
            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragArea != null)
                foreach (ChartCursor c in new[] { dragArea.CursorX, dragArea.CursorY })
                {
                    if (!c.IsUserSelectionEnabled || !c.Axis.ScaleView.Zoomable || double.IsNaN(c.SelectionStart)) continue;
                    if (Math.Abs(c.Axis.ValueToPixelPosition(c.SelectionEnd) - c.Axis.ValueToPixelPosition(c.SelectionStart)) > 3)
                        c.Axis.ScaleView.Zoom(c.SelectionStart, c.SelectionEnd);
                    c.SelectionStart = c.SelectionEnd = double.NaN;
                }
            dragArea = null;
            base.OnMouseUp(e);
        }

        /// <summary>The chart drawn at the control's size.</summary>
        internal Bitmap Render()
        {
            var bmp = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (BackColor.A < 255) g.Clear(Color.White);
                PaintChart(g, ClientSize);
            }
            return bmp;
        }
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            using (Bitmap img = Render()) using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SetClip(targetBounds);
                g.DrawImageUnscaled(img, targetBounds.X, targetBounds.Y);
            }
        }
        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            // GDI+ has no metafile encoder for bitmaps: a metafile request is written as PNG.
            if (format.Guid == ImageFormat.Emf.Guid || format.Guid == ImageFormat.Wmf.Guid) format = ImageFormat.Png;
            using (Bitmap bmp = Render()) bmp.Save(imageStream, format);
        }
        public void SaveImage(Stream imageStream, ChartImageFormat format) { SaveImage(imageStream, ToImageFormat(format)); }
        public void SaveImage(string imageFileName, ImageFormat format) { using (FileStream fs = File.Create(imageFileName)) SaveImage(fs, format); }
        public void SaveImage(string imageFileName, ChartImageFormat format) { SaveImage(imageFileName, ToImageFormat(format)); }
        static ImageFormat ToImageFormat(ChartImageFormat f)
        {
            switch (f)
            {
                case ChartImageFormat.Jpeg: return ImageFormat.Jpeg;
                case ChartImageFormat.Bmp: return ImageFormat.Bmp;
                case ChartImageFormat.Tiff: return ImageFormat.Tiff;
                case ChartImageFormat.Gif: return ImageFormat.Gif;
                // Every other ChartImageFormat, the EMF kinds included, is written as PNG in this
                // stub, while MS Chart saves those as metafiles.
                default: return ImageFormat.Png;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Prints the chart image, fitted into the page margins, through a PrintDocument.</summary>
    public class PrintingManager
    {
        readonly Chart chart;
        internal PrintingManager(Chart c) { chart = c; }
        public PrintDocument PrintDocument { get; set; } = new PrintDocument();
        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
                using (var d = new PrintDialog { Document = PrintDocument, UseEXDialog = true })
                    if (d.ShowDialog() != DialogResult.OK) return;
            PrintPageEventHandler h = (s, e) => PrintPaint(e.Graphics, e.MarginBounds);
            PrintDocument.PrintPage += h;
            try { PrintDocument.Print(); }
            finally { PrintDocument.PrintPage -= h; }
        }
        void PrintPaint(Graphics graphics, Rectangle position)
        {
            using (Bitmap bmp = chart.Render())
            {
                float k = Math.Min(position.Width / (float)bmp.Width, position.Height / (float)bmp.Height);
                graphics.DrawImage(bmp, position.X, position.Y, bmp.Width * k, bmp.Height * k);
            }
        }
    }
}
