/*
 * Builds a copy-number scatter plot on one of two charts from the wells selected in the analysis
 * table, and returns the axis ranges, the point count and label facts through out parameters. One
 * of two passes runs, or both, depending on the table's display mode and whether merged groups
 * exist. The merged pass reads stored CNV strings from each entry of MergedSelectedList. The
 * single-well pass first computes copy number with QSAlgorithms, writes it back onto the well, and
 * then reads the same strings. Each visited well appends exactly one point to each of five series,
 * and the shared counter j addresses that point for tooltips, error-bar values and colors. After
 * each pass, the uncharted-wells window is refilled and shown, or cleared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : UserControl
    {
        /// <summary>
        /// Fills chart with one point per visited well and reports the widened X and Y ranges, the
        /// number of points added per series (j), the longest sample-name label built, and whether
        /// value labels were turned off. Comparing chart with chartCNV or this.chart picks which
        /// checkbox set controls the labels; any other chart gets category labels only. The series
        /// "Series", "SeriesMax", "SeriesMin", "ErrorBar" and "RWErrorBar" must exist on chart, and
        /// "Series1" to "Series5" must also exist when chart is chartCNV. showLabel only toggles
        /// the value label on the "Series" points.
        /// </summary>
        private void MakeCNVData(QSChart chart, QSChart chartCNV,
    CheckBox checkBoxCNVWellXLabel,
    CheckBox checkBoxCNVValue,
    CheckBox checkBoxCNVNameXLabel,
    out double minAmplitudeX, out double maxAmplitudeX,
    out double minAmplitudeY, out double maxAmplitudeY,
    out int j, bool showLabel, out int MaxSampleNameLength, out bool UseNonValueLabels)
        {
            MaxSampleNameLength = 0;

            // All four range outputs start at zero, and the passes only widen them with Math.Min
            // and Math.Max. So the minimum never ends above 0 and the maximum never below 0. For
            // example, Y values from 1.2 to 2.6 end as a Y range of 0 to 3.
            minAmplitudeX = 0.0;
            maxAmplitudeX = 0.0;
            minAmplitudeY = 0.0;
            maxAmplitudeY = 0.0;
            // j counts points appended per series across both passes. It is only reset to 0 again
            // at the single-well pass when the merged pass did not run.
            j = 0;

            // Holds the X label of the point being built. It is not cleared between wells, so a
            // well whose label branch assigns nothing reuses the previous well's text.
            string sampleSubsting = "";

            // Gives the main series 10-pixel circle markers and smart labels with no visible
            // callout line. Smart labels are repositioned to avoid overlaps without a connecting
            // line.
            chart.Series["Series"].MarkerStyle = MarkerStyle.Circle;
            chart.Series["Series"].MarkerSize = 10;
            chart.Series["Series"].SmartLabelStyle.Enabled = true;
            chart.Series["Series"].SmartLabelStyle.CalloutLineColor = Color.Transparent;
            chart.Series["Series"].SmartLabelStyle.CalloutLineWidth = 0;
            chart.Series["Series"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

            // This fixes the problem where
            // the chart was showing massive amounts of data points
            // when the analysis ended
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series"].Points);
            // Every plotted series must start empty. Later code writes Points[j] with j counting
            // up from 0, which only addresses the right point if point j is the j-th point this
            // call appended.
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["RWErrorBar"].Points);

            // The label font is 9.75 point bold, scaled by MainForm.scaleRatioY. For example, a
            // ratio of 1.5 gives 14.625 point. A new Font is built for each series on every call.
            chart.Series["Series"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);
            chart.Series["SeriesMax"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);
            chart.Series["SeriesMin"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);

            if (chart == chartCNV)
            {
                // Series1 to Series5 exist only on the CNV chart. They are emptied and restyled
                // here but receive no points anywhere in this method.
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series1"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series2"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series3"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series4"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series5"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);

                chart.Series["Series1"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);
                chart.Series["Series2"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);
                chart.Series["Series3"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);
                chart.Series["Series4"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);
                chart.Series["Series5"].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold);
            }

            // Blue is only the initial value for the out argument of FindExperimentColor. Colors
            // are applied only when that lookup returns true, so a failed lookup leaves the point
            // with the series' own color, not blue.
            Color barColor = Color.Blue;

            // These values persist across loop iterations. confVal1 is the upper bound: it feeds
            // SeriesMax, ErrorBar YValues[1] and CNVMax. confVal2 is the lower bound: it feeds
            // SeriesMin, YValues[2] and CNVMin.
            double value = 0.0;
            double confVal2 = 0.0;
            double confVal1 = 0.0;

            // These hold the 68% bounds from CalculateCopyNumberPerWell. They are stored on the
            // well as CNVMax68 and CNVMin68, not plotted directly.
            double confVal268 = 0.0;
            double confVal168 = 0.0;

            // A null pair means the current well has no total-error bounds. In that case its
            // RWErrorBar point is added but made invisible further down.
            double? RWCNV1 = null;
            double? RWCNV2 = null;

            // Starts true and becomes false in a pass whenever the value-label checkbox for this
            // chart is checked. The same flag is passed on to the SetEmptyValue helpers for empty
            // wells.
            UseNonValueLabels = true;
            int index = 0;

            bool showValueLabels = false;

            // The value-label checkbox is chosen per chart. For a chart that is neither chartCNV
            // nor this.chart, value labels stay off.
            if (chart == chartCNV)
            {
                showValueLabels = checkBoxCNVValue.Checked;
            }
            else if (chart == this.chart)
            {
                showValueLabels = checkBoxValue.Checked;
            }

            // If in merge mode...
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                if (showValueLabels)
                {
                    // Once value labels are requested, this pass switches to numeric X positions
                    // taken from sample names.
                    UseNonValueLabels = false;

                    // Can't display concentration values if some samples are not numbers
                    for (int n = 0; n < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; n++)
                    {
                        // This scan reduces each selected sample name with ExtractDecimalNumbers
                        // and turns an empty result into "0". Its result only survives in
                        // sampleSubsting until the plotting loop overwrites it.
                        sampleSubsting = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.SampleName);
                        if (sampleSubsting == "")
                        {
                            index = 0;
                            sampleSubsting = index.ToString();
                        }
                    }
                }

                // Each entry wraps a well in its w field. Some reads below go through the entry
                // itself, such as its SampleName, and others through w.w.
                QSMiniWellInfoCtrl w = null;

                bool UseSampleName = false;

                // Every entry of MergedSelectedList yields exactly one increment of j. It comes
                // either from a plotted point or from SetEmptyValueMerged, which must likewise add
                // one point per series to keep the indexing aligned.
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];

                    // A merged entry is plotted only when it is a Copy Number Variation
                    // experiment, both channel concentrations are present and non-zero, and a CNV
                    // value already exists. Anything else becomes an empty point.
                    if (w.w.ExperimentType == "Copy Number Variation"
                        && w.w.Concentration[0] != null && w.w.Concentration[0] != 0.0
                        && w.w.Concentration[1] != null && w.w.Concentration[1] != 0.0
                        && w.w.CNV != null)
                    {
                        // This test reads value, confVal1 and confVal2 as they stand before this
                        // entry's strings are parsed. They are 0.0 on the first entry and hold the
                        // previous entry's numbers afterwards.
                        if (!Double.IsNaN(value) && !double.IsNaN(confVal2) && !double.IsNaN(confVal1))
                        {
                            string sConf1 = "";
                            string sConf2 = "";
                            string sConf168 = "";
                            string sConf268 = "";
                            string rwSConf1 = "";
                            string rwSConf2 = "";

                            // The SignViewer often returns confidence intervals as 
                            // huge numbers with long precisions.  
                            // Eg. 1E-300 to 1.67069281993832E+305 
                            // This causes trouble when plotting values on a chart.
                            // We use >= rather than > becauses there's an edge case
                            // where value can equal 1E-300
                            string sValue = w.w.GetCNVAndConfInterval68(out sConf168, out sConf268);
                            // The first call fills the 68% bound strings. This second call
                            // supplies both sValue and the standard bounds, so sValue comes from
                            // GetCNVAndConfInterval. Both results are kept for the rest of the
                            // iteration.
                            sValue = w.w.GetCNVAndConfInterval(out sConf1, out sConf2);

                            if (Convert.ToDouble(sValue) >= 0)
                            {
                                value = Convert.ToDouble(sValue);
                            }
                            else
                            {
                                value = 0.0;
                            }

                            // The 68% checkbox decides which pair of bound strings becomes the
                            // plotted upper and lower values. The same clamp to zero applies to
                            // each bound.
                            if (checkBoxShow68Percent.Checked)
                            {
                                if (Convert.ToDouble(sConf168) >= 0)
                                {
                                    confVal1 = Convert.ToDouble(sConf168);
                                }
                                else
                                {
                                    confVal1 = 0.0;
                                }

                                if (Convert.ToDouble(sConf268) >= 0)
                                {
                                    confVal2 = Convert.ToDouble(sConf268);
                                }
                                else
                                {
                                    confVal2 = 0.0;
                                }
                            }
                            else
                            {
                                if (Convert.ToDouble(sConf1) >= 0)
                                {
                                    confVal1 = Convert.ToDouble(sConf1);
                                }
                                else
                                {
                                    confVal1 = 0.0;
                                }

                                if (Convert.ToDouble(sConf2) >= 0)
                                {
                                    confVal2 = Convert.ToDouble(sConf2);
                                }
                                else
                                {
                                    confVal2 = 0.0;
                                }
                            }

                            // Total-error bounds are used only when both RWCNVMax and RWCNVMin are
                            // set on the well. The getter matches the 68% checkbox, the values are
                            // clamped to zero like the Poisson bounds, and they widen the Y range
                            // so the taller bar still fits.
                            if (w.w.RWCNVMax != null && w.w.RWCNVMin != null)
                            {
                                if (checkBoxShow68Percent.Checked)
                                {
                                    w.w.GetRWCNVConfInterval68(out rwSConf1, out rwSConf2);
                                }
                                else
                                {
                                    w.w.GetRWCNVConfInterval(out rwSConf1, out rwSConf2);
                                }

                                if (Convert.ToDouble(rwSConf1) >= 0)
                                {
                                    RWCNV1 = Convert.ToDouble(rwSConf1);
                                }
                                else
                                {
                                    RWCNV1 = 0.0;
                                }

                                if (Convert.ToDouble(rwSConf2) >= 0)
                                {
                                    RWCNV2 = Convert.ToDouble(rwSConf2);
                                }
                                else
                                {
                                    RWCNV2 = 0.0;
                                }

                                minAmplitudeY = Math.Min(minAmplitudeY, RWCNV1.Value);
                                minAmplitudeY = Math.Min(minAmplitudeY, RWCNV2.Value);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, RWCNV1.Value);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, RWCNV2.Value);
                            }
                            else
                            {
                                RWCNV1 = null;
                                RWCNV2 = null;
                            }

                            // The Y range covers the value and both bounds, and the minimum is
                            // pinned to at most 0. For example, value 1.8 with bounds 1.1 and 2.3
                            // leaves the minimum at 0 and raises the maximum to 2.3.
                            minAmplitudeY = Math.Min(minAmplitudeY, value);
                            minAmplitudeY = Math.Min(minAmplitudeY, confVal1);
                            minAmplitudeY = Math.Min(minAmplitudeY, confVal2);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0.0);

                            maxAmplitudeY = Math.Max(maxAmplitudeY, value);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, confVal1);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, confVal2);

                            // The range is rounded outward to whole numbers after each well. For
                            // example, 2.3 becomes 3 and -0.4 becomes -1, so the axis always ends
                            // on integers.
                            minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                            maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                            // Label priority for the CNV chart is: value mode first, then name
                            // plus well, then name only, then well only. With none of these
                            // checked, sampleSubsting keeps whatever it held before.
                            if (chart == chartCNV)
                            {
                                if (checkBoxCNVValue.Checked && UseNonValueLabels == false)
                                {
                                    UseSampleName = true;
                                    // In value mode, the X label is whatever ExtractDecimalNumbers
                                    // returns for the entry's sample name. An empty result becomes
                                    // "0" so it can still be parsed as a number below.
                                    sampleSubsting = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName);

                                    if (sampleSubsting == "")
                                    {
                                        index = 0;
                                        sampleSubsting = index.ToString();
                                    }
                                }
                                else if (checkBoxCNVNameXLabel.Checked && checkBoxCNVWellXLabel.Checked)
                                {
                                    // A blank sample name falls back to the well's FixedLabel.
                                    // Otherwise the checked name gets FixedLabel appended and is
                                    // adjusted with IncrementMode.WELL. Only these non-blank cases
                                    // can raise MaxSampleNameLength; for example, labels of 9 and
                                    // 4 characters leave it at 9.
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName == "")
                                    {
                                        sampleSubsting = w.w.FixedLabel;
                                    }
                                    else
                                    {
                                        sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName, w.w.FixedLabel) + w.w.FixedLabel;
                                        sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, w.w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                    }
                                }
                                else if (checkBoxCNVNameXLabel.Checked)
                                {
                                    // Name-only labels use the same steps without appending
                                    // FixedLabel, and adjust with IncrementMode.NONE.
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName == "")
                                    {
                                        sampleSubsting = w.w.FixedLabel;
                                    }
                                    else
                                    {
                                        sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName, w.w.FixedLabel);
                                        sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, w.w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                    }
                                }
                                else if (checkBoxCNVWellXLabel.Checked)
                                {
                                    sampleSubsting = w.w.FixedLabel;
                                }
                            }
                            else if (chart == this.chart)
                            {
                                // The main chart repeats the same label priority with its own
                                // checkboxes. Here checkBoxValue, checkBoxNameXLabel and
                                // checkBoxWellXLabel replace the CNV ones.
                                if (checkBoxValue.Checked && UseNonValueLabels == false)
                                {
                                    UseSampleName = true;
                                    sampleSubsting = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName);

                                    if (sampleSubsting == "")
                                    {
                                        index = 0;
                                        sampleSubsting = index.ToString();
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName == "")
                                    {
                                        sampleSubsting = w.w.FixedLabel;
                                    }
                                    else
                                    {
                                        sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName, w.w.FixedLabel) + w.w.FixedLabel;
                                        sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, w.w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName == "")
                                    {
                                        sampleSubsting = w.w.FixedLabel;
                                    }
                                    else
                                    {
                                        sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName, w.w.FixedLabel);
                                        sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, w.w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                    }
                                }
                                else if (checkBoxWellXLabel.Checked)
                                {
                                    sampleSubsting = w.w.FixedLabel;
                                }
                            }

                            // Both null and empty labels become a single space before the point is
                            // added, so AddXY always receives a non-empty category.
                            if (sampleSubsting == null)
                            {
                                sampleSubsting = " ";
                            }

                            if (sampleSubsting == "")
                            {
                                sampleSubsting = " ";
                            }

                            string wellString = ""; // Will be something like A1:D1
                            // GetWellStringForMergedWell is given the loop index i, so it must
                            // index the same list order as MergedSelectedList.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(i, out wellString);
                            // The tooltip header is the FixedLabel, the well span and a line
                            // break. When the entry has a sample name, the well's SampleName
                            // follows on its own line.
                            string tooltip;
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].SampleName == "")
                                tooltip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.FixedLabel + " " + wellString + " " + "\n";
                            else
                                tooltip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.FixedLabel + " " + wellString + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName + "\n";


                            // Value mode plots sample numbers on a numeric X axis. Otherwise each
                            // well becomes a text category on the X axis.
                            if (UseSampleName)
                            {
                                double num = 0.0;


                                // If the X-axis is log, zero and negative values won't
                                // show up.  So we use 10^-10 intead.
                                if (double.TryParse(sampleSubsting, out num) == true)
                                {
                                    // Both a non-positive number on a log axis and an exact zero
                                    // on a linear axis are moved to 1e-10. A negative number on a
                                    // linear axis keeps its own position.
                                    if (num <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                    {
                                        chart.Series["Series"].Points.AddXY(1e-10, value);
                                        chart.Series["SeriesMax"].Points.AddXY(1e-10, confVal1);
                                        chart.Series["SeriesMin"].Points.AddXY(1e-10, confVal2);
                                        chart.Series["ErrorBar"].Points.AddXY(1e-10, value);
                                        chart.Series["RWErrorBar"].Points.AddXY(1e-10, value);
                                    }
                                    else if (num == 0)
                                    {
                                        chart.Series["Series"].Points.AddXY(1e-10, value);
                                        chart.Series["SeriesMax"].Points.AddXY(1e-10, confVal1);
                                        chart.Series["SeriesMin"].Points.AddXY(1e-10, confVal2);
                                        chart.Series["ErrorBar"].Points.AddXY(1e-10, value);
                                        chart.Series["RWErrorBar"].Points.AddXY(1e-10, value);
                                    }
                                    else
                                    {
                                        chart.Series["Series"].Points.AddXY(num, value);
                                        chart.Series["SeriesMax"].Points.AddXY(num, confVal1);
                                        chart.Series["SeriesMin"].Points.AddXY(num, confVal2);
                                        chart.Series["ErrorBar"].Points.AddXY(num, value);
                                        chart.Series["RWErrorBar"].Points.AddXY(num, value);
                                    }

                                    // The numeric X range includes 0 because it starts there. For
                                    // example, sample numbers 5 and 12.5 give an X range of 0 to
                                    // 13.
                                    minAmplitudeX = Math.Min(num, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(num, maxAmplitudeX);

                                    minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                }
                                else
                                {
                                    // index is only ever set to 0 in this method. So every sample
                                    // name that fails to parse as a double is placed on the
                                    // category "0".
                                    chart.Series["Series"].Points.AddXY(index.ToString(), value);
                                    chart.Series["SeriesMax"].Points.AddXY(index.ToString(), confVal1);
                                    chart.Series["SeriesMin"].Points.AddXY(index.ToString(), confVal2);
                                    chart.Series["ErrorBar"].Points.AddXY(index.ToString(), value);
                                    chart.Series["RWErrorBar"].Points.AddXY(index.ToString(), value);

                                    // For category points, the X range follows the loop position
                                    // i, and the minimum is then forced to 0. For example, four
                                    // entries give an X range of 0 to 3.
                                    minAmplitudeX = Math.Min(i, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                                    minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                    minAmplitudeX = 0;
                                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                }
                            }
                            else
                            {
                                chart.Series["Series"].Points.AddXY(sampleSubsting, value);
                                chart.Series["SeriesMax"].Points.AddXY(sampleSubsting, confVal1);
                                chart.Series["SeriesMin"].Points.AddXY(sampleSubsting, confVal2);
                                chart.Series["ErrorBar"].Points.AddXY(sampleSubsting, value);
                                chart.Series["RWErrorBar"].Points.AddXY(sampleSubsting, value);

                                minAmplitudeX = Math.Min(i, minAmplitudeX);
                                maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                minAmplitudeX = 0;
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            }

                            // The three marker series share one tooltip. It lists sConf1, sValue
                            // and sConf2 from GetCNVAndConfInterval, whichever interval the 68%
                            // checkbox selects for plotting.
                            chart.Series["Series"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 + "," + sValue + "," +  sConf2;
                            chart.Series["SeriesMax"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 + "," + sValue + "," + sConf2;
                            chart.Series["SeriesMin"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 + "," + sValue + "," + sConf2;

                            // Each ErrorBar point must carry at least three Y values. YValues[0]
                            // holds the centre value, [1] holds confVal1 and [2] holds confVal2.
                            chart.Series["ErrorBar"].Points[j].YValues[0] = value;
                            chart.Series["ErrorBar"].Points[j].YValues[1] = confVal1;
                            chart.Series["ErrorBar"].Points[j].YValues[2] = confVal2;
                            chart.Series["ErrorBar"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 + "," + sValue + "," + sConf2;

                            // Without total-error bounds, the RWErrorBar point that was already
                            // appended is made fully transparent and unlabeled, not removed.
                            // Removing it would make the series counts differ and break the
                            // Points[j] alignment.
                            if (RWCNV1 != null && RWCNV2 != null)
                            {
                                chart.Series["RWErrorBar"].Points[j].YValues[0] = value;
                                chart.Series["RWErrorBar"].Points[j].YValues[1] = RWCNV1.Value;
                                chart.Series["RWErrorBar"].Points[j].YValues[2] = RWCNV2.Value;

                                chart.Series["RWErrorBar"].Points[j].ToolTip = tooltip + "Total " + rwSConf1 + "," + sValue + "," + rwSConf2;
                            }
                            else
                            {
                                chart.Series["RWErrorBar"].Points[j].MarkerBorderColor = Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].LabelBorderColor = Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].MarkerColor = Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].MarkerStyle = MarkerStyle.None;
                                chart.Series["RWErrorBar"].Points[j].Color = Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].Label = "";
                                chart.Series["RWErrorBar"].Points[j].IsValueShownAsLabel = false;
                                chart.Series["RWErrorBar"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].LabelForeColor = Color.Transparent;
                            }

                            // The label text is cleared in both cases. showLabel only decides
                            // whether the chart prints the Y value, in black, or hides it with
                            // transparent colors.
                            if (showLabel == false)
                            {
                                chart.Series["Series"].Points[j].Label = "";
                                chart.Series["Series"].Points[j].LabelForeColor = Color.Transparent;
                                chart.Series["Series"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                            }
                            else
                            {
                                chart.Series["Series"].Points[j].Label = "";
                                chart.Series["Series"].Points[j].LabelForeColor = Color.Black;
                                chart.Series["Series"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            // Marker fill and border on the three marker series take the color
                            // registered for the well's experiment name, when one is found.
                            if (MainForm.QSMainForm.FindExperimentColor(w.w.ExperimentName, out barColor))
                            {
                                chart.Series["Series"].Points[j].MarkerColor = barColor;
                                chart.Series["SeriesMax"].Points[j].MarkerColor = barColor;
                                chart.Series["SeriesMin"].Points[j].MarkerColor = barColor;

                                chart.Series["Series"].Points[j].MarkerBorderColor = barColor;
                                chart.Series["SeriesMax"].Points[j].MarkerBorderColor = barColor;
                                chart.Series["SeriesMin"].Points[j].MarkerBorderColor = barColor;
                            }

                            // This is the only place this branch advances j, and it follows all
                            // writes to Points[j].
                            j++;
                        }
                        else
                        {
                            // The three values are zeroed before the empty point is added, so the
                            // next entry's pre-parse check starts from 0.
                            value = 0;
                            confVal1 = 0;
                            confVal2 = 0;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(i, chart, checkBoxCNVNameXLabel, checkBoxCNVWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                            j++;
                        }
                    }
                    else
                    {
                        // Entries that fail the CNV and concentration test still add an empty
                        // point through SetEmptyValueMerged, and advance j by one.
                        value = 0;
                        confVal1 = 0;
                        confVal2 = 0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(i, chart, checkBoxCNVNameXLabel, checkBoxCNVWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        j++;
                    }
                }

                // The uncharted-wells window is shown only when that option is on and the helper
                // list of empty merged wells has entries. Of those, only Copy Number Variation
                // wells are listed, by FixedLabel.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();

                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList.Count; i++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList[i].w.ExperimentType == "Copy Number Variation")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }

                    // WinForms refuses Items.Clear while a DataSource is bound, so the binding is
                    // dropped first. Re-binding afterwards refreshes the list box, and
                    // ClearSelected removes the default selection of the first row.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    // With nothing to report, the list is emptied. The window is hidden only when
                    // filling the CNV chart with the option on.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();

                    if (chart == chartCNV && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }
            
            // This pass covers single-well display and any mode with no merged groups.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                int parentIndex = 0;
                // This flattens every merged group's child wells into one list, in group order.
                // parentIndex receives the group index from FindMergedWellParentAndSiblings
                // further down.
                List<QSMiniWellInfoCtrl> mergedSelected = new List<QSMiniWellInfoCtrl>();

                /////////////////////////////////////////////////////////
                // Merged selected list. We count childern of mergred wells so we can
                // highlight them if an entire merged well is selected.
                // Otherwise, our index will be off.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; i++)
                    {
                        for (int ii = 0; ii < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; ii++)
                        {
                            mergedSelected.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][ii]);
                        }
                    }
                }
                /////////////////////////////////////////////////////////

                if (showValueLabels)
                {
                    // This repeats the value-mode scan over MergedSelectedList, and it does so
                    // even in this pass.
                    UseNonValueLabels = false;

                    // Can't display concentration values if some samples are not numbers
                    for (int n = 0; n < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; n++)
                    {
                        sampleSubsting = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.SampleName);
                        if (sampleSubsting == "")
                        {
                            index = 0;
                            sampleSubsting = index.ToString();
                        }
                    }
                }

                // j restarts at 0 only when the merged pass did not run. When both passes run, the
                // new points follow on in the same series and j keeps addressing them.
                if (!(MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0))
                {
                    j = 0;
                }

                bool UseSampleName = false;

                // Every entry of selectedAnalyzePlateWellList, CNV or not, produces exactly one
                // point per series and one increment of j.
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentType == "Copy Number Variation")
                    {
                        //2015-08-11 This was changed to Merged-No Calls
                        //here. So we have to do it here
                        double tmpTh1 = 0.0;
                        double tmpTh2 = 0.0;

                        double tmpConf1 = 0.0;
                        double tmpConf2 = 0.0;

                        // The FAM and VIC thresholds for well i are fetched by list position. They
                        // then turn each channel's concentration into a display string, where "No
                        // Call" and "Blank" mark unusable channels.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out tmpTh1, out tmpConf1, i);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out tmpTh2, out tmpConf2, i);

                        string famConc;
                        string vicConc;

                        MainForm.QSMainForm.SetFAMConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, tmpTh1, out famConc, false);
                        MainForm.QSMainForm.SetVICConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, tmpTh2, out vicConc, false);

                        // A well is computed only if both concentrations are present and non-zero
                        // and neither channel string reads "No Call" or "Blank". Otherwise it
                        // falls through to an empty point.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0] != null
                            && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0] != 0.0
                            && famConc != "No Call"
                            && famConc != "Blank"
                            && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1] != null
                            && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1] != 0.0
                            && vicConc != "No Call"
                            && vicConc != "Blank")
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Reference
                                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown)
                            {
                                // With channel 0 as reference and channel 1 as unknown, the copy
                                // number is computed with a final argument of 0.
                                QSAlgorithms.CalculateCopyNumberPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, out value, out confVal1, out confVal2, out confVal168, out confVal268,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetCopyNumber, 0);
                            }
                            else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Unknown
                                && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Reference
                                || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown))
                            {
                                // With channel 0 as unknown and channel 1 as reference or unknown,
                                // the final argument is 1.
                                QSAlgorithms.CalculateCopyNumberPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, out value, out confVal1, out confVal2, out confVal168, out confVal268,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetCopyNumber, 1);
                            }
                            else
                            {
                                // Any other assay pairing adds an empty point, advances j, and
                                // skips the rest of the iteration through continue.
                                value = 0.0;
                                confVal1 = 0.0;
                                confVal2 = 0.0;
                                confVal168 = 0.0;
                                confVal268 = 0.0;
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart, checkBoxCNVNameXLabel, checkBoxCNVWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                                j++;
                                continue;
                            }

                            // Unlike the merged pass, this test checks the values
                            // CalculateCopyNumberPerWell just produced for this well.
                            if (!Double.IsNaN(value) && !double.IsNaN(confVal2) && !double.IsNaN(confVal1))
                            {
                                // At this point, these numbers are guaranteed to be
                                // nondegenerate.
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNV = (float)value;
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMin = (float)confVal2;
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMax = (float)confVal1;
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMin68 = (float)confVal268;
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMax68 = (float)confVal168;

                                string sConf1 = "";
                                string sConf2 = "";
                                string sConf168 = "";
                                string sConf268 = "";
                                string rwSConf1 = "";
                                string rwSConf2 = "";

                                // As in the merged pass, sValue comes from the second getter, and
                                // the first getter only supplies the 68% bound strings.
                                string sValue = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetCNVAndConfInterval68(out sConf168, out sConf268);
                                sValue = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetCNVAndConfInterval(out sConf1, out sConf2);
                                // The SignViewer often returns confidence intervals as 
                                // huge numbers with long precisions.  
                                // Eg. 1E-300 to 1.67069281993832E+305 
                                // This causes trouble when plotting values on a chart.
                                // We use >= rather than > becauses there's an edge case
                                // where value can equal 1E-300
                                if (Convert.ToDouble(sValue) >= 0)
                                {
                                    // Same clamp to zero as in the merged pass; a negative value
                                    // plots at 0.
                                    value = Convert.ToDouble(sValue);
                                }
                                else
                                {
                                    value = 0.0;
                                }


                                // The 68% checkbox picks which bound strings become the plotted
                                // upper and lower values.
                                if (checkBoxShow68Percent.Checked)
                                {
                                    if (Convert.ToDouble(sConf168) >= 0)
                                    {
                                        confVal1 = Convert.ToDouble(sConf168);
                                    }
                                    else
                                    {
                                        confVal1 = 0.0;
                                    }

                                    if (Convert.ToDouble(sConf268) >= 0)
                                    {
                                        confVal2 = Convert.ToDouble(sConf268);
                                    }
                                    else
                                    {
                                        confVal2 = 0.0;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDouble(sConf1) >= 0)
                                    {
                                        confVal1 = Convert.ToDouble(sConf1);
                                    }
                                    else
                                    {
                                        confVal1 = 0.0;
                                    }

                                    if (Convert.ToDouble(sConf2) >= 0)
                                    {
                                        confVal2 = Convert.ToDouble(sConf2);
                                    }
                                    else
                                    {
                                        confVal2 = 0.0;
                                    }
                                }

                                // The total-error bounds work exactly as in the merged pass: 68%
                                // or standard getter, clamped to zero, and included in the Y
                                // range.
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMax != null
                                    && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMin != null)
                                {
                                    if (checkBoxShow68Percent.Checked)
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWCNVConfInterval68(out rwSConf1, out rwSConf2);
                                    }
                                    else
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWCNVConfInterval(out rwSConf1, out rwSConf2);
                                    }
                                    
                                    if (Convert.ToDouble(rwSConf1) >= 0)
                                    {
                                        RWCNV1 = Convert.ToDouble(rwSConf1);
                                    }
                                    else
                                    {
                                        RWCNV1 = 0.0;
                                    }

                                    if (Convert.ToDouble(rwSConf2) >= 0)
                                    {
                                        RWCNV2 = Convert.ToDouble(rwSConf2);
                                    }
                                    else
                                    {
                                        RWCNV2 = 0.0;
                                    }

                                    minAmplitudeY = Math.Min(minAmplitudeY, RWCNV1.Value);
                                    minAmplitudeY = Math.Min(minAmplitudeY, RWCNV2.Value);
                                    maxAmplitudeY = Math.Max(maxAmplitudeY, RWCNV1.Value);
                                    maxAmplitudeY = Math.Max(maxAmplitudeY, RWCNV2.Value);
                                }
                                else
                                {
                                    RWCNV1 = null;
                                    RWCNV2 = null;
                                }

                                // The value and both bounds widen the Y range, with the minimum
                                // kept at or below 0.
                                minAmplitudeY = Math.Min(minAmplitudeY, value);
                                minAmplitudeY = Math.Min(minAmplitudeY, confVal1);
                                minAmplitudeY = Math.Min(minAmplitudeY, confVal2);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0.0);

                                maxAmplitudeY = Math.Max(maxAmplitudeY, value);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, confVal1);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, confVal2);

                                // The X maximum is rounded up here before this well's X position
                                // is known. It is rounded again after the point is placed.
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                                minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                                maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                                // The label choice mirrors the merged pass but reads the sample
                                // name and FixedLabel from the well itself.
                                if (chart == chartCNV)
                                {
                                    if (checkBoxCNVValue.Checked && UseNonValueLabels == false)
                                    {
                                        UseSampleName = true;
                                        sampleSubsting = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);

                                        if (sampleSubsting == "")
                                        {
                                            index = 0;
                                            sampleSubsting = index.ToString();
                                        }
                                    }
                                    else if (checkBoxCNVNameXLabel.Checked && checkBoxCNVWellXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            sampleSubsting = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) +
                                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                            sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.WELL);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                        }
                                    }
                                    else if (checkBoxCNVNameXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            sampleSubsting = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);
                                            sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.NONE);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                        }

                                    }
                                    else if (checkBoxCNVWellXLabel.Checked)
                                    {
                                        sampleSubsting = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                    }
                                }
                                else if (chart == this.chart)
                                {
                                    if (checkBoxValue.Checked && UseNonValueLabels == false)
                                    {
                                        UseSampleName = true;
                                        sampleSubsting = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);

                                        if (sampleSubsting == "")
                                        {
                                            index = 0;
                                            sampleSubsting = index.ToString();
                                        }
                                    }
                                    else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            sampleSubsting = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) +
                                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                            sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.WELL);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                        }
                                    }
                                    else if (checkBoxNameXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            sampleSubsting = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            sampleSubsting = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);
                                            sampleSubsting = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sampleSubsting, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.NONE);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleSubsting.Length);
                                        }
                                    }
                                    else if (checkBoxWellXLabel.Checked)
                                    {
                                        sampleSubsting = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                    }
                                }

                                // Null and empty labels become one space, as in the merged pass.
                                if (sampleSubsting == null)
                                {
                                    sampleSubsting = " ";
                                }

                                if (sampleSubsting == "")
                                {
                                    sampleSubsting = " ";
                                }

                                // The single-well tooltip is the FixedLabel on the first line,
                                // then the sample name on a second line if one is set.
                                string tooltip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n";

                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName != "")
                                    tooltip = tooltip + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName + "\n";

                                // Numeric X placement is used in value mode, category labels
                                // otherwise.
                                if (UseSampleName)
                                {
                                    double num = 0.0;

                                    if (double.TryParse(sampleSubsting, out num) == true)
                                    {
                                        // If the X-axis are logarithmic, zero and negative will
                                        // not display.  So instead we use 10^-10
                                        if (num <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                        {
                                            // Zero or negative numbers go to 1e-10 on a log axis,
                                            // and exact zero goes to 1e-10 on any axis.
                                            chart.Series["Series"].Points.AddXY(1e-10, value);
                                            chart.Series["SeriesMax"].Points.AddXY(1e-10, confVal1);
                                            chart.Series["SeriesMin"].Points.AddXY(1e-10, confVal2);
                                            chart.Series["ErrorBar"].Points.AddXY(1e-10, value);
                                            chart.Series["RWErrorBar"].Points.AddXY(1e-10, value);
                                        }
                                        else if (num == 0)
                                        {
                                            chart.Series["Series"].Points.AddXY(1e-10, value);
                                            chart.Series["SeriesMax"].Points.AddXY(1e-10, confVal1);
                                            chart.Series["SeriesMin"].Points.AddXY(1e-10, confVal2);
                                            chart.Series["ErrorBar"].Points.AddXY(1e-10, value);
                                            chart.Series["RWErrorBar"].Points.AddXY(1e-10, value);
                                        }
                                        else
                                        {
                                            chart.Series["Series"].Points.AddXY(num, value);
                                            chart.Series["SeriesMax"].Points.AddXY(num, confVal1);
                                            chart.Series["SeriesMin"].Points.AddXY(num, confVal2);
                                            chart.Series["ErrorBar"].Points.AddXY(num, value);
                                            chart.Series["RWErrorBar"].Points.AddXY(num, value);
                                        }

                                        // The X range starts at 0 and is rounded outward, so
                                        // sample number 7.2 gives a range of 0 to 8.
                                        minAmplitudeX = Math.Min(num, minAmplitudeX);
                                        maxAmplitudeX = Math.Max(num, maxAmplitudeX);

                                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                    }
                                    else
                                    {
                                        // An unparsable label falls into category "0", because
                                        // index stays 0.
                                        chart.Series["Series"].Points.AddXY(index.ToString(), value);
                                        chart.Series["SeriesMax"].Points.AddXY(index.ToString(), confVal1);
                                        chart.Series["SeriesMin"].Points.AddXY(index.ToString(), confVal2);
                                        chart.Series["ErrorBar"].Points.AddXY(index.ToString(), value);
                                        chart.Series["RWErrorBar"].Points.AddXY(index.ToString(), value);

                                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                        minAmplitudeX = 0;
                                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                    }
                                }
                                else
                                {
                                    // Category points use the label text, and the X range follows
                                    // i with a minimum fixed at 0.
                                    chart.Series["Series"].Points.AddXY(sampleSubsting, value);
                                    chart.Series["SeriesMax"].Points.AddXY(sampleSubsting, confVal1);
                                    chart.Series["SeriesMin"].Points.AddXY(sampleSubsting, confVal2);
                                    chart.Series["ErrorBar"].Points.AddXY(sampleSubsting, value);
                                    chart.Series["RWErrorBar"].Points.AddXY(sampleSubsting, value);

                                    minAmplitudeX = Math.Min(i, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                                    minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                    minAmplitudeX = 0;
                                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                }

                                // The tooltip ends with "Poisson" and the standard bound strings
                                // around sValue.
                                chart.Series["Series"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 +"," +sValue + "," + sConf2;
                                chart.Series["SeriesMax"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 + "," + sValue + "," + sConf2;
                                chart.Series["SeriesMin"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 + "," + sValue + "," + sConf2;

                                // The ErrorBar point receives the centre value, the upper bound
                                // and the lower bound in that order.
                                chart.Series["ErrorBar"].Points[j].YValues[0] = value;
                                chart.Series["ErrorBar"].Points[j].YValues[1] = confVal1;
                                chart.Series["ErrorBar"].Points[j].YValues[2] = confVal2;
                                chart.Series["ErrorBar"].Points[j].ToolTip = tooltip + "Poisson " + sConf1 + "," + sValue + "," + sConf2;

                                // With total bounds present, RWErrorBar spans the clamped total
                                // bounds around the value.
                                if (RWCNV1 != null && RWCNV2 != null)
                                {
                                    chart.Series["RWErrorBar"].Points[j].YValues[0] = value;
                                    chart.Series["RWErrorBar"].Points[j].YValues[1] = RWCNV1.Value;
                                    chart.Series["RWErrorBar"].Points[j].YValues[2] = RWCNV2.Value;

                                    string rowHeader = "";
                                    string colNum = "";

                                    // The well's merged-group parent index, row header and column
                                    // number are looked up by FixedLabel. The row and column are
                                    // appended to the tooltip as "row:col".
                                    MainForm.QSMainForm.QSAnalyzeChartsForm1.FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, out parentIndex, out rowHeader, out colNum);

                                    chart.Series["RWErrorBar"].Points[j].ToolTip = tooltip + "Total " + rwSConf1 + "," + sValue + "," + rwSConf2 + "\n" + rowHeader + ":" + colNum;
                                }
                                else
                                {
                                    // Without total bounds, the point stays in the series but is
                                    // made invisible, to keep the index alignment.
                                    chart.Series["RWErrorBar"].Points[j].MarkerBorderColor = Color.Transparent;
                                    chart.Series["RWErrorBar"].Points[j].LabelBorderColor = Color.Transparent;
                                    chart.Series["RWErrorBar"].Points[j].MarkerColor = Color.Transparent;
                                    chart.Series["RWErrorBar"].Points[j].MarkerStyle = MarkerStyle.None;
                                    chart.Series["RWErrorBar"].Points[j].Color = Color.Transparent;
                                    chart.Series["RWErrorBar"].Points[j].Label = "";
                                    chart.Series["RWErrorBar"].Points[j].IsValueShownAsLabel = false;
                                    chart.Series["RWErrorBar"].Points[j].LabelBackColor = Color.Transparent;
                                    chart.Series["RWErrorBar"].Points[j].LabelForeColor = Color.Transparent;
                                }

                                // The label text is always cleared. showLabel decides whether the
                                // Y value is printed in black.
                                if (showLabel == false)
                                {
                                    chart.Series["Series"].Points[j].Label = "";
                                    chart.Series["Series"].Points[j].LabelForeColor = Color.Transparent;
                                    chart.Series["Series"].Points[j].LabelBackColor = Color.Transparent;
                                    chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                                }
                                else
                                {
                                    chart.Series["Series"].Points[j].Label = "";
                                    chart.Series["Series"].Points[j].LabelForeColor = Color.Black;
                                    chart.Series["Series"].Points[j].LabelBackColor = Color.Transparent;
                                    chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                                }

                                // Marker colors come from the well's experiment name when a color
                                // is registered for it.
                                if (MainForm.QSMainForm.FindExperimentColor(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentName, out barColor))
                                {
                                    chart.Series["Series"].Points[j].MarkerColor = barColor;
                                    chart.Series["SeriesMax"].Points[j].MarkerColor = barColor;
                                    chart.Series["SeriesMin"].Points[j].MarkerColor = barColor;

                                    chart.Series["Series"].Points[j].MarkerBorderColor = barColor;
                                    chart.Series["SeriesMax"].Points[j].MarkerBorderColor = barColor;
                                    chart.Series["SeriesMin"].Points[j].MarkerBorderColor = barColor;
                                    // Unlike the merged pass, the main marker here keeps a 2-pixel
                                    // colored border over a transparent fill. This draws a ring,
                                    // while SeriesMax and SeriesMin stay filled.
                                    chart.Series["Series"].Points[j].MarkerBorderWidth = 2;
                                    chart.Series["Series"].Points[j].MarkerColor = Color.Transparent;
                                }

                                // j advances only after every Points[j] write for this well.
                                j++;
                            }
                            // Else, pretend there's nothing in the well
                            else
                            {
                                // A NaN result in the value or either bound is not plotted. The
                                // values are zeroed and an empty point is added in its place.
                                value = 0;
                                confVal1 = 0;
                                confVal2 = 0;
                                confVal168 = 0;
                                confVal268 = 0;
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart, checkBoxCNVNameXLabel, checkBoxCNVWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                                j++;
                            }
                        }
                        else
                        {
                            // Wells that fail the concentration or channel-string test get an
                            // empty point through the SetEmptyValue overload that takes the series
                            // names before the checkboxes.
                            value = 0;
                            confVal1 = 0;
                            confVal2 = 0;
                            confVal168 = 0;
                            confVal268 = 0;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", checkBoxCNVNameXLabel, checkBoxCNVWellXLabel, ref MaxSampleNameLength, UseNonValueLabels);
                            j++;
                        }
                    }
                    else
                    {
                        // Wells from other experiment types also get an empty point, so the point
                        // count keeps matching the list.
                        value = 0;
                        confVal1 = 0;
                        confVal2 = 0;
                        confVal168 = 0;
                        confVal268 = 0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", checkBoxCNVNameXLabel, checkBoxCNVWellXLabel, ref MaxSampleNameLength, UseNonValueLabels);
                        j++;
                    }
                }


                // The uncharted-wells window is refilled the same way as in the merged pass, here
                // from the list of empty single wells.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();

                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList.Count; i++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList[i].w.ExperimentType == "Copy Number Variation")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }

                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();

                    if (chart == chartCNV && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }

            if (minAmplitudeX == 1e6)
            {
                minAmplitudeX = 0;
            }
            // A zero maximum is raised to 1 so the axis has a non-zero span. When nothing was
            // plotted, X and Y each end as 0 to 1.
            if (maxAmplitudeX == 0)
            {
                maxAmplitudeX = 1;
            }
            if (minAmplitudeY == 1e6)
            {
                minAmplitudeY = 0;
            }
            if (maxAmplitudeY == 0)
            {
                maxAmplitudeY = 1;
            }
            // The swaps ensure each returned minimum is not greater than its maximum.
            if (minAmplitudeX > maxAmplitudeX)
            {
                double temp = minAmplitudeX;
                minAmplitudeX = maxAmplitudeX;
                maxAmplitudeX = temp;
            }
            if (minAmplitudeY > maxAmplitudeY)
            {
                double temp = minAmplitudeY;
                minAmplitudeY = maxAmplitudeY;
                maxAmplitudeY = temp;
            }
        }
    }
}
