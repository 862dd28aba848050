// Stands in for MS Chart (System.Windows.Forms.DataVisualization.Charting), written from its callers in ZenraBex:
// the elements a chart is built from (series, data points, legends, titles, styles) and their collections.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, Column, RangeColumn, ErrorBar, Area }
    public enum MarkerStyle { None, Square, Circle, Diamond }
    public enum ChartDashStyle { NotSet, Dash, DashDot, Solid }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf }
    public enum AxisType { Primary, Secondary }
    public enum AxisEnabled { Auto, True, False }
    /// <summary>
    /// LabelsAngleStep90 has the value 4 here, but in MS Chart it is 32, and 4 belongs to
    /// OffsetLabels there; the two match by name but not by number.
    /// </summary>
    [Flags] public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, LabelsAngleStep90 = 4 }
    public enum CompareMethod { MoreThan, LessThanOrEqualTo }
    public enum GradientStyle { None }
    public enum ChartValueType { Auto, Double }
    public enum DateTimeIntervalType { Auto }
    public enum ScrollBarButtonType { ZoomReset }
    [Flags] public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }
    public enum LabelCalloutStyle { None }
    public enum LineAnchorCapStyle { None, Arrow }
    [Flags] public enum LabelAlignmentStyles { Right = 4, Left = 8, TopLeft = 16, TopRight = 32, BottomLeft = 64, BottomRight = 128 }
    public enum LabelOutsidePlotAreaStyle { Yes, No }

    /// <summary>Base of the named chart elements (areas, series, legends, titles).</summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
        internal Chart Chart;
        internal void Changed() { Chart?.ChartChanged(); }
    }

    /// <summary>A list of named elements that also looks them up by name (null when absent).</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal Chart Owner;
        internal ChartNamedElementCollection(Chart owner) { Owner = owner; }
        /// <summary>
        /// A name that is not in the collection gives null in this stub, unlike MS Chart, which
        /// throws ArgumentException (FindByName gives null there). The setter replaces the first
        /// element with that name or adds the value at the end.
        /// </summary>
        public T this[string name] { get { foreach (T e in this) if (e.Name == name) return e; return null; } set { int i = IndexOf(name); if (i < 0) Add(value); else this[i] = value; } }
        public int IndexOf(string name) { for (int i = 0; i < Count; i++) if (this[i].Name == name) return i; return -1; }
        /// <summary>
        /// Empty and duplicate names are stored as they are here. MS Chart gives an empty name a
        /// generated unique name and throws ArgumentException for a name already used in the
        /// collection.
        /// </summary>
        protected override void InsertItem(int index, T item) { item.Chart = Owner; base.InsertItem(index, item); Owner?.ChartChanged(); }
        protected override void SetItem(int index, T item) { item.Chart = Owner; base.SetItem(index, item); Owner?.ChartChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Owner?.ChartChanged(); }
        protected override void ClearItems() { base.ClearItems(); Owner?.ChartChanged(); }
    }
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { internal ChartAreaCollection(Chart c) : base(c) { } }
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart c) : base(c) { }
        public Series Add(string name) { var s = new Series(name); Add(s); return s; }
    }
    public class LegendCollection : ChartNamedElementCollection<Legend> { internal LegendCollection(Chart c) : base(c) { } }
    public class TitleCollection : ChartNamedElementCollection<Title> { internal TitleCollection(Chart c) : base(c) { } }

    /// <summary>Position of an element in percent of its container; Auto lets the chart place it.</summary>
    public class ElementPosition
    {
        float x, y, w, h;
        public bool Auto { get; set; } = true;
        public float X { get => x; set { x = value; Auto = false; } }
        public float Y { get => y; set { y = value; Auto = false; } }
        public float Width { get => w; set { w = value; Auto = false; } }
        public float Height { get => h; set { h = value; Auto = false; } }
        internal RectangleF In(RectangleF r) { return new RectangleF(r.X + r.Width * x / 100, r.Y + r.Height * y / 100, r.Width * w / 100, r.Height * h / 100); }
    }

    public class ChartArea3DStyle
    {
        /// <summary>
        /// All of these start at 0 or false in this stub. In MS Chart, Inclination and Rotation
        /// start at 30, WallWidth at 7 and IsRightAngleAxes at true.
        /// </summary>
        public int Inclination { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; }
    }

    public class SmartLabelStyle
    {
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// Several of these defaults differ from MS Chart, where AllowOutsidePlotArea starts at
        /// Partial, CalloutLineAnchorCapStyle at Arrow and CalloutStyle at Underlined. Those
        /// members do not exist in this stub's enums, so each of these properties starts at its
        /// enum's first member (Yes, None, None). MovingDirection starts at no flags here.
        /// </summary>
        public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; }
        public LineAnchorCapStyle CalloutLineAnchorCapStyle { get; set; }
        public Color CalloutLineColor { get; set; } = Color.Black;
        public int CalloutLineWidth { get; set; } = 1;
        public LabelCalloutStyle CalloutStyle { get; set; }
        public LabelAlignmentStyles MovingDirection { get; set; }
        public bool IsOverlappedHidden { get; set; } = true;
        public bool IsMarkerOverlappingAllowed { get; set; }
    }

    /// <summary>One point of a series: X value, one or more Y values, and its own look (unset parts come from the series).</summary>
    public class DataPoint
    {
        internal Series Series;
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        internal string AxisLabel = "";
        public string Label { get; set; } = "";
        public string ToolTip { get; set; } = "";
        bool? isValueShownAsLabel;
        public bool IsValueShownAsLabel { get => isValueShownAsLabel ?? Series?.IsValueShownAsLabel ?? false; set => isValueShownAsLabel = value; }
        public Color Color { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        int? markerBorderWidth;
        public int MarkerBorderWidth { get => markerBorderWidth ?? Series?.MarkerBorderWidth ?? 1; set => markerBorderWidth = value; }
        MarkerStyle? markerStyle;
        public MarkerStyle MarkerStyle { get => markerStyle ?? Series?.MarkerStyle ?? MarkerStyle.None; set => markerStyle = value; }
        int? markerSize;
        public int MarkerSize { get => markerSize ?? Series?.MarkerSize ?? 5; set => markerSize = value; }
        public Color LabelForeColor { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        Font font;
        public Font Font { get => font ?? Series?.Font; set => font = value; }
        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues[0] = yValue; }
        internal double GetValueByName(string name)
        {
            string n = name.ToUpperInvariant();
            if (n == "X") return XValue;
            int i = n == "Y" ? 0 : int.Parse(n.Substring(1)) - 1;
            return YValues[i];
        }
        internal DataPoint Clone()
        {
            var p = (DataPoint)MemberwiseClone();
            p.YValues = (double[])YValues.Clone(); p.Series = null;
            return p;
        }
    }

    /// <summary>The points of a series. AddXY with a string X gives the point that label and X 0, so a series whose X values are all 0 is drawn by index.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series s) { series = s; }
        public int AddXY(object xValue, params object[] yValue)
        {
            var p = new DataPoint();
            if (xValue is string s) p.AxisLabel = s; else p.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            p.YValues = new double[Math.Max(series.YValuesPerPoint, yValue.Length)];
            for (int i = 0; i < yValue.Length; i++) p.YValues[i] = Convert.ToDouble(yValue[i], CultureInfo.InvariantCulture);
            Add(p);
            return Count - 1;
        }
        protected override void InsertItem(int index, DataPoint item) { if (item.Series == null) item.Series = series; base.InsertItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }

    public class Series : ChartNamedElement
    {
        readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }
        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public bool Enabled { get; set; } = true;
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; } = 1;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; } = "";
        public int LabelAngle { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public int LabelBorderWidth { get; set; } = 1;
        public string ToolTip { get; set; } = "";
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public AxisType YAxisType { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; set; } = new SmartLabelStyle();
        /// <summary>Custom properties as "Name=Value, Name=Value" (PointWidth, PixelPointWidth are read when painting).</summary>
        public string CustomProperties
        {
            get => string.Join(", ", custom.Select(kv => kv.Key + "=" + kv.Value));
            set
            {
                custom.Clear();
                foreach (string part in (value ?? "").Split(',')) { int i = part.IndexOf('='); if (i > 0) custom[part.Substring(0, i).Trim()] = part.Substring(i + 1).Trim(); }
            }
        }
        public string this[string name] { get => custom.TryGetValue(name, out string v) ? v : null; set => custom[name] = value; }
        internal double Custom(string name, double dflt) { return custom.TryGetValue(name, out string v) && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : dflt; }
        /// <summary>All X values 0: the points stand at 1, 2, 3... (categories).</summary>
        internal bool IsIndexed { get { foreach (var p in Points) if (p.XValue != 0) return false; return Points.Count > 0; } }
        internal double X(int i, bool indexed) { return indexed ? i + 1 : Points[i].XValue; }
        internal string Keywords(string text, DataPoint p, double x)
        {
            // Only #VALX, #VALY, #VAL, #SERIESNAME and #AXISLABEL are replaced, each number always
            // formatted as G7. MS Chart also accepts a format in braces, such as #VALY{N2}, and
            // keywords such as #PERCENT and #INDEX; this stub leaves those in the text and does
            // not replace them.
            return text.Replace("#VALX", x.ToString("G7")).Replace("#VALY", p.YValues[0].ToString("G7")).Replace("#VAL", p.YValues[0].ToString("G7"))
                       .Replace("#SERIESNAME", Name).Replace("#AXISLABEL", p.AxisLabel);
        }
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public bool IsTextAutoFit { get; set; } = true;
    }

    /// <summary>Legend column definition: a designer creates some and uses none.</summary>
    public class LegendCellColumn { }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; }
        public bool Visible { get; set; } = true;
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; }
        public Color ShadowColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class ScrollBarEventArgs : EventArgs
    {
        public ScrollBarEventArgs(Axis axis, ScrollBarButtonType buttonType) { Axis = axis; ButtonType = buttonType; }
        public Axis Axis { get; }
        public ChartArea ChartArea => Axis.Area;
        public ScrollBarButtonType ButtonType { get; }
        public bool IsHandled { get; set; }
    }

    /// <summary>Data tools of a chart: Filter keeps or drops the points of a series by comparing one of their values.</summary>
    public class DataManipulator
    {
        readonly Chart chart;
        internal DataManipulator(Chart c) { chart = c; }
        /// <summary>When true the points that match are removed; when false only the matching points are kept.</summary>
        public bool FilterMatchedPoints { get; set; } = true;
        public void Filter(CompareMethod compareMethod, double compareValue, string inputSeriesName, string outputSeriesName) { Filter(compareMethod, compareValue, inputSeriesName, outputSeriesName, "Y"); }
        public void Filter(CompareMethod compareMethod, double compareValue, string inputSeriesName, string outputSeriesName, string usingValue)
        {
            Series input = chart.Series[inputSeriesName], output = chart.Series[outputSeriesName] ?? input;
            var kept = new List<DataPoint>();
            foreach (DataPoint p in input.Points)
            {
                double v = p.GetValueByName(usingValue);
                bool match = compareMethod == CompareMethod.MoreThan ? v > compareValue : v <= compareValue;
                if (match != FilterMatchedPoints) kept.Add(output == input ? p : p.Clone());
            }
            output.Points.Clear();
            foreach (DataPoint p in kept) output.Points.Add(p);
        }
    }
}
