/*
 * A user control that hosts a concentration chart alongside panels of axis, scale, label and
 * error-bar options, holding axis ranges in QSAxis fields and option choices in public flags. The
 * constructor builds the child controls and, when the main form's vertical scale ratio is not 1,
 * rescales the fonts and auto-size limits of the X, Y and secondary Y axes. Mouse input runs as
 * press, drag, release: a press on a pixel that maps to chart values sets a drag flag and places
 * the analysis form's cursor, moves keep updating it while the flag is set, and the release hides
 * the cursor, brings back the zoom-out buttons and resumes chart redraws. Resizing refits the
 * chart titles, and HideConcValuesGUIIfNecessary ties the visibility of the X-range inputs to the
 * value-label checkbox and the axis's log mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : UserControl
    {
        /// <summary>
        /// Ranges for the X and primary Y axes, each built from the three numbers 100, 0 and 20.
        /// </summary>
        public QSAxis XAxis = new QSAxis(100.0, 0.0, 20.0);
        public QSAxis YAxis = new QSAxis(100.0, 0.0, 20.0);
        /// <summary>
        /// Each secondary-axis display (concentration, CNV and the two ratios) has its own QSAxis,
        /// so each keeps its own values; the CNV and ratio axes start from 5, 1 and 1 rather than
        /// the concentration's 100, 0 and 20.
        /// </summary>
        public QSAxis Y2AxisConc = new QSAxis(100.0, 0.0, 20.0);
        public QSAxis Y2AxisCNV = new QSAxis(5.0, 1.0, 1.0);
        public QSAxis Y2AxisRatio = new QSAxis(5.0, 1.0, 1.0);
        public QSAxis Y2AxisRatio2 = new QSAxis(5.0, 1.0, 1.0);
        /// <summary>
        /// Scale flags come in auto and fixed pairs for Y and for the CNV, ratio and VIC
        /// concentration secondary axes; every auto flag starts on and every fixed flag starts off.
        /// </summary>
        public bool autoConcYScale = true;
        public bool autoConcY2CNVScale = true;
        public bool autoConcY2RatioScale = true;
        public bool autoConcY2VICConcScale = true;
        public bool autoConcYFixedScale = false;
        public bool autoConcY2CNVFixedScale = false;
        public bool autoConcY2RatioFixedScale = false;
        public bool autoConcY2VICConcFixedScale = false;
        /// <summary>
        /// Both error-bar flags start on. Of the X label flags only the name flag starts on, with
        /// value, well and log off.
        /// </summary>
        public bool autoConcErrorBars = true;
        public bool autoConcPoissonErrorBars = true;
        public bool ConcXName = true;
        public bool ConcXValue = false;
        public bool ConcXWell = false;
        public bool ConcXLog = false;

        /// <summary>Used when invalid values of X; Y; Y2 dragged-over. </summary>
        private bool QSMouseDown;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Child controls are public, except components, toolTip1 and groupBox1.
        /// </summary>
        public System.Windows.Forms.Panel panelMainConcentration;
        public System.Windows.Forms.Panel panelTopLeft;
        public BorderlessButton buttonPrint;
        public System.Windows.Forms.Button buttonCopy;
        public System.Windows.Forms.Button buttonZoomOut;
        public System.Windows.Forms.CheckBox checkBoxXLogScale;
        public System.Windows.Forms.Panel panelY2Axis;
        public System.Windows.Forms.RadioButton radioButtonShowRatio2;
        public System.Windows.Forms.RadioButton radioButtonShowRatio;
        public System.Windows.Forms.RadioButton radioButtonShowCNV;
        public System.Windows.Forms.RadioButton radioButtonShowVIC;
        public System.Windows.Forms.CheckBox checkBoxShowY2Axis;
        public System.Windows.Forms.Panel panelAxisName;
        public System.Windows.Forms.CheckBox checkBoxLabel;
        public System.Windows.Forms.CheckBox checkBoxNameXLabel;
        public System.Windows.Forms.CheckBox checkBoxWellXLabel;
        public System.Windows.Forms.CheckBox checkBoxValue;
        public System.Windows.Forms.CheckBox checkBoxMerge;
        public System.Windows.Forms.CheckBox checkBoxLogScale;
        public QSChart chart;
        public System.Windows.Forms.Panel panelFAMVIC;
        public System.Windows.Forms.CheckBox checkBoxVIC;
        public System.Windows.Forms.CheckBox checkBoxFAM;
        public System.Windows.Forms.Panel panelScale;
        public System.Windows.Forms.TextBox textBoxY2Min;
        public System.Windows.Forms.CheckBox checkBoxShowErrorBars;
        public TextBorderlessButton textBorderlessButtonChartOptions;
        public System.Windows.Forms.CheckBox checkBoxShowPoissonErrorBars;
        public System.Windows.Forms.CheckBox checkBoxFixedScale;
        public System.Windows.Forms.CheckBox checkBoxAutoScale;
        public TextBorderlessButton textBorderlessButtonScale;
        public System.Windows.Forms.TextBox textBoxYMin;
        public TextBorderlessButton textBorderlessButtonYMin;
        public System.Windows.Forms.TextBox textBoxXInterval;
        public System.Windows.Forms.TextBox textBoxXMin;
        public System.Windows.Forms.TextBox textBoxXMax;
        public System.Windows.Forms.TextBox textBoxY2Interval;
        public System.Windows.Forms.TextBox textBoxY2Max;
        public System.Windows.Forms.TextBox textBoxYInterval;
        public System.Windows.Forms.TextBox textBoxYMax;
        public TextBorderlessButton textBorderlessButtonXInterval;
        public TextBorderlessButton textBorderlessButtonXMin;
        public TextBorderlessButton textBorderlessButtonXMax;
        public TextBorderlessButton textBorderlessButtonY2Interval;
        public TextBorderlessButton textBorderlessButtonY2Min;
        public TextBorderlessButton textBorderlessButtonY2Max;
        public TextBorderlessButton textBorderlessButtonSetManualScale;
        public TextBorderlessButton textBorderlessButtonYInterval;
        public TextBorderlessButton textBorderlessButtonYMax;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.RadioButton radioButtonShowNone;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.CheckBox checkBoxInvertRatioCharts;
        public System.Windows.Forms.CheckBox checkBoxShow68Percent;

        public QSConcentrationChartCtrl()
        {
            InitializeComponent();
            // At a ratio of exactly 1 the designer fonts stay as they are. Otherwise every size is
            // multiplied by the ratio: at 1.5 the X labels become 12 point and the X title 18
            // point, X auto-fit runs from 12 down to 9, and each axis's maximum auto size becomes
            // 105.
            if (MainForm.scaleRatioY != 1.0)
            {
                chart.ChartAreas["Default"].AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 8), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", (float)(MainForm.scaleRatioY * 12), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // Math.Max keeps both auto-fit limits at 5 or more. At a ratio of 0.5 the maximum
                // works out to 4 and the minimum to 3, and both are raised to 5.
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 8.0));
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 6.0));
                chart.ChartAreas["Default"].AxisX.MaximumAutoSize = (float)(MainForm.scaleRatioY * 70);

                // Y and Y2 get the same scaled sizes: labels and titles start from 12 point and
                // auto-fit runs from 12 down to 6, unlike the X axis's 8-point labels.
                chart.ChartAreas["Default"].AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 12.0));
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 6.0));
                chart.ChartAreas["Default"].AxisY.MaximumAutoSize = (float)(MainForm.scaleRatioY * 70);

                chart.ChartAreas["Default"].AxisY2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisY2.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisY2.LabelAutoFitMaxFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 12.0));
                chart.ChartAreas["Default"].AxisY2.LabelAutoFitMinFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 6.0));
                chart.ChartAreas["Default"].AxisY2.MaximumAutoSize = (float)(MainForm.scaleRatioY * 70);
            }
        }

        private void chartConcentration_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            double pValueX, pValueY;
            // The press counts only if the pixel converts to chart values; the returned flag
            // decides whether a drag starts.
            bool legalDigitalPixel = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chart, point, out pValueX, out pValueY);

            if (true == legalDigitalPixel)
            {
                this.QSMouseDown = true;
            }
            else
            {
                // Erroneous values extracted from pixels - ignore
                this.QSMouseDown = false;
                // A press outside valid chart values pauses chart redraws. The following MouseUp
                // clears this flag again, for an ignored press as well as a valid one.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return;
            }

            // Only after a valid press is the chart's select mode reset to NONE, before the cursor
            // is placed.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chart, MainForm.ChartSelectMode.NONE);

            // Calling the move handler directly puts the cursor at the press point at once,
            // without waiting for the mouse to move; this works because QSMouseDown was set just
            // above.
            chartConcentration_MouseMove(sender, e);
        }

        private void chartConcentration_MouseMove(object sender, MouseEventArgs e)
        {
            // Plain hovering without a valid press leaves the cursor where it is.
            if (this.QSMouseDown)
            {
                Point point = new Point(e.X, e.Y);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chart, point);
            }
        }

        private void chartConcentration_MouseUp(object sender, MouseEventArgs e)
        {
            // A press that never started a drag still hides the cursor, brings back the
            // zoom-out buttons and resumes chart redraws.
            if (!this.QSMouseDown)
            {
                QSAnalyzeCharts.HideCursor(chart);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
                return;
            }

            // The drag flag is cleared first, so later moves no longer reposition the cursor.
            // Apart from this reset, both paths through MouseUp end with the same three calls.
            this.QSMouseDown = false;

            QSAnalyzeCharts.HideCursor(chart);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
        }

        private void chartConcentration_SizeChanged(object sender, EventArgs e)
        {
            // In the designer the handler returns before title fitting, so titles are adjusted
            // only in the running application.
            if (this.DesignMode)
            {
                return;
            }

            // Runs on every size change, so the titles are refit to each new chart size.
            QSAnalyzeCharts.AdjustChartTitles(chart);
        }

        /// <summary>
        /// Sets visibility only, reading the value checkbox and the X axis log mode; it changes no
        /// axis values. Call it again after either of them changes, or the X inputs will not match.
        /// </summary>
        public void HideConcValuesGUIIfNecessary()
        {
            // Hide the value GUI if user selects to show names only
            checkBoxXLogScale.Visible = this.checkBoxValue.Checked;

            textBorderlessButtonXMin.Visible = checkBoxValue.Checked;
            textBorderlessButtonXMax.Visible = checkBoxValue.Checked;

            // The min and max inputs follow the value checkbox alone, but the interval inputs also
            // need a linear X axis. On a logarithmic axis they stay hidden even when values are
            // shown.
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                textBorderlessButtonXInterval.Visible = false;
                textBoxXInterval.Visible = false;
            }
            else
            {
                textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                textBoxXInterval.Visible = checkBoxValue.Checked;
            }
            textBoxXMin.Visible = checkBoxValue.Checked;
            textBoxXMax.Visible = checkBoxValue.Checked;
        }
    }
}
