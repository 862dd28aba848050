/*
 * Draws threshold and well-boundary lines on the ZedGraph amplitude, histogram and two-channel
 * scatter charts, sets their axis ranges, and checks threshold state across the wells selected in
 * the main analysis table. Threshold and boundary lines are named curves that are created on first
 * use and afterwards cleared and refilled with two points. The scale helpers get a rounded range
 * from MainForm.CalculateAxisInfo, then trim it and adjust it for log axes and clipping.
 * GetMinMaxValues supplies the data ranges those helpers take. Several methods choose channel 0 or
 * 1 by comparing the chart reference with specific chart controls, so a chart that matches none of
 * them skips that channel-specific work.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using System.Drawing.Drawing2D;
using ZenraBex.Properties;

namespace ZenraBex
{
    /// <summary>
    ///  = QSAnalyzeCharts stores information and displays the data from the wells.
    /// </summary>
    public partial class QSAnalyzeCharts : UserControl
    {
        public void CreateWellThresholdStrip(QSZedChart chartControl, string dataSeriesName, double locationLeft, double locationRight, double threshold, Axis axis)
        {
        }

        /// <summary>
        /// Draws a horizontal threshold segment on the named curve, creating the curve if the pane
        /// has none by that name, then passes the threshold to SetThresholdTextInfo for its label.
        /// </summary>
        public void CreateWellThreshold(QSZedChart chartControl, string dataSeriesName, double locationLeft, double locationRight, double threshold)
        {

            // The chart is checked before any curve lookup, so a null chart fails with an argument
            // exception rather than a null dereference.
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            int chartIndex = -1;
            if (chartControl.GraphPane.CurveList.IndexOf(dataSeriesName) < 0)
            {
                chartIndex = chartControl.CreateSeries(dataSeriesName, chartControl.defaultColor, Color.Red, true, false, 3, 1, SymbolType.Circle, true, FillType.None);
                LineItem newLine = ((LineItem)chartControl.GraphPane.CurveList[chartIndex]);
            }
            else
            {
                chartControl.Series(dataSeriesName, false);
            }
            // Clearing first means repeated calls move the line instead of adding to it; for
            // example, left 0, right 5000 and threshold 3000 leave exactly (0,3000) and
            // (5000,3000).
            chartControl.Series(dataSeriesName, false).Clear();
            chartControl.Series(dataSeriesName, false).AddPoint(locationLeft, threshold);
            chartControl.Series(dataSeriesName, false).AddPoint(locationRight, threshold);
            // Only the channel 2 amplitude chart maps to channel 1; every other chart, including
            // histograms, is reported as channel 0.
            int channel = 0;
            if (chartControl == this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                channel = 1;
            }
            // The right end of the segment is passed as the x location for the threshold text.
            SetThresholdTextInfo(chartControl, channel, dataSeriesName, threshold, locationRight, false, false, false);
        }

        /// <summary>
        /// Draws a vertical dashed line at x = location across the Y range the chart has at the
        /// time of the call, so it will not follow later scale changes and should be drawn after
        /// the scales are set.
        /// </summary>
        public void CreateWellBoundary(QSZedChart chartControl, string dataSeriesName, double location, double locationName, string name, int BorderWidth = 2)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }
            LineItem newLine = null;

            int chartIndex = chartControl.GraphPane.CurveList.IndexOf(dataSeriesName);
            if (chartIndex < 0)
            {
                // 255 / 2 is integer division, giving alpha 127, so the line and symbols are
                // half-transparent yellow.
                chartIndex = chartControl.CreateSeries(dataSeriesName,
                                    Color.FromArgb(255 / 2, 255, 255, 0),
                                    Color.FromArgb(255 / 2, 255, 255, 0), true, false, 2, 1,
                                    SymbolType.Circle, false, FillType.None);
                newLine = ((LineItem)chartControl.GraphPane.CurveList[chartIndex]);
                // The dash style is set only when the curve is created; a reused curve keeps
                // whatever style it already has and only loses its points.
                newLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            else
            {
                newLine = ((LineItem)chartControl.GraphPane.CurveList[chartIndex]);
                newLine.Clear();
            }

            // The bottom point is clamped at 0, so a negative axis minimum still starts the line
            // at 0, while a positive minimum such as a log axis start is kept.
            chartControl.Series(dataSeriesName, false).AddPoint(location, Math.Max(0, chartControl.GraphPane.YAxis.Scale.Min));
            // The top point sits .0001 below the current axis maximum.
            chartControl.Series(dataSeriesName, false).AddPoint(location, chartControl.GraphPane.YAxis.Scale.Max - .0001);
        }

        /// <summary>
        /// Replaces the curve's points with a single segment from (xmin, ymin) to (xmax, ymax); the
        /// curve must already exist under that name.
        /// </summary>
        private void setThreshold(QSZedChart chartControl, string thresholdSeriesName, double xmin, double xmax, double ymin, double ymax)
        {
            chartControl.Series(thresholdSeriesName, false).Clear();
            chartControl.Series(thresholdSeriesName, false).AddPoint(xmin, ymin);
            chartControl.Series(thresholdSeriesName, false).AddPoint(xmax, ymax);
        }

        /// <summary>
        /// Resets an axis whose minimum is NaN to a default 0..5 range with a step of 1, using .001
        /// instead of 0 on log axes because a log scale cannot show 0; only the minimum is tested,
        /// so a NaN maximum alone is left as is.
        /// </summary>
        public static void checkAxisForNaN(QSZedChart chart)
        {
            if (double.IsNaN(chart.GraphPane.XAxis.Scale.Min))
            {
                if (!chart.GraphPane.XAxis.Scale.IsLog)
                {
                    chart.GraphPane.XAxis.Scale.Min = 0;
                }
                else
                {
                    chart.GraphPane.XAxis.Scale.Min = .001;
                }
                chart.GraphPane.XAxis.Scale.Max = 5;
                chart.GraphPane.XAxis.Scale.MajorStep = 1;
            }
            if (double.IsNaN(chart.GraphPane.YAxis.Scale.Min))
            {
                if (!chart.GraphPane.YAxis.Scale.IsLog)
                {
                    chart.GraphPane.YAxis.Scale.Min = 0;
                }
                else
                {
                    chart.GraphPane.YAxis.Scale.Min = .001;
                }
                chart.GraphPane.YAxis.Scale.Max = 5;
                chart.GraphPane.YAxis.Scale.MajorStep = 1;
            }
        }

        /// <summary>
        /// True only when at least one well is selected and none of them uses the cluster algorithm
        /// on the given channel; an empty selection gives false.
        /// </summary>
        public bool AreAllSelectedWellsTheThresholdAlgorithm(int channel)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                for (int index = 0; index < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseClusterAlgorithm[channel])
                    {
                        return (false);
                    }
                }
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// True only when at least one well is selected and every one has the manual setting on for
        /// the channel; the first well without it ends the scan, and an empty selection gives
        /// false.
        /// </summary>
        public bool AreAllSelectedWellsManual(int channel)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                for (int index = 0; index < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                {
                    if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseManualSetting[channel])
                    {
                        return (false);
                    }
                }
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Compares the given threshold with each selected well's stored threshold for the chart's
        /// channel, and as a side effect marks every non-matching well that is not on the cluster
        /// algorithm as manual.
        /// </summary>
        public bool DoAllThresholdsMatchAutoPerWellThreshold(QSZedChart chart, double threshold)
        {
            bool match = true;
            string tstring;
            int iter;

            // Both sides go through the same path: MathHelper.RoundToSignificantFigures with 5,
            // Math.Round to a whole number away from zero (2.5 becomes 3), a cast to int and "g7"
            // formatting, so values that end up at the same integer count as equal.
            int igt = (int)(System.Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero));
            tstring = igt.ToString("g7");

            // The channel 1 amplitude and histogram charts read Threshold[0]; the channel 2 pair
            // read Threshold[1]; any other chart does no comparison and returns true.
            if ((chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) || (chart == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram))
            {
                for (iter = 0; iter < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iter++)
                {
                    string tstring1 = ((int)(Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.Threshold[0], 5), MidpointRounding.AwayFromZero))).ToString("g7");
                    if (tstring != tstring1)
                    {
                        match = false;
                        // The loop does not stop at the first mismatch, so all mismatching wells
                        // on the chart's channel get UseManualSetting set, except those on the
                        // cluster algorithm.
                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.UseClusterAlgorithm[0])
                        {
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.UseManualSetting[0] = true;
                        }
                    }
                }
            }
            else if ((chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude) || (chart == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram))
            {
                for (iter = 0; iter < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iter++)
                {
                    string tstring1 = ((int)(Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.Threshold[1], 5), MidpointRounding.AwayFromZero))).ToString("g7");
                    if (tstring != tstring1)
                    {
                        match = false;
                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.UseClusterAlgorithm[1])
                        {
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.UseManualSetting[1] = true;
                        }
                    }
                }
            }
            // An empty selection also returns true, since no well can mismatch.
            return (match);
        }

        /// <summary>
        /// Same rounded comparison as DoAllThresholdsMatchAutoPerWellThreshold, but read-only: it
        /// stops at the first mismatch and changes no well settings.
        /// </summary>
        public bool DoAllThresholdsMatchAutoPerWellThresholdOrig(QSZedChart chart, double threshold)
        {
            bool match = true;
            string tstring;
            int iter;

            int igt = (int)(System.Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero));
            tstring = igt.ToString("g7");

            if ((chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) || (chart == qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram))
            {
                for (iter = 0; iter < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iter++)
                {
                    string tstring1 = ((int)(Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.Threshold[0], 5), MidpointRounding.AwayFromZero))).ToString("g7");
                    if (tstring != tstring1)
                    {
                        match = false;
                        break;
                    }
                }
            }
            else if ((chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude) || (chart == qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram))
            {
                for (iter = 0; iter < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iter++)
                {
                    string tstring1 = ((int)(Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w.Threshold[1], 5), MidpointRounding.AwayFromZero))).ToString("g7");
                    if (tstring != tstring1)
                    {
                        match = false;
                        break;
                    }
                }
            }
            return (match);
        }

        /// <summary>
        /// Sets the histogram title for the chart's channel and, when the matching amplitude
        /// chart's per-well checkbox is checked, shows the well's FixedLabel on that chart's well
        /// button.
        /// </summary>
        public void SetHistogramTitleBasedOnThresholdInformation(QSZedChart chart, Well w)
        {
            if (chart == this.qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                // Both branches write the same label, so with the checkbox checked the label is
                // shown whatever UseManualSetting holds, and with it unchecked the button text is
                // left unchanged.
                if (!w.UseManualSetting[0] && this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked)
                {
                    this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }
                else if (w.UseManualSetting[0] && this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxThresholdPerWell.Checked)
                {
                    this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }
                // The title is set whether or not the checkbox is checked.
                chart.GraphPane.Title.Text = "Channel 1 Histogram";
            }

            else if (chart == this.qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                if (!w.UseManualSetting[1] && this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked)
                {
                    this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }
                else if (w.UseManualSetting[1] && this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxThresholdPerWell.Checked)
                {
                    this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }
                chart.GraphPane.Title.Text = "Channel 2 Histogram";
            }
        }

        /// <summary>
        /// Chooses the font for the boundary text at the given point from the call result and
        /// threshold state of the well whose FixedLabel that text shows; for example, point 3 reads
        /// the text series "Boundary3".
        /// </summary>
        public void SetLabelFormatBasedOnConcentration(QSZedChart chart, int point)
        {
            string label = "Boundary" + point.ToString();
            string wellLabelName = chart.TextSeries(label).Text;
            bool isFoundWell = false;
            int index = 0;
            // The first selected well whose FixedLabel equals the text wins, and its list index is
            // then passed to the threshold and result methods below.
            for (index = 0; index < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
            {

                if (wellLabelName == MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel)
                {
                    isFoundWell = true;
                    break;
                }
            }
            // If no selected well matches, the text keeps its current font.
            if (isFoundWell)
            {
                double FAMThreshold = 0, FAMConfidence;
                double VICThreshold = 0, VICConfidence;

                // Both channels' thresholds are fetched because
                // SetFAMConcVICConcCNVandRatioStrings takes both to produce the per-channel result
                // strings.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out FAMThreshold, out FAMConfidence, index);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out VICThreshold, out VICConfidence, index);

                string FAMConc, VICConc, wellCNV, wellCNV2, wellRatio;
                MainForm.QSMainForm.SetFAMConcVICConcCNVandRatioStrings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w, FAMThreshold, VICThreshold, out FAMConc, out VICConc, out wellCNV, out wellCNV2, out wellRatio, false);

                // Only the two amplitude charts are formatted; for any other chart the values
                // above are computed and not used.
                if (chart == this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    // Exact double equality between the threshold returned for the well and the
                    // well's stored Threshold[0] decides between the bold and the bold italic
                    // style.
                    if (FAMThreshold == MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.Threshold[0])
                    {
                        // "No Call" and "Blank" results get plain text; any other result is bold,
                        // and also italic when the threshold check above failed. The FontSpec
                        // flags are bold, italic, underline, and the size is 12 scaled by
                        // MainForm.scaleRatioY.
                        if ((FAMConc == "No Call") || (FAMConc == "Blank"))
                        {
                            chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, false, false, false);
                        }
                        else chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, true, false, false);
                    }
                    else
                    {
                        if ((FAMConc == "No Call") || (FAMConc == "Blank"))
                        {
                            chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, false, false, false);
                        }
                        else
                            chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, true, true, false);
                    }
                }
                else if (chart == this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    // Same rules as the channel 1 branch, using Threshold[1] and the channel 2
                    // result string.
                    if (VICThreshold == MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.Threshold[1])
                    {
                        if ((VICConc == "No Call") || (VICConc == "Blank"))
                        {
                            chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, false, false, false);
                        }
                        else chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, true, false, false);
                    }
                    else
                    {
                        if ((VICConc == "No Call") || (VICConc == "Blank"))
                        {
                            chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, false, false, false);
                        }
                        else
                            chart.TextSeries(label).FontSpec = new FontSpec("Arial", MainForm.scaleRatioY * 12, Color.Black, true, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Removes every curve from the pane, so named threshold and boundary curves are created
        /// again on their next draw; a null chart is ignored.
        /// </summary>
        private void ClearAllSeriesInChart(QSZedChart chart)
        {
            if (chart != null)
            {
                chart.GraphPane.CurveList.Clear();
            }
        }

        /// <summary>
        /// Keeps the X maximum clipped to the data by default; the Y axis is never clipped.
        /// </summary>
        public static void SetScatterChartScalesAndInterval(QSZedChart chart, double xMax, double xMin, double yMax, double yMin)
        {
            SetScatterChartScalesAndInterval(chart, xMax, xMin, yMax, yMin, true);
        }

        /// <summary>
        /// Sets one axis from a data range: first a rounded range, then log-axis limits, then
        /// optional clipping of the maximum.
        /// </summary>
        public static void SetScatterChartScaleAndInterval(QSZedChart chart, Axis axis, double valueMax, double valueMin, bool ClipScaleToHighestValue)
        {
            SetScatterChartScale(chart, axis, valueMax, valueMin);
            // On a log axis the minimum is raised to at least MinChartScaleAmplitude, and the
            // maximum is pushed to one above the minimum if it is not above it.
            if (axis.Scale.IsLog)
            {
                // can't have a minimum of 0 with a log scale
                if (axis.Scale.Min == 0)
                {
                    axis.Scale.Min = MinChartScaleAmplitude;
                }
                axis.Scale.Min = Math.Max(MinChartScaleAmplitude, axis.Scale.Min);
                if (axis.Scale.Max <= axis.Scale.Min)
                {
                    axis.Scale.Max = axis.Scale.Min + 1;
                }
                // Setting MajorStep to 0 on a log axis drops the linear step that
                // SetScatterChartScale wrote.
                axis.Scale.MajorStep = 0;
            }
            // Clipping runs last and overrides both the rounded and the log-adjusted maximum with
            // the data maximum plus 1; for example, valueMax 18000 gives Max 18001.
            if (ClipScaleToHighestValue)
            {
                axis.Scale.Max = valueMax + 1;
            }
        }


        /// <summary>
        /// Sets the X axis and then the Y axis, with clipping applied to X only when ClipXScale is
        /// true.
        /// </summary>
        public static void SetScatterChartScalesAndInterval(QSZedChart chart, double xMax, double xMin, double yMax, double yMin, bool ClipXScale)
        {
            SetScatterChartScaleAndInterval(chart, chart.GraphPane.XAxis, xMax, xMin, ClipXScale);
            SetScatterChartScaleAndInterval(chart, chart.GraphPane.YAxis, yMax, yMin, false);
        }

        /// <summary>
        /// Sets the axis minimum and step from CalculateAxisInfo, then keeps at most one major step
        /// of headroom above the data maximum.
        /// </summary>
        private static void SetScatterChartScale(QSZedChart chart, Axis axis, double valueMax, double valueMin)
        {

            double niceValMin = 0, niceValMax = 0, majorStep = 0;

            // The values 10 and 7.0 and the two false flags are passed through unchanged to
            // MainForm.CalculateAxisInfo, which fills the rounded minimum, maximum and step.
            MainForm.CalculateAxisInfo(valueMin, valueMax, ref niceValMin, ref niceValMax, ref majorStep, 10, false, false, 7.0);

            axis.Scale.Min = niceValMin;
            axis.Scale.MajorStep = majorStep;
            // For a data range under 10, valueMax becomes 10 when it already equals the rounded
            // maximum, otherwise the rounded maximum, so the trimming below cannot cut under the
            // rounded maximum.
            if (valueMax - valueMin < 10)
            {
                if (valueMax == niceValMax)
                {
                    valueMax = 10;
                }
                else
                {
                    valueMax = niceValMax;
                }
            }
            // Trimming example: valueMax 23, rounded maximum 50, step 10 gives 40, then 30, and
            // stops because 23 is not below 20, leaving Max 30; a valueMax of 10 or less is never
            // trimmed.
            if (valueMax > 10)
            {
                while (valueMax < niceValMax - majorStep)
                {
                    niceValMax = niceValMax - majorStep;
                }
            }
            axis.Scale.Max = niceValMax;
        }

        /// <summary>
        /// Sets both axes with the rounded range only, with no log-axis limits and no clipping.
        /// </summary>
        private static void SetScatterChartScales(QSZedChart chart, double xMax, double xMin, double yMax, double yMin)
        {
            SetScatterChartScale(chart, chart.GraphPane.XAxis, xMax, xMin);
            SetScatterChartScale(chart, chart.GraphPane.YAxis, yMax, yMin);
        }

        /// <summary> Pull the min/max values out of the sample amplitudes </summary>
        public void GetMinMaxValues(QSZedChart chart, out double xmax, out double xmin, out double ymax, out double ymin)
        {

            // Returns 0..10 on both axes when no well counts, because results only ever widen the
            // defaults; a chart that matches no branch also returns these defaults.
            int iter = 0;
            Well w = null;

            xmin = ymin= 0;
            xmax = ymax = 10;
            int chan;

            // On the amplitude charts x is the running event count, so x covers the wells laid end
            // to end, while y covers that channel's amplitudes.
            if ((chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) || (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude))
            {
                int count = 0;
                if (chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    chan = 0;
                }
                else chan = 1;
                for (iter = 0; iter < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iter++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w;
                    // Wells whose assay type on this channel is Type_NotUsed add neither events
                    // nor amplitudes.
                    if (w.AssayType[chan] != Well.Type_NotUsed)
                    {
                        // count is cumulative, so wells with 100 and 250 displayed events give an
                        // xmax of 350, or 10 if the total is smaller.
                        count += w.TotalDisplayedEvents;
                        xmin = Math.Min(xmin, count);
                        xmax = Math.Max(xmax, count);
                        // Wells with no minimum or maximum amplitude recorded leave the range
                        // unchanged.
                        if (w.MinAmplitude[chan] != null)
                            ymin = Math.Min(ymin, (double)w.MinAmplitude[chan]);
                        if (w.MaxAmplitude[chan] != null)
                            ymax = Math.Max(ymax, (double)w.MaxAmplitude[chan]);
                    }
                }
            }
            else if (chart == this.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
            {
                // On the two-channel scatter chart x is the channel 2 amplitude and y the channel
                // 1 amplitude, using only wells where both channels are in use.
                for (iter = 0; iter < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iter++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iter].w;
                    if ((w.AssayType[0] != Well.Type_NotUsed) && (w.AssayType[1] != Well.Type_NotUsed))
                    {
                        if (w.MinAmplitude[1] != null)
                            xmin = Math.Min(xmin, (double)w.MinAmplitude[1]);
                        if (w.MaxAmplitude[1] != null)
                            xmax = Math.Max(xmax, (double)w.MaxAmplitude[1]);
                        if (w.MinAmplitude[0] != null)
                            ymin = Math.Min(ymin, (double)w.MinAmplitude[0]);
                        if (w.MaxAmplitude[0] != null)
                            ymax = Math.Max(ymax, (double)w.MaxAmplitude[0]);
                    }
                }
            }
        }

    }
}
