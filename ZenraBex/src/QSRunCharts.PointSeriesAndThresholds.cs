/*
 * Fills, trims and rescales the FAM and VIC amplitude scatter charts and their histograms, and
 * turns mouse releases on those charts into new threshold values. The add methods do one of three
 * things. They wipe every series when the count is zero or the main form's reset flag is set,
 * clear the series when the chart holds more points than the data, or plot raw samples, peak
 * events or random values. They then size the X axis, redraw the horizontal threshold line on the
 * scatter chart and the vertical one on the histogram, and refresh filter settings. FAMThreshold
 * and VICThreshold are shared by the threshold lines, text boxes and mouse-up handlers. The
 * interval combos write the main form's shared IntervalNumber.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace ZenraBex
{
    public partial class QSRunCharts : Form
    {
        #region PointSeries Charts : These functions Add and Remove points to/from the charts

        //
        // FAM CHARTS
        //
        private void AddPointsFAMScatterPlot(int pointCount, ushort[] Data, QLShared.ManagedQLEvent[] PeakData, UInt32[] EventGatingFlags, Well w = null)
        {
            // Either a zero count or the main form's reset flag wipes every FAM scatter and
            // histogram series first. With a zero count the method stops after the wipe. With the
            // reset flag it falls through and replots from an empty series, so existingPoints
            // below reads 0.
            if (pointCount == 0 || MainForm.QSMainForm.ResetRunCharts)
            {

                this.chartFAM.Series["seriesAmplitude"].Points.Clear();
                this.chartFAM.Series["seriesPosAmplitude"].Points.Clear();
                this.chartFAM.Series["seriesNegAmplitude"].Points.Clear();
                this.chartFAM.Series["seriesThreshold"].Points.Clear();
                this.chartFAMHistogram.Series["RawData"].Points.Clear();
                this.chartFAMHistogram.Series["Default"].Points.Clear();
                this.chartFAMHistogram.Series["seriesThreshold"].Points.Clear();

                // NaN puts the Y limits back on automatic scaling.
                chartFAM.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
                chartFAM.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                // A logarithmic axis cannot start at 0, so the histogram floor is 1 there and 0 on
                // a linear axis. Unlike the VIC reset, this sets the floor outright rather than
                // only raising it.
                if (!this.chartFAMHistogram.ChartAreas["Default"].AxisY.IsLogarithmic)
                    this.chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum = (double)0;
                else
                    this.chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum = (double)1;

                this.chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                chartFAM.ChartAreas["Default"].RecalculateAxesScale();
                chartFAMHistogram.ChartAreas["Default"].RecalculateAxesScale();
                // With the reset flag clear this point is reached only when pointCount is 0, so
                // there is nothing to plot.
                if (!MainForm.QSMainForm.ResetRunCharts)
                    return;
            }

            // The count already in the scatter series, compared with pointCount, chooses between
            // clearing, doing nothing and plotting.
            int existingPoints = this.chartFAM.Series["seriesAmplitude"].Points.Count;
            if (existingPoints > pointCount)
            {
                // Charts has more points than the data currently available
                // This may happen after the normal erase points operation
                // The charts needs to be erased and updated, otherwise at some
                // point they will become desynchronized from the internal data buffers.
                this.chartFAM.Series["seriesAmplitude"].Points.Clear();
                this.chartFAMHistogram.Series["RawData"].Points.Clear();
                // Only the amplitude and RawData series are cleared here; the threshold series and
                // axes keep their state until a later call replots.
                return;
            }
            // Equal counts mean nothing new to draw, so the axes, threshold lines and text boxes
            // are left as they are.
            if (existingPoints == pointCount)
                return;

            // default amplitude
            double amplitude = 500;
            // min and max start at 0, and every X plotted below is 0 or more, so min stays 0 and
            // the X axis always starts at 0.
            double min = 0;
            double max = 0;

            // The last plotted Y seeds amplitude; each branch below assigns it again before adding
            // a point.
            if (chartFAM.Series["seriesAmplitude"].Points.Count > 0)
                amplitude = this.chartFAM.Series["seriesAmplitude"].Points[this.chartFAM.Series["seriesAmplitude"].Points.Count - 1].YValues[0];

            double event_id = 0;
            if (Data == null)
            {
                if (PeakData != null)
                {

                    int increment = 1;
                    // The step between examined event indices comes from the main form. With a
                    // step of 2 only events 0, 2, 4 and so on are looked at.
                    increment = MainForm.QSMainForm.RunChartsIncrement;

                    // Labels may be enlarged, shrunk or turned in 90-degree steps to fit the index
                    // range.
                    chartFAM.ChartAreas["Default"].AxisX.LabelAutoFitStyle =  LabelAutoFitStyles.IncreaseFont |
                                                                           LabelAutoFitStyles.DecreaseFont |
                                                                           LabelAutoFitStyles.LabelsAngleStep90;

                    int curr = 0;
                    int prev = 0;
                    if (existingPoints > 0)
                    {
                        // Plotted points do not map to event indices once events are gated or
                        // skipped, so the series is rebuilt from the first event.
                        curr = existingPoints - 1;
                        this.chartFAM.Series["seriesAmplitude"].Points.Clear();
                    }

                    int point_count = 0;
                    // Events are walked from index 0 on every call. A gated or skipped event adds
                    // the step to point_count, so later events close up the gap on X. Example with
                    // step 1 and flags 0, 1, 0: event 0 goes to X 0, event 1 is skipped, and event
                    // 2 goes to X 1.
                    for (int i = prev; i < pointCount; i = i + increment)
                    {
                        // Only events whose gating flag is zero are plotted. PeakData and
                        // EventGatingFlags must both cover every index below pointCount that the
                        // step reaches.
                        if (EventGatingFlags == null || EventGatingFlags[i] != 0)
                        {
                            point_count = point_count + increment;
                            continue;
                        }
                        event_id = (double)i - point_count;
                        min = Math.Min(min, event_id);
                        max = Math.Max(max, event_id);
                        // This chart plots Amplitude0; the VIC version reads Amplitude1.
                        amplitude = PeakData[i].Amplitude0;
                        this.chartFAM.Series["seriesAmplitude"].Points.AddXY(event_id, amplitude);
                    }

                }

            }
            else
            {

                // The fixed step of 2 keeps only even indices i.
                int increment = 2;
                increment = 2;  // only get the first well data

                chartFAM.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont |
                                                                           LabelAutoFitStyles.DecreaseFont |
                                                                           LabelAutoFitStyles.LabelsAngleStep90;

                // Even i maps to X i / 2 + 1 and to sample Data[i / 2]. Example: pointCount 6 from
                // an empty series, so i 0, 2 and 4 give X 1, 2 and 3 from Data[0], Data[1] and
                // Data[2].
                for (int i = existingPoints; i < pointCount; i++)
                {
                    if (i % increment == 0)
                    {
                        event_id = i / 2 + 1;
                        min = Math.Min(min, event_id);
                        max = Math.Max(max, event_id);
                        amplitude = Data[i / 2];
                        this.chartFAM.Series["seriesAmplitude"].Points.AddXY(event_id, amplitude);
                    }
                }

            }

            // Figure out the axis interval for this data set
            double newInterval = 0;
            double newMin = 0;
            double newMax = 0;

            // CalculateAxisInfo fills newMin, newMax and newInterval from the plotted range with
            // 10 and 7 as tuning arguments. The range logic below reads newMax and newInterval,
            // while AxisX.Minimum comes straight from min.
            MainForm.CalculateAxisInfo(min, max, ref newMin, ref newMax, ref newInterval, 10, false, false, 7);

            this.chartFAM.ChartAreas["Default"].AxisX.Minimum = min;

            // For a span under 10, the axis maximum comes out as newMax, raised by 1 only when
            // newMax itself exceeds 10. Example: max 6 with newMax 8 gives an axis maximum of 8,
            // and max 7 with newMax 12 gives 13.
            if (max - min < 10)
            {
                if (max == newMax)
                {
                    max = 10;
                }
                else
                {
                    max = newMax;
                }
            }
            
            // Once max is above 10, the axis maximum ends as max + 1. For example, 250 as the
            // largest X gives an axis maximum of 251.
            if (max > 10)
            {
                while (max < (newMax - newInterval))
                {
                    newMax = newMax - newInterval;
                }
                newMax = max + 1;
            }
            
            this.chartFAM.ChartAreas["Default"].AxisX.Maximum = newMax;


            // The threshold is a two-point horizontal line from X 1 to the new axis maximum, so it
            // is rebuilt after every axis change.
            this.chartFAM.Series["seriesThreshold"].Points.Clear();
            this.chartFAM.Series["seriesThreshold"].Points.AddXY(1, FAMThreshold);
            this.chartFAM.Series["seriesThreshold"].Points.AddXY(this.chartFAM.ChartAreas["Default"].AxisX.Maximum, FAMThreshold);

            // Just in case
            chartFAM.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
            chartFAM.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

            // These refreshes run before the histogram threshold line is drawn, and that line
            // reads the histogram's Y limits at the moment it is drawn.
            UpdateFAMFilterChartSettings();
            UpdateFAMHistogramFilterChartSettings();

            this.chartFAMHistogram.Series["seriesThreshold"].Points.Clear();
            // The histogram threshold is a vertical line at X = FAMThreshold whose ends sit 0.0001
            // inside the current Y minimum and maximum.
            this.chartFAMHistogram.Series["seriesThreshold"].Points.AddXY(FAMThreshold, this.chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum+0.0001);
            this.chartFAMHistogram.Series["seriesThreshold"].Points.AddXY(FAMThreshold, this.chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum-0.0001);

            // The text box and the label both show the threshold rounded to a whole number by the
            // "0" format.
            this.textBoxFAMThreshold.Text = labelFAMThreshold2.Text = this.FAMThreshold.ToString("0");
        }

        /// <summary>
        /// VIC form of the FAM add, with the same reset, resync, plotting and axis rules. It plots
        /// Amplitude1, raises the histogram floor only when it is below 0 or 1, and uses and
        /// displays VICThreshold.
        /// </summary>
        private void AddPointsVICScatterPlot(int pointCount, ushort[] Data, QLShared.ManagedQLEvent[] PeakData, UInt32[] EventGatingFlags, Well w = null)
        {
            if (pointCount == 0 || MainForm.QSMainForm.ResetRunCharts)
            {
                chartVIC.Series["seriesAmplitude"].Points.Clear();
                chartVIC.Series["seriesPosAmplitude"].Points.Clear();
                chartVIC.Series["seriesNegAmplitude"].Points.Clear();
                chartVIC.Series["seriesThreshold"].Points.Clear();
                chartVICHistogram.Series["RawData"].Points.Clear();
                chartVICHistogram.Series["Default"].Points.Clear();
                chartVICHistogram.Series["seriesThreshold"].Points.Clear();

                chartVIC.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
                chartVIC.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                // On reset the histogram Y floor is only lifted, to 0 on a linear axis or 1 on a
                // logarithmic one, so a higher floor that is already set is kept.
                if (!this.chartVICHistogram.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (chartVICHistogram.ChartAreas["Default"].AxisY.Minimum < 0)
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = (double)0;
                }
                else
                {
                    if (chartVICHistogram.ChartAreas["Default"].AxisY.Minimum < 1)
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = (double)1;
                }
                chartVICHistogram.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                chartVIC.ChartAreas["Default"].RecalculateAxesScale();
                chartVICHistogram.ChartAreas["Default"].RecalculateAxesScale();
                // With the reset flag clear this point is reached only for a zero count.
                if (!MainForm.QSMainForm.ResetRunCharts)
                    return;
            }

            int existingPoints = chartVIC.Series["seriesAmplitude"].Points.Count;
            if (existingPoints > pointCount)
            {
                // Charts has more points than the data currently available
                // This may happen after the normal erase points operation
                // The charts needs to be erased.
                // Otherwise at some point they will become desynchronized from the
                // internal data buffers.
                chartVIC.Series["seriesAmplitude"].Points.Clear();
                chartVICHistogram.Series["RawData"].Points.Clear();
                return;
            }
            // Equal counts leave the chart, axes and threshold lines untouched.
            if (existingPoints == pointCount)
                return;

            // default amplitude
            double amplitude = 500;
            double min = 0;
            double max = 0;
            if (chartVIC.Series["seriesAmplitude"].Points.Count > 0)
                amplitude = this.chartVIC.Series["seriesAmplitude"].Points[this.chartVIC.Series["seriesAmplitude"].Points.Count - 1].YValues[0];
            double event_id = 0;
            if (Data == null)
            {
                if (PeakData != null)
                {

                    int increment = 1;
                    // The step between examined events is the same main-form value the FAM plot
                    // uses.
                    increment = MainForm.QSMainForm.RunChartsIncrement;

                    chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont |
                                                                            LabelAutoFitStyles.DecreaseFont |
                                                                            LabelAutoFitStyles.LabelsAngleStep90;

                    int curr = 0;
                    int prev = 0;
                    // Existing points are cleared because the loop below always replots from event
                    // 0.
                    if (existingPoints > 0)
                    {
                        curr = existingPoints - 1;
                        this.chartVIC.Series["seriesAmplitude"].Points.Clear();
                    }

                    int point_count = 0;
                    // With step 2 and every flag zero, events 0, 2 and 4 land at X 0, 2 and 4.
                    // Each gated event shifts later X values down by 2.
                    for (int i = prev; i < pointCount; i = i + increment)
                    {
                        if (EventGatingFlags == null || EventGatingFlags[i] != 0)
                        {
                            point_count = point_count + increment;
                            continue;
                        }
                        event_id = (double)i - point_count;
                        min = Math.Min(min, event_id);
                        max = Math.Max(max, event_id);
                        // The VIC channel takes the second amplitude of each peak event.
                        amplitude = PeakData[i].Amplitude1;
                        this.chartVIC.Series["seriesAmplitude"].Points.AddXY(event_id, amplitude);
                    }

                }

            }
            else
            {
                int increment = 1;
                // Same fixed step of 2 as the FAM plot, so odd indices are skipped.
                increment = 2;

                chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont |
                                                                        LabelAutoFitStyles.DecreaseFont |
                                                                        LabelAutoFitStyles.LabelsAngleStep90;

                for (int i = existingPoints; i < pointCount; i++)
                {
                    // Every second index is taken, as in the FAM plot.
                    if (i % increment == 0)
                    {
                        // X is i / 2 + 1 and the sample is Data[i / 2], as in the FAM plot. Data
                        // needs at least (pointCount + 1) / 2 entries.
                        event_id = i / 2 + 1;
                        min = Math.Min(min, event_id);
                        max = Math.Max(max, event_id);
                        amplitude = Data[i / 2];
                        this.chartVIC.Series["seriesAmplitude"].Points.AddXY(event_id, amplitude);
                    }
                }

            }

            // Figure out the axis interval for this data set
            double newInterval = 0;
            double newMin = 0;
            double newMax = 0;

            // Same axis sizing as the FAM plot; min stays 0 here too.
            MainForm.CalculateAxisInfo(min, max, ref newMin, ref newMax, ref newInterval, 10, false, false, 7);

            this.chartVIC.ChartAreas["Default"].AxisX.Minimum = min;

            if (max - min < 10)
            {
                if (max == newMax)
                {
                    max = 10;
                }
                else
                {
                    max = newMax;
                }
            }

            if (max > 10)
            {
                while (max < (newMax - newInterval))
                {
                    newMax = newMax - newInterval;
                }
                newMax = max + 1;
            }

            this.chartVIC.ChartAreas["Default"].AxisX.Maximum = newMax;


            // The horizontal VIC threshold line runs from X 1 to the axis maximum just set.
            this.chartVIC.Series["seriesThreshold"].Points.Clear();
            this.chartVIC.Series["seriesThreshold"].Points.AddXY(1, VICThreshold);
            this.chartVIC.Series["seriesThreshold"].Points.AddXY(this.chartVIC.ChartAreas["Default"].AxisX.Maximum, VICThreshold);

            // Just in case
            chartVIC.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
            chartVIC.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

            // The filter settings are refreshed before the histogram threshold line, which reads
            // the histogram Y limits when it is drawn.
            UpdateVICFilterChartSettings();
            UpdateVICHistogramFilterChartSettings();

            this.chartVICHistogram.Series["seriesThreshold"].Points.Clear();
            this.chartVICHistogram.Series["seriesThreshold"].Points.AddXY(VICThreshold, this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum+0.0001);
            this.chartVICHistogram.Series["seriesThreshold"].Points.AddXY(VICThreshold, this.chartVICHistogram.ChartAreas["Default"].AxisY.Maximum-0.0001);
            // VICThreshold is shown rounded to a whole number in both controls.
            this.textBoxVICThreshold.Text = labelVICThreshold2.Text = this.VICThreshold.ToString("0");
        }

        /// <summary>
        /// Two-argument VIC overload that the Add Points button calls with null data. It either
        /// fills random amplitudes or plots raw samples two per X value. Unlike the five-argument
        /// overload, it refreshes only the scatter filter settings and leaves the histogram
        /// threshold line and text boxes alone.
        /// </summary>
        private void AddPointsVICScatterPlot(int pointCount, ushort[] Data)
        {
            if (pointCount == 0 || MainForm.QSMainForm.ResetRunCharts)
            {
                chartVIC.Series["seriesAmplitude"].Points.Clear();
                chartVIC.Series["seriesPosAmplitude"].Points.Clear();
                chartVIC.Series["seriesNegAmplitude"].Points.Clear();
                chartVIC.Series["seriesThreshold"].Points.Clear();
                chartVICHistogram.Series["RawData"].Points.Clear();
                chartVICHistogram.Series["Default"].Points.Clear();
                chartVICHistogram.Series["seriesThreshold"].Points.Clear();

                chartVIC.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
                chartVIC.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                if (!this.chartVICHistogram.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (chartVICHistogram.ChartAreas["Default"].AxisY.Minimum < 0)
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = (double)0;
                }
                else
                {
                    if (chartVICHistogram.ChartAreas["Default"].AxisY.Minimum < 1)
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = (double)1;
                }
                chartVICHistogram.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                chartVIC.ChartAreas["Default"].RecalculateAxesScale();
                chartVICHistogram.ChartAreas["Default"].RecalculateAxesScale();
                // This reset path also repaints both VIC charts at once with Update.
                chartVIC.Update();
                chartVICHistogram.Update();
                if (!MainForm.QSMainForm.ResetRunCharts)
                    return;
            }

            int existingPoints = chartVIC.Series["seriesAmplitude"].Points.Count;
            if (existingPoints > pointCount)
            {
                // Charts has more points than the data currently available
                // This may happen after the normal erase points operation
                // The charts needs to be erased.
                // Otherwise at some point they will become desynchronized from the
                // internal data buffers.
                chartVIC.Series["seriesAmplitude"].Points.Clear();
                chartVICHistogram.Series["RawData"].Points.Clear();
                return;
            }
            // Equal counts return early, so a second button press at the same count adds nothing.
            if (existingPoints == pointCount)
                return;

            // default amplitude
            double amplitude = 300;
            // The seed here is 300 rather than 500, and it is overwritten before any point is
            // added.
            if (chartVIC.Series["seriesAmplitude"].Points.Count > 0)
                amplitude = this.chartVIC.Series["seriesAmplitude"].Points[this.chartVIC.Series["seriesAmplitude"].Points.Count - 1].YValues[0];
            double event_id = 0;
            double min = 0;
            double max = 0;
            if (Data == null)
            {
                // No scatter plot data available
                // Fill with randomized information
                Random random = new Random();
                // Adds pointCount random amplitudes from 0 to 7999 at X 1 to pointCount, after any
                // points already present. max follows the last X, so the axis below spans them.
                for (int i = 0; i < pointCount; i++)
                {
                    // Example from an empty series with pointCount 2000: X runs 1 to 2000, max
                    // ends at 2000, and the axis sizing below gives an axis maximum of 2001.
                    event_id = i + 1;
                    max = Math.Max(max, event_id);
                    amplitude = random.Next(0, 8000);
                    this.chartVIC.Series["seriesAmplitude"].Points.AddXY(event_id, amplitude);
                }
            }
            else
            {
                // Add amplitude values to serie points
                // of the chart

                int increment = 1;

                // More points than RunChartsMaxPoints also allows 90-degree label rotation; fewer
                // points keep labels upright and only resize them.
                if (pointCount > MainForm.QSMainForm.RunChartsMaxPoints)
                {
                    chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont |
                                                                              System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont |
                                                                              System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep90;                    
                }
                else
                {
                    chartVIC.ChartAreas["Default"].AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont |
                                                                              System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont;
                }

                // Raw data is replotted in full on each call, so both the scatter series and the
                // histogram RawData series are emptied first.
                chartVIC.Series["seriesAmplitude"].Points.Clear();
                chartVICHistogram.Series["RawData"].Points.Clear();
                // increment is 1, so every index is plotted, with X i / 2 + 1 and sample Data[i +
                // 1]. Example: i 0, 1 and 2 give X 1, 1 and 2 from Data[1], Data[2] and Data[3].
                // Each X therefore gets two points, and Data needs pointCount + 1 entries.
                for (int i = 0; i < pointCount; i++)
                {
                    if (i % increment == 0)
                    {
                        event_id = i / 2 + 1;
                        min = Math.Min(min, event_id);
                        max = Math.Max(max, event_id);
                        amplitude = Data[i + 1];
                        this.chartVIC.Series["seriesAmplitude"].Points.AddXY(event_id, amplitude);
                    }

                }

            }

            // Figure out the axis interval for this data set
            double newInterval = 0;
            double newMin = 0;
            double newMax = 0;

            // Same axis sizing as the other add methods, with min left at 0.
            MainForm.CalculateAxisInfo(min, max, ref newMin, ref newMax, ref newInterval, 10, false, false, 7);

            this.chartVIC.ChartAreas["Default"].AxisX.Minimum = min;

            if (max - min < 10)
            {
                if (max == newMax)
                {
                    max = 10;
                }
                else
                {
                    max = newMax;
                }
            }

            if (max > 10)
            {
                while (max < (newMax - newInterval))
                {
                    newMax = newMax - newInterval;
                }
                newMax = max + 1;
            }

            this.chartVIC.ChartAreas["Default"].AxisX.Maximum = newMax;


            // The threshold end is placed at the axis maximum just computed.
            this.chartVIC.Series["seriesThreshold"].Points.Clear();
            this.chartVIC.Series["seriesThreshold"].Points.AddXY(1, VICThreshold);
            this.chartVIC.Series["seriesThreshold"].Points.AddXY(this.chartVIC.ChartAreas["Default"].AxisX.Maximum, VICThreshold);

            // Just in case
            chartVIC.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
            chartVIC.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

            // The histogram filter settings and the threshold text boxes are not touched here.
            UpdateVICFilterChartSettings();
        }

        /// <summary>
        /// Trims pointCount points off the end of the FAM scatter series and histogram RawData,
        /// then re-anchors the right end of the threshold line. Nothing is removed unless the
        /// series holds more than pointCount points. Example: 2500 points with pointCount 2000
        /// removes indices 2499 down to 500 and leaves 500.
        /// </summary>
        private void RemovePointsFAMScatterPlot(int pointCount)
        {
            // The RawData removal below also indexes from this scatter count, so RawData must hold
            // the same number of points as the scatter series.
            int existingPoints = this.chartFAM.Series["seriesAmplitude"].Points.Count;
            int ix = 0;

            // Remove the points
            if (this.chartFAM.Series["seriesAmplitude"].Points.Count > pointCount)
            {
                for (int i = 0; i < pointCount; i++)
                {
                    // Removal walks backward from the last index, so the lower indices still to be
                    // removed stay valid as the list shrinks.
                    ix = existingPoints - i - 1;
                    this.chartFAM.Series["seriesAmplitude"].Points.RemoveAt(ix);
                }
            }

            // Update threshold series
            if (this.chartFAM.Series["seriesThreshold"].Points.Count > 1)
                this.chartFAM.Series["seriesThreshold"].Points.RemoveAt(1);
            // The point just removed is index 1, the right-hand end of the line. The new end goes
            // at the current AxisX.Maximum, which this method does not recompute. An empty
            // threshold series gets only this one point.
            this.chartFAM.Series["seriesThreshold"].Points.AddXY(this.chartFAM.ChartAreas["Default"].AxisX.Maximum, FAMThreshold);


            // Remove points from histogram data before it's too late
            if (this.chartFAMHistogram.Series["RawData"].Points.Count > pointCount)
            {
                for (int i = 0; i < pointCount; i++)
                {
                    ix = existingPoints - i - 1;
                    this.chartFAMHistogram.Series["RawData"].Points.RemoveAt(ix);
                }
            }

            // Only the scatter filter settings are refreshed; the histogram settings are not.
            UpdateFAMFilterChartSettings();
        }

        /// <summary>
        /// VIC counterpart of the FAM removal, with the same matching-count assumption.
        /// </summary>
        private void RemovePointsVICScatterPlot(int pointCount)
        {
            int existingPoints = this.chartVIC.Series["seriesAmplitude"].Points.Count;
            int ix = 0;

            // Remove the points
            if (this.chartVIC.Series["seriesAmplitude"].Points.Count > pointCount)
            {
                for (int i = 0; i < pointCount; i++)
                {
                    // Points are removed from the end backward, as in the FAM removal.
                    ix = existingPoints - i - 1;
                    this.chartVIC.Series["seriesAmplitude"].Points.RemoveAt(ix);
                }
            }

            // Update threshold series
            if (this.chartVIC.Series["seriesThreshold"].Points.Count > 1)
                this.chartVIC.Series["seriesThreshold"].Points.RemoveAt(1);
            this.chartVIC.Series["seriesThreshold"].Points.AddXY(this.chartVIC.ChartAreas["Default"].AxisX.Maximum, VICThreshold);


            // Remove points from histogram data before it's too late
            if (this.chartVICHistogram.Series["RawData"].Points.Count > pointCount)
            {
                for (int i = 0; i < pointCount; i++)
                {
                    // The base index is the scatter count, not the RawData count.
                    ix = existingPoints - i - 1;
                    this.chartVICHistogram.Series["RawData"].Points.RemoveAt(ix);
                }
            }

            UpdateVICFilterChartSettings();

        }

        /// <summary>
        /// Changing the FAM chart type redraws only once raw or peak data has been loaded; with
        /// neither, the selection has no effect here.
        /// </summary>
        private void FAMComboBoxChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.haveRawData || MainForm.QSMainForm.havePeakData)
                UpdateFAMChartSettings();
        }

        #endregion

        #region VIC Button Event Handlers
        //
        // VIC Button Event Handlers
        //

        private void buttonAddPointsVIC_Click(object sender, EventArgs e)
        {
            // With null data this fills 2000 random VIC amplitudes. If the series already holds
            // exactly 2000 points the call returns without change, and if it holds more the series
            // is cleared instead.
            AddPointsVICScatterPlot(2000, null);
            // The title reports the amplitude point count after the add.
            this.chartVIC.Titles[0].Text = "Two series with " + this.chartVIC.Series["seriesAmplitude"].Points.Count + " points each";

            UpdateVICChartSettings();
            this.chartVIC.Update();
            this.chartVICHistogram.Update();
        }

        private void buttonRemovePointsVIC_Click(object sender, EventArgs e)
        {
            // The last 2000 points are removed only when more than 2000 are plotted. At 2000 or
            // fewer the amplitude series is unchanged, but the threshold end is still re-added.
            RemovePointsVICScatterPlot(2000);
            this.chartVIC.Titles[0].Text = "Two series with " + this.chartVIC.Series["seriesAmplitude"].Points.Count + " points each";

            UpdateVICChartSettings();
            this.chartVIC.Update();
            this.chartVICHistogram.Update();
        }

        #endregion

        #region FAM Histogram Event Handlers

        //
        // FAM Interval Number combobox
        //

        private void comboBoxFAMIntervalNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.haveRawData || MainForm.QSMainForm.havePeakData)
            {
                // The histogram is hidden while it is rebuilt and shown again at the end of the
                // handler.
                chartFAMHistogram.Visible = false;
                this.chartFAMHistogram.Series["seriesThreshold"].Points.Clear();
                // Int32.Parse throws FormatException if the combo text is not a whole number. The
                // value is stored in the main form's IntervalNumber before the chart updates run.
                MainForm.QSMainForm.IntervalNumber = Int32.Parse(this.comboBoxFAMIntervalNumber.Text);
                UpdateFAMChartSettings();
                UpdateFAMHistogramFilterChartSettings();
                
                // The Y limits return to automatic, then the floor is lifted to 0 on a linear axis
                // or 1 on a log axis if it reads below that.
                chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
                chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                if (!this.chartFAMHistogram.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (this.chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum < 0)
                        this.chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum = (double)0;
                }
                else
                {
                    if (this.chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum < 1)
                        this.chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum = (double)1;
                }

                chartFAMHistogram.ChartAreas["Default"].RecalculateAxesScale();

                // The threshold line, cleared above, is redrawn only after the axes are rescaled.
                UpdateFAMHistogramThresholdLine();
                chartFAMHistogram.Update();
                chartFAMHistogram.Visible = true;
            }
        }

        #endregion

        #region VIC Histogram Event Handlers

        /// <summary>
        /// VIC version of the FAM interval handler, writing the same shared IntervalNumber and
        /// following the same hide, rescale and show order.
        /// </summary>
        private void comboBoxVICIntervalNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.haveRawData || MainForm.QSMainForm.havePeakData)
            {
                chartVICHistogram.Visible = false;
                this.chartVICHistogram.Series["seriesThreshold"].Points.Clear();
                // Int32.Parse throws FormatException on non-numeric combo text.
                MainForm.QSMainForm.IntervalNumber = Int32.Parse(this.comboBoxVICIntervalNumber.Text);
                UpdateVICChartSettings();
                UpdateVICHistogramFilterChartSettings();

                this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
                this.chartVICHistogram.ChartAreas["Default"].AxisY.Maximum = Double.NaN;

                if (!this.chartVICHistogram.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum < 0)
                        this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = (double)0;
                }
                else
                {
                    if (this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum < 1)
                        this.chartVICHistogram.ChartAreas["Default"].AxisY.Minimum = (double)1;
                }

                this.chartVICHistogram.ChartAreas["Default"].RecalculateAxesScale();

                UpdateVICHistogramThresholdLine();
                chartVICHistogram.Update();
                chartVICHistogram.Visible = true;
            }
        }
        #endregion

        #region Zeta Chart Event Handlers
        //
        // Zeta Chart Event Handlers
        //

        private void checkBoxShowFAMHistPercents_CheckedChanged(object sender, EventArgs e)
        {
            // A percent display change redraws the FAM charts, and the interval count is re-read
            // from the FAM combo only when QSRunChartCtrl1 exists.
            if (MainForm.QSMainForm.haveRawData || MainForm.QSMainForm.havePeakData)
            {
                UpdateFAMChartSettings();
                
                // Update the Zeta Chart
                if (MainForm.QSMainForm.QSRunChartCtrl1 != null)
                    MainForm.QSMainForm.IntervalNumber = Int32.Parse(this.comboBoxFAMIntervalNumber.Text);
            }

        }

        /// <summary>
        /// VIC version of the percent handler, reading the VIC interval combo instead.
        /// </summary>
        private void checkBoxShowVICHistPercents_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.haveRawData || MainForm.QSMainForm.havePeakData) 
            {
                UpdateVICChartSettings();

                // Update the Zeta Chart
                if (MainForm.QSMainForm.QSRunChartCtrl1 != null)
                    MainForm.QSMainForm.IntervalNumber = Int32.Parse(this.comboBoxVICIntervalNumber.Text);
            }

        }


        #endregion

        #region Threshold Event Handlers

        /// <summary>
        /// Turns a mouse position on a scatter chart into a new threshold. The pixel is clamped to
        /// the control, converted to axis values and clamped to the axis limits. A non-negative Y
        /// then becomes the threshold, and the named series is rebuilt as a horizontal line from X
        /// 1 to the axis maximum. A negative Y leaves threshold and series unchanged.
        /// </summary>
        public void UpdateTargetThresholdChart(QSChart chartControl, string dataSeriesName, ref double threshold, Point position, int nPoints)
        {
            // Parameter check
            if (chartControl == null)
                throw new ArgumentNullException("chartControl");
            // The named series must exist, since it is cleared and refilled below.
            if (!(chartControl.Series.IndexOf(dataSeriesName) >= 0))
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");


            // Convert the current mouse position to a raw data value 
            // relative to the chart control's axes (first checks that
            // the coordinates are legal)
            int yPixel = position.Y;
            double yValue;
            double xValue;

            
            // Example: on a control 300 pixels high, Y -20 becomes 0 and Y 350 becomes 299.
            if (yPixel < 0)
                yPixel = 0;
            if (yPixel > chartControl.Size.Height - 1)
                yPixel = chartControl.Size.Height - 1;

            int xPixel = position.X;
            if (xPixel < 0)
                xPixel = 0;
            if (xPixel > chartControl.Size.Width - 1)
                xPixel = chartControl.Size.Width - 1;


            // PixelPositionToValue maps the pixel through the axis scale, and the result is then
            // held between AxisY.Minimum and AxisY.Maximum.
            yValue = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(yPixel);

            yValue = Math.Min(yValue, chartControl.ChartAreas["Default"].AxisY.Maximum);
            yValue = Math.Max(yValue, chartControl.ChartAreas["Default"].AxisY.Minimum);

            xValue = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(xPixel);
            xValue = Math.Min(xValue, chartControl.ChartAreas["Default"].AxisX.Maximum);
            xValue = Math.Max(xValue, chartControl.ChartAreas["Default"].AxisX.Minimum);
            
            // Only Y decides the threshold on this chart, and a value below 0 is ignored.
            if (yValue >= 0)
            {
                // Update the current target threshold
                threshold = yValue;
                chartControl.Series[dataSeriesName].Points.Clear();
                chartControl.Series[dataSeriesName].Points.AddXY(1, threshold);
                chartControl.Series[dataSeriesName].Points.AddXY(chartControl.ChartAreas["Default"].AxisX.Maximum, threshold);

            }

        }

        /// <summary>
        /// Computes a threshold from a cursor position without drawing anything. For chartFAM or
        /// chartVIC it uses the clamped Y value, and for either histogram the clamped X value, each
        /// only if it is 0 or more. Any other chart, or a negative value, leaves threshold as it
        /// was. dataSeriesName is only checked for existence.
        /// </summary>
        public void GetChartThresholdValueFromCursorPosition(QSChart chartControl, string dataSeriesName, ref double threshold, Point position)
        {
            // Parameter check
            if (chartControl == null)
                throw new ArgumentNullException("chartControl");
            if (!(chartControl.Series.IndexOf(dataSeriesName) >= 0))
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");


            // Convert the current mouse position to a raw data value 
            // relative to the chart control's axes (first checks that
            // the coordinates are legal)
            int yPixel = position.Y;
            double yValue;
            double xValue;


            if (yPixel < 0)
                yPixel = 0;
            if (yPixel > chartControl.Size.Height - 1)
                yPixel = chartControl.Size.Height - 1;

            int xPixel = position.X;
            if (xPixel < 0)
                xPixel = 0;
            if (xPixel > chartControl.Size.Width - 1)
                xPixel = chartControl.Size.Width - 1;


            yValue = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(yPixel);

            yValue = Math.Min(yValue, chartControl.ChartAreas["Default"].AxisY.Maximum);
            yValue = Math.Max(yValue, chartControl.ChartAreas["Default"].AxisY.Minimum);

            xValue = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(xPixel);
            xValue = Math.Min(xValue, chartControl.ChartAreas["Default"].AxisX.Maximum);
            xValue = Math.Max(xValue, chartControl.ChartAreas["Default"].AxisX.Minimum);

            // Scatter charts keep the threshold on the Y axis and return at once. A negative Y
            // falls through to the histogram test, which does not match these controls.
            if (chartControl == chartFAM || chartControl == chartVIC)
            {
                if (yValue >= 0)
                {
                    threshold = yValue;
                    return;
                }
            }

            // Histograms keep the threshold on the X axis.
            if (chartControl == chartFAMHistogram || chartControl == chartVICHistogram)
            {
                if (xValue >= 0)
                {
                    threshold = xValue;
                }
            }

        }

        /// <summary>
        /// Histogram form of UpdateTargetThresholdChart. A non-negative X becomes the threshold,
        /// and the series becomes a vertical line from Y 1 to the Y axis maximum.
        /// </summary>
        public void UpdateTargetThresholdHistogramChart(QSChart chartControl, string dataSeriesName, ref double threshold, Point position, int nPoints)
        {
            // Parameter check
            if (chartControl == null)
                throw new ArgumentNullException("chartControl");
            if (!(chartControl.Series.IndexOf(dataSeriesName) >= 0))
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");


            // Convert the current mouse position to a raw data value 
            // relative to the chart control's axes (first checks that
            // the coordinates are legal)
            int yPixel = position.Y;
            double yValue;
            double xValue;


            if (yPixel < 0)
                yPixel = 0;
            if (yPixel > chartControl.Size.Height - 1)
                yPixel = chartControl.Size.Height - 1;

            int xPixel = position.X;
            if (xPixel < 0)
                xPixel = 0;
            if (xPixel > chartControl.Size.Width - 1)
                xPixel = chartControl.Size.Width - 1;


            yValue = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(yPixel);

            yValue = Math.Min(yValue, chartControl.ChartAreas["Default"].AxisY.Maximum);
            yValue = Math.Max(yValue, chartControl.ChartAreas["Default"].AxisY.Minimum);

            xValue = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(xPixel);
            xValue = Math.Min(xValue, chartControl.ChartAreas["Default"].AxisX.Maximum);
            xValue = Math.Max(xValue, chartControl.ChartAreas["Default"].AxisX.Minimum);



            // Here X decides; a negative X leaves threshold and series unchanged.
            if (xValue >= 0)
            {
                // Update the current target threshold
                threshold = xValue;
                chartControl.Series[dataSeriesName].Points.Clear();
                // This line starts at Y 1, not at the axis minimum plus 0.0001 as in the add
                // methods.
                chartControl.Series[dataSeriesName].Points.AddXY(threshold, 1);
                chartControl.Series[dataSeriesName].Points.AddXY(threshold, chartControl.ChartAreas["Default"].AxisY.Maximum);

            }

        }

        /// <summary>
        /// Ends a press on the FAM scatter chart. Without a recorded press it only hides both FAM
        /// cursors. Otherwise it clears QSMouseDown. Unless SkipChartUpdate is set, in
        /// SET_THRESHOLD mode and outside the FAM_VERSUS_VIC chart type, it moves FAMThreshold to
        /// the release point and refreshes both FAM charts and the threshold text.
        /// </summary>
        private void chartFAM_MouseUp(object sender, MouseEventArgs e)
        {
            if (!QSMouseDown)
            {
                HideCursor(chartFAM);
                HideCursor(chartFAMHistogram);
                return;
            }

            // With the flag cleared, a second release without a new press takes the early return
            // above.
            QSMouseDown = false;

            HideCursor(chartFAM);
            HideCursor(chartFAMHistogram);

            if (!SkipChartUpdate)
            {
                Point pt = new Point(e.X, e.Y);
                // In the FAM_VERSUS_VIC chart type a release never changes FAMThreshold.
                if (chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD
                    && MainForm.QSMainForm.QSRunChartType != MainForm.ChartType.FAM_VERSUS_VIC)
                {
                    UpdateTargetThresholdChart(chartFAM, "seriesThreshold", ref FAMThreshold, pt, chartFAM.Series["seriesAmplitude"].Points.Count);
                    UpdateFAMFilterChartSettings();
                    UpdateFAMHistogramFilterChartSettings();
                    // The histogram line and cursor follow the new FAMThreshold only after the
                    // scatter and histogram filters are refreshed.
                    UpdateFAMHistogramThresholdLine();
                    UpdateFAMHistogramCursor();
                    this.textBoxFAMThreshold.Text = labelFAMThreshold2.Text = this.FAMThreshold.ToString("0");
                }

                // Whatever mode was active, it falls back to SET_THRESHOLD after this release, so
                // any other mode lasts for a single press and release.
                chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
            }
            ShowHideZoomOutButtons();
            // SkipChartUpdate suppresses one release only, and it is reset here whether or not it
            // was set.
            SkipChartUpdate = false;

        }
        /// <summary>
        /// VIC version of chartFAM_MouseUp. It has no chart-type test, so a qualifying release in
        /// SET_THRESHOLD mode moves VICThreshold whatever the run chart type.
        /// </summary>
        private void chartVIC_MouseUp(object sender, MouseEventArgs e)
        {
            if (!QSMouseDown)
            {
                HideCursor(chartVIC);
                HideCursor(chartVICHistogram);
                return;
            }

            QSMouseDown = false;

            HideCursor(chartVIC);
            HideCursor(chartVICHistogram);

            if (!SkipChartUpdate)
            {
                Point pt = new Point(e.X, e.Y);
                if (chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD)
                {
                    // The release point is clamped to the chart and its axes before its Y value
                    // becomes VICThreshold.
                    UpdateTargetThresholdChart(chartVIC, "seriesThreshold", ref VICThreshold, pt, chartVIC.Series["seriesAmplitude"].Points.Count);
                    UpdateVICFilterChartSettings();
                    UpdateVICHistogramFilterChartSettings();
                    UpdateVICHistogramThresholdLine();
                    UpdateVICHistogramCursor();
                    this.textBoxVICThreshold.Text = labelVICThreshold2.Text = this.VICThreshold.ToString("0");
                }

                chartSelectMode = MainForm.ChartSelectMode.SET_THRESHOLD;
            }

            ShowHideZoomOutButtons();
            // As in the FAM handler, the skip flag covers only this one release.
            SkipChartUpdate = false;
        }

        #endregion
    }
}
