/*
 * Holds the shared settings code for two channels (FAM and VIC), each with an amplitude chart and
 * a histogram. The per-channel threshold fields drive three things: splitting points into positive
 * and negative series with shading from 0 to the threshold, a threshold line series, and the
 * histogram cursor. The channel-specific Update methods bind each chart to its threshold and
 * manual scale fields. Manual Y scales are corrected and written back by CheckManualAxesScale,
 * while automatic ones are handed back to the chart as NaN limits. SetChartMode switches the
 * cursor and zoom behaviour between threshold setting and zooming.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSRunCharts
    {
        /// <summary>Start of a run: empty charts, automatic thresholds and scales.</summary>
        public void Initialize()
        {
            // The amplitude charts keep their data in "seriesAmplitude" and the histograms in
            // "Default". ClearSeries skips names a chart does not have.
            foreach (QSChart chart in new[] { chartFAM, chartVIC })
                ClearSeries(chart, "seriesAmplitude", "seriesPosAmplitude", "seriesNegAmplitude", "seriesThreshold");
            foreach (QSChart chart in new[] { chartFAMHistogram, chartVICHistogram })
                ClearSeries(chart, "Default", "HistogramPosAmplitude", "HistogramNegAmplitude", "seriesThreshold");
            autoFAMYScale = autoVICYScale = true;
            checkBoxAutoThresholdFAM.Checked = checkBoxAutoThresholdVIC.Checked = true;
            autoThreshholdingFAM = autoThreshholdingVIC = true;
            // Both thresholds restart at 0, and the text boxes and labels are set to match.
            FAMThreshold = VICThreshold = 0;
            textBoxFAMThreshold.Text = labelFAMThreshold2.Text = textBoxVICThreshold.Text = labelVICThreshold2.Text = "0";
            ResetCharts = false;
        }

        private static void ClearSeries(QSChart chart, params string[] names)
        {
            foreach (string name in names)
                if (chart.Series.IndexOf(name) >= 0) QSAnalyzeCharts.ClearPointsQuick(chart.Series[name].Points);
        }

        /// <summary>
        /// Returns true only when the text parses as an int, so out-of-range text such as
        /// "3000000000" gives false.
        /// </summary>
        private static bool IsInt32(string text) { int value; return int.TryParse(text, out value); }

        private static void HideCursor(QSChart chart) { QSAnalyzeCharts.HideCursor(chart); }

        /// <summary>An axis whose minimum is NaN gets 0 to 5 by 1 (0.001 to 5 on a log axis).</summary>
        private static void checkAxisForNaN(QSChart chart)
        {
            // A NaN minimum leaves the chart library to scale the axis itself. A log axis cannot
            // reach 0, so it gets .001 instead.
            foreach (Axis axis in new[] { chart.ChartAreas["Default"].AxisX, chart.ChartAreas["Default"].AxisY })
                if (double.IsNaN(axis.Minimum))
                {
                    axis.Minimum = axis.IsLogarithmic ? .001 : 0;
                    axis.Maximum = 5;
                    axis.Interval = 1;
                }
        }

        /// <summary>
        /// Threshold mode: a red cursor line at the amplitude (horizontal on the amplitude chart,
        /// vertical on the histogram), no zoom. Zoom mode: zoomable axes, no cursor lines.
        /// </summary>
        private void SetChartMode(QSChart chart, MainForm.ChartSelectMode mode)
        {
            // The mode is one field for the whole form, so setting it for one chart sets it for
            // all.
            chartSelectMode = mode;
            ChartArea area = chart.ChartAreas["Default"];
            bool threshold = mode == MainForm.ChartSelectMode.SET_THRESHOLD;
            // Histograms take the threshold along X, so they show the vertical CursorX line.
            // Amplitude charts take it along Y and show CursorY.
            bool histogram = chart == chartFAMHistogram || chart == chartVICHistogram;
            area.AxisX.ScaleView.Zoomable = area.AxisY.ScaleView.Zoomable = !threshold;
            area.CursorX.LineColor = threshold && histogram ? Color.Red : Color.Transparent;
            area.CursorY.LineColor = threshold && !histogram ? Color.Red : Color.Transparent;
            // A transparent selection in threshold mode stops a drag from painting a zoom
            // rectangle.
            area.CursorX.SelectionColor = area.CursorY.SelectionColor = threshold ? Color.Transparent : Color.LightGray;
        }

        /// <summary>The zoom-out buttons are offered in zoom mode.</summary>
        private void ShowHideZoomOutButtons()
        {
            buttonZoomOutFAM.Visible = buttonZoomOutFAMHistogram.Visible = buttonZoomOutVIC.Visible = buttonZoomOutVICHistogram.Visible =
                chartSelectMode == MainForm.ChartSelectMode.ZOOM_IN;
        }

        /// <summary>Marks the button of the chart type shown; the channel choice is hidden in the 2-D view.</summary>
        private void UpdateChartSelection()
        {
            MainForm.ChartType type = MainForm.QSMainForm.QSRunChartType;
            borderlessButtonFAMvsVICZed.Font = new Font(borderlessButtonFAMvsVICZed.Font, type == MainForm.ChartType.FAM_VERSUS_VIC ? FontStyle.Bold : FontStyle.Regular);
            borderlessButtonFAMVICZed.Font = new Font(borderlessButtonFAMVICZed.Font, type != MainForm.ChartType.FAM_VERSUS_VIC ? FontStyle.Bold : FontStyle.Regular);
            panelChartSelection.Visible = type != MainForm.ChartType.FAM_VERSUS_VIC;
        }

        private void SetChartSelectionRadioButtons()
        {
            MainForm.ChartType type = MainForm.QSMainForm.QSRunChartType;
            // FAM_VERSUS_VIC leaves the radio buttons as they were.
            if (type == MainForm.ChartType.FAM) radioButtonFAM.Checked = true;
            else if (type == MainForm.ChartType.VIC) radioButtonVIC.Checked = true;
            else if (type == MainForm.ChartType.FAM_VIC) radioButtonFAM_VIC.Checked = true;
        }

        /// <summary>
        /// Applies a manual Y scale to an amplitude chart (automatic scales are left alone): an
        /// empty range is widened by one, a missing step gives five steps, and more than 50 steps
        /// are cut to 50. The corrected values are kept.
        /// </summary>
        private void CheckManualAxesScale(MainForm.ChartType type, QSChart chart, double max, double min, double interval)
        {
            bool fam = type == MainForm.ChartType.FAM;
            if (fam ? autoFAMYScale : autoVICYScale) return;
            // With max 10, min 10 and interval 0, max becomes 11 and the interval 0.2. With a
            // range of 1000 and interval 5 there are 200 steps, so the interval becomes 20.
            if (max == min) max++;
            if (interval <= 0) interval = (max - min) / 5;
            if ((max - min) / interval > 50) interval = (max - min) / 50;
            Axis axis = chart.ChartAreas["Default"].AxisY;
            axis.Maximum = max; axis.Minimum = min; axis.Interval = interval;
            // Storing the corrected values means the next call starts from a valid scale.
            if (fam) { FAMYMax = max; FAMYMin = min; FAMYInterval = interval; }
            else { VICYMax = max; VICYMin = min; VICYInterval = interval; }
        }

        /// <summary>Manual scales are applied; automatic ones are handed back to the chart.</summary>
        private void SetAmplitudeChartScales()
        {
            // Each tuple holds the chart, its auto flag as it is when the loop starts, and its
            // channel type.
            foreach (var c in new[] { Tuple.Create(chartFAM, autoFAMYScale, MainForm.ChartType.FAM), Tuple.Create(chartVIC, autoVICYScale, MainForm.ChartType.VIC) })
            {
                if (c.Item2)
                {
                    Axis axis = c.Item1.ChartAreas["Default"].AxisY;
                    // NaN limits and a zero interval let the chart choose its own range again.
                    axis.Maximum = axis.Minimum = double.NaN;
                    axis.Interval = 0;
                }
                else if (c.Item3 == MainForm.ChartType.FAM) CheckManualAxesScale(MainForm.ChartType.FAM, chartFAM, FAMYMax, FAMYMin, FAMYInterval);
                else CheckManualAxesScale(MainForm.ChartType.VIC, chartVIC, VICYMax, VICYMin, VICYInterval);
            }
        }

        /// <summary>Splits the droplets at the threshold into the positive and negative series and shades 0 to the threshold.</summary>
        private static void FilterAmplitudes(QSChart chart, double threshold)
        {
            ChartArea area = chart.ChartAreas["Default"];
            area.AxisY.StripLines.Clear();
            // Only a linear Y axis gets the shading.
            if (!area.AxisY.IsLogarithmic)
                area.AxisY.StripLines.Add(new StripLine { BackColor = Color.FromArgb(60, 241, 185, 168), IntervalOffset = 0, StripWidth = Math.Max(0, threshold) });
            ClearSeries(chart, "seriesNegAmplitude", "seriesPosAmplitude");
            // With FilterMatchedPoints false, the Filter calls keep the points that meet the
            // condition. A point equal to the threshold goes to the negative series, and the
            // source series is left unchanged.
            chart.DataManipulator.FilterMatchedPoints = false;
            chart.DataManipulator.Filter(CompareMethod.LessThanOrEqualTo, threshold, "seriesAmplitude", "seriesNegAmplitude");
            chart.DataManipulator.Filter(CompareMethod.MoreThan, threshold, "seriesAmplitude", "seriesPosAmplitude");
        }

        /// <summary>Splits the histogram at the threshold and shades 0 to the threshold.</summary>
        private static void FilterHistogram(QSChart chart, double threshold)
        {
            ChartArea area = chart.ChartAreas["Default"];
            area.AxisX.StripLines.Clear();
            area.AxisX.StripLines.Add(new StripLine { BackColor = Color.FromArgb(60, 241, 185, 168), IntervalOffset = 0, StripWidth = Math.Max(0, threshold) });
            ClearSeries(chart, "HistogramNegAmplitude", "HistogramPosAmplitude");
            chart.DataManipulator.FilterMatchedPoints = false;
            // The "X" argument filters on the bin position, which is the amplitude, not on the bar
            // height.
            chart.DataManipulator.Filter(CompareMethod.LessThanOrEqualTo, threshold, "Default", "HistogramNegAmplitude", "X");
            chart.DataManipulator.Filter(CompareMethod.MoreThan, threshold, "Default", "HistogramPosAmplitude", "X");
        }

        /// <summary>The threshold as a horizontal line across all droplets.</summary>
        private static void ThresholdLine(QSChart chart, double threshold)
        {
            Series line = chart.Series["seriesThreshold"];
            QSAnalyzeCharts.ClearPointsQuick(line.Points);
            line.Points.AddXY(0, threshold);
            // The line runs from X 0 to the point count, so 250 points give (0, t) to (250, t).
            // The floor of 1 keeps two separate ends when the series is empty.
            line.Points.AddXY(Math.Max(1, chart.Series["seriesAmplitude"].Points.Count), threshold);
        }

        /// <summary>The threshold as a vertical line from 0 to the highest histogram bar.</summary>
        private static void HistogramThresholdLine(QSChart chart, double threshold)
        {
            Series line = chart.Series["seriesThreshold"];
            // DefaultIfEmpty gives a height of 1 for an empty histogram, where Max would otherwise
            // throw.
            double top = chart.Series["Default"].Points.Select(p => p.YValues[0]).DefaultIfEmpty(1).Max();
            QSAnalyzeCharts.ClearPointsQuick(line.Points);
            line.Points.AddXY(threshold, 0);
            line.Points.AddXY(threshold, top);
        }

        private void UpdateFAMFilterChartSettings() { FilterAmplitudes(chartFAM, FAMThreshold); }
        private void UpdateVICFilterChartSettings() { FilterAmplitudes(chartVIC, VICThreshold); }
        private void UpdateFAMHistogramFilterChartSettings() { FilterHistogram(chartFAMHistogram, FAMThreshold); }
        private void UpdateVICHistogramFilterChartSettings() { FilterHistogram(chartVICHistogram, VICThreshold); }
        private void UpdateFAMThresholdLine() { ThresholdLine(chartFAM, FAMThreshold); }
        private void UpdateVICThresholdLine() { ThresholdLine(chartVIC, VICThreshold); }
        private void UpdateFAMHistogramThresholdLine() { HistogramThresholdLine(chartFAMHistogram, FAMThreshold); }
        private void UpdateVICHistogramThresholdLine() { HistogramThresholdLine(chartVICHistogram, VICThreshold); }
        private void UpdateFAMHistogramCursor() { chartFAMHistogram.ChartAreas["Default"].CursorX.SetCursorPosition(FAMThreshold); }
        private void UpdateVICHistogramCursor() { chartVICHistogram.ChartAreas["Default"].CursorX.SetCursorPosition(VICThreshold); }

        /// <summary>Scale, positive/negative split and threshold line of a channel's amplitude chart.</summary>
        private void UpdateFAMChartSettings()
        {
            // The order matters: a manual scale is applied first (CheckManualAxesScale skips auto
            // scales), then the positive and negative series are rebuilt from seriesAmplitude,
            // then the line is sized to its point count.
            CheckManualAxesScale(MainForm.ChartType.FAM, chartFAM, FAMYMax, FAMYMin, FAMYInterval);
            UpdateFAMFilterChartSettings();
            UpdateFAMThresholdLine();
        }

        private void UpdateVICChartSettings()
        {
            CheckManualAxesScale(MainForm.ChartType.VIC, chartVIC, VICYMax, VICYMin, VICYInterval);
            UpdateVICFilterChartSettings();
            UpdateVICThresholdLine();
        }
    }
}
