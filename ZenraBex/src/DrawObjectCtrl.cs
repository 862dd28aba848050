/*
 * Keeps a transparent drawing overlay lined up with the plot area of either a ZedGraph-based chart
 * or a chart with a "Default" chart area, and refreshes the bitmaps its canvas uses. A constructor
 * records which chart the overlay belongs to. InitializeDrawObjectControl makes the overlay a
 * child of that chart and, unless it already lines up, calls RedrawDrawObjectCanvas. The redraw
 * picks the chart from the main form's current chart type, converts the axis minimum and maximum
 * to pixels, and stores those four values on the canvas. It then resizes the overlay to the
 * rectangle they span and captures that area into the canvas bitmaps, while
 * CompareChartToCanvasLocationAndSize repeats the same pixel arithmetic only to test alignment.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ZenraBex
{
    public partial class DrawObjectCtrl : UserControl
    {
        /// <summary>
        /// Builds the overlay for a ZedGraph-based chart. Only qsZedChart is set here and chart
        /// stays null, so RedrawDrawObjectCanvas later takes its ZedGraph path because qsZedChart
        /// is non-null.
        /// </summary>
        public DrawObjectCtrl(QSZedChart chartIn, MainForm.ChartType chartType)
        {
            // InitializeComponent must run first because it creates drawObjectCanvas, which
            // Initialize dereferences.
            InitializeComponent();

            qsZedChart = chartIn;
            _chartType = chartType;

            Initialize();
        }

        /// <summary>
        /// Builds the overlay for a chart with a "Default" chart area. qsZedChart stays null, which
        /// makes RedrawDrawObjectCanvas take its chart-area path.
        /// </summary>
        public DrawObjectCtrl(QSChart chartIn, MainForm.ChartType chartType)
        {
            InitializeComponent();

            chart = chartIn;
            _chartType = chartType;

            Initialize();
        }

        public void Initialize()
        {
            this.BackColor = Color.Transparent;
            // Gives the canvas a reference back to this control.
            drawObjectCanvas.drawObjectCtrl = this;

            // The canvas starts hidden. The InitializeDrawObjectControl overloads and
            // RedrawDrawObjectCanvas show it only after the plot area has been measured.
            drawObjectCanvas.Visible = false;
        }

        /// <summary>
        /// Is this control placed over the chart's plot area?
        /// </summary>
        /// <returns></returns>
        public bool CompareChartToCanvasLocationAndSize(
            bool IsZedGraph = true)
        {
            // IsZedGraph selects which field is read: true needs qsZedChart and false needs chart,
            // while the other field may be null. A successful transform also writes the four pixel
            // positions into the canvas fields, even when the method then returns false.
            if (IsZedGraph)
            {
                // A NaN bound means the axis has no usable range yet. No pixel positions are
                // computed and the overlay counts as not aligned.
                if (!double.IsNaN(qsZedChart.GraphPane.YAxis.Scale.Min) 
                    && !double.IsNaN(qsZedChart.GraphPane.YAxis.Scale.Max)
                    && !double.IsNaN(qsZedChart.GraphPane.XAxis.Scale.Min)
                    && !double.IsNaN(qsZedChart.GraphPane.XAxis.Scale.Max))
                {
                    try
                    {
                        // GeneralTransform with AxisXYScale converts scale values to pixel
                        // coordinates in the chart control. a is the bottom-left corner (X min, Y
                        // min) and b is the top-right corner (X max, Y max). Screen Y grows
                        // downward, so b.Y is normally smaller than a.Y.
                        PointF a = qsZedChart.GraphPane.GeneralTransform(
                                    qsZedChart.GraphPane.XAxis.Scale.Min,
                                    qsZedChart.GraphPane.YAxis.Scale.Min,
                                    ZedGraph.CoordType.AxisXYScale);
                        PointF b = qsZedChart.GraphPane.GeneralTransform(
                                    qsZedChart.GraphPane.XAxis.Scale.Max,
                                    qsZedChart.GraphPane.YAxis.Scale.Max,
                                    ZedGraph.CoordType.AxisXYScale);
                        drawObjectCanvas.xMaxValueToPixelPosition = b.X;
                        drawObjectCanvas.yMaxValueToPixelPosition = b.Y;
                        drawObjectCanvas.xMinValueToPixelPosition = a.X;
                        drawObjectCanvas.yMinValueToPixelPosition = a.Y;
                    }
                    catch (Exception e)
                    {
                        // Any failure in the transform counts as not aligned. The exception text
                        // is kept only in a local.
                        String k1 = e.ToString();
                        return false;
                    }

                    // Rounds half away from zero, so 50.5 becomes 51 and 449.4 becomes 449.
                    // RedrawDrawObjectCanvas uses the same rounding, so a control it positioned
                    // compares equal here.
                    int p2x = (int)Math.Round(drawObjectCanvas.xMaxValueToPixelPosition, MidpointRounding.AwayFromZero);
                    int p2y = (int)Math.Round(drawObjectCanvas.yMaxValueToPixelPosition, MidpointRounding.AwayFromZero);
                    int p1x = (int)Math.Round(drawObjectCanvas.xMinValueToPixelPosition, MidpointRounding.AwayFromZero);
                    int p1y = (int)Math.Round(drawObjectCanvas.yMinValueToPixelPosition, MidpointRounding.AwayFromZero);

                    // Min and Abs make the rectangle independent of axis direction. For example,
                    // corners (51, 380) and (449, 21) give location (51, 21) and size (398, 359).
                    Point saveP1 = new Point(Math.Min(p2x, p1x), Math.Min(p2y, p1y));
                    Size saveS1 = new Size(Math.Abs(p2x - p1x), Math.Abs(p1y - p2y));

                    // Location and size must both match to the whole pixel. A one-pixel difference
                    // returns false, and callers then redraw.
                    if((saveP1 != this.Location) || (saveS1 != this.Size))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Same NaN test for the chart-area path, reading the bounds of the "Default" chart
                // area.
                if (!double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum) 
                    && !double.IsNaN(chart.ChartAreas["Default"].AxisY.Maximum)
                    && !double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum)
                    && !double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum))
                {
                    try
                    {
                        // ValueToPixelPosition maps each axis bound to a pixel coordinate in the
                        // chart. The results go through the same rounding and comparison as the
                        // ZedGraph branch.
                        drawObjectCanvas.xMaxValueToPixelPosition = chart.ChartAreas["Default"].AxisX.ValueToPixelPosition(chart.ChartAreas["Default"].AxisX.Maximum);
                        drawObjectCanvas.yMaxValueToPixelPosition = chart.ChartAreas["Default"].AxisY.ValueToPixelPosition(chart.ChartAreas["Default"].AxisY.Maximum);
                        drawObjectCanvas.xMinValueToPixelPosition = chart.ChartAreas["Default"].AxisX.ValueToPixelPosition(chart.ChartAreas["Default"].AxisX.Minimum);
                        drawObjectCanvas.yMinValueToPixelPosition = chart.ChartAreas["Default"].AxisY.ValueToPixelPosition(chart.ChartAreas["Default"].AxisY.Minimum);
                    }
                    catch (Exception e)
                    {
                        String k1 = e.ToString();
                        // A failed conversion returns false, as in the ZedGraph branch.
                        return false;
                    }

                    int p2x = (int)Math.Round(drawObjectCanvas.xMaxValueToPixelPosition, MidpointRounding.AwayFromZero);
                    int p2y = (int)Math.Round(drawObjectCanvas.yMaxValueToPixelPosition, MidpointRounding.AwayFromZero);
                    int p1x = (int)Math.Round(drawObjectCanvas.xMinValueToPixelPosition, MidpointRounding.AwayFromZero);
                    int p1y = (int)Math.Round(drawObjectCanvas.yMinValueToPixelPosition, MidpointRounding.AwayFromZero);

                    // Builds the rectangle from the two rounded corners, normalized with Min and
                    // Abs as above.
                    Point saveP1 = new Point(Math.Min(p2x, p1x), Math.Min(p2y, p1y));
                    Size saveS1 = new Size(Math.Abs(p2x - p1x), Math.Abs(p1y - p2y));

                    if ((saveP1 != this.Location) || (saveS1 != this.Size))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }

            }
        }


        /// <summary>
        /// Attaches the overlay to a chart-area chart and realigns it if needed. The overlay is
        /// added to chart.Controls before anything else. Because of that, RedrawDrawObjectCanvas,
        /// which calls back here only when Parent differs from its chart, does not re-enter this
        /// method for the same chart.
        /// </summary>
        public void InitializeDrawObjectControl(QSChart chartIn)
        {
            chart = chartIn;

            if (this.Parent != chart)
                chart.Controls.Add(this);

            // An overlay that is already aligned is left as it is; otherwise it is hidden until it
            // is measured and captured again.
            if (CompareChartToCanvasLocationAndSize(false))
                return;

            // The chained assignment hides both this control and its canvas.
            if (this.Visible)
                this.Visible = drawObjectCanvas.Visible = false;

            // A chart is redrawn only when all four axis bounds are defined; otherwise the overlay
            // is left hidden.
            if (!double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum)
                && !double.IsNaN(chart.ChartAreas["Default"].AxisY.Maximum)
                    && !double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum)
                && !double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum))
            {
                // Update makes the chart process pending paint before its area is measured and
                // captured.
                chart.Update();
                // RedrawDrawObjectCanvas chooses its path from whether qsZedChart is set, not from
                // which overload called it. It may also replace chart with the one the analysis
                // form holds for the current chart type.
                RedrawDrawObjectCanvas();

                // If the redraw ended early with the overlay hidden, the overlay is shown here
                // anyway, keeping the location and size it had before.
                if (!this.Visible)
                    this.Visible = drawObjectCanvas.Visible = true;
            }
        }

        /// <summary>
        /// ZedGraph counterpart of the overload above. It makes the overlay a child of qsZedChart,
        /// returns if already aligned, and otherwise hides the overlay and redraws once all four
        /// scale bounds are defined.
        /// </summary>
        public void InitializeDrawObjectControl(QSZedChart chartIn)
        {
            qsZedChart = chartIn;

            if (this.Parent != qsZedChart)
                qsZedChart.Controls.Add(this);

            if (CompareChartToCanvasLocationAndSize(true))
                return;

            if (this.Visible)
                this.Visible = drawObjectCanvas.Visible = false;

            ZedGraph.GraphPane gp = qsZedChart.GraphPane;

            if (!double.IsNaN(gp.YAxis.Scale.Min)
                && !double.IsNaN(gp.YAxis.Scale.Max)
                    && !double.IsNaN(gp.XAxis.Scale.Min)
                && !double.IsNaN(gp.XAxis.Scale.Max))
            {
                // Refresh invalidates and repaints the ZedGraph control at once, so the capture in
                // RedrawDrawObjectCanvas reads the current plot.
                qsZedChart.Refresh();
                RedrawDrawObjectCanvas();

                if (!this.Visible)
                {
                    // Pending paints of the canvas and this control are processed before both are
                    // made visible.
                    drawObjectCanvas.Update();
                    this.Update();
                    this.Visible = drawObjectCanvas.Visible = true;
                }
            }
        }

        /// <summary>
        /// GetCurrentControl
        /// </summary>
        public void GetCurrentControl(out Control control)
        {
            // Finds the chart control that hosts this overlay from the main form's current chart
            // type. control stays null for a chart type outside the four cases, when the droplet
            // type is None, or, for FAM_VIC, when this overlay belongs to neither the FAM nor the
            // VIC control.
            control = null;
            // f is the analysis form holding the chart controls. Every handled case dereferences
            // it, so it must exist whenever one of those chart types is active.
            QSAnalyzeCharts f = MainForm.QSMainForm.QSAnalyzeChartsForm1;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    {
                        // With droplet type None, the overlays of every chart shown for this type
                        // are hidden, including one that is not this control. The method then
                        // returns with control null.
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            if (f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        // FAM_VIC shows two charts, so this overlay's identity decides which host
                        // it belongs to.
                        if (this == f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl)
                        {
                            control = f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1;
                        }
                        else if (this == f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl)
                        {
                            control = f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1;
                        }
                    }
                    break;
                case MainForm.ChartType.FAM:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        control = f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1;
                    }
                    break;
                case MainForm.ChartType.VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        control = f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1;
                    }
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAMvsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        control = f.qsFAMvsVICChartCtrl1;
                    }
                    break;
            }
        }

        /// <summary>
        /// GetCurrentChart
        /// </summary>
        public void GetCurrentChart(out QSChart chart)
        {
            // Same lookup as GetCurrentControl, but it returns the chart inside the host:
            // chartAmplitude for the FAM and VIC hosts, and chartFAMvsVIC for FAM_VERSUS_VIC. The
            // null cases and the hiding on droplet type None are the same.
            chart = null;
            QSAnalyzeCharts f = MainForm.QSMainForm.QSAnalyzeChartsForm1;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            if (f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        if (this == f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl)
                        {
                            chart = f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                        }
                        else if (this == f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl)
                        {
                            chart = f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                        }
                    }
                    break;
                case MainForm.ChartType.FAM:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        chart = f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                    }
                    break;
                case MainForm.ChartType.VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        chart = f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                    }
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAMvsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        chart = f.qsFAMvsVICChartCtrl1.chartFAMvsVIC;
                    }
                    break;
            }
        }

        /// <summary>
        /// GetCurrentChart
        /// </summary>
        public void GetCurrentChart(out QSZedChart chart)
        {
            // ZedGraph variant of the lookup above, reading the Zed chart controls of the analysis
            // form. The out parameter has the same name as the chart field, so only the parameter
            // is assigned.
            chart = null;
            QSAnalyzeCharts f = MainForm.QSMainForm.QSAnalyzeChartsForm1;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            if (f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        if (this == f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl)
                        {
                            chart = f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                        }
                        else if (this == f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl)
                        {
                            chart = f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                        }
                    }
                    break;
                case MainForm.ChartType.FAM:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        chart = f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                    }
                    break;
                case MainForm.ChartType.VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        chart = f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                    }
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    {
                        if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        {
                            if (f.qsFAMvsVICZedChartCtrl1.drawObjectCtrl != null)
                                f.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = false;
                            return;
                        }
                        chart = f.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC;
                    }
                    break;
            }
        }

        /// <summary>
        /// Realigns the overlay with the current chart's plot area and refreshes the canvas
        /// bitmaps. The order is fixed: resolve the chart, make the overlay its child if needed,
        /// and stop on a NaN bound. Then hide the overlay, convert the bounds to pixels, resize and
        /// raise it, capture the area and show it again.
        /// </summary>
        public void RedrawDrawObjectCanvas()
        {
            // Shows the wait cursor while the chart is measured and captured.
            Cursor.Current = Cursors.WaitCursor;
            QSAnalyzeCharts f = MainForm.QSMainForm.QSAnalyzeChartsForm1;

            // The path follows the field. An overlay whose qsZedChart is set takes the ZedGraph
            // branch even when called through the QSChart overload of InitializeDrawObjectControl.
            bool IsZedGraph = qsZedChart != null;

            if (IsZedGraph)
            {
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    // The switch overwrites qsZedChart with the chart the analysis form holds for
                    // the current chart type. For any other chart type, the field keeps its
                    // previous value.
                    case MainForm.ChartType.FAM_VIC:
                        {
                            // With droplet type None, the overlays are hidden and the method
                            // leaves without measuring, so the bitmaps keep their previous
                            // contents.
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                                if (f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            if (this == f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl)
                            {
                                qsZedChart = f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                            }
                            else if (this == f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl)
                            {
                                qsZedChart = f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                            }
                        }
                        break;
                    case MainForm.ChartType.FAM:
                        {
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            qsZedChart = f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                        }
                        break;
                    case MainForm.ChartType.VIC:
                        {
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            qsZedChart = f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                        }
                        break;
                    case MainForm.ChartType.FAM_VERSUS_VIC:
                        {
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAMvsVICZedChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            qsZedChart = f.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC;
                        }
                        break;
                }

                // Moves the overlay onto the chart just resolved. InitializeDrawObjectControl adds
                // it to that chart's Controls and may call this method again. The nested call
                // finds Parent equal to the chart and goes on past this point, so the measuring
                // can run twice.
                if (this.Parent != qsZedChart)
                    InitializeDrawObjectControl(qsZedChart);

                // A NaN bound returns before anything is hidden, so the overlay keeps its current
                // state.
                if (double.IsNaN(qsZedChart.GraphPane.XAxis.Scale.Min)
                    || double.IsNaN(qsZedChart.GraphPane.XAxis.Scale.Max)
                        || double.IsNaN(qsZedChart.GraphPane.YAxis.Scale.Min)
                        || double.IsNaN(qsZedChart.GraphPane.YAxis.Scale.Max))
                    return;
                // The overlay stays hidden until the capture is done. If the transform below
                // throws, the method returns with the overlay still hidden.
                this.Visible = drawObjectCanvas.Visible = false;

                try
                {
                    // Gets the bottom-left (a) and top-right (b) pixel corners of the plot area,
                    // as in CompareChartToCanvasLocationAndSize. Storing them keeps the four
                    // canvas fields equal to the bounds the overlay is sized from.
                    PointF a = qsZedChart.GraphPane.GeneralTransform(
                                qsZedChart.GraphPane.XAxis.Scale.Min,
                                qsZedChart.GraphPane.YAxis.Scale.Min,
                                ZedGraph.CoordType.AxisXYScale);
                    PointF b = qsZedChart.GraphPane.GeneralTransform(
                                qsZedChart.GraphPane.XAxis.Scale.Max,
                                qsZedChart.GraphPane.YAxis.Scale.Max,
                                ZedGraph.CoordType.AxisXYScale);
                    drawObjectCanvas.xMaxValueToPixelPosition = b.X;
                    drawObjectCanvas.yMaxValueToPixelPosition = b.Y;
                    drawObjectCanvas.xMinValueToPixelPosition = a.X;
                    drawObjectCanvas.yMinValueToPixelPosition = a.Y;
                }
                catch (Exception e)
                {
                    String k1 = e.ToString();
                    return;
                }
            }
            else
            {
                // Chart-area path: the same chart-type switch, assigning the chart field instead
                // of qsZedChart.
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_VIC:
                        {
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                                if (f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            if (this == f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl)
                            {
                                chart = f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                            }
                            else if (this == f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl)
                            {
                                chart = f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                            }
                        }
                        break;
                    case MainForm.ChartType.FAM:
                        {
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            chart = f.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                        }
                        break;
                    case MainForm.ChartType.VIC:
                        {
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            chart = f.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                        }
                        break;
                    case MainForm.ChartType.FAM_VERSUS_VIC:
                        {
                            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                            {
                                if (f.qsFAMvsVICChartCtrl1.drawObjectCtrl != null)
                                    f.qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible = false;
                                return;
                            }
                            chart = f.qsFAMvsVICChartCtrl1.chartFAMvsVIC;
                        }
                        break;
                }

                // Same re-parenting as the ZedGraph branch, through the QSChart overload of
                // InitializeDrawObjectControl.
                if (this.Parent != chart)
                    InitializeDrawObjectControl(chart);

                if (double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum)
                    || double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum)
                        || double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum)
                        || double.IsNaN(chart.ChartAreas["Default"].AxisY.Maximum))
                    return;
                this.Visible = drawObjectCanvas.Visible = false;

                try
                {
                    // Converts the axis bounds with ValueToPixelPosition. On failure the method
                    // returns with the overlay hidden.
                    drawObjectCanvas.xMaxValueToPixelPosition = chart.ChartAreas["Default"].AxisX.ValueToPixelPosition(chart.ChartAreas["Default"].AxisX.Maximum);
                    drawObjectCanvas.yMaxValueToPixelPosition = chart.ChartAreas["Default"].AxisY.ValueToPixelPosition(chart.ChartAreas["Default"].AxisY.Maximum);
                    drawObjectCanvas.xMinValueToPixelPosition = chart.ChartAreas["Default"].AxisX.ValueToPixelPosition(chart.ChartAreas["Default"].AxisX.Minimum);
                    drawObjectCanvas.yMinValueToPixelPosition = chart.ChartAreas["Default"].AxisY.ValueToPixelPosition(chart.ChartAreas["Default"].AxisY.Minimum);
                }
                catch (Exception e)
                {
                    String k1 = e.ToString();
                    return;
                }
            }

            // Both branches meet here with the four pixel positions on the canvas. For example, x
            // pixels 50.5 and 449.4 and y pixels 380.2 and 20.5 round to 51, 449, 380 and 21.
            int p2x = (int)Math.Round(drawObjectCanvas.xMaxValueToPixelPosition, MidpointRounding.AwayFromZero);
            int p2y = (int)Math.Round(drawObjectCanvas.yMaxValueToPixelPosition, MidpointRounding.AwayFromZero);
            int p1x = (int)Math.Round(drawObjectCanvas.xMinValueToPixelPosition, MidpointRounding.AwayFromZero);
            int p1y = (int)Math.Round(drawObjectCanvas.yMinValueToPixelPosition, MidpointRounding.AwayFromZero);

            // s1 is the capture size. With the example values it is 398 by 359, the same size
            // given to this control and the canvas below.
            Size s1 = new Size(Math.Abs(p2x - p1x), Math.Abs(p2y - p1y));

            // The top-left is the smaller value of each coordinate pair, (51, 21) in the example.
            // These are coordinates in the client area of the chart the overlay is a child of.
            this.Location = new Point(Math.Min(p2x, p1x), Math.Min(p2y, p1y));
            this.Size = new Size(Math.Abs(p2x - p1x), Math.Abs(p2y - p1y));

            // The canvas fills the overlay exactly, so canvas pixel (0, 0) is the plot area's
            // top-left corner.
            drawObjectCanvas.Location = new Point(0, 0);
            drawObjectCanvas.Size = new Size(Math.Abs(p2x - p1x), Math.Abs(p2y - p1y));

            // Setting TopMost to true and back to false raises the main form above other windows
            // without leaving it pinned. BringToFront puts the overlay above the chart's other
            // child controls, and Update processes pending paint before the capture.
            MainForm.QSMainForm.TopMost = true;
            this.BringToFront();
            MainForm.QSMainForm.TopMost = false;
            MainForm.QSMainForm.Update();

            // Passes the chart field to the canvas as controlBackGroundImage. The ZedGraph branch
            // does not assign that field, so there it holds whatever value it already had.
            drawObjectCanvas.controlBackGroundImage = chart;

            // The capture rectangle is in screen coordinates: the canvas origin converted with
            // PointToScreen, with size s1.
            Point pp1 = drawObjectCanvas.PointToScreen(new Point(0, 0));
            Rectangle r = new Rectangle(pp1, s1);

            // offScreenBmp comes from the capture. offScreenBackBmp and BackgroundImage are
            // separate copies made with new Bitmap, so drawing into one leaves the other two
            // unchanged.
            drawObjectCanvas.offScreenBmp = BitmapManipulator.capture(drawObjectCanvas, r);
            drawObjectCanvas.offScreenBackBmp = new Bitmap(drawObjectCanvas.offScreenBmp);
            drawObjectCanvas.BackgroundImage = new Bitmap(drawObjectCanvas.offScreenBmp);

            // Shows the overlay again after processing pending paints of the canvas and this
            // control. After an early return above, it stays hidden unless a caller shows it.
            if (!this.Visible)
            {
                drawObjectCanvas.Update();
                this.Update();
                this.Visible = drawObjectCanvas.Visible = true;
            }
        }
    }
}
