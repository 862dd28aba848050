using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts
    {
        /// <summary>Axis a cursor position is read on.</summary>
        public enum AxisType { X_AXIS, Y_AXIS }

        public const string FormatValueString = "g7";
        /// <summary>Significant figures of axis intervals, and of thresholds shown.</summary>
        public const int MaxSignificantDigits = 3, axesCalcSignificantFigures = 5;
        /// <summary>Tick counts an axis may show; outside them the interval is recomputed for DefaultTicMarks.</summary>
        public const int MinimumTicMarks = 2, MaximumTicMarks = 100, DefaultTicMarks = 50;
        /// <summary>Lowest cluster quality (fraction) of a valid multi-well cluster analysis.</summary>
        public const float MinimumClusterQuality = 0.5f;

        private ColorScheme currentColorScheme;
        private bool colorSchemeRead;

        private static List<QSMiniWellInfoCtrl> SelectedWells { get { return MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList; } }

        /// <summary>A combined well handed to the recalculation (converts to and from Well).</summary>
        public struct WellInfoStruct
        {
            public Well Well;
            public static implicit operator WellInfoStruct(Well w) { return new WellInfoStruct { Well = w }; }
            public static implicit operator Well(WellInfoStruct s) { return s.Well; }
        }

        /// <summary>
        /// After a threshold or call change: recounts each selected well's droplets with its
        /// thresholds (when allowRecalcThreshold), recomputes its concentrations and Poisson bounds,
        /// pools the selection into combinedWell when one is given, and sets the main form's
        /// positive and negative counts to those of the combined well, or of the single well. With
        /// updateTable the table of selected wells is reloaded.
        /// </summary>
        public void RecalcConcentrationPosNegInfoAndDisplay(Well combinedWell = null, bool updateTable = false, bool allowRecalcThreshold = true)
        {
            MainForm m = MainForm.QSMainForm;
            List<Well> wells = new List<Well>();
            foreach (QSMiniWellInfoCtrl ctrl in SelectedWells)
            {
                Well w = ctrl.w;
                int index = Well.ConvertToInt(w.FixedLabel);
                if (index < 0 || m.AnalyzedPeakDataSet == null || m.AnalyzedPeakDataSet[index] == null) continue;
                if (allowRecalcThreshold && MainForm.SPDTree[index] != null)
                    MainForm.SPDTree[index].Init(SPMode.Analyze, w, m.AnalyzeList, 2, m.AnalyzedPeakDataSet[index], m.AnalyzedEventGatingFlagsSet[index], m.AnalyzedEventClusterCallsSet[index]);
                for (int ch = 0; ch < 2; ch++)
                {
                    double max, min, max68, min68;
                    double c = QSAlgorithms.Concentration(w.Positives[ch], w.Negatives[ch], w.DropletVolume, 1.96, out max, out min);
                    QSAlgorithms.Concentration(w.Positives[ch], w.Negatives[ch], w.DropletVolume, 1.0, out max68, out min68);
                    bool ok = !double.IsNaN(c) && !double.IsInfinity(c);
                    w.Concentration[ch] = ok ? (float?)c : null;
                    w.MaxConfidenceInterval[ch] = ok ? (float?)max : null; w.MinConfidenceInterval[ch] = ok ? (float?)min : null;
                    w.MaxConfidenceInterval68[ch] = ok ? (float?)max68 : null; w.MinConfidenceInterval68[ch] = ok ? (float?)min68 : null;
                }
                wells.Add(w);
            }
            Well shown = wells.Count == 1 ? wells[0] : null;
            if (combinedWell != null && wells.Count > 0)
            {
                string c0, c1, cnv, ratio, fa;
                combinedWell.DropletVolume = wells[0].DropletVolume;
                combinedWell.AssayType = (string[])wells[0].AssayType.Clone();
                combinedWell.ExperimentType = wells[0].ExperimentType;
                QSAlgorithms.CalculateConcentrationPosNegInfoAndDisplay(wells, out c0, out c1, out cnv, out ratio, out fa, combinedWell);
                shown = combinedWell;
            }
            if (shown != null)
            {
                m.FAMPositives = shown.Positives[0]; m.FAMNegatives = shown.Negatives[0];
                m.VICPositives = shown.Positives[1]; m.VICNegatives = shown.Negatives[1];
            }
            if (updateTable) m.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
        }

        // The ZedGraph charts build their cluster intensity maps with CreateAllPointsIntensityMap;
        // these overloads take the ZedGraph chart and curves where the MS Chart form takes its own.
        public static bool CreateAllPointsIntensityMapClusters(QSZedChart chart, ZedGraph.LineItem series, MainForm.AnalyzeSeriesType seriesType, ZedGraph.LineItem seriesHistogram)
        {
            return MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateAllPointsIntensityMap(chart, series, seriesType, seriesHistogram);
        }

        public bool CreateAllPointsIntensityMapClusters(QSZedChart chart, ZedGraph.CurveItem series, MainForm.AnalyzeSeriesType seriesType, ZedGraph.LineItem seriesHistogram = null)
        {
            return CreateAllPointsIntensityMap(chart, (ZedGraph.LineItem)series, seriesType, seriesHistogram);
        }

        /// <summary>Threshold lines and strips of an MS Chart are shown in threshold mode.</summary>
        public static void ShowThresholdsAndStrips(QSChart chart) { ShowThresholdsAndStrips(chart, DrawObjectCanvas.IsThreshold); }

        public void Initialize()
        {
            for (int ch = 0; ch < 2; ch++)
            {
                WellBoundaryList[ch] = new ArrayList();
                WellBoundaryNameList[ch] = new ArrayList();
                WellThresholdControlList[ch] = new ArrayList();
                WellBoundaries[ch] = 0;
                BoundarySet[ch] = false;
            }
        }

        public static void ClearPointsQuick(DataPointCollection points) { points.Clear(); }

        public void EnableButton(Control button, bool enabled) { button.Enabled = enabled; }

        /// <summary>Shows a channel's threshold, rounded, in its amplitude, histogram and 2-D controls.</summary>
        public void SetLabelThresholds(int channel, double threshold, bool visible)
        {
            string text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(threshold, axesCalcSignificantFigures), MidpointRounding.AwayFromZero)).ToString("g7");
            var amplitude = channel == 0 ? qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1 : qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1;
            var histogram = channel == 0 ? qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1 : qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1;
            amplitude.textBoxThreshold.Text = histogram.labelThreshold.Text = text;
            if (channel == 0) qsFAMvsVICZedChartCtrl1.textBoxFAMThreshold.Text = text;
            else qsFAMvsVICZedChartCtrl1.textBoxVICThreshold.Text = text;
            histogram.labelThreshold.Visible = visible;
        }

        /// <summary>Threshold quality of a channel in percent ("" with no wells selected).</summary>
        public string GetConfidence(int channel, int selectedWellCount)
        {
            if (selectedWellCount == 0) return "";
            return DisplayHelper.RoundToSignificantFiguresForDisplay(Math.Min(100.0 * ThresholdConfidence[channel], 99.9), 3) + "%";
        }

        /// <summary>Bold marks the button of the chart shown.</summary>
        public void UpdateChartButtonsSelection(bool IsZedGraph = true)
        {
            var buttons = new Dictionary<Control, MainForm.ChartType>
            {
                { borderlessButtonFAM, MainForm.ChartType.FAM }, { borderlessButtonVIC, MainForm.ChartType.VIC },
                { IsZedGraph ? (Control)borderlessButtonFAMVICZed : borderlessButtonFAMVIC, MainForm.ChartType.FAM_VIC },
                { IsZedGraph ? (Control)borderlessButtonFAMvsVICZed : borderlessButtonFAMvsVIC, MainForm.ChartType.FAM_VERSUS_VIC },
                { borderlessButtonFAMConcentration, MainForm.ChartType.FAM_CONCENTRATION }, { borderlessButtonVICConcentration, MainForm.ChartType.VIC_CONCENTRATION },
                { borderlessButtonFAMVICConcentration, MainForm.ChartType.FAM_VIC_CONCENTRATION }, { borderlessButtonCNV, MainForm.ChartType.CNV },
                { borderlessButtonEvents, MainForm.ChartType.EVENTS }, { borderlessButtonRatio, MainForm.ChartType.RATIO }, { borderlessButtonRatio2, MainForm.ChartType.RATIO_2 }
            };
            foreach (var b in buttons)
                b.Key.Font = new Font(b.Key.Font, b.Value == MainForm.QSMainForm.QSAnalyzeChartType ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// Rebuilds the per-chart lists of selected wells from the analyze table's selection (a
        /// channel's lists hold the wells that use it). True when a list changed, or always with force.
        /// </summary>
        public bool UpdateChartSelectedList(bool force = false)
        {
            var fam = SelectedWells.Where(c => c.w.AssayType[0] != Well.Type_NotUsed).ToList();
            var vic = SelectedWells.Where(c => c.w.AssayType[1] != Well.Type_NotUsed).ToList();
            var either = SelectedWells.Where(c => c.w.AssayType[0] != Well.Type_NotUsed || c.w.AssayType[1] != Well.Type_NotUsed).ToList();
            var both = SelectedWells.Where(c => c.w.AssayType[0] != Well.Type_NotUsed && c.w.AssayType[1] != Well.Type_NotUsed).ToList();
            bool changed = force || FAMSelectedAnalyzePlateWellList == null || !FAMSelectedAnalyzePlateWellList.SequenceEqual(fam)
                || !VICSelectedAnalyzePlateWellList.SequenceEqual(vic) || !FAMVICSelectedAnalyzePlateWellList.SequenceEqual(either)
                || !FAMVersusVICSelectedAnalyzePlateWellList.SequenceEqual(both);
            FAMSelectedAnalyzePlateWellList = fam; FAMConcentrationSelectedAnalyzePlateWellList = fam.ToList();
            VICSelectedAnalyzePlateWellList = vic; VICConcentrationSelectedAnalyzePlateWellList = vic.ToList();
            FAMVICSelectedAnalyzePlateWellList = either; FAMVICConcentrationSelectedAnalyzePlateWellList = either.ToList();
            FAMVersusVICSelectedAnalyzePlateWellList = both;
            return changed;
        }

        /// <summary>The well has droplets to chart: processed events and accepted droplets.</summary>
        public void DoesSelectedWellHaveGoodDroplets(QSMiniWellInfoCtrl ctrl, out bool good)
        {
            int index = Well.ConvertToInt(ctrl.w.FixedLabel);
            good = index >= 0 && MainForm.QSMainForm.AnalyzedPeakDataSet[index] != null && MainForm.QSMainForm.AnalyzedPeakDataSet[index].Length > 0 && ctrl.w.AcceptedEvents > 0;
        }

        /// <summary>Position in the selection of the first well that uses the channel and has droplets; -1 when none.</summary>
        public void DetermineFirstSelectedWell(int channel, out int first)
        {
            first = -1;
            for (int i = 0; i < SelectedWells.Count && first < 0; i++)
            {
                bool good;
                DoesSelectedWellHaveGoodDroplets(SelectedWells[i], out good);
                if (good && SelectedWells[i].w.AssayType[channel] != Well.Type_NotUsed) first = i;
            }
        }

        /// <summary>
        /// Event range of the index-th charted well of a channel: the wells' events follow each
        /// other, and WellBoundaryList holds where the second and later wells start.
        /// </summary>
        public void DetermineSelectedWellRange(int channel, int index, out double xMin, out double xMax)
        {
            ArrayList b = WellBoundaryList[channel] ?? new ArrayList();
            xMin = index <= 0 || index - 1 >= b.Count ? (index <= 0 ? 0 : double.MaxValue) : Convert.ToDouble(b[index - 1]);
            xMax = index < b.Count ? Convert.ToDouble(b[index]) : double.MaxValue;
        }

        /// <summary>Index of the charted well that starts at (or contains) the event position.</summary>
        public void DetermineSelectedWellFromBoundaryPosition(int channel, double position, out int well)
        {
            well = (WellBoundaryList[channel] ?? new ArrayList()).Cast<object>().Count(o => Convert.ToDouble(o) <= position);
        }

        /// <summary>Rebuilds a channel's well boundaries and names from the selected wells' event counts.</summary>
        public void SetWellBoundariesList(QSZedChart chart)
        {
            int channel = chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude ? 0 : 1;
            WellBoundaryList[channel] = new ArrayList();
            WellBoundaryNameList[channel] = new ArrayList();
            int position = 0;
            foreach (QSMiniWellInfoCtrl ctrl in SelectedWells)
            {
                bool good;
                DoesSelectedWellHaveGoodDroplets(ctrl, out good);
                if (!good || ctrl.w.AssayType[channel] == Well.Type_NotUsed) continue;
                if (WellBoundaryNameList[channel].Count > 0) WellBoundaryList[channel].Add((double)position);
                WellBoundaryNameList[channel].Add(ctrl.w.FixedLabel);
                position += MainForm.QSMainForm.AnalyzedPeakDataSet[Well.ConvertToInt(ctrl.w.FixedLabel)].Length;
            }
            WellBoundaries[channel] = WellBoundaryList[channel].Count;
            BoundarySet[channel] = true;
        }

        /// <summary>Puts the combined (concatenated) cluster calls back into each selected well's calls, in selection order.</summary>
        public static void CopyCombinedEventsToIndividualWellEvents(byte[] combined)
        {
            int offset = 0;
            foreach (QSMiniWellInfoCtrl ctrl in SelectedWells)
            {
                int index = Well.ConvertToInt(ctrl.w.FixedLabel);
                byte[] calls = index < 0 ? null : MainForm.QSMainForm.AnalyzedEventClusterCallsSet[index];
                if (calls == null) continue;
                Array.Copy(combined, offset, calls, 0, Math.Min(calls.Length, combined.Length - offset));
                offset += calls.Length;
            }
        }

        /// <summary>All selected wells have the same threshold in force on the channel.</summary>
        public bool DoAllThresholdMatch(int channel)
        {
            return SelectedWells.Count > 0 && SelectedWells.All(c => c.w.CurrentThreshold(channel) == SelectedWells[0].w.CurrentThreshold(channel));
        }

        /// <summary>All selected wells have the same manual per-well threshold on the channel.</summary>
        public bool DoAllThresholdsMatchManualPerWellThreshold(int channel)
        {
            return SelectedWells.Count > 0 && SelectedWells.All(c => c.w.ManualThreshold[channel].HasValue && c.w.ManualThreshold[channel] == SelectedWells[0].w.ManualThreshold[channel]);
        }

        /// <summary>The channel's calls come from a threshold (not from manual clusters), so its line can be shown.</summary>
        public static bool DoesClusterCallsSetMatchThresholdLine(Well w, int channel)
        {
            return !w.UseClusterAlgorithm[channel] && (w.ManualThreshold[channel].HasValue || w.MultiWellManualThreshold[channel].HasValue);
        }

        /// <summary>The shared threshold line of a channel is shown when every selected well shows it.</summary>
        public bool ShowThresholdLinesForAllSelectedWells(int channel)
        {
            return SelectedWells.Count > 0 && SelectedWells.All(c => c.w.ShowThresholdLine[channel]);
        }

        public bool ShowThresholdLinesForAllSelectedWells(QSReport.FluorophorEnum dye) { return ShowThresholdLinesForAllSelectedWells((int)dye); }

        public void SetShowThresholdLineForAllSelectedWells(int channel, bool show) { SetShowThresholdLineForAllSelectedWells(show, channel); }

        /// <summary>A multi-well cluster analysis is valid when its cluster quality reaches MinimumClusterQuality.</summary>
        public bool CheckIfValidQualityScore(Well w)
        {
            return !float.IsNaN(w.ClusterEventsConfidence) && w.ClusterEventsConfidence >= MinimumClusterQuality;
        }

        public void SetMultiWellClusterQuality(float quality)
        {
            foreach (QSMiniWellInfoCtrl ctrl in SelectedWells) ctrl.w.MultiWellClusterEventsConfidence = quality;
            if (SelectedCombinedWell != null) SelectedCombinedWell.MultiWellClusterEventsConfidence = quality;
        }

        public void UpdateAllFAM_VICThresholdLines(bool update2D)
        {
            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.UpdateThresholdLine();
            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.UpdateThresholdLine();
            qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.UpdateThresholdLine();
            qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.UpdateThresholdLine();
            if (update2D)
            {
                qsFAMvsVICZedChartCtrl1.UpdateThresholdLine(0);
                qsFAMvsVICZedChartCtrl1.UpdateThresholdLine(1);
            }
        }

        /// <summary>Drops the 2-D selection regions; with resetChart the 2-D chart's region too.</summary>
        public void ResetSelectedRegion(bool resetChart)
        {
            SelectedRegionList.Clear();
            if (resetChart) qsFAMvsVICZedChartCtrl1.ResetSelectedRegion();
        }

        public void SetChartScales()
        {
            qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.SetChartScales();
            qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.SetChartScales();
        }

        /// <summary>The first scheme of ColorMapSettings.xml in the program folder; null without that file.</summary>
        public ColorScheme GetCurrentColorScheme()
        {
            if (!colorSchemeRead)
            {
                colorSchemeRead = true;
                string path = Path.Combine(Application.StartupPath, "ColorMapSettings.xml");
                if (File.Exists(path))
                    using (FileStream s = File.OpenRead(path))
                    {
                        ColorMapSettings settings = ColorMapSettings.Load(s);
                        currentColorScheme = settings == null || settings.ColorSchemes == null ? null : settings.ColorSchemes.FirstOrDefault();
                    }
            }
            return currentColorScheme;
        }
    }
}
