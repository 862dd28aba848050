/*
 * Drives the ratio chart: each option, scale, log, label and event handler updates a field or
 * check box here and then asks MainForm.QSMainForm.QSAnalyzeChartsForm1 to redraw, while the
 * parameterless showChartDisplay rebuilds the chart itself through MakeRatioData. The charts
 * form's SkipUpdate flag acts as a shared guard: a handler saves it, sets it true while it changes
 * other check boxes so their handlers only sync fields, then restores it, and redraws only when it
 * is false. YAxisRatio carries the current linear range, the log range and the stored "fixed"
 * range between the manual-scale code and showChartDisplay. Auto and fixed Y scale are kept
 * mutually exclusive by their two handlers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ZenraBex.Properties;
using static ZenraBex.QSAnalyzeCharts;

namespace ZenraBex
{
    public partial class QSRatioChartCtrl : UserControl
    {
        /// <summary>
        /// X range used in values mode; setChartDefaultSettings overwrites its Max, Min and
        /// Interval when options open, and its Interval is zeroed when the X axis goes logarithmic.
        /// </summary>
        public QSAxis XAxisRatio = new QSAxis(100, 0, 20);
        /// <summary>
        /// Mirrors checkBoxAutoYScale. While true, showChartDisplay takes the Y range from the data
        /// and the manual Y and X inputs stay disabled; checking auto clears the fixed flag.
        /// </summary>
        public bool autoRatioYScale = true;
        /// <summary>
        /// Holds the Y scale in three sets: linear Max, Min and Interval, log MaxLog and MinLog,
        /// and the Fixed* copies used when the fixed box is checked. Log and linear ranges are
        /// stored apart so toggling the log box can restore either one.
        /// </summary>
        public QSAxis YAxisRatio = new QSAxis(100, 0, 20);
        /// <summary>
        /// Mirrors checkBoxFixedYScale; checking fixed clears autoRatioYScale and the auto box.
        /// </summary>
        public bool autoRatioYFixedScale = false;
        public bool autoRatioErrorBars = true;
        public bool autoRatioPoissonErrorBars = true;
        /// <summary>
        /// RatioXWell and RatioXName remember the label boxes so that leaving values mode can put
        /// them back; RatioXValue, RatioXLog and RatioYLog mirror their check boxes.
        /// </summary>
        public bool RatioXValue = false;
        public bool RatioXWell = true;
        public bool RatioXName = true;
        public bool RatioXLog = false;
        public bool RatioYLog = false;
        public bool RatioAutoScale = false;
        public bool RatioFixedScale = false;

        /// <summary>
        /// Written only by checkBoxEventsAutoYScale_CheckedChanged, which zeroes
        /// XAxisEvents.Interval on a log X axis.
        /// </summary>
        public QSAxis XAxisEvents = new QSAxis(100, 0, 20);
        public QSAxis YAxisEvents = new QSAxis(100, 0, 20);

        /// <summary>
        /// True only while a mouse press that started on a valid chart point is held; MouseMove
        /// moves the cursor only while it is set.
        /// </summary>
        bool QSMouseDown = false;
        /// <summary>
        /// After the designer setup, rescales the axis fonts by MainForm.scaleRatioY. With a factor
        /// of 1.5 the X label font becomes 12, its autofit range 9 to 12 and MaximumAutoSize 105;
        /// at exactly 1 the designer values stay, so MaximumAutoSize stays 50 rather than 70.
        /// </summary>
        public QSRatioChartCtrl()
        {
            InitializeComponent();
            if (MainForm.scaleRatioY != 1)
            {
                chart.ChartAreas["Default"].AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", MainForm.scaleRatioY * 8, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The int cast truncates and Math.Max keeps both autofit limits at 5 points or
                // more: a factor of 0.5 gives 8 × 0.5 = 4 and 6 × 0.5 = 3, and both become 5.
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize = (int)Math.Max(5, (MainForm.scaleRatioY * 8));
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize = (int)Math.Max(5, (MainForm.scaleRatioY * 6));
                // MaximumAutoSize scales with the same factor from a base of 70 for both X and Y.
                chart.ChartAreas["Default"].AxisX.MaximumAutoSize = MainForm.scaleRatioY * 70;
                chart.ChartAreas["Default"].AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", MainForm.scaleRatioY * 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", MainForm.scaleRatioY * 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The Y autofit maximum uses a base of 12, not the X base of 8, so Y labels may
                // grow larger than X labels at the same factor.
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize = (int)Math.Max(5, (MainForm.scaleRatioY * 12));
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize = (int)Math.Max(5, (MainForm.scaleRatioY * 6));
                chart.ChartAreas["Default"].AxisY.MaximumAutoSize = MainForm.scaleRatioY * 70;
            }
        }
        /// <summary>
        /// Toggles the options panel; the button's own text holds the state, "Options" meaning
        /// closed and "Hide" meaning open. Opening in RATIO mode shows the Poisson box, syncs the
        /// auto and fixed boxes to their fields and reads the scale back into YAxisRatio; closing
        /// re-enables the log boxes and panels. Both paths then adjust interval visibility and hand
        /// the panel to setChartOptionsPanel.
        /// </summary>
        private void textBorderlessButtonChartRatioOptions_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.ChartType QSAnalyzeChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            // checkBoxRatioMerge_CheckedChanged also tests for the "Hide" text, so renaming either
            // label changes that handler too.
            if (textBorderlessButtonChartOptions.Text == "Options")
            {
                textBorderlessButtonChartOptions.Text = "Hide";
                switch (QSAnalyzeChartType)
                {
                    // Only RATIO has work on opening; any other chart type just flips the text.
                    case MainForm.ChartType.RATIO:
                        checkBoxShowPoissonErrorBars.Visible = true;
                        // SkipUpdate is saved and restored, not forced back to false, so a caller
                        // that was already suppressing redraws stays suppressed.
                        bool QSAnalyzeChartSkipUpdateVal = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                        // If this assignment changes the box, its handler runs while SkipUpdate is
                        // true, so it only updates autoRatioYFixedScale and the auto/fixed
                        // exclusion and skips the redraw.
                        if (checkBoxFixedYScale.Checked != autoRatioYFixedScale)
                        {
                            checkBoxFixedYScale.Checked = autoRatioYFixedScale;
                        }
                        if (checkBoxAutoYScale.Checked != autoRatioYScale)
                        {
                            checkBoxAutoYScale.Checked = autoRatioYScale;
                        }
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = QSAnalyzeChartSkipUpdateVal;
                        // Passes the Y text boxes and AxisY and overwrites YAxisRatio.Max, Min and
                        // Interval through the out parameters.
                        QSAnalyzeCharts.setChartDefaultSettings(textBoxYMax, textBoxYMin, textBoxYInterval, out YAxisRatio.Max, out YAxisRatio.Min,
                            out YAxisRatio.Interval, chart.ChartAreas["Default"].AxisY);
                        // The X range only matters when the X axis shows numeric values, so the X
                        // boxes are read only then.
                        if (checkBoxValue.Checked)
                        {
                            QSAnalyzeCharts.setChartDefaultSettings(textBoxXMax, textBoxXMin, textBoxXInterval, out XAxisRatio.Max, out XAxisRatio.Min,
                                 out XAxisRatio.Interval, chart.ChartAreas["Default"].AxisX);
                        }
                        break;
                }
            }
            else
            {
                //user has clicked on the hide label (after pressing the Options button)
                textBorderlessButtonChartOptions.Text = "Options";
                // Closing always re-enables the Y and X log boxes and the event and axis-name
                // panels, whatever disabled them.
                checkBoxLogScale.Enabled = true;
                checkBoxXLogScale.Enabled = true;
                panelEvents.Enabled = true;
                panelAxisName.Enabled = true;
            }
            //GUI
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // A log Y axis has no fixed step, so the interval box and its label are hidden;
                // linear shows them.
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
            // The X axis is numeric only in values mode; in sample mode it keeps its per-sample
            // label settings, untouched here.
            if (checkBoxValue.Checked)
            {
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;
                    // Interval 0 lets the chart choose major steps; minor ticks and grid at
                    // interval 1 give one mark per power of the log base.
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else //linear
                {
                    // For linear X the interval box follows the values box, minor intervals reset
                    // to automatic, the base is put back to 10 and minor grid and ticks are
                    // switched off.
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
            }
            // Runs last so that it sees the final text and visibility of the controls set above.
            QSAnalyzeCharts.setChartOptionsPanel(panelScale, textBorderlessButtonChartOptions, textBorderlessButtonSetManualScale);
        }

        /// <summary>
        /// Public entry for the auto box, also called from showChartDisplay with null arguments;
        /// sender and e are not read. It syncs autoRatioYScale and clears the fixed box under
        /// SkipUpdate, then, only if the caller was not suppressing updates, runs the full overload
        /// and refreshes the table selection.
        /// </summary>
        public void checkBoxRatioAutoYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool QSAnalyzeChartSkipUpdateVal = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYScale = checkBoxAutoYScale.Checked;
            if (autoRatioYScale && checkBoxFixedYScale.Checked)
            {
                // The chained assignment clears the field and the box together. Trace: auto
                // checked while fixed is on, so fixed is unchecked, and the fixed handler sees
                // SkipUpdate true, sets autoRatioYFixedScale to false and skips its redraw.
                checkBoxFixedYScale.Checked = autoRatioYFixedScale = false;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = QSAnalyzeChartSkipUpdateVal;
            // Reads the restored value, so nested calls made while an outer handler holds
            // SkipUpdate true stop here.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                // The static InSharedInitializeMethod is raised only around the overload and
                // lowered right after.
                QSAnalyzeCharts.InSharedInitializeMethod = true;
                checkBoxRatioAutoYScale_CheckedChanged();
                QSAnalyzeCharts.InSharedInitializeMethod = false;
                // Refreshes the table's selection markers, as showChartDisplay also does after a
                // rebuild.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
            }
        }
        /// <summary>
        /// Does the real work for an auto change: enables the manual Y inputs (and X inputs in
        /// values mode) only when auto is off, recalculates the axes, then, if SkipUpdate was false
        /// on entry, reapplies the manual scale without storing fixed values and redraws in RATIO
        /// mode.
        /// </summary>
        private void checkBoxRatioAutoYScale_CheckedChanged()
        {
            bool QSAnalyzeChartSkipUpdateVal = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYScale = checkBoxAutoYScale.Checked;
            // All seven Y controls get the same value: enabled exactly when the auto box is
            // unchecked.
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled =
                textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled =
                textBoxYInterval.Enabled = !(checkBoxAutoYScale.Checked);
            //GUI
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
            // First of two RecalculateAxesScale calls; the X call below passes the same arguments
            // except that the fourth flag is set instead of the first.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                chart, true, false, false, false, false, false);
            if (checkBoxValue.Checked)
            {
                // The X inputs follow the Y auto box; there is no separate auto setting for X.
                textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled = textBoxXMin.Enabled =
                    textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !(checkBoxAutoYScale.Checked);
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;
                    // The log X axis picks its own steps, so the stored X interval is zeroed to
                    // match the chart.
                    XAxisRatio.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else //linear
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
                // Runs only in values mode, after the X axis has been set linear or log above.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, false, false, false, true, false, false);
            }
            // Restoring before the test lets the manual-scale reapply and redraw run only when
            // SkipUpdate was false on entry.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = QSAnalyzeChartSkipUpdateVal;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                // Passing false reapplies the current text-box scale without overwriting the
                // stored fixed values.
                textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }

        /// <summary>
        /// Matches the ratio overload step for step, except that on a log X axis it zeroes
        /// XAxisEvents.Interval instead of XAxisRatio.Interval; it still writes autoRatioYScale and
        /// reads the same boxes.
        /// </summary>
        private void checkBoxEventsAutoYScale_CheckedChanged()
        {
            bool QSAnalyzeChartSkipUpdateVal = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYScale = checkBoxAutoYScale.Checked;
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled =
                textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled =
                textBoxYInterval.Enabled = !(checkBoxAutoYScale.Checked);
            //GUI
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                chart, true, false, false, false, false, false);
            if (checkBoxValue.Checked)
            {
                textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled = textBoxXMin.Enabled =
                    textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !(checkBoxAutoYScale.Checked);
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;
                    XAxisEvents.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else //linear
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, false, false, false, true, false, false);
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = QSAnalyzeChartSkipUpdateVal;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }
        /// <summary>
        /// Handles the fixed box. Checking it clears auto under SkipUpdate, so the auto handler
        /// only syncs its field. Then, if updates are not suppressed, it enables the manual inputs
        /// and either captures the current scale as the fixed one, loads the stored fixed values
        /// into the text boxes, or, when unchecked, reapplies the text-box scale.
        /// </summary>
        private void checkBoxRatioFixedYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool QSAnalyzeChartSkipUpdateVal = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYFixedScale = checkBoxFixedYScale.Checked;
            if (autoRatioYFixedScale && checkBoxAutoYScale.Checked)
            {
                // The auto box's handler fires here but finds SkipUpdate true after its own
                // restore, so it skips its tail.
                checkBoxAutoYScale.Checked = autoRatioYScale = false;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = QSAnalyzeChartSkipUpdateVal;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled =
                    textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled =
                    textBoxYInterval.Enabled = !(checkBoxAutoYScale.Checked);
                if (checkBoxFixedYScale.Checked)
                {
                    // FixedMin, FixedMax and FixedInterval at 0 with FixedMinLog -1 and
                    // FixedMaxLog 0 are read as "nothing stored yet"; in that case the current
                    // scale is stored as the fixed scale by passing true.
                    if (checkBoxFixedYScale.Checked && YAxisRatio.FixedMin == 0 && YAxisRatio.FixedMax == 0 &&
                        YAxisRatio.FixedInterval == 0 && YAxisRatio.FixedMinLog == -1 && YAxisRatio.FixedMaxLog == 0)
                    {
                        textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
                    }
                    else
                    {
                        // Fills the text boxes from the stored fixed values in log or linear form,
                        // so the following reapply with false uses them without storing them
                        // again.
                        QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.FixedMax,
                        YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog);
                        textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                    }
                }
                else
                {
                    textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                }
            }
        }

        /// <summary>
        /// Applies the scale in the Y text boxes to the chart. The order matters: sync the auto
        /// box, validate the text, let the charts form check and recalculate, optionally store the
        /// result as the fixed scale, compute the final log or linear values into YAxisRatio, write
        /// them back to the text boxes, update the fixed copies, then push them to AxisY.
        /// </summary>
        public void textBorderlessButtonRatioSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            // Changing the box raises the auto handler, whose tail can call this method again; the
            // nested call finds the box already in sync, so the recursion ends after one level.
            if (checkBoxAutoYScale.Checked != autoRatioYScale)
            {
                checkBoxAutoYScale.Checked = autoRatioYScale;
            }
            // With true it may also refresh the fixed values; the flag is passed through from the
            // caller.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, UpdateFixedValues);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                chart, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, true,
                false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                chart, true, false, false, false, false, false);
            // Only the "set" button and the first use of the fixed box pass true; every other path
            // leaves the stored fixed scale alone.
            if (UpdateFixedValues)
            {
                QSAxis.SetFixedValues(checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                     YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin,
                     ref YAxisRatio.FixedInterval, ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog);
            }
            // The log path updates only MaxLog and MinLog, the linear path only Max, Min and
            // Interval, so the other range stays ready for a toggle of the log box.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, 
                    YAxisRatio.MaxLog, YAxisRatio.MinLog, ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog, 
                    out YAxisRatio.MaxLog, out YAxisRatio.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, 
                    YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin, 
                    ref YAxisRatio.FixedInterval, out YAxisRatio.Max, out YAxisRatio.Min, out YAxisRatio.Interval);
            }
            // Shows MaxLog and MinLog on a log axis and Max, Min and Interval on a linear one.
            QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max,
                YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            // Reads the Fixed* fields and writes them back through out parameters.
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.FixedMax,
                YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog, out YAxisRatio.FixedMax, 
                out YAxisRatio.FixedMin, out YAxisRatio.FixedInterval, out YAxisRatio.FixedMaxLog, out YAxisRatio.FixedMinLog);
            // UpdateAxis gets both ranges and is the step that changes AxisY; everything before
            // only prepares YAxisRatio.
            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval,
                YAxisRatio.MaxLog, YAxisRatio.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }
        /// <summary>
        /// The "set" button stores the typed scale as the fixed scale, then redraws for whatever
        /// chart type is current, not only RATIO.
        /// </summary>
        private void textBorderlessButtonRatioSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }
        /// <summary>
        /// The total error-bar box only triggers a redraw; showChartDisplay reads the box to enable
        /// the RWErrorBar series.
        /// </summary>
        private void checkBoxShowRatioErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.ChartType QSAnalyzeChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            switch (QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }
        /// <summary>
        /// Like the total error-bar box; showChartDisplay reads this box to enable the ErrorBar,
        /// SeriesMin and SeriesMax series together.
        /// </summary>
        private void checkBoxShowRatioPoissonErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.ChartType QSAnalyzeChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            switch (QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        private void buttonCopyRatio_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(chart);
        }

        public void buttonPrintRatio_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(chart);
        }
        /// <summary>
        /// ZoomReset(0) undoes every stacked zoom step on both axes, not just the last one, and
        /// then hides the button.
        /// </summary>
        public void buttonZoomOutRatio_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            buttonZoomOut.Visible = false;
        }

        /// <summary>
        /// Applies the y-log box to AxisY. In RATIO mode it first converts YAxisRatio between
        /// scales and shows it in the text boxes; then, for any chart type, it sets the axis type
        /// and range, lets the tick helper adjust ticks, rounds the minimum and toggles the
        /// interval box.
        /// </summary>
        public void checkBoxRatioLogScale_CheckedChanged()
        {
            double MinRatio = 0, log10 = 0, interval = 0;
            //axis values for mini spreadsheet
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                RatioYLog = checkBoxLogScale.Checked;
                // Min at 0.01 is treated as the log floor and set back to 0 when returning to
                // linear; both literals are the same value.
                if (RatioYLog == false & (YAxisRatio.Min == .01 || YAxisRatio.Min == 0.01))
                {
                    YAxisRatio.Min = 0;
                }
                if (RatioYLog == true)
                {
                    // Entering log copies the linear Max, and a non-positive Min becomes a MinLog
                    // of 0.01; a positive Min leaves MinLog as it was.
                    YAxisRatio.MaxLog = YAxisRatio.Max;
                    if (YAxisRatio.Min <= 0)
                    {
                        YAxisRatio.MinLog = .01;
                    }
                }
                else
                {
                    // Small linear ranges use a step of 1, e.g. Max 8 and Min 0 give a span of 8
                    // and Interval 1; larger spans take the interval computed by
                    // CalculateAxisInfo.
                    if ((YAxisRatio.Max - YAxisRatio.Min) <= 10)
                    {
                        YAxisRatio.Interval = 1;
                    }
                    else
                    {
                        // Only the interval output is kept; MinRatio and log10 are discarded.
                        MainForm.CalculateAxisInfo(YAxisRatio.Min, YAxisRatio.Max, ref MinRatio, ref log10, ref interval, 10, false, false, 7);
                        YAxisRatio.Interval = interval;
                    }
                }
                QSAxis.SetTextBoxAxisScaleInfo(RatioYLog, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max, YAxisRatio.Min,
                    YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            }
            // The axis is only written when its type differs from the box.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic != checkBoxLogScale.Checked)
            {
                chart.ChartAreas["Default"].AxisY.IsLogarithmic = checkBoxLogScale.Checked;
            }
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // A log axis gets Interval 0 so the chart picks its own steps.
                chart.ChartAreas["Default"].AxisY.Interval = 0;
                chart.ChartAreas["Default"].AxisY.Maximum = YAxisRatio.MaxLog;
                chart.ChartAreas["Default"].AxisY.Minimum = YAxisRatio.MinLog;
            }
            else
            {
                chart.ChartAreas["Default"].AxisY.Maximum = YAxisRatio.Max;
                chart.ChartAreas["Default"].AxisY.Minimum = YAxisRatio.Min;
                chart.ChartAreas["Default"].AxisY.Interval = YAxisRatio.Interval;
            }
            // Called after the range is set, so the tick helper sees the final axis type and
            // limits.
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chart, null);
            //the if statements are temporary until the chart minimum used as a divisor bug is solved
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
            {
                // The linear minimum is rounded to 5 significant figures, then to a whole number
                // with Math.Round's default to-even rule: 0.4 becomes 0, 2.6 becomes 3, 2.5
                // becomes 2.
                double A = (int)Math.Round(MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Minimum, 5));
                chart.ChartAreas["Default"].AxisY.Minimum = A;
                textBoxYMin.Text = A.ToString("g7");
            }
            else
            {
                // The log minimum keeps 5 significant figures and is kept at 1e-10 or above, so a
                // stored 0 becomes 1e-10 while 0.01 stays 0.01.
                double A = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Minimum, 5);
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    A = Math.Max(1e-10, A);
                }
                chart.ChartAreas["Default"].AxisY.Minimum = A;
                textBoxYMin.Text = A.ToString("g7");

            }
            // Runs after the minimum is final, as in every other path that touches AxisY.
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
            // The interval box is hidden for log and shown for linear, as in the options handler.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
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
        /// Event wrapper: the core always runs, and the redraw only when updates are not suppressed
        /// and the chart is RATIO; showChartDisplay calls the core directly to avoid the redraw.
        /// </summary>
        private void checkBoxRatioLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxRatioLogScale_CheckedChanged();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }

        /// <summary>
        /// Applies the x-log box to AxisX while keeping the visible range. Linear gets a
        /// whole-number minimum; log gets Interval 0, a maximum of at least 2 and a minimum of at
        /// least 0.01.
        /// </summary>
        public void checkBoxRatioXLogScale_CheckedChanged()
        {
            RatioXLog = checkBoxXLogScale.Checked;
            // Max and Min are read before the type changes and written back right after, so the
            // toggle keeps the range that was showing.
            double Max = chart.ChartAreas["Default"].AxisX.Maximum;
            double Min = chart.ChartAreas["Default"].AxisX.Minimum;
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic != checkBoxXLogScale.Checked)
            {
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = checkBoxXLogScale.Checked;
            }
            chart.ChartAreas["Default"].AxisX.Maximum = Max;
            chart.ChartAreas["Default"].AxisX.Minimum = Min;
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == false)
            {
                chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                // Rounded away from zero: 2.5 becomes 3 and 0.4 becomes 0, and the text box shows
                // the same value.
                double minimum = (int)Math.Round(MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Minimum, 5), MidpointRounding.AwayFromZero);
                chart.ChartAreas["Default"].AxisX.Minimum = minimum;
                textBoxXMin.Text = minimum.ToString("g7");
            }
            else
            {
                chart.ChartAreas["Default"].AxisX.Interval = 0;
                // A log X axis reaches at least 2, e.g. a maximum of 1 becomes 2, so the range
                // from 0.01 spans about two decades.
                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(chart.ChartAreas["Default"].AxisX.Maximum, 2);
                QSAxis.UpdateAxisMinorGridAndTick(chart.ChartAreas["Default"].AxisX);
                // The log minimum is reset to 0.01 whatever it was before, then clamped to 0.01 or
                // more after rounding.
                chart.ChartAreas["Default"].AxisX.Minimum = .01;
                double minimum = (MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Minimum, 5));
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    if (minimum == 0)
                    {
                        minimum = Math.Max(.01, minimum);
                    }
                    else
                    {
                        minimum = Math.Max(.01, minimum);
                    }
                }
                chart.ChartAreas["Default"].AxisX.Minimum = minimum;
                textBoxXMin.Text = minimum.ToString("g7");
            }
        }

        /// <summary>
        /// Same pattern as the y-log wrapper: the core always runs, the redraw only when updates
        /// are not suppressed and the chart is RATIO.
        /// </summary>
        private void checkBoxRatioXLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxRatioXLogScale_CheckedChanged();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }
        /// <summary>
        /// The total error-bar box is shown only when merge is checked and the options panel is
        /// open. The redraw runs with SkipUpdate true so handlers it triggers skip their own
        /// redraws; false is put back because this branch only runs when it was false.
        /// </summary>
        private void checkBoxRatioMerge_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                if (checkBoxMerge.Checked && textBorderlessButtonChartOptions.Text == "Hide")
                {
                    checkBoxShowErrorBars.Visible = true;
                }
                else
                {
                    checkBoxShowErrorBars.Visible = false;
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            }
        }

        /// <summary>
        /// Switches the X axis between numeric values and sample labels. Turning values on clears a
        /// checked x-log box and the name and well boxes, each change raising its own handler;
        /// turning them off restores the remembered well and name boxes and clears x log. The X
        /// scale controls then follow the values box.
        /// </summary>
        private void checkBoxRatioValue_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                // The axis type is synced to the x-log box before that box may be cleared below.
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = checkBoxXLogScale.Checked;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                if (checkBoxValue.Checked)
                {
                    if (checkBoxXLogScale.Checked)
                    {
                        checkBoxXLogScale.Checked = false;
                        if (checkBoxNameXLabel.Checked)
                        {
                            checkBoxNameXLabel.Checked = false;
                        }
                        if (checkBoxWellXLabel.Checked)
                        {
                            checkBoxWellXLabel.Checked = false;
                        }

                    }
                }
                else
                {
                    if (checkBoxValue.Checked)
                    {
                        this.checkBoxValue.Checked = false;
                    }
                    // RatioXWell and RatioXName hold the label choices made before values mode, so
                    // they are restored here.
                    if (checkBoxWellXLabel.Checked != RatioXWell)
                    {
                        checkBoxWellXLabel.Checked = RatioXWell;
                    }
                    if (checkBoxNameXLabel.Checked != RatioXName)
                    {
                        checkBoxNameXLabel.Checked = RatioXName;
                    }
                    if (checkBoxXLogScale.Checked)
                    {
                        checkBoxXLogScale.Checked = false;
                    }
                }
                // X scale controls are visible only in values mode; the interval pair stays hidden
                // on a log X axis.
                RatioXValue = checkBoxValue.Checked;
                checkBoxXLogScale.Visible = checkBoxValue.Checked;
                textBorderlessButtonXMin.Visible = checkBoxValue.Checked;
                textBorderlessButtonXMax.Visible = checkBoxValue.Checked;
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
                // Enabled states follow the Y auto box, as in
                // checkBoxRatioAutoYScale_CheckedChanged.
                checkBoxXLogScale.Enabled = !(checkBoxAutoYScale.Checked);
                textBorderlessButtonXMin.Enabled = !(checkBoxAutoYScale.Checked);
                textBorderlessButtonXMax.Enabled = !(checkBoxAutoYScale.Checked);
                textBorderlessButtonXInterval.Enabled = !(checkBoxAutoYScale.Checked);
                textBoxXMin.Enabled = !(checkBoxAutoYScale.Checked);
                textBoxXMax.Enabled = !(checkBoxAutoYScale.Checked);
                textBoxXInterval.Enabled = !(checkBoxAutoYScale.Checked);
                // When the x-log box is visible, the interval box follows it, overriding the
                // visibility set above.
                if (checkBoxXLogScale.Visible)
                {
                    if (checkBoxXLogScale.Checked)
                    {
                        textBoxXInterval.Visible = false;
                    }
                    else
                    {
                        textBoxXInterval.Visible = true;
                    }
                }
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }

        /// <summary>
        /// The well label box always leaves values mode: it hides and clears x log, forces a linear
        /// X axis, clears the values box and records RatioXWell. SkipUpdate is lowered before
        /// clearing x log so that box's handler runs in full; the values handler does its work only
        /// if SkipUpdate is false at that moment, so it is skipped when the x-log branch did not
        /// run.
        /// </summary>
        private void checkBoxRatioWellXLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                checkBoxXLogScale.Visible = false;
                if (checkBoxXLogScale.Checked)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    this.checkBoxXLogScale.Checked = false;
                    chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
                }
                if (checkBoxValue.Checked)
                {
                    this.checkBoxValue.Checked = false;
                }
                RatioXWell = checkBoxWellXLabel.Checked;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }
        /// <summary>
        /// Same steps as the well label handler, recording RatioXName instead.
        /// </summary>
        private void checkBoxRatioNameXLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                checkBoxXLogScale.Visible = false;
                if (checkBoxXLogScale.Checked)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    this.checkBoxXLogScale.Checked = false;
                    chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
                }
                if (checkBoxValue.Checked)
                {
                    this.checkBoxValue.Checked = false;
                }
                RatioXName = checkBoxNameXLabel.Checked;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }
        /// <summary>
        /// Only triggers a redraw; showChartDisplay passes checkBoxLabel.Checked to MakeRatioData.
        /// </summary>
        private void checkBoxLabelRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                }
            }
        }

        #region Chart related

        /// <summary>
        /// Starts tracking only when the press maps to valid chart values. A press elsewhere clears
        /// the flag and sets SkipChartUpdate, which MouseUp clears again.
        /// </summary>
        private void chartRatio_MouseDown(object sender, MouseEventArgs e)
        {
            Point mousepoint = new Point(e.X, e.Y);
            double PixelX, PixelY;
            bool IsPointValid = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chart, mousepoint, out PixelX, out PixelY);
            if (IsPointValid)
            {
                QSMouseDown = true;
            }
            else
            {
                QSMouseDown = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return;
            }
            // Sets the selection mode to NONE, then places the cursor at the press point at once
            // through MouseMove.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chart, MainForm.ChartSelectMode.NONE);
            chartRatio_MouseMove(sender, e);
        }
        private void chartRatio_MouseMove(object sender, MouseEventArgs e)
        {
            // Without a tracked press, moving the mouse does nothing.
            if (QSMouseDown)
            {
                Point mousepoint = new Point(e.X, e.Y);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chart, mousepoint);
            }
        }
        /// <summary>
        /// Both paths hide the cursor, show the zoom-out buttons and clear SkipChartUpdate. Only a
        /// tracked press clears QSMouseDown.
        /// </summary>
        private void chartRatio_MouseUp(object sender, MouseEventArgs e)
        {
            if (QSMouseDown == false)
            {
                QSAnalyzeCharts.HideCursor(chart);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                // This path also undoes the SkipChartUpdate set by MouseDown for a press outside
                // the valid area.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
                return;
            }
            QSMouseDown = false;
            QSAnalyzeCharts.HideCursor(chart);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            //Temporary workaround. Takes care of the situation where you do a proper zoom.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
        }
        /// <summary>
        /// Title adjustment is skipped while the control is in design mode.
        /// </summary>
        private void chartRatio_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                //Puts user-adjustable text items back in place after a window resize
                QSAnalyzeCharts.AdjustChartTitles(chart);
            }
        }

        #endregion

        /// <summary>
        /// Sets only visibility, not Enabled: X scale controls show in values mode, and the
        /// interval pair is hidden on a log X axis.
        /// </summary>
        public void HideRatioValuesGUIIfNecessary()
        {
            //GUI
            checkBoxXLogScale.Visible = checkBoxValue.Checked;
            textBorderlessButtonXMin.Visible = checkBoxValue.Checked;
            textBorderlessButtonXMax.Visible = checkBoxValue.Checked;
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

        #region Event Charts
        /// <summary>
        /// Maps the two channel boxes and the pos, neg and accepted boxes onto one ChartEventMode
        /// in the charts form. The branches are tried in order and all 32 combinations end in an
        /// assignment. With the designer defaults (Ch1, Ch2 and pos checked) it gives
        /// FAM_VIC_POSITIVES; a channel with only accepted gives TOTALS; no channel, or no pos, neg
        /// or accepted, gives NONE.
        /// </summary>
        public void SetChartEventMode()
        {
            bool checkFAM = checkBoxFAMEvents.Checked;
            bool checkVIC = checkBoxVICEvents.Checked;
            bool checkPos = checkBoxEventsPos.Checked;
            bool checkNeg = checkBoxEventsNeg.Checked;
            bool checkTotal = checkBoxEventsTotal.Checked;
            //FAM | POS
            if (checkFAM && !checkVIC && checkPos && !checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES;

            //FAM | POS | NEG
            else if (checkFAM && !checkVIC && checkPos && checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_NEGATIVES;
            
            //FAM | POS | NEG | TOTAL
            else if (checkFAM && !checkVIC && checkPos && checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            
            //FAM | POS | Total
            else if (checkFAM && !checkVIC && checkPos && !checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_TOTAL;
            
            //FAM | NEG
            else if (checkFAM && !checkVIC && !checkPos && checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_NEGATIVES;
            
            //FAM | NEG | Total
            else if (checkFAM && !checkVIC && !checkPos && checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_NEGATIVES_AND_TOTAL;


            //VIC | POS
            else if (!checkFAM && checkVIC && checkPos && !checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES;

            //VIC | POS | NEG
            else if (!checkFAM && checkVIC && checkPos && checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_NEGATIVES;
            
            //VIC | POS | NEG | TOTAL
            else if (!checkFAM && checkVIC && checkPos && checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            
            //VIC | POS | TOTAL
            else if (!checkFAM && checkVIC && checkPos && !checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_TOTAL;
            
            //VIC | NEG
            else if (!checkFAM && checkVIC && !checkPos && checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_NEGATIVES;
            
            //VIC | NEG | Total
            else if (!checkFAM && checkVIC && !checkPos && checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_NEGATIVES_AND_TOTAL;


            //FAM | VIC | POS
            else if (checkFAM && checkVIC && checkPos && !checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES;

            //FAM | VIC | POS | TOTAL
            else if (checkFAM && checkVIC && checkPos && !checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_TOTAL;
            
            //FAM | VIC | NEG
            else if (checkFAM && checkVIC && !checkPos && checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_NEGATIVES;

            //FAM | VIC | NEG | TOTAL
            else if (checkFAM && checkVIC && !checkPos && checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_NEGATIVES_AND_TOTAL;
            
            //FAM | VIC | POS | NEG
            else if (checkFAM && checkVIC && checkPos && checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES;
            
            //FAM | VIC | POS | NEG | TOTAL
            else if (checkFAM && checkVIC && checkPos && checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            
            //TOTAL
            else if ((checkFAM || checkVIC) && !checkPos && !checkNeg && checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.TOTALS;

            //NONE
            else if (!checkFAM && !checkVIC && !checkPos && !checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
            else if (!checkPos && !checkNeg && !checkTotal)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
            else if (!checkFAM && !checkVIC)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
        }

        /// <summary>
        /// Counts the characters after the first '.' in the float's string form: 2.25 gives "2.25"
        /// and 2 digits, while a string with no '.' gives 0.
        /// </summary>
        private int NumberDecimalPlaces(float dec)
        {
            string strDec = System.Convert.ToString(dec);
            int posDot = strDec.IndexOf(".") + 1;
            int numDigits = posDot == 0 ? 0 : (strDec.Length - posDot);
            return numDigits;
        }

        /// <summary>
        /// Lowers MinRatio to the smallest Ratio among selected wells whose two assay types are
        /// both used, starting from the caller's value. Merged selections are scanned unless the
        /// table is in SINGLE mode or nothing is merged; plate selections are scanned unless it is
        /// in MERGED mode with merged data, so BOTH scans both lists. Null ratios are skipped, and
        /// MinRatio stays null if none is found.
        /// </summary>
        private void CalculateMinRatioForAllSelectedWells(ref float? MinRatio)
        {
            Well w = null;
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w;
                    if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                    {
                        // A null MinRatio takes the first ratio found, and later ratios take the
                        // smaller value.
                        if (w.Ratio != null && MinRatio != null)
                        {
                            MinRatio = Math.Min((float)w.Ratio, (float)MinRatio);
                        }
                        else if (w.Ratio != null && MinRatio == null)
                        {
                            MinRatio = w.Ratio;
                        }
                    }
                }
            }
            // When the merged list is empty, the plate list is used even in MERGED mode, so the
            // result is never empty just because of the mode.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED ||
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null &&
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    {
                        w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
                        if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                        {
                            if (w.Ratio != null && MinRatio != null)
                            {
                                MinRatio = Math.Min((float)w.Ratio, (float)MinRatio);
                            }
                            else if (w.Ratio != null && MinRatio == null)
                            {
                                MinRatio = w.Ratio;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same scan as above, but ratios of 0 are skipped. A MinRatio of 0 passed in stays 0,
        /// since both branches need it null or non-zero; SetYMinForLogScale starts from null.
        /// Ratios 0, 0.5 and 0.003 give 0.003.
        /// </summary>
        private void CalculateMinRatioForAllSelectedWellsExcludingZeros(ref float? MinRatio)
        {
            Well w = null;
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w;
                    if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                    {
                        if (w.Ratio != null && w.Ratio != 0 && MinRatio != null && MinRatio != 0)
                        {
                            MinRatio = Math.Min((float)w.Ratio, (float)MinRatio);
                        }
                        else if (w.Ratio != null && w.Ratio != 0 && MinRatio == null && MinRatio != 0)
                        {
                            MinRatio = w.Ratio;
                        }
                    }
                }
            }
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED ||
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null &&
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    {
                        w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
                        if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                        {
                            if (w.Ratio != null && w.Ratio != 0 && MinRatio != null && MinRatio != 0)
                            {
                                MinRatio = Math.Min((float)w.Ratio, (float)MinRatio);
                            }
                            else if (w.Ratio != null && w.Ratio != 0 && MinRatio == null && MinRatio != 0)
                            {
                                MinRatio = w.Ratio;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces an axis minimum that cannot serve a log axis (0 or below) or sits at the 0.01
        /// floor. In RATIO mode it uses the smallest non-zero ratio: at 0.01 or above, or with none
        /// found, the minimum is 0.01; below that, it is the power of ten at or below it, so 0.003
        /// gives log10 of about -2.52, floor -3, and a minimum of 0.001.
        /// </summary>
        private void SetYMinForLogScale(System.Windows.Forms.DataVisualization.Charting.Axis axis)
        {
            if (axis.Minimum <= 0 || axis.Minimum == 0.01)
            {
                float? MinRatio;
                MinRatio = null;
                CalculateMinRatioForAllSelectedWellsExcludingZeros(ref MinRatio);
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    if (MinRatio != null)
                    {
                        if ((float)MinRatio < .01 && MinRatio != null)
                        {
                            if ((float)MinRatio == 0 && MinRatio != null)
                            {
                                axis.Minimum = 1e-10;
                            }
                            else
                            {
                                axis.Minimum = Math.Pow(10, Math.Floor(Math.Log10((float)MinRatio)));
                            }
                        }
                        else
                        {
                            axis.Minimum = .01;
                        }
                    }
                    else
                    {
                        axis.Minimum = .01;
                    }
                }
                else
                {
                    // Chart types other than RATIO always get 0.01.
                    axis.Minimum = .01;
                }
            }
        }
        /// <summary>
        /// Rebuilds the ratio chart when the current type is RATIO. It clears the empty-well lists,
        /// forces sample mode, hides the other panels and this one, fills the series through
        /// MakeRatioData, enables the error-bar series per check box, sets the Y scale from the
        /// data or from YAxisRatio, sets the X axis for sample or numeric mode, and then shows the
        /// chart. The table refresh and radio-button update after the switch run for every chart
        /// type.
        /// </summary>
        public void showChartDisplay()
        {
            MainForm.ChartType QSAnalyzeChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            int maxLabelHeight;

            switch (QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();
                    //GUI
                    panelEvents.Visible = false;
                    panelAxisName.Enabled = true;
                    checkBoxLogScale.Enabled = true;

                    // The values box is cleared with SkipUpdate true so its handler does not
                    // redraw in the middle of this rebuild.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    checkBoxValue.Visible = false;
                    RatioXValue = checkBoxValue.Checked = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    HideRatioValuesGUIIfNecessary();
                    maxLabelHeight = 0;
                    // With a manual log scale the stored log range is reapplied before the data is
                    // loaded.
                    if (!autoRatioYScale && !autoRatioYFixedScale)
                    {
                        if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            checkBoxRatioLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                        }
                    }
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;


                    this.Dock = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Dock = DockStyle.Fill;
                    // The panel stays hidden while the series are rebuilt and is shown again only
                    // when the chart is complete.
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.BringToFront();

                    chart.Titles[0].Text = "";
                    chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS",
                       MainForm.scaleRatioY * 15, FontStyle.Bold,
                       System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    chart.ChartAreas["Default"].AxisY.Title = "Ratio";
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                    chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
                    chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;
                    double MaxY = 0;
                    double MinY = 0;
                    double MaxX = 0;
                    double MinX = 0;
                    int SeriesPoints = 0;
                    bool hasValidRatio;
                    // Fills the series and returns the data ranges, the point count, the tallest
                    // label height and whether any valid ratio exists; the 68% and label boxes are
                    // passed in.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.MakeRatioData(chart, checkBoxShow68Percent.Checked, out MinX, out MaxX, out MinY, out MaxY, out SeriesPoints,
                        checkBoxLabel.Checked, out maxLabelHeight, out hasValidRatio);
                    chart.Series["Series"].SmartLabelStyle.Enabled = true;
                    if (checkBoxShowErrorBars.Checked)
                    {
                        chart.Series["RWErrorBar"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["RWErrorBar"].Enabled = false;
                    }
                    if (checkBoxShowPoissonErrorBars.Checked)
                    {
                        chart.Series["ErrorBar"].Enabled = true;
                        chart.Series["SeriesMin"].Enabled = true;
                        chart.Series["SeriesMax"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["ErrorBar"].Enabled = false;
                        chart.Series["SeriesMin"].Enabled = false;
                        chart.Series["SeriesMax"].Enabled = false;
                    }
                    // With no points the empty chart is shown and the method returns at once, so
                    // the table refresh and radio-button update after the switch are skipped too.
                    if (SeriesPoints == 0)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                        QSAnalyzeCharts.HideCursor(chart);
                        chart.Invalidate();
                        chart.Update();

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Update();
                        this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = true;
                        return;
                    }
                    if (autoRatioYScale)
                    {
                        // The value passed last is never below 5; for MaxY 3.2 it starts from 1.1
                        // × 3.2 = 3.52 before rounding, and the Math.Max call lifts it to 5.
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, MinY, MaxY,
                             Math.Max(5, MathHelper.RoundToSignificantFigures(1.1 * MaxY, 1)), false);
                        // The int cast truncates the step: 2.5 becomes 2, and any step below 1
                        // becomes 0, which leaves the choice to the chart.
                        chart.ChartAreas["Default"].AxisY.Interval = (int)chart.ChartAreas["Default"].AxisY.Interval;
                        if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                        {
                            // A linear ratio axis starts at 0, and the secondary axis copies the
                            // primary range.
                            chart.ChartAreas["Default"].AxisY.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;
                        }
                        else //log
                        {
                            // Both Y axes get a log-safe minimum taken from the smallest non-zero
                            // ratio.
                            SetYMinForLogScale(chart.ChartAreas["Default"].AxisY);
                            SetYMinForLogScale(chart.ChartAreas["Default"].AxisY2);
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;
                            // Keeps the range non-empty: a minimum of 0.01 with a maximum of 0.005
                            // gives a maximum of 1.01.
                            if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
                            }
                            if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                            }
                            chart.ChartAreas["Default"].AxisY.Interval = 0;
                            chart.ChartAreas["Default"].AxisY2.Interval = 0;                            
                        }
                        if (autoRatioYScale)
                        {
                            // The range the chart settled on is copied back so the text boxes and
                            // later manual changes start from it; log axes also refresh MaxLog and
                            // MinLog.
                            YAxisRatio.Max = chart.ChartAreas["Default"].AxisY.Maximum;
                            YAxisRatio.Min = chart.ChartAreas["Default"].AxisY.Minimum;
                            YAxisRatio.Interval = chart.ChartAreas["Default"].AxisY.Interval;
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                YAxisRatio.MaxLog = chart.ChartAreas["Default"].AxisY.Maximum;
                                YAxisRatio.MinLog = chart.ChartAreas["Default"].AxisY.Minimum;
                            }
                        }
                    }
                    // Same sequence as the tail of the manual-scale method, with false so the
                    // stored fixed scale is not overwritten.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                    chart.ChartAreas["Default"].AxisY, YAxisRatio.MaxLog, YAxisRatio.MinLog,
                    ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog, out YAxisRatio.MaxLog, out YAxisRatio.MinLog);
                    }
                    else
                    {
                        QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked,
                    chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval,
                 ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin,
                    ref YAxisRatio.FixedInterval, out YAxisRatio.Max, out YAxisRatio.Min, out YAxisRatio.Interval);
                    }
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max,
                        YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog,
                        YAxisRatio.MinLog);
                    QSAxis.SetFixedAxisScaleInfo(false, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                        YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.FixedMax,
                        YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog, out YAxisRatio.FixedMax,
                        out YAxisRatio.FixedMin, out YAxisRatio.FixedInterval,
                        out YAxisRatio.FixedMaxLog, out YAxisRatio.FixedMinLog);
                    QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval,
                        YAxisRatio.MaxLog, YAxisRatio.MinLog);
                    // Numeric X in linear mode: MaxX is capped at 1e9, the auto range uses at
                    // least MaxX, and the label interval follows the axis interval.
                    if (checkBoxValue.Checked && checkBoxXLogScale.Checked == false)
                    {
                        MaxX = Math.Min(MaxX, 1e9);
                        double maxAbsValue = MaxX;
                        if (autoRatioYScale)
                        {
                            MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, MinX, MaxX,
                                Math.Min(1e9, Math.Max(maxAbsValue, MathHelper.RoundToSignificantFigures(1.1 * MaxX, 1))));
                        }
                        chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e9);
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                        chart.ChartAreas["Default"].AxisX.Interval = (int)chart.ChartAreas["Default"].AxisX.Interval;
                    }
                    else
                    {
                        // Sample mode labels every point, starting at the first one.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // A log X axis needs a positive minimum, floored at 1e-10.
                        chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1e-10, chart.ChartAreas["Default"].AxisX.Minimum);
                        chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }
                    // Every rebuild clears any zoom and hides the cursor.
                    chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                    chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                    buttonZoomOut.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                    QSAnalyzeCharts.HideCursor(chart);
                    // In manual mode the auto box is brought in line with autoRatioYScale through
                    // the public handler; sender and e are not read there.
                    if (!autoRatioYScale)
                    {
                        if (checkBoxAutoYScale.Checked != autoRatioYScale)
                        {
                            checkBoxRatioAutoYScale_CheckedChanged(null, null);
                        }
                    }
                    // With no valid ratio the X axis becomes numeric and is titled from the Y
                    // title, e.g. "Ratio" gives "Estimated Pos Ratio".
                    if (!hasValidRatio)
                    {
                        MaxX = Math.Min(MaxX, 1e9);
                        double maxAbsValue = MaxX;
                        if (autoRatioYScale)
                        {
                            MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, MinX, MaxX,
                                Math.Min(1e9, Math.Max(maxAbsValue, MathHelper.RoundToSignificantFigures(1.1 * MaxX, 1))));
                        }
                        chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e9);
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            // On a log X axis, a maximum of exactly MaxX + 1 (with MaxX at least
                            // 1) is widened to MaxX × 10, e.g. MaxX 4 and a maximum of 5 become
                            // 40.
                            if (chart.ChartAreas["Default"].AxisX.Maximum == MaxX + 1 && MaxX >= 1)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = MaxX * 10;
                            }
                            chart.ChartAreas["Default"].AxisX.Interval = 0;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 0;
                            chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1e-10, chart.ChartAreas["Default"].AxisX.Minimum);
                        }
                        string YTitle = chart.ChartAreas["Default"].AxisY.Title;
                        chart.ChartAreas["Default"].AxisX.Title = "Estimated Pos " + YTitle;
                        chart.ChartAreas["Default"].AxisY.Title = YTitle;
                        // Numeric X labels are short, so the plot uses the full height of 77.
                        float innerPlotHeight = 77;
                        chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotHeight;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                        chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                    }
                    else
                    {
                        // Sample mode: one label per sample, starting at the first.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                        chart.ChartAreas["Default"].AxisX.Title = "Sample";
                        if (checkBoxWellXLabel.Checked || checkBoxNameXLabel.Checked)
                        {
                            // With well or name labels on, the plot height shrinks by the tallest label.
                            // maxLabelHeight 12 gives 77 - 12 = 65.
                            float innerPlotHeight = 77 - maxLabelHeight;
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotHeight;
                        }
                        else
                        {
                            float innerPlotHeight = 77;
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotHeight;
                        }
                    }
                    // Assigning CustomProperties replaces the whole string, so the designer's
                    // PointWidth and DrawingStyle settings on these four error-bar series give way
                    // to a fixed pixel width.
                    string customPropertyDrawingStyle = "PixelPointWidth=20";
                    chart.Series["ErrorBar"].CustomProperties = customPropertyDrawingStyle;
                    chart.Series["RWErrorBar"].CustomProperties = customPropertyDrawingStyle;
                    chart.Series["MergedErrorBar"].CustomProperties = customPropertyDrawingStyle;
                    chart.Series["MergedRWErrorBar"].CustomProperties = customPropertyDrawingStyle;
                    // The stored log range is reapplied after the data-driven steps so the log
                    // minimum and rounding rules of the log handler win.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxRatioLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }
                    if (!hasValidRatio)
                    {
                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            // Same for a log X axis, only in numeric mode without a valid ratio.
                            checkBoxRatioXLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                        }
                    }
                    //temporary until chart bug is solved
                    QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = true;
                    chart.Invalidate();
                    chart.Update();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Update();
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = true;
                    // The uncharted-wells form is refreshed only when the charts form asks for
                    // that message.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
                    }
                    break;
            }
            //Reset "chart selected" symbol
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);

            //set FAM/VIC/Ratio radio buttons
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetRatioRadioButtons();
        }
        /// <summary>
        /// Each event box recomputes the mode first, then, unless updates are suppressed, calls
        /// this control's own showChartDisplay, which rebuilds only for RATIO but still refreshes
        /// the table and radio buttons.
        /// </summary>
        private void checkBoxFAMEvents_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                showChartDisplay();
            }
        }
        /// <summary>
        /// Same as the Ch1 handler.
        /// </summary>
        private void checkBoxVICEvents_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                showChartDisplay();
            }
        }
        /// <summary>
        /// Same as the Ch1 handler.
        /// </summary>
        private void checkBoxEventsPos_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                showChartDisplay();
            }
        }
        /// <summary>
        /// Same as the Ch1 handler.
        /// </summary>
        private void checkBoxEventsNeg_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                showChartDisplay();
            }
        }
        /// <summary>
        /// Same as the Ch1 handler.
        /// </summary>
        private void checkBoxEventsTotal_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == false)
            {
                showChartDisplay();
            }
        }
      
        /// <summary>
        /// Acts like a push button: a check is undone at once, and that change raises this handler
        /// again. On both the nested and the outer pass it calls borderlessButtonGenericChart_Click
        /// with RATIO_2.
        /// </summary>
        private void checkBoxShowOtherRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowOtherRatio.Checked)
            {
                checkBoxShowOtherRatio.Checked = false;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.RATIO_2);
        }

        #endregion

        /// <summary>
        /// "single" maps to table combo index 2. The handler does not read Checked; it only
        /// compares the index and calls the combo's handler directly, since setting SelectedIndex
        /// from code is followed by that explicit call.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            //single
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// "merged" maps to combo index 1, with the same compare-then-call pattern.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            //merged
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 1)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 1;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// "both" maps to combo index 0, with the same compare-then-call pattern.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Both
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 0)
            {
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 0;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Copies the 68% setting to the CNV, concentration and second ratio controls through their
        /// setters, then redraws the current chart with the new setting.
        /// </summary>
        private void checkBoxShow68Percent_CheckedChanged(object sender, EventArgs e)
        {
            var isChecked = this.checkBoxShow68Percent.Checked;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.Set68PercentCheckBox(isChecked);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.Set68PercentCheckBox(isChecked);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.Set68PercentCheckBox(isChecked);

            //recalculate charts
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            
        }

        /// <summary>
        /// The handler is unhooked while Checked is set, so a change coming from another control
        /// does not raise this handler and bounce back to the others.
        /// </summary>
        public void Set68PercentCheckBox(bool isChecked)
        {
            this.checkBoxShow68Percent.CheckedChanged -= this.checkBoxShow68Percent_CheckedChanged;
            this.checkBoxShow68Percent.Checked = isChecked;
            this.checkBoxShow68Percent.CheckedChanged += this.checkBoxShow68Percent_CheckedChanged;
        }
    }
}
