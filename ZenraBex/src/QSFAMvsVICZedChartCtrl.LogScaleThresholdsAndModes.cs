/*
 * Drives the FAM-versus-VIC scatter chart's log-scale toggle, manual FAM/VIC threshold entry,
 * intensity-map toggle and the redraw of the chart and its overlay control. Each user action
 * follows the same route: it updates shared state on MainForm.QSMainForm.QSAnalyzeChartsForm1
 * (SkipUpdate, Threshold, autoThresholding) and static flags on QSAnalyzeCharts,
 * ManualClusteringCtrl and DrawObjectCanvas, then asks showChartDisplay or SetDisplay to rebuild,
 * and UpdateBitmaps to repaint. SkipUpdate is raised around programmatic check-box and
 * radio-button changes so their handlers can return early, and its previous value is restored
 * afterwards. The axis routine handles Y and then X, and the X pass reuses the log flag set during
 * the Y pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSFAMvsVICZedChartCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Check box change for F/VIC chart
        /// </summary>
        private void checkBoxFAMvsVICLogScale_CheckedChanged()
        {
            // Sets the shared reset flag on the analyze charts form before any axis value changes.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;

            
            // Output slots for CalculateAxisInfo, shared by the Y and X passes; only dInterval is
            // read, so the X pass simply overwrites the Y results.
            double dMax = 0;
            double dMin = 0;
            double dInterval = 0;

            //y
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                // FAMvsVICLog follows the check box only when the active chart type is
                // FAM_VERSUS_VIC; otherwise it keeps its earlier value, which the X pass below
                // also reads.
                FAMvsVICLog = checkBoxLogScale.Checked;

                //Can't get rid of this, Min might actually be set to zeros somewhere
                if (FAMvsVICLog == false && (YAxis.Min == 1.0 || YAxis.Min == 1e-10))
                    YAxis.Min = 0.0;

                // A new log range is derived from the current linear bounds, and a zero or
                // negative minimum becomes 1.0 because a log axis cannot show it; for example Min
                // 0 and Max 20000 give MinLog 1 and MaxLog 20000.
                if (FAMvsVICLog == true)
                {
                    YAxis.MaxLog = YAxis.Max;
                    if (YAxis.Min <= 0)
                        YAxis.MinLog = 1.0;
                    else YAxis.MinLog = YAxis.Min;
                }
                else                                                      // scale interval  
                {
                    // A span of 10 or less gets a step of 1 (Min 0, Max 8 gives Interval 1); a
                    // wider span takes the interval from CalculateAxisInfo, and its computed max
                    // and min are discarded.
                    if ((YAxis.Max - YAxis.Min) <= 10)
                        YAxis.Interval = 1;
                    else
                    {
                        MainForm.CalculateAxisInfo(YAxis.Min, YAxis.Max, ref dMax, ref dMin, ref dInterval);
                        YAxis.Interval = dInterval;
                    }
                }

                // Both the linear and the log bounds are passed with the mode flag so the helper
                // can fill the three Y text boxes for the current mode.
                QSAxis.SetTextBoxAxisScaleInfo(FAMvsVICLog,
                    textBoxYMax, textBoxYMin, textBoxYInterval,
                    YAxis.Max, YAxis.Min, YAxis.Interval,
                    YAxis.MaxLog, YAxis.MinLog);
            }

            // Set the axis type
            if (((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog != checkBoxLogScale.Checked)
            {
                // The axis type changes only when the chart's log state differs from the check
                // box, and this runs for every chart type, unlike the block above.
                if (checkBoxLogScale.Checked)
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Type = AxisType.Log;
                else ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Type = AxisType.Linear;
            }

            // Set the Min, Max
            if (((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog == true)
            {
                ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.MajorStep = 0.0;
                // Scale bounds are copied from YAxis only for FAM_VERSUS_VIC; other chart types
                // keep their current ZedGraph scale, and the log step is left at 0 so ticks are
                // chosen automatically.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Max = YAxis.MaxLog;
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min = YAxis.MinLog;
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Max = YAxis.MaxLog;
                }
            }
            else
            {
                // In linear mode the step entered or computed above becomes the major step.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Max = YAxis.Max;
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min = YAxis.Min;
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.MajorStep = YAxis.Interval;
                }
            }

            #region Check Min Max
            // Ticks are set for the new scale type before the minimum is normalised; this call
            // passes null, while the X pass passes the X axis.
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(this.chartFAMvsVIC, null);
            if (((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog == false)
            {
                // A linear minimum is rounded to 5 significant figures and then to the nearest
                // integer, e.g. 123.456 gives 123.46 and then 123, and 0.4 gives 0; the same value
                // goes to the scale and, formatted g7, to the text box.
                double YMin = (int)Math.Round(MathHelper.RoundToSignificantFigures(((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min, 5));
                ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min = YMin;
                this.textBoxYMin.Text = YMin.ToString("g7");
            }
            else
            {
                // A log minimum keeps its fraction after rounding to 5 significant figures, then
                // is clamped: exactly 0 becomes 1.0, negatives and values under 1e-10 become
                // 1e-10, and 3.2 stays 3.2. Both chart-type branches apply the same rule.
                double YMin = MathHelper.RoundToSignificantFigures(((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min, 5);
                if (((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog == true)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                    {
                        if (YMin == 0.0)
                            YMin = Math.Max(1.0, YMin);
                        else YMin = Math.Max(1e-10, YMin);
                    }
                    else
                    {
                        if (YMin == 0.0)
                            YMin = Math.Max(1.0, YMin);
                        else YMin = Math.Max(1e-10, YMin);
                    }
                }

                ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.Min = YMin;
                this.textBoxYMin.Text = YMin.ToString("g7");
                // The major step is cleared again after the new minimum so the log axis keeps
                // choosing its own ticks.
                if (((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog == true)
                {
                    ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.MajorStep = 0.0;
                }
            }
            #endregion

            #region Fix for Minor Ticks
            // Called after the bounds are final so the Y-axis helper works on the settled log
            // range.
            QSAxis.FixForYAxisLogScaleBug(((Axis)this.chartFAMvsVIC.GraphPane.YAxis));
            #endregion

            // The interval box and its button are hidden on a log axis, where the major step is
            // held at 0, and shown again on a linear one.
            if (((Axis)chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog == true)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            //x
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                //Can't get rid of this, Min might actually be set to zeros somewhere
                if (FAMvsVICLog == false && (XAxis.Min == 1.0 || XAxis.Min == 1e-10))
                    XAxis.Min = 0.0;

                // The X pass mirrors the Y pass but reads FAMvsVICLog as set during the Y pass, so
                // the Y section must run first.
                if (FAMvsVICLog == true)
                {
                    XAxis.MaxLog = XAxis.Max;
                    if (XAxis.Min <= 0)
                        XAxis.MinLog = 1.0;
                    else XAxis.MinLog = XAxis.Min;
                }
                else                                                      // scale interval  
                {
                    // Same rule as for Y: a span of 10 or less gives step 1, and a wider span uses
                    // CalculateAxisInfo, reusing the shared output variables.
                    if ((XAxis.Max - XAxis.Min) <= 10)
                        XAxis.Interval = 1;
                    else
                    {
                        MainForm.CalculateAxisInfo(XAxis.Min, XAxis.Max, ref dMax, ref dMin, ref dInterval);
                        XAxis.Interval = dInterval;
                    }
                }

                // Fills the three X text boxes the same way the Y boxes were filled.
                QSAxis.SetTextBoxAxisScaleInfo(FAMvsVICLog,
                    textBoxXMax, textBoxXMin, textBoxXInterval,
                    XAxis.Max, XAxis.Min, XAxis.Interval,
                    XAxis.MaxLog, XAxis.MinLog);
            }
            
            // Set the axis type
            if (((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog != checkBoxLogScale.Checked)
            {
                // The X axis type is switched only when it disagrees with the check box.
                if (checkBoxLogScale.Checked)
                    ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Type = AxisType.Log;
                else ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Type = AxisType.Linear;
            }

            // Set the Min, Max
            if (((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog == true)
            {
                ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.MajorStep = 0.0;
                // For a log X axis only Min and Max are copied from XAxis; the major step stays 0.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Max = XAxis.MaxLog;
                    ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min = XAxis.MinLog;
                }
            }
            else
            {
                // A linear X axis takes its bounds and step from XAxis.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Max = XAxis.Max;
                    ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min = XAxis.Min;
                    ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.MajorStep = XAxis.Interval;
                }
            }

            #region Check Min Max
            // This time the X axis itself is passed to the tick helper.
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(this.chartFAMvsVIC, (Axis)this.chartFAMvsVIC.GraphPane.XAxis);
            if (((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog == false)
            {
                // Same integer rounding as for Y: 5 significant figures first, then the nearest
                // integer.
                double XMin = (int)Math.Round(MathHelper.RoundToSignificantFigures(((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min, 5));
                ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min = XMin;
                this.textBoxXMin.Text = XMin.ToString("g7");
                }
            else
            {
                // Same clamp as for Y: 0 becomes 1.0, and anything below 1e-10 becomes 1e-10.
                double XMin = MathHelper.RoundToSignificantFigures(((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min, 5);
                if (((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog == true)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                    {
                        if (XMin == 0.0)
                            XMin = Math.Max(1.0, XMin);
                        else XMin = Math.Max(1e-10, XMin);
                    }
                    else
                    {
                        if (XMin == 0.0)
                            XMin = Math.Max(1.0, XMin);
                        else XMin = Math.Max(1e-10, XMin);
                    }
                }

                ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.Min = XMin;
                this.textBoxXMin.Text = XMin.ToString("g7");
                if (((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog == true)
                {
                    ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.MajorStep = 0.0;
                }
            }
            #endregion

            // The X interval controls are hidden or shown on the same basis as the Y interval
            // controls.
            if (((Axis)chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog == true)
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
        /// Event handler to log scale of FAMvsVIC chart
        /// </summary>
        private void checkBoxFAMvsVICLogScale_CheckedChanged(object sender,
            System.EventArgs e)
        {
            // The chained assignment makes both the panel and this control visible before the axis
            // work, so the chart shows even when SkipUpdate stops the redraw below.
            this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = true;

            // The axis and text-box work runs whatever SkipUpdate says; only the series rebuild
            // and redraw after it are skipped.
            this.checkBoxFAMvsVICLogScale_CheckedChanged();

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }

            // The major step is cleared again on any log axis right before the redraw.
            if (((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.IsLog == true)
            {
                ((Axis)this.chartFAMvsVIC.GraphPane.YAxis).Scale.MajorStep = 0.0;
            }

            if (((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.IsLog == true)
            {
                ((Axis)this.chartFAMvsVIC.GraphPane.XAxis).Scale.MajorStep = 0.0;
            }

            // The intensity-map series are reset and the update flag is raised so that
            // showChartDisplay rebuilds series data and titles; UpdateBitmaps then repaints around
            // the overlay.
            this.ResetIntensityMapSeries();

            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                 MainForm.QSMainForm.QSAnalyzeChartType, false, true);

            UpdateBitmaps(true);
        }

        /// <summary>
        /// Event handler for textbox FAM Threshold
        /// </summary>
        public void textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged()
        {
            // The FAM control goes through the shared routine, which always validates and applies
            // both dye thresholds together.
            textBorderlessButtonFAMvsVICThresholdChanged();
        }

        /// <summary>
        /// Actions taken when threshold has changed - for both FAM and VIC
        /// </summary>
        public void textBorderlessButtonFAMvsVICThresholdChanged()
        {
            // Both boxes must have text; on an empty one the user is told, focus goes to the FAM
            // box if it is empty and otherwise to the VIC box, and nothing is applied.
            if (textBoxFAMThreshold.Text == "" || textBoxVICThreshold.Text == "")
            {
                MessageBox.Show("Please specify valid threshold value", "No Threshold Value Entered", MessageBoxButtons.OK);
                if (textBoxFAMThreshold.Text == "")
                { textBoxFAMThreshold.Focus(); }
                else textBoxVICThreshold.Focus();
                return;
            }

            double Val;
            // The FAM value must fall within 0 to 32767, with the stored threshold as fallback. On
            // failure the box is reset to the stored value and nothing is applied; on success it
            // shows the value rounded to 5 significant figures, then to an integer with midpoints
            // away from zero, e.g. 1234.5 gives 1235.
            if (QSAnalyzeCharts.CheckScaleValue(textBoxFAMThreshold, 0, 32767d, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], out Val) == false)
                { this.textBoxFAMThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7"); return; }
            this.textBoxFAMThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Val, 5), MidpointRounding.AwayFromZero)).ToString("g7");

            // VIC is checked after the FAM box has already been normalised; if VIC fails, neither
            // threshold is stored.
            if (QSAnalyzeCharts.CheckScaleValue(textBoxVICThreshold, 0, 32767d, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], out Val) == false)
            { this.textBoxVICThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7"); return; }
            this.textBoxVICThreshold.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Val, 5), MidpointRounding.AwayFromZero)).ToString("g7");

            // A wait cursor is shown while the chart is put into threshold-setting mode.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(this.chartFAMvsVIC, MainForm.ChartSelectMode.SET_THRESHOLD);

            // Auto thresholding is turned off for both dyes before the manual values are stored;
            // the values are parsed back from the normalised text, so they are whole numbers.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = Convert.ToDouble(this.textBoxFAMThreshold.Text);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = Convert.ToDouble(this.textBoxVICThreshold.Text);

            // The selected wells switch to manual settings, reclustering is allowed again, and the
            // series flag asks for a rebuild on the next display.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(true);
            QSAnalyzeCharts.SkipReclustering = false;
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = false;
            // Pushes the two stored thresholds to every selected well.
            SetThresholdsForSelectedWells(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0],
                                          MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1]);

            // The display text is computed now and written back at the end, because SetDisplay
            // calls SetFAMvsVICMode, which clears both boxes while in threshold-line mode.
            string FAMScaleMin = string.Empty, VICScaleMin = string.Empty;
            FAMScaleMin = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], 5),
                MidpointRounding.AwayFromZero)).ToString("g7");
            VICScaleMin = ((int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], 5),
                MidpointRounding.AwayFromZero)).ToString("g7");

            // Threshold cluster events are cleared, and threshold lines are switched on for both
            // dyes on the selected wells.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCurrentThresholdClusterEventsForAllSelectedWells(false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(DYETYPE.FAM, true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetShowThresholdLineForAllSelectedWells(DYETYPE.VIC, true);

            // Series counts are reset, and the reaction-map flag decides whether SetDisplay
            // redraws the bitmap overlay.
            SetDisplay(true, DrawObjectCanvas.IsReactionMap);
            if (this.chartFAMvsVIC.Visible == false)
            {
                this.chartFAMvsVIC.Visible = true;
            }

            // Turn off drawObjectCtrl
            if (this.drawObjectCtrl.Visible == true)
               this.drawObjectCtrl.Visible = false;
            // The static selection mode is set before the radio buttons change, so the check
            // further down takes the threshold path unless a handler changes the mode in between.
            ManualClusteringCtrl.currentSelectionMode = ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine;

            // The radio changes run with SkipUpdate raised so handlers that test it return early;
            // the earlier value is restored rather than cleared, so a caller's setting survives.
            bool OrigSkipUpdateValue = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            if (this.radioButton1FAMvsVICSelect.Checked)
            { this.radioButton1FAMvsVICSelect.Checked = false; }
            if (this.radioButton2FAMvsVICThreshold.Checked == false)
            { this.radioButton2FAMvsVICThreshold.Checked = true; }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = OrigSkipUpdateValue;

            // In threshold-line mode the chart's cached bitmaps are dropped and the chart is
            // repainted; otherwise the overlay control is shown again.
            if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
            {
                chartFAMvsVIC.CleanUpChartBitmaps();
                chartFAMvsVIC.Refresh();
            }
            else
            {
                if (this.drawObjectCtrl.Visible == false)
                   this.drawObjectCtrl.Visible = true;
            }

            // Puts back the rounded thresholds that SetDisplay may have cleared.
            this.textBoxFAMThreshold.Text = FAMScaleMin;
            this.textBoxVICThreshold.Text = VICScaleMin;

            // Both dyes' pending-change flags are cleared now that the new values are applied.
            QSAnalyzeCharts.ThresholdChanged[DYETYPE.FAM] = QSAnalyzeCharts.ThresholdChanged[DYETYPE.VIC] = false;
        }

        /// <summary>
        /// Designer-wired wrapper that forwards to the public FAM handler.
        /// </summary>
        private void textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged(object sender,
            System.EventArgs e)
        {
            textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged();
        }

        /// <summary>
        /// Event handler for textbox VIC Threshold
        /// </summary>
        public void textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged()
        {
            // The VIC control uses the same shared routine as FAM.
            textBorderlessButtonFAMvsVICThresholdChanged();
        }

        /// <summary>
        /// Event handler for textbox VIC Threshold
        /// </summary>
        private void textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged(object sender,
            System.EventArgs e)
        {
            // Designer-wired wrapper for the VIC control.
            textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged();
        }

        /// <summary>
        /// Event handler for intensity check box on FAM vs VIC chart
        /// </summary>
        public void checkBoxFAMvsVICIntensity_CheckedChanged(object sender, System.EventArgs e)
        {
            // Returns at once while SkipUpdate is set.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) { return; }

            // Repaints the check box straight away, before the slower chart work starts.
            this.checkBoxIntensity.Invalidate();
            this.checkBoxIntensity.Update();

            // A checked intensity box means intensity-map display, so the reaction-map flag is its
            // inverse.
            DrawObjectCanvas.IsReactionMap = !this.checkBoxIntensity.Checked;

            // The FAM and VIC chart check boxes are synchronised with SkipUpdate raised, and each
            // is assigned only when it differs, so a box that already matches raises no
            // CheckedChanged.
            bool OrigSkipUpdateValue = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked
                != this.checkBoxIntensity.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked
                = this.checkBoxIntensity.Checked;
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked
                != this.checkBoxIntensity.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked
                = this.checkBoxIntensity.Checked;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = OrigSkipUpdateValue;

            // To initialize passive ref. lines and strips.
            if (this.checkBoxIntensity.Checked)
            {
                // Called with false whenever intensity mode is switched on.
                MainForm.QSMainForm.manualClusteringCtrl0.SetToThresholdMode(false);
            }
            
            // Repaints the check box again after the sibling controls have been updated.
            this.checkBoxIntensity.Invalidate();
        	this.checkBoxIntensity.Update();

            this.ResetIntensityMapSeries();

            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            // The table re-charts the selected data before the chart display is rebuilt with the
            // series flag set.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(true, false, true);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                 MainForm.QSMainForm.QSAnalyzeChartType, false, true);

            UpdateBitmaps(true);
        }

        /// <summary>
        /// Stores the mode and clears both threshold boxes. Threshold-line mode shows and enables
        /// all the threshold controls; any other mode only hides them and leaves Enabled as it was.
        /// </summary>
        public void SetThresholdMode(ManualClusteringCtrl.ClusteringSelectionMode selection)
        {
            currentSelectionMode = selection;
            this.textBoxFAMThreshold.Text = "";
            this.textBoxVICThreshold.Text = "";

            if (currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
            {
                textBoxFAMThreshold.Visible = textBoxFAMThreshold.Enabled = true;
                textBorderlessButtonFAMThresholdLabel.Visible = textBorderlessButtonFAMThresholdLabel.Enabled = true;
                textBorderlessButtonVICThreshold.Visible = textBorderlessButtonVICThreshold.Enabled = true;
                textBorderlessButtonVICThresholdLabel.Visible = textBorderlessButtonVICThresholdLabel.Enabled = true;
                textBoxVICThreshold.Visible = textBoxVICThreshold.Enabled = true;
            }
            else
            {
                textBoxFAMThreshold.Visible = false;
                textBorderlessButtonFAMThresholdLabel.Visible = false;
                textBorderlessButtonVICThreshold.Visible = false;
                textBorderlessButtonVICThresholdLabel.Visible = false;
                textBoxVICThreshold.Visible = false;
            }
        }
        /// <summary>
        /// Hides the cursor. In threshold-line mode it enables and clears the threshold inputs;
        /// otherwise it disables them and keeps their text.
        /// </summary>
        public void SetFAMvsVICMode()
        {
            QSAnalyzeCharts.HideCursor(this.chartFAMvsVIC);
            if (currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
            {
                this.textBoxFAMThreshold.Enabled = true;
                this.textBoxFAMThreshold.Text = "";

                this.textBorderlessButtonVICThreshold.Enabled = true;
                this.textBoxVICThreshold.Enabled = true;
                this.textBoxVICThreshold.Text = "";
            }
            else
            {
                this.textBoxFAMThreshold.Enabled = false;

                this.textBorderlessButtonVICThreshold.Enabled = false;
                this.textBoxVICThreshold.Enabled = false;
            }
        }

        /// <summary>
        /// Acts only when a redraw is requested and the reaction map is showing; with an intensity
        /// map, or with false passed in, it does nothing.
        /// </summary>
        public void ShowDrawObjectCanvas(bool PerformBitmapRedraw = true)
        {
            if (PerformBitmapRedraw)
            {
                if (DrawObjectCanvas.IsReactionMap)
                {
                    // Each reference is null-checked before the canvas is hidden, because
                    // drawObjectCtrl is created lazily in SetDisplay.
                    if (drawObjectCtrl != null && drawObjectCtrl.drawObjectCanvas != null && drawObjectCtrl.drawObjectCanvas.Visible == true)
                        drawObjectCtrl.drawObjectCanvas.Visible = false;
                    // A droplet type of None defaults to NegNeg before the selection-mode button
                    // is synced and manual clustering is prepared.
                    if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
                        ManualClusteringCtrl.currentDropletTypeBeingUsed = ManualClusteringCtrl.DropletType.NegNeg;
                    MainForm.QSMainForm.manualClusteringCtrl0.SetSelectionModeButton(
                        ManualClusteringCtrl.currentSelectionMode);
                    PrepareForManualClustering();
                }
            }
        }

        /// <summary>
        /// Resetting series zeroes every intensity-map series count and clears each matching Exist
        /// flag on the form's chart control.
        /// </summary>
        public void SetDisplay(bool resetChartSeries = false, bool PerformBitmapRedraw = true)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if (resetChartSeries)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;

                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
            }

           // The overlay control is created and initialised only when it is missing and the form's
           // chart control is visible.
           if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl == null
               && MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.Visible == true)
           {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl = new DrawObjectCtrl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, MainForm.ChartType.FAM_VERSUS_VIC);
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.
                  InitializeDrawObjectControl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC);
           }

            var displayMode = DrawObjectCanvas.displayMode;

            this.SetFAMvsVICMode();
            QSAnalyzeCharts.HideCursor(this.chartFAMvsVIC);

            // In manual-clustering mode, threshold lines and strips are hidden, the chart is
            // rebuilt with the series flag raised, and the flag is lowered again afterwards so
            // later redraws do not rebuild. With one selected well, concentrations are
            // recalculated with null; with several, with the combined well.
            if (UseManualClusteringSelection == true)
            {
                DrawObjectCanvas.SetCorrectDrawObjectCanvasModes();
                QSAnalyzeCharts.ShowThresholdsAndStrips(this.chartFAMvsVIC, false);
                QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
                this.UpdateChart(DrawObjectCanvas.IsReactionMap);

                QSAnalyzeCharts.SetChartBackgroundColor(this.chartFAMvsVIC);

                this.UpdateThresholdLine(DYETYPE.FAM);
                this.UpdateThresholdLine(DYETYPE.VIC);

                QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = false;

                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null);
                else MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell);

                MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);

                // The control and chart are made visible if needed before the bitmaps are redrawn
                // and the toolkit buttons are refreshed, and the method returns early.
                if (this.Visible == false)
                {
                    this.Visible = true;
                    if (this.chartFAMvsVIC.Visible == false)
                        this.chartFAMvsVIC.Visible = true;
                }
                this.UpdateBitmaps(true);

                MainForm.QSMainForm.manualClusteringCtrl0.UpdateToolkitButtons();

                return;
            }
            else
            {
                // Otherwise thresholds and strips are shown along with the selected-info panel,
                // which gets a fixed size and position.
                QSAnalyzeCharts.ShowThresholdsAndStrips(this.chartFAMvsVIC, true);
                this.richTextBoxSelectedInfo.Visible = true;
                this.textBorderlessButtonClearSelectedData.Visible = true;
                if (this.drawObjectCtrl.Visible == true)
                    this.drawObjectCtrl.Visible = false;

                this.panelSelectedInfo.Size = new Size(407, 104);
                this.panelSelectedInfo.Location = new Point(923, 51);
                this.panelSelectedInfo.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Invalidates four bands of the chart around the overlay control: OldBitmapRight holds its
        /// lower edge (Y+Height) and OldBitmapBottom its right edge (X+Width). For an overlay at
        /// (50,40), sized 300x200, on a 600x400 chart, the bands are top (0,0,600,40), left
        /// (0,40,50,200), right (350,40,250,200) and bottom (0,240,600,160).
        /// </summary>
        public void UpdateBitmaps(bool PerformBitmapRedraw)
        {
            int OldBitmapTop = this.drawObjectCtrl.Location.Y,
                OldBitmapLeft = this.drawObjectCtrl.Location.X,
                OldBitmapRight = this.drawObjectCtrl.Location.Y + this.drawObjectCtrl.Height,
                OldBitmapBottom = this.drawObjectCtrl.Location.X + this.drawObjectCtrl.Width;

            Rectangle rectTop = new Rectangle(0, 0, this.chartFAMvsVIC.Width, this.drawObjectCtrl.Location.Y);
            this.chartFAMvsVIC.Invalidate(rectTop);

            Rectangle rectLeft = new Rectangle(0, OldBitmapTop, OldBitmapLeft, this.drawObjectCtrl.Height);
            this.chartFAMvsVIC.Invalidate(rectLeft);

            Rectangle rectRight = new Rectangle(OldBitmapBottom, OldBitmapTop,
                this.chartFAMvsVIC.Width - OldBitmapBottom, this.drawObjectCtrl.Height);
            this.chartFAMvsVIC.Invalidate(rectRight);

            Rectangle rectBottom = new Rectangle(0, OldBitmapRight,
                this.chartFAMvsVIC.Width, this.chartFAMvsVIC.Height - OldBitmapRight);
            this.chartFAMvsVIC.Invalidate(rectBottom);

            // The ZedGraph axes are recalculated before the overlay or chart bitmap is rebuilt.
            this.chartFAMvsVIC.AxisChange();

            // Outside threshold-line mode the overlay canvas path runs; in threshold-line mode the
            // cached bitmaps are dropped, the overlay and its canvas are hidden, and the plain
            // chart bitmap is shown.
            if (ManualClusteringCtrl.currentSelectionMode != ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
                this.ShowDrawObjectCanvas(PerformBitmapRedraw);
            else
            {
                this.chartFAMvsVIC.CleanUpChartBitmaps();
                if (this.drawObjectCtrl.Visible == true)
                    this.drawObjectCtrl.Visible = this.drawObjectCtrl.drawObjectCanvas.Visible = false;
                this.chartFAMvsVIC.ShowChartBitmap();
            }
            // The inner chart bitmap is recreated last, whichever branch ran.
            this.chartFAMvsVIC.CreateInnerChartBitmap(false);
        }
        
        private void radioButton1FAMvsVICSelect_CheckedChanged(object sender, EventArgs e)
        {

        }
	}
}
