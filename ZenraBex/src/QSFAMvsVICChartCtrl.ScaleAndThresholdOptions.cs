/*
 * Drives the scale, log, zoom, copy, print, threshold and intensity controls of the chartFAMvsVIC
 * chart. It keeps three things in step: the YAxis and XAxis records, the option text boxes and the
 * axes of the chart's Default area. The auto-scale and manual-scale handlers pass values through
 * the QSAxis helpers in the same order: first SetAxisScaleInfoLog or SetAxisScaleInfoLinear, then
 * SetTextBoxAxisScaleInfo, then UpdateAxis. The shared SkipUpdate flag on the analyze-charts form
 * is saved, forced true while one checkbox sets the other, and then restored, so a handler raised
 * by that change which tests the flag stops early. Threshold edits from either button go through
 * one routine that validates both boxes and stores them in the shared Threshold array.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSFAMvsVICChartCtrl : UserControl
    {
        #region FAMvsVIC Methods
        /// <summary>
        /// Turns automatic scaling on or off for both axes together. When it is on, the stored
        /// bounds are cleared and the analyze-charts form recomputes the ranges. The chart's
        /// resulting Maximum, Minimum and Interval are copied back into YAxis and XAxis, passed
        /// through the QSAxis helpers to the text boxes and the axes, and then the filter chart and
        /// threshold lines are refreshed.
        /// </summary>
        public void checkBoxFAMvsVICAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // SkipUpdate is saved so it can be restored below. Forcing it true means that setting
            // checkBoxFixedScale.Checked, which can raise that box's CheckedChanged, lets a
            // handler that tests the flag, like checkBoxFAMvsVICFixedScale_CheckedChanged, return
            // before any rescaling.
            bool SaveSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoFAMvsVICYScale = autoFAMvsVICXScale = checkBoxAutoScale.Checked;
            // Auto and fixed scaling exclude each other, so turning auto on clears both the fixed
            // flag and the fixed box.
            if (autoFAMvsVICYScale)
            {
                autoFAMvsVICYFixedScale = false;
                checkBoxFixedScale.Checked = false;

                // Zero for Max, Min and Interval, with MinLog -1 and MaxLog 0, is the cleared
                // pattern. checkBoxFAMvsVICFixedScale_CheckedChanged tests the Fixed fields
                // against this same pattern to spot bounds that were never set.
                YAxis.Max = 0;
                YAxis.Min = 0;
                YAxis.Interval = 0;
                YAxis.MaxLog = 0;
                YAxis.MinLog = -1;

                XAxis.Max = 0;
                XAxis.Min = 0;
                XAxis.Interval = 0;
                XAxis.MaxLog = 0;
                XAxis.MinLog = -1;
            }
            // The manual bound boxes and their buttons are usable only while auto scaling is off;
            // the X group follows on the next line.
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled = textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled = textBoxYInterval.Enabled = !checkBoxAutoScale.Checked;
            textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled = textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !checkBoxAutoScale.Checked;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = SaveSkipUpdate;
            // If the caller already had SkipUpdate set, only the flags and control states change
            // and the chart is left as it was.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;
            
            // The range is recomputed twice, with the calls differing only in the first flag.
            // Afterwards the chart's Default area holds the computed bounds that are read below.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, true, false, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, false, false, false, false, false, false);

            // With auto scaling on, the freshly computed axis values become the stored ones. The
            // log fields are overwritten only on a logarithmic axis, so a linear axis keeps MaxLog
            // 0 and MinLog -1 from the reset.
            if (autoFAMvsVICYScale)
            {
                YAxis.Max = chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum;
                YAxis.Min = chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum;
                YAxis.Interval = chartFAMvsVIC.ChartAreas["Default"].AxisY.Interval;

                if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    YAxis.MaxLog = chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum;
                    YAxis.MinLog = chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum;
                }

                XAxis.Max = chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum;
                XAxis.Min = chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum;
                XAxis.Interval = chartFAMvsVIC.ChartAreas["Default"].AxisX.Interval;

                if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    XAxis.MaxLog = chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum;
                    XAxis.MinLog = chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum;
                }
            }

            // The stored Y values, together with the auto and fixed states, go through the log or
            // linear helper, which returns the bounds to use. The Fixed fields are passed by
            // reference and may change there.
            if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.ChartAreas["Default"].AxisY,
                    YAxis.MaxLog,
                    YAxis.MinLog,
                    ref YAxis.FixedMaxLog,
                    ref YAxis.FixedMinLog,
                    out YAxis.MaxLog,
                    out YAxis.MinLog);

                // Both log bounds are clamped to at least 1 and mirrored into Max and Min, so the
                // linear and log fields agree. For example, a returned MinLog of 0.2 becomes 1 in
                // both MinLog and Min.
                YAxis.Max = YAxis.MaxLog = Math.Max(1.0, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1.0, YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.ChartAreas["Default"].AxisY,
                    YAxis.Max,
                    YAxis.Min,
                    YAxis.Interval,
                    ref YAxis.FixedMax,
                    ref YAxis.FixedMin,
                    ref YAxis.FixedInterval,
                    out YAxis.Max,
                    out YAxis.Min,
                    out YAxis.Interval);
            }

            // The text boxes receive the final values before UpdateAxis applies the same values to
            // the chart axis.
            QSAxis.SetTextBoxAxisScaleInfo(chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic,
                textBoxYMax, 
                textBoxYMin,
                textBoxYInterval, 
                YAxis.Max, 
                YAxis.Min, 
                YAxis.Interval, 
                YAxis.MaxLog, 
                YAxis.MinLog);

            QSAxis.UpdateAxis(chartFAMvsVIC.ChartAreas["Default"].AxisY,
                YAxis.Max, 
                YAxis.Min, 
                YAxis.Interval, 
                YAxis.MaxLog, 
                YAxis.MinLog);

            // The X axis repeats the Y sequence with its own stored record and text boxes, again
            // choosing the log or linear helper by the axis's own IsLogarithmic.
            if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.ChartAreas["Default"].AxisX,
                    XAxis.MaxLog,
                    XAxis.MinLog,
                    ref XAxis.FixedMaxLog,
                    ref XAxis.FixedMinLog,
                    out XAxis.MaxLog,
                    out XAxis.MinLog);

                XAxis.Max = XAxis.MaxLog = Math.Max(1.0, XAxis.MaxLog);
                XAxis.Min = XAxis.MinLog = Math.Max(1.0, XAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.ChartAreas["Default"].AxisX,
                    XAxis.Max,
                    XAxis.Min,
                    XAxis.Interval,
                    ref XAxis.FixedMax,
                    ref XAxis.FixedMin,
                    ref XAxis.FixedInterval,
                    out XAxis.Max,
                    out XAxis.Min,
                    out XAxis.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic,
                textBoxXMax, 
                textBoxXMin,
                textBoxXInterval, 
                XAxis.Max, 
                XAxis.Min, 
                XAxis.Interval, 
                XAxis.MaxLog, 
                XAxis.MinLog);

            QSAxis.UpdateAxis(chartFAMvsVIC.ChartAreas["Default"].AxisX,
               XAxis.Max,
               XAxis.Min,
               XAxis.Interval,
               XAxis.MaxLog,
               XAxis.MinLog);

            // Marks the intensity map series as not existing, as the log-scale and intensity
            // handlers below also do before a redraw.
            FAMvsVICIntensityMapSeriesExist = false;

            UpdateFilterChartSettings(false);

            // The filter chart settings and then the threshold lines are refreshed last, once both
            // axes hold their final ranges.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateAllFAM_VICThresholdLines(true);
        }
        
        /// <summary>
        /// Records the fixed-scale choice for both axes. When fixed scaling is switched on, the
        /// bounds are applied through textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged;
        /// switching it off only updates the flags.
        /// </summary>
        public void checkBoxFAMvsVICFixedScale_CheckedChanged(object sender, EventArgs e)
        {
            bool SaveSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoFAMvsVICYFixedScale = autoFAMvsVICXFixedScale = checkBoxFixedScale.Checked;
            // Fixed and auto scaling exclude each other. The auto box is cleared while SkipUpdate
            // is forced true, so checkBoxFAMvsVICAutoScale_CheckedChanged, if raised, only
            // re-enables the manual boxes and returns before rescaling.
            if (autoFAMvsVICYFixedScale && autoFAMvsVICYScale)
            {
                autoFAMvsVICYScale = autoFAMvsVICXScale = false;
                checkBoxAutoScale.Checked = false;
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = SaveSkipUpdate;
            // If SkipUpdate was already set by the caller, the handler stops here with only the
            // flags and boxes changed.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            if (autoFAMvsVICYFixedScale)
            {
                if (checkBoxFixedScale.Checked)
                {
                    // If every stored fixed bound on both axes still has the cleared pattern (0,
                    // 0, 0, MinLog -1, MaxLog 0), nothing has been fixed yet, so true is passed.
                    // True is the flag that, in the manual-scale handler here, makes
                    // QSAxis.SetFixedValues receive the current bounds. Otherwise false is passed
                    // and the existing Fixed fields go in unchanged.
                    if (YAxis.FixedMin == 0 && YAxis.FixedMax == 0 && YAxis.FixedInterval == 0 && YAxis.FixedMinLog == -1 && YAxis.FixedMaxLog == 0 &&
                        XAxis.FixedMin == 0 && XAxis.FixedMax == 0 && XAxis.FixedInterval == 0 && XAxis.FixedMinLog == -1 && XAxis.FixedMaxLog == 0)
                    {
                        textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(true);
                        return;
                    }
                }
                
                textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(false);
            }
        }

        /// <summary>
        /// Reads Y Max, Min and Interval from the text boxes, validates and orders them, and
        /// derives a usable interval. It then hands them to the analyze-charts form and runs the
        /// QSAxis sequence used by auto scaling, with SetFixedAxisScaleInfo added, before
        /// redrawing. Only the Y axis is read here; the X boxes are left untouched.
        /// </summary>
        public void textBorderlessButtonFAMvsVICSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The stored values are the starting point, but each CheckScaleValue call overwrites
            // its local through the out parameter.
            double YMax = YAxis.Max;
            double YMin = YAxis.Min;
            double YInterval = YAxis.Interval;

            // Each box must parse within plus or minus 1e9, with the axis default passed as the
            // fallback value. On the first failure the Y axis scale is reset through
            // SetChartAxisScale and nothing else is changed.
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYMax, -1000000000.0, 1000000000.0, YAxis.MaxDefault, out YMax, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.ChartAreas["Default"].AxisY);
                return;
            }

            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYMin, -1000000000.0, 1000000000.0, YAxis.MinDefault, out YMin, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.ChartAreas["Default"].AxisY);
                return;
            }

            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYInterval, -1000000000.0, 1000000000.0, YAxis.IntervalDefault, out YInterval, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.ChartAreas["Default"].AxisY);
                return;
            }

            // On a log axis a non-positive Max becomes 1 (a typed -5 is stored as 1), and the
            // interval is not taken from the box. On either axis type the typed bounds are stored
            // only when Min is below Max; otherwise the stored pair stays as it was.
            if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                if (YMax <= 0) YMax = 1;
                if (YMin < YMax)
                {
                    YAxis.Max = YMax;
                    YAxis.Min = YMin;
                }
            }
            else if (YMin < YMax)
            {
                YAxis.Max = YMax;
                YAxis.Min = YMin;
                YAxis.Interval = YInterval;
            }
            // This tests the stored pair, not the typed one, so it fires only when the kept values
            // are themselves unordered. The boxes are then refilled from the chart axis, truncated
            // to integers, and the method returns without rescaling.
            if (YAxis.Max <= YAxis.Min)
            {
                double MaxValue = 1000000001;
                MessageBox.Show("Please make sure the Max is > the min and both are valid integers between 0 and " + MaxValue.ToString(), "Incorrect Value",
                            System.Windows.Forms.MessageBoxButtons.OK);
                if (YAxis.Min <= 0) textBoxYMin.Text = ((int)chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                if (YAxis.Max <= 0) textBoxYMax.Text = ((int)chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                if (YAxis.Min != chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum) textBoxYMin.Text = ((int)chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                else textBoxYMax.Text = ((int)chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                return;
            }
            
            // A non-positive interval is replaced by a fifth of the range, at least 1e-10. For Min
            // 0 and Max 100 that gives 20.
            if (YAxis.Interval <= 0)
            {
                YAxis.Interval = Math.Max(1e-10, (YAxis.Max - YAxis.Min) / 5);
            }
            double YInt = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
            textBoxYInterval.Text = YInt.ToString("g7");
            // If the interval gives more than 50 steps or fewer than 1, it is replaced by a
            // fiftieth of the range, rounded to a whole number away from zero. If that rounds to
            // 0, the five-figure value is kept instead. For range 1000 and interval 10 (100 steps)
            // it becomes 20; for range 1 and interval 0.01 it becomes 0.02.
            if ((YAxis.Max - YAxis.Min) / YAxis.Interval > 50 ||
                (YAxis.Max - YAxis.Min) / YAxis.Interval < 1)
            {
                YAxis.Interval = Math.Max(1e-10, (YAxis.Max - YAxis.Min) / 50);
                YInt = (int)Math.Round(MathHelper.RoundToSignificantFigures(YAxis.Interval, 5), MidpointRounding.AwayFromZero);
                if (YInt <= 0)
                    YInt = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
                textBoxYInterval.Text = YInt.ToString("g7");
            }
            // YAxis.Interval ends as the rounded value whichever branch ran, matching what the box
            // shows.
            YAxis.Interval = YInt;
            
            // CheckManualAxesScale receives the new Y bounds and the scale is recomputed before
            // the values pass through the QSAxis helpers below.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, YAxis.Max, YAxis.Min, YAxis.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, true, false, false, false, false, false);

            // Only when requested are the current bounds passed by value, and the Fixed fields by
            // reference, to SetFixedValues together with the fixed and log states.
            if (UpdateFixedValues)
            {
                QSAxis.SetFixedValues(checkBoxFixedScale.Checked,
                chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic,
                YAxis.Max,
                YAxis.Min,
                YAxis.Interval,
                ref YAxis.FixedMax,
                ref YAxis.FixedMin,
                ref YAxis.FixedInterval,
                ref YAxis.FixedMaxLog,
                ref YAxis.FixedMinLog);
            }

            if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.ChartAreas["Default"].AxisY,
                    YAxis.MaxLog,
                    YAxis.MinLog,
                    ref YAxis.FixedMaxLog,
                    ref YAxis.FixedMinLog,
                    out YAxis.MaxLog,
                    out YAxis.MinLog);

                YAxis.Max = YAxis.MaxLog = Math.Max(1.0, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1.0, YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.ChartAreas["Default"].AxisY,
                    YAxis.Max,
                    YAxis.Min,
                    YAxis.Interval,
                    ref YAxis.FixedMax,
                    ref YAxis.FixedMin,
                    ref YAxis.FixedInterval,
                    out YAxis.Max,
                    out YAxis.Min,
                    out YAxis.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic,
                textBoxYMax,
                textBoxYMin,
                textBoxYInterval,
                YAxis.Max,
                YAxis.Min,
                YAxis.Interval,
                YAxis.MaxLog,
                YAxis.MinLog);

            // SetFixedAxisScaleInfo gets the same UpdateFixedValues flag and returns every Fixed
            // field through out parameters, so it sets their final values after the scale info is
            // settled.
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues,
                checkBoxFixedScale.Checked,
                chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic,
                YAxis.Max,
                YAxis.Min,
                YAxis.Interval,
                YAxis.FixedMax,
                YAxis.FixedMin,
                YAxis.FixedInterval,
                YAxis.FixedMaxLog,
                YAxis.FixedMinLog,
                out YAxis.FixedMax,
                out YAxis.FixedMin,
                out YAxis.FixedInterval,
                out YAxis.FixedMaxLog,
                out YAxis.FixedMinLog);

            QSAxis.UpdateAxis(chartFAMvsVIC.ChartAreas["Default"].AxisY,
                YAxis.Max,
                YAxis.Min,
                YAxis.Interval,
                YAxis.MaxLog,
                YAxis.MinLog);

            // This runs after UpdateAxis and only on the Y axis, just before the control redraws
            // itself.
            QSAxis.FixForYAxisLogScaleBug(chartFAMvsVIC.ChartAreas["Default"].AxisY);

            showChartDisplay();
        }

        /// <summary>
        /// The button click path always passes true, so a manual entry also goes through the
        /// fixed-value update.
        /// </summary>
        private void textBorderlessButtonFAMvsVICSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            textBorderlessButtonFAMvsVICSetManualScale_CheckedChanged(true);
        }

        /// <summary>
        /// Moves both axes between linear and log scale to match checkBoxLogScale. Stored bounds
        /// are converted only while the FAM versus VIC chart type is active. The chart axes, their
        /// ticks and the minimum boxes are updated in every case, and the interval controls are
        /// hidden on a log axis.
        /// </summary>
        private void checkBoxFAMvsVICLogScale_CheckedChanged()
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;
            // Scratch values for CalculateAxisInfo; only the interval it returns is used, and the
            // same locals are passed again for the X axis.
            double XMaxLog = 0;
            double XMinLog = 0;
            double XInterval = 0;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                FAMvsVICLog = checkBoxLogScale.Checked;
                if (!FAMvsVICLog)
                {
                    // A minimum left at a log floor of 1 or 1e-10 goes back to 0 on the linear
                    // axis; any other minimum is kept.
                    if (YAxis.Min == 1 || YAxis.Min == 1e-10) // Default MinLog
                    {
                        YAxis.Min = 0;
                    }
                }
                if (FAMvsVICLog)
                {
                    // Entering log scale copies Max into MaxLog and uses Min as MinLog, or 1 when
                    // Min is zero or negative, because a log axis cannot reach zero.
                    YAxis.MaxLog = YAxis.Max;
                    if (YAxis.Min <= 0)
                        YAxis.MinLog = 1;
                    else
                        YAxis.MinLog = YAxis.Min;
                }
                else
                {
                    // A linear range of 10 or less gets an interval of 1, so Min 0 and Max 8 gives
                    // 8 steps. Wider ranges take the interval CalculateAxisInfo returns for that
                    // min and max.
                    if (YAxis.Max - YAxis.Min <= 10)
                    {
                        YAxis.Interval = 1;
                    }
                    else
                    {
                        MainForm.CalculateAxisInfo(YAxis.Min, YAxis.Max, ref XMaxLog, ref XMinLog,
                            ref XInterval, 10, true, false, 7);
                        YAxis.Interval = XInterval;
                    }
                }

                QSAxis.SetTextBoxAxisScaleInfo(FAMvsVICLog, textBoxYMax, textBoxYMin, textBoxYInterval, YAxis.Max, YAxis.Min,
                    YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            }

            // IsLogarithmic is written only when it differs from the box.
            if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic != checkBoxLogScale.Checked)
            {
                chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic = checkBoxLogScale.Checked;
            }
            if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // A zero interval lets the chart choose its own log spacing. The stored log bounds
                // are applied only for the FAM versus VIC chart type.
                chartFAMvsVIC.ChartAreas["Default"].AxisY.Interval = 0.0;
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum = YAxis.MaxLog;
                    chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum = YAxis.MinLog;
                    chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum = YAxis.MaxLog; // Must be set twice for log charts
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum = YAxis.Max;
                chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum = YAxis.Min;
                chartFAMvsVIC.ChartAreas["Default"].AxisY.Interval = YAxis.Interval;
            }
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chartFAMvsVIC, null);
            if (!chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // On a linear axis the minimum is rounded to five significant figures and then to
                // a whole number, so -3.6 becomes -4 and 0.4 becomes 0. The box shows the same
                // value.
                double YMin = (int)Math.Round(MathHelper.RoundToSignificantFigures(chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum, 5));
                chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum = YMin;
                textBoxYMin.Text = YMin.ToString("g7");
            }
            else
            {
                // On a log axis a minimum of exactly 0 becomes 1 and any other value is raised to
                // at least 1e-10, whichever chart type is active. A negative minimum therefore
                // becomes 1e-10.
                double YMin = MathHelper.RoundToSignificantFigures(chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum, 5);

                if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                    {
                        if (YMin == 0)
                            YMin = Math.Max(1, YMin);
                        else
                            YMin = Math.Max(1e-10, YMin);
                    }
                    else
                    {
                        if (YMin == 0)
                            YMin = Math.Max(1, YMin);
                        else
                            YMin = Math.Max(1e-10, YMin);
                    }
                }

                chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum = YMin;
                textBoxYMin.Text = YMin.ToString("g7");
                if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    chartFAMvsVIC.ChartAreas["Default"].AxisY.Interval = 0;
                }
            }
            QSAxis.FixForYAxisLogScaleBug(chartFAMvsVIC.ChartAreas["Default"].AxisY);
            // The interval box and its button are shown only for a linear axis, because log axes
            // are left with an interval of 0.
            if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
            // The X axis repeats the Y conversion. Unlike Y, the tick call passes AxisX, the log
            // bounds are written once, and FixForYAxisLogScaleBug is not run.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                if (!FAMvsVICLog)
                {
                    if (XAxis.Min == 1 || XAxis.Min == 1e-10) // Default MinLog
                    {
                        XAxis.Min = 0;
                    }
                }
                if (FAMvsVICLog)
                {
                    XAxis.MaxLog = XAxis.Max;
                    if (XAxis.Min <= 0)
                        XAxis.MinLog = 1;
                    else
                        XAxis.MinLog = XAxis.Min;
                }
                else
                {
                    if (XAxis.Max - XAxis.Min <= 10)
                    {
                        XAxis.Interval = 1;
                    }
                    else
                    {
                        MainForm.CalculateAxisInfo(XAxis.Min, XAxis.Max, ref XMaxLog, ref XMinLog, 
                            ref XInterval, 10, true, false, 7);
                        XAxis.Interval = XInterval;
                    }
                }

                QSAxis.SetTextBoxAxisScaleInfo(FAMvsVICLog, textBoxXMax, textBoxXMin, textBoxXInterval, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog,
                    XAxis.MinLog);
            }
            if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic != checkBoxLogScale.Checked)
            {
                chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic = checkBoxLogScale.Checked;
            }
            if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                chartFAMvsVIC.ChartAreas["Default"].AxisX.Interval = 0.0;
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum = XAxis.MaxLog;
                    chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum = XAxis.MinLog;
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum = XAxis.Max;
                chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum = XAxis.Min;
                chartFAMvsVIC.ChartAreas["Default"].AxisX.Interval = XAxis.Interval;
            }
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chartFAMvsVIC, chartFAMvsVIC.ChartAreas["Default"].AxisX);
            if (!chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                double XMin = (int)Math.Round(MathHelper.RoundToSignificantFigures(chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum, 5));
                chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum = XMin;
                textBoxXMin.Text = XMin.ToString("g7");
            }
            else
            {
                double XMin = MathHelper.RoundToSignificantFigures(chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum, 5);

                if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                    {
                        if (XMin == 0)
                            XMin = Math.Max(1, XMin);
                        else
                            XMin = Math.Max(1e-10, XMin);
                    }
                    else
                    {
                        if (XMin == 0)
                            XMin = Math.Max(1, XMin);
                        else
                            XMin = Math.Max(1e-10, XMin);
                    }
                }

                chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum = XMin;
                textBoxXMin.Text = XMin.ToString("g7");
                if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    chartFAMvsVIC.ChartAreas["Default"].AxisX.Interval = 0;
                }
            }
            if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                textBoxXInterval.Visible = false;
                textBorderlessButtonXInterval.Visible = false;
            }
            else
            {
                textBoxXInterval.Visible = true;
                textBorderlessButtonXInterval.Visible = true;
            }
        }

        /// <summary>
        /// ZoomReset(0) undoes every saved zoom level on both axes, after which the zoom-out button
        /// is hidden until the next zoom.
        /// </summary>
        private void buttonZoomOutFAMvsVIC_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartFAMvsVIC.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chartFAMvsVIC.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            buttonZoomOut.Visible = false;
        }

        /// <summary>
        /// Copy and print hand the whole chart control to the shared QSAnalyzeCharts helpers.
        /// </summary>
        private void buttonCopyFAMvsVIC_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(chartFAMvsVIC);
        }

        private void buttonPrintFAMvsVIC_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(chartFAMvsVIC);
        }

        /// <summary>
        /// Makes this control and its panel visible before converting the axes. With SkipUpdate set
        /// it stops after the conversion. Otherwise it zeroes any log interval, marks the intensity
        /// map series as absent and redraws through the analyze-charts form.
        /// </summary>
        private void checkBoxFAMvsVICLogScale_CheckedChanged(object sender, EventArgs e)
        {
            Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = true;
            checkBoxFAMvsVICLogScale_CheckedChanged();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            if (chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                chartFAMvsVIC.ChartAreas["Default"].AxisY.Interval = 0.0;
            }
            if (chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                chartFAMvsVIC.ChartAreas["Default"].AxisX.Interval = 0.0;
            }
            FAMvsVICIntensityMapSeriesExist = false;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, true);
        }

        /// <summary>
        /// The FAM and VIC button paths both end in textBorderlessButtonFAMvsVICThresholdChanged,
        /// so either button validates and applies both threshold boxes.
        /// </summary>
        public void textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged()
        {
            textBorderlessButtonFAMvsVICThresholdChanged();
            return;
        }
        /// <summary>
        /// Validates both threshold boxes and rounds them to whole numbers. It then stores them in
        /// the shared Threshold array with auto thresholding turned off for both, and redraws
        /// through UpdateFAMVSVICWhenThresholdHasChanged.
        /// </summary>
        public void textBorderlessButtonFAMvsVICThresholdChanged()
        {
            double XvalueToTest;
            // A FAM value outside 0 to 1e9 restores the box from Threshold[0] and stops. A valid
            // value is rewritten rounded to five significant figures and then to an integer away
            // from zero, so 1234.5 becomes 1235 and 123456.7 becomes 123460.
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxFAMThreshold, 0.0, 1000000000.0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], out XvalueToTest, false))
            {
                textBoxFAMThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                return;
            }
            textBoxFAMThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(XvalueToTest, 5), MidpointRounding.AwayFromZero)).ToString("g7");

            // If the VIC value fails, the FAM box keeps its rewritten text but neither stored
            // threshold changes.
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxVICThreshold, 0.0, 1000000000.0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], out XvalueToTest, false))
            {
                textBoxVICThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                return;
            }
            textBoxVICThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(XvalueToTest, 5), MidpointRounding.AwayFromZero)).ToString("g7");

            Cursor.Current = Cursors.WaitCursor;

            // The chart enters threshold mode and both channels leave auto thresholding before the
            // values are stored.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartFAMvsVIC, MainForm.ChartSelectMode.SET_THRESHOLD);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false;
            // The rounded text, not the raw input, is parsed back into the Threshold array, so the
            // stored thresholds are whole numbers.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = Convert.ToDouble(textBoxFAMThreshold.Text);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = Convert.ToDouble(textBoxVICThreshold.Text);

            UpdateFAMVSVICWhenThresholdHasChanged(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1]);
            // The ThresholdChanged flags for both channels are cleared only after
            // UpdateFAMVSVICWhenThresholdHasChanged returns.
            QSAnalyzeCharts.ThresholdChanged[0] = false;
            QSAnalyzeCharts.ThresholdChanged[1] = false;
        }

        private void textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged(object sender, EventArgs e)
        {
            textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged();
        }

        public void textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged()
        {
            textBorderlessButtonFAMvsVICThresholdChanged();
        }

        private void textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged(object sender, EventArgs e)
        {
            textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged();
        }

        /// <summary>
        /// Invalidate followed by Update repaints the checkbox immediately. The table selection is
        /// then reapplied with ChartSelectedData, and the chart is redrawn with the intensity map
        /// series marked as absent.
        /// </summary>
        private void checkBoxFAMvsVICIntensity_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxIntensity.Invalidate();
            checkBoxIntensity.Update();
            FAMvsVICIntensityMapSeriesExist = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(true, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, true);
        }//checkBoxFAMvsVICIntensity_CheckedChanged
        #endregion
    }
}
