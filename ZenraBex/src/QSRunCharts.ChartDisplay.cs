/*
 * Lays out the run-chart form's four charts inside tableLayoutPanel1: amplitude plots chartFAM and
 * chartVIC, each with a histogram. The four views are both channels, channel 1 only, channel 2
 * only, and a channel 1 against channel 2 scatter. Every button, radio-button and combo-box
 * handler here ends in showChartDisplay, mostly through ShowChart. ShowChart first stores the
 * chosen type in MainForm.QSMainForm.QSRunChartType, calls UpdateChartSelection and then redraws
 * from that stored value. showChartDisplay shows and spans the panels, restores series colours the
 * scatter view changes, fits axis ranges to the plotted points, resets zooming and redraws
 * threshold lines.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSRunCharts : Form
    {
        #region Charting Events

        /// <summary>
        /// Each branch sets panel visibility and row and column spans, then refreshes only what
        /// that view needs. A chartType that matches none of the four branches gets only the
        /// SetChartSelectionRadioButtons call and the final layout update. Three branches also read
        /// the stored QSRunChartType, not just the argument, so callers store the type before
        /// calling, as ShowChart does.
        /// </summary>
        public void showChartDisplay(MainForm.ChartType chartType)
        {
            SetChartSelectionRadioButtons();

            // Both-channels view: a two-by-two grid with every panel shown and every span back to
            // one cell.
            if (chartType == MainForm.ChartType.ALL)
            {
                // make sure all (4) charts are visible
                panel1_1.Visible = true;
                panel1_2.Visible = true;
                panel2_1.Visible = true;
                panel2_2.Visible = true;

                // reset table layout to 4 charts, two rows, two columns
                tableLayoutPanel1.SetRow(panel2_1, 1);
                tableLayoutPanel1.SetRow(panel2_2, 1);
                tableLayoutPanel1.SetRowSpan(panel1_1, 1);
                tableLayoutPanel1.SetColumnSpan(panel1_1, 1);
                tableLayoutPanel1.SetRowSpan(panel1_2, 1);
                tableLayoutPanel1.SetColumnSpan(panel1_2, 1);
                tableLayoutPanel1.SetRowSpan(panel2_1, 1);
                tableLayoutPanel1.SetColumnSpan(panel2_1, 1);
                tableLayoutPanel1.SetRowSpan(panel2_2, 1);
                tableLayoutPanel1.SetColumnSpan(panel2_2, 1);

                //  Update Chart Three - Amplitudes...Channel 1

                // NOTE!!: Do not delete these lines!! The code needs to reset the colors
                // appropriately since the other charts options change these colors
                chartFAM.Series["seriesPosAmplitude"].Color = Color.RoyalBlue;
                chartFAM.Series["seriesNegAmplitude"].Color = Color.DarkBlue;

                // make sure only threshold lines are visible
                chartFAM.Series["seriesThreshold"].Color = Color.FromArgb(1, 1, 1, 1);
                chartFAM.Series["seriesThreshold"].Color = Color.Transparent;
                // Empties the positive and negative split series and the scatter series filled by
                // the FAM_VERSUS_VIC branch, so no scatter points stay on the event-number plot.
                // seriesAmplitude itself is kept and drives the axis ranges below.
                if (chartFAM.Series["seriesPosAmplitude"] != null)
                    chartFAM.Series["seriesPosAmplitude"].Points.Clear();
                if (chartFAM.Series["seriesNegAmplitude"] != null)
                    chartFAM.Series["seriesNegAmplitude"].Points.Clear();
                if (chartFAM.Series["seriesFAMVersusVIC"] != null)
                    chartFAM.Series["seriesFAMVersusVIC"].Points.Clear();

                // Color.FromArgb(1, 1, 1, 1) has an alpha of 1 out of 255, so the threshold series
                // is drawn almost invisibly. It is fully transparent only while the stored type is
                // FAM_VERSUS_VIC.
                if (MainForm.QSMainForm.QSRunChartType != MainForm.ChartType.FAM_VERSUS_VIC)
                    chartFAM.Series["seriesThreshold"].Color = Color.FromArgb(1, 1, 1, 1);
                else
                    chartFAM.Series["seriesThreshold"].Color = Color.Transparent;

                UpdateFAMFilterChartSettings();

                // re-set Chart Title
                chartFAM.ChartAreas["Default"].AxisX.Title = "Event Number";
                chartFAM.ChartAreas["Default"].AxisY.Title = "Channel 1 Amplitude";

                // make sure threshold lines and labels are visible
                if (chartFAM.Series["seriesAmplitude"].Points.Count > 0)
                {
                    panelFAMThreshold.Visible = true;
                    panelVICThreshold.Visible = true;
                }
                else
                {
                    panelFAMThreshold.Visible = false;
                    panelVICThreshold.Visible = false;
                }

                // adapt to data range
                int i = 0;
                double AxisMin = 0.0;
                double AxisMax = 0.0;
                double sizeStep = 0.0;

                // max and min data values
                double XMin = 0;
                double XMax = 0;
                double YMin = 0;
                double YMax = 0;
                YMin = 0;
                // X is the point's X value (the event number) and Y is its first Y value; every
                // point of seriesAmplitude is scanned.
                for (i = 0; i < chartFAM.Series["seriesAmplitude"].Points.Count; i++)
                {
                    XMin = Math.Min(XMin, chartFAM.Series["seriesAmplitude"].Points[i].XValue);
                    XMax = Math.Max(XMax, chartFAM.Series["seriesAmplitude"].Points[i].XValue);

                    YMin = Math.Min(YMin, chartFAM.Series["seriesAmplitude"].Points[i].YValues[0]);
                    YMax = Math.Max(YMax, chartFAM.Series["seriesAmplitude"].Points[i].YValues[0]);
                }

                // do we really have to adapt it each time?
                MainForm.CalculateAxisInfo(YMin, YMax, ref AxisMin, ref AxisMax, ref sizeStep, 10, false, false, 7);
                chartFAM.ChartAreas["Default"].AxisY.Minimum = AxisMin;

                // in case this algorithm doesn't work well
                if ((YMax - YMin) < 10)
                {
                    if (YMax == AxisMax) YMax = 10;
                    else YMax = AxisMax;
                }
                // Removes whole steps from the top while a full step lies above YMax. For
                // instance, if CalculateAxisInfo returned 300 with step 50 and YMax is 230, then
                // 230 < 250 lowers it to 250, 230 < 200 fails, and the axis ends at 250.
                if (YMax > 10)
                    while (YMax < AxisMax - sizeStep)
                        AxisMax -= sizeStep;
                chartFAM.ChartAreas["Default"].AxisY.Maximum = AxisMax;
                chartFAM.ChartAreas["Default"].AxisY.Interval = sizeStep;

                // adapt to data range
                MainForm.CalculateAxisInfo(XMin, XMax, ref AxisMin, ref AxisMax, ref sizeStep, 10, false, false, 7);
                // The minimum is the raw XMin from the scan, which is at most 0 because the scan
                // starts at 0, not the AxisMin just returned.
                chartFAM.ChartAreas["Default"].AxisX.Minimum = XMin;
                // in case this algorithm doesn't work well
                if ((XMax - XMin) < 10)
                {
                    if (XMax == AxisMax) XMax = 10;
                    else XMax = AxisMax;
                }
                // For more than 10 events, the trimmed maximum is replaced by XMax + 1, so events
                // numbered up to 500 give an X axis ending at 501. sizeStep is still used as the
                // grid interval.
                if (XMax > 10)
                {
                    while (XMax < AxisMax - sizeStep)
                        AxisMax -= sizeStep;
                    AxisMax = XMax + 1.0;
                }
                chartFAM.ChartAreas["Default"].AxisX.Maximum = AxisMax;
                chartFAM.ChartAreas["Default"].AxisX.Interval = sizeStep;

                SetAmplitudeChartScales();

                // Update Chart Four - Histogram...Channel 1
                SetHistogramChartScale(chartFAMHistogram);

                // Update histogram charts...Both Channels 1 and 2
                SetHistogramChartScale(chartVICHistogram);

                // reset any zooming
                chartFAM.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartFAM.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                chartFAMHistogram.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartFAMHistogram.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                chartVIC.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartVIC.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                chartVICHistogram.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartVICHistogram.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                // Runs after the resets, so the zoom-out buttons can reflect the unzoomed state.
                ShowHideZoomOutButtons();

                // update cursor mode
                if (!autoThreshholdingFAM)
                {
                    SetChartMode(chartFAM, MainForm.ChartSelectMode.SET_THRESHOLD);
                    SetChartMode(chartFAMHistogram, MainForm.ChartSelectMode.SET_THRESHOLD);
                }
                else
                {
                    SetChartMode(chartFAM, MainForm.ChartSelectMode.ZOOM_IN);
                    SetChartMode(chartFAMHistogram, MainForm.ChartSelectMode.ZOOM_IN);
                }

                UpdateFAMChartSettings();
                UpdateVICChartSettings();

                // verify log scale has cleared all zero values
                VerifyHistogramLogScales(chartFAMHistogram);
                VerifyHistogramLogScales(chartVICHistogram);

                // draw threshold lines
                UpdateFAMThresholdLine();
                UpdateFAMHistogramThresholdLine();
                UpdateVICThresholdLine();
                UpdateVICHistogramThresholdLine();

                chartFAM.Visible = true;
                chartFAMHistogram.Visible = true;
                chartVIC.Visible = true;
                chartVICHistogram.Visible = true;

                chartFAM.Update();
                chartFAMHistogram.Update();
                chartVIC.Update();
                chartVICHistogram.Update();

                // Visibility is set again after the charts refresh, to the same values set at the
                // start of the branch.
                panel1_1.Visible = true;
                panel1_2.Visible = true;
                panel2_1.Visible = true;
                panel2_2.Visible = true;
            }
            else if (chartType == MainForm.ChartType.FAM)
            {
                panel1_1.Visible = true;
                panel1_2.Visible = true;
                panel2_1.Visible = false;
                panel2_2.Visible = false;

                tableLayoutPanel1.SetRowSpan(panel1_1, 2);
                tableLayoutPanel1.SetColumnSpan(panel1_1, 1);
                tableLayoutPanel1.SetRowSpan(panel1_2, 2);
                tableLayoutPanel1.SetColumnSpan(panel1_2, 1);

                //  Update Chart Three - Amplitudes...Channel 1

                // NOTE!!: Do not delete these lines!! The code needs to reset the colors
                // appropriately since the other charts options change these colors
                chartFAM.Series["seriesPosAmplitude"].Color = Color.RoyalBlue;
                chartFAM.Series["seriesNegAmplitude"].Color = Color.DarkBlue;
                if (MainForm.QSMainForm.QSRunChartType != MainForm.ChartType.FAM_VERSUS_VIC)
                    chartFAM.Series["seriesThreshold"].Color = Color.FromArgb(1, 1, 1, 1);
                else
                    chartFAM.Series["seriesThreshold"].Color = Color.Transparent;
                chartFAM.Series["seriesThreshold"].Color = Color.Transparent;
                if (chartFAM.Series["seriesPosAmplitude"] != null)
                    chartFAM.Series["seriesPosAmplitude"].Points.Clear();
                if (chartFAM.Series["seriesNegAmplitude"] != null)
                    chartFAM.Series["seriesNegAmplitude"].Points.Clear();
                if (chartFAM.Series["seriesFAMVersusVIC"] != null)
                    chartFAM.Series["seriesFAMVersusVIC"].Points.Clear();

                UpdateFAMFilterChartSettings();

                // re-set Chart Title
                chartFAM.ChartAreas["Default"].AxisX.Title = "Event Number";
                chartFAM.ChartAreas["Default"].AxisY.Title = "Channel 1 Amplitude";

                // make sure threshold lines and labels are visible
                if (chartFAM.Series["seriesAmplitude"].Points.Count > 0)
                {
                    panelFAMThreshold.Visible = true;
                    panelVICThreshold.Visible = false;
                }
                else
                {
                    panelFAMThreshold.Visible = false;
                    panelVICThreshold.Visible = false;
                }

                // adapt to data range
                int i = 0;
                double AxisMin = 0.0;
                double AxisMax = 0.0;
                double sizeStep = 0.0;

                // max and min data values
                double XMin = 0;
                double XMax = 0;
                double YMin = 0;
                double YMax = 0;
                YMin = 0;
                for (i = 0; i < chartFAM.Series["seriesAmplitude"].Points.Count; i++)
                {
                    XMin = Math.Min(XMin, chartFAM.Series["seriesAmplitude"].Points[i].XValue);
                    XMax = Math.Max(XMax, chartFAM.Series["seriesAmplitude"].Points[i].XValue);

                    YMin = Math.Min(YMin, chartFAM.Series["seriesAmplitude"].Points[i].YValues[0]);
                    YMax = Math.Max(YMax, chartFAM.Series["seriesAmplitude"].Points[i].YValues[0]);
                }

                // do we really have to adapt it each time?
                MainForm.CalculateAxisInfo(YMin, YMax, ref AxisMin, ref AxisMax, ref sizeStep, 10, false, false, 7);
                chartFAM.ChartAreas["Default"].AxisY.Minimum = AxisMin;

                // in case this algorithm doesn't work well
                if ((YMax - YMin) < 10)
                {
                    if (YMax == AxisMax) YMax = 10;
                    else YMax = AxisMax;
                }
                if (YMax > 10)
                    while (YMax < AxisMax - sizeStep)
                        AxisMax -= sizeStep;
                chartFAM.ChartAreas["Default"].AxisY.Maximum = AxisMax;
                chartFAM.ChartAreas["Default"].AxisY.Interval = sizeStep;

                // adapt to data range
                MainForm.CalculateAxisInfo(XMin, XMax, ref AxisMin, ref AxisMax, ref sizeStep, 10, false, false, 7);
                chartFAM.ChartAreas["Default"].AxisX.Minimum = AxisMin;
                // in case this algorithm doesn't work well
                if ((XMax - XMin) < 10)
                {
                    if (XMax == AxisMax) XMax = 10;
                    else XMax = AxisMax;
                }
                if (XMax > 10)
                {
                    while (XMax < AxisMax - sizeStep)
                        AxisMax -= sizeStep;
                    AxisMax = XMax + 1.0;
                }
                chartFAM.ChartAreas["Default"].AxisX.Maximum = AxisMax;
                chartFAM.ChartAreas["Default"].AxisX.Interval = sizeStep;

                SetAmplitudeChartScales();

                // Update Chart Four - Histogram...Channel 1
                SetHistogramChartScale(chartFAMHistogram);

                // reset any zooming
                ShowHideZoomOutButtons();

                // update cursor mode
                if (!autoThreshholdingFAM)
                {
                    SetChartMode(chartFAM, MainForm.ChartSelectMode.SET_THRESHOLD);
                    SetChartMode(chartFAMHistogram, MainForm.ChartSelectMode.SET_THRESHOLD);
                }
                else
                {
                    SetChartMode(chartFAM, MainForm.ChartSelectMode.ZOOM_IN);
                    SetChartMode(chartFAMHistogram, MainForm.ChartSelectMode.ZOOM_IN);
                }

                // Only the two channel 1 charts have their zoom reset in this view.
                chartFAM.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartFAM.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                chartFAMHistogram.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartFAMHistogram.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                ShowHideZoomOutButtons();

                // SetAmplitudeChartScales and SetHistogramChartScale run a second time here, after
                // UpdateFAMChartSettings. The channel 2 histogram is rescaled even though its
                // panel stays hidden.
                UpdateFAMChartSettings();
                SetAmplitudeChartScales();
                SetHistogramChartScale(chartFAMHistogram);
                SetHistogramChartScale(chartVICHistogram);

                // verify log scale has cleared all zero values
                VerifyHistogramLogScales(chartFAMHistogram);
                VerifyHistogramLogScales(chartVICHistogram);

                // draw threshold lines
                UpdateFAMThresholdLine();
                UpdateFAMHistogramThresholdLine();
                UpdateVICThresholdLine();
                UpdateVICHistogramThresholdLine();

                // chartVIC and chartVICHistogram are made visible as controls, but their panels
                // stay hidden, so they do not show.
                chartFAM.Visible = true;
                chartFAMHistogram.Visible = true;
                chartVIC.Visible = true;
                chartVICHistogram.Visible = true;

                chartFAM.Update();
                chartFAMHistogram.Update();
                chartVIC.Update();
                chartVICHistogram.Update();

                panel1_1.Visible = true;
                panel1_2.Visible = true;
                panel2_1.Visible = false;
                panel2_2.Visible = false;
            }
            else if (chartType == MainForm.ChartType.VIC)
            {
                panel1_1.Visible = false;
                panel1_2.Visible = false;
                panel2_1.Visible = true;
                panel2_2.Visible = true;

                tableLayoutPanel1.SetRowSpan(panel2_1, 2);
                tableLayoutPanel1.SetColumnSpan(panel2_1, 1);
                tableLayoutPanel1.SetRowSpan(panel2_2, 2);
                tableLayoutPanel1.SetColumnSpan(panel2_2, 1);
                tableLayoutPanel1.SetRow(panel2_1, 0);
                tableLayoutPanel1.SetRow(panel2_2, 0);

                // reset any zooming
                ShowHideZoomOutButtons();

                // make sure both (2) charts are visible
                chartFAM.Visible = true;
                chartFAMHistogram.Visible = true;
                chartVIC.Visible = true;
                chartVICHistogram.Visible = true;

                // make sure threshold lines and labels are visible
                if (chartVIC.Series["seriesAmplitude"].Points.Count > 0)
                {
                    panelFAMThreshold.Visible = false;
                    panelVICThreshold.Visible = true;
                }
                else
                {
                    panelFAMThreshold.Visible = false;
                    panelVICThreshold.Visible = false;
                }

                chartVIC.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartVIC.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                chartVICHistogram.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartVICHistogram.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                ShowHideZoomOutButtons();

                UpdateVICChartSettings();
                SetAmplitudeChartScales();
                SetHistogramChartScale(chartVICHistogram);

                // verify log scale has cleared all zero values
                VerifyHistogramLogScales(chartVICHistogram);

                // draw threshold lines
                UpdateVICThresholdLine();
                UpdateVICHistogramThresholdLine();

                chartVIC.Update();
                chartVICHistogram.Update();

                panel1_1.Visible = false;
                panel1_2.Visible = false;
                panel2_1.Visible = true;
                panel2_2.Visible = true;
            }
            else if (chartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                panel1_1.Visible = true;
                panel1_2.Visible = false;
                panel2_1.Visible = false;
                panel2_2.Visible = false;

                tableLayoutPanel1.SetRowSpan(panel1_1, 2);
                tableLayoutPanel1.SetColumnSpan(panel1_1, 2);

                //  Update Chart Three - Amplitudes...Channel 1
                chartFAM.Series["seriesPosAmplitude"].Color = Color.Transparent;
                chartFAM.Series["seriesNegAmplitude"].Color = Color.Transparent;
                chartFAM.ChartAreas["Default"].AxisY.StripLines.Clear();
                chartFAM.ChartAreas["Default"].AxisX.StripLines.Clear();

                if (MainForm.QSMainForm.QSRunChartType != MainForm.ChartType.FAM_VERSUS_VIC)
                    chartFAM.Series["seriesThreshold"].Color = Color.FromArgb(1, 1, 1, 1);
                else
                    chartFAM.Series["seriesThreshold"].Color = Color.Transparent;

                // make sure threshold lines and labels are visible
                if (chartFAM.Series["seriesAmplitude"].Points.Count > 0)
                {
                    panelFAMThreshold.Visible = true;
                    panelVICThreshold.Visible = true;
                }
                else
                {
                    panelFAMThreshold.Visible = false;
                    panelVICThreshold.Visible = false;
                }

                int i = 0;

                // NOTE!!: Do not delete these lines!! The code needs to reset the colors
                // appropriately since the other charts options change these colors
                chartFAM.Series["seriesPosAmplitude"].Color = Color.RoyalBlue;
                chartFAM.Series["seriesNegAmplitude"].Color = Color.DarkBlue;
                // These later assignments decide the final colours. The split series get their
                // normal blues back, and the threshold series ends with the alpha-1 colour even
                // though the check above made it transparent.
                chartFAM.Series["seriesThreshold"].Color = Color.FromArgb(1, 1, 1, 1);
                if (chartFAM.Series["seriesPosAmplitude"] != null)
                    chartFAM.Series["seriesPosAmplitude"].Points.Clear();
                if (chartFAM.Series["seriesNegAmplitude"] != null)
                    chartFAM.Series["seriesNegAmplitude"].Points.Clear();
                if (chartFAM.Series["seriesFAMVersusVIC"] != null)
                    chartFAM.Series["seriesFAMVersusVIC"].Points.Clear();
                // Channel 1 and channel 2 amplitude collections, read by the same index in the
                // loop below.
                DataPointCollection seriesAmplitudeDataPoints_vic = chartVIC.Series["seriesAmplitude"].Points;
                DataPointCollection seriesAmplitudeDataPoints_fam = chartFAM.Series["seriesAmplitude"].Points;
                DataPointCollection positivePoints_vic = chartVIC.Series["seriesPosAmplitude"].Points;
                DataPointCollection negativePoints_vic = chartVIC.Series["seriesNegAmplitude"].Points;
                Series seriesFAMvsVIC = chartFAM.Series["seriesFAMVersusVIC"];

                int seriesPointsCount = chartFAM.Series["seriesAmplitude"].Points.Count;
                // Thins the scatter by integer division. For example, 25,000 points with a limit
                // of 5,000 give a step of 5 (indices 0, 5, 10 and on). Any count below the limit
                // divides to 0, which is raised to 1 so every point is used.
                int seriesPointStep = Math.Max(1, seriesPointsCount / MainForm.QSMainForm.RunChartsMaxPoints);
                double minAxisRange = 0;
                double maxAxisRange = 0;
                double incrementalAxisRange = 0;

                double XMin = 0;
                double XMax = 0;
                double YMin = 0;
                double YMax = 0;

                // Walks channel 1's indices with that step. Indices past the end of channel 2's
                // series are skipped, so the scatter never reads beyond the shorter series.
                for (i = 0; i < chartFAM.Series["seriesAmplitude"].Points.Count; i += seriesPointStep)
                {
                    if (i < chartVIC.Series["seriesAmplitude"].Points.Count)
                    {
                        // add a Series to grab signal trends for channel 2 (VIC)
                        seriesFAMvsVIC.Points.AddXY(seriesAmplitudeDataPoints_vic[i].YValues[0], seriesAmplitudeDataPoints_fam[i].YValues[0]);

                        XMin = Math.Min(XMin, seriesAmplitudeDataPoints_vic[i].YValues[0]);
                        XMax = Math.Max(XMax, seriesAmplitudeDataPoints_vic[i].YValues[0]);

                        YMin = Math.Min(YMin, seriesAmplitudeDataPoints_fam[i].YValues[0]);
                        YMax = Math.Max(YMax, seriesAmplitudeDataPoints_fam[i].YValues[0]);
                    }
                }

                // re-set Chart Title
                chartFAM.ChartAreas["Default"].AxisX.Title = "Channel 2 Amplitude";
                chartFAM.ChartAreas["Default"].AxisY.Title = "Channel 1 Amplitude";

                // do we really have to adapt it each time?
                MainForm.CalculateAxisInfo(YMin, YMax, ref minAxisRange, ref maxAxisRange, ref incrementalAxisRange, 10, false, false, 7);
                chartFAM.ChartAreas["Default"].AxisY.Minimum = minAxisRange;

                // in case this algorithm doesn't work well
                if ((YMax - YMin) < 10)
                {
                    if (YMax == maxAxisRange) YMax = 10;
                    else YMax = maxAxisRange;
                }
                if (YMax > 10)
                    while (YMax < maxAxisRange - incrementalAxisRange)
                        maxAxisRange -= incrementalAxisRange;
                chartFAM.ChartAreas["Default"].AxisY.Maximum = maxAxisRange;
                chartFAM.ChartAreas["Default"].AxisY.Interval = incrementalAxisRange;

                // adapt to data range
                MainForm.CalculateAxisInfo(XMin, XMax, ref minAxisRange, ref maxAxisRange, ref incrementalAxisRange, 10, false, false, 7);
                chartFAM.ChartAreas["Default"].AxisX.Minimum = minAxisRange;
                // in case this algorithm doesn't work well
                if ((XMax - XMin) < 10)
                {
                    if (XMax == maxAxisRange) XMax = 10;
                    else XMax = maxAxisRange;
                }
                if (XMax > 10)
                    while (XMax < maxAxisRange - incrementalAxisRange)
                        maxAxisRange -= incrementalAxisRange;
                chartFAM.ChartAreas["Default"].AxisX.Maximum = maxAxisRange;
                chartFAM.ChartAreas["Default"].AxisX.Interval = incrementalAxisRange;

                // Both axes carry amplitudes here, so tick labels are shown as whole numbers.
                chartFAM.ChartAreas["Default"].AxisY.LabelStyle.Format = "0";
                chartFAM.ChartAreas["Default"].AxisX.LabelStyle.Format = "0";

                // Only chartFAM's zoom is reset, and its zoom-out button is hidden directly rather
                // than through ShowHideZoomOutButtons.
                chartFAM.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                chartFAM.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
                buttonZoomOutFAM.Visible = false;

                SetAmplitudeChartScales();
                SetHistogramChartScale(chartFAMHistogram);
                SetHistogramChartScale(chartVICHistogram);

                UpdateFAMChartSettings();
                UpdateFAMFilterChartSettings();

                // draw threshold lines
                UpdateFAMThresholdLine();
                UpdateFAMHistogramThresholdLine();
                UpdateVICThresholdLine();
                UpdateVICHistogramThresholdLine();

                chartFAM.Update();

                // chartFAM is refreshed once before its cursor is hidden, then again with the
                // other three charts below.
                HideCursor(chartFAM);

                // make sure all (4) charts are visible
                chartFAM.Visible = true;
                chartFAMHistogram.Visible = true;
                chartVIC.Visible = true;
                chartVICHistogram.Visible = true;

                chartFAM.Update();
                chartFAMHistogram.Update();
                chartVIC.Update();
                chartVICHistogram.Update();

                panel1_1.Visible = true;
                panel1_2.Visible = false;
                panel2_1.Visible = false;
                panel2_2.Visible = false;
            }
            // Runs after every branch; for a chartType matching no branch, it is the only layout
            // change made.
            tableLayoutPanel1.Update();
        }

        /// <summary>
        /// SelectedIndex is cast straight to ChartType, so the combo-box items must be in the
        /// enum's value order. Selection changes are ignored while the combo box is hidden.
        /// </summary>
        private void comboBoxChartDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxChartDisplay.Visible)
            {
                showChartDisplay((MainForm.ChartType)(comboBoxChartDisplay.SelectedIndex));
            }
        }

        /// <summary>
        /// Both flags are cleared before ShowRunNormal, so it runs with ChartReadyForNewData and
        /// ShowRunningGraphsFullSize already false.
        /// </summary>
        private void buttonSwitchToSmallCharts_Click_1(object sender, EventArgs e)
        {
            MainForm.QSMainForm.ChartReadyForNewData = false;
            MainForm.QSMainForm.ShowRunningGraphsFullSize = false;
            MainForm.QSMainForm.ShowRunNormal();
        }

        /// <summary>
        /// The four borderless buttons repeat ShowChart's steps inline: store the type, update the
        /// selection, then redraw from the stored value.
        /// </summary>
        private void borderlessButtonFAMVIC_Click(object sender, EventArgs e)
        {
            MainForm.QSMainForm.QSRunChartType = MainForm.ChartType.FAM_VIC;
            UpdateChartSelection();
            showChartDisplay(MainForm.QSMainForm.QSRunChartType);
        }

        private void borderlessButtonFAM_Click(object sender, EventArgs e)
        {
            MainForm.QSMainForm.QSRunChartType = MainForm.ChartType.FAM;
            UpdateChartSelection();
            showChartDisplay(MainForm.QSMainForm.QSRunChartType);
        }

        private void borderlessButtonVIC_Click(object sender, EventArgs e)
        {
            MainForm.QSMainForm.QSRunChartType = MainForm.ChartType.VIC;
            UpdateChartSelection();
            showChartDisplay(MainForm.QSMainForm.QSRunChartType);
        }

        private void borderlessButtonFAMvsVIC_Click(object sender, EventArgs e)
        {
            MainForm.QSMainForm.QSRunChartType = MainForm.ChartType.FAM_VERSUS_VIC;
            UpdateChartSelection();
            showChartDisplay(MainForm.QSMainForm.QSRunChartType);
        }

        /// <summary>
        /// The wait cursor shows while the chart redraws. ZoomReset(0) clears every stored zoom
        /// step of this chart, and the button is hidden since no zoom is left to undo.
        /// </summary>
        private void buttonZoomOutFAM_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            chartFAM.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chartFAM.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            buttonZoomOutFAM.Visible = false;
        }

        /// <summary>
        /// Same reset as the chartFAM zoom-out button, applied to the channel 1 histogram.
        /// </summary>
        private void buttonZoomOutFAMHistogram_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            chartFAMHistogram.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chartFAMHistogram.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            buttonZoomOutFAMHistogram.Visible = false;
        }

        /// <summary>
        /// Same reset for the channel 2 amplitude chart.
        /// </summary>
        private void buttonZoomOutVIC_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            chartVIC.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chartVIC.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            buttonZoomOutVIC.Visible = false;
        }

        /// <summary>
        /// Same reset for the channel 2 histogram.
        /// </summary>
        private void buttonZoomOutVICHistogram_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            chartVICHistogram.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            chartVICHistogram.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            buttonZoomOutVICHistogram.Visible = false;
        }

        /// <summary>
        /// Scales title fonts by MainForm.scaleRatioY, and only after a resize has ended or while
        /// the main form is maximised. It also requires chartFAM, not the passed chart, to be
        /// visible. With scaleRatioY 1.5, the X axis title and first chart title get 18 points; the
        /// Y axis title gets 18 points on charts taller than 300 pixels and 15 points otherwise.
        /// </summary>
        private void AdjustChartTitles(Chart chart)
        {
            if (MainForm.QSResizeEnd || MainForm.QSMainForm.WindowState == FormWindowState.Maximized)
            {
                if (chartFAM.Visible)
                {
                    chart.ChartAreas["Default"].AxisX.TitleFont = new Font("Microsoft Sans Serif",
                                                        MainForm.scaleRatioY * 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    // Titles[0] requires the chart to have at least one title.
                    chart.Titles[0].Font = new Font("Microsoft Sans Serif",
                                                        MainForm.scaleRatioY * 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    if (chart.Size.Height > 300)
                        chart.ChartAreas["Default"].AxisY.TitleFont = new Font("Microsoft Sans Serif",
                                                        MainForm.scaleRatioY * 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    else
                        chart.ChartAreas["Default"].AxisY.TitleFont = new Font("Microsoft Sans Serif",
                                                        MainForm.scaleRatioY * 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        /// <summary>
        /// Delegates to QSAnalyzeCharts.AdjustChartTitles and is skipped in design mode, so the
        /// forms designer never runs it.
        /// </summary>
        private void chartFAM_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chartFAM);
            }
        }

        private void chartVIC_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chartVIC);
            }
        }

        /// <summary>
        /// The histograms trigger the same title rescale on StyleChanged rather than SizeChanged.
        /// </summary>
        private void chartFAMHistogram_StyleChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chartFAMHistogram);
            }
        }

        private void chartVICHistogram_StyleChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                QSAnalyzeCharts.AdjustChartTitles(chartVICHistogram);
            }
        }

        /// <summary>
        /// The type is stored first because showChartDisplay's branches read QSRunChartType to
        /// colour the threshold series, and the redraw itself uses the stored value.
        /// </summary>
        private void ShowChart(MainForm.ChartType chartType)
        {
            MainForm.QSMainForm.QSRunChartType = chartType;
            UpdateChartSelection();
            showChartDisplay(MainForm.QSMainForm.QSRunChartType);
        }

        /// <summary>
        /// While FAM_VERSUS_VIC is stored, checking this button leaves the scatter view in place;
        /// otherwise it switches to the both-channels view.
        /// </summary>
        private void radioButtonFAM_VIC_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFAM_VIC.Checked)
                // setting radiobutton to checked doesn't only get "invoked" when it's clicked, but also
                // gets called wehn it's toggled to checked if it already checked - don't want that to do
                // anything
                if (MainForm.QSMainForm.QSRunChartType != MainForm.ChartType.FAM_VERSUS_VIC)
                    ShowChart(MainForm.ChartType.FAM_VIC);
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so only the button being checked
        /// triggers a redraw.
        /// </summary>
        private void radioButtonFAM_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFAM.Checked)
                ShowChart(MainForm.ChartType.FAM);
        }

        private void radioButtonVIC_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonVIC.Checked)
                ShowChart(MainForm.ChartType.VIC);
        }

#endregion

        /// <summary>
        /// Both Zed buttons go through ShowChart, the same steps the borderless buttons spell out
        /// inline.
        /// </summary>
        private void borderlessButtonFAMvsVICZed_Click(object sender, EventArgs e)
        {
            ShowChart(MainForm.ChartType.FAM_VERSUS_VIC);
        }

        private void borderlessButtonFAMVICZed_Click(object sender, EventArgs e)
        {
            ShowChart(MainForm.ChartType.FAM_VIC);
        }
    }
}
