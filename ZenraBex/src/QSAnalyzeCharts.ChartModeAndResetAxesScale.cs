/*
 * Sets how the analysis charts react to the mouse and recomputes their axis ranges, working on the
 * chart area named "Default". SetChartMode stores the chosen mode in the shared chartSelectMode
 * field and sets zoom flags and cursor colours. In threshold mode it also sets up the partner of
 * an amplitude/histogram pair. DetermineSingleSelectWell maps an X position on an amplitude chart
 * to an index in the selected well list and keeps that index per channel in
 * singleSelectThresholdingWell. The scaling methods round bounds through
 * MainForm.CalculateAxisInfo, and a histogram copies its X axis from its amplitude chart's Y axis,
 * so the amplitude chart must be scaled first for the two to match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace ZenraBex
{
    /// <summary>
    /// There are three linked functions per each chart control: (1) the control that holds strip chart 
    /// and histogram chart, (2) FAM control and (3) VIC control.  They are all related and action taken
    /// in one control will have effect to the other controls.
    /// 
    /// Controls have two linked switches.  One defined by the MainForm for the button in ChartDisplay's
    /// tool bar.  The second one for the IsZoomable of the chart.  When Zoom (default) button is 
    /// turned on, the charts are zoomable.
    /// </summary>
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Hide the cursor lines from the chart.
        /// </summary>
        /// <param name="chartControl"></param>
        public static void HideCursor(QSChart chartControl)
        {
            // Only the colours change here; the enabled and auto-scroll settings of both cursors
            // stay as they were, so a user-enabled cursor still moves but is drawn invisibly.
            chartControl.ChartAreas["Default"].CursorX.LineColor = Color.Transparent;
            chartControl.ChartAreas["Default"].CursorY.LineColor = Color.Transparent;
            chartControl.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
            chartControl.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
        }

        /// <summary>
        /// Set the specified chart's mode.
        /// </summary>
        public void SetChartMode(QSChart chartControl, MainForm.ChartSelectMode newChartMode)
        {
            // Base function.  Just turn off all zoomable and turn on cursor selectable.

            if (newChartMode == MainForm.ChartSelectMode.ZOOM_IN || MainForm.ModifierKeys == Keys.Control)
            {
                // Holding Ctrl sends any request into this branch, whatever mode was asked for, so
                // this check has to come before the others. The built-in ScaleView zoom is turned
                // off on both axes and both cursors are hidden, so zoom mode is marked only by
                // chartSelectMode.
                chartSelectMode = MainForm.ChartSelectMode.ZOOM_IN;
                chartControl.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                chartControl.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                chartControl.ChartAreas["Default"].CursorX.LineColor = Color.Transparent;
                chartControl.ChartAreas["Default"].CursorY.LineColor = Color.Transparent;
                chartControl.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
                chartControl.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
                return;
            }

              //set thresholds
            if (newChartMode == MainForm.ChartSelectMode.SET_THRESHOLD)
            {
                // must be from the amplitude chart
                if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude ||
                    chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    // Amplitude chart: the threshold is a level on its Y axis, so only CursorY is
                    // drawn, as a red horizontal line. CursorX stays hidden but auto-scrolls.
                    chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
                    chartControl.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                    chartControl.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                    chartControl.ChartAreas["Default"].CursorX.AutoScroll = true;
                    chartControl.ChartAreas["Default"].CursorY.AutoScroll = false;
                    chartControl.ChartAreas["Default"].CursorX.LineColor = Color.Transparent;
                    chartControl.ChartAreas["Default"].CursorY.LineColor = Color.Red;
                    chartControl.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
                    chartControl.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;

                    // giving visualization threshold to histogram chart (vertical)
                    if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                    {
                        // FAM
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                        // The FAM histogram's X axis carries the same values as the amplitude
                        // chart's Y axis (ResetAxesScale copies them across). The matching marker
                        // there is therefore a red vertical CursorX line, and the roles of the two
                        // cursors are swapped.
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorY.AutoScroll = true;
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorX.AutoScroll = false;
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorY.LineColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorX.LineColor = Color.Red;
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
                    }
                    else if (chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                    {
                        // VIC
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                        // Same swapped cursor setup for the VIC histogram, the partner of the VIC
                        // amplitude chart.
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorY.AutoScroll = true;
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorX.AutoScroll = false;
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorY.LineColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorX.LineColor = Color.Red;
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
                    }
                }
                else if (chartControl == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram ||
                    chartControl == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    // Started from a histogram: its red marker is the vertical CursorX line, and
                    // the partner amplitude chart below gets the horizontal CursorY line. This is
                    // the reverse of the branch above.
                    chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
                    chartControl.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                    chartControl.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                    chartControl.ChartAreas["Default"].CursorY.AutoScroll = true;
                    chartControl.ChartAreas["Default"].CursorX.AutoScroll = false;
                    chartControl.ChartAreas["Default"].CursorY.LineColor = Color.Transparent;
                    chartControl.ChartAreas["Default"].CursorX.LineColor = Color.Red;
                    chartControl.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
                    chartControl.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;

                    // giving visualization threshold to ampl chart (horizontal)
                    if (chartControl == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
                    {
                        // FAM
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorX.AutoScroll = true;
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorY.AutoScroll = false;
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorX.LineColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorY.LineColor = Color.Red;
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
                    }
                    else if (chartControl == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                    {
                        // VIC
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorX.AutoScroll = true;
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorY.AutoScroll = false;
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorX.LineColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorY.LineColor = Color.Red;
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorX.SelectionColor = Color.Transparent;
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].CursorY.SelectionColor = Color.Transparent;
                    }
                }
                else if (chartControl == qsFAMvsVICChartCtrl1.chartFAMvsVIC)
                {
                    // FAM vs VIC chart: both axes carry a threshold, so both cursors are enabled
                    // for the user, with selection, and drawn red. Selection colours are not set
                    // in this branch, so earlier ones remain.
                    chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
                    chartControl.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                    chartControl.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                    chartControl.ChartAreas["Default"].CursorY.AutoScroll = false;
                    chartControl.ChartAreas["Default"].CursorX.AutoScroll = false;
                    chartControl.ChartAreas["Default"].CursorX.IsUserEnabled = true;
                    chartControl.ChartAreas["Default"].CursorX.IsUserSelectionEnabled = true;
                    chartControl.ChartAreas["Default"].CursorY.IsUserEnabled = true;
                    chartControl.ChartAreas["Default"].CursorY.IsUserSelectionEnabled = true;
                    chartControl.ChartAreas["Default"].CursorY.LineColor = Color.Red;
                    chartControl.ChartAreas["Default"].CursorX.LineColor = Color.Red;
                }
                // A threshold request for any chart that matches none of the three branches
                // returns here without changing chartSelectMode or the chart.
                return;
            }

            // Select
            if (newChartMode == MainForm.ChartSelectMode.SELECT)
            {
                // Select mode: both cursors are user-enabled with range selection, drawn as blue
                // lines over a cornflower-blue selection band. Auto-scroll is off on both.
                chartSelectMode = MainForm.ChartSelectMode.SELECT;
                chartControl.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
                chartControl.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;
                
                chartControl.ChartAreas["Default"].CursorY.AutoScroll = false;
                chartControl.ChartAreas["Default"].CursorX.AutoScroll = false;
                chartControl.ChartAreas["Default"].CursorX.IsUserEnabled = true;
                chartControl.ChartAreas["Default"].CursorX.IsUserSelectionEnabled = true;
                chartControl.ChartAreas["Default"].CursorY.IsUserEnabled = true;
                chartControl.ChartAreas["Default"].CursorY.IsUserSelectionEnabled = true;
                chartControl.ChartAreas["Default"].CursorX.LineColor = Color.Blue;
                chartControl.ChartAreas["Default"].CursorY.LineColor = Color.Blue;
                chartControl.ChartAreas["Default"].CursorX.SelectionColor = Color.CornflowerBlue;
                chartControl.ChartAreas["Default"].CursorY.SelectionColor = Color.CornflowerBlue;
                return;
            }

            // Neither zoom in nor crosshair.
            chartSelectMode = MainForm.ChartSelectMode.NONE;
            // Any other mode, NONE included, ends here: zoom is off, the mode is recorded as NONE
            // and HideCursor makes both cursors invisible.
            chartControl.ChartAreas["Default"].AxisX.ScaleView.Zoomable = false;
            chartControl.ChartAreas["Default"].AxisY.ScaleView.Zoomable = false;

            HideCursor(chartControl);
        }//end of SetChartMode()

        /// <summary>
        /// Determines the single threshold well, based on the selected
        /// well list index position
        /// </summary>
        /// <param name="xValue"></param>
        public void DetermineSingleSelectWell(QSChart chartAmplitude, int channel, double xValue)
        {
            //if only one well is checked, use the 1st well of the list
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
            {
                // Runs only when more than one well is selected; with one or none,
                // singleSelectThresholdingWell keeps its value. n_sw ends as the list index of the
                // well that was hit, and boolOK tells whether any well was hit.
                int n_sw = 0;
                bool boolOK = false;
                int wellNum = 0;            //well position 01 of plate1 - 1 based
                int batSize = 0;
                bool useSingleAcceptRecords = true;
                // Wells are laid end to end along the X axis in list order, so the running offset
                // currentTop must start at 0 and grow through every counted well.
                int currentTop = 0;     //scan all wells, has to start from 1st well

                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                            // Wells whose assay type for this channel is Type_NotUsed take no room
                            // on the axis, but their list index still counts, so n_sw is a
                            // position in the full list.
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[channel] != Well.Type_NotUsed)
                            {
                                // FixedLabel is converted into the index of the well's peak data.
                                // Wells with no peak data are skipped in the same way as unused
                                // ones.
                                wellNum = Well.ConvertToInt(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);
                                if (MainForm.QSMainForm.AnalyzedPeakDataSet[wellNum] != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[channel] != Well.Type_NotUsed)
                                {
                                    // useSingleAcceptRecords is fixed to true above, so each
                                    // well's band is as wide as its AcceptedEvents count rather
                                    // than its number of peak records.
                                    if (useSingleAcceptRecords)
                                        batSize = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AcceptedEvents;
                                    else
                                        batSize = MainForm.QSMainForm.AnalyzedPeakDataSet[wellNum].Length;

                                    // Each band is open at the bottom and closed at the top.
                                    // Example: wells at indexes 0 and 1 with 100 and 50 accepted
                                    // events cover (0,100] and (100,150]. For xValue 120 the first
                                    // test fails, currentTop becomes 100, and the second gives
                                    // n_sw = 1.
                                    if (xValue > currentTop && xValue <= currentTop + batSize)
                                    {
                                        n_sw = i;
                                        boolOK = true;
                                        break;
                                    }

                                    currentTop = currentTop + batSize;
                                }
                            }
                }
                // An X position outside every band, such as 0 or one past the last well, falls
                // back to index 0.
                if( !boolOK )
                    n_sw = 0;
                
                // When the hit well is already the stored one for this channel, nothing is
                // restyled.
                if (n_sw != singleSelectThresholdingWell[channel])
                {
                    //'n_sw: selected well for single select thresholding.
                    string seriesThreshold = "seriesThreshold" + n_sw.ToString();

                    //set the targeting well to be white
                    if (chartAmplitude.Series.IndexOf(seriesThreshold) > 0)
                    {
                        // The threshold series for the newly chosen well loses the label on its
                        // second point and gets a bold 9.75-point font scaled by
                        // MainForm.scaleRatioY and a border width of 2. The series needs at least
                        // two points, because Points[1] is read.
                        chartAmplitude.Series[seriesThreshold].Points[1].Label = "";
                        chartAmplitude.Series[seriesThreshold].Points[1].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        chartAmplitude.Series[seriesThreshold].BorderWidth = 2;
                    }

                    // The new index is stored so the next call compares against it.
                    singleSelectThresholdingWell[channel] = n_sw;
                }
            }
        }

        /// <summary>
        /// Resets the scale values.
        /// </summary>
        public void ResetAxesScale(QSChart chart, string seriesName, int increment = 1)
        {
            // An amplitude chart with autoYScale off keeps its user-set Y range. Its stored YAxis
            // Max, Min and Interval go to CheckManualAxesScale and RecalculateAxesScale instead of
            // the data-driven scaling below, and seriesName is not read on this path.
            if (chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude && !qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale)
            {
                CheckManualAxesScale(MainForm.ChartType.FAM, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude,
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max,
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, true, false, false, false, false);
                RecalculateAxesScale(MainForm.ChartType.FAM, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, true, false, false, false, false, false);
            }
            else if (chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude && !qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale)
            {
                // The same manual-range path, for the VIC amplitude chart.
                CheckManualAxesScale(MainForm.ChartType.VIC, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude,
               qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max,
               qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, true, false, false, false, false);
                RecalculateAxesScale(MainForm.ChartType.VIC, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, true, false, false, false, false, false);
            }
            else
            {
                // Data-driven scaling. The bounds start at 0 and can only widen, so the scanned
                // range always includes zero: points with X from 5 to 40 give chartXMin 0 and
                // chartXMax 40.
                double xMin = 0, xMax = 0, xInc = 0;
                double chartXMin = 0, chartXMax = 0, chartYMin = 0, chartYMax = 0;
                double lastXMin = 0, lastXMax = 0, lastYMin = 0, lastYMax = 0;
                // k is the prefix length. Every series whose name begins with seriesName is
                // scanned, so "Default" also matches a name such as "Default2".
                int j = 0, k = seriesName.Length;

                for (j = 0; j < chart.Series.Count; j++)
                {
                    var name = chart.Series[j].Name;
                    if (name.Length >= k && name.Substring(0, k) == seriesName)
                    {
                        for (int i = 0; i < chart.Series[name].Points.Count; i++)
                        {
                            // Only the first Y value of each point is read.
                            chartXMin = Math.Min(chartXMin, chart.Series[name].Points[i].XValue);
                            chartXMax = Math.Max(chartXMax, chart.Series[name].Points[i].XValue);
                            chartYMin = Math.Min(chartYMin, chart.Series[name].Points[i].YValues[0]);
                            chartYMax = Math.Max(chartYMax, chart.Series[name].Points[i].YValues[0]);
                        }
                    }
                }

                // The data bounds are copied here, before chartXMax and chartYMax are adjusted
                // below.
                lastXMax = chartXMax;
                lastXMin = chartXMin;
                lastYMax = chartYMax;
                lastYMin = chartYMin;
                // CalculateAxisInfo rounds the X data range into xMin, xMax and the interval xInc.
                // The minimum is written at once; the maximum is written only after the
                // adjustments that follow.
                MainForm.CalculateAxisInfo(chartXMin, chartXMax, ref xMin, ref xMax, ref xInc, 10, false, false);
                chart.ChartAreas["Default"].AxisX.Minimum = xMin;
                // For a span under 10 the data maximum is replaced: by 10 when it already equals
                // the rounded maximum, otherwise by the rounded maximum. The result also feeds the
                // amplitude X maximum set further down.
                if ((chartXMax - chartXMin) < 10)
                {
                    if (chartXMax == xMax)
                        chartXMax = 10;
                    else
                        chartXMax = xMax;
                }
                // For larger values, xMax is lowered one interval at a time until at most one
                // interval lies above the data. Example: chartXMax 37, xMax 60, xInc 10 goes 60 to
                // 50 to 40, then stops because 37 is not below 30.
                if (chartXMax> 10)
                {
                    while (chartXMax < xMax - xInc)
                        xMax -= xInc;
                    // Amplitude charts instead end one unit past their last X value.
                    if (chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude || chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)                      
                        xMax = chartXMax + 1;
                }
                chart.ChartAreas["Default"].AxisX.Maximum = xMax;
                chart.ChartAreas["Default"].AxisX.Interval = xInc;

                // A histogram's X axis shows amplitude values, so it takes the current Y minimum,
                // maximum and interval of its amplitude chart, overwriting what was computed
                // above. The amplitude chart should therefore be scaled before this one.
                if (chart == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    chart.ChartAreas["Default"].AxisX.Minimum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                    chart.ChartAreas["Default"].AxisX.Maximum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                    chart.ChartAreas["Default"].AxisX.Interval = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Interval;
                }
                else if (chart == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    chart.ChartAreas["Default"].AxisX.Minimum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                    chart.ChartAreas["Default"].AxisX.Maximum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                    chart.ChartAreas["Default"].AxisX.Interval = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Interval;
                }

                // The Y range goes through CalculateAxisInfo again, reusing xMin, xMax and xInc as
                // outputs. Histograms pass true as the seventh argument and other charts pass
                // false.
                if (chart == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram || chart == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                    MainForm.CalculateAxisInfo(chartYMin, chartYMax, ref xMin, ref xMax, ref xInc, 10, true, false);
                else
                    MainForm.CalculateAxisInfo(chartYMin, chartYMax, ref xMin, ref xMax, ref xInc, 10, false, false);
                chart.ChartAreas["Default"].AxisY.Minimum = xMin;
                // The Y maximum gets the same small-span replacement and one-interval trim as X.
                if ((chartYMax - chartYMin) < 10)
                {
                    if (chartYMax == xMax)
                        chartYMax = 10;
                    else
                        chartYMax = xMax;
                }
                if (chartYMax > 10)
                {
                    while (chartYMax < xMax - xInc)
                        xMax -= xInc;
                }
                chart.ChartAreas["Default"].AxisY.Maximum = xMax;
                chart.ChartAreas["Default"].AxisY.Interval = xInc;

                // This sets an amplitude chart's X maximum to one past chartXMax whatever the
                // span, including the 10 or rounded maximum chosen for short spans. For example,
                // data up to 6 with a rounded maximum of 10 ends at 11.
                if (chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude || chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)                      
                    chart.ChartAreas["Default"].AxisX.Maximum = chartXMax + 1;

                // A histogram's Y maximum is never set below chartYMax.
                if (chart == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram || chart == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
                    chart.ChartAreas["Default"].AxisY.Maximum = Math.Max(chart.ChartAreas["Default"].AxisY.Maximum, chartYMax);

                // On a linear Y axis, ShowNegativeScale decides the floor: when off, the minimum
                // is clipped at 0; when on, the minimum is only pulled down far enough for 0 to be
                // in view.
                if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (!ShowNegativeScale)
                    { if (chart.ChartAreas["Default"].AxisY.Minimum < 0)
                        chart.ChartAreas["Default"].AxisY.Minimum = 0;
                    }
                    else
                        chart.ChartAreas["Default"].AxisY.Minimum = Math.Min(chart.ChartAreas["Default"].AxisY.Minimum, 0);
                }
                else
                {
                    if (chart.Series[seriesName].Points.Count > 0)
                    {
                        if (lastYMin >= 1 && lastYMax >= 1)
                        { 
                        chart.ChartAreas["Default"].RecalculateAxesScale();
                        } 
                    }
                    // A logarithmic axis cannot show zero or negative values, so its minimum is
                    // kept at 1 or above.
                    if (chart.ChartAreas["Default"].AxisY.Minimum<1 )
                        chart.ChartAreas["Default"].AxisY.Minimum = 1;
                }

                // The X axis gets the same linear and logarithmic floors as Y.
                if (!chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    if (!ShowNegativeScale)
                    { if (chart.ChartAreas["Default"].AxisX.Minimum < 0)
                        chart.ChartAreas["Default"].AxisX.Minimum = 0;
                    }
                    else
                        chart.ChartAreas["Default"].AxisX.Minimum = Math.Min(chart.ChartAreas["Default"].AxisX.Minimum, 0);
                }
                else
                {
                    if (chart.Series[seriesName].Points.Count > 0)
                    {
                        if (lastXMin >= 1 && lastXMax >= 1)
                        {
                            chart.ChartAreas["Default"].RecalculateAxesScale();
                        }
                    }
                    if (chart.ChartAreas["Default"].AxisX.Minimum<1)
                        chart.ChartAreas["Default"].AxisX.Minimum = 1;
                }

            }
        }
        /// <summary>
        /// Set the X and Y minimum and maximum values of the specified chart.
        /// </summary>
        public void SetXYMinAndMaxValues(QSChart chart)
        {
            double xMin = 0, xMax = 0, xInc = 0;

            // A NaN bound means the axis is on automatic. RecalculateAxesScale makes the chart
            // work out real bounds, so the reads below get numbers.
            if ( double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum) || 
                double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum) ||
                double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum) || 
                double.IsNaN(chart.ChartAreas["Default"].AxisY.Maximum) )
            {
                chart.ChartAreas["Default"].RecalculateAxesScale();
            }


            // Unlike ResetAxesScale, this rounds the chart's current axis bounds rather than the
            // series data, and it leaves the axis intervals as they are.
            double chartXMin = chart.ChartAreas["Default"].AxisX.Minimum, chartXMax = chart.ChartAreas["Default"].AxisX.Maximum;
            double chartYMin = chart.ChartAreas["Default"].AxisY.Minimum, chartYMax = chart.ChartAreas["Default"].AxisY.Maximum;

          
            // Only six arguments are passed here, so the remaining parameters of CalculateAxisInfo
            // keep their defaults.
            MainForm.CalculateAxisInfo(chartXMin, chartXMax, ref xMin, ref xMax, ref xInc, 10);
            chart.ChartAreas["Default"].AxisX.Minimum = xMin;
            // The same small-span replacement and one-interval trim as in ResetAxesScale, without
            // the extra unit for amplitude charts.
            if ((chartXMax - chartXMin) < 10)
            {
                if (chartXMax == xMax)
                    chartXMax = 10;
                else
                    chartXMax = xMax;
            }
            if (chartXMax > 10)
            {
                while (chartXMax < xMax - xInc)
                    xMax -= xInc;
            }
            chart.ChartAreas["Default"].AxisX.Maximum = xMax;
            
            // The outputs are cleared before they are reused for the Y axis.
            xMin = 0; xMax = 0; xInc = 0;
            MainForm.CalculateAxisInfo(chartYMin, chartYMax, ref xMin, ref xMax, ref xInc, 10);
            chart.ChartAreas["Default"].AxisY.Minimum = xMin;
            if ((chartYMax - chartYMin) < 10)
            {
                if (chartYMax == xMax)
                    chartYMax = 10;
                else
                    chartYMax = xMax;
            }
            if (chartYMax > 10)
            {
                while (chartYMax < xMax - xInc)
                    xMax -= xInc;
            }
            chart.ChartAreas["Default"].AxisY.Maximum = xMax;
        }
        /// <summary>
        /// Chooses a Y scaling for a histogram chart by axis type, then lines its X axis up with
        /// its amplitude chart's Y axis. A logarithmic Y axis goes back to automatic bounds. A
        /// linear one gets automatic intervals and a data-driven range from ResetAxesScale.
        /// </summary>
        public void SetHistogramChartScale(QSChart chart)
        {
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                try
                {
                // NaN bounds put the axis on automatic. On a logarithmic axis an interval of 1
                // means one power of the log base, so the grid lines and ticks fall on each power.
                chart.ChartAreas["Default"].AxisY.Maximum = double.NaN;
                chart.ChartAreas["Default"].AxisY.Minimum = double.NaN;
                chart.ChartAreas["Default"].AxisY.Interval = 1;
                chart.ChartAreas["Default"].AxisY.MajorGrid.Interval = 1;
                chart.ChartAreas["Default"].AxisY.MajorTickMark.Interval = 1;
                // If recalculating throws, the catch keeps whatever bounds the axes hold, rounds
                // each of them to three significant figures and applies the minimum floor.
                chart.ChartAreas["Default"].RecalculateAxesScale();
                }

                catch
                {
                    chart.ChartAreas["Default"].AxisX.Minimum = MathHelper.RoundToSignificantFigures(
                        chart.ChartAreas["Default"].AxisX.Minimum, 3);
                    chart.ChartAreas["Default"].AxisX.Maximum = MathHelper.RoundToSignificantFigures(
                        chart.ChartAreas["Default"].AxisX.Maximum, 3);
                    chart.ChartAreas["Default"].AxisY.Minimum = MathHelper.RoundToSignificantFigures(
                        chart.ChartAreas["Default"].AxisY.Minimum, 3);
                    chart.ChartAreas["Default"].AxisY.Maximum = MathHelper.RoundToSignificantFigures(
                        chart.ChartAreas["Default"].AxisY.Maximum, 3);

                    if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        if (!ShowNegativeScale)
                        {
                            if (chart.ChartAreas["Default"].AxisY.Minimum < 0)
                                chart.ChartAreas["Default"].AxisY.Minimum = 0;
                        }
                        else
                            chart.ChartAreas["Default"].AxisY.Minimum = Math.Min(chart.ChartAreas["Default"].AxisY.Minimum, 0);
                    }
                    else
                        if (chart.ChartAreas["Default"].AxisY.Minimum < 1)
                            chart.ChartAreas["Default"].AxisY.Minimum = 1;
                }
                    // This floor runs whether or not recalculation threw; on a logarithmic axis it
                    // keeps the minimum at 1 or above.
                    if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        if (!ShowNegativeScale)
                        {
                            if (chart.ChartAreas["Default"].AxisY.Minimum < 0)
                                chart.ChartAreas["Default"].AxisY.Minimum = 0;
                        }
                        else
                            chart.ChartAreas["Default"].AxisY.Minimum = Math.Min(chart.ChartAreas["Default"].AxisY.Minimum, 0);
                    }
                    else
                        if (chart.ChartAreas["Default"].AxisY.Minimum < 1)
                            chart.ChartAreas["Default"].AxisY.Minimum = 1;
            }
            else
            {
                // An interval of 0 lets the chart pick intervals itself. ResetAxesScale then scans
                // the series whose names begin with "Default" and sets both ranges.
                chart.ChartAreas["Default"].AxisY.Interval = 0;
                chart.ChartAreas["Default"].AxisY.MajorGrid.Interval = 0;
                chart.ChartAreas["Default"].AxisY.MajorTickMark.Interval = 0;
                ResetAxesScale(chart, "Default", 1);               
            }

            // Whichever branch ran, a FAM or VIC histogram ends by taking its X bounds and
            // interval from its amplitude chart's Y axis; any other chart is left as it is here.
            if (chart == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                chart.ChartAreas["Default"].AxisX.Minimum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                chart.ChartAreas["Default"].AxisX.Maximum = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                chart.ChartAreas["Default"].AxisX.Interval = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Interval;
            }
            else if (chart == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                chart.ChartAreas["Default"].AxisX.Minimum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Minimum;
                chart.ChartAreas["Default"].AxisX.Maximum = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Maximum;
                chart.ChartAreas["Default"].AxisX.Interval = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.Interval;
            }
        }
        /// <summary>
        /// Keeps a histogram's X axis in the same label format and linear or logarithmic mode as
        /// its amplitude chart's Y axis. The threshold strip series is shown only while that axis
        /// is linear. The toggle is skipped when no series of that name exists, but the axis
        /// settings are copied in every case.
        /// </summary>
        public void SetHistogramChartScaleBasedOnAmplitudeChartScale(QSChart histogramChart, QSChart amplitudeChart)
        {
            string seriesThresholdStrip = "seriesThresholdStrip0";
            if (amplitudeChart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                //histogram threshold series plotting doesn't support log mode
                if (histogramChart.Series.IndexOf(seriesThresholdStrip) >= 0)
                    histogramChart.Series[seriesThresholdStrip].Enabled = false;
            }
            else
            {
                if (histogramChart.Series.IndexOf(seriesThresholdStrip) >= 0)
                    histogramChart.Series[seriesThresholdStrip].Enabled = true;
            }

            // Copying the format and the IsLogarithmic flag makes both charts label the shared
            // amplitude values the same way.
            histogramChart.ChartAreas["Default"].AxisX.LabelStyle.Format = amplitudeChart.ChartAreas["Default"].AxisY.LabelStyle.Format;
            histogramChart.ChartAreas["Default"].AxisX.IsLogarithmic = amplitudeChart.ChartAreas["Default"].AxisY.IsLogarithmic;
        }
        /// <summary>
        /// Rounds an X range given by the caller into axis minimum, maximum and interval, using the
        /// same rules as the X part of ResetAxesScale but without the amplitude-chart adjustments.
        /// </summary>
        public void SetXMinMaxIncForChart(QSChart chart, double xMin, double xMax)
        {
            // The given bounds are copied before xMin and xMax are reused as outputs of
            // CalculateAxisInfo. The axis minimum, maximum and interval are written.
            double chartXMin = xMin, chartXMax = xMax;
            double xInc = 0;
            xMin = 0; xMax = 0;

            MainForm.CalculateAxisInfo(chartXMin, chartXMax, ref xMin, ref xMax, ref xInc, 10, false, false);
            chart.ChartAreas["Default"].AxisX.Minimum = xMin;
            
            // Example: bounds 0 and 7 span 7, which is under 10, so chartXMax is replaced by the
            // rounded maximum, or by 10 if the rounded maximum equals 7.
            if ((chartXMax - chartXMin) < 10)
            {
                if (chartXMax == xMax)
                    chartXMax = 10;
                else
                    chartXMax = xMax;
            }
            // When entered, the loop only lowers xMax, and it stops once xMax is at most one
            // interval above chartXMax.
            if (chartXMax > 10)
            {
                while (chartXMax < xMax - xInc)
                    xMax -= xInc;
            }
            chart.ChartAreas["Default"].AxisX.Maximum = xMax;
            chart.ChartAreas["Default"].AxisX.Interval = xInc;
        }
    }//end of class QSAnalyzeCharts
}//end of namespace
