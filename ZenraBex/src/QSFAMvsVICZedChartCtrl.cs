/*
 * Draws a scatter chart of channel 1 amplitude against channel 2 amplitude on a ZedGraph pane,
 * with two threshold series, five colour-coded single-well series and a hidden drawing overlay.
 * Construction builds those series and applies edit permissions. UpdateChart syncs the axis ranges
 * with the shared analysis form, copies auto-scaled limits back into XAxis and YAxis, and rebuilds
 * series data only when a static flag asks for it. The manual-scale handler checks six text boxes
 * and settles each axis; only when values change does it reset intensity maps, redraw, clear the
 * selection and redraw threshold lines. XAxis and YAxis hold the range state these methods share.
 */
namespace ZenraBex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class QSFAMvsVICZedChartCtrl : UserControl
    {
        public bool autoFAMvsVICXFixedScale;
        /// <summary>
        /// When true, UpdateChart copies the chart's computed X scale (max, min, major step) back
        /// into XAxis after recalculation; false leaves XAxis as the user set it.
        /// </summary>
        public bool autoFAMvsVICXScale = true; 
        public bool autoFAMvsVICYFixedScale;
        /// <summary>
        /// Same role as the X flag, but for the Y axis and YAxis.
        /// </summary>
        public bool autoFAMvsVICYScale = true;
        /// <summary>
        /// Range state for the horizontal axis, read and written by UpdateChart and the
        /// manual-scale handler, and filled from the text boxes when the options panel opens.
        /// </summary>
        public QSAxis XAxis = new QSAxis(25000.0, 0.0, 5000.0);
        public QSAxis YAxis = new QSAxis(25000.0, 0.0, 5000.0);
        private IContainer components;
        public QSZedChart chartFAMvsVIC;
        public TextBorderlessButton textBorderlessButtonAnalyzeOptions;
        private ToolTip toolTip1;
        private TextBorderlessButton textBorderlessButtonVICThresholdLabel;
        private TextBorderlessButton textBorderlessButtonFAMThresholdLabel;
        /// <summary>
        /// Existence flags and counters for the intensity-map series. ResetIntensityMapSeries
        /// zeroes all of them, and UpdateCharts reads the flags to decide whether a rebuild is
        /// pending.
        /// </summary>
        public bool FAMvsVICIntensityMapSeriesExist;
        public bool FAMvsVICIntensityMapSeriesFAMNegVICNegExist;
        public bool FAMvsVICIntensityMapSeriesFAMNegVICPosExist;
        public bool FAMvsVICIntensityMapSeriesFAMPosVICNegExist;
        public bool FAMvsVICIntensityMapSeriesFAMPosVICPosExist;
        public bool FAMvsVICIntensityMapSeriesUnassignedExist;
        public int FAMvsVICIntensityMapSeries;
        public int FAMvsVICIntensityMapSeriesFAMNegVICNeg;
        public int FAMvsVICIntensityMapSeriesFAMNegVICPos;
        public int FAMvsVICIntensityMapSeriesFAMPosVICNeg;
        public int FAMvsVICIntensityMapSeriesFAMPosVICPos;
        public int FAMvsVICIntensityMapSeriesUnassigned;
        public bool FAMvsVICLog;
        public RadioButton radioButton1FAMvsVICSelect;
        public RadioButton radioButton2FAMvsVICThreshold;
        public RadioButton radioButton3FAMvsVICZoom;
        private bool QSMouseDown;
        /// <summary>
        /// Created empty in Initialize and emptied by ResetSelectedRegion whenever the scale
        /// changes, because old selections no longer match the redrawn axes.
        /// </summary>
        public List<SelectedRegion> SelectedRegionList;
        public bool ScrollbarSelected;
        public TextBox textBoxFAMThreshold;
        public TextBox textBoxVICThreshold;
        public TransparentPanel panelSelectedInfo;
        private TextBorderlessButton textBorderlessButtonClearSelectedData;
        public RichTextBox richTextBoxSelectedInfo;
        public DrawObjectCtrl drawObjectCtrl;
    
        private Panel panelMainFAMvsVIC;
        public Panel panelFAMvsVICThreshold;
            public Panel panelAmplitudeScale;
            public TextBorderlessButton textBorderlessButtonChartFAMOptions;
            public TextBox textBoxXInterval;
            public TextBox textBoxXMin;
            public TextBox textBoxXMax;
            public TextBox textBoxYInterval;
            public TextBox textBoxYMax;
            public TextBox textBoxYMin;
            public CheckBox checkBoxFixedScale;
            public TextBorderlessButton textBorderlessButtonXInterval;
            public TextBorderlessButton textBorderlessButtonXMin;
            public TextBorderlessButton textBorderlessButtonXMax;
            public TextBorderlessButton textBorderlessButtonSetManualScale;
            private TextBorderlessButton textBorderlessButtonFAMScale;
            public TextBorderlessButton textBorderlessButtonYInterval;
            public TextBorderlessButton textBorderlessButtonYMin;
            public CheckBox checkBoxAutoScale;
            public TextBorderlessButton textBorderlessButtonYMax;
    
        private Panel panelDataQuality;
        public TextBox textBoxDataQuality;
        private TextBorderlessButton textBorderlessButtonDataQuality;
        public CheckBox checkBoxIntensity;
    
        public CheckBox checkBoxLogScale;
            public TextBorderlessButton textBorderlessButtonVICThreshold;
            public Panel panelTopLeft;
            private BorderlessButton buttonPrint;
            private Button buttonCopy;
            public Button buttonZoomOut;
        

        /// <summary>
        /// The designer controls must exist before Initialize runs, since Initialize uses
        /// chartFAMvsVIC and the threshold text boxes.
        /// </summary>
        public QSFAMvsVICZedChartCtrl()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// Sets up the overlay, selection list, chart series, axis titles and threshold editing
        /// rights. It runs once, from the constructor.
        /// </summary>
        private void Initialize()
        {
            this.QSMouseDown = false;

            // The overlay is created only if the designer has not already supplied one. It is
            // hidden either way until a drawing mode shows it.
            if (this.drawObjectCtrl == null)
            {
                this.drawObjectCtrl = new DrawObjectCtrl(this.chartFAMvsVIC, MainForm.ChartType.FAM_VERSUS_VIC);
            }
            this.drawObjectCtrl.Visible = false;

            this.SelectedRegionList = new List<SelectedRegion>();

            // Both threshold series share the same style: red lines with no symbols. They are
            // created before the data series.
            this.chartFAMvsVIC.CreateSeries("seriesFAMThreshold", Color.Red, Color.Red, true, false, 3, 1, SymbolType.Circle, false, FillType.None);
            this.chartFAMvsVIC.CreateSeries("seriesVICThreshold", Color.Red, Color.Red, true, false, 3, 1, SymbolType.Circle, false, FillType.None);

            // Each of the five classification series draws symbols only, at size 5 with no
            // connecting line, so each well's points show as separate dots.
            int symbSize = 5;
            Color unassignedColor = Color.FromArgb(255, 254, 0, 0);         // red
            Color famNegvicNegColor = Color.FromArgb(255, 1, 1, 1);            // black
            Color famPosVicNegColor = Color.FromArgb(255, 0, 191, 255);        // blue
            Color famPosVicPosColor = Color.FromArgb(255, 254, 128, 0);        // orange
            Color famNegVicPosColor = Color.FromArgb(255, 0, 254, 0);          // green

            chartFAMvsVIC.CreateSeries( "seriesSingleWellUnassignedAmplitude", unassignedColor, unassignedColor,
                false, false, 2, symbSize, SymbolType.Circle, false, FillType.None );
            chartFAMvsVIC.CreateSeries( "seriesSingleWellFAMNegVICNegAmplitude", famNegvicNegColor, famNegvicNegColor,
                false, false, 2, symbSize, SymbolType.Circle, false, FillType.None );
            chartFAMvsVIC.CreateSeries( "seriesSingleWellFAMPosVICNegAmplitude", famPosVicNegColor, famPosVicNegColor,
                false, false, 2, symbSize, SymbolType.Circle, false, FillType.None );
            chartFAMvsVIC.CreateSeries( "seriesSingleWellFAMPosVICPosAmplitude", famPosVicPosColor, famPosVicPosColor,
                false, false, 2, symbSize, SymbolType.Circle, false, FillType.None );
            chartFAMvsVIC.CreateSeries( "seriesSingleWellFAMNegVICPosAmplitude", famNegVicPosColor, famNegVicPosColor,
                false, false, 2, symbSize, SymbolType.Circle, false, FillType.None );

            ((Axis)chartFAMvsVIC.GraphPane.XAxis).Title.Text = "Channel 2 Amplitude";
            ((Axis)chartFAMvsVIC.GraphPane.YAxis).Title.Text = "Channel 1 Amplitude";

            // Users without rights to edit analysis can still see the thresholds but cannot type
            // new values or use the VIC threshold button.
            if( !MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditManualOrAutoAnalysis() )
            {
                this.textBoxFAMThreshold.ReadOnly = true;
                this.textBoxVICThreshold.ReadOnly = true;
                this.textBorderlessButtonVICThreshold.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true when the intensity map for the current display mode has not been built yet,
        /// meaning the caller must rebuild it. In reaction-map mode only the
        /// FAM-positive/VIC-positive flag counts; otherwise only the combined flag counts.
        /// </summary>
        public bool UpdateCharts()
        {
            if( DrawObjectCanvas.IsReactionMap )
            {
                if( !this.FAMvsVICIntensityMapSeriesFAMPosVICPosExist )
                    return true;
            }
            else
            {
                if( !this.FAMvsVICIntensityMapSeriesExist )
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Zeroes every intensity-map counter and flag, empties the five single-well series, and
        /// asks the analysis form to remove the six intensity series from the chart. After that,
        /// UpdateCharts reports that a rebuild is needed.
        /// </summary>
        public void ResetIntensityMapSeries()
        {
            FAMvsVICIntensityMapSeries = 0;
            FAMvsVICIntensityMapSeriesExist = false;

            FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
            FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
            FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
            FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
            FAMvsVICIntensityMapSeriesUnassigned = 0;

            FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
            FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
            FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
            FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
            FAMvsVICIntensityMapSeriesUnassignedExist = false;

            (this.chartFAMvsVIC.Series("seriesSingleWellUnassignedAmplitude", false)).Clear();
            (this.chartFAMvsVIC.Series("seriesSingleWellFAMNegVICNegAmplitude", false)).Clear();
            (this.chartFAMvsVIC.Series("seriesSingleWellFAMPosVICNegAmplitude", false)).Clear();
            (this.chartFAMvsVIC.Series("seriesSingleWellFAMPosVICPosAmplitude", false)).Clear();
            (this.chartFAMvsVIC.Series("seriesSingleWellFAMNegVICPosAmplitude", false)).Clear();

            // These series are looked up by name with the same false argument used for the
            // single-well lookups, then handed to the analysis form to remove.
            LineItem FAMvsVICSeries = this.chartFAMvsVIC.Series("seriesFAMVersusVIC", false);
            LineItem FAMPosVICPosAmplitudeSeries = this.chartFAMvsVIC.Series("seriesFAMPosVICPosAmplitude", false);
            LineItem FAMPosVICNegAmplitudeSeries = this.chartFAMvsVIC.Series("seriesFAMPosVICNegAmplitude", false);
            LineItem FAMNegVICPosAmplitudeSeries = this.chartFAMvsVIC.Series("seriesFAMNegVICPosAmplitude", false);
            LineItem FAMNegVICNegAmplitudeSeries = this.chartFAMvsVIC.Series("seriesFAMNegVICNegAmplitude", false);
            LineItem UnassignedAmplitudeSeries = this.chartFAMvsVIC.Series("seriesUnassignedAmplitude", false);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveFAMvsVICIntensity( FAMvsVICSeries, FAMPosVICPosAmplitudeSeries,
                FAMPosVICNegAmplitudeSeries, FAMNegVICPosAmplitudeSeries, FAMNegVICNegAmplitudeSeries, UnassignedAmplitudeSeries );
            // The shared static intensity maps are dropped as well, so the next build starts from
            // nothing.
            QSAnalyzeCharts.IntensityMaps = null;

        }

        /// <summary>
        /// The button's own text holds the panel state. "Options" means the panel is closed, and
        /// clicking it opens the panel and changes the text to "Hide".
        /// </summary>
        private void textBorderlessButtonChartFAMvsVICFAMOptions_CheckedChanged(object sender, EventArgs e)
        {
            if (this.textBorderlessButtonChartFAMOptions.Text == "Options")
            {
                this.textBorderlessButtonChartFAMOptions.Text = "Hide";
                // On opening, the scale text boxes are filled from the chart's current axes, and
                // the same values are written into YAxis and XAxis through the out parameters.
                QSAnalyzeCharts.setChartDefaultSettings(this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, out YAxis.Max, out YAxis.Min, out YAxis.Interval, this.chartFAMvsVIC.GraphPane.YAxis);
                QSAnalyzeCharts.setChartDefaultSettings(this.textBoxXMax, this.textBoxXMin, this.textBoxXInterval, out XAxis.Max, out XAxis.Min, out XAxis.Interval, this.chartFAMvsVIC.GraphPane.XAxis);                
            }
            else
            {
                this.textBorderlessButtonChartFAMOptions.Text = "Options";
            }
            // Runs on every click, opening or closing, so the panel always matches the new button
            // text.
            QSAnalyzeCharts.setChartOptionsPanel(this.panelAmplitudeScale, this.textBorderlessButtonChartFAMOptions, this.textBorderlessButtonSetManualScale);
        }

        private void UpdateFAMvsVICCursor()
        {

        }

        /// <summary>
        /// Refreshes the chart. Display modes are set from the selected wells, then the Y axis is
        /// settled and then the X axis, each by a manual-scale check followed by a recalculation.
        /// </summary>
        public void UpdateChart(bool showClusters = false)
        {
            MainForm.QSMainForm.manualClusteringCtrl0.SetDrawObjectCanvasDisplayModesBasedOnSelectedWells();

            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, YAxis.Max, YAxis.Min, YAxis.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, true, false, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, XAxis.Max, XAxis.Min, XAxis.Interval, false, false, false, true, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, false, false, false, true, false, false);
            
            // With auto-scale on, the limits the chart computed become the stored range. On a log
            // axis they are also kept as the log limits.
            if (this.autoFAMvsVICYScale == true)
            {
                YAxis.Max = ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Max;
                YAxis.Min = ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min;
                YAxis.Interval = ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.MajorStep;

                if (((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog == true)
                {
                    YAxis.MaxLog = ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Max;
                    YAxis.MinLog = ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min;
                }
            }
            if (this.autoFAMvsVICXScale == true)
            {
                XAxis.Max = ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Max;
                XAxis.Min = ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min;
                XAxis.Interval = ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.MajorStep;

                if (((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog == true)
                {
                    XAxis.MaxLog = ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Max;
                    XAxis.MinLog = ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min;
                }
            }

            // The static flag lets a caller skip one data rebuild by setting it false before
            // calling. It is reset to true straight after, so the next call rebuilds again.
            if (QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateFAMvsVICSeriesDataAndTitles(showClusters, true);
            }
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;

            this.UpdateBitmaps(true);
        }

        /// <summary>
        /// Empties the selection text, hides its panel and drops every stored region.
        /// </summary>
        public void ResetSelectedRegion()
        {
            this.richTextBoxSelectedInfo.Text = "";
            this.panelSelectedInfo.Visible = false;
            this.SelectedRegionList.Clear();
        }

        #region FormsAnalysis
        /// <summary>
        /// Applies the manual axis scale from the six text boxes. With UpdateFixedValues true, it
        /// also saves the result as the fixed scale.
        /// </summary>
        public void textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The old values are kept so the end of the method can tell whether anything changed.
            // The temp values start as the current ones.
            double oldYMax = YAxis.Max, oldYMin = YAxis.Min, oldYInterval = YAxis.Interval;
            double oldXMax = XAxis.Max, oldXMin = XAxis.Min, oldXInterval = XAxis.Interval;
            double tempYMax = YAxis.Max, tempYMin = YAxis.Min, tempYInterval = YAxis.Interval;
            double tempXMax = XAxis.Max, tempXMin = XAxis.Min, tempXInterval = XAxis.Interval; 

            // All six boxes must parse within ±1e9 before any stored value changes. The first
            // failure resets only that axis on the chart and leaves the method.
            if (!QSAnalyzeCharts.CheckScaleValue( this.textBoxYMax, -1e+09, 1e+09, YAxis.MaxDefault, out tempYMax, false ))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.GraphPane.YAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue( this.textBoxYMin, -1e+09, 1e+09, YAxis.MinDefault, out tempYMin, false ))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.GraphPane.YAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue( this.textBoxYInterval, -1e+09, 1e+09, YAxis.IntervalDefault, out tempYInterval, false ))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.GraphPane.YAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue( this.textBoxXMax, -1e+09, 1e+09, XAxis.MaxDefault, out tempXMax, false ))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.GraphPane.XAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue( this.textBoxXMin, -1e+09, 1e+09, XAxis.MinDefault, out tempXMin, false ))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.GraphPane.XAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue( this.textBoxXInterval, -1e+09, 1e+09, XAxis.IntervalDefault, out tempXInterval, false ))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(this.chartFAMvsVIC.GraphPane.XAxis);
                return;
            }

            // On a log Y axis, a max of 0 or less becomes 1 and the interval box is ignored. If
            // the entered min is not below the max, the stored range is left as it was, so the
            // check below sees the previous values.
            if( ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog ) 
            {
                if( tempYMax <= 0 )
                    tempYMax = 1;
                if( tempYMin < tempYMax )
                {
                    YAxis.Max = tempYMax;
                    YAxis.Min = tempYMin;
                }
            }
            else
            {
                if( tempYMin < tempYMax )
                {
                    YAxis.Max = tempYMax;
                    YAxis.Min = tempYMin;
                    YAxis.Interval = tempYInterval;
                }
            }

            if( ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog ) 
            {
                if( tempXMax <= 0 )
                    tempXMax = 1;
                if( tempXMin < tempXMax )
                {
                    XAxis.Max = tempXMax;
                    XAxis.Min = tempXMin;
                }
            }
            else
            {
                if( tempXMin < tempXMax )
                {
                    XAxis.Max = tempXMax;
                    XAxis.Min = tempXMin;
                    XAxis.Interval = tempXInterval;
                }
            }

            // A bad Y range stops the whole method here, so the X axis is not processed at all.
            if (YAxis.Max <= YAxis.Min)
            {
                MessageBox.Show("Please make sure the Max is > the min and both are valid integers between -10000 and 32768", "Incorrect Value",MessageBoxButtons.OK);
                return;
            }

            // A missing or negative interval becomes a fifth of the range. For example, max 25000
            // and min 0 give 5000, which is 5 steps and passes the check below.
            if (YAxis.Interval <= 0)
            {
                YAxis.Interval = Math.Max(.0000000001, (YAxis.Max - YAxis.Min) / 5);
            }

            double interval = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
            this.textBoxYInterval.Text = interval.ToString("g7");

            // If the interval gives more than 50 steps or less than 1 step, it is replaced by a
            // fiftieth of the range, rounded to a whole number. For example, 25000 to 0 with
            // interval 100 gives 250 steps, so the interval becomes 500. For a range of 10, a
            // fiftieth is 0.2, which rounds to 0, so the unrounded 0.2 is kept.
            if ((YAxis.Max - YAxis.Min) / YAxis.Interval > 50 || (YAxis.Max - YAxis.Min) / YAxis.Interval < 1)
            {
                YAxis.Interval = Math.Max(.0000000001, (YAxis.Max - YAxis.Min) / 50);
                interval = (int)Math.Round((MathHelper.RoundToSignificantFigures(YAxis.Interval, 5)), MidpointRounding.AwayFromZero);
                if (interval <= 0)
                    interval = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
                this.textBoxYInterval.Text = interval.ToString("g7");
            }
            YAxis.Interval = interval;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, YAxis.Max, YAxis.Min, YAxis.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, true, false, false, false, false, false);

            // The fixed values are saved only when the caller asks for it. The button handler
            // always asks.
            if( UpdateFixedValues ) 
                QSAxis.SetFixedValues( this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog,
                    YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog );

            // On a log axis, the resulting log limits are clamped to at least 1 and copied into
            // Max and Min, so both pairs agree.
            if( ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog ) 
            {
                QSAxis.SetAxisScaleInfoLog( this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.YAxis),
                    YAxis.MaxLog, YAxis.MinLog, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog, out YAxis.MaxLog, out YAxis.MinLog );
                YAxis.Max = YAxis.MaxLog = Math.Max( 1, YAxis.MaxLog );
                YAxis.Min = YAxis.MinLog = Math.Max( 1, YAxis.MinLog );
            }
            else 
            {
                QSAxis.SetAxisScaleInfoLinear( this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.YAxis),
                    YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, out YAxis.Max, out YAxis.Min, out YAxis.Interval );
            }

            // The text boxes and fixed values are updated from the settled numbers before the
            // ZedGraph axis gets them. Only the Y axis then gets the FixForYAxisLogScaleBug call.
            QSAxis.SetTextBoxAxisScaleInfo( ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog, this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog );
            QSAxis.SetFixedAxisScaleInfo( UpdateFixedValues, this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog, YAxis.Max, YAxis.Min, YAxis.Interval,
                YAxis.FixedMax, YAxis.FixedMin, YAxis.FixedInterval, YAxis.FixedMaxLog, YAxis.FixedMinLog, 
                out YAxis.FixedMax, out YAxis.FixedMin, out YAxis.FixedInterval, out YAxis.FixedMaxLog, out YAxis.FixedMinLog );
            QSAxis.UpdateAxis( ((Axis)this.chartFAMvsVIC.GraphPane.YAxis), YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog );
            QSAxis.FixForYAxisLogScaleBug( ((Axis)this.chartFAMvsVIC.GraphPane.YAxis) );

            // The X axis follows the same steps as the Y axis, from the interval default to the
            // pass into the ZedGraph axis.
            if (XAxis.Max <= XAxis.Min)
            {
                MessageBox.Show("Please make sure the Max is > the min and both are valid integers between -10000 and 32768", "Incorrect Value", MessageBoxButtons.OK);
                return;
            }

            if (XAxis.Interval <= 0)
            {
                XAxis.Interval = Math.Max(.0000000001, (XAxis.Max - XAxis.Min) / 5);
            }

            interval = MathHelper.RoundToSignificantFigures(XAxis.Interval, 5);
            this.textBoxXInterval.Text = interval.ToString("g7");

            if ((XAxis.Max - XAxis.Min) / XAxis.Interval > 50 || (XAxis.Max - XAxis.Min) / XAxis.Interval < 1)
            {
                XAxis.Interval = Math.Max(.0000000001, (XAxis.Max - XAxis.Min) / 50);
                interval = (int)Math.Round((MathHelper.RoundToSignificantFigures(XAxis.Interval, 5)), MidpointRounding.AwayFromZero);
                if (interval <= 0)
                    interval = MathHelper.RoundToSignificantFigures(XAxis.Interval, 5);
                this.textBoxXInterval.Text = interval.ToString("g7");
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, XAxis.Max, XAxis.Min, XAxis.Interval, false, false, false, true, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, this.chartFAMvsVIC, false, false, false, true, false, false);

            if( UpdateFixedValues ) 
                QSAxis.SetFixedValues( this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog,
                    XAxis.Max, XAxis.Min, XAxis.Interval, ref XAxis.FixedMax, ref XAxis.FixedMin, ref XAxis.FixedInterval, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog );

            if( ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog ) 
            {
                QSAxis.SetAxisScaleInfoLog( this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.XAxis),
                    XAxis.MaxLog, XAxis.MinLog, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog, out XAxis.MaxLog, out XAxis.MinLog );
                XAxis.Max = XAxis.MaxLog = Math.Max( 1, XAxis.MaxLog );
                XAxis.Min = XAxis.MinLog = Math.Max( 1, XAxis.MinLog );
            }
            else 
            {
                QSAxis.SetAxisScaleInfoLinear( this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.XAxis),
                    XAxis.Max, XAxis.Min, XAxis.Interval, ref XAxis.FixedMax, ref XAxis.FixedMin, ref XAxis.FixedInterval, out XAxis.Max, out XAxis.Min, out XAxis.Interval );
            }

            QSAxis.SetTextBoxAxisScaleInfo( ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog, this.textBoxXMax, this.textBoxXMin, this.textBoxXInterval, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog );
            QSAxis.SetFixedAxisScaleInfo( UpdateFixedValues, this.checkBoxFixedScale.Checked, ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog, XAxis.Max, XAxis.Min, XAxis.Interval,
                XAxis.FixedMax, XAxis.FixedMin, XAxis.FixedInterval, XAxis.FixedMaxLog, XAxis.FixedMinLog, 
                out XAxis.FixedMax, out XAxis.FixedMin, out XAxis.FixedInterval, out XAxis.FixedMaxLog, out XAxis.FixedMinLog );
            QSAxis.UpdateAxis( ((Axis)this.chartFAMvsVIC.GraphPane.XAxis), XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog );


            // If all six values are unchanged, the method returns without redrawing. If only an
            // interval changed, the chart is redrawn but the intensity maps are kept. If any limit
            // changed, the maps are reset and the data rebuild is forced.
            if( oldYMax == YAxis.Max && oldYMin == YAxis.Min && oldYInterval == YAxis.Interval
                && oldXMax == XAxis.Max && oldXMin == XAxis.Min && oldXInterval == XAxis.Interval )
                return;
            else if( oldYMax != YAxis.Max || oldYMin != YAxis.Min ||  oldXMax != XAxis.Max || oldXMin != XAxis.Min )
            {
                ResetIntensityMapSeries();
                QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            }

            // The overlay becomes one pixel narrower on every call that gets this far.
            this.drawObjectCtrl.Width = this.drawObjectCtrl.Size.Width - 1;
            // Redraw with clusters shown in reaction-map mode. After that, the old selection is
            // cleared and the threshold lines are redrawn to fit the new scale.
            UpdateChart( DrawObjectCanvas.IsReactionMap );

            ResetSelectedRegion();

            CorrectLogScaleStripThresholds();

            MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateAllFAM_VICThresholdLines(true);

            this.UpdateBitmaps(true);
        }

        public void CorrectLogScaleStripThresholds()
        {
        }

        /// <summary>
        /// Event entry point for the button. It always applies the scale and saves it as the fixed
        /// values.
        /// </summary>
        public void textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(true);
        }
        #endregion FormsAnalysis
    }
}
