/*
 * Draws and refreshes the helper series on the amplitude, histogram and two-channel scatter
 * charts: horizontal threshold lines, shaded threshold strips and vertical well boundaries. It
 * also derives axis ranges and intervals from the selected wells. A helper series is created once
 * by name, styled only on creation except for well boundaries, and later calls reuse it after
 * emptying its points with ClearPointsQuick. For scaling, GetMinMaxValues collects data extents
 * over MainForm's selectedAnalyzePlateWellList, which feeds SetScatterChartScalesAndInterval, then
 * SetScatterChartScale (via MainForm.CalculateAxisInfo), then interval and log-axis adjustments.
 * UpdateTargetThresholdChart turns a mouse position into a threshold value and colours the line by
 * comparing it, after rounding, with the well's stored threshold, using index 0 for the
 * first-channel charts and 1 for the second.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {

        /// <summary>
        /// Replaces the points of a series named thresholdSeriesName with one segment from (xmin,
        /// ymin) to (xmax, ymax). Nothing here creates the series, so it must already exist on the
        /// chart.
        /// </summary>
        private void setThreshold(QSChart chartControl, string thresholdSeriesName, double xmin, double xmax,
            double ymin, double ymax)
        {
            // Emptying the points first makes repeated calls redraw the segment instead of adding
            // more points to it.
            ClearPointsQuick(chartControl.Series[thresholdSeriesName].Points);
            chartControl.Series[thresholdSeriesName].Points.AddXY(xmin, ymin);
            chartControl.Series[thresholdSeriesName].Points.AddXY(xmax, ymax);
        }

        /// <summary>
        /// Fills a closed rectangle in an Area series from locationLeft to locationRight, reaching
        /// from the bottom of the value range up to threshold. For example, left 0, right 100 and
        /// threshold 5000 on a linear axis give (0,5000), (100,5000), (100,0), (0,0). The fill is a
        /// fixed semi-transparent colour set only when the series is first made; an existing series
        /// keeps its current style.
        /// </summary>
        public void CreateWellThresholdStrip(QSChart chartControl, string dataSeriesName, double locationLeft,
            double locationRight, double threshold, Axis axis)
        {
            if (chartControl == null) throw new ArgumentNullException("chartControl");
            Series series = null;
            // IndexOf returns a negative value when no series has this name, so only the first
            // call for a name creates and styles it.
            if (chartControl.Series.IndexOf(dataSeriesName) < 0)
            {
                series = new Series();
                series = chartControl.Series.Add(dataSeriesName);
                series.BorderColor = Color.Transparent;
                series.BorderWidth = 0;
                series.ChartArea = "Default";
                series.ChartType = SeriesChartType.Area;
                series.Color = Color.FromArgb(60, 241, 185, 168);
                series.ShadowColor = Color.Transparent;
                series.SmartLabelStyle.Enabled = false;
            }
            else
            {
                series = chartControl.Series[dataSeriesName];
            }

            // The points are emptied before the threshold test, so a disabled strip also carries
            // no stale rectangle.
            ClearPointsQuick(chartControl.Series[dataSeriesName].Points);

            // Only a threshold of exactly zero hides the strip; negative and positive thresholds
            // are both drawn.
            if (threshold == 0)
                chartControl.Series[dataSeriesName].Enabled = false;
            else
            {
                // A logarithmic axis cannot place zero, so the bottom edge sits at axis.Minimum
                // there; the linear branch uses 0 instead.
                if (axis.IsLogarithmic)
                {
                    chartControl.Series[dataSeriesName].Enabled = true;
                    chartControl.Series[dataSeriesName].Points.AddXY(locationLeft, threshold);
                    chartControl.Series[dataSeriesName].Points.AddXY(locationRight, threshold);
                    chartControl.Series[dataSeriesName].Points.AddXY(locationRight, axis.Minimum);
                    chartControl.Series[dataSeriesName].Points.AddXY(locationLeft, axis.Minimum);
                    // Called only when points were added; the disabled case returns without it.
                    chartControl.Update();
                }
                else
                {
                    chartControl.Series[dataSeriesName].Enabled = true;
                    chartControl.Series[dataSeriesName].Points.AddXY(locationLeft, threshold);
                    chartControl.Series[dataSeriesName].Points.AddXY(locationRight, threshold);
                    chartControl.Series[dataSeriesName].Points.AddXY(locationRight, 0);
                    chartControl.Series[dataSeriesName].Points.AddXY(locationLeft, 0);
                    chartControl.Update();
                }
            }
        }

        /// <summary>
        /// Draws a two-point horizontal line at y = threshold between locationLeft and
        /// locationRight in a Line series. Smart-label settings are applied only when the series is
        /// created. Unlike the strip, a zero threshold is still drawn, as a line along y = 0.
        /// </summary>
        public void CreateWellThreshold(QSChart chartControl, string dataSeriesName, double locationLeft,
            double locationRight, double threshold)
        {
            if (chartControl == null) throw new ArgumentNullException("chartControl");
            Series series = null;
            if (chartControl.Series.IndexOf(dataSeriesName) < 0)
            {
                series = new Series();
                series = chartControl.Series.Add(dataSeriesName);
                series.BorderColor = Color.FromArgb(180, 26, 59, 105);
                series.BorderWidth = 2;
                series.ChartArea = "Default";
                series.ChartType = SeriesChartType.Line;
                series.Color = Color.Red;
                series.BorderDashStyle = ChartDashStyle.Solid;
                series.Legend = "Default";
                series.ShadowColor = Color.Transparent;
                series.SmartLabelStyle.Enabled = true;
                series.CustomProperties = "LabelStyle=TopLeft";
                series.SmartLabelStyle.IsMarkerOverlappingAllowed = true;
                series.SmartLabelStyle.IsOverlappedHidden = false;
                series.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.No;
                series.SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;
                series.SmartLabelStyle.CalloutLineAnchorCapStyle = LineAnchorCapStyle.Arrow;
                series.SmartLabelStyle.CalloutLineColor = Color.Transparent;
                series.SmartLabelStyle.CalloutLineWidth = 0;
                // Smart labels may be shifted to the left, to the right or to the four corners to
                // avoid overlap, but not straight up or down.
                series.SmartLabelStyle.MovingDirection = LabelAlignmentStyles.Right | LabelAlignmentStyles.Left |
                                                         LabelAlignmentStyles.TopLeft |
                                                         LabelAlignmentStyles.TopRight |
                                                         LabelAlignmentStyles.BottomLeft |
                                                         LabelAlignmentStyles.BottomRight;
            }
            else
            {
                series = chartControl.Series[dataSeriesName];
            }

            ClearPointsQuick(chartControl.Series[dataSeriesName].Points);
            // The line's x extent is taken from the caller, so each well or range can have its own
            // segment.
            chartControl.Series[dataSeriesName].Points.AddXY(locationLeft, threshold);
            chartControl.Series[dataSeriesName].Points.AddXY(locationRight, threshold);
        }

        /// <summary>
        /// Draws a vertical dash-dot line at x = location that spans the current Y axis of the
        /// "Default" area. BorderWidth defaults to 2.
        /// </summary>
        public void CreateWellBoundary(QSChart chartControl, string dataSeriesName, double location,
            double locationName, string name, int BorderWidth = 2)
        {
            if (chartControl == null) throw new ArgumentNullException("chartControl");
            Series series = null;
            if (chartControl.Series.IndexOf(dataSeriesName) < 0)
            {
                series = new Series();
                series = chartControl.Series.Add(dataSeriesName);
                series.BorderColor = Color.FromArgb(180, 26, 59, 105);
                series.BorderWidth = BorderWidth;
                series.ChartArea = "Default";
                series.ChartType = SeriesChartType.Line;
                series.Color = Color.FromArgb(127, 255, 255, 0);
                series.BorderDashStyle = ChartDashStyle.DashDot;
                series.Legend = "Default";
                series.ShadowColor = Color.Black;
            }
            else
            {
                // An existing series is restyled on every call, so a different BorderWidth or a
                // changed style takes effect on reuse, not only on creation.
                series = chartControl.Series[dataSeriesName];
                ClearPointsQuick(series.Points);
                series.BorderColor = Color.FromArgb(180, 26, 59, 105);
                series.BorderWidth = BorderWidth;
                series.ChartArea = "Default";
                series.ChartType = SeriesChartType.Line;
                series.Color = Color.FromArgb(127, 255, 255, 0);
                series.BorderDashStyle = ChartDashStyle.DashDot;
                series.Legend = "Default";
                series.ShadowColor = Color.Black;
            }

            ClearPointsQuick(chartControl.Series[dataSeriesName].Points);
            // The lower end is clamped at zero: an axis minimum of -500 starts the line at 0,
            // while a minimum of 200 starts it at 200.
            chartControl.Series[dataSeriesName].Points.AddXY(location, Math.Max(0, chartControl.ChartAreas["Default"].AxisY.Minimum));
            // The upper end sits 0.0001 below AxisY.Maximum, so the endpoint stays strictly inside
            // the axis range. Both ends are read from the axis as it is now, so the axis should be
            // scaled before this call.
            chartControl.Series[dataSeriesName].Points.AddXY(location, chartControl.ChartAreas["Default"].AxisY.Maximum - 0.0001);
        }

        /// <summary>
        /// Checks each axis of the "Default" area on its own. When its Minimum is NaN, it gets a
        /// fixed 0 to 5 range with interval 1, or 0.001 to 5 on a logarithmic axis. Only Minimum is
        /// tested; Maximum and Interval are overwritten only in that case.
        /// </summary>
        public static void checkAxisForNaN(QSChart chart)
        {
            if (double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum))
            {
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == false)
                {
                    chart.ChartAreas["Default"].AxisX.Minimum = 0.0;
                }
                else
                {
                    // Zero cannot be shown on a logarithmic axis, so a small positive minimum is
                    // used.
                    chart.ChartAreas["Default"].AxisX.Minimum = 0.001;
                }

                chart.ChartAreas["Default"].AxisX.Maximum = 5.0;
                chart.ChartAreas["Default"].AxisX.Interval = 1.0;
            }

            if (double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum))
            {
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                {
                    chart.ChartAreas["Default"].AxisY.Minimum = 0.0;
                }
                else
                {
                    chart.ChartAreas["Default"].AxisY.Minimum = 0.001;
                }

                chart.ChartAreas["Default"].AxisY.Maximum = 5.0;
                chart.ChartAreas["Default"].AxisY.Interval = 1.0;
            }
        }

        /// <summary>
        /// Returns whether every selected well's stored threshold equals threshold for the channel
        /// this chart shows. Index 0 is used for the first-channel histogram and amplitude charts,
        /// and index 1 for the second-channel ones. It returns true for an empty selection or for
        /// any other chart, and it stops at the first mismatch.
        /// </summary>
        public bool DoAllThresholdsMatchAutoPerWellThreshold(QSChart chart, double threshold)
        {
            bool retVal = true;
            // Both sides pass through the same steps: MathHelper.RoundToSignificantFigures with 5
            // figures, then Math.Round to an integer with ties going away from zero. For example,
            // 1234.5 becomes 1235, where the default rounding would give 1234.
            int correctedThreshold =
                (int) Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero);
            // Formatting an int with "g7" yields its plain digits, so the string test amounts to
            // equality of the two rounded integers.
            string formattedThreshold = correctedThreshold.ToString("g7");

            if (chart == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram ||
                chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
                {
                    if (formattedThreshold !=
                        ((int)
                            Math.Round(
                                MathHelper.RoundToSignificantFigures(
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Threshold[0], 5),
                                MidpointRounding.AwayFromZero)).ToString("g7"))
                    {
                        retVal = false;
                        break;
                    }
                }
            }
            else if (chart == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram ||
                     chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
                {
                    if (formattedThreshold !=
                        ((int)
                            Math.Round(
                                MathHelper.RoundToSignificantFigures(
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Threshold[1], 5),
                                MidpointRounding.AwayFromZero)).ToString("g7"))
                    {
                        retVal = false;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// For a channel histogram, puts the well's FixedLabel on that channel's well button when
        /// single-well mode is on for the channel. Both the auto and the manual branch set the same
        /// text. The histogram title is always reset to the fixed "Channel N Histogram" text. If
        /// single-well mode is off the button is left as it is, and any other chart is ignored.
        /// </summary>
        public void SetHistogramTitleBasedOnThresholdInformation(QSChart chart, Well w)
        {
            if(chart == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                if(!w.UseManualSetting[0] && w.UseSingleWell[0])
                {
                    string autoTitle = " - " + w.FixedLabel + " Auto";
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }
                else if (w.UseManualSetting[0] && w.UseSingleWell[0])
                {
                    string manualTitle = " - " + w.FixedLabel + " Manual";
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }

                // Titles[0] must exist on the histogram chart.
                qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.Titles[0].Text = "Channel 1 Histogram";
            }
            else if(chart == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                if(!w.UseManualSetting[1] && w.UseSingleWell[1])
                {
                    string autoTitle = " - " + w.FixedLabel + " Auto";
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }
                else if(w.UseManualSetting[1] && w.UseSingleWell[1])
                {
                    string manualTitle = " - " + w.FixedLabel + " Manual";
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonWell.Text = w.FixedLabel;
                }

                qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.Titles[0].Text = "Channel 2 Histogram";
            }
        }

        /// <summary>
        /// Sets the font of one label in the "Boundary" series from the matching well's
        /// concentration result. The match is the first selected well whose FixedLabel equals the
        /// point's label; if none matches, the font is left unchanged. The font is Regular for "No
        /// Call" or "Blank", Bold when the converted threshold equals the stored one, and Bold
        /// Italic otherwise.
        /// </summary>
        public void SetLabelFormatBasedOnConcentration(QSChart chart, int point)
        {
            string wellLabel = chart.Series["Boundary"].Points[point].Label;
            bool foundPoint = false;
            int pointIndex = 0;
            // pointIndex keeps its value after the break and is then used as the well's index in
            // the selected list for the threshold and concentration lookups.
            for (pointIndex = 0; pointIndex < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++pointIndex)
            {
                if (wellLabel == MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pointIndex].w.FixedLabel)
                {
                    foundPoint = true;
                    break;
                }
            }

            if (foundPoint == true)
            {
                double convertedFAMThreshold;
                double confidenceFAM;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out convertedFAMThreshold, out confidenceFAM, pointIndex);
                double convertedVICThreshold;
                double confidenceVIC;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out convertedVICThreshold, out confidenceVIC, pointIndex);
                string FAMConcentration;
                string VICConcentration;
                string CNV;
                string Ratio;
                string TargetName;

                // Both channels' strings come back from one call; only the one for the chart being
                // formatted is read below.
                MainForm.QSMainForm.SetFAMConcVICConcCNVandRatioStrings(
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pointIndex].w,
                    convertedFAMThreshold, convertedVICThreshold, out FAMConcentration,
                    out VICConcentration, out CNV, out Ratio, out TargetName, false);

                if (chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    // This is an exact double comparison, with no rounding. Any difference between
                    // the converted threshold and the stored Threshold[0] moves a called well from
                    // Bold to Bold Italic.
                    if (convertedFAMThreshold ==
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pointIndex].w.Threshold[0])
                    {
                        if (FAMConcentration == "No Call" || FAMConcentration == "Blank")
                        {
                            // The point size scales with MainForm.scaleRatioY; a ratio of 1.5
                            // gives 14.625 points.
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
                        }
                        else
                        {
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
                        }
                    }
                    else
                    {
                        if (FAMConcentration == "No Call" || FAMConcentration == "Blank")
                        {
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
                        }
                        else
                        {
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte) (0)));
                        }
                    }
                }
                else if (chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    // The same rules as the first channel, applied to VICConcentration and
                    // Threshold[1].
                    if (convertedVICThreshold ==
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pointIndex].w.Threshold[1])
                    {
                        if (VICConcentration == "No Call" || VICConcentration == "Blank")
                        {
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        }
                        else
                        {
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        }
                    }
                    else
                    {
                        if (VICConcentration == "No Call" || VICConcentration == "Blank")
                        {
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        }
                        else
                        {
                            chart.Series["Boundary"].Points[point].Font = new Font("Arial",
                                MainForm.scaleRatioY*9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the points of every series but keeps the series and their styles. A null chart
        /// is ignored.
        /// </summary>
        private void ClearAllSeriesInChart(QSChart chart)
        {
            if (chart != null)
            {
                for (int i = 0; i < chart.Series.Count; ++i)
                {
                    ClearPointsQuick(chart.Series[i].Points);
                }
            }
        }

        /// <summary>
        /// Same as the six-argument overload with ClipXScale set to true.
        /// </summary>
        public static void SetScatterChartScalesAndInterval(QSChart chart, double xMax,
            double xMin, double yMax, double yMin)
        {
            QSAnalyzeCharts.SetScatterChartScalesAndInterval(chart, xMax, xMin, yMax, yMin, true);
        }

        /// <summary>
        /// Sets the axis range first, then the interval. For example, a linear axis scaled to 0 to
        /// 25000 gets an interval of 5000. A logarithmic axis gets a minimum of at least
        /// MinChartScaleAmplitude, a maximum above that minimum and an automatic interval. With
        /// ClipScaleToHighestValue the maximum is overwritten last, after the interval was fixed.
        /// So with a range of 0 to 25000 and valueMax 23000, the axis ends at 23001 while the
        /// interval stays 5000.
        /// </summary>
        public static void SetScatterChartScaleAndInterval(QSChart chart, Axis axis, double valueMax,
            double valueMin, bool ClipScaleToHighestValue)
        {
            SetScatterChartScale(chart, axis, valueMax, valueMin);

            // Then, for Axis.Interval, for linear scale we usually set it be (Axis.Maximum - Axis.Minimum) / 5; 
            // yet, for logarithmic scale, no need to set Axis.Interval; 
            // because logarithmic scale is automatically calculated by chart component
            if(axis.IsLogarithmic == false)
            {
                axis.Interval = (axis.Maximum - axis.Minimum) / 5;
            }
            else
            {
                if (axis.Minimum == 0)
                {
                    // The next line also lifts negative or very small minimums; this one covers
                    // zero explicitly.
                    axis.Minimum =MinChartScaleAmplitude;
                }
                axis.Minimum =Math.Max(MinChartScaleAmplitude, axis.Minimum);
                if(axis.Maximum <= axis.Minimum)
                {
                    // A collapsed range is widened by one unit; a minimum and maximum both at 100
                    // become 100 to 101.
                    axis.Maximum = axis.Minimum + 1;
                }
                axis.Interval = 0;
            }

            // Finally, to see those dragged amplitude out of chart area, 
            // set Axis.Maximum be (valueMax + 1)
            if (ClipScaleToHighestValue == true)
            {
                axis.Maximum = valueMax + 1;
            }
        }

        public static void SetScatterChartScalesAndInterval(QSChart chart, double xMax, double xMin,
            double yMax, double yMin, bool ClipXScale)
        {
            // Y is scaled first and never clipped; X follows and is clipped only when ClipXScale
            // is set.
            QSAnalyzeCharts.SetScatterChartScaleAndInterval(chart, chart.ChartAreas["Default"].AxisY, yMax, yMin, false);
            QSAnalyzeCharts.SetScatterChartScaleAndInterval(chart, chart.ChartAreas["Default"].AxisX, xMax, xMin, ClipXScale);
        }

        /// <summary>
        /// Asks MainForm.CalculateAxisInfo for a minimum, a maximum and a major step (dMajor) for
        /// valueMin to valueMax, and uses the minimum as given. For data above 10, the maximum is
        /// pulled down one step at a time until it is the first step at or above valueMax. For
        /// example, valueMax 23000, dMaximum 40000 and dMajor 5000 trim to 35000, then 30000, then
        /// 25000, and stop because 20000 is below 23000.
        /// </summary>
        private static void SetScatterChartScale(QSChart chart, Axis axis, double valueMax, double valueMin)
        {
            double dMajor = 0.0;
            double dMaximum = 0, dMinimum = 0;

            // Compute Axis.Minimum and Axis.Maximum
            MainForm.CalculateAxisInfo(valueMin, valueMax, ref dMinimum, ref dMaximum, ref dMajor, 10, false, false, 7);
            axis.Minimum = dMinimum;
            // For a span under 10, valueMax becomes 10 or dMaximum. With a positive dMajor,
            // neither value lets the trimming loop below run, so small spans keep dMaximum
            // unchanged.
            if (valueMax - valueMin < 10)
            {
                if (valueMax == dMaximum)
                {
                    valueMax = 10;
                }
                else
                {
                    valueMax = dMaximum;
                }
            }

            if (valueMax > 10)
            {
                // valueMax is a local copy here, so only axis.Maximum leaves the method.
                while (valueMax < dMaximum - dMajor)
                {
                    dMaximum -= dMajor;
                }
            }
            axis.Maximum = dMaximum;
        }

        /// <summary>
        /// Sets only the ranges, X before Y, and leaves both intervals untouched.
        /// </summary>
        private static void SetScatterChartScales(QSChart chart, double xMax, double xMin,
            double yMax, double yMin)
        {
            QSAnalyzeCharts.SetScatterChartScale(chart, chart.ChartAreas["Default"].AxisX, xMax, xMin);
            QSAnalyzeCharts.SetScatterChartScale(chart, chart.ChartAreas["Default"].AxisY, yMax, yMin);
        }

        /// <summary>
        /// Returns data extents for a chart, starting from 0 to 10 on both axes, so each range
        /// always includes 0 and 10. On a channel amplitude chart, x is the running total of
        /// TotalDisplayedEvents over the wells that use the channel, and y comes from their
        /// amplitude extremes. On the two-channel scatter chart, x uses channel 1 amplitudes and y
        /// channel 0, only for wells that use both. Any other chart gets the defaults.
        /// </summary>
        public void GetMinMaxValues(QSChart chart, out double xmax, out double xmin, out double ymax,
            out double ymin)
        {
            int i = 0;
            Well currentWell = null;
            xmin = ymin = 0;
            xmax = ymax = 10;

            if (chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude ||
                chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                // Wells are laid end to end along x: wells with 3000 and 4500 events give running
                // totals of 3000 and 7500, so xmax becomes 7500.
                int iTotal = 0;
                int AssayType;
                if(chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    AssayType = 0;
                }
                else
                {
                    AssayType = 1;
                }
                for(i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
				{
					currentWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
                    // A well that does not use this channel adds neither events nor amplitudes, so
                    // it takes up no x space.
                    if(currentWell.AssayType[AssayType] != Well.Type_NotUsed)
                    {
                        iTotal += currentWell.TotalDisplayedEvents;
                        // x - axis is total well displayed events
                        xmin = Math.Min(xmin, iTotal);
                        xmax = Math.Max(xmax, iTotal);
                        // if current minimum amplitude less than y - axis minimum amplitude
                        if (currentWell.MinAmplitude[AssayType].HasValue == true)
                        {
                            ymin = Math.Min(ymin, (double)currentWell.MinAmplitude[AssayType]);
                        }

                        if (currentWell.MaxAmplitude[AssayType].HasValue == true)
                        {
                            ymax = Math.Max(ymax, (double)currentWell.MaxAmplitude[AssayType]);
                        }
                    }
				}
			}
			else if (chart == qsFAMvsVICChartCtrl1.chartFAMvsVIC)
            {
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
				{
					currentWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
                    // A well missing either channel has no point on the scatter chart, so it is
                    // skipped entirely.
                    if(currentWell.AssayType[0] != Well.Type_NotUsed && currentWell.AssayType[1] != Well.Type_NotUsed)
                    {
                        if (currentWell.MinAmplitude[1].HasValue == true)
                        {
                            xmin = Math.Min(xmin, (double)currentWell.MinAmplitude[1]);
                        }

                        if (currentWell.MaxAmplitude[1].HasValue == true)
                        {
                            xmax = Math.Max(xmax, (double)currentWell.MaxAmplitude[1]);
                        }
                        if (currentWell.MinAmplitude[0].HasValue == true)
                        {
                            ymin = Math.Min(ymin, (double)currentWell.MinAmplitude[0]);
                        }
                        if (currentWell.MaxAmplitude[0].HasValue == true)
                        {
                            ymax = Math.Max(ymax, (double)currentWell.MaxAmplitude[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a mouse position into a threshold, stores it in threshold and redraws a line. On a
        /// channel amplitude chart in single-select mode with more than one selected well, it draws
        /// that well's own "seriesThreshold" line across the well's x range. Otherwise it redraws
        /// dataSeriesName from x = 1 to the axis maximum. The line gets the auto colour when the
        /// rounded value equals the well's stored threshold, the manual colour otherwise, and is
        /// made transparent when the well uses the cluster algorithm.
        /// </summary>
        public void UpdateTargetThresholdChart(QSChart chartControl, string dataSeriesName, ref double threshold,
            Point position, int nPoints)
        {
            if (chartControl == null) throw new ArgumentNullException("chartControl");
            // dataSeriesName must exist even when the single-select path later draws into a
            // different, per-well series.
            if (chartControl.Series.IndexOf(dataSeriesName) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");
            }

            int nYpixelPosition = position.Y;
            // The pixel is clamped to the control first; with a height of 400, a Y of 450 becomes
            // 399 and a Y of -20 becomes 0.
            if (nYpixelPosition < 0)
            {
                nYpixelPosition = 0;
            }

            if (nYpixelPosition > chartControl.Size.Height - 1)
            {
                nYpixelPosition = chartControl.Size.Height - 1;
            }

            int nXpixelPosition = position.X;
            if (nXpixelPosition < 0)
            {
                nXpixelPosition = 0;
            }

            if (nXpixelPosition > chartControl.Size.Width - 1)
            {
                nXpixelPosition = chartControl.Size.Width - 1;
            }

            double yValue = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(nYpixelPosition);
            // The value is then clamped to the axis range, so dragging above the plot gives
            // AxisY.Maximum rather than a larger value.
            yValue = Math.Min(yValue, chartControl.ChartAreas["Default"].AxisY.Maximum);
            yValue = Math.Max(yValue, chartControl.ChartAreas["Default"].AxisY.Minimum);
            double xValue = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(nXpixelPosition);
            xValue = Math.Min(xValue, chartControl.ChartAreas["Default"].AxisX.Maximum);
            xValue = Math.Max(xValue, chartControl.ChartAreas["Default"].AxisX.Minimum);

            // A negative value, possible only when the axis minimum is below zero, leaves
            // threshold and every line unchanged.
            if (yValue >= 0)
            {
                // threshold is written before the early returns below, so the caller gets the new
                // value even when nothing is drawn.
                threshold = yValue;
                if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude &&
                    this.singleSelectThresholding[0] &&
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    // If the single-selected well does not use this channel, nothing is drawn for
                    // it.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[0]].w.AssayType[0] == Well.Type_NotUsed)
                    {
						return;
                    }

                    double XminFAM;
                    double XmaxFAM;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.GetRange(this.singleSelectThresholdingWell[0],
                        out XminFAM, out XmaxFAM);

					// A well whose x range has zero width gets no line.
					if (XminFAM == XmaxFAM)
					{
						return;
					}

					// Each well gets its own series, named from its index in the selected list;
					// well 3 uses "seriesThreshold3", so earlier wells keep their lines.
					string strMultiSingleThresholdSelectFAM = "seriesThreshold" + this.singleSelectThresholdingWell[0].ToString();
					if (chartControl.Series.IndexOf(strMultiSingleThresholdSelectFAM) < 0)
					{
                        // On first use the series is created with CreateWellThreshold styling;
                        // later moves only replace its two points.
                        this.CreateWellThreshold(chartControl, strMultiSingleThresholdSelectFAM, XminFAM, XmaxFAM, threshold);
					}
					else
					{
						ClearPointsQuick(chartControl.Series[strMultiSingleThresholdSelectFAM].Points);
						chartControl.Series[strMultiSingleThresholdSelectFAM].Points.AddXY(XminFAM, threshold);
						chartControl.Series[strMultiSingleThresholdSelectFAM].Points.AddXY(XmaxFAM, threshold);
					}

                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[0]].w.UseClusterAlgorithm[0] == false)
					{
						// The same 5-figure-then-integer rounding as
						// DoAllThresholdsMatchAutoPerWellThreshold. Equal integers show the auto
						// colour and any difference shows the manual colour.
						if ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[0]].w.Threshold[0], 5), MidpointRounding.AwayFromZero))
						{
							qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[strMultiSingleThresholdSelectFAM].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
						}
						else
						{
							qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[strMultiSingleThresholdSelectFAM].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
						}
					}
					else
					{
						// With the cluster algorithm on, the line keeps its points but is drawn
						// transparent.
						qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[strMultiSingleThresholdSelectFAM].Color = Color.Transparent;
					}
				}
                else if (chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude &&
                    this.singleSelectThresholding[1] &&
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    // The same single-select handling as the first channel, using index 1 for the
                    // well, the assay type and the threshold.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[1]].w.AssayType[1] == Well.Type_NotUsed)
                    {
						return;
                    }

                    double XminVIC;
                    double XmaxVIC;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.GetRange(
                        this.singleSelectThresholdingWell[1], out XminVIC, out XmaxVIC);

					if (XminVIC == XmaxVIC)
					{
						return;
					}

					string strMultiSingleThresholdSelectVIC = "seriesThreshold" + this.singleSelectThresholdingWell[1].ToString();
					if (chartControl.Series.IndexOf(strMultiSingleThresholdSelectVIC) < 0)
					{
						this.CreateWellThreshold(chartControl, strMultiSingleThresholdSelectVIC, XminVIC, XmaxVIC, threshold);
					}
					else
					{
						ClearPointsQuick(chartControl.Series[strMultiSingleThresholdSelectVIC].Points);
						chartControl.Series[strMultiSingleThresholdSelectVIC].Points.AddXY(XminVIC, threshold);
						chartControl.Series[strMultiSingleThresholdSelectVIC].Points.AddXY(XmaxVIC, threshold);
					}

                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[1]].w.UseClusterAlgorithm[1] == false)
					{
						if ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero) == (int)Math.Round(MathHelper.RoundToSignificantFigures((double)MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[1]].w.Threshold[1], 5), MidpointRounding.AwayFromZero))
						{
							qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[strMultiSingleThresholdSelectVIC].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
						}
						else
						{
							qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[strMultiSingleThresholdSelectVIC].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
						}
					}
					else
					{
						qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[strMultiSingleThresholdSelectVIC].Color = Color.Transparent;
					}
				}
                else
                {
                    // The shared line starts at x = 1 and ends at the current AxisX.Maximum, so
                    // the axis should be scaled before this runs.
                    ClearPointsQuick(chartControl.Series[dataSeriesName].Points);
                    chartControl.Series[dataSeriesName].Points.AddXY(1, threshold);
                    chartControl.Series[dataSeriesName].Points.AddXY(chartControl.ChartAreas["Default"].AxisX.Maximum, threshold);
					if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                    {
                        // The colour test reads the well at singleSelectThresholdingWell[0] even
                        // when single-select mode is off, so that index must be valid within the
                        // selected list.
                        if ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero) ==
                            (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[0]].w.Threshold[0], 5), MidpointRounding.AwayFromZero))
                        {
							qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[dataSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                        else
                        {
							qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[dataSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                    }
					else if (chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                    {
                        // Same colour test for the second channel, using
                        // singleSelectThresholdingWell[1] and Threshold[1].
                        if ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, 5), MidpointRounding.AwayFromZero) ==
                            (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[this.singleSelectThresholdingWell[1]].w.Threshold[1], 5), MidpointRounding.AwayFromZero))
                        {
							qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[dataSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                        else
                        {
							qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[dataSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                    }
                }
            }
        }
    }
}
