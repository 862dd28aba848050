/*
 * Recomputes the axis scales of the FAM-versus-VIC scatter chart and then shows the chart in the
 * analysis charts form, either by a quick refresh of thresholds or by a full rebuild of its data.
 * The X axis is fitted to the FAM data range and the Y axis to the VIC data range, but only when
 * the auto or fixed scale flag for that axis is set. Each axis then passes through the QSAxis
 * helpers, which write the result into the YAxis or XAxis state, the text boxes and the chart
 * axis. Much of the state, including Threshold, ThresholdConfidence, ResetCharts and the panels,
 * lives on MainForm.QSMainForm.QSAnalyzeChartsForm1 and is shared with the sibling charts. Dispose
 * releases the designer components.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;

using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    /// <summary>
    /// Control for display FAMvsVIC chart
    /// </summary>
    public partial class QSFAMvsVICChartCtrl : UserControl
    {
        private void textBorderlessButtonAnalyzeOptions_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Show FAMvsVIC Chart display
        /// </summary>
        public void showChartDisplay()
        {
            // These only receive the data range from GetMinMaxValues; each scale block below
            // overwrites them before use.
            double FAMMin_Area;
            double FAMMax_Area;
            double VICMin_Area;
            double VICMax_Area;

            // The Y axis is refitted to the data only in auto or fixed scale mode; in manual mode
            // the stored YAxis values are kept as they are.
            if ((this.autoFAMvsVICYScale == true) || (this.autoFAMvsVICYFixedScale == true)) 
            {
                FAMMin_Area = 0.0;
                FAMMax_Area = 0.0;
                VICMin_Area = 0.0;
                VICMax_Area = 0.0;

                // 12/28/10  use returned VICMax and VICMin to correct for new units FU dRFU
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(this.chartFAMvsVIC,
                     out FAMMax_Area, out FAMMin_Area, out VICMax_Area, out VICMin_Area);

                // The Y axis is scaled from the VIC range. The FAM values from the same call are
                // not used in this block. The maximum is passed before the minimum.
                QSAnalyzeCharts.SetScatterChartScaleAndInterval(this.chartFAMvsVIC, this.chartFAMvsVIC.ChartAreas["Default"].AxisY,
                        VICMax_Area, VICMin_Area, false);

                // Only auto mode copies the newly fitted axis back into YAxis. In fixed mode YAxis
                // keeps its earlier values, and the fixed values are applied further down.
                if (this.autoFAMvsVICYScale == true)
                {
                    YAxis.Max = this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum;
                    YAxis.Min = this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum;
                    YAxis.Interval = this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Interval;

                    // On a logarithmic axis the log bounds are set to the same fitted limits, so
                    // the log branch below starts from the data range.
                    if (this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        YAxis.MaxLog = this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Maximum;
                        YAxis.MinLog = this.chartFAMvsVIC.ChartAreas["Default"].AxisY.Minimum;
                    }
                }
            }

            // Mirrors the Y block, except that the X axis is fitted to the FAM range.
            if ((this.autoFAMvsVICXScale == true) || (this.autoFAMvsVICXFixedScale == true))
            {
                FAMMin_Area = 0.0;
                FAMMax_Area = 0.0;
                VICMin_Area = 0.0;
                VICMax_Area = 0.0;

                // 12/28/10  use returned VICMax and VICMin to correct for new units FU dRFU
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(this.chartFAMvsVIC,
                     out FAMMax_Area, out FAMMin_Area, out VICMax_Area, out VICMin_Area);

                QSAnalyzeCharts.SetScatterChartScaleAndInterval(this.chartFAMvsVIC, this.chartFAMvsVIC.ChartAreas["Default"].AxisX,
                    FAMMax_Area, FAMMin_Area, false);

                // As on Y, only auto mode stores the fitted X limits and interval in XAxis.
                if (this.autoFAMvsVICXScale == true)
                {
                    XAxis.Max = this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum;
                    XAxis.Min = this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum;
                    XAxis.Interval = this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Interval;

                    if (this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        XAxis.MaxLog = this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Maximum;
                        XAxis.MinLog = this.chartFAMvsVIC.ChartAreas["Default"].AxisX.Minimum;
                    }
                }
            }

            // DebugMode is a local false, so both SetFixedValues blocks are skipped and
            // SetFixedAxisScaleInfo receives false.
            bool DebugMode = false;
            if (DebugMode)
            {
                // Y axis setting
                QSAxis.SetFixedValues(this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic,
                        YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin,
                        ref YAxis.FixedInterval, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog);   // use default values in control
            }

            // Log and linear axes keep separate bounds, so each one goes through its own helper,
            // driven by the auto and fixed scale checkboxes.
            if (this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic)
            {

                QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisY,
                        YAxis.MaxLog, YAxis.MinLog, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog,
                        out YAxis.MaxLog, out YAxis.MinLog);

                // The chained assignment keeps Max equal to MaxLog and clamps both to at least 1,
                // since a log axis needs positive bounds. For example, a computed MaxLog of 0.5
                // becomes 1.
                YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);
            }
            else
            {
                // The current values go in, and the fixed values are passed by ref so the helper
                // can use or update them. The resulting Max, Min and Interval are written back
                // into the same YAxis fields.
                QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked,
                    this.chartFAMvsVIC.ChartAreas["Default"].AxisY,
                    YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax,
                    ref YAxis.FixedMin, ref YAxis.FixedInterval,
                    out YAxis.Max, out YAxis.Min, out YAxis.Interval);
            }

            // Both the linear and the log values are passed along with the log flag, so the text
            // boxes can show whichever set matches the axis type.
            QSAxis.SetTextBoxAxisScaleInfo(this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic,
                this.textBoxYMax, this.textBoxYMin, this.textBoxYInterval,
                YAxis.Max, YAxis.Min, YAxis.Interval,
                YAxis.MaxLog, YAxis.MinLog);       // for logaritmic axis

            // This stores the final values into the YAxis fixed fields, so a later switch to fixed
            // scale starts from what is shown now.
            QSAxis.SetFixedAxisScaleInfo(DebugMode, this.checkBoxFixedScale.Checked,
                this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic, YAxis.Max, YAxis.Min, YAxis.Interval,
                YAxis.FixedMax, YAxis.FixedMin, YAxis.FixedInterval, YAxis.FixedMaxLog, YAxis.FixedMinLog,
                out YAxis.FixedMax, out YAxis.FixedMin, out YAxis.FixedInterval,
                out YAxis.FixedMaxLog, out YAxis.FixedMinLog);

            // The values are pushed into the chart axis only after all the helpers above have
            // settled them. Only the Y axis gets the extra FixForYAxisLogScaleBug call that
            // follows.
            QSAxis.UpdateAxis(this.chartFAMvsVIC.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            QSAxis.FixForYAxisLogScaleBug(this.chartFAMvsVIC.ChartAreas["Default"].AxisY);

            if (DebugMode)
            {   // Fixed axis is not implemented for X axis
                // X axis setting
                QSAxis.SetFixedValues(this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic,
                        XAxis.Max, XAxis.Min, XAxis.Interval, ref XAxis.FixedMax, ref XAxis.FixedMin,
                        ref XAxis.FixedInterval, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog);   // use default values in control
            }

            // The X axis runs through the same sequence as the Y axis above: log or linear helper,
            // text boxes, fixed values, then the chart axis.
            if (this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic)
            {

                QSAxis.SetAxisScaleInfoLog(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked, this.chartFAMvsVIC.ChartAreas["Default"].AxisX,
                        XAxis.MaxLog, XAxis.MinLog, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog,
                        out XAxis.MaxLog, out XAxis.MinLog);

                // As on Y, this clamps the X log bounds to at least 1 and keeps Max and Min equal
                // to them.
                XAxis.Max = XAxis.MaxLog = Math.Max(1, XAxis.MaxLog);
                XAxis.Min = XAxis.MinLog = Math.Max(1, XAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(this.checkBoxAutoScale.Checked, this.checkBoxFixedScale.Checked,
                    this.chartFAMvsVIC.ChartAreas["Default"].AxisX,
                    XAxis.Max, XAxis.Min, XAxis.Interval, ref XAxis.FixedMax,
                    ref XAxis.FixedMin, ref XAxis.FixedInterval,
                    out XAxis.Max, out XAxis.Min, out XAxis.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic,
                this.textBoxXMax, this.textBoxXMin, this.textBoxXInterval,
                XAxis.Max, XAxis.Min, XAxis.Interval,
                XAxis.MaxLog, XAxis.MinLog);       // for logaritmic axis

            QSAxis.SetFixedAxisScaleInfo(DebugMode, this.checkBoxFixedScale.Checked,
                this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic, XAxis.Max, XAxis.Min, XAxis.Interval,
                XAxis.FixedMax, XAxis.FixedMin, XAxis.FixedInterval, XAxis.FixedMaxLog, XAxis.FixedMinLog,
                out XAxis.FixedMax, out XAxis.FixedMin, out XAxis.FixedInterval,
                out XAxis.FixedMaxLog, out XAxis.FixedMinLog);

            QSAxis.UpdateAxis(this.chartFAMvsVIC.ChartAreas["Default"].AxisX, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);

            // These hide every other chart panel of the analysis form, so only the FAM-versus-VIC
            // panel can show.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

            MainForm.QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Enabled = true;

            // The chained assignment docks both this control and its panel to Fill.
            this.Dock = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Dock = System.Windows.Forms.DockStyle.Fill;
            // Both stay hidden while they are refreshed. They are made visible again either on the
            // quick path or at the end of the full rebuild.
            this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.BringToFront();
            // FAM VS Well FAM or VIC select has grown too complicated
            // easier to always rebuild data

            bool selectedPlateListChanged = MainForm.QSMainForm.QSAnalyzeTableCtrl1.HasFAMvsVICSelectedPlateListChanged();

            // The quick path is taken only when no chart reset is pending and the selected plate
            // list is unchanged. Otherwise the data is rebuilt in full.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts == false && selectedPlateListChanged == false)
            {
                // When UpdateChartSelectedList returns true, the quick path is dropped and the
                // code falls through to the full rebuild.
                bool updateChartResult = MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChartSelectedList(true);
                if (updateChartResult == false)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);

                    double fam_thresh;
                    double fam_conf;
                    double vic_thresh;
                    double vic_conf;
                    // Index 0 of singleSelectThresholdingWell, Threshold and ThresholdConfidence
                    // holds FAM values, and index 1 holds VIC values.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out fam_thresh, out fam_conf, 
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0]);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out vic_thresh, out vic_conf,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1]);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = fam_thresh;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0] = fam_conf;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = vic_thresh;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1] = vic_conf;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], true);   // 5/21/11  Put this back in
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(1, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], true);
                    // The points are kept, and only the filter settings and both threshold lines
                    // are redrawn before the chart is repainted.
                    UpdateFilterChartSettings(false);
                    this.UpdateThresholdLine(0);
                    this.UpdateThresholdLine(1);
                    this.chartFAMvsVIC.Update();
                    QSAnalyzeCharts.HideCursor(this.chartFAMvsVIC);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Visible = false;
                    this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = true;
                    MainForm.QSMainForm.manualClusteringCtrl0.UpdateToolkitButtons();

                    // The draw-object control is shown only in reaction-map mode, never in
                    // threshold mode.
                    drawObjectCtrl.Visible = !DrawObjectCanvas.IsThreshold && DrawObjectCanvas.IsReactionMap;
                    // Returning here skips the whole data rebuild below.
                    return;
                }
            }

            if (this.chartFAMvsVIC.Series["seriesFAMVersusVIC"] != null)
            {
                // The old points are removed before new series data is built, so repeated calls
                // don't pile up points.
                QSAnalyzeCharts.ClearPointsQuick(this.chartFAMvsVIC.Series["seriesFAMVersusVIC"].Points);
            }

            ResetSelectedRegion();             // 3/28/11  was causing drawing bug - may want to call this on change Well FAM,VIC radio button instead

            double FMaxArea;
            double FMinArea;
            double VMaxArea;
            double VMinArea;

            FMaxArea = 0.0;
            FMinArea = 0.0;
            VMaxArea = 0.0;
            VMinArea = 0.0;

            // Work around to ensure that axis label format is correct
            if (this.chartFAMvsVIC.ChartAreas["Default"].AxisY.IsLogarithmic == true)
            {
                // On a log axis, G7 shows up to seven significant digits, so 0.001 shows as
                // "0.001". On a linear axis, "0" rounds to an integer, so 1234.56 shows as "1235".
                this.chartFAMvsVIC.ChartAreas["Default"].AxisY.LabelStyle.Format = "G7";
            }
            else
            {
                this.chartFAMvsVIC.ChartAreas["Default"].AxisY.LabelStyle.Format = "0";
            }

            if (this.chartFAMvsVIC.ChartAreas["Default"].AxisX.IsLogarithmic == true)
            {
                this.chartFAMvsVIC.ChartAreas["Default"].AxisX.LabelStyle.Format = "G7";
            }
            else
            {
                this.chartFAMvsVIC.ChartAreas["Default"].AxisX.LabelStyle.Format = "0";
            }

            // ZoomReset(0) brings both axes back to the full view, which is why the zoom-out
            // button is hidden next.
            this.chartFAMvsVIC.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            this.chartFAMvsVIC.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);

            this.buttonZoomOut.Visible = false;

            // The flag stays false while the scale handlers re-run below and is set explicitly
            // before and after UpdateFilterChartSettings.
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = false;

            // Restore Autoscale axis or Fixedscale axis setting
            if (this.autoFAMvsVICYScale == true)
            {
                // The checkbox handlers are called directly with null arguments to reapply the
                // stored mode. Auto scale takes priority when both flags are set.
                this.checkBoxFAMvsVICAutoScale_CheckedChanged(null, null);
            }
            else if (this.autoFAMvsVICYFixedScale == true)
            {
                this.checkBoxFAMvsVICFixedScale_CheckedChanged(null, null);
            }

            double FAMThreshold;
            double VICThreshold;
            double FAMConfidence;
            double VICConfidence;

            // The thresholds are read again here because the rebuild path does not pass through
            // the quick path's read above.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out FAMThreshold, out FAMConfidence,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0]);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out VICThreshold, out VICConfidence,
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1]);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = FAMThreshold;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0] = FAMConfidence;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = VICThreshold;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1] = VICConfidence;

            // With exactly one selected well, null is passed in place of a combined well. Any
            // other count uses SelectedCombinedWell.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);   // allow recalc threshold
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);   // allow recalc threshold
            }

            // Reset form for thresholding
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], true);   // 5/21/11  Put this back in
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(1, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], true);

            // The selected well count is passed so the confidence text can depend on how many
            // wells are selected.
            string confidenceFAM = MainForm.QSMainForm.QSAnalyzeChartsForm1.GetConfidence(0, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);
            string confidenceVIC = MainForm.QSMainForm.QSAnalyzeChartsForm1.GetConfidence(1, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count);

            if (DrawObjectCanvas.IsThreshold)
            {
                // Threshold mode shows both channels as "FAM:<value> VIC:<value>". Reaction-map
                // mode shows only the FAM confidence.
                this.textBoxDataQuality.Text = "FAM:" + confidenceFAM + " VIC:" + confidenceVIC;
            }
            else // isReactionMap
            {
                this.textBoxDataQuality.Text = confidenceFAM;
            }

            // While UpdateFilterChartSettings runs, the flag is false if the select radio button
            // is checked and true otherwise. It is set to true again right afterwards.
            if (radioButton1FAMvsVICSelect.Checked)
            {
                QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = false;
            }
            else
            {
                QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            }

            UpdateFilterChartSettings(false);
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;

            this.UpdateThresholdLine(0);
            this.UpdateThresholdLine(1);

            // The threshold lines of the four sibling FAM, VIC and histogram charts are redrawn,
            // so all charts show the thresholds just stored.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.UpdateThresholdLine();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.UpdateThresholdLine();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateThresholdLine();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.UpdateThresholdLine();

            // When Y auto scale is off, the manual scale settings are reapplied on top of the
            // rebuilt data.
            if (autoFAMvsVICYScale == false)
            {
                textBorderlessButtonFAMvsVICFAMSetManualScale_CheckedChanged(false);
            }

            CorrectLogScaleStripThresholds();   // 7/9/12  normalize strip chart thresholds

            // The chart is repainted only once the analyze display method has run, so nothing is
            // drawn without selected data.
            if (MainForm.QSMainForm.ShowAnalyzeDisplayMethodCalled)     // don't update chart if no data selected
            {
                this.chartFAMvsVIC.Update();
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            QSAnalyzeCharts.HideCursor(this.chartFAMvsVIC);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Update();
            // The table chart panel is hidden here and shown again at the end, after this
            // control's visibility has been decided.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelTableChart.Visible = false;

            // With the select radio button checked and manual clustering selection in use, this
            // control stays hidden while its panel is still shown.
            if (radioButton1FAMvsVICSelect.Checked && UseManualClusteringSelection)
            {
                this.Visible = false;
            }
            else 
            {
                this.Visible = true; // not sure why this is here, leaving it for safety
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = true;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelTableChart.Visible = true;

            // Before the analyze display has run, reaction-map mode resets the display and forces
            // the control visible, overriding the hiding above.
            if ((MainForm.QSMainForm.ShowAnalyzeDisplayMethodCalled == false) &&
                (DrawObjectCanvas.IsReactionMap == true))
            {
                SetDisplay(false, DrawObjectCanvas.IsReactionMap);
                drawObjectCtrl.Visible = !DrawObjectCanvas.IsThreshold && DrawObjectCanvas.IsReactionMap;
                if (this.Visible == false)
                {
                    this.Visible = true;
                }
            }
        }

        /// <summary>
        /// Dispose QSFAMvsVICChartCtrl
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose call, when
            // disposing is true. The base class is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
