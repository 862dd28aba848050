/*
 * Handlers for the scale controls of the FAM-versus-VIC chart, which keep the stored Y and X scale
 * values (YAxis, XAxis), the checkboxes, the manual-entry text boxes and the chart pane's axes in
 * step. The auto-scale and fixed-scale handlers flip shared flags while the charts form's
 * SkipUpdate is held true, so any handler their checkbox changes set off can return early; they
 * then restore it and, unless it was already set, recompute the axes. The manual-scale method
 * reads and validates the text boxes, normalises the interval, recomputes the chart and writes the
 * results back to the boxes and axes, Y first and then X. The rest hand copy, print and zoom-out
 * to the charts form.
 */
using System;
using System.Windows.Forms;


namespace ZenraBex
{
    public partial class QSFAMvsVICZedChartCtrl : UserControl
    {
        #region Methods (7) 

        // Public Methods (3) 

        public void checkBoxFAMvsVICAutoScale_CheckedChanged(object sender, EventArgs e)
        {

            // Wait cursor is set for the recalculation and redraw below.
            Cursor.Current = Cursors.WaitCursor;
            // SkipUpdate is saved and forced true so that changing checkBoxFixedScale below does
            // not recompute; if that sets off the fixed-scale handler, it reads true and returns
            // before doing any work.
            bool oldSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            // Current scale is snapshotted so the redraw at the end runs only when some value
            // actually changed.
            double oldYAxisMax = YAxis.Max;
            double oldYAxisMin = YAxis.Min;
            double oldYAxisMajorStep = YAxis.Interval;
            double oldXAxisMax = XAxis.Max;
            double oldXAxisMin = XAxis.Min;
            double oldXAxisMajorStep = XAxis.Interval;
            // One checkbox drives both axes, so Y and X auto flags are always equal after this
            // line.
            autoFAMvsVICYScale = autoFAMvsVICXScale = checkBoxAutoScale.Checked;
            if (autoFAMvsVICYScale)
            {
                // Auto and fixed scale are kept exclusive: turning auto on clears the fixed flag
                // and its checkbox.
                autoFAMvsVICYFixedScale = checkBoxFixedScale.Checked = false;
                // Stored scale is cleared to zeros with MinLog -1, the same pattern the
                // fixed-scale handler checks for, so the pane's own recomputation decides the
                // range.
                YAxis.Max = YAxis.Min = YAxis.Interval = YAxis.MaxLog = 0;
                YAxis.MinLog = -1;
                XAxis.Max = XAxis.Min = XAxis.Interval = XAxis.MaxLog = 0;
                XAxis.MinLog = -1;
            }
            // Manual-entry buttons and boxes for both axes are enabled only while auto-scale is
            // off.
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled = textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled = textBoxYInterval.Enabled = !checkBoxAutoScale.Checked;
            textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled = textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !checkBoxAutoScale.Checked;
            // SkipUpdate goes back to the caller's value; if the caller had it set, only flags and
            // enablement change and the chart is left alone.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = oldSkipUpdate;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;
            // Recalculation runs twice, first with the third argument true and then false, before
            // the pane's scale is read back below.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, true, false, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, false, false, false, false, false, false);
            // With auto-scale on, the stored values are taken from what the pane just computed;
            // log bounds are copied only when that axis is logarithmic.
            if (autoFAMvsVICYScale)
            {
                YAxis.Max = chartFAMvsVIC.GraphPane.YAxis.Scale.Max;
                YAxis.Min = chartFAMvsVIC.GraphPane.YAxis.Scale.Min;
                YAxis.Interval = chartFAMvsVIC.GraphPane.YAxis.Scale.MajorStep;
                if (chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog)
                {
                    YAxis.MaxLog = chartFAMvsVIC.GraphPane.YAxis.Scale.Max;
                    YAxis.MinLog = chartFAMvsVIC.GraphPane.YAxis.Scale.Min;
                }
                XAxis.Max = chartFAMvsVIC.GraphPane.XAxis.Scale.Max;
                XAxis.Min = chartFAMvsVIC.GraphPane.XAxis.Scale.Min;
                XAxis.Interval = chartFAMvsVIC.GraphPane.XAxis.Scale.MajorStep;
                if (chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog)
                {
                    XAxis.MaxLog = chartFAMvsVIC.GraphPane.XAxis.Scale.Max;
                    XAxis.MinLog = chartFAMvsVIC.GraphPane.XAxis.Scale.Min;
                }
            }
            //Y Axis
            if (chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.YAxis,
                    YAxis.MaxLog, YAxis.MinLog, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog, out YAxis.MaxLog, out YAxis.MinLog);
                // Log bounds are clamped to at least 1 and mirrored into Max and Min, so a
                // computed MinLog of 0.3 becomes 1 for both fields.
                YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.YAxis, YAxis.Max, YAxis.Min, YAxis.Interval,
                    ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, out YAxis.Max, out YAxis.Min, out YAxis.Interval);
            }
            // The text boxes are refreshed from the final values before the pane axis itself is
            // updated.
            QSAxis.SetTextBoxAxisScaleInfo(chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog, textBoxYMax, textBoxYMin, textBoxYInterval, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            QSAxis.UpdateAxis(chartFAMvsVIC.GraphPane.YAxis, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            //X Axis
            if (chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.XAxis,
                    XAxis.MaxLog, XAxis.MinLog, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog, out XAxis.MaxLog, out XAxis.MinLog);
                XAxis.Max = XAxis.MaxLog = Math.Max(1, XAxis.MaxLog);
                XAxis.Min = XAxis.MinLog = Math.Max(1, XAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.XAxis, XAxis.Max, XAxis.Min, XAxis.Interval,
                    ref XAxis.FixedMax, ref XAxis.FixedMin, ref XAxis.FixedInterval, out XAxis.Max, out XAxis.Min, out XAxis.Interval);
            }
            QSAxis.SetTextBoxAxisScaleInfo(
                chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog, textBoxXMax, textBoxXMin, textBoxXInterval, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);
            QSAxis.UpdateAxis(chartFAMvsVIC.GraphPane.XAxis, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);
            // Redraw happens only if some bound or interval differs from the snapshot; a pass that
            // leaves all six values equal does nothing more.
            if (oldYAxisMax != YAxis.Max || oldYAxisMin != YAxis.Min || oldYAxisMajorStep != YAxis.Interval || oldXAxisMax != XAxis.Max || oldXAxisMin != XAxis.Min || oldXAxisMajorStep != XAxis.Interval)
            {
                // Only a change of range, not of interval alone, resets the intensity-map series
                // and sets the flag that asks for series data and titles to be rebuilt.
                if (oldYAxisMax != YAxis.Max || oldYAxisMin != YAxis.Min || oldXAxisMax != XAxis.Max || oldXAxisMin != XAxis.Min)
                {
                    ResetIntensityMapSeries();
                    QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
                }
                // Drawing control is made one pixel narrower before the chart is redrawn.
                drawObjectCtrl.Width = drawObjectCtrl.Size.Width - 1;
                UpdateChart(DrawObjectCanvas.IsReactionMap);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateAllFAM_VICThresholdLines(true);
                ResetSelectedRegion();
                UpdateBitmaps(true);
            }
        }
        /// <summary>
        /// Fixed-scale checkbox handler; like the auto handler it does its flag work under
        /// SkipUpdate and stops early if the caller had it set.
        /// </summary>
        public void checkBoxFAMvsVICFixedScale_CheckedChanged(object sender, EventArgs e)
        {
            bool oldSkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            // One checkbox drives both axes' fixed flags.
            autoFAMvsVICYFixedScale = autoFAMvsVICXFixedScale = checkBoxFixedScale.Checked;
            // Turning fixed on while auto is on clears the auto checkbox and both auto flags; if
            // the auto handler runs from that change, it sees SkipUpdate true and returns after
            // re-enabling the manual controls.
            if (autoFAMvsVICYFixedScale && autoFAMvsVICYScale) checkBoxAutoScale.Checked = autoFAMvsVICYScale = autoFAMvsVICXScale = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = oldSkipUpdate;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;
            // Only turning fixed scale on goes further; turning it off just updates the flags.
            if (autoFAMvsVICYFixedScale)
            {
                // True is passed only when every stored fixed value for both axes still holds the
                // cleared pattern (zeros, with -1 for the log minimum); any stored value, even on
                // one axis, selects false.
                if (checkBoxFixedScale.Checked && YAxis.FixedMin == 0 && YAxis.FixedMax == 0 && YAxis.FixedInterval == 0 && YAxis.FixedMinLog == -1 && YAxis.FixedMaxLog == 0
                    && XAxis.FixedMin == 0 && XAxis.FixedMax == 0 && XAxis.FixedInterval == 0 && XAxis.FixedMinLog == -1 && XAxis.FixedMaxLog == 0)
                {
                    textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(true);
                }
                else
                {
                    textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(false);
                }
                // Threshold lines are redrawn and bitmaps updated with false here, where the auto
                // handler passes true.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateAllFAM_VICThresholdLines(true);
                UpdateBitmaps(false);
            }
        }
        /// <summary>
        /// Applies the manual scale from the text boxes to the Y axis and then the X axis;
        /// UpdateFixedValues defaults to false and, when true, also stores the result as the fixed
        /// scale.
        /// </summary>
        public void textBorderlessButtonFAMvsVICSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            // These three temporaries are reused for the X axis after the Y axis is done.
            double chartFAMvsVICMax;
            double chartFAMvsVICMin;
            double chartFAMvsVICInterval;
            //Y Axis
            DialogResult res;
            //Checks that all entered values are valid scale values =membership to their respecitve range specified (if not init to default value) if range =[xmin, ymax], member must be <=ymax and >=xmin
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYMax, -1e9, 1e9, YAxis.MaxDefault, out chartFAMvsVICMax, true))
            {
                // A failed value resets the Y axis through the charts form and returns at once, so
                // the X axis is not touched either.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.GraphPane.YAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYMin, -1e9, 1e9, YAxis.MinDefault, out chartFAMvsVICMin, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.GraphPane.YAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxYInterval, -1e9, 1e9, YAxis.IntervalDefault, out chartFAMvsVICInterval, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.GraphPane.YAxis);
                return;
            }

            if (chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog)
            {
                // On a log axis a non-positive max becomes 1 and the entered interval is ignored.
                if (chartFAMvsVICMax <= 0) chartFAMvsVICMax = 1;
                // If min is not below max, the stored values are left as they were, so entering
                // min 10 and max 5 keeps the previous range rather than raising an error.
                if (chartFAMvsVICMin < chartFAMvsVICMax)
                {
                    YAxis.Max = chartFAMvsVICMax;
                    YAxis.Min = chartFAMvsVICMin;
                }
            }
            else
            {
                //reassign to system/class values if valid
                if (chartFAMvsVICMin < chartFAMvsVICMax)
                {
                    YAxis.Max = chartFAMvsVICMax;
                    YAxis.Min = chartFAMvsVICMin;
                    YAxis.Interval = chartFAMvsVICInterval;
                }
            }
            // Message appears only when the stored pair itself is out of order, since invalid
            // entries never reached it above.
            if (YAxis.Max <= YAxis.Min)
            {
                double temp = 1000000001;
                res = MessageBox.Show("Please make sure the Max is > the min and both are valid integers between 0 and " + temp.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                // Text boxes are reset from the pane's current scale, truncated to int before
                // formatting.
                if (YAxis.Min <= 0) textBoxYMin.Text = ((int)chartFAMvsVIC.GraphPane.YAxis.Scale.Min).ToString("g7");
                if (YAxis.Max <= 0) textBoxYMax.Text = ((int)chartFAMvsVIC.GraphPane.YAxis.Scale.Max).ToString("g7");
                if (YAxis.Min != chartFAMvsVIC.GraphPane.YAxis.Scale.Min) textBoxYMin.Text = ((int)chartFAMvsVIC.GraphPane.YAxis.Scale.Min).ToString("g7");
                else textBoxYMax.Text = ((int)chartFAMvsVIC.GraphPane.YAxis.Scale.Max).ToString("g7");
                return;
            }

            // A zero or negative interval becomes a fifth of the range, at least 1E-10; for 0..100
            // that gives 20.
            if (YAxis.Interval <= 0) YAxis.Interval = Math.Max(1E-10, (YAxis.Max - YAxis.Min) / 5);
            // Interval is rounded to 5 significant figures and shown; y carries the value applied
            // below if the division check passes.
            double y = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);//5 can be adjusted for # of sig figures to the major step
            textBoxYInterval.Text = y.ToString("g7");
            // A step giving more than 50 divisions, or fewer than 1, is replaced by a fiftieth of
            // the range rounded to a whole number, or kept unrounded if that whole number is 0.
            // For example, 0..1000 with step 5 gives 200 divisions, so the step becomes 20.
            if ((YAxis.Max - YAxis.Min) / YAxis.Interval > 50 || (YAxis.Max - YAxis.Min) / YAxis.Interval < 1)
            {
                YAxis.Interval = Math.Max(1E-10, (YAxis.Max - YAxis.Min) / 50);
                y = (int)Math.Round(MathHelper.RoundToSignificantFigures(YAxis.Interval, 5), MidpointRounding.AwayFromZero); //5 can be adjusted
                // For 0..10 with step 0.01 (1000 divisions) the new step is 0.2, which rounds to
                // 0, so 0.2 is kept; a step of 20 on 0..10 gives 0.5 divisions and the same 0.2.
                if (y <= 0) y = MathHelper.RoundToSignificantFigures(YAxis.Interval, 5);
                textBoxYInterval.Text = y.ToString("g7");
            }
            // y is applied in both cases, so the stored interval always matches what the text box
            // shows.
            YAxis.Interval = y;
            // Manual values are checked against the chart first, then the axes are recalculated
            // with the same flags as the first auto-scale recalculation.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, YAxis.Max, YAxis.Min, YAxis.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, true, false, false, false, false, false);
            // Fixed values are overwritten only when the caller asked for it.
            if (UpdateFixedValues)
            {
                QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog, YAxis.Max, YAxis.Min, YAxis.Interval,
                    ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog);
            }
            if (chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.YAxis,
                    YAxis.MaxLog, YAxis.MinLog, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog, out YAxis.MaxLog, out YAxis.MinLog);
                // Same clamp as in the auto handler: log bounds below 1 become 1 and are mirrored
                // into Max and Min.
                YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.YAxis,
                    YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, out YAxis.Max, out YAxis.Min, out YAxis.Interval);
            }
            QSAxis.SetTextBoxAxisScaleInfo(chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog, textBoxYMax, textBoxYMin, textBoxYInterval,
                YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            // Fixed fields are passed in and written back through out, so this call decides their
            // final values for the Y axis.
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog,
                YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.FixedMax, YAxis.FixedMin, YAxis.FixedInterval, YAxis.FixedMaxLog, YAxis.FixedMinLog,
                out YAxis.FixedMax, out YAxis.FixedMin, out YAxis.FixedInterval, out YAxis.FixedMaxLog, out YAxis.FixedMinLog);
            QSAxis.UpdateAxis(chartFAMvsVIC.GraphPane.YAxis, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            // Applied to the Y axis only, after its UpdateAxis call.
            QSAxis.FixForYAxisLogScaleBug(chartFAMvsVIC.GraphPane.YAxis);
            //X Axis
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxXMax, -1e9, 1e9, XAxis.MaxDefault, out chartFAMvsVICMax, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.GraphPane.XAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxXMin, -1e9, 1e9, XAxis.MinDefault, out chartFAMvsVICMin, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.GraphPane.XAxis);
                return;
            }
            if (!QSAnalyzeCharts.CheckScaleValue(textBoxXInterval, -1e9, 1e9, XAxis.IntervalDefault, out chartFAMvsVICInterval, true))
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartAxisScale(chartFAMvsVIC.GraphPane.XAxis);
                return;
            }

            if (chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog)
            {
                // Same log handling as Y: a non-positive max becomes 1 and the interval field is
                // not assigned.
                if (chartFAMvsVICMax <= 0) chartFAMvsVICMax = 1;
                if (chartFAMvsVICMin < chartFAMvsVICMax)
                {
                    XAxis.Max = chartFAMvsVICMax;
                    XAxis.Min = chartFAMvsVICMin;
                }
            }
            else
            {
                //reassign to system/class values if valid
                if (chartFAMvsVICMin < chartFAMvsVICMax)
                {
                    XAxis.Max = chartFAMvsVICMax;
                    XAxis.Min = chartFAMvsVICMin;
                    XAxis.Interval = chartFAMvsVICInterval;
                }
            }
            // Error case for X, as for Y: reached only when the stored X range is out of order.
            if (XAxis.Max <= XAxis.Min)
            {
                double temp = 1000000001;
                res = MessageBox.Show("Please make sure the Max is > the min and both are valid integers between 0 and " + temp.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                if (XAxis.Min <= 0) textBoxXMin.Text = ((int)chartFAMvsVIC.GraphPane.XAxis.Scale.Min).ToString("g7");
                if (XAxis.Max <= 0) textBoxXMax.Text = ((int)chartFAMvsVIC.GraphPane.XAxis.Scale.Max).ToString("g7");
                if (XAxis.Min != chartFAMvsVIC.GraphPane.XAxis.Scale.Min) textBoxXMin.Text = ((int)chartFAMvsVIC.GraphPane.XAxis.Scale.Min).ToString("g7");
                else textBoxXMax.Text = ((int)chartFAMvsVIC.GraphPane.XAxis.Scale.Max).ToString("g7");
                return;
            }

            // Default step for X is a fifth of the range, at least 1E-10.
            if (XAxis.Interval <= 0) XAxis.Interval = Math.Max(1E-10, (XAxis.Max - XAxis.Min) / 5);
            // y is reused from the Y pass; it is overwritten here before any X use.
            y = MathHelper.RoundToSignificantFigures(XAxis.Interval, 5);//5 can be adjusted for # of sig figures to the major step
            textBoxXInterval.Text = y.ToString("g7");
            // Same 1-to-50 division rule as for Y.
            if ((XAxis.Max - XAxis.Min) / XAxis.Interval > 50 || (XAxis.Max - XAxis.Min) / XAxis.Interval < 1)
            {
                XAxis.Interval = Math.Max(1E-10, (XAxis.Max - XAxis.Min) / 50);
                y = (int)Math.Round(MathHelper.RoundToSignificantFigures(XAxis.Interval, 5), MidpointRounding.AwayFromZero); //5 can be adjusted
                if (y <= 0) y = MathHelper.RoundToSignificantFigures(XAxis.Interval, 5);
                textBoxXInterval.Text = y.ToString("g7");
            }
            // Stored X interval takes the shown value.
            XAxis.Interval = y;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, XAxis.Max, XAxis.Min, XAxis.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.ChartType.FAM_VERSUS_VIC, chartFAMvsVIC, true, false, false, false, false, false);
            if (UpdateFixedValues)
            {
                // X fixed values are stored only when UpdateFixedValues is true, as for Y.
                QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog, XAxis.Max, XAxis.Min, XAxis.Interval,
                    ref XAxis.FixedMax, ref XAxis.FixedMin, ref XAxis.FixedInterval, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog);
            }
            if (chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.XAxis,
                    XAxis.MaxLog, XAxis.MinLog, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog, out XAxis.MaxLog, out XAxis.MinLog);
                // Log bounds for X are clamped to at least 1 and mirrored into Max and Min.
                XAxis.Max = XAxis.MaxLog = Math.Max(1, XAxis.MaxLog);
                XAxis.Min = XAxis.MinLog = Math.Max(1, XAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.XAxis,
                    XAxis.Max, XAxis.Min, XAxis.Interval, ref XAxis.FixedMax, ref XAxis.FixedMin, ref XAxis.FixedInterval, out XAxis.Max, out XAxis.Min, out XAxis.Interval);
            }
            QSAxis.SetTextBoxAxisScaleInfo(chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog, textBoxXMax, textBoxXMin, textBoxXInterval,
                XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);
            // Fixed X fields are passed in and written back through out.
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedScale.Checked, chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog,
                XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.FixedMax, XAxis.FixedMin, XAxis.FixedInterval, XAxis.FixedMaxLog, XAxis.FixedMinLog,
                out XAxis.FixedMax, out XAxis.FixedMin, out XAxis.FixedInterval, out XAxis.FixedMaxLog, out XAxis.FixedMinLog);
            QSAxis.UpdateAxis(chartFAMvsVIC.GraphPane.XAxis, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);

            // Intensity-map series are reset through the charts form's control field, and
            // showChartDisplay runs once both axes are set.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.ResetIntensityMapSeries();
            showChartDisplay();
        }

        // Private Methods (4) 

        private void textBorderlessButtonFAMvsVICSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            // Button click forwards to the FAM-named routine with true, the same call the
            // fixed-scale handler makes when no fixed values are stored.
            textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(true);
        }
        private void buttonCopyFAMvsVIC_Click(object sender, EventArgs e)
        {
            // Copy is handed to the shared chart helper.
            QSAnalyzeCharts.CopyChart(chartFAMvsVIC);
        }
        private void buttonPrintFAMvsVIC_Click(object sender, EventArgs e)
        {
            // Printing is handed to the shared chart helper.
            QSAnalyzeCharts.PrintChart(chartFAMvsVIC);
        }
        private void buttonZoomOutFAMvsVIC_Click(object sender, EventArgs e)
        {
            // Zoom-out is done by the charts form, and the button is hidden afterwards whatever
            // the result.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(chartFAMvsVIC, buttonZoomOut);
            buttonZoomOut.Visible = false;
        }

        #endregion Methods 
    }
}
