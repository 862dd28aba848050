/*
 * Hosts the events chart and its option controls, and keeps the chart axes, the checkboxes and the
 * YAxisEvents scale values in step. The five dye and count checkboxes feed SetChartEventMode,
 * which stores a ChartEventMode on the charts form. showChartDisplay then has that form fill the
 * series through MakeCustomData, enables the series that match the mode, scales both axes through
 * the QSAxis helpers and shows the control again. The charts form's SkipUpdate flag ties the
 * handlers together: while it is raised, handlers that test it skip their redraw.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static ZenraBex.QSAnalyzeCharts;

namespace ZenraBex
{
    /// <summary>
    /// Events chart control. Its state lives in public fields that the analyze charts form reads.
    /// The handlers coordinate through that form's SkipUpdate flag, which suppresses nested redraws
    /// while checkboxes are set in code.
    /// </summary>
    public class QSEventsChartCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Mirrors checkBoxFixedYScale and is kept mutually exclusive with autoEventsYScale.
        /// </summary>
        public bool autoEventsYFixedScale;

        /// <summary>
        /// Mirrors checkBoxValue. The values handler writes it, and showChartDisplay clears it
        /// together with the checkbox each time it builds the EVENTS view.
        /// </summary>
        public bool EventsXValue;
        /// <summary>
        /// The last well label choice. The well handler stores it, and the values handler writes it
        /// back into checkBoxWellXLabel when values mode is turned off.
        /// </summary>
        public bool EventsXWell;
        /// <summary>
        /// Copy of the x log checkbox, refreshed each time the X log worker runs.
        /// </summary>
        public bool EventsXLog;
        /// <summary>
        /// Copy of the y log checkbox, written only when the Y log worker runs for the RATIO chart
        /// type.
        /// </summary>
        public bool EventsYLog;
        public bool EventsAutoScale;
        public bool EventsFixedScale;
        /// <summary>
        /// Holds the current, log and fixed scale values. Many of these fields are passed by ref or
        /// out to QSAxis helpers.
        /// </summary>
        public QSAxis XAxisEvents = new QSAxis(100, 0, 20);
        /// <summary>
        /// Y counterpart of XAxisEvents, and the main scale state. Auto mode copies the computed
        /// axis into it, and the manual scale method rewrites it through out and ref arguments. The
        /// Y log worker reads MaxLog and MinLog from it to set the axis range.
        /// </summary>
        public QSAxis YAxisEvents = new QSAxis(100, 0, 20);
        /// <summary>
        /// Set only when MouseDown lands on valid chart coordinates; it gates the cursor updates in
        /// MouseMove.
        /// </summary>
        bool QSMouseDown;
        /// <summary>
        /// Starts true, matching the designer default of checkBoxAutoYScale.
        /// </summary>
        public bool autoEventsYScale = true;
        public bool autoEventsErrorBars = true;
        public bool autoEventsPoissonErrorBars = true;
        /// <summary>
        /// Starts true, matching checkBoxNameXLabel; leaving values mode restores the name label
        /// from it.
        /// </summary>
        public bool EventsXName = true;
        /// <summary>
        /// Container passed to the ToolTip constructor in InitializeComponent, so the tooltip
        /// belongs to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panelMainEvents;
        public Panel panelTopLeft;
        public System.Windows.Forms.Button buttonCopy;
        public BorderlessButton buttonPrint;
        public System.Windows.Forms.Button buttonZoomOut;
        public Panel panelScale;
        public TextBorderlessButton textBorderlessButtonChartOptions;
        public TextBox textBoxXMin;
        public TextBorderlessButton textBorderlessButtonXMin;
        public CheckBox checkBoxShowPoissonErrorBars;
        public TextBox textBoxYMin;
        private TextBorderlessButton textBorderlessButtonScale;
        public TextBorderlessButton textBorderlessButtonYMin;
        public System.Windows.Forms.TextBox textBoxXInterval;
        public System.Windows.Forms.TextBox textBoxXMax;
        public System.Windows.Forms.TextBox textBoxYInterval;
        public System.Windows.Forms.TextBox textBoxYMax;
        public TextBorderlessButton textBorderlessButtonXInterval;
        public TextBorderlessButton textBorderlessButtonXMax;
        public System.Windows.Forms.CheckBox checkBoxShowErrorBars;
        public System.Windows.Forms.CheckBox checkBoxFixedYScale;
        public TextBorderlessButton textBorderlessButtonSetManualScale;
        public TextBorderlessButton textBorderlessButtonYInterval;
        public System.Windows.Forms.CheckBox checkBoxAutoYScale;
        public TextBorderlessButton textBorderlessButtonYMax;
        public Panel panelEvents;
        public CheckBox checkBoxEventsTotal;
        public CheckBox checkBoxEventsNeg;
        public CheckBox checkBoxEventsPos;
        public CheckBox checkBoxVICEvents;
        public CheckBox checkBoxFAMEvents;
        public System.Windows.Forms.CheckBox checkBoxEventsXLogScale;
        public Panel panelAxisName;
        public CheckBox checkBoxLabel;
        public System.Windows.Forms.CheckBox checkBoxNameXLabel;
        public System.Windows.Forms.CheckBox checkBoxWellXLabel;
        public System.Windows.Forms.CheckBox checkBoxValue;
        public System.Windows.Forms.CheckBox checkBoxMerge;
        public System.Windows.Forms.CheckBox checkBoxLogScale;
        public QSChart chart;
        private ToolTip toolTip1;
        /// <summary>
        /// radioButton1 is captioned both, radioButton2 merged and radioButton3 single.
        /// radioButton2 starts checked in the designer, and each handler copies its choice into the
        /// table control's combo box.
        /// </summary>
        public RadioButton radioButton1;
        public RadioButton radioButton2;
        public RadioButton radioButton3;

        public QSEventsChartCtrl()
        {
            // Must run before the rescaling below, because it creates the chart area that the code
            // looks up by the name Default.
            InitializeComponent();

            // Fonts are rescaled only when the screen ratio differs from 1. At ratio 1.5, the X
            // labels are 12 pt, the title 18 pt, the autofit maximum 12 and the minimum 9. At
            // ratio 0.5, both autofit sizes are held at the floor of 5.
            if (MainForm.scaleRatioY != 1.0)
            {
                chart.ChartAreas["Default"].AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 8), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", (float)(MainForm.scaleRatioY * 12), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The int cast truncates before the floor of 5 applies. At ratio 1.25 the maximum
                // is (int)10.0 = 10 and the minimum is (int)7.5 = 7.
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 8));
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 6));
                // Both axes get 70 scaled by the ratio, so at ratio 1.25 each becomes 87.5. At
                // ratio 1 the designer values stay in place: 70 for X and 50 for Y.
                chart.ChartAreas["Default"].AxisX.MaximumAutoSize = MainForm.scaleRatioY * 70f;

                // The Y labels start from 12 pt rather than the 8 pt used for X, so at ratio 1.5
                // they are 18 pt while the X labels are 12 pt.
                chart.ChartAreas["Default"].AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 12));
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 6));
                chart.ChartAreas["Default"].AxisY.MaximumAutoSize = MainForm.scaleRatioY * 70f;
            }
        }

        /// <summary>
        /// Raised on every CheckedChanged of the options toggle, whatever its Checked value. The
        /// caption alone decides the direction, so successive clicks alternate between opening
        /// (caption Options) and closing (caption Hide).
        /// </summary>
        private void textBorderlessButtonChartEventsOptions_CheckedChanged(object sender, EventArgs e)
        {
            // The button caption doubles as the panel state; checkBoxEventsMerge_CheckedChanged
            // tests for "Hide".
            if (textBorderlessButtonChartOptions.Text == "Options")
            {
                textBorderlessButtonChartOptions.Text = "Hide";
                bool tmpSkipUpdateStatus;

                // Only RATIO syncs the scale checkboxes and defaults. For other chart types, only
                // the caption and the visibility below change.
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.RATIO:
                        // Opening under RATIO hides both error bar boxes. The merge handler can
                        // show the total box again only while the caption reads Hide.
                        this.checkBoxShowErrorBars.Visible = this.checkBoxShowPoissonErrorBars.Visible = false;
                        // SkipUpdate is raised so that syncing the checkboxes does not run their
                        // full update; its value is restored afterwards.
                        tmpSkipUpdateStatus = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                        // Checked is only assigned when it differs, because each assignment raises
                        // CheckedChanged.
                        if (this.checkBoxFixedYScale.Checked != this.autoEventsYFixedScale) this.checkBoxFixedYScale.Checked = this.autoEventsYFixedScale;
                        if (this.checkBoxAutoYScale.Checked != this.autoEventsYScale) this.checkBoxAutoYScale.Checked = this.autoEventsYScale;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = tmpSkipUpdateStatus;
                        // setChartDefaultSettings takes the Y text boxes and axis and writes max,
                        // min and interval out into YAxisEvents, replacing what they held. X gets
                        // the same treatment only in values mode, the only mode in which the X
                        // boxes are shown.
                        QSAnalyzeCharts.setChartDefaultSettings(this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, out this.YAxisEvents.Max, out this.YAxisEvents.Min, out this.YAxisEvents.Interval, this.chart.ChartAreas["Default"].AxisY);
                        if (this.checkBoxValue.Checked == true) QSAnalyzeCharts.setChartDefaultSettings(this.textBoxXMax, this.textBoxXMin, this.textBoxXInterval, out this.XAxisEvents.Max, out this.XAxisEvents.Min, out this.XAxisEvents.Interval, this.chart.ChartAreas["Default"].AxisX);
                        break;
                }
            }
            else
            {
                // Closing restores only the caption and the enabled state of the two log
                // checkboxes and the two checkbox panels. Apart from the shared visibility work
                // below, it leaves the scale checkboxes, YAxisEvents and the error bar boxes
                // unchanged.
                textBorderlessButtonChartOptions.Text = "Options";
                checkBoxLogScale.Enabled = true;
                checkBoxEventsXLogScale.Enabled = true;
                panelEvents.Enabled = true;
                panelAxisName.Enabled = true;
            }
            // A log Y axis has no user-set interval, so the interval fields are hidden.
            if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
            // The X scale fields only apply in values mode.
            if (this.checkBoxValue.Checked == true)
            {
                // In values mode the X interval fields follow the axis log flag. The axis
                // intervals are reset to 0 on both paths, so the chart chooses its own major step
                // after every open or close.
                if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;
                    // Interval 0 lets the chart choose the major steps. On a logarithmic axis the
                    // chart counts intervals in powers of LogarithmBase, so a minor interval of 1
                    // is one decade.
                    this.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    this.chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    // On a linear axis the minor ticks and minor grid are switched off and reset,
                    // and the base goes back to 10.
                    this.chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    this.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
            }
            // Runs on both paths after the caption has been switched. It receives the scale panel,
            // the options button and the set button.
            QSAnalyzeCharts.setChartOptionsPanel(this.panelScale, this.textBorderlessButtonChartOptions, this.textBorderlessButtonSetManualScale);
        }

        public void checkBoxEventsAutoYScale_CheckedChanged(object sender, EventArgs e)
        {
            // SkipUpdate is saved, raised while the checkboxes are synced, and then restored. If
            // an outer caller already had it raised, the method stops after syncing.
            bool tmp = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // The field is copied before SkipUpdate is tested, so it matches the checkbox even
            // when the method returns early during a batch change.
            this.autoEventsYScale = this.checkBoxAutoYScale.Checked;
            // Auto and fixed are kept mutually exclusive. Setting the fixed checkbox here raises
            // its handler, which returns early because SkipUpdate is still true at that point.
            if (this.autoEventsYScale && this.checkBoxFixedYScale.Checked) this.checkBoxFixedYScale.Checked = autoEventsYFixedScale = false;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = tmp;

            // Don't even bother checkin
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            // Flag raised for the duration of the worker call.
            QSAnalyzeCharts.InSharedInitializeMethod = true;
            // Reached only with SkipUpdate false. The worker restores that value after its own
            // syncing, so its early return does not fire on this path, and it goes on to reapply
            // the manual scale and redraw.
            checkBoxEventsAutoYScale_CheckedChanged();
            QSAnalyzeCharts.InSharedInitializeMethod = false;
            // The selected wells list is reloaded after the chart update.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
        }

        /// <summary>
        /// Applies the auto Y checkbox to the controls and axes. It enables or disables the manual
        /// fields, recalculates the Y scale and, in values mode, the X scale. Then it reapplies the
        /// manual scale and redraws EVENTS.
        /// </summary>
        private void checkBoxEventsAutoYScale_CheckedChanged()
        {
            bool tmpSkipUpdateStatus = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            this.autoEventsYScale = this.checkBoxAutoYScale.Checked;
            // Every manual Y field, and the set button, is enabled exactly when auto is off.
            this.textBorderlessButtonSetManualScale.Enabled = this.textBorderlessButtonYMax.Enabled = this.textBoxYMax.Enabled = this.textBorderlessButtonYMin.Enabled = this.textBoxYMin.Enabled = this.textBorderlessButtonYInterval.Enabled = this.textBoxYInterval.Enabled = !this.checkBoxAutoYScale.Checked;

            if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            // Y is recalculated before the values mode branch. The later call differs only in
            // which flag argument is true (the fourth instead of the first), and it runs after the
            // X axis intervals have been reset.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, this.chart, true, false, false, false, false, false);

            if (this.checkBoxValue.Checked == true)
            {
                // The X manual fields follow the Y auto checkbox as well; there is no separate X
                // auto setting.
                this.textBorderlessButtonXMax.Enabled = this.textBoxXMax.Enabled = this.textBorderlessButtonXMin.Enabled = this.textBoxXMin.Enabled = this.textBorderlessButtonXInterval.Enabled = this.textBoxXInterval.Enabled = !this.checkBoxAutoYScale.Checked;
                if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;
                    // The stored X interval is zeroed along with the axis so that the two stay
                    // equal.
                    XAxisEvents.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    this.chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    this.chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    this.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    this.chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, this.chart, false, false, false, true, false, false);
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = tmpSkipUpdateStatus;

            // Don't even bother checkin
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            // Reapplies the manual scale without overwriting the stored fixed values.
            this.textBorderlessButtonEventsSetManualScale_CheckedChanged(false);

            // Redraws only when the events chart is the active type.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Keeps the fixed checkbox and autoEventsYFixedScale in step. Outside a batch change, it
        /// applies either a newly captured fixed scale or the stored one.
        /// </summary>
        private void checkBoxEventsFixedYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool tmp = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            this.autoEventsYFixedScale = this.checkBoxFixedYScale.Checked;
            // Mirror of the auto handler: turning fixed on turns auto off. The auto handler raised
            // here sees SkipUpdate true and only syncs its field.
            if (this.autoEventsYFixedScale && this.checkBoxAutoYScale.Checked) this.checkBoxAutoYScale.Checked = this.autoEventsYScale = false;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = tmp;

            // Don't even bother checkin
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            // The enabled state follows auto, not fixed. Turning fixed on has just turned auto off
            // above, so the manual fields become enabled. Turning fixed off leaves auto as it was,
            // so the fields keep matching it.
            this.textBorderlessButtonSetManualScale.Enabled = this.textBorderlessButtonYMax.Enabled = this.textBoxYMax.Enabled = this.textBorderlessButtonYMin.Enabled = this.textBoxYMin.Enabled = this.textBorderlessButtonYInterval.Enabled = this.textBoxYInterval.Enabled = !this.checkBoxAutoYScale.Checked;

            if (this.checkBoxFixedYScale.Checked)
            {
                // When all five fixed values hold this combination, it is treated as "nothing
                // captured yet", so the current scale is captured as the fixed scale (argument
                // true). Otherwise the stored fixed values go into the text boxes first and are
                // applied without being overwritten.
                if (this.YAxisEvents.FixedMin == 0 && this.YAxisEvents.FixedMax == 0 && this.YAxisEvents.FixedInterval == 0 && this.YAxisEvents.FixedMinLog == -1 && this.YAxisEvents.FixedMaxLog == 0.0)
                {
                    this.textBorderlessButtonEventsSetManualScale_CheckedChanged(true);
                }
                else
                {
                    QSAxis.SetTextBoxAxisScaleInfo(this.chart.ChartAreas["Default"].AxisY.IsLogarithmic, this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, this.YAxisEvents.FixedMax, this.YAxisEvents.FixedMin, this.YAxisEvents.FixedInterval, this.YAxisEvents.FixedMaxLog, this.YAxisEvents.FixedMinLog);
                    this.textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
                }
            }
            else
            {
                // Turning fixed off reapplies the current manual scale and keeps the stored fixed
                // values. A later check of fixed can then bring them back through the else branch
                // above.
                this.textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
            }
        }

        /// <summary>
        /// Applies the manual Y scale in a fixed order. First it syncs the auto checkbox, then
        /// checks the text entries, then applies and recalculates the scale, and optionally
        /// captures fixed values. After that the scale info is written back into YAxisEvents, the
        /// text boxes, the fixed values and the chart axis. Each later step reads the YAxisEvents
        /// fields the earlier ones wrote through out and ref, so the order matters.
        /// </summary>
        public void textBorderlessButtonEventsSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            // Assigning Checked raises checkBoxEventsAutoYScale_CheckedChanged, so it is only
            // assigned when it differs from the field.
            if (this.checkBoxAutoYScale.Checked != this.autoEventsYScale) this.checkBoxAutoYScale.Checked = this.autoEventsYScale;
            // Receives the same flag that later decides whether fixed values are captured. It runs
            // before the next call reads YAxisEvents.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(this.chart, UpdateFixedValues);
            // Reads YAxisEvents as they stand on entry, before the QSAxis calls below rewrite
            // them. Of its five trailing flags, only the first is true.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, this.chart, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, this.chart, true, false, false, false, false, false);

            // With UpdateFixedValues false this step is skipped. That is how the fixed, auto and
            // redraw paths reapply a manual scale without replacing the stored fixed snapshot.
            if (UpdateFixedValues) QSAxis.SetFixedValues(this.checkBoxFixedYScale.Checked, this.chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval,
                ref YAxisEvents.FixedMax, ref YAxisEvents.FixedMin, ref YAxisEvents.FixedInterval, ref YAxisEvents.FixedMaxLog, ref YAxisEvents.FixedMinLog);

            // The log path passes and receives only MaxLog and MinLog and leaves Max, Min and
            // Interval alone; the linear path does the reverse. Each out argument overwrites the
            // same field that was passed in by value.
            if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked, this.chart.ChartAreas["Default"].AxisY,
                    YAxisEvents.MaxLog, YAxisEvents.MinLog, ref YAxisEvents.FixedMaxLog, ref YAxisEvents.FixedMinLog, out YAxisEvents.MaxLog, out YAxisEvents.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked, this.chart.ChartAreas["Default"].AxisY,
                    YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, ref YAxisEvents.FixedMax, ref YAxisEvents.FixedMin, ref YAxisEvents.FixedInterval, out YAxisEvents.Max, out YAxisEvents.Min, out YAxisEvents.Interval);
            }

            // Both the linear and the log values are passed, and the axis flag decides which set
            // the text boxes show.
            QSAxis.SetTextBoxAxisScaleInfo(this.chart.ChartAreas["Default"].AxisY.IsLogarithmic, this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval,
                YAxisEvents.MaxLog, YAxisEvents.MinLog);
            // A second fixed-value step after SetFixedValues. It also gets UpdateFixedValues, and
            // its out arguments overwrite all five fixed fields, including when nothing was
            // captured above.
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, this.checkBoxFixedYScale.Checked, this.chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.FixedMax, YAxisEvents.FixedMin, YAxisEvents.FixedInterval, YAxisEvents.FixedMaxLog, YAxisEvents.FixedMinLog,
                out YAxisEvents.FixedMax, out YAxisEvents.FixedMin, out YAxisEvents.FixedInterval, out YAxisEvents.FixedMaxLog, out YAxisEvents.FixedMinLog);
            // The axis receives the values just written back, so the text boxes and the axis show
            // the same numbers.
            QSAxis.UpdateAxis(this.chart.ChartAreas["Default"].AxisY, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.MaxLog, YAxisEvents.MinLog);

            // Runs after UpdateAxis so that it works on the values just written to the axis.
            QSAxis.FixForYAxisLogScaleBug(this.chart.ChartAreas["Default"].AxisY);
        }

        /// <summary>
        /// The set button captures the current scale as the fixed values and redraws.
        /// </summary>
        private void textBorderlessButtonEventsSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            // Passes true, as the fixed handler does for a first capture, and then redraws without
            // checking the chart type or SkipUpdate.
            this.textBorderlessButtonEventsSetManualScale_CheckedChanged(true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        private void checkBoxShowEventsErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            // Error bar toggles redraw only when the events chart is active.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Works like the total error bars handler. Neither checks SkipUpdate, so setting either
        /// box in code also redraws when EVENTS is active.
        /// </summary>
        private void checkBoxShowEventsPoissonErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        private void buttonCopyEvents_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(this.chart);
        }

        public void buttonPrintEvents_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(this.chart);
        }

        public void buttonZoomOutEvents_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // ZoomReset(0) undoes every stored zoom level, not just the last one.
            this.chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            this.chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            // No zoom remains, so the zoom-out button is hidden.
            this.buttonZoomOut.Visible = false;
        }

        /// <summary>
        /// Applies the y log checkbox to the Y axis. Under RATIO it first rewrites YAxisEvents and
        /// the text boxes. For every chart type it then sets IsLogarithmic, the range and the
        /// ticks, and writes a rounded minimum to the axis and textBoxYMin.
        /// </summary>
        public void checkBoxEventsLogScale_CheckedChanged()
        {
            // Only tmpMinVal2 is read back, as the linear interval. The other two only receive
            // CalculateAxisInfo's ref results.
            double tmpLogVal = 0, tmpMaxVal2 = 0, tmpMinVal2 = 0;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                this.EventsYLog = this.checkBoxLogScale.Checked;
                // When the log scale is turned off, a minimum of 0.01 (the log floor set below) is
                // put back to 0.
                if (!this.EventsYLog && (this.YAxisEvents.Min == 0.01 || this.YAxisEvents.Min == 0.01)) this.YAxisEvents.Min = 0;

                if (this.EventsYLog)
                {
                    // A log axis cannot start at zero or below. MinLog is raised to 0.01 only when
                    // Min is at or below 0; otherwise MinLog keeps its earlier value.
                    this.YAxisEvents.MaxLog = this.YAxisEvents.Max;
                    if (this.YAxisEvents.Min <= 0) this.YAxisEvents.MinLog = 0.01;
                }
                else
                {
                    // Small ranges use a step of 1; for example, Min 0 and Max 8 give ticks at
                    // every count. Larger ranges take the step from CalculateAxisInfo's third out
                    // value.
                    if (this.YAxisEvents.Max - this.YAxisEvents.Min <= 10)
                    {
                        this.YAxisEvents.Interval = 1;
                    }
                    else
                    {
                        MainForm.CalculateAxisInfo(this.YAxisEvents.Min, this.YAxisEvents.Max, ref tmpLogVal, ref tmpMaxVal2, ref tmpMinVal2, 10.0, false, false, 7);
                        this.YAxisEvents.Interval = tmpMinVal2;
                    }
                }
                // Uses EventsYLog rather than the axis flag, because the axis is switched only
                // after this call and the boxes must show the values for the new mode.
                QSAxis.SetTextBoxAxisScaleInfo(this.EventsYLog, this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, this.YAxisEvents.Max, this.YAxisEvents.Min, this.YAxisEvents.Interval, this.YAxisEvents.MaxLog, this.YAxisEvents.MinLog);
            }

            // IsLogarithmic is only assigned when it changes.
            if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic != this.checkBoxLogScale.Checked)
            {
                this.chart.ChartAreas["Default"].AxisY.IsLogarithmic = this.checkBoxLogScale.Checked;
            }

            if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // The log range comes from MaxLog and MinLog, which only the RATIO path above
                // refreshes. For EVENTS they hold whatever showChartDisplay or the manual scale
                // method last stored.
                this.chart.ChartAreas["Default"].AxisY.Interval = 0;
                this.chart.ChartAreas["Default"].AxisY.Maximum = this.YAxisEvents.MaxLog;
                this.chart.ChartAreas["Default"].AxisY.Minimum = this.YAxisEvents.MinLog;
            }
            else
            {
                this.chart.ChartAreas["Default"].AxisY.Maximum = this.YAxisEvents.Max;
                this.chart.ChartAreas["Default"].AxisY.Minimum = this.YAxisEvents.Min;
                this.chart.ChartAreas["Default"].AxisY.Interval = this.YAxisEvents.Interval;
            }
            // Receives null as its second argument. It runs after the range is set but before the
            // minimum is rounded below.
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(this.chart, null);
            if (!this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // The linear minimum is rounded to 5 significant figures and then to a whole
                // number with Math.Round, so 12.6 becomes 13 and 2.5 becomes 2.
                double newMin = (int)Math.Round(MathHelper.RoundToSignificantFigures(this.chart.ChartAreas["Default"].AxisY.Minimum, 5));
                this.chart.ChartAreas["Default"].AxisY.Minimum = newMin;
                // g7 writes up to seven significant digits. The designer's MaxLength of 7 limits
                // what the user can type, not this assignment.
                this.textBoxYMin.Text = newMin.ToString("g7");
            }
            else
            {
                double newMin = MathHelper.RoundToSignificantFigures(this.chart.ChartAreas["Default"].AxisY.Minimum, 5);
                // The log Y minimum is floored at 1, so 0.01 becomes 1.
                if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic) newMin = Math.Max(1d, newMin);
                this.chart.ChartAreas["Default"].AxisY.Minimum = newMin;
                this.textBoxYMin.Text = newMin.ToString("g7");
            }
            // Runs after both minimum paths, so it sees the rounded minimum just written to the
            // axis.
            QSAxis.FixForYAxisLogScaleBug(this.chart.ChartAreas["Default"].AxisY);
            if(this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
        }

        /// <summary>
        /// The worker runs even while SkipUpdate is raised; only the redraw is skipped.
        /// </summary>
        private void checkBoxEventsLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxEventsLogScale_CheckedChanged();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Switches the X axis between linear and log while keeping the visible range. On linear it
        /// turns off the minor grid and rounds the minimum to a whole number. On log it widens the
        /// maximum and sets a minimum of at least 0.01. Both paths copy the minimum into
        /// textBoxXMin.
        /// </summary>
        public void checkBoxEventsXLogScale_CheckedChanged()
        {
            double oldChartMax, oldChartMin;

            this.EventsXLog = this.checkBoxEventsXLogScale.Checked;
            // The X range is read before the log flag changes and written back after, so toggling
            // keeps the range the user had.
            oldChartMax = this.chart.ChartAreas["Default"].AxisX.Maximum;
            oldChartMin = this.chart.ChartAreas["Default"].AxisX.Minimum;

            if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic != this.checkBoxEventsXLogScale.Checked)
            {
                this.chart.ChartAreas["Default"].AxisX.IsLogarithmic = this.checkBoxEventsXLogScale.Checked;
            }

            this.chart.ChartAreas["Default"].AxisX.Maximum = oldChartMax;
            this.chart.ChartAreas["Default"].AxisX.Minimum = oldChartMin;

            if (!this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                this.chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                this.chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                this.chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                this.chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                // Uses AwayFromZero, so 2.5 becomes 3, and a log floor of 0.01 becomes 0 when
                // switching back to linear.
                double newMin = (int)Math.Round(MathHelper.RoundToSignificantFigures(this.chart.ChartAreas["Default"].AxisX.Minimum, 5), MidpointRounding.AwayFromZero);
                this.chart.ChartAreas["Default"].AxisX.Minimum = newMin;
                this.textBoxXMin.Text = newMin.ToString("g7");
            }
            else
            {
                this.chart.ChartAreas["Default"].AxisX.Interval = 0;

                // The log X maximum is at least 2, which keeps it above the 0.01 minimum set
                // below.
                this.chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(this.chart.ChartAreas["Default"].AxisX.Maximum, 2);
                // Called with the widened maximum, while the minimum is still the one carried over
                // from the linear axis.
                QSAxis.UpdateAxisMinorGridAndTick(this.chart.ChartAreas["Default"].AxisX);
                // On a log X axis, this method always leaves the minimum at 0.01 or higher.
                this.chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                double newMin = MathHelper.RoundToSignificantFigures(this.chart.ChartAreas["Default"].AxisX.Minimum, 5);
                if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    if (newMin == 0)
                    {
                        newMin = Math.Max(0.01, newMin);
                    }
                    else
                    {
                        newMin = Math.Max(0.01, newMin);
                    }
                }
                this.chart.ChartAreas["Default"].AxisX.Minimum = newMin;
                this.textBoxXMin.Text = newMin.ToString("g7");
            }
        }

        private void checkBoxEventsXLogScale_CheckedChanged(object sender, EventArgs e)
        {
            // Follows the y log pattern: the worker runs even under SkipUpdate, and only the
            // redraw is skipped.
            checkBoxEventsXLogScale_CheckedChanged();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        private void checkBoxEventsMerge_CheckedChanged(object sender, EventArgs e)
        {
            // Returns before touching the error bar box, so code that sets checkBoxMerge under
            // SkipUpdate leaves its visibility as it was.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            // The total error bars box shows only for merged data while the options panel is open.
            if (this.checkBoxMerge.Checked && this.textBorderlessButtonChartOptions.Text == "Hide")
                this.checkBoxShowErrorBars.Visible = true;
            else
                this.checkBoxShowErrorBars.Visible = false;
            // SkipUpdate is raised so that controls changed during the redraw do not trigger more
            // redraws. Afterwards the flag is set to false rather than restored to its earlier
            // value.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
        }

        private void checkBoxEventsValue_CheckedChanged(object sender, EventArgs e)
        {
            // This early return lets showChartDisplay clear checkBoxValue under SkipUpdate without
            // the unchecking, label restoring and redraw below.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            // Syncs the axis flag from the x log checkbox before either branch can uncheck that
            // box.
            this.chart.ChartAreas["Default"].AxisX.IsLogarithmic = this.checkBoxEventsXLogScale.Checked;
            // Lowered so that unchecking x log below lets the x log handler run its worker and
            // redraw. In this handler, the flag is raised only around the label checkboxes.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            if (this.checkBoxValue.Checked)
            {
                if (this.checkBoxEventsXLogScale.Checked)
                {
                    // Raises the x log handler. Its worker sets IsLogarithmic from the now
                    // unchecked box, which returns the axis to linear.
                    this.checkBoxEventsXLogScale.Checked = false;
                }
                // Raised so that the name and well handlers return at once instead of clearing
                // values again and redrawing.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                if (this.checkBoxNameXLabel.Checked) this.checkBoxNameXLabel.Checked = false;
                if (this.checkBoxWellXLabel.Checked) this.checkBoxWellXLabel.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            }
            else
            {
                if (this.checkBoxValue.Checked) this.checkBoxValue.Checked = false;
                // Leaving values mode restores the well and name label choices saved in
                // EventsXWell and EventsXName.
                if (this.checkBoxWellXLabel.Checked != this.EventsXWell) this.checkBoxWellXLabel.Checked = this.EventsXWell;
                if (this.checkBoxNameXLabel.Checked != this.EventsXName) this.checkBoxNameXLabel.Checked = this.EventsXName;
                if (this.checkBoxEventsXLogScale.Checked)
                {
                    this.checkBoxEventsXLogScale.Checked = false;
                }
            }
            this.EventsXValue = this.checkBoxValue.Checked;

            // The X scale controls exist only in values mode, and the interval fields are hidden
            // on a log X axis.
            this.checkBoxEventsXLogScale.Visible = this.checkBoxValue.Checked;
            this.textBorderlessButtonXMin.Visible = this.checkBoxValue.Checked;
            this.textBorderlessButtonXMax.Visible = this.checkBoxValue.Checked;
            if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                textBorderlessButtonXInterval.Visible = false;
                textBoxXInterval.Visible = false;
            }
            else
            {
                textBorderlessButtonXInterval.Visible = this.checkBoxValue.Checked;
                textBoxXInterval.Visible = this.checkBoxValue.Checked;
            }
            this.textBoxXMin.Visible = this.checkBoxValue.Checked;
            this.textBoxXMax.Visible = this.checkBoxValue.Checked;

            // The X fields are enabled only when Y auto scaling is off.
            this.checkBoxEventsXLogScale.Enabled = !this.checkBoxAutoYScale.Checked;
            this.textBorderlessButtonXMin.Enabled = !this.checkBoxAutoYScale.Checked;
            this.textBorderlessButtonXMax.Enabled = !this.checkBoxAutoYScale.Checked;
            this.textBorderlessButtonXInterval.Enabled = !this.checkBoxAutoYScale.Checked;
            this.textBoxXMin.Enabled = !this.checkBoxAutoYScale.Checked;
            this.textBoxXMax.Enabled = !this.checkBoxAutoYScale.Checked;
            this.textBoxXInterval.Enabled = !this.checkBoxAutoYScale.Checked;

            // The interval box is checked again against the x log checkbox itself whenever that
            // checkbox is shown.
            if(checkBoxEventsXLogScale.Visible)
            {
                if(checkBoxEventsXLogScale.Checked)
                {
                    textBoxXInterval.Visible = false;
                }
                else
                {
                    textBoxXInterval.Visible = true;
                }
            }
            
            // SkipUpdate was tested only at entry, so this redraw happens even if the nested x log
            // handler has already redrawn.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }


        private void checkBoxEventsWellXLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            // Raised first so that hiding and clearing controls does not start nested redraws. It
            // is lowered again before the final redraw.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // Any change to the well box, on or off, hides the x log box and leaves values mode.
            this.checkBoxEventsXLogScale.Visible = false;
            if (this.checkBoxEventsXLogScale.Checked)
            {
                // SkipUpdate is lowered before unchecking x log, so that the x log handler also
                // redraws. The axis flag is then cleared directly as well.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                this.checkBoxEventsXLogScale.Checked = false;
                this.chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
            }
            // Whether the values handler does its full work depends on the branch above.
            // SkipUpdate is false at this point only when x log was checked; otherwise the values
            // handler returns at once.
            if (this.checkBoxValue.Checked) this.checkBoxValue.Checked = false;

            this.EventsXWell = this.checkBoxWellXLabel.Checked;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Follows the same sequence as the well handler, but saves the choice into EventsXName
        /// instead of EventsXWell.
        /// </summary>
        private void checkBoxEventsNameXLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            this.checkBoxEventsXLogScale.Visible = false;
            if (this.checkBoxEventsXLogScale.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                this.checkBoxEventsXLogScale.Checked = false;
                this.chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
            }
            if (this.checkBoxValue.Checked) this.checkBoxValue.Checked = false;

            this.EventsXName = this.checkBoxNameXLabel.Checked;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        private void checkBoxLabelEvents_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// A press outside valid chart coordinates sets SkipChartUpdate. Only a later valid press,
        /// ending in MouseUp, clears it again.
        /// </summary>
        private void chartEvents_MouseDown(object sender, MouseEventArgs e)
        {
            Point chartCoordinate = new Point(e.X, e.Y);
            double xPixelValue, yPixelValue;
            bool valid;

            // Only the validity result is used; the converted X and Y values are discarded.
            valid = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(this.chart, chartCoordinate, out xPixelValue, out yPixelValue);

            if (valid == true) this.QSMouseDown = true;
            else
            {
                this.QSMouseDown = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return;
            }
            // Runs only for valid presses, before the first cursor update.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chart, MainForm.ChartSelectMode.NONE);
            // Calls MouseMove straight away so the cursor appears at the press point.
            this.chartEvents_MouseMove(sender, e);
        }

        private void chartEvents_MouseMove(object sender, MouseEventArgs e)
        {
            Point chartCoordinate = new Point(e.X, e.Y);

            // The cursor follows the mouse only between a valid press and its release, because
            // MouseUp clears the flag.
            if (this.QSMouseDown != false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(this.chart, chartCoordinate);
            }
        }

        private void chartEvents_MouseUp(object sender, MouseEventArgs e)
        {
            // Both paths hide the cursor, restore the zoom buttons and clear SkipChartUpdate.
            if (this.QSMouseDown == false)
            {
                QSAnalyzeCharts.HideCursor(this.chart);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
                return;
            }
            else
            {
                // Cleared first so that later moves stop updating the cursor.
                this.QSMouseDown = false;

                QSAnalyzeCharts.HideCursor(this.chart);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
            }
        }

        private void chartEvents_SizeChanged(object sender, System.EventArgs e)
        {
            // Titles are adjusted only at run time, not while the control is hosted in the
            // designer.
            if (this.DesignMode == false) QSAnalyzeCharts.AdjustChartTitles(this.chart);
        }

        /// <summary>
        /// Uses the same visibility rules as the values handler, for callers that change values
        /// mode directly.
        /// </summary>
        public void HideEventsValuesGUIIfNecessary()
        {
            // Unlike the values handler, this sets visibility only. Enabled states and the check
            // state of the x log box are left as they are.
            this.checkBoxEventsXLogScale.Visible = this.checkBoxValue.Checked;
            this.textBorderlessButtonXMin.Visible = this.checkBoxValue.Checked;
            this.textBorderlessButtonXMax.Visible = this.checkBoxValue.Checked;
            if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                textBorderlessButtonXInterval.Visible = false;
                textBoxXInterval.Visible = false;
            }
            else
            {
                textBorderlessButtonXInterval.Visible = this.checkBoxValue.Checked;
                textBoxXInterval.Visible = this.checkBoxValue.Checked;
            }
            this.textBoxXMin.Visible = this.checkBoxValue.Checked;
            this.textBoxXMax.Visible = this.checkBoxValue.Checked;
        }

        /// <summary>
        /// Maps the five checkboxes to one ChartEventMode. F and V pick the dye, and pos, neg and
        /// total pick the counts. All 32 on/off combinations reach a branch. With no dye, or no
        /// count, the mode is NONE. A dye with only total is TOTALS. Every other mix maps to the
        /// mode named after its dyes and counts.
        /// </summary>
        public void SetChartEventMode()
        {
            // famPositives and vicPositives hold the F and V dye boxes. famVicPositives,
            // famVicNegatives and famVicPositivesAndNegQSAnalyzeTableCtrl1 hold the pos, neg and
            // total boxes. The tests below read these locals, not the mode names.
            bool famPositives = checkBoxFAMEvents.Checked;
            bool vicPositives = checkBoxVICEvents.Checked;
            bool famVicPositives = checkBoxEventsPos.Checked;
            bool famVicNegatives = checkBoxEventsNeg.Checked;
            bool famVicPositivesAndNegQSAnalyzeTableCtrl1 = checkBoxEventsTotal.Checked;

            // The first eighteen branches each test one exact five-way combination. For example, F
            // on, V off, pos on, neg off and total on fails the first three tests and matches
            // FAM_POSITIVES_AND_TOTAL at the fourth.
            if (famPositives == true && vicPositives == false && famVicPositives == true && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES;
            }
            else if (famPositives == true && vicPositives == false && famVicPositives == true && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_NEGATIVES;
            }
            else if (famPositives == true && vicPositives == false && famVicPositives == true && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            }
            else if (famPositives == true && vicPositives == false && famVicPositives == true && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_TOTAL;
            }
            else if (famPositives == true && vicPositives == false && famVicPositives == false && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_NEGATIVES;
            }
            else if (famPositives == true && vicPositives == false && famVicPositives == false && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_NEGATIVES_AND_TOTAL;
            }
            else if (famPositives == false && vicPositives == true && famVicPositives == true && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES;
            }
            else if (famPositives == false && vicPositives == true && famVicPositives == true && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_NEGATIVES;
            }
            else if (famPositives == false && vicPositives == true && famVicPositives == true && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            }
            else if (famPositives == false && vicPositives == true && famVicPositives == true && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_TOTAL;
            }
            else if (famPositives == false && vicPositives == true && famVicPositives == false && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_NEGATIVES;
            }
            else if (famPositives == false && vicPositives == true && famVicPositives == false && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_NEGATIVES_AND_TOTAL;
            }
            else if (famPositives == true && vicPositives == true && famVicPositives == true && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES;
            }
            else if (famPositives == true && vicPositives == true && famVicPositives == true && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_TOTAL;
            }
            else if (famPositives == true && vicPositives == true && famVicPositives == false && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_NEGATIVES;
            }
            else if (famPositives == true && vicPositives == true && famVicPositives == false && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_NEGATIVES_AND_TOTAL;
            }
            else if (famPositives == true && vicPositives == true && famVicPositives == true && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES;
            }
            else if (famPositives == true && vicPositives == true && famVicPositives == true && famVicNegatives == true && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            }
            else if ((famPositives == true || vicPositives == true) && famVicPositives == false && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.TOTALS;
            }
            else if (famPositives == false && vicPositives == false && famVicPositives == false && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
            }
            else if (famVicPositives == false && famVicNegatives == false && famVicPositivesAndNegQSAnalyzeTableCtrl1 == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
            }
            else if (famPositives == false && vicPositives == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
            }
        }

        /// <summary>
        /// Rebuilds the chart when EVENTS is the active type. It syncs the dye and values
        /// checkboxes, fills the series through MakeCustomData and enables the series for
        /// chartEventMode. It then scales Y in auto, fixed or manual mode, scales X and shows the
        /// control again. Other chart types only reload the selected wells list.
        /// </summary>
        public void showChartDisplay()
        {
            bool tmpMerge;
            int maxPanelHeight;
            double aprox, position, maxValue, maxValueNeg;
            int panelDirection;
            bool didMadeCustomData;

            MainForm.ChartType charttype = MainForm.QSMainForm.QSAnalyzeChartType;

            switch (charttype)
            {
                case MainForm.ChartType.EVENTS:
                    this.panelEvents.Visible = true;
                    this.panelAxisName.Enabled = true;
                    this.checkBoxLogScale.Enabled = true;

                    bool tmpMerged = false;
                    bool tmpWell = false;
                    bool tmpMergeEvents = false;
                    bool tmpFAM_VIC = false;
                    // Of the four flags filled here, only tmpWell and tmpMergeEvents are read
                    // below.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.FindCorrectChartOptions(out tmpMerged, out tmpWell, out tmpMergeEvents, out tmpFAM_VIC);

                    // SkipUpdate is raised while the dye checkboxes are adjusted. Their handlers
                    // then only recompute the event mode and return without redrawing.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                    // F is hidden and unchecked when tmpWell is false. When tmpWell is true but
                    // tmpMergeEvents is false, F is forced on so that at least one dye stays
                    // selected. V follows the same rule with the two flags swapped.
                    if (!tmpWell)
                    {
                        this.checkBoxFAMEvents.Visible = false;

                        if (this.checkBoxFAMEvents.Checked) this.checkBoxFAMEvents.Checked = false;
                    }
                    else
                    {
                        // With tmpWell true and tmpMergeEvents false, F is checked here, and V is
                        // hidden and cleared next. The F radio button is then chosen below.
                        if(!tmpMergeEvents && !this.checkBoxFAMEvents.Checked) this.checkBoxFAMEvents.Checked = true;
                    }

                    if (!tmpMergeEvents)
                    {
                        this.checkBoxVICEvents.Visible = false;

                        if (this.checkBoxVICEvents.Checked) this.checkBoxVICEvents.Checked = false;
                    }
                    else
                    {
                        // With tmpWell false and tmpMergeEvents true, F was cleared above and V is
                        // checked here, so the V radio button is chosen below.
                        if (!tmpWell && !this.checkBoxVICEvents.Checked) this.checkBoxVICEvents.Checked = true;
                    }

                    // Mirrors the dye choice onto the charts form radio buttons. With neither dye
                    // checked, the V radio button is selected.
                    if (this.checkBoxFAMEvents.Checked && this.checkBoxVICEvents.Checked)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.radioButtonFAM_VIC.Checked = true;
                    }
                    else if (this.checkBoxFAMEvents.Checked)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.radioButtonFAM.Checked = true;
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.radioButtonVIC.Checked = true;
                    }

                    // Lowered before SetChartEventMode runs. The explicit call is needed because,
                    // when no dye box changed above, no handler ran to recompute the mode.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

                    this.SetChartEventMode();

                    this.panelEvents.Visible = true;
                    this.panelEvents.Enabled = true;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                    // The values X mode is forced off in this view. This runs under SkipUpdate, so
                    // the values handler returns without acting.
                    this.checkBoxValue.Visible = false;
                    // The chained assignment clears the field and the checkbox together.
                    this.EventsXValue = this.checkBoxValue.Checked = false;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

                    maxPanelHeight = 0;
                    // A manual log Y scale is applied again before the data is built.
                    if (!this.autoEventsYScale && !this.autoEventsYFixedScale && this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxEventsLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(this.chart, false);
                    }

                    // The charts form's other chart panels are hidden, so panelEvents is the only
                    // one brought to the front below.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;

                    // The control and its host panel stay hidden while the series are rebuilt.
                    // Both exits of this case (the panelDirection 0 return and the end of the
                    // case) make them visible again.
                    this.Dock = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Dock = DockStyle.Fill;
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.BringToFront();
                    this.chart.Titles["Title"].Text = "Events"; 
                    // The Y title font is 15 pt scaled by the screen ratio, larger than the 12 pt
                    // the constructor uses.
                    this.chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * (double)15), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.chart.ChartAreas["Default"].AxisY.Title = "Events";

                    // AxisY2 is switched off here although the designer enables it. Its range is
                    // still set below to match AxisY.
                    this.chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                    this.chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
                    this.chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;

                    aprox = 0;
                    position = 0;
                    maxValue = 0;
                    maxValueNeg = 0;
                    panelDirection = 0;
                    // Fills the series and reports the ranges and layout that the scaling below
                    // uses.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.MakeCustomData(this.chart, out aprox, out position, out maxValue, out maxValueNeg, out panelDirection, this.checkBoxLabel.Checked, out tmpMerge, out maxPanelHeight, this.checkBoxFAMEvents.Checked, this.checkBoxVICEvents.Checked, this.checkBoxEventsPos.Checked, this.checkBoxEventsNeg.Checked, this.checkBoxEventsTotal.Checked, false);

                    // Smart labels are enabled for the five range column series on each EVENTS
                    // rebuild.
                    this.chart.Series["Series1"].SmartLabelStyle.Enabled = true;
                    this.chart.Series["Series2"].SmartLabelStyle.Enabled = true;
                    this.chart.Series["Series3"].SmartLabelStyle.Enabled = true;
                    this.chart.Series["Series4"].SmartLabelStyle.Enabled = true;
                    this.chart.Series["Series5"].SmartLabelStyle.Enabled = true;

                    // Series mapping used by every case: Series1 is FAM positives, Series2 FAM
                    // negatives, Series3 VIC positives, Series4 VIC negatives and Series5 totals.
                    // A mode enables exactly the series its name lists.
                    switch (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode)
                    {
                        case ChartEventMode.FAM_POSITIVES:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_NEGATIVES:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_NEGATIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.VIC_POSITIVES:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.VIC_POSITIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.VIC_NEGATIVES:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.VIC_NEGATIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_VIC_NEGATIVES:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_VIC_NEGATIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            this.chart.Series["Series1"].Enabled = true;
                            this.chart.Series["Series2"].Enabled = true;
                            this.chart.Series["Series3"].Enabled = true;
                            this.chart.Series["Series4"].Enabled = true;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.TOTALS:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = true;
                            break;
                        // NONE leaves all five range column series disabled. The label series,
                        // such as Series1_Label, are not touched by this switch.
                        case ChartEventMode.NONE:
                            this.chart.Series["Series1"].Enabled = false;
                            this.chart.Series["Series2"].Enabled = false;
                            this.chart.Series["Series3"].Enabled = false;
                            this.chart.Series["Series4"].Enabled = false;
                            this.chart.Series["Series5"].Enabled = false;
                            break;
                    }

                    // When MakeCustomData reports panelDirection 0, the chart is shown as built,
                    // with no axis scaling.
                    if (panelDirection == 0)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                        QSAnalyzeCharts.HideCursor(this.chart);
                        this.chart.Invalidate();
                        this.chart.Update();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Update();
                        this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = true;
                        // Returning here also skips the selected wells reload at the end of the
                        // method, which the other exit reaches.
                        return;
                    }

                    // Fixed mode also runs this automatic computation. It differs only in not
                    // copying the result into YAxisEvents below.
                    if (this.autoEventsYScale || this.autoEventsYFixedScale)
                    {
                        // The third argument is the larger of 5 and 110% of maxValueNeg rounded to
                        // one significant figure. For example, 430 gives 473, which rounds to 500.
                        // A value of 2 gives 2.2, which rounds to 2, so 5 is used.
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(this.chart, maxValue, maxValueNeg, Math.Max(5d, (int)Math.Round(MathHelper.RoundToSignificantFigures(1.1 * maxValueNeg, 1), System.MidpointRounding.AwayFromZero)), false);
                        // The interval is truncated to a whole number, so 2.5 becomes 2 and
                        // anything below 1 becomes 0. An interval of 0 lets the chart choose its
                        // own.
                        this.chart.ChartAreas["Default"].AxisY.Interval = (int)this.chart.ChartAreas["Default"].AxisY.Interval;
                        if (!this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            // On a linear axis, auto and fixed modes start the events Y range at
                            // 0. AxisY2 copies the Y maximum so that both scales line up.
                            this.chart.ChartAreas["Default"].AxisY.Minimum = 0;
                            this.chart.ChartAreas["Default"].AxisY2.Minimum = 0;
                            this.chart.ChartAreas["Default"].AxisY2.Maximum = this.chart.ChartAreas["Default"].AxisY.Maximum;
                        }
                        else
                        {
                            // A log axis cannot show zero or negatives, so both minimums are
                            // floored at 1e-10. The maximums are pushed above their minimums; for
                            // example, min 1e-10 with max 0 gives max 1.0000000001.
                            this.chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(1e-10, chart.ChartAreas["Default"].AxisY.Minimum);
                            this.chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(1e-10, chart.ChartAreas["Default"].AxisY2.Minimum);
                            this.chart.ChartAreas["Default"].AxisY2.Maximum = this.chart.ChartAreas["Default"].AxisY.Maximum;
                            if (this.chart.ChartAreas["Default"].AxisY.Maximum <= this.chart.ChartAreas["Default"].AxisY.Minimum) this.chart.ChartAreas["Default"].AxisY.Maximum = this.chart.ChartAreas["Default"].AxisY.Minimum + 1;
                            if (this.chart.ChartAreas["Default"].AxisY2.Maximum <= this.chart.ChartAreas["Default"].AxisY2.Minimum) this.chart.ChartAreas["Default"].AxisY2.Maximum = this.chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                            this.chart.ChartAreas["Default"].AxisY.Interval = 0;
                            this.chart.ChartAreas["Default"].AxisY2.Interval = 0;
                        }
                        // Only auto mode copies the computed axis into YAxisEvents. Fixed mode
                        // keeps its stored values for the calls below.
                        if (this.autoEventsYScale)
                        {
                            this.YAxisEvents.Max = this.chart.ChartAreas["Default"].AxisY.Maximum;
                            this.YAxisEvents.Min = this.chart.ChartAreas["Default"].AxisY.Minimum;
                            this.YAxisEvents.Interval = this.chart.ChartAreas["Default"].AxisY.Interval;
                            if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                this.YAxisEvents.MaxLog = this.chart.ChartAreas["Default"].AxisY.Maximum;
                                this.YAxisEvents.MinLog = this.chart.ChartAreas["Default"].AxisY.Minimum;
                            }
                        }
                    }

                    // Is false at this point, so SetFixedAxisScaleInfo is told no new data was
                    // made for the fixed values.
                    didMadeCustomData = false;
                    if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        // These helpers run for auto, fixed and manual modes alike, and they
                        // receive the checkbox states as they stand.
                        QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked, this.chart.ChartAreas["Default"].AxisY, YAxisEvents.MaxLog, YAxisEvents.MinLog,
                            ref YAxisEvents.FixedMaxLog, ref YAxisEvents.FixedMinLog, out YAxisEvents.MaxLog, out YAxisEvents.MinLog);
                    }
                    else
                    {
                        QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoYScale.Checked, this.checkBoxFixedYScale.Checked, this.chart.ChartAreas["Default"].AxisY,
                            YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, ref YAxisEvents.FixedMax, ref YAxisEvents.FixedMin, ref YAxisEvents.FixedInterval,
                            out YAxisEvents.Max, out YAxisEvents.Min, out YAxisEvents.Interval);
                    }

                    // Set the Y-Axis TextBox scale information
                    QSAxis.SetTextBoxAxisScaleInfo(this.chart.ChartAreas["Default"].AxisY.IsLogarithmic, this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval,
                        YAxisEvents.MaxLog, YAxisEvents.MinLog);
                    // Set the Y-Axis fixed scale information
                    QSAxis.SetFixedAxisScaleInfo(didMadeCustomData, this.checkBoxFixedYScale.Checked, this.chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.FixedMax, YAxisEvents.FixedMin, YAxisEvents.FixedInterval, YAxisEvents.FixedMaxLog, YAxisEvents.FixedMinLog,
                        out YAxisEvents.FixedMax, out YAxisEvents.FixedMin, out YAxisEvents.FixedInterval, out YAxisEvents.FixedMaxLog, out YAxisEvents.FixedMinLog);
                    // Update the axes
                    QSAxis.UpdateAxis(this.chart.ChartAreas["Default"].AxisY, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.MaxLog, YAxisEvents.MinLog);
                    // An X log axis gets a minimum of at least 1 and chart-chosen intervals before
                    // the zoom reset.
                    if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        this.chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1, chart.ChartAreas["Default"].AxisX.Minimum);
                        this.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }

                    // Every redraw starts fully zoomed out.
                    this.chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                    this.chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                    this.buttonZoomOut.Visible = false;

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                    QSAnalyzeCharts.HideCursor(this.chart);

                    // Manual mode: the auto checkbox is synced from the field, which raises its
                    // handler, and then the manual scale is applied without capturing fixed
                    // values.
                    if (!this.autoEventsYScale)
                    {
                        if (this.checkBoxAutoYScale.Checked != this.autoEventsYScale) this.checkBoxAutoYScale.Checked = this.autoEventsYScale;
                        this.textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
                    }

                    // MakeCustomData decides tmpMerge. When it is false, X is scaled from aprox
                    // and position and titled from the Y title. When it is true, X is titled
                    // Sample with a label at every unit step.
                    if (!tmpMerge)
                    {
                        // The X range is capped at 1e9, and maxValueNeg is reused to hold the
                        // capped position. In auto mode the X maximum becomes the larger of
                        // position and 110% of it rounded to one significant figure. For example,
                        // 4200 gives 4620, which rounds to 5000.
                        position = Math.Min(position, 1e9);
                        maxValueNeg = position;
                        if (this.autoEventsYScale) MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForX(this.chart, aprox, position, Math.Min(1000000000d, Math.Max(maxValueNeg, MathHelper.RoundToSignificantFigures(1.1 * position, 1))));
                        // The X maximum is capped even in manual mode, where the X call above is
                        // skipped. A position of 2e9, for example, is capped to 1e9, and the third
                        // argument is then 1e9 as well.
                        this.chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(this.chart.ChartAreas["Default"].AxisX.Maximum, 1e9);
                        // Labels follow the major interval and offset just computed. They are
                        // copied again below because the log branch may zero the interval.
                        this.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = this.chart.ChartAreas["Default"].AxisX.Interval;
                        this.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = this.chart.ChartAreas["Default"].AxisX.IntervalOffset;

                        if (this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            // When the computed X maximum is exactly position + 1 on a log axis,
                            // it is widened by one decade; for example, 300 becomes 3000.
                            if (this.chart.ChartAreas["Default"].AxisX.Maximum == position + 1 && position >= 1)
                            {
                                this.chart.ChartAreas["Default"].AxisX.Maximum = position * 10.0;
                            }
                            this.chart.ChartAreas["Default"].AxisX.Interval = 0;
                            this.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 0;
                            // The log branch floors the X minimum at 1 again after setting the new
                            // maximum.
                            this.chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1, chart.ChartAreas["Default"].AxisX.Minimum);
                        }

                        string tmpYAxisTitle = this.chart.ChartAreas["Default"].AxisY.Title;
                        // The X title is built from the Y title, for example "Estimated Events".
                        this.chart.ChartAreas["Default"].AxisX.Title = "Estimated " +  tmpYAxisTitle;
                        this.chart.ChartAreas["Default"].AxisY.Title = tmpYAxisTitle;

                        // InnerPlotPosition values are percentages of the chart area, so the plot
                        // takes 77% of its height.
                        float tmpInnerPlotHeight = 77f;
                        this.chart.ChartAreas["Default"].InnerPlotPosition.Height = tmpInnerPlotHeight;

                        // Copied a second time after the log adjustment, and the major grid and
                        // tick marks now follow the same interval.
                        this.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = this.chart.ChartAreas["Default"].AxisX.Interval;
                        this.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = this.chart.ChartAreas["Default"].AxisX.IntervalOffset;
                        this.chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = this.chart.ChartAreas["Default"].AxisX.Interval;
                        this.chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = this.chart.ChartAreas["Default"].AxisX.Interval;
                    }
                    else
                    {
                        this.chart.ChartAreas["Default"].AxisX.Title = "Sample";
                        this.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        // An interval and offset of 1 match the designer values, giving one label
                        // per unit step along the sample axis.
                        this.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;

                        if (this.checkBoxNameXLabel.Checked)
                        {
                            // Name labels take space under the plot, so the height shrinks by
                            // maxPanelHeight; for example, 12 gives 65.
                            float tmpInnerPlotHeight = 77 - maxPanelHeight;
                            this.chart.ChartAreas["Default"].InnerPlotPosition.Height = tmpInnerPlotHeight;
                        }
                        else
                        {
                            float tmpInnerPlotHeight = 77f;
                            this.chart.ChartAreas["Default"].InnerPlotPosition.Height = tmpInnerPlotHeight;
                        }
                    }

                    // The log Y settings are applied again after the scaling above, because that
                    // scaling rewrote the axis range.
                    if (this.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxEventsLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(this.chart, false);
                    }
                    // This runs after the X minimum was floored at 1 above. The X log worker then
                    // sets it again, to at least 0.01.
                    if (!tmpMerge && this.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        checkBoxEventsXLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(this.chart, false);
                    }
                    // Runs once more at the end, after both log workers, so it sees the final Y
                    // range.
                    QSAxis.FixForYAxisLogScaleBug(this.chart.ChartAreas["Default"].AxisY);

                    // Invalidate followed by Update repaints the chart at once, before the control
                    // is made visible again.
                    this.chart.Invalidate();
                    this.chart.Update();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Update();
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = true;
                    break;
                default:
                    break;
            }

            // Runs for every chart type, not only EVENTS.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
        }

        /// <summary>
        /// The event mode is recomputed even under SkipUpdate, so chartEventMode tracks the
        /// checkboxes during batch changes; the redraw is skipped.
        /// </summary>
        private void checkBoxFAMEvents_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            showChartDisplay();
        }

        /// <summary>
        /// Same pattern as the F handler; the five dye and count handlers differ only in which box
        /// raised them.
        /// </summary>
        private void checkBoxVICEvents_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            showChartDisplay();
        }

        private void checkBoxEventsPos_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            showChartDisplay();
        }

        private void checkBoxEventsNeg_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            showChartDisplay();
        }

        private void checkBoxEventsTotal_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            showChartDisplay();
        }

        /// <summary>
        /// Combo index 2 is single wells, 1 is merged and 0 is both, matching the radio captions.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 1)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 1;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 0)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container, and with it the tooltip, only when disposing is true and
            // InitializeComponent has assigned it. base.Dispose runs on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Other code finds chart parts by Name: chart area "Default", title "Title", and series
        /// "Series1" to "Series5". The local variable numbers do not match those names; for
        /// example, series7 is named "Series1" and series11 is named "Series5".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panelMainEvents = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPrint = new BorderlessButton();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.panelScale = new System.Windows.Forms.Panel();
            this.textBorderlessButtonChartOptions = new TextBorderlessButton();
            this.textBoxXMin = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonXMin = new TextBorderlessButton();
            this.checkBoxShowPoissonErrorBars = new System.Windows.Forms.CheckBox();
            this.textBoxYMin = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonScale = new TextBorderlessButton();
            this.textBorderlessButtonYMin = new TextBorderlessButton();
            this.textBoxXInterval = new System.Windows.Forms.TextBox();
            this.textBoxXMax = new System.Windows.Forms.TextBox();
            this.textBoxYInterval = new System.Windows.Forms.TextBox();
            this.textBoxYMax = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonXInterval = new TextBorderlessButton();
            this.textBorderlessButtonXMax = new TextBorderlessButton();
            this.checkBoxShowErrorBars = new System.Windows.Forms.CheckBox();
            this.checkBoxFixedYScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonSetManualScale = new TextBorderlessButton();
            this.textBorderlessButtonYInterval = new TextBorderlessButton();
            this.checkBoxAutoYScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonYMax = new TextBorderlessButton();
            this.panelEvents = new System.Windows.Forms.Panel();
            this.checkBoxEventsTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsNeg = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsPos = new System.Windows.Forms.CheckBox();
            this.checkBoxVICEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxFAMEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsXLogScale = new System.Windows.Forms.CheckBox();
            this.panelAxisName = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.checkBoxLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxNameXLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxWellXLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxValue = new System.Windows.Forms.CheckBox();
            this.checkBoxMerge = new System.Windows.Forms.CheckBox();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.chart = new QSChart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMainEvents.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelScale.SuspendLayout();
            this.panelEvents.SuspendLayout();
            this.panelAxisName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainEvents
            // 
            this.panelMainEvents.Controls.Add(this.panelTopLeft);
            this.panelMainEvents.Controls.Add(this.panelScale);
            this.panelMainEvents.Controls.Add(this.panelEvents);
            this.panelMainEvents.Controls.Add(this.checkBoxEventsXLogScale);
            this.panelMainEvents.Controls.Add(this.panelAxisName);
            this.panelMainEvents.Controls.Add(this.checkBoxLogScale);
            this.panelMainEvents.Controls.Add(this.chart);
            this.panelMainEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainEvents.Location = new System.Drawing.Point(0, 0);
            this.panelMainEvents.Margin = new System.Windows.Forms.Padding(0);
            this.panelMainEvents.Name = "panelMainEvents";
            this.panelMainEvents.Size = new System.Drawing.Size(1154, 371);
            this.panelMainEvents.TabIndex = 39;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelTopLeft.Controls.Add(this.buttonCopy);
            this.panelTopLeft.Controls.Add(this.buttonPrint);
            this.panelTopLeft.Controls.Add(this.buttonZoomOut);
            this.panelTopLeft.Location = new System.Drawing.Point(0, 30);
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(28, 95);
            this.panelTopLeft.TabIndex = 44;
            // 
            // buttonCopy
            // 
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Image = global::ZenraBex.Properties.Resources.CopyImage;
            this.buttonCopy.Location = new System.Drawing.Point(0, 0);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(27, 24);
            this.buttonCopy.TabIndex = 67;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopyEvents_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.White;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Image = global::ZenraBex.Properties.Resources.QSPrint;
            this.buttonPrint.Location = new System.Drawing.Point(0, 25);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(23, 23);
            this.buttonPrint.TabIndex = 68;
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrintEvents_Click);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOut.Location = new System.Drawing.Point(0, 53);
            this.buttonZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(20, 20);
            this.buttonZoomOut.TabIndex = 69;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOutEvents_Click);
            // 
            // panelScale
            // 
            this.panelScale.BackColor = System.Drawing.Color.Transparent;
            this.panelScale.Controls.Add(this.textBorderlessButtonChartOptions);
            this.panelScale.Controls.Add(this.textBoxXMin);
            this.panelScale.Controls.Add(this.textBorderlessButtonXMin);
            this.panelScale.Controls.Add(this.checkBoxShowPoissonErrorBars);
            this.panelScale.Controls.Add(this.textBoxYMin);
            this.panelScale.Controls.Add(this.textBorderlessButtonScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYMin);
            this.panelScale.Controls.Add(this.textBoxXInterval);
            this.panelScale.Controls.Add(this.textBoxXMax);
            this.panelScale.Controls.Add(this.textBoxYInterval);
            this.panelScale.Controls.Add(this.textBoxYMax);
            this.panelScale.Controls.Add(this.textBorderlessButtonXInterval);
            this.panelScale.Controls.Add(this.textBorderlessButtonXMax);
            this.panelScale.Controls.Add(this.checkBoxShowErrorBars);
            this.panelScale.Controls.Add(this.checkBoxFixedYScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonSetManualScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYInterval);
            this.panelScale.Controls.Add(this.checkBoxAutoYScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYMax);
            this.panelScale.ForeColor = System.Drawing.Color.Transparent;
            this.panelScale.Location = new System.Drawing.Point(0, 0);
            this.panelScale.Margin = new System.Windows.Forms.Padding(0);
            this.panelScale.Name = "panelScale";
            this.panelScale.Size = new System.Drawing.Size(819, 46);
            this.panelScale.TabIndex = 42;
            // 
            // textBorderlessButtonChartOptions
            // 
            this.textBorderlessButtonChartOptions.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonChartOptions.AutoSize = true;
            this.textBorderlessButtonChartOptions.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonChartOptions.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonChartOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonChartOptions.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonChartOptions.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonChartOptions.Name = "textBorderlessButtonChartOptions";
            this.textBorderlessButtonChartOptions.Size = new System.Drawing.Size(47, 22);
            this.textBorderlessButtonChartOptions.TabIndex = 60;
            this.textBorderlessButtonChartOptions.Text = "Options";
            this.textBorderlessButtonChartOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonChartOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonChartEventsOptions_CheckedChanged);
            // 
            // textBoxXMin
            // 
            this.textBoxXMin.Enabled = false;
            this.textBoxXMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMin.Location = new System.Drawing.Point(301, 24);
            this.textBoxXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMin.MaxLength = 7;
            this.textBoxXMin.Name = "textBoxXMin";
            this.textBoxXMin.Size = new System.Drawing.Size(54, 18);
            this.textBoxXMin.TabIndex = 41;
            this.textBoxXMin.Visible = false;
            this.textBoxXMin.WordWrap = false;
            // 
            // textBorderlessButtonXMin
            // 
            this.textBorderlessButtonXMin.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXMin.AutoSize = true;
            this.textBorderlessButtonXMin.Enabled = false;
            this.textBorderlessButtonXMin.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXMin.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXMin.Location = new System.Drawing.Point(265, 22);
            this.textBorderlessButtonXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMin.Name = "textBorderlessButtonXMin";
            this.textBorderlessButtonXMin.Size = new System.Drawing.Size(35, 22);
            this.textBorderlessButtonXMin.TabIndex = 42;
            this.textBorderlessButtonXMin.TabStop = false;
            this.textBorderlessButtonXMin.Text = "xmin";
            this.textBorderlessButtonXMin.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXMin.Visible = false;
            // 
            // checkBoxShowPoissonErrorBars
            // 
            this.checkBoxShowPoissonErrorBars.AutoSize = true;
            this.checkBoxShowPoissonErrorBars.Checked = true;
            this.checkBoxShowPoissonErrorBars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowPoissonErrorBars.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowPoissonErrorBars.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowPoissonErrorBars.Location = new System.Drawing.Point(142, 25);
            this.checkBoxShowPoissonErrorBars.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowPoissonErrorBars.Name = "checkBoxShowPoissonErrorBars";
            this.checkBoxShowPoissonErrorBars.Size = new System.Drawing.Size(99, 16);
            this.checkBoxShowPoissonErrorBars.TabIndex = 67;
            this.checkBoxShowPoissonErrorBars.Text = "poisson error bars";
            this.checkBoxShowPoissonErrorBars.UseVisualStyleBackColor = true;
            this.checkBoxShowPoissonErrorBars.Visible = false;
            this.checkBoxShowPoissonErrorBars.CheckedChanged += new System.EventHandler(this.checkBoxShowEventsPoissonErrorBars_CheckedChanged);
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Enabled = false;
            this.textBoxYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMin.Location = new System.Drawing.Point(301, 2);
            this.textBoxYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMin.MaxLength = 7;
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new System.Drawing.Size(54, 18);
            this.textBoxYMin.TabIndex = 63;
            this.textBoxYMin.WordWrap = false;
            // 
            // textBorderlessButtonScale
            // 
            this.textBorderlessButtonScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonScale.AutoSize = true;
            this.textBorderlessButtonScale.Enabled = false;
            this.textBorderlessButtonScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonScale.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonScale.Location = new System.Drawing.Point(43, 0);
            this.textBorderlessButtonScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonScale.Name = "textBorderlessButtonScale";
            this.textBorderlessButtonScale.Size = new System.Drawing.Size(37, 22);
            this.textBorderlessButtonScale.TabIndex = 32;
            this.textBorderlessButtonScale.TabStop = false;
            this.textBorderlessButtonScale.Text = "scale";
            this.textBorderlessButtonScale.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonYMin
            // 
            this.textBorderlessButtonYMin.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMin.AutoSize = true;
            this.textBorderlessButtonYMin.Enabled = false;
            this.textBorderlessButtonYMin.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMin.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMin.Location = new System.Drawing.Point(265, 0);
            this.textBorderlessButtonYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMin.Name = "textBorderlessButtonYMin";
            this.textBorderlessButtonYMin.Size = new System.Drawing.Size(36, 22);
            this.textBorderlessButtonYMin.TabIndex = 29;
            this.textBorderlessButtonYMin.TabStop = false;
            this.textBorderlessButtonYMin.Text = "ymin";
            this.textBorderlessButtonYMin.UseVisualStyleBackColor = true;
            // 
            // textBoxXInterval
            // 
            this.textBoxXInterval.Enabled = false;
            this.textBoxXInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXInterval.Location = new System.Drawing.Point(473, 24);
            this.textBoxXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXInterval.MaxLength = 7;
            this.textBoxXInterval.Name = "textBoxXInterval";
            this.textBoxXInterval.Size = new System.Drawing.Size(54, 18);
            this.textBoxXInterval.TabIndex = 43;
            this.textBoxXInterval.Visible = false;
            this.textBoxXInterval.WordWrap = false;
            // 
            // textBoxXMax
            // 
            this.textBoxXMax.Enabled = false;
            this.textBoxXMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMax.Location = new System.Drawing.Point(390, 24);
            this.textBoxXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMax.MaxLength = 7;
            this.textBoxXMax.Name = "textBoxXMax";
            this.textBoxXMax.Size = new System.Drawing.Size(54, 18);
            this.textBoxXMax.TabIndex = 39;
            this.textBoxXMax.Visible = false;
            this.textBoxXMax.WordWrap = false;
            // 
            // textBoxYInterval
            // 
            this.textBoxYInterval.Enabled = false;
            this.textBoxYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYInterval.Location = new System.Drawing.Point(473, 2);
            this.textBoxYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYInterval.MaxLength = 7;
            this.textBoxYInterval.Name = "textBoxYInterval";
            this.textBoxYInterval.Size = new System.Drawing.Size(54, 18);
            this.textBoxYInterval.TabIndex = 65;
            this.textBoxYInterval.WordWrap = false;
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Enabled = false;
            this.textBoxYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMax.Location = new System.Drawing.Point(390, 2);
            this.textBoxYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMax.MaxLength = 7;
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new System.Drawing.Size(54, 18);
            this.textBoxYMax.TabIndex = 64;
            this.textBoxYMax.WordWrap = false;
            // 
            // textBorderlessButtonXInterval
            // 
            this.textBorderlessButtonXInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXInterval.AutoSize = true;
            this.textBorderlessButtonXInterval.Enabled = false;
            this.textBorderlessButtonXInterval.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXInterval.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXInterval.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXInterval.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXInterval.Location = new System.Drawing.Point(439, 22);
            this.textBorderlessButtonXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXInterval.Name = "textBorderlessButtonXInterval";
            this.textBorderlessButtonXInterval.Size = new System.Drawing.Size(32, 22);
            this.textBorderlessButtonXInterval.TabIndex = 44;
            this.textBorderlessButtonXInterval.TabStop = false;
            this.textBorderlessButtonXInterval.Text = "xinc";
            this.textBorderlessButtonXInterval.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXInterval.Visible = false;
            // 
            // textBorderlessButtonXMax
            // 
            this.textBorderlessButtonXMax.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXMax.AutoSize = true;
            this.textBorderlessButtonXMax.Enabled = false;
            this.textBorderlessButtonXMax.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXMax.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXMax.Location = new System.Drawing.Point(351, 22);
            this.textBorderlessButtonXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMax.Name = "textBorderlessButtonXMax";
            this.textBorderlessButtonXMax.Size = new System.Drawing.Size(38, 22);
            this.textBorderlessButtonXMax.TabIndex = 40;
            this.textBorderlessButtonXMax.TabStop = false;
            this.textBorderlessButtonXMax.Text = "xmax";
            this.textBorderlessButtonXMax.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXMax.Visible = false;
            // 
            // checkBoxShowErrorBars
            // 
            this.checkBoxShowErrorBars.AutoSize = true;
            this.checkBoxShowErrorBars.Checked = true;
            this.checkBoxShowErrorBars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowErrorBars.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowErrorBars.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowErrorBars.Location = new System.Drawing.Point(52, 25);
            this.checkBoxShowErrorBars.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowErrorBars.Name = "checkBoxShowErrorBars";
            this.checkBoxShowErrorBars.Size = new System.Drawing.Size(85, 16);
            this.checkBoxShowErrorBars.TabIndex = 38;
            this.checkBoxShowErrorBars.Text = "total error bars";
            this.checkBoxShowErrorBars.UseVisualStyleBackColor = true;
            this.checkBoxShowErrorBars.Visible = false;
            this.checkBoxShowErrorBars.CheckedChanged += new System.EventHandler(this.checkBoxShowEventsErrorBars_CheckedChanged);
            // 
            // checkBoxFixedYScale
            // 
            this.checkBoxFixedYScale.AutoSize = true;
            this.checkBoxFixedYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFixedYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFixedYScale.Location = new System.Drawing.Point(142, 3);
            this.checkBoxFixedYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFixedYScale.Name = "checkBoxFixedYScale";
            this.checkBoxFixedYScale.Size = new System.Drawing.Size(45, 16);
            this.checkBoxFixedYScale.TabIndex = 62;
            this.checkBoxFixedYScale.Text = "fixed";
            this.checkBoxFixedYScale.UseVisualStyleBackColor = true;
            this.checkBoxFixedYScale.CheckedChanged += new System.EventHandler(this.checkBoxEventsFixedYScale_CheckedChanged);
            // 
            // textBorderlessButtonSetManualScale
            // 
            this.textBorderlessButtonSetManualScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonSetManualScale.AutoSize = true;
            this.textBorderlessButtonSetManualScale.Enabled = false;
            this.textBorderlessButtonSetManualScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonSetManualScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonSetManualScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonSetManualScale.Location = new System.Drawing.Point(527, 0);
            this.textBorderlessButtonSetManualScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonSetManualScale.Name = "textBorderlessButtonSetManualScale";
            this.textBorderlessButtonSetManualScale.Size = new System.Drawing.Size(28, 22);
            this.textBorderlessButtonSetManualScale.TabIndex = 66;
            this.textBorderlessButtonSetManualScale.Text = "set";
            this.textBorderlessButtonSetManualScale.UseVisualStyleBackColor = true;
            this.textBorderlessButtonSetManualScale.CheckedChanged += new System.EventHandler(this.textBorderlessButtonEventsSetManualScale_CheckedChanged);
            // 
            // textBorderlessButtonYInterval
            // 
            this.textBorderlessButtonYInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYInterval.AutoSize = true;
            this.textBorderlessButtonYInterval.Enabled = false;
            this.textBorderlessButtonYInterval.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYInterval.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYInterval.Location = new System.Drawing.Point(440, 0);
            this.textBorderlessButtonYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYInterval.Name = "textBorderlessButtonYInterval";
            this.textBorderlessButtonYInterval.Size = new System.Drawing.Size(33, 22);
            this.textBorderlessButtonYInterval.TabIndex = 31;
            this.textBorderlessButtonYInterval.TabStop = false;
            this.textBorderlessButtonYInterval.Text = "yinc";
            this.textBorderlessButtonYInterval.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoYScale
            // 
            this.checkBoxAutoYScale.AutoSize = true;
            this.checkBoxAutoYScale.Checked = true;
            this.checkBoxAutoYScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoYScale.Location = new System.Drawing.Point(95, 3);
            this.checkBoxAutoYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoYScale.Name = "checkBoxAutoYScale";
            this.checkBoxAutoYScale.Size = new System.Drawing.Size(42, 16);
            this.checkBoxAutoYScale.TabIndex = 61;
            this.checkBoxAutoYScale.Text = "auto";
            this.checkBoxAutoYScale.UseVisualStyleBackColor = true;
            this.checkBoxAutoYScale.CheckedChanged += new System.EventHandler(this.checkBoxEventsAutoYScale_CheckedChanged);
            // 
            // textBorderlessButtonYMax
            // 
            this.textBorderlessButtonYMax.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMax.AutoSize = true;
            this.textBorderlessButtonYMax.Enabled = false;
            this.textBorderlessButtonYMax.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMax.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMax.Location = new System.Drawing.Point(351, 0);
            this.textBorderlessButtonYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMax.Name = "textBorderlessButtonYMax";
            this.textBorderlessButtonYMax.Size = new System.Drawing.Size(39, 22);
            this.textBorderlessButtonYMax.TabIndex = 27;
            this.textBorderlessButtonYMax.TabStop = false;
            this.textBorderlessButtonYMax.Text = "ymax";
            this.textBorderlessButtonYMax.UseVisualStyleBackColor = true;
            // 
            // panelEvents
            // 
            this.panelEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEvents.BackColor = System.Drawing.Color.Transparent;
            this.panelEvents.Controls.Add(this.checkBoxEventsTotal);
            this.panelEvents.Controls.Add(this.checkBoxEventsNeg);
            this.panelEvents.Controls.Add(this.checkBoxEventsPos);
            this.panelEvents.Controls.Add(this.checkBoxVICEvents);
            this.panelEvents.Controls.Add(this.checkBoxFAMEvents);
            this.panelEvents.ForeColor = System.Drawing.Color.Transparent;
            this.panelEvents.Location = new System.Drawing.Point(960, 0);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(194, 22);
            this.panelEvents.TabIndex = 45;
            // 
            // checkBoxEventsTotal
            // 
            this.checkBoxEventsTotal.AutoSize = true;
            this.checkBoxEventsTotal.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsTotal.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsTotal.Location = new System.Drawing.Point(146, 3);
            this.checkBoxEventsTotal.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEventsTotal.Name = "checkBoxEventsTotal";
            this.checkBoxEventsTotal.Size = new System.Drawing.Size(42, 16);
            this.checkBoxEventsTotal.TabIndex = 74;
            this.checkBoxEventsTotal.Text = "total";
            this.checkBoxEventsTotal.UseVisualStyleBackColor = true;
            this.checkBoxEventsTotal.CheckedChanged += new System.EventHandler(this.checkBoxEventsTotal_CheckedChanged);
            // 
            // checkBoxEventsNeg
            // 
            this.checkBoxEventsNeg.AutoSize = true;
            this.checkBoxEventsNeg.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsNeg.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsNeg.Location = new System.Drawing.Point(99, 3);
            this.checkBoxEventsNeg.Name = "checkBoxEventsNeg";
            this.checkBoxEventsNeg.Size = new System.Drawing.Size(39, 16);
            this.checkBoxEventsNeg.TabIndex = 73;
            this.checkBoxEventsNeg.Text = "neg";
            this.checkBoxEventsNeg.UseVisualStyleBackColor = true;
            this.checkBoxEventsNeg.CheckedChanged += new System.EventHandler(this.checkBoxEventsNeg_CheckedChanged);
            // 
            // checkBoxEventsPos
            // 
            this.checkBoxEventsPos.AutoSize = true;
            this.checkBoxEventsPos.Checked = true;
            this.checkBoxEventsPos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEventsPos.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsPos.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsPos.Location = new System.Drawing.Point(52, 3);
            this.checkBoxEventsPos.Name = "checkBoxEventsPos";
            this.checkBoxEventsPos.Size = new System.Drawing.Size(39, 16);
            this.checkBoxEventsPos.TabIndex = 72;
            this.checkBoxEventsPos.Text = "pos";
            this.checkBoxEventsPos.UseVisualStyleBackColor = true;
            this.checkBoxEventsPos.CheckedChanged += new System.EventHandler(this.checkBoxEventsPos_CheckedChanged);
            // 
            // checkBoxVICEvents
            // 
            this.checkBoxVICEvents.AutoSize = true;
            this.checkBoxVICEvents.Checked = true;
            this.checkBoxVICEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVICEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVICEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxVICEvents.Location = new System.Drawing.Point(28, 3);
            this.checkBoxVICEvents.Name = "checkBoxVICEvents";
            this.checkBoxVICEvents.Size = new System.Drawing.Size(30, 16);
            this.checkBoxVICEvents.TabIndex = 71;
            this.checkBoxVICEvents.Text = "V";
            this.checkBoxVICEvents.UseVisualStyleBackColor = true;
            this.checkBoxVICEvents.Visible = false;
            this.checkBoxVICEvents.CheckedChanged += new System.EventHandler(this.checkBoxVICEvents_CheckedChanged);
            // 
            // checkBoxFAMEvents
            // 
            this.checkBoxFAMEvents.AutoSize = true;
            this.checkBoxFAMEvents.Checked = true;
            this.checkBoxFAMEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFAMEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFAMEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFAMEvents.Location = new System.Drawing.Point(4, 3);
            this.checkBoxFAMEvents.Name = "checkBoxFAMEvents";
            this.checkBoxFAMEvents.Size = new System.Drawing.Size(30, 16);
            this.checkBoxFAMEvents.TabIndex = 70;
            this.checkBoxFAMEvents.Text = "F";
            this.checkBoxFAMEvents.UseVisualStyleBackColor = true;
            this.checkBoxFAMEvents.Visible = false;
            this.checkBoxFAMEvents.CheckedChanged += new System.EventHandler(this.checkBoxFAMEvents_CheckedChanged);
            // 
            // checkBoxEventsXLogScale
            // 
            this.checkBoxEventsXLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxEventsXLogScale.AutoSize = true;
            this.checkBoxEventsXLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsXLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsXLogScale.Location = new System.Drawing.Point(48, 348);
            this.checkBoxEventsXLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEventsXLogScale.Name = "checkBoxEventsXLogScale";
            this.checkBoxEventsXLogScale.Size = new System.Drawing.Size(44, 16);
            this.checkBoxEventsXLogScale.TabIndex = 76;
            this.checkBoxEventsXLogScale.Text = "x log";
            this.checkBoxEventsXLogScale.UseVisualStyleBackColor = true;
            this.checkBoxEventsXLogScale.Visible = false;
            this.checkBoxEventsXLogScale.CheckedChanged += new System.EventHandler(this.checkBoxEventsXLogScale_CheckedChanged);
            // 
            // panelAxisName
            // 
            this.panelAxisName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAxisName.BackColor = System.Drawing.Color.Transparent;
            this.panelAxisName.Controls.Add(this.radioButton3);
            this.panelAxisName.Controls.Add(this.radioButton1);
            this.panelAxisName.Controls.Add(this.radioButton2);
            this.panelAxisName.Controls.Add(this.checkBoxLabel);
            this.panelAxisName.Controls.Add(this.checkBoxNameXLabel);
            this.panelAxisName.Controls.Add(this.checkBoxWellXLabel);
            this.panelAxisName.Controls.Add(this.checkBoxValue);
            this.panelAxisName.Controls.Add(this.checkBoxMerge);
            this.panelAxisName.ForeColor = System.Drawing.Color.Transparent;
            this.panelAxisName.Location = new System.Drawing.Point(711, 346);
            this.panelAxisName.Margin = new System.Windows.Forms.Padding(0);
            this.panelAxisName.Name = "panelAxisName";
            this.panelAxisName.Size = new System.Drawing.Size(441, 22);
            this.panelAxisName.TabIndex = 33;
            // 
            // radioButton3
            // 
            this.radioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton3.Location = new System.Drawing.Point(152, -1);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(56, 18);
            this.radioButton3.TabIndex = 105;
            this.radioButton3.Text = "single";
            this.toolTip1.SetToolTip(this.radioButton3, "Show the selected individual well data");
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton1.Location = new System.Drawing.Point(0, -1);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(57, 18);
            this.radioButton1.TabIndex = 107;
            this.radioButton1.Text = "both";
            this.toolTip1.SetToolTip(this.radioButton1, "Show both the selected individual and merged well data");
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Checked = true;
            this.radioButton2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton2.Location = new System.Drawing.Point(70, -1);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(68, 18);
            this.radioButton2.TabIndex = 106;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "merged";
            this.toolTip1.SetToolTip(this.radioButton2, "Show the selected merged well data");
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // checkBoxLabel
            // 
            this.checkBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLabel.AutoSize = true;
            this.checkBoxLabel.Checked = true;
            this.checkBoxLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLabel.Location = new System.Drawing.Point(395, 0);
            this.checkBoxLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLabel.Name = "checkBoxLabel";
            this.checkBoxLabel.Size = new System.Drawing.Size(43, 16);
            this.checkBoxLabel.TabIndex = 81;
            this.checkBoxLabel.Text = "label";
            this.checkBoxLabel.UseVisualStyleBackColor = true;
            this.checkBoxLabel.CheckedChanged += new System.EventHandler(this.checkBoxLabelEvents_CheckedChanged);
            // 
            // checkBoxNameXLabel
            // 
            this.checkBoxNameXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxNameXLabel.AutoSize = true;
            this.checkBoxNameXLabel.Checked = true;
            this.checkBoxNameXLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNameXLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNameXLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxNameXLabel.Location = new System.Drawing.Point(332, 0);
            this.checkBoxNameXLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxNameXLabel.Name = "checkBoxNameXLabel";
            this.checkBoxNameXLabel.Size = new System.Drawing.Size(47, 16);
            this.checkBoxNameXLabel.TabIndex = 80;
            this.checkBoxNameXLabel.Text = "name";
            this.checkBoxNameXLabel.UseVisualStyleBackColor = true;
            this.checkBoxNameXLabel.CheckedChanged += new System.EventHandler(this.checkBoxEventsNameXLabel_CheckedChanged);
            // 
            // checkBoxWellXLabel
            // 
            this.checkBoxWellXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxWellXLabel.AutoSize = true;
            this.checkBoxWellXLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWellXLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxWellXLabel.Location = new System.Drawing.Point(281, 0);
            this.checkBoxWellXLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxWellXLabel.Name = "checkBoxWellXLabel";
            this.checkBoxWellXLabel.Size = new System.Drawing.Size(39, 16);
            this.checkBoxWellXLabel.TabIndex = 79;
            this.checkBoxWellXLabel.Text = "well";
            this.checkBoxWellXLabel.UseVisualStyleBackColor = true;
            this.checkBoxWellXLabel.CheckedChanged += new System.EventHandler(this.checkBoxEventsWellXLabel_CheckedChanged);
            // 
            // checkBoxValue
            // 
            this.checkBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxValue.AutoSize = true;
            this.checkBoxValue.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxValue.Location = new System.Drawing.Point(214, 0);
            this.checkBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxValue.Name = "checkBoxValue";
            this.checkBoxValue.Size = new System.Drawing.Size(52, 16);
            this.checkBoxValue.TabIndex = 78;
            this.checkBoxValue.Text = "values";
            this.checkBoxValue.UseVisualStyleBackColor = true;
            this.checkBoxValue.CheckedChanged += new System.EventHandler(this.checkBoxEventsValue_CheckedChanged);
            // 
            // checkBoxMerge
            // 
            this.checkBoxMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxMerge.AutoSize = true;
            this.checkBoxMerge.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMerge.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxMerge.Location = new System.Drawing.Point(209, 0);
            this.checkBoxMerge.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxMerge.Name = "checkBoxMerge";
            this.checkBoxMerge.Size = new System.Drawing.Size(55, 16);
            this.checkBoxMerge.TabIndex = 77;
            this.checkBoxMerge.Text = "merged";
            this.checkBoxMerge.UseVisualStyleBackColor = true;
            this.checkBoxMerge.Visible = false;
            this.checkBoxMerge.CheckedChanged += new System.EventHandler(this.checkBoxEventsMerge_CheckedChanged);
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(0, 348);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(45, 16);
            this.checkBoxLogScale.TabIndex = 75;
            this.checkBoxLogScale.Text = "y log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxEventsLogScale_CheckedChanged);
            // 
            // chart
            // 
            this.chart.BackSecondaryColor = System.Drawing.Color.White;
            this.chart.BorderlineColor = System.Drawing.Color.Black;
            this.chart.BorderlineWidth = 2;
            this.chart.BorderSkin.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Area3DStyle.Inclination = 15;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep90)));
            chartArea1.AxisX.LabelStyle.Angle = -90;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.Format = "G7";
            chartArea1.AxisX.LabelStyle.Interval = 1D;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 1D;
            chartArea1.AxisX.LabelStyle.TruncatedLabels = true;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MaximumAutoSize = 70F;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.ScaleView.MinSize = 1D;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisX.Title = "Sample";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisX2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX2.LabelStyle.Format = "G7";
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.MaximumAutoSize = 50F;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.ScaleView.MinSize = 1D;
            chartArea1.AxisX2.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.Format = "G7";
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MaximumAutoSize = 50F;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.ScaleView.MinSize = 0.1D;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisY.ScrollBar.Size = 10D;
            chartArea1.AxisY.Title = "Copy Number";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.LabelStyle.Format = "G7";
            chartArea1.AxisY2.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.MaximumAutoSize = 50F;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.ScaleView.MinSize = 0.1D;
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.Empty;
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Black;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Black;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 70F;
            chartArea1.InnerPlotPosition.Width = 83F;
            chartArea1.InnerPlotPosition.X = 12F;
            chartArea1.InnerPlotPosition.Y = 1F;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Margin = new System.Windows.Forms.Padding(0);
            this.chart.Name = "chart";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Legend = "Default";
            series1.MarkerColor = System.Drawing.Color.RoyalBlue;
            series1.Name = "DataSeries";
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series2.Color = System.Drawing.Color.Gray;
            series2.Legend = "Default";
            series2.Name = "RWErrorBar";
            series2.YValuesPerPoint = 3;
            series3.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series3.Color = System.Drawing.Color.Black;
            series3.CustomProperties = "PointWidth=0.2";
            series3.Legend = "Default";
            series3.MarkerBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series3.MarkerSize = 2;
            series3.Name = "ErrorBar";
            series3.ShadowColor = System.Drawing.Color.Empty;
            series3.ShadowOffset = 1;
            series3.YValuesPerPoint = 3;
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.CustomProperties = "LabelStyle=Left";
            series4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series4.IsValueShownAsLabel = true;
            series4.Legend = "Default";
            series4.MarkerBorderColor = System.Drawing.Color.Blue;
            series4.MarkerColor = System.Drawing.Color.Blue;
            series4.MarkerSize = 8;
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series4.Name = "Series";
            series4.SmartLabelStyle.MovingDirection = ((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles)((((((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Right | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Left) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.TopLeft) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.TopRight) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomLeft) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomRight)));
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            series5.LabelAngle = -90;
            series5.Legend = "Default";
            series5.MarkerBorderColor = System.Drawing.Color.Blue;
            series5.MarkerColor = System.Drawing.Color.Transparent;
            series5.MarkerSize = 1;
            series5.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Name = "SeriesMax";
            series5.SmartLabelStyle.Enabled = false;
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            series6.LabelAngle = 90;
            series6.Legend = "Default";
            series6.MarkerBorderColor = System.Drawing.Color.Blue;
            series6.MarkerColor = System.Drawing.Color.Transparent;
            series6.MarkerSize = 1;
            series6.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series6.Name = "SeriesMin";
            series6.SmartLabelStyle.Enabled = false;
            series7.ChartArea = "Default";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series7.Color = System.Drawing.Color.RoyalBlue;
            series7.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series7.Legend = "Default";
            series7.MarkerBorderColor = System.Drawing.Color.Green;
            series7.MarkerColor = System.Drawing.Color.Green;
            series7.MarkerSize = 0;
            series7.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series7.Name = "Series1";
            series7.YValuesPerPoint = 2;
            series8.ChartArea = "Default";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series8.Color = System.Drawing.Color.Blue;
            series8.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series8.Legend = "Default";
            series8.MarkerBorderColor = System.Drawing.Color.Green;
            series8.MarkerColor = System.Drawing.Color.Transparent;
            series8.MarkerSize = 0;
            series8.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series8.Name = "Series2";
            series8.YValuesPerPoint = 2;
            series9.ChartArea = "Default";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series9.Color = System.Drawing.Color.LimeGreen;
            series9.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series9.Legend = "Default";
            series9.MarkerBorderColor = System.Drawing.Color.Green;
            series9.MarkerColor = System.Drawing.Color.Transparent;
            series9.MarkerSize = 0;
            series9.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series9.Name = "Series3";
            series9.YValuesPerPoint = 2;
            series10.ChartArea = "Default";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series10.Color = System.Drawing.Color.Green;
            series10.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series10.Legend = "Default";
            series10.MarkerSize = 0;
            series10.Name = "Series4";
            series10.YValuesPerPoint = 2;
            series11.ChartArea = "Default";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series11.Color = System.Drawing.Color.Teal;
            series11.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series11.Legend = "Default";
            series11.MarkerSize = 0;
            series11.Name = "Series5";
            series11.YValuesPerPoint = 2;
            series12.ChartArea = "Default";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series12.Legend = "Default";
            series12.MarkerBorderWidth = 0;
            series12.MarkerSize = 0;
            series12.Name = "Series1_Label";
            series13.ChartArea = "Default";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series13.Legend = "Default";
            series13.MarkerBorderWidth = 0;
            series13.MarkerSize = 0;
            series13.Name = "Series2_Label";
            series14.ChartArea = "Default";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series14.Legend = "Default";
            series14.MarkerBorderWidth = 0;
            series14.MarkerSize = 0;
            series14.Name = "Series3_Label";
            series15.ChartArea = "Default";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series15.Legend = "Default";
            series15.MarkerBorderWidth = 0;
            series15.MarkerSize = 0;
            series15.Name = "Series4_Label";
            series16.ChartArea = "Default";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series16.IsValueShownAsLabel = true;
            series16.Legend = "Default";
            series16.MarkerBorderWidth = 0;
            series16.MarkerSize = 0;
            series16.Name = "Series5_Label";
            this.chart.Series.Add(series1);
            this.chart.Series.Add(series2);
            this.chart.Series.Add(series3);
            this.chart.Series.Add(series4);
            this.chart.Series.Add(series5);
            this.chart.Series.Add(series6);
            this.chart.Series.Add(series7);
            this.chart.Series.Add(series8);
            this.chart.Series.Add(series9);
            this.chart.Series.Add(series10);
            this.chart.Series.Add(series11);
            this.chart.Series.Add(series12);
            this.chart.Series.Add(series13);
            this.chart.Series.Add(series14);
            this.chart.Series.Add(series15);
            this.chart.Series.Add(series16);
            this.chart.Size = new System.Drawing.Size(1154, 371);
            this.chart.TabIndex = 4;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "Title";
            title1.Text = "Copy Number Variation";
            this.chart.Titles.Add(title1);
            this.chart.SizeChanged += new System.EventHandler(this.chartEvents_SizeChanged);
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartEvents_MouseDown);
            this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartEvents_MouseMove);
            this.chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartEvents_MouseUp);
            // 
            // QSEventsChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainEvents);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSEventsChartCtrl";
            this.Size = new System.Drawing.Size(1154, 371);
            this.panelMainEvents.ResumeLayout(false);
            this.panelMainEvents.PerformLayout();
            this.panelTopLeft.ResumeLayout(false);
            this.panelScale.ResumeLayout(false);
            this.panelScale.PerformLayout();
            this.panelEvents.ResumeLayout(false);
            this.panelEvents.PerformLayout();
            this.panelAxisName.ResumeLayout(false);
            this.panelAxisName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
