/*
 * Drives the FAM-versus-VIC scatter chart: switching it into threshold or zoom mode, drawing the
 * per-channel threshold lines, toggling an intensity map against the four quadrant series, and
 * rescaling both axes before the chart panel is shown. Channel state lives in two-slot arrays on
 * the analyze charts form, with index 0 for FAM and index 1 for VIC, and the handlers here read
 * and write those arrays alongside the selected-well list. Selecting threshold mode copies the
 * defaults into those arrays and pushes the result onto each selected well. It then finishes with
 * showChartDisplay, which settles the axis scales first and then swaps the chart panels.
 */
using System;
using System.Windows.Forms;

using ZedGraph;

namespace ZenraBex
{
    public partial class QSFAMvsVICZedChartCtrl : UserControl
    {
        /// <summary>
        /// Reacts to the threshold radio button and does nothing while chart updates are
        /// suppressed. The per-channel arrays are refreshed from the main form's defaults, the
        /// selected wells' manual flags are synced from the auto flags, and the display is rebuilt.
        /// </summary>
        private void radioButton2FAMvsVICThreshold_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate == true)
                return;
            // CheckedChanged fires on both check and uncheck, so the unchecking half of a radio
            // switch is ignored here.
            if (!radioButton2FAMvsVICThreshold.Checked)
                return;

            // Recomputes the main form's defaults from the current well selection before they are
            // copied into the per-channel arrays below.
            MainForm.QSMainForm.SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList(false, true);
            // Slot 0 is FAM and slot 1 is VIC in each of these three arrays, so the two lines of
            // each pair must stay in that order.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] = MainForm.QSMainForm.DefaultFAMPerWellThresholdsSet;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] = MainForm.QSMainForm.DefaultVICPerWellThresholdsSet;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = MainForm.QSMainForm.DefaultFAMAutoThresholdsSet;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = MainForm.QSMainForm.DefaultVICAutoThresholdsSet;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[0] = MainForm.QSMainForm.DefaultFAMThresholdsModeSet;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.IsThresholdMode[1] = MainForm.QSMainForm.DefaultVICThresholdsModeSet;

            // Only a multi-well selection with per-well thresholding on for at least one channel
            // goes through the reclustering call below.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] == true || MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] == true)
                {
                    bool ReclusterAgain = false;
                    if (ReclusterAgain == true)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        DrawObjectCanvas.IsMultiWell = true;

                        // The method has already returned unless the button is checked, so this
                        // sets auto thresholding to true for both channels.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = radioButton2FAMvsVICThreshold.Checked;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = radioButton2FAMvsVICThreshold.Checked;

                        DrawObjectCanvas.IsManual = true;

                        QSAnalyzeCharts.SkipReclustering = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseClusterAlgorithmForAllSelectedWells(!DrawObjectCanvas.IsThreshold);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseManualSettingForAllSelectedWells(DrawObjectCanvas.IsManual, false, 0);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetUseSingleWellForAllSelectedWells(!DrawObjectCanvas.IsMultiWell);

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = radioButton2FAMvsVICThreshold.Checked;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = radioButton2FAMvsVICThreshold.Checked;

                        // Runs the FAM-vs-VIC action with its flag set to true after the
                        // clustering, manual and single-well settings have been applied to all
                        // selected wells.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMvsVIC_Click(true);//recluster wells with current setttings and clear invalid areas
                    }
                    else
                    {
                        // Marks the canvas as multi-well before reclustering, matching the
                        // multi-well selection that led here.
                        DrawObjectCanvas.IsMultiWell = true;

                        // The button is checked at this point, so both channels switch to auto
                        // thresholding before FAM-vs-VIC is rerun.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0] = radioButton2FAMvsVICThreshold.Checked;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1] = radioButton2FAMvsVICThreshold.Checked;

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMvsVIC_Click(true);//recluster wells with current setttings and clear invalid areas
                    }
                }
            }

            // Called a second time so the defaults reflect any changes the reclustering made to
            // the wells.
            MainForm.QSMainForm.SetGUIDefaultsBasedOnSelectedAnalyzePlateWellList(false, true);


            // The chart mode is set and the cursor is hidden before the per-well flags change and
            // the chart is rebuilt.
            SetFAMvsVICMode();
            QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null)
            {
                // Each selected well's manual flag is the inverse of the channel's auto flag; for
                // example, auto [true, false] gives UseManualSetting [false, true].
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseManualSetting[0] = !MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0];
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseManualSetting[1] = !MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1];
                }
                // Reloads the well list view so it shows the manual flags just written.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
            }

            // Rescales the axes and brings the chart panel forward with the new settings.
            showChartDisplay();
        }

        /// <summary>
        /// Acts only when zoom becomes checked, not when it is cleared; it then resets the mode,
        /// hides the cursor and redisplays the chart.
        /// </summary>
        private void radioButton3FAMvsVICZoom_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3FAMvsVICZoom.Checked)
            {
                SetFAMvsVICMode();
                QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
                showChartDisplay();
            }
        }

        private void textBorderlessButtonClearSelectedData_CheckedChanged(object sender, EventArgs e)
        {
            ResetSelectedRegion();
        }

        /// <summary>
        /// With no droplet type chosen, the drawing canvas is hidden if it is showing. Otherwise
        /// the FAM amplitude chart shows its bitmap and the canvas is redrawn on top of it.
        /// </summary>
        public void PrepareForManualClustering()
        {
            if (ManualClusteringCtrl.currentDropletTypeBeingUsed == ManualClusteringCtrl.DropletType.None)
            {
                if (drawObjectCtrl.drawObjectCanvas.Visible == true)
                {
                    drawObjectCtrl.drawObjectCanvas.Visible = false;
                }
            }
            else
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                drawObjectCtrl.RedrawDrawObjectCanvas();
            }
        }

        /// <summary>
        /// Swaps the chart between a density view and the plain quadrant view. The all-points
        /// series is hidden in both cases. The map series is created at most once, and
        /// FAMvsVICIntensityMapSeriesExist records that so later calls only show or hide it.
        /// </summary>
        private void CreateFAMvsVICIntensity(bool showIntensity, LineItem series, LineItem seriesPosPos, LineItem seriesPosNeg, LineItem seriesNegPos, LineItem seriesNegNeg)
        {
            Cursor.Current = Cursors.WaitCursor;
            series.IsVisible = false;
            // Turning the map on hides all four quadrant series so only the map remains visible.
            if (showIntensity)
            {
                seriesPosPos.IsVisible = false;
                seriesPosNeg.IsVisible = false;
                seriesNegPos.IsVisible = false;
                seriesNegNeg.IsVisible = false;

                if (FAMvsVICIntensityMapSeriesExist)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, showIntensity);
                }
                else
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, null);
                    FAMvsVICIntensityMapSeriesExist = true;
                }

                // The threshold series are reordered on the chart each time the map is turned on.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ReOrderThreshold(chartFAMvsVIC);
            }
            else
            {
                if (FAMvsVICIntensityMapSeriesExist)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, showIntensity);
                }
                else
                {
                    // A map created on the way off is hidden at once, so the existence flag stays
                    // true while nothing extra shows.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, null);
                    FAMvsVICIntensityMapSeriesExist = true;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideIntensityMap(chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, showIntensity);
                }

                // Turning the map off brings the four quadrant series back.
                seriesPosPos.IsVisible = true;
                seriesPosNeg.IsVisible = true;
                seriesNegPos.IsVisible = true;
                seriesNegNeg.IsVisible = true;
            }
        }

        private void chartFAMvsVIC_SizeChanged(object sender, EventArgs e)
        {
            // Title layout is adjusted only at run time, not in the designer.
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chartFAMvsVIC);
            }
        }

        /// <summary>
        /// Only marks the FAM threshold as edited; the text is parsed elsewhere.
        /// </summary>
        private void textBoxFAMvsVICFAMThreshold_TextChanged(object sender, EventArgs e)
        {
            QSAnalyzeCharts.ThresholdChanged[0] = true;
        }

        /// <summary>
        /// Only marks the VIC threshold as edited; the text is parsed elsewhere.
        /// </summary>
        private void textBoxFAMvsVICVICThreshold_TextChanged(object sender, EventArgs e)
        {
            QSAnalyzeCharts.ThresholdChanged[1] = true;
        }

        /// <summary>
        /// Redraws one channel's threshold line on the scatter chart, where channel 0 (FAM) is
        /// plotted against the Y axis and channel 1 (VIC) against the X axis. The line is cleared
        /// when lines are switched off or the selected wells are not all manual for the channel.
        /// Otherwise it is placed at the chart threshold and coloured manual or auto.
        /// </summary>
        public void UpdateThresholdLine(int channel)
        {
            String name = "seriesThreshold";
            bool isVisible = false;
            // HasValue is checked first, so a null setting does not clear the line; only an
            // explicit false or a non-manual well selection does.
            if ((MainForm.ShowThresholdLines.HasValue && !MainForm.ShowThresholdLines.Value) || !MainForm.QSMainForm.QSAnalyzeChartsForm1.AreAllSelectedWellsManual(channel))
            {
                if (channel == 0)
                {
                    name = "seriesFAMThreshold";
                    chartFAMvsVIC.Series(name, false).Clear();
                    QSAnalyzeCharts.ShowTextInfo(chartFAMvsVIC, channel, "seriesFAMThreshold", false);
                }
                if (channel == 1)
                {
                    name = "seriesVICThreshold";
                    chartFAMvsVIC.Series(name, false).Clear();
                    QSAnalyzeCharts.ShowTextInfo(chartFAMvsVIC, channel, "seriesVICThreshold", false);
                }
                // Any channel other than 0 or 1 also returns here, with nothing cleared.
                return;
            }

            QSZedChart chart;
            if (channel == 0)
            {
                isVisible = MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowThresholdLinesForAllSelectedWells(QSReport.FluorophorEnum.FAM);

                name = "seriesFAMThreshold";
                chartFAMvsVIC.Series(name, false).Clear();
                // The FAM line is horizontal at y = threshold, spanning the X range; with X on
                // 0..8000 and threshold 2000 the points are (0, 2000) and (7999.9999, 2000).
                chartFAMvsVIC.Series(name, false).AddPoint(chartFAMvsVIC.GraphPane.XAxis.Scale.Min, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);
                chartFAMvsVIC.Series(name, false).AddPoint(chartFAMvsVIC.GraphPane.XAxis.Scale.Max - 0.0001, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);
                // A threshold lying exactly on a Y-axis bound is drawn 5 wide instead of 3, so it
                // still stands out against the axis edge.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] == chartFAMvsVIC.GraphPane.YAxis.Scale.Min || MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] == chartFAMvsVIC.GraphPane.YAxis.Scale.Max)
                {
                    chartFAMvsVIC.Series(name, false).Line.Width = 5;
                }
                else
                {
                    chartFAMvsVIC.Series(name, false).Line.Width = 3;
                }
                // The line is shown only when manual threshold lines are enabled and every
                // selected well has FAM lines turned on.
                chartFAMvsVIC.Series(name, true).IsVisible = MainForm.ShowManualThresholdLines() ? isVisible : false;
                if (MainForm.ShowManualThresholdLines() && isVisible != false)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);
                }
                // The label is anchored at the right end of the X axis, level with the horizontal
                // line.
                QSAnalyzeCharts.SetThresholdTextInfo(chartFAMvsVIC, channel, name, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], chartFAMvsVIC.GraphPane.XAxis.Scale.Max, false, true, MainForm.ShowManualThresholdLines() ? isVisible : false);
            }
            else if (channel == 1)
            {
                isVisible = MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowThresholdLinesForAllSelectedWells(QSReport.FluorophorEnum.VIC);

                name = "seriesVICThreshold";
                chartFAMvsVIC.Series(name, false).Clear();
                // The VIC line is vertical at x = threshold, spanning the Y range, so the
                // threshold becomes an X coordinate here.
                chartFAMvsVIC.Series(name, false).AddPoint(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], chartFAMvsVIC.GraphPane.YAxis.Scale.Min);
                chartFAMvsVIC.Series(name, false).AddPoint(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], chartFAMvsVIC.GraphPane.YAxis.Scale.Max - 0.0001);
                // Only the X-axis minimum triggers the wider width for VIC.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] == chartFAMvsVIC.GraphPane.XAxis.Scale.Min)
                {
                    chartFAMvsVIC.Series(name, false).Line.Width = 5;
                }
                else
                {
                    chartFAMvsVIC.Series(name, false).Line.Width = 3;
                }
                chartFAMvsVIC.Series(name, true).IsVisible = MainForm.ShowManualThresholdLines() ? isVisible : false;
                if (MainForm.ShowManualThresholdLines() && isVisible != false)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);
                }
                // The label's X position is the threshold itself, which places it on the vertical
                // line.
                QSAnalyzeCharts.SetThresholdTextInfo(chartFAMvsVIC, channel, name, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], false, true, MainForm.ShowManualThresholdLines() ? isVisible : false);
            }

            if (MainForm.ShowManualThresholdLines() && isVisible != false)
            {
                chartFAMvsVIC.Series(name, true).IsVisible = true;

                // With several wells, the line takes the manual color if any well's threshold
                // differs from its automatic per-well value, checked against the matching
                // channel's amplitude chart.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    chart = null;
                    if (channel == 0)
                    {
                        chart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                    }
                    else if (channel == 1)
                    {
                        chart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                    }
                    if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchAutoPerWellThreshold(chart, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]))
                    {
                        chartFAMvsVIC.Series(name, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        chartFAMvsVIC.Series(name, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }
                }
                else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0 && (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.Threshold[channel], 5), MidpointRounding.AwayFromZero) != (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero))
                {
                    chartFAMvsVIC.Series(name, false).Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                }
                else
                {
                    chartFAMvsVIC.Series(name, false).Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                }

                chartFAMvsVIC.Series(name, true).IsVisible = MainForm.ShowManualThresholdLines() ? isVisible : false;
                if (MainForm.ShowManualThresholdLines() && isVisible != false)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);
                }
            }
            else
            {
                // When not shown, the series is collapsed to a 0.0001-wide segment at the
                // bottom-left corner of the axes, and its label is hidden.
                chartFAMvsVIC.Series(name, true).IsVisible = isVisible;
                chartFAMvsVIC.Series(name, false).Clear();
                chartFAMvsVIC.Series(name, false).AddPoint(chartFAMvsVIC.GraphPane.XAxis.Scale.Min, chartFAMvsVIC.GraphPane.YAxis.Scale.Min);
                chartFAMvsVIC.Series(name, false).AddPoint(chartFAMvsVIC.GraphPane.XAxis.Scale.Min + 0.0001, chartFAMvsVIC.GraphPane.YAxis.Scale.Min);
                chartFAMvsVIC.TextSeries(name).IsVisible = isVisible;
                QSAnalyzeCharts.SetThresholdTextInfo(chartFAMvsVIC, channel, name, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], false, true, false);

                // The threshold text box for the channel is emptied so no stale value stays on
                // screen.
                if (channel == 0)
                {
                    textBoxFAMThreshold.Text = "";
                }
                else if (channel == 1)
                {
                    textBoxVICThreshold.Text = "";
                }
            }
        }


        /// <summary>
        /// Recomputes both axis scales from the data when auto or fixed-auto scaling is set, and
        /// copies them into the YAxis and XAxis holders. It passes each axis through the QSAxis
        /// helpers that sync its text boxes and fixed values, then swaps the analyze panels so this
        /// chart fills the view.
        /// </summary>
        public void showChartDisplay()
        {
            // to handle [min, max, interval] for Axis
            double dMaxValueX = 0;
            double dMinValueX = 0;
            double dMaxValueY = 0;
            double dMinValueY = 0;

            if (autoFAMvsVICYScale || autoFAMvsVICYFixedScale)
            {

                dMaxValueX = 0;
                dMinValueX = 0;
                dMaxValueY = 0;
                dMinValueY = 0;
                // Gets the data extents of the chart; only the Y pair is used in this block, and
                // the X pair is fetched again for the X axis.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chartFAMvsVIC, out dMinValueX, out dMaxValueX, out dMinValueY, out dMaxValueY);
                QSAnalyzeCharts.SetScatterChartScaleAndInterval(chartFAMvsVIC, chartFAMvsVIC.GraphPane.YAxis, dMinValueY, dMaxValueY, false);

                // Only plain auto scale copies the computed scale back; fixed-auto leaves the
                // stored YAxis values untouched.
                if (autoFAMvsVICYScale)
                {
                    YAxis.Max = chartFAMvsVIC.GraphPane.YAxis.Scale.Max;
                    YAxis.Min = chartFAMvsVIC.GraphPane.YAxis.Scale.Min;
                    YAxis.Interval = chartFAMvsVIC.GraphPane.YAxis.Scale.MajorStep;
                    // The log bounds are copied only for a log axis, so MaxLog and MinLog keep
                    // their old values on a linear axis.
                    if (chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog)
                    {
                        YAxis.MaxLog = chartFAMvsVIC.GraphPane.YAxis.Scale.Max;
                        YAxis.MinLog = chartFAMvsVIC.GraphPane.YAxis.Scale.Min;
                    }
                }
            }

            if (autoFAMvsVICXScale || autoFAMvsVICXFixedScale)
            {
                dMaxValueX = 0;
                dMinValueX = 0;
                dMaxValueY = 0;
                dMinValueY = 0;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chartFAMvsVIC, out dMinValueX, out dMaxValueX, out dMinValueY, out dMaxValueY);
                QSAnalyzeCharts.SetScatterChartScaleAndInterval(chartFAMvsVIC, chartFAMvsVIC.GraphPane.XAxis, dMinValueX, dMaxValueX, false);

                // Same rule as Y: only plain auto scale writes the computed X scale back into the
                // stored values.
                if (autoFAMvsVICXScale)
                {
                    XAxis.Max = chartFAMvsVIC.GraphPane.XAxis.Scale.Max;
                    XAxis.Min = chartFAMvsVIC.GraphPane.XAxis.Scale.Min;
                    XAxis.Interval = chartFAMvsVIC.GraphPane.XAxis.Scale.MajorStep;
                    if (chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog)
                    {
                        XAxis.MaxLog = chartFAMvsVIC.GraphPane.XAxis.Scale.Max;
                        XAxis.MinLog = chartFAMvsVIC.GraphPane.XAxis.Scale.Min;
                    }
                }
            }

            // This local is false, so the two SetFixedValues calls are skipped and
            // SetFixedAxisScaleInfo receives false.
            bool isFixedScaleModeOn = false;

            if (isFixedScaleModeOn)
            {
                QSAxis.SetFixedValues(
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog,
                    YAxis.Max,
                    YAxis.Min,
                    YAxis.Interval,
                    ref YAxis.FixedMax,
                    ref YAxis.FixedMin,
                    ref YAxis.FixedInterval,
                    ref YAxis.FixedMaxLog,
                    ref YAxis.FixedMinLog);
            }
            // for Y axis ----------------------------------
            if (chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog)
            {
                // Settles the log Y bounds from the auto and fixed check boxes, using and updating
                // the stored fixed log bounds.
                QSAxis.SetAxisScaleInfoLog(
                    checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.GraphPane.YAxis,
                    YAxis.MaxLog,
                    YAxis.MinLog,
                    ref YAxis.FixedMaxLog,
                    ref YAxis.FixedMinLog,
                    out YAxis.MaxLog,
                    out YAxis.MinLog);

                // Log bounds are clamped to at least 1, so a computed MinLog of 0.2 becomes 1; Max
                // and Min are kept equal to the log values.
                YAxis.Max = YAxis.MaxLog = Math.Max(1, YAxis.MaxLog);
                YAxis.Min = YAxis.MinLog = Math.Max(1, YAxis.MinLog);
            }
            else
            {

                // Settles linear max, min and interval from the check boxes; the ref fixed values
                // may be updated and the out values replace the stored ones.
                QSAxis.SetAxisScaleInfoLinear(
                    checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.GraphPane.YAxis,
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
            // Writes the settled Y values to the text boxes; the log flag decides whether the log
            // or the linear values are used.
            QSAxis.SetTextBoxAxisScaleInfo(
                chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog,
                textBoxYMax,
                textBoxYMin,
                textBoxYInterval,
                YAxis.Max,
                YAxis.Min,
                YAxis.Interval,
                YAxis.MaxLog,
                YAxis.MinLog);

            QSAxis.SetFixedAxisScaleInfo(
                isFixedScaleModeOn,
                checkBoxFixedScale.Checked,
                chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog,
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

            // Applies the final Y values to the ZedGraph axis; the Y-axis log helper follows
            // immediately after.
            QSAxis.UpdateAxis(
                chartFAMvsVIC.GraphPane.YAxis,
                YAxis.Max,
                YAxis.Min,
                YAxis.Interval,
                YAxis.MaxLog,
                YAxis.MinLog);

            QSAxis.FixForYAxisLogScaleBug(chartFAMvsVIC.GraphPane.YAxis);

            // for X axis ----------------------------------
            if (isFixedScaleModeOn)
            {
                QSAxis.SetFixedValues(
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog,
                    XAxis.Max,
                    XAxis.Min,
                    XAxis.Interval,
                    ref XAxis.FixedMax,
                    ref XAxis.FixedMin,
                    ref XAxis.FixedInterval,
                    ref XAxis.FixedMaxLog,
                    ref XAxis.FixedMinLog);
            }

            // The X axis goes through the same log-or-linear path as Y, including the clamp to at
            // least 1.
            if (chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog)
            {
                QSAxis.SetAxisScaleInfoLog(
                    checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.GraphPane.XAxis,
                    XAxis.MaxLog,
                    XAxis.MinLog,
                    ref XAxis.FixedMaxLog,
                    ref XAxis.FixedMinLog,
                    out XAxis.MaxLog,
                    out XAxis.MinLog);
                XAxis.Max = XAxis.MaxLog = Math.Max(1, XAxis.MaxLog);
                XAxis.Min = XAxis.MinLog = Math.Max(1, XAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(
                    checkBoxAutoScale.Checked,
                    checkBoxFixedScale.Checked,
                    chartFAMvsVIC.GraphPane.XAxis,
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
            QSAxis.SetTextBoxAxisScaleInfo(
                chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog,
                textBoxXMax,
                textBoxXMin,
                textBoxXInterval,
                XAxis.Max,
                XAxis.Min,
                XAxis.Interval,
                XAxis.MaxLog,
                XAxis.MinLog);

            // Records the settled X values as fixed values according to the fixed-scale box.
            QSAxis.SetFixedAxisScaleInfo(
                isFixedScaleModeOn,
                checkBoxFixedScale.Checked,
                chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog,
                XAxis.Max,
                XAxis.Min,
                XAxis.Interval,
                XAxis.FixedMax,
                XAxis.FixedMin,
                XAxis.FixedInterval,
                XAxis.FixedMaxLog,
                XAxis.FixedMinLog,
                out XAxis.FixedMax,
                out XAxis.FixedMin,
                out XAxis.FixedInterval,
                out XAxis.FixedMaxLog,
                out XAxis.FixedMinLog);


            // Applies the final X values to the ZedGraph axis.
            QSAxis.UpdateAxis(
                chartFAMvsVIC.GraphPane.XAxis,
                XAxis.Max,
                XAxis.Min,
                XAxis.Interval,
                XAxis.MaxLog,
                XAxis.MinLog);

            // Every other analyze panel is hidden so only the FAM-vs-VIC panel can show.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAM_VIC.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Enabled = true;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
            // The panel and this control are docked to fill the space, and both are hidden while
            // docking and z-order change.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Dock = this.Dock = DockStyle.Fill;
            this.Visible = MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Visible = false;

            // The panel is raised, zoom-out buttons are shown and the cursor hidden while the
            // panel is still invisible.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAMvsVIC.BringToFront();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            QSAnalyzeCharts.HideCursor(chartFAMvsVIC);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Update();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelTableChart.Visible = false;

            // The table-chart panel is hidden and shown again after the FAM-vs-VIC panel becomes
            // visible.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelZedFAMvsVIC.Visible = true;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelTableChart.Visible = true;


            // Display setup runs here only while the main form's display method has not been
            // called. The drawing control is visible only in reaction-map mode and not in
            // threshold mode.
            if (!MainForm.QSMainForm.ShowAnalyzeDisplayMethodCalled)
            {
                // Show everything
                SetDisplay(false,
                            DrawObjectCanvas.IsReactionMap);
                drawObjectCtrl.Visible = !DrawObjectCanvas.IsThreshold && DrawObjectCanvas.IsReactionMap;
            }

            // This control was hidden above and is shown again only as the last step.
            if (!Visible)
            {
                Visible = true;
            }
        }

        private void textBorderlessButtonAnalyzeOptions_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
