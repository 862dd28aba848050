/*
 * Draws, for the well selected in the main form, each channel's accepted droplet amplitudes
 * against event number with the well's threshold as a line, plus a 100-bin histogram of the same
 * amplitudes, and writes counts of accepted, positive and negative droplets. CurrentEvents finds
 * the well's event array and gating flags, and Accepted filters each event. LoadChartData clears
 * everything through Initialize before it rebuilds the charts, and UpdateChartStats applies the
 * same acceptance test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using QLShared;

namespace ZenraBex
{
    /// <summary>
    /// Live charts of the well being run: per channel the droplet amplitudes in event order with
    /// the well's threshold, and the amplitude histogram; the stats line counts the accepted,
    /// positive and negative droplets.
    /// </summary>
    public partial class QSRunChartCtrl : UserControl
    {
        public MainForm QSMainForm;
        /// <summary>
        /// When false, LoadChartData keeps the amplitude chart's current Y range rather than
        /// recalculating it.
        /// </summary>
        public bool autoFAMYScale = true;
        public bool autoVICYScale = true;
        private const int HistogramBins = 100;

        public QSRunChartCtrl(MainForm qsMainForm, Panel parent)
        {
            QSMainForm = qsMainForm;
            Parent = parent;
            InitializeComponent();
            Dock = DockStyle.Fill;
            // SetUpChart reads each chart's Name, so it must run after InitializeComponent has
            // created and named the charts.
            foreach (QSChart c in new[] { chartFAM, chartFAMHistogram, chartVIC, chartVICHistogram }) SetUpChart(c);
        }

        private static void SetUpChart(QSChart chart)
        {
            ChartArea area = new ChartArea("Default");
            area.AxisX.MajorGrid.LineColor = area.AxisY.MajorGrid.LineColor = Color.Gainsboro;
            chart.ChartAreas.Add(area);
            // Names ending in "Histogram" get column bars, and the rest get fast point plots.
            Series s = new Series("Series") { ChartArea = "Default", ChartType = chart.Name.EndsWith("Histogram") ? SeriesChartType.Column : SeriesChartType.FastPoint };
            // Any name starting with "chartFAM" is blue, chartFAMHistogram included, and every
            // other chart is green.
            s.Color = chart.Name.StartsWith("chartFAM") ? Color.Blue : Color.Green;
            s.MarkerSize = 2;
            chart.Series.Add(s);
        }

        /// <summary>Clears the charts for a new run.</summary>
        public void Initialize()
        {
            foreach (QSChart c in new[] { chartFAM, chartFAMHistogram, chartVIC, chartVICHistogram })
            {
                c.Series["Series"].Points.Clear();
                // LoadChartData adds one threshold strip line per call, so they are cleared here
                // to keep them from piling up across wells.
                c.ChartAreas["Default"].AxisY.StripLines.Clear();
            }
            autoFAMYScale = autoVICYScale = true;
            labelChartName.Text = "";
            labelStats.Text = "";
        }

        private ManagedQLEvent[] CurrentEvents(out Well w, out uint[][] flags)
        {
            w = null;
            flags = null;
            // Missing gating flags leave flags null, which makes Accepted pass every event.
            if (QSMainForm == null || QSMainForm.currentWellCtrl == null || QSMainForm.PeakDataSet == null) return null;
            w = QSMainForm.currentWellCtrl.w;
            // The index from the well's label selects the entry in both per-well arrays.
            int i = Well.ConvertToInt(w.FixedLabel);
            if (QSMainForm.EventGatingFlagsSet != null) flags = QSMainForm.EventGatingFlagsSet[i];
            return QSMainForm.PeakDataSet[i];
        }

        private static bool Accepted(uint[][] flags, int k, uint mask)
        {
            // An event passes when it has no flags to check, or when every bit set in either flag
            // word is also in mask. Flags 0b0101 with mask 0b0100 leave bit 0 outside the mask, so
            // the event is rejected; with mask 0b0101 it is accepted.
            return flags == null || flags[0] == null || flags[1] == null || k >= flags[0].Length || ((flags[0][k] | flags[1][k]) & ~mask) == 0;
        }

        /// <summary>
        /// Plots the accepted droplets of the current well and their histograms.
        /// </summary>
        public void LoadChartData()
        {
            Initialize();
            Well w;
            uint[][] flags;
            ManagedQLEvent[] events = CurrentEvents(out w, out flags);
            if (w == null) return;
            labelChartName.Text = w.FixedLabel;
            // A well without peak data shows its label over empty charts.
            if (events == null) return;
            for (int channel = 0; channel < 2; channel++)
            {
                QSChart chart = channel == 0 ? chartFAM : chartVIC, hist = channel == 0 ? chartFAMHistogram : chartVICHistogram;
                // Starting at 1 keeps the bin width above zero when there are no accepted events
                // or only tiny amplitudes.
                double max = 1;
                for (int k = 0; k < events.Length; k++)
                {
                    if (!Accepted(flags, k, w.ProductionGatingMask)) continue;
                    double a = channel == 0 ? events[k].Amplitude0 : events[k].Amplitude1;
                    // X is the event's position in the full array, so gated events leave gaps.
                    chart.Series["Series"].Points.AddXY(k + 1, a);
                    max = Math.Max(max, a);
                }
                int[] bins = new int[HistogramBins];
                // With max 5000 the width is 50, so 2575 falls in bin 51. A value equal to max
                // gives index 100, which is clamped to 99, and negatives are clamped to 0.
                double width = max / HistogramBins;
                for (int k = 0; k < events.Length; k++)
                    if (Accepted(flags, k, w.ProductionGatingMask))
                        bins[Math.Min(HistogramBins - 1, Math.Max(0, (int)((channel == 0 ? events[k].Amplitude0 : events[k].Amplitude1) / width)))]++;
                // Each bar sits at the centre of its bin.
                for (int b = 0; b < HistogramBins; b++) hist.Series["Series"].Points.AddXY((b + 0.5) * width, bins[b]);
                // A zero-width strip draws only its border, giving a single line at the threshold.
                StripLine threshold = new StripLine { IntervalOffset = w.Threshold[channel], StripWidth = 0, BorderColor = Color.Magenta, BorderWidth = 2 };
                chart.ChartAreas["Default"].AxisY.StripLines.Add(threshold);
                if (channel == 0 ? autoFAMYScale : autoVICYScale) chart.ChartAreas["Default"].RecalculateAxesScale();
                hist.ChartAreas["Default"].RecalculateAxesScale();
            }
        }

        /// <summary>
        /// Shows the accepted droplets and the positives and negatives of each channel against
        /// the current well's thresholds.
        /// </summary>
        public void UpdateChartStats()
        {
            Well w;
            uint[][] flags;
            ManagedQLEvent[] events = CurrentEvents(out w, out flags);
            // With no event data the stats line is blanked.
            if (events == null) { labelStats.Text = ""; return; }
            int accepted = 0, pos0 = 0, pos1 = 0;
            for (int k = 0; k < events.Length; k++)
            {
                if (!Accepted(flags, k, w.ProductionGatingMask)) continue;
                accepted++;
                // Only values strictly above the threshold count as positive, so a value equal to
                // it is negative.
                if (events[k].Amplitude0 > w.Threshold[0]) pos0++;
                if (events[k].Amplitude1 > w.Threshold[1]) pos1++;
            }
            labelStats.Text = string.Format("Droplets: {0}    Ch1 +: {1}  -: {2}    Ch2 +: {3}  -: {4}", accepted, pos0, accepted - pos0, pos1, accepted - pos1);
        }
    }
}
