/*
 * A Windows Forms user control that draws the RATIO_2 chart, with a Y axis titled "Fractional
 * Abundance(%)", and holds the option panel for scaling it. Checkbox handlers copy control state
 * into public fields and the QSAxis records, change the chart axes, and then ask the shared charts
 * form (MainForm.QSMainForm.QSAnalyzeChartsForm1) to redraw. That form's SkipUpdate flag is shared
 * state used throughout: a handler saves it, sets it true, changes other checkboxes so their
 * handlers return early, and then restores it. Most handlers act only when the current chart type
 * is RATIO_2. showChartDisplay rebuilds the series through MakeRatio2Data and then fits both axes
 * from the ranges it returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static ZenraBex.QSAnalyzeCharts;

namespace ZenraBex
{
    public partial class QSRatio2ChartCtrl : UserControl
    {
        /// <summary>
        /// Axis scale records. Each holds current Max/Min/Interval, log bounds (MaxLog/MinLog) and
        /// fixed-scale copies (Fixed*), which the handlers below read and fill through ref and out
        /// arguments.
        /// </summary>
        public QSAxis XAxisRatio = new QSAxis(100, 0, 20);
        public QSAxis XAxisEvents = new QSAxis(100, 0, 20);
        /// <summary>
        /// The Y record the ratio chart uses. The manual, fixed and auto paths all read it, and
        /// auto scaling writes to it in showChartDisplay.
        /// </summary>
        public QSAxis YAxisRatio = new QSAxis(100, 0, 20);
        public QSAxis YAxisEvents = new QSAxis(100, 0, 20);

        // Check Box setiings
        public bool autoRatioYFixedScale;
        /// <summary>
        /// These mirror the auto, total-error-bar and Poisson-error-bar checkboxes. When the
        /// Options panel opens, the auto and fixed values are pushed back into their checkboxes.
        /// </summary>
        public bool autoRatioYScale = true;
        public bool autoRatioErrorBars = true;
        public bool autoRatioPoissonErrorBars = true;
        /// <summary>
        /// Remembered X-label choices. checkBoxRatioValue_CheckedChanged restores the well and name
        /// boxes from RatioXWell and RatioXName when values are turned off.
        /// </summary>
        public bool RatioXValue;
        public bool RatioXWell;
        /// <summary>
        /// Name labels start on, matching the designer's checked state of checkBoxNameXLabel.
        /// </summary>
        public bool RatioXName = true;
        /// <summary>
        /// RatioXLog and RatioYLog are copied from the x log and y log checkboxes in their
        /// handlers.
        /// </summary>
        public bool RatioXLog, RatioYLog, RatioAutoScale, RatioFixedScale;

        /// <summary>
        /// True only between a mouse press inside the chart area and the next release. It gates
        /// cursor tracking in chartRatio_MouseMove.
        /// </summary>
        private bool QSMouseDown;

        /// <summary>
        /// Builds the designer layout and then, for a non-unit screen scale factor, replaces the
        /// axis fonts and auto-fit limits with scaled ones.
        /// </summary>
        public QSRatio2ChartCtrl()
        {
            this.InitializeComponent();
            // With scaleRatioY equal to 1, the designer values stay, so X labels keep their 12 pt
            // font instead of the 8 pt base used below.
            if (MainForm.scaleRatioY != 1)
            {
                this.chart.ChartAreas["Default"].AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 8f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chart.ChartAreas["Default"].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", (float)(MainForm.scaleRatioY * 12f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Auto-fit font sizes are floored at 5 pt. For example, scaleRatioY 1.5 gives X
                // max 12 and min 9, while 0.5 gives 5 for both because 4 and 3 fall below the
                // floor.
                this.chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize = (int)Math.Max(5, MainForm.scaleRatioY * 8f);
                this.chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize = (int)Math.Max(5, MainForm.scaleRatioY * 6f);
                // At scaleRatioY 1.5 the axis may take up to 105 percent, scaled from the
                // designer's 70.
                this.chart.ChartAreas["Default"].AxisX.MaximumAutoSize = (float)(MainForm.scaleRatioY * 70f);

                this.chart.ChartAreas["Default"].AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize = (int)Math.Max(5, MainForm.scaleRatioY * 12f);
                this.chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize = (int)Math.Max(5, MainForm.scaleRatioY * 6f);
                this.chart.ChartAreas["Default"].AxisY.MaximumAutoSize = (float)(MainForm.scaleRatioY * 70f);
            }
        }

        /// <summary>
        /// Toggles the scale options panel. The button's own Text ("Options" or "Hide") is the only
        /// record of whether the panel is open.
        /// </summary>
        private void textBorderlessButtonChartRatioOptions_CheckedChanged(object sender, EventArgs e)
        {
            // "Options" means the panel is closed, so this branch opens it and re-syncs the
            // controls inside it.
            if (textBorderlessButtonChartOptions.Text == "Options")
            {
                textBorderlessButtonChartOptions.Text = "Hide";
                MainForm.ChartType QSCurrentChartType = MainForm.QSMainForm.QSAnalyzeChartType;
                switch (QSCurrentChartType)
                {
                    case MainForm.ChartType.RATIO_2:
                        checkBoxShowPoissonErrorBars.Visible = true;
                        {
                            // While SkipUpdate is true, the auto and fixed handlers only copy
                            // values and uncheck each other, so setting the checkboxes here causes
                            // no redraw or rescale.
                            bool cachedSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                            if (checkBoxFixedYScale.Checked != autoRatioYFixedScale)
                            {
                                checkBoxFixedYScale.Checked = autoRatioYFixedScale;
                            }
                            if (checkBoxAutoYScale.Checked != autoRatioYScale)
                            {
                                checkBoxAutoYScale.Checked = autoRatioYScale;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = cachedSkipUpdate;
                        }
                        // Reads the Y text boxes and the current axis into YAxisRatio through the
                        // out parameters. The X record is filled only when values are plotted on
                        // X.
                        QSAnalyzeCharts.setChartDefaultSettings(textBoxYMax, textBoxYMin, textBoxYInterval, out YAxisRatio.Max, out YAxisRatio.Min, out YAxisRatio.Interval, chart.ChartAreas["Default"].AxisY);
                        if (checkBoxValue.Checked) QSAnalyzeCharts.setChartDefaultSettings(textBoxXMax, textBoxXMin, textBoxXInterval, out XAxisRatio.Max, out XAxisRatio.Min, out XAxisRatio.Interval, chart.ChartAreas["Default"].AxisX);
                        break;
                }// switch

            }
            else
            {
                // Closing the panel re-enables the log checkboxes and the events and axis-name
                // panels.
                textBorderlessButtonChartOptions.Text = "Options";
                checkBoxLogScale.Enabled = true;
                checkBoxXLogScale.Enabled = true;
                panelEvents.Enabled = true;
                panelAxisName.Enabled = true;
            }

            // A logarithmic axis takes no manual interval, so the interval box and its label are
            // hidden for log Y.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == true)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            if (checkBoxValue.Checked == true)
            {
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;

                    // Interval 0 lets the chart choose major steps on a log axis, while minor
                    // ticks and grid lines are set every 1.
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;

                    // Back on a linear X axis, minor ticks and grid are switched off and the log
                    // base is reset to 10.
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
            }
            // Called last so the panel shows the visibility and enabled states set above.
            QSAnalyzeCharts.setChartOptionsPanel(panelScale, textBorderlessButtonChartOptions, textBorderlessButtonSetManualScale);
        }

        /// <summary>
        /// The public entry for the auto Y checkbox. It syncs the fields, and then, unless an outer
        /// caller holds SkipUpdate, rescales, redraws and reloads the table selection.
        /// </summary>
        public void checkBoxRatioAutoYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool cachedSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYScale = checkBoxAutoYScale.Checked;

            // Auto and fixed Y scaling exclude each other. Turning auto on clears fixed in both
            // the checkbox and its field.
            if (autoRatioYScale && checkBoxFixedYScale.Checked)
                checkBoxFixedYScale.Checked = autoRatioYFixedScale = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = cachedSkipUpdate;

            // This tests the restored value, so it returns only when a caller further up the stack
            // had already set SkipUpdate.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            // InSharedInitializeMethod is held true only while the full update below runs, and is
            // cleared right after it.
            QSAnalyzeCharts.InSharedInitializeMethod = true;
            checkBoxRatioAutoYScale_CheckedChanged();
            QSAnalyzeCharts.InSharedInitializeMethod = false;

            // Reloads the selected wells in the table view after the chart has been rebuilt.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
        }

        /// <summary>
        /// Does the full auto-scale update: enables or disables the manual fields, recomputes the
        /// axes, applies the manual scale and redraws.
        /// </summary>
        private void checkBoxRatioAutoYScale_CheckedChanged()
        {
            bool cachedSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYScale = checkBoxAutoYScale.Checked;

            // The set button, the Y max/min/interval boxes and their labels are editable only when
            // auto Y scaling is off.
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled = textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled = textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == true)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            // The third argument true selects the Y axis for recalculation. The second call below
            // passes true in the sixth position when values are plotted on X.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, true, false, false, false, false, false);
            if (checkBoxValue.Checked == true)
            {
                // The X range fields follow the Y auto checkbox, not a separate X setting.
                textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled = textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !checkBoxAutoYScale.Checked;
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;

                    XAxisRatio.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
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
                // Runs while SkipUpdate is still true, so checkbox changes made inside it cause no
                // nested redraws.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false, false, false, true, false, false);
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = cachedSkipUpdate;

            // An outer caller's SkipUpdate stops here, before the manual scale is applied and
            // before the redraw.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            // false applies the manual scale without copying it into the fixed values.
            textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        /// <summary>
        /// The same steps as the auto Y handler above, except that on a log X axis it clears
        /// XAxisEvents.Interval instead of XAxisRatio.Interval.
        /// </summary>
        private void checkBoxEventsAutoYScale_CheckedChanged()
        {
            bool cachedSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYScale = checkBoxAutoYScale.Checked;

            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled = textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled = textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == true)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, true, false, false, false, false, false);
            if (checkBoxValue.Checked == true)
            {
                textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled = textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !checkBoxAutoYScale.Checked;
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;

                    // Writes the events X record, where the ratio version writes XAxisRatio.
                    XAxisEvents.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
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
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false, false, false, true, false, false);
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = cachedSkipUpdate;

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        /// <summary>
        /// Handles the fixed Y checkbox. On check it either captures the current scale as the fixed
        /// one or re-applies stored fixed values. On uncheck it reapplies the manual scale.
        /// </summary>
        private void checkBoxRatioFixedYScale_CheckedChanged(object sender, EventArgs e)
        {
            bool cachedSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoRatioYFixedScale = checkBoxFixedYScale.Checked;

            // The mirror of the rule in the auto handler: turning fixed on clears auto.
            if (autoRatioYFixedScale && checkBoxAutoYScale.Checked)
                checkBoxAutoYScale.Checked = autoRatioYScale = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = cachedSkipUpdate;
            // When an outer caller holds SkipUpdate, only the fields are synced and nothing is
            // redrawn.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled = textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled = textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

            if (checkBoxFixedYScale.Checked)
            {
                // When all fixed values are 0 except FixedMinLog at -1, passing true makes the
                // current scale be copied into the fixed values. Otherwise the stored fixed values
                // are written to the text boxes and applied.
                if (checkBoxFixedYScale.Checked && YAxisRatio.FixedMin == 0 && YAxisRatio.FixedMax == 0 && YAxisRatio.FixedInterval == 0 && YAxisRatio.FixedMinLog == -1 && YAxisRatio.FixedMaxLog == 0)
                    textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
                else
                {
                    // Loads the stored fixed values into the text boxes first, because the
                    // manual-scale method reads the chart scale from them through
                    // CheckChartMaxMinInterval.
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.FixedMax, YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog);
                    textBorderlessButtonRatioSetManualScale_CheckedChanged();
                }
            }
            else
            {
                // Unchecking fixed re-applies the scale without changing the stored fixed values.
                textBorderlessButtonRatioSetManualScale_CheckedChanged();
            }
        }

        /// <summary>
        /// Applies the manual Y scale, then redraws. With UpdateFixedValues true, the resulting
        /// scale is also saved as the fixed scale, before the SetAxisScaleInfo calls read the fixed
        /// values through ref.
        /// </summary>
        public void textBorderlessButtonRatioSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            // Re-syncs the checkbox from the field, since other handlers may have changed
            // autoRatioYScale directly.
            if (checkBoxAutoYScale.Checked != autoRatioYScale)
            {
                checkBoxAutoYScale.Checked = autoRatioYScale;
            }
            // Checks the entered max, min and interval against the chart, and can update the fixed
            // values when asked to.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, UpdateFixedValues);

            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, true, false, false, false, false, false);

            // Fixed values are captured here, before SetAxisScaleInfoLog or
            // SetAxisScaleInfoLinear, so those calls see the new fixed values.
            if (UpdateFixedValues)
            {
                QSAxis.SetFixedValues(checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin, ref YAxisRatio.FixedInterval, ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog);
            }

            // Log and linear axes keep separate bounds: MaxLog and MinLog for log, Max, Min and
            // Interval for linear.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == true)
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisRatio.MaxLog, YAxisRatio.MinLog, ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog, out YAxisRatio.MaxLog, out YAxisRatio.MinLog);
            else
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin, ref YAxisRatio.FixedInterval, out YAxisRatio.Max, out YAxisRatio.Min, out YAxisRatio.Interval);

            // Writes the chosen bounds back to the text boxes so they match what the axis will
            // show.
            QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.FixedMax, YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog, out YAxisRatio.FixedMax, out YAxisRatio.FixedMin, out YAxisRatio.FixedInterval, out YAxisRatio.FixedMaxLog, out YAxisRatio.FixedMinLog);
            // Pushes the record to the chart axis. FixForYAxisLogScaleBug is then called on the
            // finished axis.
            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;

            }
        }

        /// <summary>
        /// Clicking "set" applies the typed values and saves them as fixed values, then redraws
        /// once more after the redraw the overload already did.
        /// </summary>
        private void textBorderlessButtonRatioSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Only a redraw is needed: showChartDisplay turns the RWErrorBar series on or off from
        /// this checkbox.
        /// </summary>
        private void checkBoxShowRatioErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        /// <summary>
        /// showChartDisplay uses this checkbox to enable or disable the ErrorBar, SeriesMin and
        /// SeriesMax series together.
        /// </summary>
        private void checkBoxShowRatioPoissonErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        /// <summary>
        /// Puts the chart on the clipboard through the shared helper.
        /// </summary>
        private void buttonCopyRatio_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(chart);
        }

        /// <summary>
        /// Prints the chart through the shared helper.
        /// </summary>
        public void buttonPrintRatio_Click(object sender, EventArgs e)
        {

            QSAnalyzeCharts.PrintChart(chart);


        }

        /// <summary>
        /// Undoes every zoom step on both axes and hides the zoom-out button until a later zoom
        /// shows it again.
        /// </summary>
        public void buttonZoomOutRatio_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // ZoomReset(0) clears the whole zoom history, not just the last step.
            chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);

            buttonZoomOut.Visible = false;

        }

        /// <summary>
        /// Moves the Y axis between linear and log using the y log checkbox, rebuilding YAxisRatio
        /// first for RATIO_2. It then rounds the axis minimum and shows or hides the interval
        /// field.
        /// </summary>
        public void checkBoxRatioLogScale_CheckedChanged()
        {
            double MaximumStandard = 0;
            double MinimumStandard = 0;
            double minorStep = 0;

            // Only the RATIO_2 chart type rebuilds YAxisRatio here. For other types the axis is
            // toggled with the values already stored.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2)
            {
                RatioYLog = checkBoxLogScale.Checked;

                // On returning to linear, a minimum of exactly 0.01 is read as the log floor and
                // reset to 0.
                if (RatioYLog == false && (YAxisRatio.Min == 0.01 || YAxisRatio.Min == 0.01))
                {
                    YAxisRatio.Min = 0;
                }

                if (RatioYLog == true)
                {
                    // Going to log, the linear max becomes the log max. A minimum at or below 0
                    // gets a log minimum of 0.01, while a positive minimum keeps the MinLog it
                    // already had.
                    YAxisRatio.MaxLog = YAxisRatio.Max;
                    if (YAxisRatio.Min <= 0)
                        YAxisRatio.MinLog = 0.01;
                }
                else
                {
                    // Small linear ranges get unit steps. For example, max 8 and min 0 give
                    // interval 1, while a range over 10 takes the minor step from
                    // CalculateAxisInfo.
                    if ((YAxisRatio.Max - YAxisRatio.Min) <= 10)
                        YAxisRatio.Interval = 1;
                    else
                    {
                        // The 10 and 7 arguments are passed through to CalculateAxisInfo, and only
                        // minorStep is used here.
                        MainForm.CalculateAxisInfo(YAxisRatio.Min, YAxisRatio.Max, ref MaximumStandard, ref MinimumStandard, ref minorStep, 10, false, false, 7);
                        YAxisRatio.Interval = minorStep;
                    }

                }

                QSAxis.SetTextBoxAxisScaleInfo(RatioYLog, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            }

            // The axis flag is written only when it differs from the checkbox.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic != checkBoxLogScale.Checked)
                chart.ChartAreas["Default"].AxisY.IsLogarithmic = checkBoxLogScale.Checked;

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == true)
            {
                // Interval 0 leaves major steps on a log axis to the chart.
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


            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chart);

            if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // A linear minimum is rounded to 5 significant figures and then to an integer with
                // banker's rounding. For example, 12.6 becomes 13, 0.4 becomes 0 and 2.5 becomes
                // 2.
                double tmpStat = (int)Math.Round(MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Minimum, 5));
                chart.ChartAreas["Default"].AxisY.Minimum = tmpStat;
                textBoxYMin.Text = tmpStat.ToString("g7");
            }
            else
            {
                double tmpStat = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Minimum, 5);
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // A log minimum is floored at 1e-10, so a rounded 0 cannot become the minimum
                    // of a log axis.
                    tmpStat = Math.Max(0.0000000001, tmpStat);
                }
                chart.ChartAreas["Default"].AxisY.Minimum = tmpStat;
                textBoxYMin.Text = tmpStat.ToString("g7");
            }

            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == true)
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
        /// The checkbox event does the axis change first. The redraw is skipped while SkipUpdate is
        /// set, so callers can batch changes.
        /// </summary>
        private void checkBoxRatioLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxRatioLogScale_CheckedChanged();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        /// <summary>
        /// Moves the X axis between linear and log while keeping its current range, then sets a
        /// minimum that suits the new mode.
        /// </summary>
        public void checkBoxRatioXLogScale_CheckedChanged()
        {
            RatioXLog = checkBoxXLogScale.Checked;

            // The range is saved before IsLogarithmic changes and written back after, so the
            // toggle itself keeps the range.
            double MaximumStandard = chart.ChartAreas["Default"].AxisX.Maximum;
            double MinimumStandard = chart.ChartAreas["Default"].AxisX.Minimum;

            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic != checkBoxXLogScale.Checked)
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = checkBoxXLogScale.Checked;

            // Restores the range that was saved before the toggle.
            chart.ChartAreas["Default"].AxisX.Maximum = MaximumStandard;
            chart.ChartAreas["Default"].AxisX.Minimum = MinimumStandard;

            if (!chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;

                // A linear X minimum is rounded to an integer away from zero. For example, 2.5
                // becomes 3 and 0.4 becomes 0.
                double tmpStat = (int)Math.Round(MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Minimum, 5), MidpointRounding.AwayFromZero);
                chart.ChartAreas["Default"].AxisX.Minimum = tmpStat;
                textBoxXMin.Text = tmpStat.ToString("g7");
            }
            else
            {
                chart.ChartAreas["Default"].AxisX.Interval = 0;
                // On log X the maximum is at least 2. For example, a max of 1 becomes 2, which
                // keeps the range above the 0.01 minimum set below.
                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(chart.ChartAreas["Default"].AxisX.Maximum, 2);
                QSAxis.UpdateAxisMinorGridAndTick(chart.ChartAreas["Default"].AxisX);
                // The log X minimum is set to 0.01 whatever it was before. The rounding and
                // Math.Max below keep it at 0.01.
                chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                double tmpStat = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Minimum, 5);
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    if (tmpStat == 0)
                        tmpStat = Math.Max(0.01, tmpStat);
                    else
                    {
                        tmpStat = Math.Max(0.01, tmpStat);
                    }
                }

                chart.ChartAreas["Default"].AxisX.Minimum = tmpStat;
                textBoxXMin.Text = tmpStat.ToString("g7");
            }
        }

        /// <summary>
        /// Applies the X log change, then redraws unless SkipUpdate is set.
        /// </summary>
        private void checkBoxRatioXLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxRatioXLogScale_CheckedChanged();

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }


        /// <summary>
        /// Switches the merged display and redraws. The total-error-bar box shows only while merged
        /// is on and the options panel is open ("Hide").
        /// </summary>
        private void checkBoxRatioMerge_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            
            // "Hide" on the options button means the panel is currently open.
            if (checkBoxMerge.Checked == true && textBorderlessButtonChartOptions.Text == "Hide")
                checkBoxShowErrorBars.Visible = true;
            else
                checkBoxShowErrorBars.Visible = false;

            // The redraw runs with SkipUpdate true so checkbox changes it makes do not re-enter
            // these handlers.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
            // The flag is cleared, not restored to the value it had before.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
        }

        /// <summary>
        /// Switches X between numeric values and sample labels. It syncs the label and log
        /// checkboxes, shows or hides the X range fields and redraws.
        /// </summary>
        private void checkBoxRatioValue_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            // The axis takes the log checkbox state before that box may be unchecked below.
            chart.ChartAreas["Default"].AxisX.IsLogarithmic = checkBoxXLogScale.Checked;
            // Cleared here so the handlers of the checkboxes changed below run fully.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

            if (checkBoxValue.Checked == true)
            {
                // With values on, a checked x log is turned off and the name and well labels are
                // cleared.
                if (checkBoxXLogScale.Checked == true)
                {
                    checkBoxXLogScale.Checked = false;
                    if (checkBoxNameXLabel.Checked == true)
                        checkBoxNameXLabel.Checked = false;
                    if (checkBoxWellXLabel.Checked == true)
                        checkBoxWellXLabel.Checked = false;

                }
            }
            else
            {
                if (checkBoxValue.Checked == true)
                    checkBoxValue.Checked = false;
                // With values off, the well and name labels come back from the remembered
                // RatioXWell and RatioXName.
                if (checkBoxWellXLabel.Checked != RatioXWell)
                    checkBoxWellXLabel.Checked = RatioXWell;
                if (checkBoxNameXLabel.Checked != RatioXName)
                    checkBoxNameXLabel.Checked = RatioXName;
                if (checkBoxXLogScale.Checked == true)
                    checkBoxXLogScale.Checked = false;

            }
            RatioXValue = checkBoxValue.Checked;
            checkBoxXLogScale.Visible = checkBoxValue.Checked;
            textBorderlessButtonXMin.Visible = checkBoxValue.Checked;
            textBorderlessButtonXMax.Visible = checkBoxValue.Checked;
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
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

            // The X log box and the X range fields are editable only when auto Y scaling is off.
            checkBoxXLogScale.Enabled = !checkBoxAutoYScale.Checked;

            textBorderlessButtonXMin.Enabled = !checkBoxAutoYScale.Checked;
            textBorderlessButtonXMax.Enabled = !checkBoxAutoYScale.Checked;
            textBorderlessButtonXInterval.Enabled = !checkBoxAutoYScale.Checked;
            textBoxXMin.Enabled = !checkBoxAutoYScale.Checked;
            textBoxXMax.Enabled = !checkBoxAutoYScale.Checked;
            textBoxXInterval.Enabled = !checkBoxAutoYScale.Checked;

            // When the log box is visible, the X interval box is hidden for log and shown for
            // linear.
            if (checkBoxXLogScale.Visible == true)
            {
                if (checkBoxXLogScale.Checked == true)
                {
                    textBoxXInterval.Visible = false;
                }
                else
                {
                    textBoxXInterval.Visible = true;
                }
            }
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;

            }
        }

        /// <summary>
        /// Turns well labels on X on or off. Because sample labels and values exclude each other,
        /// it also turns off x log and values, then redraws.
        /// </summary>
        private void checkBoxRatioWellXLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            // Held true so that unchecking values below does not redraw on its own.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            checkBoxXLogScale.Visible = false;
            if (checkBoxXLogScale.Checked == true)
            {
                // If x log was on, SkipUpdate is cleared first. The x log handler then runs fully,
                // and the flag stays false for the values change after it.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                checkBoxXLogScale.Checked = false;
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
            }

            if (checkBoxValue.Checked == true)
            {
                checkBoxValue.Checked = false;
            }
            // Remembered so that turning values off later restores this choice.
            RatioXWell = checkBoxWellXLabel.Checked;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        /// <summary>
        /// The same steps as the well-label handler, for name labels, storing the choice in
        /// RatioXName.
        /// </summary>
        private void checkBoxRatioNameXLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            checkBoxXLogScale.Visible = false;
            if (checkBoxXLogScale.Checked == true)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                checkBoxXLogScale.Checked = false;
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
            }

            if (checkBoxValue.Checked == true)
            {
                checkBoxValue.Checked = false;
            }
            RatioXName = checkBoxNameXLabel.Checked;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }

        /// <summary>
        /// The label checkbox is read by MakeRatio2Data inside showChartDisplay, so only a redraw
        /// is needed.
        /// </summary>
        void checkBoxLabelRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    break;
            }
        }


        /// <summary>
        /// Starts cursor tracking when the press falls inside the plot area. Otherwise it sets
        /// SkipChartUpdate, which mouse-up clears again.
        /// </summary>
        private void chartRatio_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point mousePoint = new System.Drawing.Point(e.X, e.Y);

            double XValue;
            double YValue;

            // Converts the pixel position to axis values and reports whether it lies inside the
            // chart area. Only that flag is used here.
            bool IsInsideChartArea = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chart, mousePoint, out XValue, out YValue);
            if (IsInsideChartArea)
                QSMouseDown = true;
            else
            {
                QSMouseDown = false;
                // A press outside the plot does not track and marks the chart to skip updates
                // until release.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return;
            }

            // Clears any select mode before the cursor starts to follow the mouse.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chart, MainForm.ChartSelectMode.NONE);
            // Calls the move handler at once, so the cursor appears at the press point before any
            // movement.
            chartRatio_MouseMove(sender, e);
        }

        /// <summary>
        /// While a press is active, moves the chart cursor to the mouse position.
        /// </summary>
        void chartRatio_MouseMove(object sender, MouseEventArgs e)
        {
            if (QSMouseDown)
            {
                System.Drawing.Point mousePoint = new System.Drawing.Point(e.X, e.Y);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chart, mousePoint);
            }
        }

        /// <summary>
        /// Every release hides the cursor, refreshes the zoom-out buttons and clears
        /// SkipChartUpdate.
        /// </summary>
        private void chartRatio_MouseUp(object sender, MouseEventArgs e)
        {
            if (!QSMouseDown)
            {
                QSAnalyzeCharts.HideCursor(chart);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons();
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
                return;
            }

            // Clearing the flag ends tracking, so later moves without a press leave the cursor
            // alone.
            QSMouseDown = false;
            QSAnalyzeCharts.HideCursor(chart);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
        }
        /// <summary>
        /// Title adjustment runs only at run time. In the designer, DesignMode is true and it is
        /// skipped.
        /// </summary>
        private void chartRatio_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chart);
            }
        }

        /// <summary>
        /// Shows the X range controls only while values are plotted on X. The interval controls are
        /// also hidden when X is logarithmic.
        /// </summary>
        public void HideRatioValuesGUIIfNecessary()
        {
            checkBoxXLogScale.Visible = checkBoxValue.Checked;
            textBorderlessButtonXMin.Visible = checkBoxValue.Checked;
            textBorderlessButtonXMax.Visible = checkBoxValue.Checked;
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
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
        /// <summary>
        /// Works out the events mode from the five channel and event checkboxes. All 32 on/off
        /// combinations end with some mode assigned.
        /// </summary>
        public void SetChartEventMode()
        {
            bool famEnabled = checkBoxFAMEvents.Checked;
            bool vicEnabled = checkBoxVICEvents.Checked;
            bool posEnabled = checkBoxEventsPos.Checked;
            bool negEnabled = checkBoxEventsNeg.Checked;
            bool totalEnabled = checkBoxEventsTotal.Checked;

            // The checks are separate ifs, so a later match overrides an earlier one. For example,
            // Ch1 with pos, neg and accepted on, and Ch2 off, gives
            // FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL.
            if (famEnabled && !vicEnabled && posEnabled && !negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES;
            if (famEnabled && !vicEnabled && posEnabled && negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_NEGATIVES;
            if (famEnabled && !vicEnabled && posEnabled && negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            if (famEnabled && !vicEnabled && posEnabled && !negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_POSITIVES_AND_TOTAL;
            if (famEnabled && !vicEnabled && !posEnabled && negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_NEGATIVES;
            if (famEnabled && !vicEnabled && !posEnabled && negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_NEGATIVES_AND_TOTAL;
            if (!famEnabled && vicEnabled && posEnabled && !negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES;
            if (!famEnabled && vicEnabled && posEnabled && negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_NEGATIVES;
            if (!famEnabled && vicEnabled && posEnabled && negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            if (!famEnabled && vicEnabled && posEnabled && !negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_POSITIVES_AND_TOTAL;
            if (!famEnabled && vicEnabled && !posEnabled && negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_NEGATIVES;
            if (!famEnabled && vicEnabled && !posEnabled && negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.VIC_NEGATIVES_AND_TOTAL;
            if (famEnabled && vicEnabled && posEnabled && !negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES;
            if (famEnabled && vicEnabled && posEnabled && !negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_TOTAL;
            if (famEnabled && vicEnabled && !posEnabled && negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_NEGATIVES;
            if (famEnabled && vicEnabled && !posEnabled && negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_NEGATIVES_AND_TOTAL;
            if (famEnabled && vicEnabled && posEnabled && negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES;
            if (famEnabled && vicEnabled && posEnabled && negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL;
            // With either channel on and only "accepted" checked, the mode is TOTALS.
            if ((famEnabled || vicEnabled) && !posEnabled && !negEnabled && totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.TOTALS;
            if (!famEnabled && !vicEnabled && !posEnabled && !negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
            // The last two checks force NONE when no event type or no channel is chosen,
            // overriding any earlier match.
            if (!posEnabled && !negEnabled && !totalEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;
            if (!famEnabled && !vicEnabled)
                MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = ChartEventMode.NONE;

        }

        /// <summary>
        /// Counts digits after the '.' in the float's string form. For example, 1.25f gives "1.25",
        /// index 2, length 4, so 2. A string with no '.' gives 0.
        /// </summary>
        int NumberDecimalPlaces(float dec)
        {
            string strNum = Convert.ToString(dec);
            int index = strNum.IndexOf(".") + 1;
            // IndexOf returns -1 when no '.' is found, which makes index 0 and the result 0.
            return index == 0 ? 0 : strNum.Length - index;
        }

        /// <summary>
        /// Lowers MinRatio2 to the smallest non-null Ratio2 over the selected wells that use both
        /// assays. A null seed takes the first value found.
        /// </summary>
        void CalculateMinRatio2ForAllSelectedWells(ref float? MinRatio2)
        {
            Well w = null;
            // Merged selections are scanned when the table is not in SINGLE mode and merged wells
            // exist.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w;
                    // Only wells whose first two assay types are both in use are counted.
                    if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                    {
                        // Null ratios are skipped, and a null running minimum takes the first
                        // ratio as its start.
                        if (w.Ratio2 != null && MinRatio2 != null)
                        {
                            MinRatio2 = Math.Min((float)w.Ratio2, (float)MinRatio2);
                        }
                        else if (w.Ratio2 != null && MinRatio2 == null)
                        {
                            MinRatio2 = w.Ratio2;
                        }
                    }
                }
            }
            // Plate selections are scanned unless the table is in MERGED mode with merged wells
            // present. In any other mode with merged wells, both lists feed the minimum.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    {
                        w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
                        if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                        {
                            if (w.Ratio2 != null && MinRatio2 != null)
                            {
                                MinRatio2 = Math.Min((float)w.Ratio2, (float)MinRatio2);
                            }
                            else if (w.Ratio2 != null && MinRatio2 == null)
                            {
                                MinRatio2 = w.Ratio2;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same scan as the method above, but zero ratios are skipped, so the result is the
        /// smallest positive or negative non-zero Ratio2, or null.
        /// </summary>
        void CalculateMinRatio2ForAllSelectedWellsExcludingZeros(ref float? MinRatio2)
        {
            Well w = null;
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w;
                    if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                    {
                        // Both the well ratio and the running minimum must be non-zero for them to
                        // be compared.
                        if (w.Ratio2 != null && w.Ratio2 != 0 && MinRatio2 != null && MinRatio2 != 0)
                        {
                            MinRatio2 = Math.Min((float)w.Ratio2, (float)MinRatio2);
                        }
                        else if (w.Ratio2 != null && w.Ratio2 != 0 && MinRatio2 == null)
                        {
                            MinRatio2 = w.Ratio2;
                        }
                    }
                }
            }
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    {
                        w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
                        if (w.AssayType[0] != Well.Type_NotUsed && w.AssayType[1] != Well.Type_NotUsed)
                        {
                            if (w.Ratio2 != null && w.Ratio2 != 0 && MinRatio2 != null && MinRatio2 != 0)
                            {
                                MinRatio2 = Math.Min((float)w.Ratio2, (float)MinRatio2);
                            }
                            else if (w.Ratio2 != null && w.Ratio2 != 0 && MinRatio2 == null)
                            {
                                MinRatio2 = w.Ratio2;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks a log-axis minimum from the data when the current minimum is not usable on a log
        /// scale, or equals the 0.01 default.
        /// </summary>
        private void SetYMinForLogScale(Axis axis)
        {
            // A minimum already above 0 and different from 0.01 is left as it is.
            if (axis.Minimum <= 0 || axis.Minimum == 0.01)
            {
                float? MinRatio2 = null;
                CalculateMinRatio2ForAllSelectedWellsExcludingZeros(ref MinRatio2);
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.RATIO_2:
                        // A smallest ratio below 0.01 sets the minimum to its lower power of ten.
                        // For example, 0.0034 gives log10 -2.47, floor -3, so 0.001. Ratios of
                        // 0.01 or more, or no ratio at all, give 0.01.
                        if (MinRatio2 != null && MinRatio2 < 0.01 && MinRatio2 != 0 && MinRatio2 != null)
                            axis.Minimum = Math.Pow(10, Math.Floor(Math.Log10((float)MinRatio2)));
                        else if (MinRatio2 != null && MinRatio2 == 0 && MinRatio2 != null)
                            axis.Minimum = 0.0000000001;
                        else
                            axis.Minimum = 0.01;
                        break;
                    default:
                        axis.Minimum = 0.01;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the RATIO_2 chart. It resets state, fills the series through MakeRatio2Data,
        /// fits or applies the Y and X scales, and shows the control again. Other chart types only
        /// reach the table reload at the end.
        /// </summary>
        public void showChartDisplay()
        {
            MainForm.ChartType QSCurrentChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            String YUnits;
            switch (QSCurrentChartType)
            {
                case MainForm.ChartType.RATIO_2:
                    // Empties the charts form's lists of selected wells with empty values before
                    // MakeRatio2Data runs.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();

                    panelEvents.Visible = false;
                    panelAxisName.Enabled = true;
                    checkBoxLogScale.Enabled = true;
                    // Values on X are not offered for this chart. The box is forced off with
                    // SkipUpdate set, so its handler returns without redrawing.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    checkBoxValue.Visible = false;
                    RatioXValue = checkBoxValue.Checked = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    
                    HideRatioValuesGUIIfNecessary();
                    int num = 0;

                    // For a manual, non-fixed log axis, the log setup is applied again first so
                    // the axis starts from YAxisRatio's stored log bounds.
                    if ((!autoRatioYScale) && (!autoRatioYFixedScale) && (chart.ChartAreas["Default"].AxisY.IsLogarithmic))
                    {
                        checkBoxRatioLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart);
                    }
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;
                    // The control and its host panel are hidden while the chart is rebuilt and
                    // shown again at the end.
                    this.Dock = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Dock = DockStyle.Fill;
                    // The control is hidden during the rebuild and made visible again only when
                    // the rebuild finishes.
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.BringToFront();
                    chart.Titles[0].Text = "";
                    chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 15f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    YUnits = "Fractional Abundance(%)";
                    chart.ChartAreas["Default"].AxisY.Title = YUnits;
                    // The secondary Y axis is turned off, but its bounds are still kept equal to
                    // the primary ones below.
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                    chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
                    chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;

                    double concMaximumStandard;
                    double concMinimumStandard;
                    double concMaximumStandardOrg;
                    double concMinimumStandardOrg;
                    int iterationIndexToShow;
                    bool bLogBase2;
                    concMaximumStandard = 0;
                    concMinimumStandard = 0;
                    concMaximumStandardOrg = 0;
                    concMinimumStandardOrg = 0;
                    iterationIndexToShow = 0;
                    // Fills the series and returns the data ranges, a count used to shorten the
                    // plot for labels, and whether a log base 2 layout applies. An
                    // iterationIndexToShow of 0 means there is nothing to plot.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.MakeRatio2Data(chart, out concMaximumStandardOrg, out concMinimumStandardOrg, out concMaximumStandard, out concMinimumStandard, out iterationIndexToShow, checkBoxLabel.Checked, out num, out bLogBase2);

                    chart.Series["Series"].SmartLabelStyle.Enabled = true;
                    // Error-bar series are switched on and off from the checkboxes here, not in
                    // the checkbox handlers.
                    if (checkBoxShowErrorBars.Checked == true)
                        chart.Series["RWErrorBar"].Enabled = true;
                    else
                        chart.Series["RWErrorBar"].Enabled = false;
                    // The Poisson option controls the error bars and the min and max marker series
                    // together.
                    if (checkBoxShowPoissonErrorBars.Checked == true)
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
                    // With nothing to plot, the else branch shows the empty chart and returns,
                    // skipping the table reload and the radio button update at the end.
                    if (iterationIndexToShow != 0)
                    {
                        double concMaximumStandard_ = 0;
                        double concMaximumStandardSB_ = 0;
                        if (autoRatioYScale)
                        {


                            // The last argument is max(5, min×1.1 rounded to 1 significant
                            // figure). For example, min 3 gives 3.3, then 3, then 5, while min 20
                            // gives 22, then 20.
                            MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, concMaximumStandard, concMinimumStandard,System.Math.Max(5, MathHelper.RoundToSignificantFigures(1.1 * concMinimumStandard, 1)), false);
                            // The interval is truncated to an integer. For example, 2.5 becomes 2,
                            // and any value below 1 becomes 0, which leaves the step to the chart.
                            chart.ChartAreas["Default"].AxisY.Interval = (int)chart.ChartAreas["Default"].AxisY.Interval;
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                            {
                                // A linear auto axis starts at 0, and Y2 copies the primary range.
                                chart.ChartAreas["Default"].AxisY.Minimum = 0;
                                chart.ChartAreas["Default"].AxisY2.Minimum = 0;
                                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;
                            }
                            else
                            {
                                // Log axes take a minimum from the data, and the maximum is then
                                // pushed above it if needed.
                                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY);
                                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY2);
                                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;
                                
                                // This keeps max above min. For example, min 0.01 and max 0.005
                                // give max 1.01.
                                if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum)
                                    chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum+1;
                                if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                                    chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;

                                chart.ChartAreas["Default"].AxisY.Interval = 0;
                                chart.ChartAreas["Default"].AxisY2.Interval = 0;
                            }

                            // Auto scaling writes the fitted axis back into YAxisRatio so the
                            // manual fields and the fixed-scale capture see it.
                            if (autoRatioYScale)
                            {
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

                        // false means the fixed values are not reinitialised from the current
                        // scale on this pass.
                        bool InitializingValues = false;

                        // The same sequence as the manual-scale method, without the redraw: pick
                        // the bounds for log or linear, update the text boxes and fixed values,
                        // then apply them to the axis.
                        if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == true)
                            QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisRatio.MaxLog, YAxisRatio.MinLog, ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog, out YAxisRatio.MaxLog, out YAxisRatio.MinLog);
                        else
                            QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin, ref YAxisRatio.FixedInterval, out YAxisRatio.Max, out YAxisRatio.Min, out YAxisRatio.Interval);

                        QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
                        QSAxis.SetFixedAxisScaleInfo(InitializingValues, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.FixedMax, YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog, out YAxisRatio.FixedMax, out YAxisRatio.FixedMin, out YAxisRatio.FixedInterval, out YAxisRatio.FixedMaxLog, out YAxisRatio.FixedMinLog);
                        QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);


                        // This case sets checkBoxValue to false at its start, so the sample-label
                        // else branch runs here.
                        if (checkBoxValue.Checked == true && checkBoxXLogScale.Checked == false)
                        {
                            concMaximumStandard_ = Math.Min(concMinimumStandardOrg, 1e9);
                            concMaximumStandardSB_ = concMaximumStandard_;
                            if (autoRatioYScale)
                            {
                                MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, concMaximumStandardOrg, concMaximumStandard_, Math.Min(1e9, Math.Max(concMaximumStandardSB_, MathHelper.RoundToSignificantFigures(1.1 * concMinimumStandardOrg, 1))));
                            }
                            // The X maximum is capped at 1e9, and label spacing follows the axis
                            // interval.
                            chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e9);
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                            chart.ChartAreas["Default"].AxisX.Interval = (int)chart.ChartAreas["Default"].AxisX.Interval;
                        }
                        else
                        {

                            // Sample labels are placed one per point, starting at offset 1.
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;

                        }
                        // A log X axis gets a minimum of at least 1e-10 and lets the chart choose
                        // its interval.
                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                        {
                            chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                            chart.ChartAreas["Default"].AxisX.Interval = 0;
                        }

                        // Every rebuild clears any zoom on both axes and hides the zoom-out
                        // button.
                        chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                        chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                        buttonZoomOut.Visible = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons();
                        // Hide Cursor
                        QSAnalyzeCharts.HideCursor(chart);

                        // When the field says manual but the checkbox still shows auto, the full
                        // auto handler runs to make them match. The null arguments are not used by
                        // it.
                        if ((autoRatioYScale == false) && (checkBoxAutoYScale.Checked != autoRatioYScale))
                        {
                            checkBoxRatioAutoYScale_CheckedChanged(null, null);
                        }

                        // bLogBase2 from MakeRatio2Data chooses between a numeric X layout and
                        // sample labels.
                        if (bLogBase2 == false)
                        {
                            concMaximumStandard_ = Math.Min(concMinimumStandardOrg, 1e9);
                            concMaximumStandardSB_ = concMaximumStandard_;
                            if (autoRatioYScale)
                            {
                                MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, concMaximumStandardOrg, concMaximumStandard_, Math.Min(1e9, Math.Max(concMaximumStandardSB_, MathHelper.RoundToSignificantFigures(1.1 * concMinimumStandardOrg, 1))));
                            }

                            chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e9);
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                            
                            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                            {
                                // On log X, a maximum of exactly minOrg+1, with minOrg at least 1,
                                // is widened tenfold. For example, minOrg 5 and max 6 give max 50.
                                if (chart.ChartAreas["Default"].AxisX.Maximum == concMinimumStandardOrg + 1 && concMinimumStandardOrg >= 1)
                                    chart.ChartAreas["Default"].AxisX.Maximum = concMinimumStandardOrg * 10;
                                chart.ChartAreas["Default"].AxisX.Interval = 0;
                                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 0;
                                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                            }

                            // The numeric X title is "Estimated Pos " followed by the Y title.
                            string yLabel = chart.ChartAreas["Default"].AxisY.Title;
                            chart.ChartAreas["Default"].AxisX.Title = "Estimated Pos " + yLabel;
                            chart.ChartAreas["Default"].AxisY.Title = yLabel;
                            float height;
                            // The plot takes 77 percent of the height. With well or name labels it
                            // shrinks by num from MakeRatio2Data, so num 12 gives 65.
                            height = 77;
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = height;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                            chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                            chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        }
                        else
                        {
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                            chart.ChartAreas["Default"].AxisX.Title = "Sample";
                            // Only label text on X needs the extra room taken from the plot
                            // height.
                            if (checkBoxWellXLabel.Checked || checkBoxNameXLabel.Checked)
                            {
                                float height = (float)77 - (float)num;

                                chart.ChartAreas["Default"].InnerPlotPosition.Height = height;
                            }
                            else
                            {
                                float height = 77f;
                                chart.ChartAreas["Default"].InnerPlotPosition.Height = height;
                            }
                        }

                        // A fixed pixel width replaces the designer's PointWidth=0.2 on both
                        // error-bar series.
                        String customproperty = "PixelPointWidth=20";
                        chart.Series["ErrorBar"].CustomProperties = customproperty;
                        chart.Series["RWErrorBar"].CustomProperties = customproperty;
                        // The log setup runs again after the scale is applied, so rounding and the
                        // log floor apply to the final bounds.
                        if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            checkBoxRatioLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart);
                        }
                        // The X log setup runs again only for the numeric X layout.
                        if (bLogBase2 == false && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            checkBoxRatioXLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart);
                        }

                        // Called on the finished Y axis just before painting.
                        QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

                        chart.Invalidate();
                        chart.Update();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Update();
                        // Paints first, then shows the control and its panel together.
                        this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = true;

                        // When the option is set, the uncharted-wells message form is refreshed
                        // after each draw.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
                    }
                    else
                    {
                        // The empty-data path still resets the cursor and zoom buttons and makes
                        // the control visible.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons();
                        QSAnalyzeCharts.HideCursor(chart);
                        chart.Invalidate();
                        chart.Update();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Update();
                        this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = true;
                        return;
                    }

                    break;
                default:
                    break;

            }
            // Runs after the switch for every chart type, except when the empty-data path returned
            // early.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetRatioRadioButtons();
        }

        /// <summary>
        /// The events mode is recomputed before the SkipUpdate check, so it stays current even when
        /// the redraw is suppressed.
        /// </summary>
        private void checkBoxFAMEvents_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            // While a caller holds SkipUpdate, the mode changes but the chart is not redrawn.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();

        }

        private void checkBoxVICEvents_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        private void checkBoxEventsPos_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        private void checkBoxEventsNeg_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        private void checkBoxEventsTotal_CheckedChanged(object sender, EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        /// <summary>
        /// Leaves the box unchecked and asks the charts form to switch to the RATIO chart type.
        /// </summary>
        private void checkBoxShowOtherRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxShowOtherRatio.Checked == true)
                this.checkBoxShowOtherRatio.Checked = false;
            // Switches the charts form to RATIO on every change of the box.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.RATIO);
        }

        /// <summary>
        /// The three radio buttons drive the table's merged/single/both combo box: single sets
        /// index 2, merged 1 and both 0. The guard avoids setting an index the combo box already
        /// has.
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
        /// <summary>
        /// Copies the 68% choice to the concentration, ratio and CNV chart controls, then redraws
        /// the current chart once.
        /// </summary>
        private void checkBoxShow68Percent_CheckedChanged(object sender, EventArgs e)
        {
            bool showAs65Percent = checkBoxShow68Percent.Checked;

            // Each control's Set68PercentCheckBox changes its checkbox without raising its
            // handler, so the change does not bounce between the controls.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.Set68PercentCheckBox(showAs65Percent);

            // This updates the Ratio chart
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.Set68PercentCheckBox(showAs65Percent);

            // This updates the CNV chart
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.Set68PercentCheckBox(showAs65Percent);

            // Redraw everything
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Sets the checkbox from outside without running checkBoxShow68Percent_CheckedChanged,
        /// which would otherwise spread the change and redraw again.
        /// </summary>
        public void Set68PercentCheckBox(bool isChecked)
        {
            // Turn off event handler
            this.checkBoxShow68Percent.CheckedChanged -= new System.EventHandler(this.checkBoxShow68Percent_CheckedChanged);
            // The handler is detached only for this one assignment and is reattached on the next
            // line.
            this.checkBoxShow68Percent.Checked = isChecked;
            this.checkBoxShow68Percent.CheckedChanged += new System.EventHandler(this.checkBoxShow68Percent_CheckedChanged);
        }
    }
}
