// Stands in for MS Chart (System.Windows.Forms.DataVisualization.Charting), written from its callers in ZenraBex:
// chart areas, their axes (scale from the data when Minimum/Maximum are NaN, log scale, intervals, value <-> pixel),
// scale views (zoom), cursors and strip lines.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Axes scale from the data only when the chart lays itself out, which happens at a paint, at
    /// RecalculateAxesScale, or at a pixel conversion that calls EnsureLayout first. Every series
    /// is placed on the primary X axis, and the scale view offers fewer public members than MS
    /// Chart's.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true, false); AxisY = new Axis(this, false, false);
            AxisX2 = new Axis(this, true, true); AxisY2 = new Axis(this, false, true);
            CursorX = new ChartCursor(AxisX); CursorY = new ChartCursor(AxisY);
        }
        public ChartArea(string name) : this() { Name = name; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        internal Axis[] Axes => new[] { AxisX, AxisY, AxisX2, AxisY2 };
        public ChartCursor CursorX { get; }
        public ChartCursor CursorY { get; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        /// <summary>Works out the automatic axis ranges (and the layout) from the data now, so Minimum/Maximum can be read.</summary>
        public void RecalculateAxesScale() { Chart?.DoLayout(); }

        internal RectangleF AreaRect, PlotRect;
        internal bool LaidOut;
        internal void EnsureLayout() { if (!LaidOut) Chart?.DoLayout(); }
        internal IEnumerable<Series> VisibleSeries => Chart == null ? Enumerable.Empty<Series>() :
            Chart.Series.Where(s => s.Enabled && (s.ChartArea == Name || (string.IsNullOrEmpty(s.ChartArea) && Chart.ChartAreas.IndexOf(this) == 0)));
        /// <summary>
        /// Every series is measured against AxisX here, because the series' XAxisType is never
        /// consulted. MS Chart puts a series whose XAxisType is Secondary on AxisX2.
        /// </summary>
        internal Axis XOf(Series s) { return AxisX; }
        internal Axis YOf(Series s) { return s.YAxisType == AxisType.Secondary ? AxisY2 : AxisY; }

        /// <summary>Sets each axis' automatic range from the points of the series drawn against it. An X axis with a
        /// category series (all X 0) runs from 0 to the category count + 1; other series' X values widen it.</summary>
        internal void Scale()
        {
            var series = VisibleSeries.ToList();
            foreach (Axis axis in Axes)
            {
                var mine = series.Where(s => (axis.IsX ? XOf(s) : YOf(s)) == axis).ToList();
                // A secondary axis without series of its own shows the primary axis' scale.
                if (axis.IsSecondary && mine.Count == 0) { Axis p = axis.IsX ? AxisX : AxisY; axis.AutoMin = p.ScaleView.ViewMinimum; axis.AutoMax = p.ScaleView.ViewMaximum; axis.AutoInterval = p.Step; continue; }
                var values = new List<double>();
                bool indexed = axis.IsX && mine.Any(s => s.IsIndexed);
                int n = 0; double spacing = double.NaN;
                foreach (Series s in mine)
                {
                    if (axis.IsX)
                    {
                        bool ix = s.IsIndexed;
                        if (ix) n = Math.Max(n, s.Points.Count); else foreach (DataPoint p in s.Points) values.Add(p.XValue);
                        if (Chart.IsBar(s)) spacing = Math.Min(double.IsNaN(spacing) ? double.MaxValue : spacing, Chart.Spacing(s, ix));
                    }
                    else foreach (DataPoint p in s.Points) for (int k = 0; k < Math.Min(p.YValues.Length, Chart.YCount(s)); k++) values.Add(p.YValues[k]);
                }
                axis.Indexed = indexed;
                axis.AutoScale(values, indexed, n, spacing);
            }
        }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public string Format { get; set; } = "";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color ForeColor { get; set; } = Color.Black;
        public int Angle { get; set; }
        public double Interval { get; set; } = double.NaN;
        public double IntervalOffset { get; set; } = double.NaN;
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public bool TruncatedLabels { get; set; }
        public bool IsEndLabelVisible { get; set; } = true;
    }

    public class Grid
    {
        internal Grid(bool enabled) { Enabled = enabled; }
        public Grid() : this(true) { }
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public double Interval { get; set; } = double.NaN;
        public double IntervalOffset { get; set; } = double.NaN;
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class TickMark : Grid
    {
        internal TickMark(bool enabled) : base(enabled) { }
        public TickMark() : this(true) { }
        public float Size { get; set; } = 1;
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; }
        public Color BackColor { get; set; }
        public double Size { get; set; } = 14;
    }

    public class StripLine
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string Text { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
    }

    public class StripLinesCollection : Collection<StripLine>
    {
        readonly Axis axis;
        internal StripLinesCollection(Axis a) { axis = a; }
        protected override void InsertItem(int index, StripLine item) { base.InsertItem(index, item); axis.Area.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); axis.Area.Changed(); }
        protected override void ClearItems() { base.ClearItems(); axis.Area.Changed(); }
    }

    /// <summary>The visible part of an axis: the whole axis, or the range zoomed into.</summary>
    public class AxisScaleView
    {
        readonly Axis axis;
        double vmin = double.NaN, vmax = double.NaN;
        readonly Stack<double[]> history = new Stack<double[]>();
        internal AxisScaleView(Axis a) { axis = a; }
        public bool Zoomable { get; set; } = true;
        public double MinSize { get; set; } = double.NaN;
        /// <summary>
        /// The view keeps its zoom only in vmin and vmax. The Position and Size properties that MS
        /// Chart's AxisScaleView offers are not provided in this stub.
        /// </summary>
        public bool IsZoomed => !double.IsNaN(vmin);
        /// <summary>
        /// ViewMinimum is internal in this stub. MS Chart's AxisScaleView exposes it publicly, just
        /// as it does ViewMaximum.
        /// </summary>
        internal double ViewMinimum => IsZoomed ? vmin : axis.Minimum;
        public double ViewMaximum => IsZoomed ? vmax : axis.Maximum;
        /// <summary>
        /// Zoom is internal here. In MS Chart, AxisScaleView.Zoom(viewStart, viewEnd) is public and
        /// callable from outside the library.
        /// </summary>
        internal void Zoom(double viewStart, double viewEnd)
        {
            history.Push(new[] { vmin, vmax });
            vmin = Math.Min(viewStart, viewEnd); vmax = Math.Max(viewStart, viewEnd);
            if (vmax - vmin < MinSize) vmax = vmin + MinSize;
            axis.Area.Changed();
        }
        /// <summary>Goes back the given number of zoom steps; 0 goes back to the whole axis.</summary>
        public void ZoomReset(int numberOfViews)
        {
            for (int i = 0; (numberOfViews == 0 || i < numberOfViews) && history.Count > 0; i++) { double[] v = history.Pop(); vmin = v[0]; vmax = v[1]; }
            if (numberOfViews == 0) { vmin = vmax = double.NaN; history.Clear(); }
            axis.Area.Changed();
        }
        public void ZoomReset() { ZoomReset(1); }
    }

    /// <summary>A cursor line (and selection band) across the plot at a value of its axis. Named ChartCursor: the callers
    /// use WinForms' Cursor.Current in files that import this namespace, so no type here is called Cursor.</summary>
    public class ChartCursor
    {
        internal readonly Axis Axis;
        internal ChartCursor(Axis axis) { Axis = axis; }
        public double Position { get; set; } = double.NaN;
        /// <summary>
        /// SelectionStart and SelectionEnd are internal fields here. MS Chart's Cursor has them as
        /// public properties.
        /// </summary>
        internal double SelectionStart = double.NaN;
        internal double SelectionEnd = double.NaN;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public bool AutoScroll { get; set; } = true;
        public Color LineColor { get; set; } = Color.Red;
        public int LineWidth { get; set; } = 1;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color SelectionColor { get; set; } = Color.LightGray;
        public void SetCursorPosition(double newPosition) { Position = newPosition; Axis.Area.Changed(); }
    }

    public class Axis
    {
        internal readonly ChartArea Area;
        internal readonly bool IsX, IsSecondary;
        double min = double.NaN, max = double.NaN;
        internal double AutoMin = double.NaN, AutoMax = double.NaN, AutoInterval = 1;
        internal bool Indexed;
        internal Axis(ChartArea area, bool isX, bool secondary)
        {
            Area = area; IsX = isX; IsSecondary = secondary;
            ScaleView = new AxisScaleView(this); StripLines = new StripLinesCollection(this);
            MajorGrid = new Grid(true); MinorGrid = new Grid(false); MajorTickMark = new TickMark(true); MinorTickMark = new TickMark(false);
        }
        /// <summary>The fixed lower end, or (when set to NaN) the one worked out from the data at the last paint or RecalculateAxesScale.</summary>
        public double Minimum { get => double.IsNaN(min) ? AutoMin : min; set { min = value; Area.Changed(); } }
        public double Maximum { get => double.IsNaN(max) ? AutoMax : max; set { max = value; Area.Changed(); } }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public bool IsLogarithmic { get; set; }
        public double LogarithmBase { get; set; } = 10;
        public bool IsMarginVisible { get; set; } = true;
        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color TitleForeColor { get; set; } = Color.Black;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Grid MajorGrid { get; set; }
        public Grid MinorGrid { get; set; }
        public TickMark MajorTickMark { get; set; }
        public TickMark MinorTickMark { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public int LabelAutoFitMinFontSize { get; set; } = 6;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public float MaximumAutoSize { get; set; } = 75;
        public AxisScaleView ScaleView { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public StripLinesCollection StripLines { get; }

        internal double T(double v) { return IsLogarithmic ? Math.Log(v, LogarithmBase) : v; }
        internal double Step => Interval > 0 ? Interval : ScaleView.IsZoomed && !IsLogarithmic ? Nice((ScaleView.ViewMaximum - ScaleView.ViewMinimum) / 5) : AutoInterval;
        void Range(out double a, out double b) { Area.EnsureLayout(); TRange(out a, out b); }
        /// <summary>The visible range in scale units (decades on a log axis), kept finite and non-empty.</summary>
        void TRange(out double a, out double b)
        {
            a = T(ScaleView.ViewMinimum); b = T(ScaleView.ViewMaximum);
            bool badA = double.IsNaN(a) || double.IsInfinity(a), badB = double.IsNaN(b) || double.IsInfinity(b);
            if (badA && badB) { a = 0; b = 1; } else if (badA) a = b - 1; else if (badB) b = a + 1;
            if (!(b > a)) b = a + 1;
        }
        /// <summary>Pixel (in the chart control) of an axis value: X grows to the right, Y upwards.</summary>
        public double ValueToPixelPosition(double axisValue)
        {
            Range(out double a, out double b);
            RectangleF r = Area.PlotRect;
            double t = (T(axisValue) - a) / (b - a);
            return IsX ? r.Left + t * r.Width : r.Bottom - t * r.Height;
        }
        /// <summary>Axis value at a pixel of the chart control; the inverse of ValueToPixelPosition.</summary>
        public double PixelPositionToValue(double position)
        {
            Range(out double a, out double b);
            RectangleF r = Area.PlotRect;
            double t = IsX ? (position - r.Left) / r.Width : (r.Bottom - position) / r.Height;
            double v = a + t * (b - a);
            return IsLogarithmic ? Math.Pow(LogarithmBase, v) : v;
        }

        internal static double Nice(double x)
        {
            if (!(x > 0) || double.IsInfinity(x)) return 1;
            double e = Math.Pow(10, Math.Floor(Math.Log10(x))), f = x / e;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * e;
        }
        internal void AutoScale(List<double> values, bool indexed, int count, double barSpacing)
        {
            double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
            foreach (double v in values) if (!double.IsNaN(v) && !double.IsInfinity(v) && (!IsLogarithmic || v > 0)) { lo = Math.Min(lo, v); hi = Math.Max(hi, v); }
            if (IsLogarithmic)
            {
                if (lo > hi) { lo = 1; hi = LogarithmBase; }
                lo = Math.Pow(LogarithmBase, Math.Floor(T(lo))); hi = Math.Pow(LogarithmBase, Math.Ceiling(T(hi)));
                if (hi <= lo) hi = lo * LogarithmBase;
                AutoInterval = 1;
            }
            else if (indexed) { lo = Math.Min(0, Math.Floor(lo)); hi = Math.Max(count + 1, Math.Ceiling(hi)); AutoInterval = 1; }
            else
            {
                if (lo > hi) { lo = 0; hi = 1; }
                if (!IsX) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
                if (!double.IsNaN(barSpacing)) { lo -= barSpacing / 2; hi += barSpacing / 2; }
                if (hi == lo) { lo -= 1; hi += 1; }
                double step = Nice((hi - lo) / 5);
                lo = Math.Floor(lo / step) * step; hi = Math.Ceiling(hi / step) * step;
                AutoInterval = step;
            }
            AutoMin = lo; AutoMax = hi;
        }
        /// <summary>Values of the visible range at which labels, grid lines or tick marks stand.</summary>
        internal List<double> Ticks(double interval, double offset)
        {
            var r = new List<double>();
            double a = ScaleView.ViewMinimum, b = ScaleView.ViewMaximum;
            if (!(interval > 0)) interval = Step;
            if (double.IsNaN(offset)) offset = IntervalOffset;
            if (IsLogarithmic)
            {
                TRange(out double la, out double lb);
                for (int k = 0; k < 200; k++) { double e = Math.Ceiling(la - 1e-9) + offset + k * interval; if (e > lb + 1e-9) break; r.Add(Math.Pow(LogarithmBase, e)); }
                return r;
            }
            if (!(b > a) || double.IsInfinity(b - a)) return r;
            if ((b - a) / interval > 1000) interval = Nice((b - a) / 10);
            double start = Math.Ceiling(a / interval - 1e-9) * interval + offset;
            for (int k = 0; ; k++) { double v = start + k * interval; if (v > b + interval * 1e-9) break; r.Add(Math.Abs(v) < interval * 1e-9 ? 0 : v); }
            return r;
        }
        internal bool Shown(IEnumerable<Series> series)
        {
            if (Enabled != AxisEnabled.Auto) return Enabled == AxisEnabled.True;
            return !IsSecondary || series.Any(s => (IsX ? Area.XOf(s) : Area.YOf(s)) == this);
        }
        /// <summary>Label text at a value: the category label of a point standing there, else the number in LabelStyle.Format.</summary>
        internal string LabelAt(double v, List<Series> series)
        {
            if (IsX)
                foreach (Series s in series)
                    if (Area.XOf(s) == this && s.IsIndexed)
                    {
                        int i = (int)Math.Round(v) - 1;
                        if (Math.Abs(v - (i + 1)) < 1e-9 && i >= 0 && i < s.Points.Count && s.Points[i].AxisLabel.Length > 0) return s.Points[i].AxisLabel;
                    }
            if (Indexed && (v < 1 || v > AutoMax - 1)) return "";
            return v.ToString(string.IsNullOrEmpty(LabelStyle.Format) ? "G10" : LabelStyle.Format);
        }
    }
}
