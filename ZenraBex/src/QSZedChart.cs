/*
 * A ZedGraph chart control set up with a fixed look: fonts and margins scaled by
 * MainForm.scaleRatioY, light dashed major grids, and zoom, pan and edit turned off. Curves and
 * text objects are looked up by name, and created on first use, so callers can address series by
 * label or tag. The control also captures bitmaps of the screen area behind it.
 * CreateInnerChartBitmap captures the plot rectangle for ShowInnerChartBitmapOnScreen to draw
 * back. ShowChartBitmap captures the whole control once, and while Disabled is set it can be
 * repainted from that capture because OnPaint then draws nothing. Printing is gated by the main
 * form's CanUserPrint check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;

using System.Drawing.Drawing2D;

using System.Linq;

namespace ZenraBex
{
    public class QSZedChart : ZedGraphControl
    {
        /// <summary>
        /// Capture of the plot rectangle alone, set by CreateInnerChartBitmap and drawn back by
        /// ShowInnerChartBitmapOnScreen.
        /// </summary>
        public Bitmap offScreenBmpInternalChart;
        /// <summary>
        /// A separate copy of the inner capture made at the same moment, so it outlives drawing
        /// done on the first bitmap.
        /// </summary>
        public Bitmap offScreenBackBmpInternalChart;
        /// <summary>
        /// While true, OnPaint skips all of ZedGraph's drawing, so whatever was last drawn on the
        /// control, such as a bitmap from ShowChartBitmap, stays visible.
        /// </summary>
        public bool Disabled = false;
        /// <summary>
        /// Captured lazily by the first ShowChartBitmap call and kept until CleanUpChartBitmaps
        /// sets it back to null.
        /// </summary>
        public Bitmap offScreenBmpEntireChart;
        /// <summary>
        /// Clean copy of the whole-chart capture; UpdateChartDuringDisable draws it over the front
        /// bitmap before each blit, which wipes out any drawing made on the front.
        /// </summary>
        public Bitmap offScreenBackBmpEntireChart;
        /// <summary>
        /// Line and symbol color for series created by Series(string).
        /// </summary>
        public Color defaultColor = Color.Blue;
        #region Methods
        /// <summary>
        /// The designer setup runs first, then Initialize applies the chart styling;
        /// MainForm.scaleRatioY must already be set, because the margins and fonts are computed
        /// from it here.
        /// </summary>
        public QSZedChart()
        {
            InitializeComponent();

            Initialize();
        }

        public void Initialize()
        {
       
            // Box selection then requires F19 to be held as the modifier key.
            SelectModifierKeys = Keys.F19;
            // ZedGraph 5.2 prints from its context menu without calling DoPrint, so the same check cancels the job there.
            PrintDocument.BeginPrint += (s, e) => e.Cancel = !MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserPrint();
            IsEnableSelection = true;
            IsEnableZoom = false;
            GraphPane.Legend.IsVisible = false;
            GraphPane.Border.IsVisible = false;
            GraphPane.IsBoundedRanges = true;
            GraphPane.Chart.Fill = new ZedGraph.Fill(Color.White);
            // Margins grow with the scale ratio: for scaleRatioY = 1.5 the left margin is 60 and
            // the top margin is 30.
            GraphPane.Margin.Left = MainForm.scaleRatioY * 40;
            GraphPane.Margin.Top =MainForm.scaleRatioY * 20;
            GraphPane.Margin.Bottom =MainForm.scaleRatioY * 30;
            GraphPane.Margin.Right = MainForm.scaleRatioY * 30;

            GraphPane.XAxis.MajorGrid.IsVisible = true;
            GraphPane.XAxis.MajorGrid.DashOn = 5;
            GraphPane.XAxis.MajorGrid.DashOff = 0;
            GraphPane.YAxis.MajorGrid.IsVisible = true;
            GraphPane.YAxis.MajorGrid.DashOn = 5;
            GraphPane.YAxis.MajorGrid.DashOff = 0;
            GraphPane.XAxis.MajorGrid.Color = Color.LightGray;
            GraphPane.YAxis.MajorGrid.Color = Color.LightGray;


            GraphPane.XAxis.MinorGrid.IsVisible = false;
            GraphPane.YAxis.MinorGrid.IsVisible = false;

            GraphPane.XAxis.MinorGrid.Color = Color.Gray;
            GraphPane.YAxis.MinorGrid.Color = Color.Gray;

            GraphPane.XAxis.MinorTic.IsInside = false;
            GraphPane.YAxis.MinorTic.IsInside = false;
            GraphPane.XAxis.MinorTic.IsOpposite = false;
            GraphPane.XAxis.MinorTic.IsOutside = false;
            GraphPane.YAxis.MinorTic.IsOutside = false;
            GraphPane.YAxis.MinorTic.IsOpposite = false;

            // With font scaling off, ZedGraph keeps the point sizes given below instead of
            // resizing them with the pane.
            GraphPane.IsFontsScaled = false;
            // The "0" format prints tick labels as whole numbers.
            GraphPane.YAxis.Scale.Format = "0";
            GraphPane.XAxis.Scale.Format = "0";
            GraphPane.Title.FontSpec = new FontSpec("Trebuchet MS", (MainForm.scaleRatioY * 15), Color.Black, true, false, false);
            GraphPane.YAxis.Title.FontSpec = new FontSpec("Trebuchet MS", (MainForm.scaleRatioY * 15), Color.Black, true, false, false);
            GraphPane.XAxis.Title.FontSpec = new FontSpec("Trebuchet MS", (MainForm.scaleRatioY * 15), Color.Black, true, false, false);

            GraphPane.YAxis.Scale.FontSpec = new FontSpec("Trebuchet MS", (MainForm.scaleRatioY * 15), Color.Black, true, false, false);
            GraphPane.XAxis.Scale.FontSpec = new FontSpec("Trebuchet MS", (MainForm.scaleRatioY * 15), Color.Black, true, false, false);
          
            GraphPane.YAxis.Title.FontSpec.Angle = 180;
            // This replaces the scaled font set above, so X tick labels use 15 points at every
            // scale ratio.
            GraphPane.XAxis.Scale.FontSpec = new FontSpec("Trebuchet MS", 15, Color.Black, true, false, false);
            GraphPane.Title.FontSpec.Border.IsVisible = false;
            GraphPane.XAxis.Title.FontSpec.Border.IsVisible = false;
            GraphPane.YAxis.Title.FontSpec.Border.IsVisible = false;
            GraphPane.XAxis.Scale.FontSpec.Border.IsVisible = false;
            GraphPane.YAxis.Scale.FontSpec.Border.IsVisible = false;

            // MagAuto is off on both axes, so ZedGraph adds no power-of-ten factor to the labels
            // and the "0" format shows raw values.
            GraphPane.YAxis.Scale.FontSpec.Angle = 90;
            GraphPane.XAxis.Scale.MagAuto = false;
            GraphPane.YAxis.Scale.MagAuto = false;
         
           

            IsEnableHEdit = false;
            IsEnableHPan = false;
            IsEnableHZoom = false;
            // Selection ends up off even though it was turned on above; DrawThresholdCursor turns
            // it back on.
            IsEnableSelection = false;
            IsEnableVEdit = false;
            IsEnableVPan = false;
            IsEnableVZoom = false;
            IsEnableWheelZoom = false;


            IsEnableZoom = false;
            // Recomputes the axis scales so the settings above take effect before the first paint.
            AxisChange();
        }

        #region methods

        public void UpdateThis()
        {
            // Refresh invalidates the control and paints it at once; while Disabled is set, that
            // paint draws nothing.
            this.Refresh();
        }

        /// <summary>
        /// Create Series.
        /// </summary>
        public int CreateSeries(string dataSeriesName, Color lineColor, Color symbolColor, bool isLineVisible = false,
                            bool isSymbolVisible = true, int lineWidth = 1, int symbolSize = 1,
                            SymbolType symbolType = SymbolType.Circle, bool bringToFront = false, FillType fillType=FillType.None)
        {
            // The symbol type passed to the constructor is replaced by symbolType a few lines
            // below.
            LineItem lineItem = new LineItem(dataSeriesName, null, null, lineColor, SymbolType.Circle, lineWidth);
            lineItem.Label.IsVisible = false;
            
            lineItem.Line.IsVisible = isLineVisible;
            lineItem.Line.Width = lineWidth;
 
            lineItem.Symbol.Size = symbolSize;
            lineItem.Symbol.Fill.Type = fillType;
            lineItem.Symbol.Type = symbolType;
            lineItem.Symbol.IsVisible = isSymbolVisible;

            if (bringToFront)
            {
                // Inserting at the front shifts every existing curve up by one, so an index
                // returned earlier by CreateSeries then points at a different curve.
                GraphPane.CurveList.Insert(0, lineItem);
                return 0;
            }

            GraphPane.CurveList.Add(lineItem);
            // When appended, the new curve's index is the last one in the list.
            return GraphPane.CurveList.Count - 1;
        }


        /// <summary>
        /// Series.
        /// </summary>
        public LineItem Series(string dataSeriesName, bool bringToFront=false)
        {
            // Get the curve with this name.  If it does not exist, create it.
            int b = GraphPane.CurveList.IndexOf(dataSeriesName);
            LineItem c = null;
            if (b < 0)
            {
                // A new series shows symbols only: default color, size 1 circles, no connecting
                // line.
                int i = CreateSeries(dataSeriesName, defaultColor, defaultColor, false, true, 1, 1, SymbolType.Circle, bringToFront);
                c = (LineItem)GraphPane.CurveList[i];
                return c;
            }
            else
            {
                c = (LineItem)GraphPane.CurveList[b];
                return c;
            }
        }

        public void RemoveTextSeries(string dataSeriesName)
        {
            // Text objects are matched by Tag rather than label, and only the first match is
            // removed.
            int b = GraphPane.GraphObjList.IndexOfTag(dataSeriesName);
            if (b >= 0) {
                GraphPane.GraphObjList.Remove(GraphPane.GraphObjList[b]);
            }
        }
        /// <summary>
        /// Series.
        /// </summary>
        public TextObj TextSeries(string dataSeriesName)
        {
            // Get the curve with this name.  If it does not exist, create it.
            int b = GraphPane.GraphObjList.IndexOfTag(dataSeriesName);
            TextObj c = null;
            if (b < 0)
            {
                c = new TextObj(dataSeriesName, 0, 0);
                c.FontSpec = new FontSpec("Trebuchet MS", (MainForm.scaleRatioY * 12), Color.Black, true, false, false);
                c.FontSpec.Border.IsVisible = false;
                c.FontSpec.Fill = new ZedGraph.Fill(Color.Transparent);
                c.FontSpec.Fill.IsVisible = false;
                c.Tag = dataSeriesName;
                GraphPane.GraphObjList.Add(c);
                return c;
            }
            else
            {
                c = (TextObj)GraphPane.GraphObjList[b];
                // An existing object gets the transparent fill and hidden border again on every
                // lookup, which undoes any fill or border a caller set on it.
                c.FontSpec.Border.IsVisible = false;
                c.FontSpec.Fill = new ZedGraph.Fill(Color.Transparent);
                c.FontSpec.Fill.IsVisible = false;
                return c;
            }
        }

        public TextObj ThresholdTextSeries(string dataSeriesName)
        {
            // Get the curve with this name.  If it does not exist, create it.
            int b = GraphPane.GraphObjList.IndexOfTag(dataSeriesName);
            TextObj c = null;
            if (b < 0)
            {
                c = new TextObj(dataSeriesName, 0, 0);
                c.FontSpec = new FontSpec("Trebuchet MS", (MainForm.scaleRatioY * 12), Color.Black, true, false, false);
                c.FontSpec.Border.IsVisible = false;
                c.Tag = dataSeriesName;
                GraphPane.GraphObjList.Add(c);
                return c;
            }
            else
            {
                return (TextObj)GraphPane.GraphObjList[b];
            }
        }
       
        public void ShowInnerChartBitmapOnScreen()
        {
            GraphPane pane = GraphPane;

            // The two scale corners are mapped to pixels; a larger Y value lies higher on screen,
            // so Min of each coordinate gives the top-left corner.
            PointF point1 = pane.GeneralTransform(pane.XAxis.Scale.Min, pane.YAxis.Scale.Min, CoordType.AxisXYScale);
            PointF point2 = pane.GeneralTransform(pane.XAxis.Scale.Max, pane.YAxis.Scale.Max, CoordType.AxisXYScale);

            // The pane's chart region is already in the control's client coordinates, which its graphics draw in.
            Point clientPoint = new Point((int)Math.Min(point1.X, point2.X), (int)Math.Min(point1.Y, point2.Y));

            // offScreenBmpInternalChart must have been captured by CreateInnerChartBitmap first,
            // or DrawImage has no image to draw.
            using(Graphics gr = this.CreateGraphics())
            gr.DrawImage(this.offScreenBmpInternalChart, clientPoint.X, clientPoint.Y);

        }
        public void CreateInnerChartBitmap( bool refresh = false)
        {   
            // With refresh true, the control is only repainted and the earlier captures are not
            // disposed before they are replaced below.
            if (refresh)
            {
				Refresh();
            }
            else
            {
                // Disposes the earlier captures, then raises the main form and calls Update so
                // pending paints finish before the screen area is read.
                ResetChartBitmaps();
                MainForm.QSMainForm.TopMost = true;
				BringToFront();
                SendToBack();
                MainForm.QSMainForm.TopMost = false;
                MainForm.QSMainForm.Update();
            }


            GraphPane pane = GraphPane;

            PointF point1 = pane.GeneralTransform(pane.XAxis.Scale.Min, pane.YAxis.Scale.Min, CoordType.AxisXYScale);
            PointF point2 = pane.GeneralTransform(pane.XAxis.Scale.Max, pane.YAxis.Scale.Max, CoordType.AxisXYScale);

            // Take the chart control's screen mapping point and add it to the pane's chart region in screen mapping.
            Point screenPoint = this.PointToScreen(new Point(0, 0));
            // Example: if Min maps to (50, 300) and Max to (400, 20), the top-left corner is the
            // control's screen origin plus (50, 20) and the size below is 350 by 280.
            screenPoint.X += (int)Math.Min(point1.X, point2.X);
            screenPoint.Y += (int)Math.Min(point1.Y, point2.Y);

            Size size = new Size((int)Math.Abs(point1.X - point2.X), (int)Math.Abs(point1.Y - point2.Y));

            // Create a new rectangle
            Rectangle rect = new Rectangle(screenPoint, size);
            // The rectangle passed to the capture is in screen coordinates; the back copy is made
            // straight away from the same capture.
            this.offScreenBmpInternalChart = BitmapManipulator.capture(this, rect);
            this.offScreenBackBmpInternalChart = new Bitmap(this.offScreenBmpInternalChart);
   
        }

        public void DrawThresholdCursor(string seriesThresholdX, string seriesThresholdY, bool refresh = false, bool IsVisible = false)
        {
            // Selection is switched back on here, after Initialize left it off.
            IsEnableSelection = true;
            GraphPane pane = GraphPane;

            // Curves with the two names are matched by label, and text objects are matched by tag;
            // a name found in neither list is skipped.
            if (GraphPane.CurveList != null)
            {
                int i = GraphPane.CurveList.IndexOf(seriesThresholdX);
                if (i >= 0)
                {
                    GraphPane.CurveList[i].IsVisible = IsVisible;
				
                }

                //  Get the index of the "Y" bar.
                i = GraphPane.CurveList.IndexOf(seriesThresholdY);
                if (i >= 0)
                {
                    GraphPane.CurveList[i].IsVisible = IsVisible;
                }
				
				// Get the index of the X Text.
                i = GraphPane.GraphObjList.IndexOfTag(seriesThresholdX);
                if (i >= 0)
                {
                    GraphPane.GraphObjList[i].IsVisible = IsVisible;
                }

                //  Get the index of the Y Text.
                i = GraphPane.GraphObjList.IndexOfTag(seriesThresholdY);
                if (i >= 0)
                {
                    GraphPane.GraphObjList[i].IsVisible = IsVisible;
                }
				
				
				
				
            }

            // The inner capture is retaken so it shows the new visibility; refresh selects which
            // repaint path CreateInnerChartBitmap uses.
            this.CreateInnerChartBitmap( refresh);
        }

        /// <summary>
        /// Series.
        /// </summary>
        public LineItem Series(int dataSeriesIndex)
        {
            // Only indexes past the end are reported here; a negative index reaches the list
            // indexer, which throws its own exception.
            if (GraphPane.CurveList.Count <= dataSeriesIndex)
            {
                throw new ArgumentException("Series number'" + dataSeriesIndex.ToString() + "' was not found.",
                                            "dataSeriesIndex");
            }

            return (LineItem)GraphPane.CurveList[dataSeriesIndex];
        }

        /// <summary>
        /// Series.
        /// </summary>
        public TextObj TextSeries(int dataSeriesIndex)
        {
            // The index counts every graph object on the pane, not only text objects, so an index
            // that points at another kind of object fails on the cast.
            if (GraphPane.GraphObjList.Count <= dataSeriesIndex)
            {
                throw new ArgumentException("Series number'" + dataSeriesIndex.ToString() + "' was not found.",
                                            "dataSeriesIndex");
            }

            return (TextObj)GraphPane.GraphObjList[dataSeriesIndex];
        }


        #endregion

        private void QSZedChart_SizeChanged(object sender, EventArgs e)
        {
        }
        public void CleanUpChartBitmaps()
        {
            // Only the whole-chart pair is disposed here, and the fields are nulled through ref so
            // the next ShowChartBitmap call captures again.
            CleanupBitmap(ref offScreenBmpEntireChart);
            CleanupBitmap(ref offScreenBackBmpEntireChart);
        }

        public void CleanupBitmap(ref Bitmap bitMap)
        {
            if (bitMap != null)
            {
                bitMap.Dispose();
                bitMap = null;
            }
        }
        public void ShowChartBitmap()
        {
            // The first capture is reused on later calls even if the chart has changed, until
            // CleanUpChartBitmaps clears it.
            if (offScreenBmpEntireChart == null)
            {
                Point screenPoint = this.PointToScreen(new Point(0, 0));
                Size size = new Size(Width, Height);
                Rectangle rect = new Rectangle(screenPoint, size);
                // The capture covers the control's full client size, starting at its screen
                // origin.
                this.offScreenBmpEntireChart = BitmapManipulator.capture(this, rect);
                this.offScreenBackBmpEntireChart = new Bitmap(this.offScreenBmpEntireChart);
            }

            UpdateChartDuringDisable(this, this.offScreenBmpEntireChart, this.offScreenBackBmpEntireChart);

        }
        /// <summary>
        /// Captures the area of another control but stores it in the same fields, so whichever
        /// overload captures first decides the image until cleanup.
        /// </summary>
        public void ShowChartBitmap(Control ctrl)
        {
            if (offScreenBmpEntireChart == null)
            {
                Point screenPoint = ctrl.PointToScreen(new Point(0, 0));
                Size size = ctrl.Size;
                Rectangle rect = new Rectangle(screenPoint, size);

                this.offScreenBmpEntireChart = BitmapManipulator.capture(ctrl, rect);
                this.offScreenBackBmpEntireChart = new Bitmap(this.offScreenBmpEntireChart);
            }
            UpdateChartDuringDisable(ctrl, this.offScreenBmpEntireChart, this.offScreenBackBmpEntireChart);

        }
        /// <summary>
        /// The clean back copy is drawn over the front bitmap, and the front is then drawn unscaled
        /// at the target's origin; both Graphics objects are disposed afterwards.
        /// </summary>
        public void UpdateChartDuringDisable(Control ctrl, Bitmap offScreenBmpEntireChart, Bitmap offScreenBackBmpEntireChart)
        {
            Graphics offScreenGraphics = Graphics.FromImage(offScreenBmpEntireChart);

            offScreenGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            offScreenGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            offScreenGraphics.DrawImageUnscaled(offScreenBackBmpEntireChart, 0, 0);

            Graphics graphics = ctrl.CreateGraphics();

            graphics.DrawImageUnscaled(offScreenBmpEntireChart, 0, 0);

            offScreenGraphics.Dispose();
            graphics.Dispose();
        }
        /// <summary>
        /// The overload taking a QSZedChart is the one chosen when a QSZedChart is passed, as
        /// ShowChartBitmap() does with this; it draws the same way.
        /// </summary>
        public void UpdateChartDuringDisable(QSZedChart chart, Bitmap offScreenBmpEntireChart, Bitmap offScreenBackBmpEntireChart)
        {
            Graphics offScreenGraphics = Graphics.FromImage(offScreenBmpEntireChart);

            offScreenGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            offScreenGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            offScreenGraphics.DrawImageUnscaled(offScreenBackBmpEntireChart, 0, 0);

            Graphics graphics = chart.CreateGraphics();


            graphics.DrawImageUnscaled(offScreenBmpEntireChart, 0, 0);

            offScreenGraphics.Dispose();
            graphics.Dispose();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Returning before base.OnPaint skips the background too, so a capture drawn onto the
            // control stays on screen.
            if (Disabled == true)
            {
                return;
            }
            base.OnPaint(e);
        }
       
        /// <summary>
        /// The bitmaps are disposed but the fields keep their references, so a new capture must be
        /// taken before the inner bitmap is drawn again.
        /// </summary>
        public void ResetChartBitmaps()
        {
            if (this.offScreenBmpInternalChart != null)
                this.offScreenBmpInternalChart.Dispose();
            if (this.offScreenBackBmpInternalChart != null)
                this.offScreenBackBmpInternalChart.Dispose();
        }

        /// <summary>
        /// Declared new, not override, so the check runs only when DoPrint is called through a
        /// QSZedChart reference; other print paths are stopped by the BeginPrint handler.
        /// </summary>
        public new void DoPrint()
        {

            if (!MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserPrint())
                return;
           
            base.DoPrint();
        }

        public Bitmap GetImage(int width, int height, float targetDPI, FontSpec fontSpec)
        {
           
            // store current fonts
                FontSpec tempTitleFontSpec = GraphPane.Title.FontSpec;
                FontSpec tempYTitleFontSpec = GraphPane.YAxis.Title.FontSpec;
                FontSpec tempXTitleFontSpec = GraphPane.XAxis.Title.FontSpec;
                FontSpec tempYAxisLabelsFontSpec = GraphPane.YAxis.Scale.FontSpec;

             FontSpec tempXAxisLabelsFontSpec = GraphPane.XAxis.Scale.FontSpec;
            
          // set new fonts

            if (targetDPI == 300.0f)
                {
                 //change fonts to target dpi scale on graphic pane
                    GraphPane.Title.FontSpec = fontSpec;
                    GraphPane.YAxis.Title.FontSpec = fontSpec;
                    GraphPane.XAxis.Title.FontSpec = fontSpec;
                    GraphPane.YAxis.Scale.FontSpec = fontSpec;
                    GraphPane.XAxis.Scale.FontSpec = fontSpec;
                
                }

                // Requests at any other DPI render with the current screen fonts.
                Bitmap grphiBuffer = GraphPane.GetImage(width, height, targetDPI);

                if (targetDPI == 300.0f)
                { // restore fonts back to default
                    // The saved FontSpec instances are put back, so the on-screen chart keeps its
                    // fonts after the export.
                    GraphPane.Title.FontSpec = tempTitleFontSpec;
                    GraphPane.YAxis.Title.FontSpec = tempYTitleFontSpec;
                    GraphPane.XAxis.Title.FontSpec = tempXTitleFontSpec;
                    GraphPane.YAxis.Scale.FontSpec = tempYAxisLabelsFontSpec;
                    GraphPane.XAxis.Scale.FontSpec = tempXAxisLabelsFontSpec;
                }

           return grphiBuffer; 
        }

       

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>        
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so only the base disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            // 
            // QSZedChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSZedChart";
            this.Size = new System.Drawing.Size(323, 150);
            this.SizeChanged += new System.EventHandler(this.QSZedChart_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
