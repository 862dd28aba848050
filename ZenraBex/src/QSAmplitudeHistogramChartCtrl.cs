/*
 * Draws one channel's amplitude histogram next to a companion amplitude chart control and lets the
 * user drag a threshold on it. Initialize must run first: it links the companion control, whose
 * "seriesAmplitude" series feeds the histogram. UpdatChartSettings then rebuilds the "Default"
 * bars, and UpdateFilterChartSettings splits them at the current threshold into
 * "HistogramNegAmplitude" and "HistogramPosAmplitude". UpdateThresholdLine draws and colours the
 * threshold line from the axis range and the threshold. All thresholds, modes and well selections
 * are read from and written to per-channel arrays on MainForm.QSMainForm, indexed by the channel
 * field. A drag runs MouseDown, MouseMove, MouseUp; MouseUp stores the new threshold and refreshes
 * both charts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using ZenraBex.Utilities;

namespace ZenraBex
{
    public partial class QSAmplitudeHistogramChartCtrl : UserControl
    {
        /// <summary>
        /// Chart of the companion control, set in Initialize; its "seriesAmplitude" series is the
        /// source data for the histogram.
        /// </summary>
        private QSChart chartAmplitude;
        /// <summary>
        /// Index into every per-channel array on the main form (Threshold, autoThresholding,
        /// singleSelectThresholding and others); defaults to 0.
        /// </summary>
        public int channel = 0;
        /// <summary>
        /// Companion amplitude chart control, set in Initialize; its threshold line, cursor and
        /// series are refreshed together with this chart's.
        /// </summary>
        private QSAmplitudeChartCtrl qsAmplitudeChartCtrl1;
        /// <summary>
        /// Set by a scrollbar click so that the MouseDown that follows is not treated as a
        /// threshold drag; MouseDown and MouseUp clear it.
        /// </summary>
        public bool ScrollbarSelected = false;
        /// <summary>
        /// True only between a MouseDown on the data surface and the next MouseUp; MouseMove acts
        /// only while it is set.
        /// </summary>
        private bool QSMouseDown = false;

        /// <summary>
        /// Only builds the designer controls; Initialize has to be called before any method that
        /// touches the companion control or its chart.
        /// </summary>
        public QSAmplitudeHistogramChartCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Links the companion control and colours the histogram series by the channel argument: 0
        /// gives RoyalBlue, 1 gives LimeGreen, and any other value keeps the designer colours.
        /// </summary>
        public void Initialize( QSAmplitudeChartCtrl qsAmplitudeChartCtrl, int channel)
        {
            this.qsAmplitudeChartCtrl1 = qsAmplitudeChartCtrl;
            // Cached so UpdatChartSettings and the threshold-matching check can read the
            // companion's series without going through the control.
            this.chartAmplitude = qsAmplitudeChartCtrl1.chartAmplitude;
            if (channel == 0)
            {
                this.chartAmplitudeHistogram.Series["Default"].Color = Color.RoyalBlue;
                this.chartAmplitudeHistogram.Series["HistogramPosAmplitude"].Color = Color.RoyalBlue;
                this.chartAmplitudeHistogram.Series["HistogramNegAmplitude"].Color = Color.RoyalBlue;
                this.chartAmplitudeHistogram.Series["RawData"].Color = Color.RoyalBlue;
            }
            else if (channel == 1)
            {
                chartAmplitudeHistogram.Series["Default"].Color = Color.LimeGreen;
                chartAmplitudeHistogram.Series["HistogramPosAmplitude"].Color = Color.LimeGreen;
                chartAmplitudeHistogram.Series["HistogramNegAmplitude"].Color = Color.LimeGreen;
                chartAmplitudeHistogram.Series["RawData"].Color = Color.LimeGreen;
            }
        }

        // EVENT HANDLERS
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Copy and print are delegated to the shared chart helpers, which take this control's
            // histogram chart.
            QSAnalyzeCharts.CopyChart(chartAmplitudeHistogram);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(chartAmplitudeHistogram);
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // Zoom out is handled by the main charts form, which receives both this chart and the
            // zoom-out button.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOut(this.chartAmplitudeHistogram, buttonZoomOut);
        }


        /// <summary>
        /// Redraws the vertical threshold line. With single-well thresholding and more than one
        /// selected well it uses the per-well series "seriesThreshold0" and
        /// "seriesThresholdStrip0"; otherwise it uses the designer's "seriesThreshold" at the
        /// file-level threshold. The line's colour tells whether the threshold matches the
        /// automatic one, and it is transparent for wells on the cluster algorithm. Call it after
        /// any change to the axis range, because the line ends are taken from AxisY.Minimum and
        /// AxisY.Maximum.
        /// </summary>
        public void UpdateThresholdLine()
        {
            // Runs before any axis Minimum or Maximum is read below, since every line endpoint
            // depends on them.
            QSAnalyzeCharts.checkAxisForNaN(chartAmplitudeHistogram);

            bool fixedValue = false;
            int i = 0;
            string prefixSampleTitle, seriesName;
            double wellMinAmplitude;
            double wellMaxAmplitude;
            double ThresholdValue;
            double Confidence;

            // Index of the well chosen for single-select thresholding on this channel; it indexes
            // selectedAnalyzePlateWellList and is passed to GetRange.
            i = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel];
            // Per-well mode needs both single-select thresholding for this channel and more than
            // one selected well; with one well the shared line in the else branch is enough.
            if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel]) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
            {
                seriesName = "seriesThreshold0";
                string stripSeriesName = "seriesThresholdStrip0";
                // A well whose minimum and maximum amplitude are equal is handled like a disabled
                // well: the per-well series are hidden and the shared line is shown instead.
                qsAmplitudeChartCtrl1.GetRange(i, out wellMinAmplitude, out wellMaxAmplitude);
                if (wellMinAmplitude == wellMaxAmplitude)
                {
                    //Disable the well threshold lines if the well is disabled.
                    if (this.chartAmplitudeHistogram.Series.IndexOf(seriesName) >= 0)
                        this.chartAmplitudeHistogram.Series[seriesName].Enabled = false;
                    // Each per-well series is tested with IndexOf first, because those series
                    // exist only once the main form has created them.
                    if (this.chartAmplitudeHistogram.Series.IndexOf(stripSeriesName) >= 0)
                        this.chartAmplitudeHistogram.Series[stripSeriesName].Enabled = false;

                    //Show the fake threshold line at 0.
                    QSAnalyzeCharts.ClearPointsQuick(this.chartAmplitudeHistogram.Series["seriesThreshold"].Points);
                    // A zero threshold is drawn at 0.001 rather than at 0, so the line sits just
                    // to the right of the axis origin.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] == 0)
                    {
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(0.001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(0.001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum);
                    }
                    else
                    {
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum);
                    }
                    // The label rounds to 5 significant figures, then to an integer with ties away
                    // from zero; for example a threshold of 1234.5 is labelled 1235, not the
                    // banker's 1234.
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5),MidpointRounding.AwayFromZero)).ToString("g7");
                    // The label font is scaled by MainForm.scaleRatioY so it follows the display
                    // scaling used by the rest of the form.
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif",  MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Enabled = true;
                }
                else
                {
                    // Fetches the selected well's threshold, then has the main form create the
                    // per-well strip and line series spanning the current Y axis.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel, out ThresholdValue, out Confidence, i);
                    // if not found to have any positives/negatives, disable well threshold line and rely on the thin, fake threshold line. Changed decision from well minimum to just no preious scatter plot/no negatives/positives to auto-threshold on. 
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellHistogramThresholdStrip(chartAmplitudeHistogram,
                        "seriesThresholdStrip0",
                        chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001,
                        chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum,
                        ThresholdValue);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellHistogramThreshold(chartAmplitudeHistogram,
                        "seriesThreshold0",
                        chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001,
                        chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum,
                        ThresholdValue);


                    // csharp rounds to even if digit is 5 and equal distance between two round figures
                    // visual studio does not round to even (it always rounds away), so need to make sure csharp also rounds away
                    // rounding to 5 sigfigs might not be enough, but it is more reliable than doing str.ToString("g6") or something
                    if ((int)Math.Round(MathHelper.RoundToSignificantFigures(ThresholdValue, 5),MidpointRounding.AwayFromZero) == (int)Math.Round(
                        MathHelper.RoundToSignificantFigures(
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Threshold[channel], 5),
                        MidpointRounding.AwayFromZero))
                    {
                        // fixedValue means the computed threshold and the well's stored Threshold
                        // round to the same integer; for example 1500.4 and 1500.2 both give 1500.
                        // It chooses the automatic colour over the manual one below.
                        fixedValue = true;
                    }

                    // The strip is filled only when its series exists, the threshold is non-zero
                    // and the well is not on the cluster algorithm; otherwise it is hidden.
                    if (this.chartAmplitudeHistogram.Series.IndexOf(stripSeriesName) >= 0) //if actually turned on Quick ref
                    {
                        if ((ThresholdValue != 0) && (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseClusterAlgorithm[channel]))
                        {
                            // Points are cleared before being added so that repeated calls redraw
                            // the strip instead of adding to it.
                            this.chartAmplitudeHistogram.Series[stripSeriesName].Enabled = true; // no double DrawStrip
                            QSAnalyzeCharts.ClearPointsQuick(this.chartAmplitudeHistogram.Series[stripSeriesName].Points);
                            // Four corners trace a closed band: (threshold, min), (threshold, max
                            // - 0.0001), (0, max - 0.0001) and (0, min). This covers amplitudes
                            // from 0 up to the threshold across the full height.
                            this.chartAmplitudeHistogram.Series[stripSeriesName].Points.AddXY(ThresholdValue, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                            this.chartAmplitudeHistogram.Series[stripSeriesName].Points.AddXY(ThresholdValue, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                            this.chartAmplitudeHistogram.Series[stripSeriesName].Points.AddXY(0, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                            this.chartAmplitudeHistogram.Series[stripSeriesName].Points.AddXY(0, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                        }
                        else
                        {
                            this.chartAmplitudeHistogram.Series[stripSeriesName].Enabled = false; //no threshold, so don't know what strip to draw.
                        }
                    }

                    //if the well in view has a valid threshold value. it should be strip and item created
                    if (this.chartAmplitudeHistogram.Series.IndexOf(seriesName) >= 0)
                    {
                        // A thicker line, width 4, marks a manual threshold; an automatic
                        // threshold gets width 2.
                        this.chartAmplitudeHistogram.Series[seriesName].Enabled = true;
                        // but manual or not does make sense
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
                            this.chartAmplitudeHistogram.Series[seriesName].BorderWidth = 4;
                        else
                            this.chartAmplitudeHistogram.Series[seriesName].BorderWidth = 2;

                        QSAnalyzeCharts.ClearPointsQuick(this.chartAmplitudeHistogram.Series[seriesName].Points);
                        // As with the shared line, a zero threshold is moved to 0.0001 so it does
                        // not sit on the axis origin.
                        if (ThresholdValue == 0)
                        {
                            this.chartAmplitudeHistogram.Series[seriesName].Points.AddXY(0.0001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                            this.chartAmplitudeHistogram.Series[seriesName].Points.AddXY(0.0001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                        }
                        else
                        {
                            this.chartAmplitudeHistogram.Series[seriesName].Points.AddXY(ThresholdValue, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                            this.chartAmplitudeHistogram.Series[seriesName].Points.AddXY(ThresholdValue, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                        }
                        this.chartAmplitudeHistogram.Series[seriesName].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(
                            ThresholdValue, 5),MidpointRounding.AwayFromZero)).ToString("g7");
                        this.chartAmplitudeHistogram.Series[seriesName].Points[1].Font = new Font("Microsoft Sans Serif",  MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

                        //single select wells will always have this line turned on, with same meaning no scatter plot/no negatives/positives
                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseClusterAlgorithm[channel])
                        {
                            // Colour rule for the per-well line: automatic colour if the value
                            // matches the well's stored threshold, manual colour if not, and
                            // transparent when the well uses the cluster algorithm.
                            if (fixedValue)
                            {
                                this.chartAmplitudeHistogram.Series[seriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                            {
                                this.chartAmplitudeHistogram.Series[seriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                            }
                        }
                        else
                        {
                            this.chartAmplitudeHistogram.Series[seriesName].Color = Color.Transparent;
                        }


                        this.chartAmplitudeHistogram.Series[seriesName].Enabled = true;
                        // The shared line is turned off here so that only the per-well line is
                        // visible.
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Enabled = false;
                    }
                    else
                    {
                        // else add the quick ref line
                        if (this.chartAmplitudeHistogram.Series.IndexOf(stripSeriesName) >= 0)
                            this.chartAmplitudeHistogram.Series[stripSeriesName].Enabled = false;
                        // Fallback when the per-well line series does not exist: the shared line
                        // is drawn at the file-level threshold, using the same zero offset, label
                        // and colour rules as above.
                        QSAnalyzeCharts.ClearPointsQuick(this.chartAmplitudeHistogram.Series["seriesThreshold"].Points);
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] == 0)
                        {
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(0.001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(0.001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum);
                        }
                        else
                        {
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum);
                        }
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseClusterAlgorithm[channel])
                        {
                            if (fixedValue)
                            {
                                this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                            {
                                this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                            }
                        }
                        else
                        {
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = Color.Transparent;
                        }
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Enabled = true;
                    }
                }
            }
            else
            {
                // Not in per-well mode: both per-well series are hidden and only the shared line
                // at the file-level threshold is drawn.
                string quickRefItemSeriesName = "seriesThreshold0";
                string stripSeriesName = "seriesThresholdStrip0";
                if (this.chartAmplitudeHistogram.Series.IndexOf(quickRefItemSeriesName) >= 0)
                    this.chartAmplitudeHistogram.Series[quickRefItemSeriesName].Enabled = false;
                if (this.chartAmplitudeHistogram.Series.IndexOf(stripSeriesName) >= 0)
                    this.chartAmplitudeHistogram.Series[stripSeriesName].Enabled = false;
                QSAnalyzeCharts.ClearPointsQuick(this.chartAmplitudeHistogram.Series["seriesThreshold"].Points);
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] == 0)
                {
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(0.001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(0.001, this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum);
                }
                else
                {
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum);
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Points.AddXY(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum);
                }
                this.chartAmplitudeHistogram.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],5),MidpointRounding.AwayFromZero)).ToString("g7");
                this.chartAmplitudeHistogram.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif",  MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

                // The Count == 0 test short-circuits before any indexing. Math.Min clamps the
                // stale index, so with i = 5 and three wells the well at index 2 is checked.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 0 || !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[Math.Min(i, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1)].w.UseClusterAlgorithm[channel])
                {

                    // With several wells, the automatic colour is used only when the main form
                    // reports that every well's threshold matches its auto threshold for this
                    // value.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchAutoPerWellThreshold(this.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]))
                        {
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                    {
                        // With one well, its stored threshold and the file-level threshold are
                        // both rounded as the label is, to 5 significant figures and then to an
                        // integer, before they are compared.
                        double RoundedThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.Threshold[channel], 5), MidpointRounding.AwayFromZero);
                        double RoundedFileThreshold = (int)Math.Round(MathHelper.RoundToSignificantFigures(
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], 5), MidpointRounding.AwayFromZero);

                        if(RoundedThreshold != RoundedFileThreshold)
                        {
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                    }
                    else
                    {
                        // With no selected wells there is nothing to compare against, so the
                        // automatic colour is used.
                        this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }
                }
                else
                {
                    // The line is kept enabled but made transparent, and the strip is hidden as
                    // well.
                    this.chartAmplitudeHistogram.Series["seriesThreshold"].Color = Color.Transparent;
                    // turn off strip as the strips have stripNoise = 0, so they always show even when quickref is off
                    if (this.chartAmplitudeHistogram.Series.IndexOf(stripSeriesName) >= 0)
                        this.chartAmplitudeHistogram.Series[stripSeriesName].Enabled = false;
                }

                this.chartAmplitudeHistogram.Series["seriesThreshold"].Enabled = true;
            }
        }

        /// <summary>
        /// Toggles a logarithmic Y axis and then rescales, because the log and linear scales accept
        /// different minimums.
        /// </summary>
        private void checkBoxLogScale_CheckedChanged(object sender, EventArgs e)
        {
            chartAmplitudeHistogram.ChartAreas["Default"].AxisY.IsLogarithmic = this.checkBoxLogScale.Checked;
            if (!chartAmplitudeHistogram.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // On a linear scale a negative minimum is raised to 0 unless the main form is
                // showing the negative scale.
                if(!MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowNegativeScale)
                    if(chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum < 0) // initial min is -10
                        chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum = 0;
            }
            else
            {
                // On a log scale the minimum is raised to at least 1; for example 0 or -10 becomes
                // 1.
                if (chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum < 1) // log can't go to 0 or negative
                    chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum = 1;
            }
            // The scale is applied before the threshold line is redrawn, because the line ends use
            // the new axis minimum and maximum.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(chartAmplitudeHistogram);
            
            UpdateThresholdLine();
            chartAmplitudeHistogram.Update();
        }

        /// <summary>
        /// Rebuilds the histogram bars in the "Default" series from the companion's
        /// "seriesAmplitude" series, using the selected number of intervals and the current channel
        /// threshold. It needs Initialize to have run, since chartAmplitude comes from there.
        /// </summary>
        public void UpdatChartSettings()
        {
            HistogramChartHelper helper = new HistogramChartHelper();
            // An empty combo text falls back to "1024" so that the int.Parse below always gets one
            // of the listed values.
            if (this.comboBoxIntervalNumber.Text == "")
            {
                this.comboBoxIntervalNumber.Text = "1024";
            }
            helper.SegmentIntervalNumber = int.Parse(this.comboBoxIntervalNumber.Text);
            // The percent option is read from the checkbox at each rebuild, so toggling it takes
            // effect only through this method.
            helper.ShowPercentOnSecondaryYAxis = this.checkBoxShowPercents.Checked;
            helper.CreateHistogram(this.chartAmplitudeHistogram, chartAmplitude.Series["seriesAmplitude"], "Default",
                MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel],
                HistogramChartHelper.HistogramType.Histogram, MainForm.QSMainForm);
        }

        private void checkBoxShowPercents_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding is skipped until raw or peak data has been analysed, because before that
            // the source series has nothing to draw.
            if (MainForm.QSMainForm.haveAnalyzedRawData || MainForm.QSMainForm.haveAnalyzedPeakData)
            {
                UpdatChartSettings();
                chartAmplitudeHistogram.Update();
            }
        }

        /// <summary>
        /// Sets the threshold strip line and splits "Default" into the negative and positive
        /// histogram series at the threshold in effect. The threshold comes from the selected well
        /// in single-select mode and from the file-level channel threshold otherwise. Call it after
        /// UpdatChartSettings, since it filters the bars that method creates.
        /// </summary>
        public void UpdateFilterChartSettings()
        {
            if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel]) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
            {
                // In per-well mode no axis strip line is drawn, because the per-well strip series
                // shows the band instead.
                this.chartAmplitudeHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
                this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.StripLines.Clear();
            }
            else
            {
                StripLine stripLine = new StripLine();
                stripLine.BackColor = System.Drawing.Color.FromArgb(60, 241, 185, 168);

                // Because the StripLine object is added to the collection by reference, the
                // changes made to it after the Add below decide what is drawn.
                stripLine.IntervalOffset = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];
                stripLine.StripWidth = Math.Max(chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum,
                    Math.Max(0d, chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum));
                // Both collections are cleared before the single strip is added, so repeated calls
                // never stack strips.
                chartAmplitudeHistogram.ChartAreas["Default"].AxisX.StripLines.Clear(); //Remove previous stripLine, if any.
                chartAmplitudeHistogram.ChartAreas["Default"].AxisY.StripLines.Clear(); //Remove previous stripLine, if any.
                //Add Y-Axis stripLine at threshold.
                chartAmplitudeHistogram.ChartAreas["Default"].AxisX.StripLines.Add(stripLine);
                // These changes apply to the strip already added. It starts at 0 and its width is
                // max(AxisX.Minimum, max(0, threshold)); for example a threshold of 1500 with an
                // axis minimum of 0 gives a band from 0 to 1500.
                stripLine.IntervalOffset = 0; //start at 0
                stripLine.StripWidth = Math.Max(chartAmplitudeHistogram.ChartAreas["Default"].AxisX.Minimum,
                                                            Math.Max(0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]));
            }
            // With FilterMatchedPoints false, each Filter call below keeps the points that satisfy
            // its comparison rather than removing them.
            chartAmplitudeHistogram.DataManipulator.FilterMatchedPoints = false;
            // Starts as the file-level threshold; it stays there when the selected well index is
            // outside WellThresholdControlList in the manual single-select case.
            double currentThresholdValue = MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];

            // Manual single-select with several wells: the selected well's manual threshold is
            // used if one is set, and its automatic Threshold otherwise.
            if (!(MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
                && (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel])
                && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
            {
                if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] 
                    < MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel].Count))
                {
                    if (!((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.ManualThreshold[channel].HasValue)
                    {
                        currentThresholdValue = (double)((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.Threshold[channel];
                    }
                    else
                    {
                        currentThresholdValue = (double)((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.ManualThreshold[channel];
                    }
                }
            }
            else if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
                && (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel])
                && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
            {
                // Automatic single-select with several wells: the selected well's Threshold is
                // used, or the file-level value when the index is out of range.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] < MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel].Count)
                {
                    currentThresholdValue = (float)((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[channel][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]).w.Threshold[channel];
                }
                else
                {
                    currentThresholdValue = (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];
                }
            }
            else
            {
                currentThresholdValue = (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel];
            }

            // Every bar lands in exactly one series. With a threshold of 2000, a bar at X = 2000
            // goes to the negative series and one at 2000.5 to the positive series.
            chartAmplitudeHistogram.DataManipulator.Filter(CompareMethod.LessThanOrEqualTo, currentThresholdValue, "Default", "HistogramNegAmplitude", "X");
            chartAmplitudeHistogram.DataManipulator.Filter(CompareMethod.MoreThan, currentThresholdValue, "Default", "HistogramPosAmplitude", "X");
        }

        /// <summary>
        /// Rebuilds the histogram when the interval count changes, but only after data has been
        /// analysed.
        /// </summary>
        private void comboBoxIntervalNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.haveAnalyzedRawData || MainForm.QSMainForm.haveAnalyzedPeakData)
            {
                // The chart stays hidden while its series and scale are rebuilt, and is shown
                // again at the end.
                chartAmplitudeHistogram.Visible = false;
                // The old threshold line points are cleared first; UpdateThresholdLine draws them
                // again after the axis range has been reset.
                QSAnalyzeCharts.ClearPointsQuick(chartAmplitudeHistogram.Series["seriesThreshold"].Points);
                // The chosen interval count is also stored on the main form.
                MainForm.QSMainForm.IntervalNumber = int.Parse(comboBoxIntervalNumber.Text);
                // The order matters: the bars are rebuilt, then split at the threshold, then the
                // axis minimum is clamped and the scale set, and the threshold line is drawn last
                // because it reads the final axis range.
                UpdatChartSettings();
                UpdateFilterChartSettings();

                // Applies the same minimum rules as the log-scale checkbox: 0 for a linear scale
                // without negatives, at least 1 for a log scale.
                if (!chartAmplitudeHistogram.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowNegativeScale)
                        if (chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum < 0) // initial min is -10
                            chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum = 0;
                }
                else
                {
                    if (chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum < 1) // log can't go to 0 or negative
                        chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum = 1;
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetHistogramChartScale(chartAmplitudeHistogram);
                UpdateThresholdLine();
                chartAmplitudeHistogram.Update();
                chartAmplitudeHistogram.Visible = true;
            }
        }

        /// <summary>
        /// Records the scrollbar click so that the next MouseDown does not start a threshold drag.
        /// </summary>
        private void chart_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
            ScrollbarSelected = true;

            if (e.ButtonType == ScrollBarButtonType.ZoomReset)
            {
                // The ZoomReset button is handled here: IsHandled stops the default handling, and
                // both axes are reset instead of only the clicked one.
                e.IsHandled = true;
                chartAmplitudeHistogram.ChartAreas["Default"].AxisX.ScaleView.ZoomReset();
                chartAmplitudeHistogram.ChartAreas["Default"].AxisY.ScaleView.ZoomReset();
            }
        }

        /// <summary>
        /// Starts a threshold drag only when the click lands on the plot data and no scrollbar
        /// click came just before it. Otherwise it clears both flags and sets SkipChartUpdate,
        /// which MouseUp checks before applying any threshold.
        /// </summary>
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            //Check if we're touching the Data surface, otherwise exit.
            double xVal, yVal;
            Point windowsClickPoint = new Point(e.X, e.Y);
            // Converts the click pixel to chart values; the boolean result says whether the point
            // is on the data surface, and the values themselves are not used here.
            bool onDataSurface = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chartAmplitudeHistogram, windowsClickPoint, out xVal, out yVal);

            if ((onDataSurface) && (ScrollbarSelected == false))
            {
                QSMouseDown = true;
                ScrollbarSelected = false;
            }
            else
            {
                ScrollbarSelected = false;
                QSMouseDown = false;
                // MouseUp applies a threshold only while SkipChartUpdate is false, and clears the
                // flag at its end.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
                return;
            }

            // The auto flag is copied from the companion's checkbox: manual mode lets the drag set
            // the threshold, and auto mode sets the chart mode to NONE.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel] = qsAmplitudeChartCtrl1.checkBoxAutoThreshold.Checked;
            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[channel])
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitudeHistogram, MainForm.ChartSelectMode.SET_THRESHOLD);
            else
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartAmplitudeHistogram, MainForm.ChartSelectMode.NONE);
            // Calling MouseMove at once moves the cursor to the click point without waiting for
            // the mouse to move.
            chart_MouseMove(sender, e);
        }

        /// <summary>
        /// While a drag is active, moves this chart's cursor to the mouse position and mirrors it
        /// on the companion chart.
        /// </summary>
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (QSMouseDown)
            {
                Point pixelMousePoint = new Point(e.X, e.Y);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chartAmplitudeHistogram, pixelMousePoint);
                qsAmplitudeChartCtrl1.UpdateCursor();
            }
        }

        /// <summary>
        /// Ends a drag. A MouseUp without an active drag only hides both cursors and shows the
        /// zoom-out buttons again. An active drag in SET_THRESHOLD mode stores the threshold under
        /// the mouse and refreshes both charts, the labels, the concentration figures and the well
        /// table.
        /// </summary>
        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            ScrollbarSelected = false;
            if (!QSMouseDown)
            {
                QSAnalyzeCharts.HideCursor(qsAmplitudeChartCtrl1.chartAmplitude);
                QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                return;
            }
            QSMouseDown = false;
            QSAnalyzeCharts.HideCursor(qsAmplitudeChartCtrl1.chartAmplitude);
            QSAnalyzeCharts.HideCursor(chartAmplitudeHistogram);
            // The wait cursor is set before a forced garbage collection and the heavy refresh that
            // may follow.
            Cursor.Current = Cursors.WaitCursor;
            GC.Collect();
            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate)
            {
                Point pixelMousePoint = new Point(e.X, e.Y);
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD)
                {
                    double holdThreshold = 0;
                    // The main form turns the release pixel into a threshold value, returned
                    // through holdThreshold.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateTargetThresholdHistogramChart(chartAmplitudeHistogram,
                        "seriesThreshold", ref holdThreshold, pixelMousePoint,
                        chartAmplitudeHistogram.Series["seriesThreshold"].Points.Count);
                    // The value is stored and then clamped to the range 0 to 32767 on the next
                    // line; for example -12 becomes 0 and 40000 becomes 32767.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = holdThreshold;
                    // added min & max check for threshold if it ever goes beyond 32K
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel] = Math.Max(Math.Min(32767d, holdThreshold), 0);

                    double wellThreshold = 0;
                    double wellCloseness = 0;
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetThresholdAndConfidenceForSelectedWell(channel, out wellThreshold, out wellCloseness, MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]);
                    // The new channel threshold is pushed to all selected wells before any series
                    // is refreshed from it.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(channel);

                    // The companion is split first, then this histogram, then the companion's
                    // positive and negative series and both threshold lines, so each step reads
                    // the threshold just stored.
                    qsAmplitudeChartCtrl1.UpdateFilterChartSettings(true);
                    UpdateFilterChartSettings();
                    qsAmplitudeChartCtrl1.CreateSeriesPositivesAndNegatives(false);
                    qsAmplitudeChartCtrl1.UpdateThresholdLine();
                    UpdateThresholdLine();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(channel, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel], true);

                    // With one selected well the recalculation gets null; with several wells it
                    // gets the main form's combined well.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
                    }


                    // The table's merged wells and list view are reloaded so they show the new
                    // threshold before both charts repaint.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                    chartAmplitude.Update();
                    chartAmplitudeHistogram.Update();
                }
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            // Every path that reaches here clears SkipChartUpdate, so the next drag is applied
            // unless its MouseDown sets the flag again.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = false;
        }

        /// <summary>
        /// Do bottom bar stuff when chart is resized
        /// </summary>
        private void chart_SizeChanged(object sender, EventArgs e)
        {
            // Title adjustment runs only at run time, not while the control is shown in the
            // designer.
            if (!this.DesignMode)
                QSAnalyzeCharts.AdjustChartTitles(this.chartAmplitudeHistogram);
        }

        /// <summary>
        /// Returns the Y range of the selected well in per-well mode, or the whole axis range
        /// otherwise. WellBoundaryList holds the boundaries between wells: well k spans
        /// boundary[k-1] to boundary[k], the first well starts at the axis minimum and well Count
        /// ends at the axis maximum. With boundaries [100, 200], well 0 spans min to 100, well 1
        /// spans 100 to 200, and well 2 spans 200 to max.
        /// </summary>
        public void GetAmplitudeRange(out double yMin, out double yMax)
        {
            if ((MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[channel]) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] == 0)
                {
                    yMin = this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum;
                }
                else
                {
                    yMin = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] - 1]);
                }

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel] == MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel].Count)
                {
                    yMax = this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum;
                }
                else
                {
                    yMax = Convert.ToDouble(MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[channel][MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[channel]]);
                }
            }
            else
            {
                yMin = this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum;
                yMax = this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum;
            }
        }

        /// <summary>
        /// Only in SET_THRESHOLD mode: puts the X cursor on the channel threshold and the Y cursor
        /// halfway up the axis; for example an axis from 0 to 1000 puts it at 500.
        /// </summary>
        public void UpdateCursor()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.chartSelectMode == MainForm.ChartSelectMode.SET_THRESHOLD)
            {
                this.chartAmplitudeHistogram.ChartAreas["Default"].CursorX.SetCursorPosition(MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[channel]);
                this.chartAmplitudeHistogram.ChartAreas["Default"].CursorY.SetCursorPosition((this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Minimum + this.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.Maximum) / 2);
            }
        }

        public void showChartDisplay()
        {
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:                            break;
                case MainForm.ChartType.FAM:                                break;
                default:                                                    break;
            }
        }

    }
}
