/*
 * Builds amplitude histograms in chart controls. One pair of CreateHistogram overloads targets
 * System.Windows.Forms.DataVisualization charts and the other targets ZedGraph charts. The
 * overloads that take a MainForm read gated events of the selected wells from MainForm.QSMainForm
 * in two passes: the first finds the amplitude range and the second counts events per amplitude
 * bin, and the histogram's amplitude axis copies the source amplitude chart's Y axis. The other
 * overloads bin the Y values of a given series into a bin count derived from SegmentIntervalNumber
 * and the control height, and they store that bin width in SegmentIntervalWidth, so one instance
 * carries the value from call to call. Every overload reuses a series found by name or creates it.
 * Unless it returns early, each one sizes its axes through MainForm.CalculateAxisInfo with the
 * same max-trimming steps. RoundInterval snaps a width to 2, 5 or 10 times a power of ten.
 */
using System;
using System.Linq;
using QLShared;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using ZedGraph;
using System.Diagnostics;


namespace ZenraBex.Utilities
{
    /// <summary>
    /// Holds the bin settings shared by the raw-series overloads; an instance can be reused, but
    /// SegmentIntervalWidth changes after each raw-series call that has points.
    /// </summary>
    public class HistogramChartHelper
    {
        /// <summary>
        /// Base for the raw-series bin count, yVertical = SegmentIntervalNumber * 2 * control
        /// height / 500 in integer arithmetic; with 1024 and a height of 300 that is 614400 / 500 =
        /// 1228 bins. It also divides the span when SegmentIntervalWidth is first computed and sets
        /// the minimum span when all values are equal, so it must not be zero, which a Debug.Assert
        /// checks.
        /// </summary>
        public int SegmentIntervalNumber = 1024;
        /// <summary>
        /// NaN marks a width not yet computed; the raw-series overloads compute and round a width
        /// only while it is NaN, then replace it with that call's cellWidth, so after one such call
        /// it holds the last bin width.
        /// </summary>
        public double SegmentIntervalWidth = Double.NaN;
        
        /// <summary>
        /// Read by the raw-series overloads: the DataVisualization one shows a percent-of-total
        /// secondary Y axis when true and turns that axis off when false, while the ZedGraph one
        /// hides its Y2 axis either way.
        /// </summary>
        public bool ShowPercentOnSecondaryYAxis;
        /// <summary>
        /// Kind of histogram a caller asks for; every CreateHistogram overload takes one as its
        /// type argument.
        /// </summary>
        public enum HistogramType
        {
            Histogram,
            HistogramGood,
            HistogramBad,
        };

        /// <summary>
        /// Nothing to set up: the fields keep their initial values, 1024 bins and a NaN width.
        /// </summary>
        public HistogramChartHelper()
        {

        }
        # region Overload

        /// <summary>
        /// Draws a column histogram of event amplitudes for one of the main form's histogram
        /// charts. chartControl selects the source amplitude chart and, for the two analyze-view
        /// charts, whether channel-0 (FAM) or channel-1 (VIC) amplitudes are counted. Data comes
        /// from the selected wells and MainForm.QSMainForm arrays rather than from the series
        /// parameters, and points are added only for the two analyze-view charts.
        /// </summary>
        public void CreateHistogram(QSChart chartControl, Series rawDataSeries, string histogramSeriesName, double threshold,
                                                                                        HistogramType type, MainForm QSMainForm)
        {
            // A null chart would fail at the first Series lookup, so it is rejected up front with
            // the parameter name.
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            Series series = null;
            // Series are matched by name, so repeated calls with the same name reuse one series
            // instead of stacking new ones.
            Int32 i = chartControl.Series.IndexOf(histogramSeriesName);

            if (i < 0)
            {
                // A new series becomes a column chart with thin black borders so adjacent bins
                // stay distinct.
                series = chartControl.Series.Add(histogramSeriesName);
                series.ChartType = SeriesChartType.Column;
                series.BorderColor = System.Drawing.Color.Black;
                series.BorderWidth = 1;
                series.BorderDashStyle = ChartDashStyle.Solid;
                // The index is read again after adding so that it refers to the new series.
                i = chartControl.Series.IndexOf(histogramSeriesName);
            }
            else
            {
                // A reused series is made fully transparent and disabled; its old points stay
                // until the analyze-view branch further down clears and refills them.
                series = chartControl.Series[histogramSeriesName];
                series.Color = Color.Transparent;
                series.BorderColor = System.Drawing.Color.Transparent;
                series.BorderWidth = 0;
                series.BorderDashStyle = ChartDashStyle.NotSet;
                series.MarkerBorderColor = System.Drawing.Color.Transparent;
                series.MarkerBorderWidth = 0;
                series.MarkerColor = System.Drawing.Color.Transparent;
                series.LabelBorderWidth = 0;
                series.MarkerSize = 0;
                series.Enabled = false;
            }
            // PointWidth 1 makes each column span the full spacing between points, so bins touch
            // without gaps.
            series["PointWidth"] = "1";

            ChartArea chartArea = chartControl.ChartAreas[series.ChartArea];
            // Format 0 shows the amplitude labels as whole numbers.
            chartArea.AxisX.LabelStyle.Format = "0";
           
            QSChart qsChart = null;
            bool autoScale = true;
            // Each histogram control is paired with the amplitude chart it summarizes and with
            // that chart's auto-Y-scale flag; the four run-view pairs set the axes here but get no
            // points below.
            if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                qsChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                autoScale = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale;

            }
            else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                qsChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                autoScale = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale;
            }
            else if (chartControl == MainForm.QSMainForm.QSRunChartCtrl1.chartFAMHistogram)
            {
                qsChart = MainForm.QSMainForm.QSRunChartCtrl1.chartFAM;
                autoScale = MainForm.QSMainForm.QSRunChartCtrl1.autoFAMYScale;
            }
            else if (chartControl == MainForm.QSMainForm.QSRunChartCtrl1.chartVICHistogram)
            {
                qsChart = MainForm.QSMainForm.QSRunChartCtrl1.chartVIC;
                autoScale = MainForm.QSMainForm.QSRunChartCtrl1.autoVICYScale;
            }
            else if (chartControl == MainForm.QSMainForm.QSRunChartsForm1.chartFAMHistogram)
            {
                qsChart = MainForm.QSMainForm.QSRunChartsForm1.chartFAM;
                autoScale = MainForm.QSMainForm.QSRunChartsForm1.autoFAMYScale;
            }
            else if (chartControl == MainForm.QSMainForm.QSRunChartsForm1.chartVICHistogram)
            {
                qsChart = MainForm.QSMainForm.QSRunChartsForm1.chartVIC;
                autoScale = MainForm.QSMainForm.QSRunChartsForm1.autoVICYScale;
            }
            // The histogram is transposed, with amplitude along its X axis, so the X range and
            // interval are copied from the source chart's Y axis and both charts show the same
            // amplitude window.
            chartControl.ChartAreas["Default"].AxisX.Minimum = qsChart.ChartAreas["Default"].AxisY.Minimum;
            chartControl.ChartAreas["Default"].AxisX.Maximum = qsChart.ChartAreas["Default"].AxisY.Maximum;
            chartControl.ChartAreas["Default"].AxisX.Interval = qsChart.ChartAreas["Default"].AxisY.Interval;
            double xMin = 0;
            double xMax = 0;
            double yMin = 0;
            double yMax = 0;
            // The source chart's ranges are read back; yMin and yMax also serve as the amplitude
            // window when the user has fixed the scale.
            xMin = qsChart.ChartAreas["Default"].AxisX.Minimum;
            xMax = qsChart.ChartAreas["Default"].AxisX.Maximum;
            yMin = qsChart.ChartAreas["Default"].AxisY.Minimum;
            yMax = qsChart.ChartAreas["Default"].AxisY.Maximum;
            // A zero-width range on either source axis stops here, leaving the series as prepared
            // above and the X axis as just copied.
            if (xMax - xMin == 0 || yMax - yMin == 0)
            {
                return;
            }

            // Both counts come from IntensityMapRegions; l bins the amplitudes and k the event
            // positions.
            int k = MainForm.QSMainForm.IntensityMapRegions;
            int l = MainForm.QSMainForm.IntensityMapRegions;

            // k + 2 slots are needed because the largest amplitude lands in slot l + 1 (see the
            // step calculation below), and k equals l.
            int[] Frequency = new int[k + 2];
            int x = 0;
            int y = 0;
            // Sentinels far outside any expected value, so the first accepted event replaces each
            // of them; if no event is accepted they stay in place.
            double maxAmp = -10000000;
            double minAmp = 10000000;
            double maxFreq = -10000000;
            double minFreq = 10000000;
            double frqncnt = 1;
            int thsld = 1;
            int maxLocalFrequency = 0;
            int maxGlobalFrequency = 0;
            double xStep = 0;
            double yStep = 0;

            int ievent, abcount;
            int i_correct, j_correct, maxXIndex, maxYIndex;
            int well_row = 0;
            int well_column = 0;
            int this_well_total_event_count = 0;
            int total_cycle = 0;
            int total_event = 0;
            ManagedQLEvent[] well_event_set = null;
            uint[][] gate_flag_set = null;
            bool have_width_gate_0 = false;
            bool have_width_gate_1 = false;
            QSMiniWellInfoCtrl miniCtrl = null;
            Well well = null;
            double intXLocation;
            double ydbAmp;

            // First pass, FAM: walks the selected wells only to find the range of accepted
            // amplitudes and event positions, without counting anything yet.
            if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                // fam
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    // The well's fixed label is turned into the row index shared by
                    // AnalyzedPeakDataSet and AnalyzedEventGatingFlagsSet.
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    // Wells without events or without gating flags have not been analyzed and add
                    // nothing.
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if((well = miniCtrl.w) == null)
                        continue;
                    // A well whose channel-0 assay is Type_NotUsed is left out of the FAM
                    // histogram.
                    if (well.AssayType[0] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    // A width gate counts only when its maximum is positive, its minimum lies
                    // below the maximum and neither bound is NaN; a well needs both gates, channel
                    // 0 and channel 1, or it is skipped.
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    // total_cycle is the well's event count, and gate_flag_set is indexed as
                    // [channel][event] with the same event numbering.
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        // Only events whose flags are zero on both channels are accepted.
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            // total_event keeps growing across wells, so each accepted event gets
                            // a distinct position starting at 1; it is incremented before the
                            // scale check, so positions of dropped events are still used up.
                            total_event++;
                            intXLocation = total_event;
                            ydbAmp = well_event_set[ievent].Amplitude0;
                            // With auto scale off, amplitudes outside the source chart's visible Y
                            // range are dropped, so the histogram covers only the user's chosen
                            // window.
                            if (autoScale == false)  // use scale drag by user
                            {
                                if (ydbAmp < yMin || ydbAmp > yMax)
                                    continue;
                            }
                            // minFreq and maxFreq track event positions, while minAmp and maxAmp
                            // track the accepted amplitudes.
                            minFreq = Math.Min(minFreq, intXLocation);
                            maxFreq = Math.Max(maxFreq, intXLocation);
                            minAmp = Math.Min(minAmp, ydbAmp);
                            maxAmp = Math.Max(maxAmp, ydbAmp);
                        }
                    }
                }
            }
            else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {  // vic
                // First pass, VIC: the same filters as the FAM pass, except that the channel-1
                // assay type decides whether a well is used and Amplitude1 is read.
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if ((well = miniCtrl.w) == null)
                        continue;
                    if (well.AssayType[1] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            total_event++;
                            intXLocation = total_event;
                            ydbAmp = (double)well_event_set[ievent].Amplitude1;
                            if (autoScale == false)  // use scale drag by user
                            {
                                if (ydbAmp < yMin || ydbAmp > yMax)
                                    continue;
                            }
                            minFreq = Math.Min(minFreq, intXLocation);
                            maxFreq = Math.Max(maxFreq, intXLocation);
                            minAmp = Math.Min(minAmp, ydbAmp);
                            maxAmp = Math.Max(maxAmp, ydbAmp);
                        }
                    }
                }
            }
            
            // Ceiling of each range over its region count, never below 1.
            int interval = Math.Max(1, (int)Math.Ceiling((maxFreq - minFreq) / k));
            int axisYInterval = Math.Max(1, (int)Math.Ceiling((maxAmp - minAmp) / l));

            // Dividing by l + 1 means the maximum amplitude maps to index l + 1. Example: minAmp
            // 1000, maxAmp 9000 and l 15 give yStep 500; amplitude 9000 gives (9000 - 1000) / 500
            // = 16, the last of the 17 Frequency slots.
            xStep = (maxFreq - minFreq) / (k + 1);
            yStep = (maxAmp - minAmp) / (l + 1);

            // The floor keeps the later divisions finite when all amplitudes are equal (range 0);
            // every event then falls in bin 0.
            xStep = Math.Max(0.00001, xStep);
            yStep = Math.Max(0.00001, yStep);

            maxXIndex = 0;
            maxYIndex = 0;
            // total_event restarts at 0 so the second pass hands out the same positions as the
            // first, keeping them within minFreq..maxFreq.
            total_event = 0;

            // Second pass, FAM: repeats the first pass's filters exactly, so the same events are
            // accepted and each amplitude falls inside the range found above.
            if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                // fam
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if ((well = miniCtrl.w) == null)
                        continue;
                    if (well.AssayType[0] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            total_event++;
                            intXLocation = total_event;
                            ydbAmp = well_event_set[ievent].Amplitude0;
                            if (autoScale == false)  // use scale drag by user
                            {
                                if (ydbAmp < yMin || ydbAmp > yMax)
                                    continue;
                            }
                            // i_correct places the event position among the k regions; only
                            // maxXIndex uses it.
                            i_correct = (int)((intXLocation - minFreq) / xStep);
                            // Truncation picks the bin whose lower edge is at or below the
                            // amplitude: with minAmp 1000 and yStep 500, amplitude 2740 gives
                            // 3.48, so bin 3.
                            j_correct = (int)((ydbAmp - minAmp) / yStep);
                            // Frequency counts accepted events per amplitude bin across all
                            // selected wells.
                            Frequency[j_correct] += 1;
                            maxGlobalFrequency = Math.Max(maxLocalFrequency, Frequency[j_correct]);
                            maxXIndex = Math.Max(maxXIndex, i_correct);
                            maxYIndex = Math.Max(maxYIndex, j_correct);
                        }
                    }
                }
            }
            else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {  // vic
                // Second pass, VIC: the same counting on Amplitude1 for wells whose channel-1
                // assay is in use.
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if ((well = miniCtrl.w) == null)
                        continue;
                    if (well.AssayType[1] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            total_event++;
                            intXLocation = total_event;

                            ydbAmp = well_event_set[ievent].Amplitude1;
                            if ( autoScale == false)  // use scale drag by user
                            {
                                if (ydbAmp < yMin || ydbAmp > yMax)
                                    continue;
                            }
                            i_correct = (int)((intXLocation - minFreq) / xStep);
                            j_correct = (int)((ydbAmp - minAmp) / yStep);

                            Frequency[j_correct] += 1;
                            maxGlobalFrequency = Math.Max(maxLocalFrequency, Frequency[j_correct]);
                            maxXIndex = Math.Max(maxXIndex, i_correct);
                            maxYIndex = Math.Max(maxYIndex, j_correct);
                        }
                    }
                }
            }

            // Starts at maxLocalFrequency's value of 0 and is raised to the tallest bin as bins
            // are plotted below.
            int highestPointInLogScale = maxLocalFrequency;
            // The Y axis is sized from zero counts upward.
            double minTotal = 0;

            // Only the two analyze-view histograms get points. The run-view charts receive only
            // the axis settings that follow, computed with a top count of 0.
            if ((object)chartControl == (object)MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram || (object)chartControl == (object)MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                if ((object)series != null)
                {
                    Double totalStep = (maxAmp - minAmp);
                    // step equals yStep before its floor, so each bin is plotted at its lower
                    // edge.
                    double step = totalStep / (l + 1);
                    // ClearPointsQuick empties the series before refilling, so repeated calls
                    // replace the histogram instead of appending to it.
                    QSAnalyzeCharts.ClearPointsQuick(series.Points);
                    // Runs over all l + 2 slots so that the top slot, which holds the maximum
                    // amplitude, is plotted too.
                    for (i_correct = 0; i_correct < l + 2; i_correct++)
                    {
                        well_row = y;
                        well_column = i_correct;
                        abcount = Frequency[i_correct];
                        highestPointInLogScale = Math.Max(highestPointInLogScale, abcount);
                        // thsld is 1, so empty bins get no column at all.
                        if (abcount >= thsld)
                        {
                            // Example: minAmp 1000 and step 500 put bin 3 at X = 2500.
                            intXLocation = minAmp + (well_column * step);
                            series.Points.AddXY(intXLocation, (double)abcount);
                            minFreq = Math.Min(intXLocation, minFreq);
                            maxFreq = Math.Max(intXLocation, maxFreq);
                        }
                    }
                }
            }

            // total is the tallest bin count, the top of the data range for the Y axis.
            double total = highestPointInLogScale;
            double maxY = 0;
            double interval2 = 0;
            double mayor = 0;

            // CalculateAxisInfo works on the range 0..total and returns three values through its
            // ref parameters; the code uses the first as the Y minimum, the second as the Y
            // maximum and the third as the major interval.
            MainForm.CalculateAxisInfo(minTotal, total, ref maxY, ref interval2, ref mayor, 10, true, false, 7);
            chartArea.AxisY.Minimum = maxY;

            // For a count range under 10, total becomes 10 when it already equals the computed
            // maximum, and otherwise becomes the computed maximum itself, so the check below
            // compares against the axis top.
            if (total - minTotal < 10)
            {
                if (total == interval2)
                {
                    total = 10;
                }
                else
                {
                    total = interval2;
                }
            }
            // Above 10, the maximum steps down by whole major intervals while one step still stays
            // above total. Example: total 37, maximum 60 and interval 10: 37 < 50 gives 50, 37 <
            // 40 gives 40, and 37 < 30 fails, so the axis ends at 40.
            if (total > 10)
            {
                while (total < interval2 - mayor)
                {
                    interval2 -= mayor;
                }
            }
            chartArea.AxisY.Maximum = interval2;
            chartArea.AxisY.Interval = mayor;
            // MS Chart replaces #VALX and #VALY with each point's X and Y, so hovering over a
            // column shows its amplitude and count.
            series.ToolTip = "(#VALX,#VALY)";
        }

        //Adapt to ZedGraph 
        public void CreateHistogram(QSZedChart chartControl, ZedGraph.LineItem rawDataSeries, string histogramSeriesName, double threshold,
                                                                                HistogramType type, MainForm QSMainForm)
        {
            // begin to create histogram;
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }

            // ZedGraph form of the overload above: the same two-pass binning for the analyze-view
            // FAM or VIC histograms, drawn as a filled line curve instead of columns, with events
            // read from MainForm.QSMainForm rather than from the series arguments.
            ZedGraph.LineItem series = null;

            CurveList curvelist = chartControl.GraphPane.CurveList;
            // Curves are matched by label, so a name already on the pane is reused.
            Int32 i = curvelist.IndexOf(histogramSeriesName);

            if (i < 0)
            {
                // CreateSeries adds the curve and returns its index in the CurveList, which is
                // then used to fetch it.
                i = chartControl.CreateSeries(histogramSeriesName, Color.Blue, Color.Blue, true, false, 1, 1, SymbolType.Circle, false, ZedGraph.FillType.None); // labels shouldn't be set visible here
                series = (ZedGraph.LineItem)chartControl.GraphPane.CurveList[i];
            }
            else
            {
                // A reused curve is recoloured by channel, RoyalBlue for the FAM histogram and
                // LimeGreen for VIC, with a solid fill under the line.
                series = (ZedGraph.LineItem)curvelist[i];

                if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    series.Color = System.Drawing.Color.RoyalBlue;
                    series.Line.Fill = new ZedGraph.Fill(Color.RoyalBlue);
                }
                else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    series.Color = System.Drawing.Color.LimeGreen;
                    series.Line.Fill = new ZedGraph.Fill(Color.LimeGreen);
                }

                // The curve is made visible with a solid line and no symbols, and its old points
                // are removed.
                series.IsVisible = true;
                series.Line.IsVisible = true;
                series.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
                series.Symbol.IsVisible = false; // labels shouldn't be set visible here
                series.Clear();
            }

            GraphPane gp = chartControl.GraphPane;

            // making later automatically selection by user.
            chartControl.GraphPane.YAxis.Title.Text = "Frequency";
            // The axis titles follow the transposed layout, with amplitude along X and counts
            // along Y.
            chartControl.GraphPane.XAxis.Title.Text = "Amplitude";

            QSZedChart qsChart = null;
            bool autoScale = true;
            // Only the two analyze-view histograms have a source chart here.
            if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                qsChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
                autoScale = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale;

            }
            else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                qsChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                autoScale = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale;
            }
            // The histogram's X scale copies the source chart's Y scale, as in the
            // DataVisualization overload.
            chartControl.GraphPane.XAxis.Scale.Min = qsChart.GraphPane.YAxis.Scale.Min;
            chartControl.GraphPane.XAxis.Scale.Max = qsChart.GraphPane.YAxis.Scale.Max;
            chartControl.GraphPane.XAxis.Scale.MajorStep = qsChart.GraphPane.YAxis.Scale.MajorStep;

            double xMin = 0;
            double xMax = 0;
            double yMin = 0;
            double yMax = 0;

            xMin = qsChart.GraphPane.XAxis.Scale.Min;
            xMax = qsChart.GraphPane.XAxis.Scale.Max;
            yMin = qsChart.GraphPane.YAxis.Scale.Min;
            yMax = qsChart.GraphPane.YAxis.Scale.Max;


            // Returns when the source chart has a zero-width axis, before any point is added.
            if (xMax - xMin == 0 || yMax - yMin == 0)
            {
                return;
            }

            int k = MainForm.QSMainForm.IntensityMapRegions;
            int l = MainForm.QSMainForm.IntensityMapRegions;

            // Sized k + 2 for the same reason as in the DataVisualization overload: the maximum
            // amplitude maps to slot l + 1.
            int[] Frequency = new int[k + 2];
            int x = 0;
            int y = 0;
            double maxAmp = -10000000;
            double minAmp = 10000000;
            double maxFreq = -10000000;
            double minFreq = 10000000;
            double frqncnt = 1;
            int thsld = 1;
            int maxLocalFrequency = 0;
            int maxGlobalFrequency = 0;


            int ievent, abcount;
            int i_correct, j_correct, maxXIndex, maxYIndex;
            int well_row = 0;
            int well_column = 0;
            int this_well_total_event_count = 0;
            int total_cycle = 0;
            int total_event = 0;
            ManagedQLEvent[] well_event_set = null;
            uint[][] gate_flag_set = null;
            bool have_width_gate_0 = false;
            bool have_width_gate_1 = false;
            QSMiniWellInfoCtrl miniCtrl = null;
            Well well = null;
            double intXLocation;         
            double amp;


            // First pass, FAM: finds the accepted amplitude range; minFreq starts at 0 here, so
            // event positions are measured from 0 rather than from the first position.
            if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                // fam
                minFreq = 0;
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if ((well = miniCtrl.w) == null)
                        continue;
                    if (well.AssayType[0] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            total_event++;
                            intXLocation = total_event;
                            amp = well_event_set[ievent].Amplitude0;
                            if (autoScale == false)  // use scale drag by user
                            {
                                if (amp < yMin || amp > yMax)
                                    continue;
                            }
                            minFreq = Math.Min(minFreq, intXLocation);
                            maxFreq = Math.Max(maxFreq, intXLocation);
                            minAmp = Math.Min(minAmp, amp);
                            maxAmp = Math.Max(maxAmp, amp);
                        }
                    }
                }
            }
            else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {  // vic
                // As in the FAM branch, event positions are measured from 0.
                minFreq = 0;
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if ((well = miniCtrl.w) == null)
                        continue;
                    if (well.AssayType[1] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            total_event++;
                            intXLocation = total_event;

                            amp = (double)well_event_set[ievent].Amplitude1;
                            if (autoScale == false)  // use scale drag by user
                            {
                                if (amp < yMin || amp > yMax)
                                    continue;
                            }
                            minFreq = Math.Min(minFreq, intXLocation);
                            maxFreq = Math.Max(maxFreq, intXLocation);
                            minAmp = Math.Min(minAmp, amp);
                            maxAmp = Math.Max(maxAmp, amp);
                        }
                    }
                }
            }

            int interval = Math.Max(1, (int)Math.Ceiling((maxFreq - minFreq) / k)); // interval 
            int axisAmpInterval = Math.Max(1, (int)Math.Ceiling((maxAmp - minAmp) / l));

            // Same step rule as the other overload: minAmp 200, maxAmp 5200 and l 9 give yStep
            // 500, and amplitude 5200 lands in slot 10, which is l + 1.
            double xStep = (maxFreq - minFreq) / (k + 1);
            double yStep = (maxAmp - minAmp) / (l + 1);

            xStep = Math.Max(0.00001, xStep);
            yStep = Math.Max(0.00001, yStep);

            maxXIndex = 0;
            maxYIndex = 0;
            // Restarting the count makes the second pass reproduce the positions of the first.
            total_event = 0;

            // Second pass, FAM: the same filters decide which amplitudes are counted into
            // Frequency.
            if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                // fam
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if ((well = miniCtrl.w) == null)
                        continue;
                    if (well.AssayType[0] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            total_event++;
                            intXLocation = total_event;
                            amp = well_event_set[ievent].Amplitude0;
                            if (autoScale == false)  // use scale drag by user
                            {
                                if (amp < yMin || amp > yMax)
                                    continue;
                            }
                            i_correct = (int)((intXLocation - minFreq) / xStep);
                            j_correct = (int)((amp - minAmp) / yStep);
                            Frequency[j_correct] += 1;
                            maxGlobalFrequency = Math.Max(maxLocalFrequency, Frequency[j_correct]);
                            maxXIndex = Math.Max(maxXIndex, i_correct);
                            maxYIndex = Math.Max(maxYIndex, j_correct);
                        }
                    }
                }
            }
            else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {  // vic
                // Second pass, VIC: counts Amplitude1 of the wells whose channel-1 assay is in
                // use.
                for (y = 0; y < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; y++)
                {
                    miniCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[y];
                    well_row = Well.ConvertToInt(miniCtrl.w.FixedLabel);
                    well_event_set = MainForm.QSMainForm.AnalyzedPeakDataSet[well_row];
                    gate_flag_set = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[well_row];
                    if (well_event_set == null)
                        continue;
                    if (gate_flag_set == null)   // not analyze data
                        continue;
                    this_well_total_event_count = well_event_set.Length;
                    if ((well = miniCtrl.w) == null)
                        continue;
                    if (well.AssayType[1] == Well.Type_NotUsed)
                        continue;
                    have_width_gate_0 = have_width_gate_1 = false;
                    total_cycle = well_event_set.Length;
                    if (well.MaxWidthGate[0] > 0 && well.MinWidthGate[0] < well.MaxWidthGate[0]
                            && !Double.IsNaN((double)well.MinWidthGate[0]) && !Double.IsNaN((double)well.MaxWidthGate[0]))
                        have_width_gate_0 = true;
                    if (well.MaxWidthGate[1] > 0 && well.MinWidthGate[1] < well.MaxWidthGate[1]
                            && !Double.IsNaN((double)well.MinWidthGate[1]) && !Double.IsNaN((double)well.MaxWidthGate[1]))
                        have_width_gate_1 = true;
                    if (!have_width_gate_0)
                        continue;
                    if (!have_width_gate_1)
                        continue;
                    for (ievent = 0; ievent < total_cycle; ievent++)
                    {
                        if (gate_flag_set[0][ievent] == 0 && gate_flag_set[1][ievent] == 0)
                        {
                            total_event++;
                            intXLocation = total_event;

                            amp = well_event_set[ievent].Amplitude1;
                            if (autoScale == false)  // use scale drag by user
                            {
                                if (amp < yMin || amp > yMax)
                                    continue;
                            }
                            i_correct = (int)((intXLocation - minFreq) / xStep);
                            j_correct = (int)((amp - minAmp) / yStep);

                            Frequency[j_correct] += 1;
                            maxGlobalFrequency = Math.Max(maxLocalFrequency, Frequency[j_correct]);
                            maxXIndex = Math.Max(maxXIndex, i_correct);
                            maxYIndex = Math.Max(maxYIndex, j_correct);
                        }
                    }
                }
            }

            // Grows to the tallest bin count while points are added below.
            int highestPointInLogScale = maxLocalFrequency;
            double minTotal = 0;

            // Points are added only for the two analyze-view histograms that have a source chart.
            if ((object)chartControl == (object)MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram || (object)chartControl == (object)MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                if ((object)series != null)
                {
                    Double totalStep = (maxAmp - minAmp);
                    double step = totalStep / (l + 1);

                    // The curve is emptied before refilling so that repeated calls replace the
                    // histogram.
                    series.Clear();

                    for (i_correct = 0; i_correct < l + 2; i_correct++)
                    {
                        well_row = y;
                        well_column = i_correct;
                        abcount = Frequency[i_correct];

                        highestPointInLogScale = Math.Max(highestPointInLogScale, abcount);
                        if (abcount >= thsld)
                        {
                            // Bin i is placed at its lower edge, minAmp + i * step; the last slot,
                            // i = l + 1, falls exactly on maxAmp.
                            intXLocation = minAmp + (well_column * step);
                            series.AddPoint(intXLocation, (double)abcount);
                            minAmp = Math.Min(intXLocation, minAmp);
                            maxAmp = Math.Max(intXLocation, maxAmp);
                        }
                    }
                }
            }

            // since histogram is transposed
            double total = highestPointInLogScale;
            double maxX = 0;
            double interval2 = 0;
            double mayor = 0;

            // Same axis sizing as the DataVisualization overload, applied to the Y scale; the
            // first ref result becomes the minimum.
            MainForm.CalculateAxisInfo(minTotal, total, ref maxX, ref interval2, ref mayor, 10, true, false, 7);
            gp.YAxis.Scale.Min = maxX;

            // For counts under 10 the comparison value becomes 10 or the computed maximum, as in
            // the other overload.
            if (total - minTotal < 10)
            {
                if (total == interval2)
                {
                    total = 10;
                }
                else
                {
                    total = interval2;
                }
            }

            // Trims the maximum by whole major steps while total stays more than one step below
            // it.
            if (total > 10)
            {
                while (total < interval2 - mayor)
                {
                    interval2 -= mayor;
                }
            }

            // The trimmed maximum and the major step complete the count axis.
            gp.YAxis.Scale.Max = interval2;
            gp.YAxis.Scale.MajorStep = mayor;

        }

        /// <summary>
        /// Draws a DataVisualization column histogram of the Y values in rawDataSeries. It bins the
        /// values into yVertical bins sized from the control height, plots each bin at its lower
        /// edge, then sizes both axes and, when ShowPercentOnSecondaryYAxis is set, a percent axis.
        /// isSmallChart changes only the last argument passed to CalculateAxisInfo for the Y axis.
        /// </summary>
        public void CreateHistogram(QSChart chartControl, Series rawDataSeries, string histogramSeriesName, double threshold,
                                                                        HistogramType type, Boolean isSmallChart)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            Series series = null;
            // Series are matched by name, so the same series is refilled on each call.
            Int32 i = chartControl.Series.IndexOf(histogramSeriesName);


            if (i < 0)
            {
                series = chartControl.Series.Add(histogramSeriesName);
                series.ChartType = SeriesChartType.Column;
                series.BorderColor = System.Drawing.Color.Black;
                series.BorderWidth = 1;
                series.BorderDashStyle = ChartDashStyle.Solid;
                i = chartControl.Series.IndexOf(histogramSeriesName);
            }
            else
            {
                // A reused series is made transparent and disabled and its points are cleared
                // here, before any data is read.
                series = chartControl.Series[histogramSeriesName];
                series.Color = Color.Transparent;
                series.BorderColor = System.Drawing.Color.Transparent;
                series.BorderWidth = 0;
                series.BorderDashStyle = ChartDashStyle.NotSet;
                series.MarkerBorderColor = System.Drawing.Color.Transparent;
                series.MarkerBorderWidth = 0;
                series.MarkerColor = System.Drawing.Color.Transparent;
                series.LabelBorderWidth = 0;
                series.MarkerSize = 0;
                series.Enabled = false;
                series.Points.Clear();
            }
            
            /// if data point count in rawDataCollection is zero, 
            /// just return.
            double fMax = double.MaxValue;
            double fMin = double.MinValue;
            int index = 0;
            // An empty raw series stops here, after a reused series has already been hidden and
            // cleared; SegmentIntervalWidth is left untouched.
            if (rawDataSeries.Points.Count == 0)
                return;

            // create histogram
            int j = 0;
            Series rawDataCollection = rawDataSeries;
            // maxXvalue starts at Count - 1 instead of a sentinel, so the X maximum is never below
            // the last point's index.
            double maxXvalue = rawDataCollection.Points.Count - 1;
            // Sentinels, replaced by the first sample.
            double minXValue = 10000000;
            double minYValue = 10000000;
            double maxYValue = -10000000;

            // get raw data
            double[] raw_data_array = new double[rawDataCollection.Points.Count];
            // X and Y values are copied out once so that both passes read plain arrays.
            double[] xPoint = new double[rawDataCollection.Points.Count];
            int len = rawDataCollection.Points.Count;

            // Two X intervals per pixel of width, for example 800 for a 400-pixel-wide control;
            // only xInt and xStep depend on it.
            int numberOfSegmentIntervals = 1000 * chartControl.Size.Width / 500;
            // Integer arithmetic truncates: with SegmentIntervalNumber 1024 and height 250, 1024 *
            // 2 * 250 / 500 = 1024 bins, while height 300 gives 1228.8 cut to 1228.
            int yVertical = SegmentIntervalNumber * 2 * chartControl.Size.Height / 500;

            int minLocalFrequencyY = 1;
            int maxLocalFrequencyY = 0;

            // calc interval for divide raw data 
            for (j = 0; j < len; j++)
            {
                // YValues[0] is the plotted value of each DataPoint; the binning below runs on
                // these values only.
                xPoint[j] = rawDataCollection.Points[j].XValue;
                raw_data_array[j] = rawDataCollection.Points[j].YValues[0];
                minXValue = Math.Min(minXValue, xPoint[j]);
                maxXvalue = Math.Max(maxXvalue, xPoint[j]);
                minYValue = Math.Min(minYValue, raw_data_array[j]);
                maxYValue = Math.Max(maxYValue, raw_data_array[j]);
            }

            // Ceiling of each range over its interval count, never below 1.
            int xInt = Math.Max(1, (int)Math.Ceiling((maxXvalue - minXValue) / numberOfSegmentIntervals));
            int yInt = Math.Max(1, (int)Math.Ceiling((maxYValue - minYValue) / yVertical));

            // Dividing by yVertical + 1 spreads the range over one more cell than is plotted.
            double xStep = (maxXvalue - minXValue) / (numberOfSegmentIntervals + 1);
            double yStep = (maxYValue - minYValue) / (yVertical + 1);

            // The floor avoids dividing by zero when all Y values are equal; every sample then
            // lands in bin 0.
            xStep = Math.Max(0.0001, xStep);
            yStep = Math.Max(0.0001, yStep);

            int maxIndexY = 0;
            int iy = 0;
            maxLocalFrequencyY = 0;

            // Two spare slots beyond yVertical, although the cap below keeps every index at most
            // yVertical - 1.
            int[] yVert = new int[yVertical + 2];

            for (j = 0; j < len; j++)
            {
                // The bin is floor((value - minYValue) / yStep), capped at yVertical - 1 so the
                // largest values join the last plotted bin. Example: values 0..100 with yVertical
                // 99 give yStep 1, so value 100 maps to 100 and is capped to 98.
                iy = Math.Min(yVertical - 1, (int)((raw_data_array[j] - minYValue) / yStep));
                yVert[iy]++;
                // maxLocalFrequencyY ends as the tallest bin count and maxIndexY as the highest
                // bin used.
                minLocalFrequencyY = Math.Min(minLocalFrequencyY, yVert[iy]);
                maxLocalFrequencyY = Math.Max(maxLocalFrequencyY, yVert[iy]);
                maxIndexY = Math.Max(maxIndexY, iy);
            }

            fMax = maxYValue;
            fMin = minYValue;
            // When the values are distinct, a width is computed from the Y span, but only if none
            // is stored yet.
            if (fMax != fMin)
            {
                // adjust the max and min value.
                if (Double.IsNaN(SegmentIntervalWidth))
                {
                    Debug.Assert(SegmentIntervalNumber != 0);
                    // Example: a span of 4880 over 1024 intervals gives 4.77, which RoundInterval
                    // turns into 5.
                    SegmentIntervalWidth = (fMax - fMin) / SegmentIntervalNumber;
                    SegmentIntervalWidth = RoundInterval(SegmentIntervalWidth);
                }
            }
            else // all amplitudes are same value.
            {
                // adjust to the max and min.
                fMin = Math.Max(0, minXValue);
                // All samples share one value, so the span is taken from the X values instead: it
                // starts at minXValue clamped to 0 or more and covers at least
                // SegmentIntervalNumber. Example: X values 0..499 with 1024 give fMin 0 and fMax
                // 1024.
                fMax = fMin + Math.Max(SegmentIntervalNumber, maxXvalue - minXValue);
                if (Double.IsNaN(SegmentIntervalWidth))
                {
                    Debug.Assert(SegmentIntervalNumber != 0);
                    SegmentIntervalWidth = (fMax - fMin) / SegmentIntervalNumber;
                    SegmentIntervalWidth = RoundInterval(SegmentIntervalWidth);
                }
            }
            // Bin width over yVertical + 1 cells. When the values differ it equals yStep before
            // its floor; in the all-equal case it comes from the X-based span.
            double cellWidth = (double)(fMax - fMin) / (yVertical + 1);
            // set segment width.
            SegmentIntervalWidth = cellWidth;
            // minVertSegVal ends at the lowest bin position and minLocalVertSegVal at the highest;
            // together they give the X axis range.
            double minVertSegVal = minYValue;
            double minLocalVertSegVal = minYValue;

            // maxVertSegVal (0) and maxLocalVertSegVal (the tallest bin count) give the Y axis
            // range.
            double maxVertSegVal = 0;
            double maxLocalVertSegVal = maxLocalFrequencyY;
            double adjYVal;
            // register data into this series
            for (index = 0; index < yVertical; index++)
            {
                // Bin index is placed at minYValue + cellWidth * index. Example: a minimum of 100
                // and cellWidth 5 put bin 0 at 100 and bin 1 at 105.
                adjYVal = minYValue + cellWidth * index;
                // Each bin becomes a point at its lower edge with its count; empty bins are added
                // too, with Y 0.
                series.Points.AddXY(minYValue + cellWidth * index, (double)yVert[index]);
                minVertSegVal = Math.Min(adjYVal, minVertSegVal);
                minLocalVertSegVal = Math.Max(adjYVal, minLocalVertSegVal);
            }
            // PointWidth 1 lets adjacent columns touch.
            series["PointWidth"] = "1";

            ChartArea chartArea = chartControl.ChartAreas[series.ChartArea];
            chartArea.AxisX.LabelStyle.Format = "0";

            double minX = 0;
            double maxX = 0;
            double interval = 0;
            double mayor = 0;

            // The X axis spans from the first to the last bin position; the code uses the first
            // ref result as the minimum, the second as the maximum and the third as the interval.
            MainForm.CalculateAxisInfo(minVertSegVal, minLocalVertSegVal, ref minX, ref maxX, ref mayor, 10, true, false, 7);
            chartArea.AxisX.Minimum = minX;
            // For a range under 10, the comparison value becomes 10 or the computed maximum.
            if (minLocalVertSegVal - minVertSegVal < 10)
            {
                if (minLocalVertSegVal == maxX)
                {
                    minLocalVertSegVal = 10;
                }
                else
                {
                    minLocalVertSegVal = maxX;
                }
            }
            
            // Above 10, the maximum drops by whole intervals while the last bin position stays
            // more than one interval below it.
            if (minLocalVertSegVal > 10)
            {
                while (minLocalVertSegVal < maxX - mayor)
                {
                    maxX -= mayor;
                }
            }

            chartArea.AxisX.Maximum = maxX;
            chartArea.AxisX.Interval = mayor;


            adjYVal = 0d;
            double minYDataValue = maxVertSegVal;
            double maxYDataValue = maxLocalVertSegVal;
            double intYInterval = 0d;
            double axisMinMayor = 0d;

            // Small charts pass 3 instead of 7 as the last CalculateAxisInfo argument; everything
            // else about the Y axis is the same.
            if (isSmallChart)
            {
                MainForm.CalculateAxisInfo(minYDataValue, maxYDataValue, ref adjYVal, ref intYInterval, ref axisMinMayor, 10, true, false, 3);
            }
            else
            {
                MainForm.CalculateAxisInfo(minYDataValue, maxYDataValue, ref adjYVal, ref intYInterval, ref axisMinMayor, 10, true, false, 7);
            }
            chartArea.AxisY.Minimum = adjYVal;
            // Same top adjustment as for the X axis, applied to the counts.
            if (maxYDataValue - minYDataValue < 10)
            {
                if (maxYDataValue == intYInterval)
                {
                    maxYDataValue = 10;
                }
                else
                {
                    maxYDataValue = intYInterval;
                }
            }
            if (maxYDataValue > 10)
            {
                while (maxYDataValue < intYInterval - axisMinMayor)
                {
                    intYInterval -= axisMinMayor;
                }
            }
            chartArea.AxisY.Maximum = intYInterval;
            chartArea.AxisY.Interval = axisMinMayor;

            chartArea.AxisY.LabelStyle.Interval = 0;
            chartArea.AxisY.MajorGrid.Interval = 0;
            chartArea.AxisY.MajorTickMark.Interval = 0;

            // Set to Auto first; each branch below then sets it explicitly.
            chartArea.AxisY2.Enabled = AxisEnabled.Auto;
            double percent;
            if (ShowPercentOnSecondaryYAxis)
            {
                // RecalculateAxesScale makes the chart area work out its axes now, before the Y
                // maximum is read for the percent axis.
                chartArea.RecalculateAxesScale();
                chartArea.AxisY2.Enabled = AxisEnabled.True;
                chartArea.AxisY2.LabelStyle.Format = "0";
                chartArea.AxisY2.MajorGrid.Enabled = false;
                chartArea.AxisY2.Title = "Percent of Total";
                chartArea.AxisY2.Minimum = 0;
                // The percent axis tops out at the count maximum as a share of all samples: with
                // 2000 samples and a count maximum of 300, 300 / 20 = 15 percent.
                chartArea.AxisY2.Maximum = chartArea.AxisY.Maximum / (len / 100d);
                // The interval is about a fifth of the maximum, rounded up to a multiple of 5
                // above 20 percent or of 1 otherwise: 15 gives ceil(3 / 1) * 1 = 3, and 40 gives
                // ceil(8 / 5) * 5 = 10.
                percent = chartArea.AxisY2.Maximum > 20 ? 5 : 1;
                chartArea.AxisY2.Interval = Math.Ceiling((chartArea.AxisY2.Maximum / 5) / percent) * percent;
            }
            else
            {
                // Without the percent option the secondary axis is off.
                chartArea.AxisY2.Enabled = AxisEnabled.False;
            }
            // The hover text shows each bin's position and count.
            series.ToolTip = "(#VALX,#VALY)";
        }

        /// <summary>
        /// ZedGraph form of the raw-series overload: the same height-based binning of
        /// rawDataSeries's Y values, drawn as a line curve; the axis titles are set here and the Y2
        /// axis is always hidden.
        /// </summary>
        public void CreateHistogram(QSZedChart chartControl, ZedGraph.LineItem rawDataSeries, string histogramSeriesName, double threshold,
                                                                                                             HistogramType type)
        {
            if (chartControl == null)
                throw new ArgumentNullException("chartControl");

            ZedGraph.LineItem series = null;

            CurveList curvelist = chartControl.GraphPane.CurveList;
            Int32 i = curvelist.IndexOf(histogramSeriesName);

            if (i < 0)
            {
                // CreateSeries returns the new curve's index, which is used to fetch it from the
                // list.
                i = chartControl.CreateSeries(histogramSeriesName, Color.Blue, Color.Blue, true, false, 1, 1, SymbolType.Circle, false, ZedGraph.FillType.None); // labels shouldn't be set visible here
                series = (ZedGraph.LineItem)chartControl.GraphPane.CurveList[i];
            }
            else
            {
                series = (ZedGraph.LineItem)curvelist[i];

                // A reused curve is recoloured Blue for the FAM histogram and Green for VIC; other
                // charts keep their colour.
                if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
                    series.Color = System.Drawing.Color.Blue;
                else if (chartControl == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                    series.Color = System.Drawing.Color.Green;

                // Made visible with a solid line, no symbols and no old points.
                series.IsVisible = true;
                series.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
                series.Symbol.IsVisible = false; // labels shouldn't be set visible here
                series.Clear();
            }

            /// if data point count in rawDataCollection is zero, 
            /// just return.
            double fMax = Double.MaxValue;
            double fMin = Double.MinValue;
            int index = 0;
            // An empty raw series returns after the reused curve was cleared, leaving
            // SegmentIntervalWidth unchanged.
            if (rawDataSeries.Points.Count == 0)
                return;

            // create histogram
            int j = 0;
            ZedGraph.LineItem rawDataCollection = rawDataSeries;
            // Starts at Count - 1, so the X maximum is at least the last point's index.
            double maxXvalue = rawDataCollection.Points.Count - 1;
            double minXValue = 10000000;
            double minYValue = 10000000;
            double maxYValue = -10000000;

            // get raw data
            double[] raw_data_array = new double[rawDataCollection.Points.Count];
            double[] xPoint = new double[rawDataCollection.Points.Count];
            int len = rawDataCollection.Points.Count;

            int numberOfSegmentIntervals = 1000 * chartControl.Size.Width / 500; // proportional to width of plot area
            int yVertical = SegmentIntervalNumber * 2 * chartControl.Size.Height / 500;

            int minLocalFrequencyY = 1;
            int maxLocalFrequencyY = 0;

            // calc interval for divide raw data 
            for (j = 0; j < len; j++)
            {
                // ZedGraph points expose X and Y directly; Y is what gets binned.
                xPoint[j] = rawDataCollection.Points[j].X;
                raw_data_array[j] = rawDataCollection.Points[j].Y;
                minXValue = Math.Min(minXValue, xPoint[j]);
                maxXvalue = Math.Max(maxXvalue, xPoint[j]);
                minYValue = Math.Min(minYValue, raw_data_array[j]);
                maxYValue = Math.Max(maxYValue, raw_data_array[j]);
            }

            int xInt = Math.Max(1, (int)Math.Ceiling((maxXvalue - minXValue) / numberOfSegmentIntervals));
            int yInt = Math.Max(1, (int)Math.Ceiling((maxYValue - minYValue) / yVertical));

            double xStep = (maxXvalue - minXValue) / (numberOfSegmentIntervals + 1);
            double yStep = (maxYValue - minYValue) / (yVertical + 1);

            xStep = Math.Max(0.0001, xStep);
            yStep = Math.Max(0.0001, yStep);

            int maxIndexY = 0;
            int iy = 0;
            maxLocalFrequencyY = 0;

            int[] yVert = new int[yVertical + 2];

            for (j = 0; j < len; j++)
            {
                // Same capped binning as the DataVisualization overload: the top values fall into
                // bin yVertical - 1.
                iy = Math.Min(yVertical - 1, (int)((raw_data_array[j] - minYValue) / yStep));
                yVert[iy]++;
                minLocalFrequencyY = Math.Min(minLocalFrequencyY, yVert[iy]);
                maxLocalFrequencyY = Math.Max(maxLocalFrequencyY, yVert[iy]);
                maxIndexY = Math.Max(maxIndexY, iy);
            }

            fMax = maxYValue;
            fMin = minYValue;
            // When the values are distinct, a rounded width is stored only if none exists yet.
            if (fMax != fMin)
            {
                // adjust the max and min value.
                if (Double.IsNaN(SegmentIntervalWidth))
                {
                    Debug.Assert(SegmentIntervalNumber != 0);
                    SegmentIntervalWidth = (fMax - fMin) / SegmentIntervalNumber;
                    SegmentIntervalWidth = RoundInterval(SegmentIntervalWidth);
                }
            }
            else // all amplitudes are same value.
            {
                // adjust to the max and min.
                fMin = Math.Max(0, minXValue);
                // All-equal case: the span is taken from the X values, starting at minXValue
                // clamped to 0 or more and at least SegmentIntervalNumber wide.
                fMax = fMin + Math.Max(SegmentIntervalNumber, maxXvalue - minXValue);
                if (Double.IsNaN(SegmentIntervalWidth))
                {
                    Debug.Assert(SegmentIntervalNumber != 0);
                    SegmentIntervalWidth = (fMax - fMin) / SegmentIntervalNumber;
                    SegmentIntervalWidth = RoundInterval(SegmentIntervalWidth);
                }
            }
            // Bin width over yVertical + 1 cells; it replaces SegmentIntervalWidth below.
            double cellWidth = (double)(fMax - fMin) / (yVertical + 1);
            // set segment width.
            SegmentIntervalWidth = cellWidth;
            // The names here run the other way from the DataVisualization overload:
            // minLocalVertSegVal ends at the lowest bin position and minVertSegVal at the highest.
            double minLocalVertSegVal = minYValue;
            double minVertSegVal = minYValue;

            // maxLocalVertSegVal (0) and maxVertSegVal (the tallest count) form the count range.
            double maxLocalVertSegVal = 0;
            double maxVertSegVal = maxLocalFrequencyY;
            double adjYVal;
            // register data into this series
            for (index = 0; index < yVertical; index++)
            {
                adjYVal = minYValue + cellWidth * index;
                // Every bin, empty or not, becomes a point at its lower edge.
                series.AddPoint(minYValue + cellWidth * index, (double)yVert[index]);
                minLocalVertSegVal = Math.Min(adjYVal, minLocalVertSegVal);
                minVertSegVal = Math.Max(adjYVal, minVertSegVal);
            }

            GraphPane gp = chartControl.GraphPane;

            // making later automatically selection by user.
            gp.YAxis.Title.Text = "Frequency";
            gp.XAxis.Title.Text = "Amplitude";

            double minY = 0;
            double maxY = 0;
            double interval = 0;
            double mayor = 0;

            // The amplitude range sets the X scale; the first ref result becomes its minimum.
            MainForm.CalculateAxisInfo(minLocalVertSegVal, minVertSegVal, ref minY, ref maxY, ref mayor, 10, true, false, 7);
            gp.XAxis.Scale.Min = minY;
            // Under 10, the comparison value becomes 10 or the computed maximum, as in the other
            // overloads.
            if (minVertSegVal - minLocalVertSegVal < 10)
            {
                if (minVertSegVal == maxY)
                {
                    minVertSegVal = 10;
                }
                else
                {
                    minVertSegVal = maxY;
                }
            }
            
            // Trims the X maximum by whole major steps, as in the other overloads.
            if (minVertSegVal > 10)
            {
                while (minVertSegVal < maxY - mayor)
                {
                    maxY -= mayor;
                }
            }

            gp.XAxis.Scale.Max = maxY;
            gp.XAxis.Scale.MajorStep = mayor;


            adjYVal = 0;
            double minYDataValue = maxLocalVertSegVal;
            double maxYDataValue = maxVertSegVal;
            double intYInterval = 0;
            double axisMinMayor = 0;

            // The count range 0..tallest bin sets the Y scale, always with 7 as the last argument.
            MainForm.CalculateAxisInfo(minYDataValue, maxYDataValue, ref adjYVal, ref intYInterval, ref axisMinMayor, 10, true, false, 7);
            gp.YAxis.Scale.Min = adjYVal;
            if (maxYDataValue - minYDataValue < 10)
            {
                if (maxYDataValue == intYInterval)
                {
                    maxYDataValue = 10;
                }
                else
                {
                    maxYDataValue = intYInterval;
                }
            }
            if (maxYDataValue > 10)
            {
                while (maxYDataValue < intYInterval - axisMinMayor)
                {
                    intYInterval -= axisMinMayor;
                }
            }
            gp.YAxis.Scale.Max = intYInterval;
            gp.YAxis.Scale.MajorStep = axisMinMayor;

            // The secondary Y axis is hidden whatever ShowPercentOnSecondaryYAxis holds.
            gp.Y2Axis.IsVisible = false;
            if (!ShowPercentOnSecondaryYAxis)
            {
                gp.Y2Axis.IsVisible = false;
            }
        }

        /// <summary>
        /// Rounds a positive interval to 2, 5 or 10 times a power of ten. It first scales the
        /// interval to a mantissa, then picks a value using the thresholds 3 and 7. Examples: 4.77
        /// gives 5, 250 gives 200 and 0.03 gives 0.05.
        /// </summary>
        internal double RoundInterval(double interval)
        {
            // Zero is rejected because it has no power of ten to scale by.
            if (interval == 0)
            {
                throw new ArgumentOutOfRangeException("interval", "Interval can not be zero.");
            }

            // For values above 1, counter ends one below the number of divisions by 10 needed to
            // reach 1 or less, so interval / 10^counter lies in (1, 10]. For example, 250 needs
            // three divisions, giving counter 2 and mantissa 2.5.
            double counter = -1;
            double tempInt = interval;
            while (tempInt > 1.0)
            {
                counter += 1;
                tempInt = tempInt / 10;
                // Infinity never shrinks below 1, so the counter limit turns it into an exception
                // instead of an endless loop.
                if (counter > 1000)
                {
                    throw new InvalidOperationException("Auto interval error due to invalid point values or axis minimum/maximum.");
                }
            }

            tempInt = interval;
            // Values below 1 restart counting at 0 and are multiplied up instead.
            if (tempInt < 1.0)
            {
                counter = 0;
            }

            // Example: 0.03 becomes 0.3 and then 3, giving counter -2 and mantissa 3. A negative
            // interval never reaches 1, so it hits the -1000 limit and throws.
            while (tempInt < 1.0)
            {
                counter -= 1;
                tempInt = tempInt * 10;
                if (counter < -1000)
                {
                    throw new InvalidOperationException("Auto interval error due to invalid point values or axis minimum/maximum.");
                }
            }

            // calculate new interval

            double result = interval / Math.Pow(10, counter);

            // A mantissa below 3 rounds to 2, below 7 to 5, and otherwise to 10; exactly 1 gives a
            // mantissa of 10, so the result stays 1.
            if (result < 3)
            {
                result = 2;
            }
            else if (result < 7)
            {
                result = 5;
            }
            else
            {
                result = 10;
            }

            // Scaling back: mantissa 2.5 with counter 2 gives 2 * 100 = 200.
            return result * Math.Pow(10, counter);
        }

        #endregion
    }
}
