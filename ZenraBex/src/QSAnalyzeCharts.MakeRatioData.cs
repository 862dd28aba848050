/*
 * Fills one chart's ratio series from the analysis table's well selections and works out the axis
 * ranges the caller then applies. The merged pass reads each merged well's stored ratio strings.
 * The plain pass computes each selected well's ratio with QSAlgorithms.CalculateRatioPerWell,
 * stores it back on the well, and then reads the same strings. Each pass builds an X label from
 * the chart's checkboxes and adds one point per well to five parallel series, then sets tooltips,
 * error-bar Y values and colours through the shared index j. The table's display mode and the
 * merge groups decide which passes run, and the plain pass continues j after the merged pass
 * instead of starting over. After each pass the uncharted-wells window is refilled from a list of
 * empty-ratio wells and shown, or emptied; finally the ranges are adjusted so an empty chart still
 * gets a 0-to-1 axis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    /// <summary>
    /// Summary description for QSAnalyzeCharts.
    /// </summary>
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {
        #region Helper Methods For MakeData

        #region Ratio


        /// <summary>
        /// Fills the ratio chart series for the merged wells, the plain selection, or both, and
        /// returns the axis ranges the caller should apply. Every well walked, whether charted or
        /// skipped, advances j by one. Each of Series, SeriesMax, SeriesMin, ErrorBar and
        /// RWErrorBar gets that well's point at index j, so on return j is the number of wells
        /// walked. MaxSampleNameLength is the longest name-based X label produced.
        /// UseNonValueLabels comes back false when the Value checkbox turned X labels into numbers
        /// taken from sample names.
        /// </summary>
        public void MakeRatioData(QSChart chart, bool show68Percent, out double minAmplitudeX, out double maxAmplitudeX,
            out double minAmplitudeY, out double maxAmplitudeY, out int j, bool showLabel, out int MaxSampleNameLength,
            out bool UseNonValueLabels)
        {
            // The amplitude bounds start at 0, not at an extreme value, so every range built below
            // includes 0: a minimum can only fall to 0 or below and a maximum can only rise to 0
            // or above. For example, wells whose numeric X values run from 3 to 7 still give an X
            // range of 0 to 7.
            MaxSampleNameLength = 0;
            minAmplitudeX = 0.0;
            maxAmplitudeX = 0.0;
            minAmplitudeY = 0.0;
            maxAmplitudeY = 0.0;
            // j is the point index shared by both passes. Together with the clears below, it
            // matches every series' point count when the merged pass begins.
            j = 0;
            // axisLabel is declared once for the whole method, so each well's label overwrites the
            // previous one rather than starting from an empty string.
            string axisLabel = "";
            // The main series draws 12 px diamonds with smart labels but no callout lines, so a
            // moved label is not joined to its point.
            chart.Series["Series"].MarkerStyle = MarkerStyle.Diamond;
            chart.Series["Series"].MarkerSize = 12;
            chart.Series["Series"].SmartLabelStyle.Enabled = true;
            chart.Series["Series"].SmartLabelStyle.CalloutLineColor = Color.Transparent;
            chart.Series["Series"].SmartLabelStyle.CalloutLineWidth = 0;
            chart.Series["Series"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;
            // Old points are removed before any are added, so Points[j] below always refers to a
            // point from this fill.
            ClearPointsQuick(chart.Series["Series"].Points);
            ClearPointsQuick(chart.Series["SeriesMax"].Points);
            ClearPointsQuick(chart.Series["SeriesMin"].Points);
            ClearPointsQuick(chart.Series["ErrorBar"].Points);
            // All five series are emptied together because every well below addresses all five of
            // them at the one index j.
            ClearPointsQuick(chart.Series["RWErrorBar"].Points);
            // Label fonts follow MainForm.scaleRatioY; a factor of 1.25, for example, gives 9.75 ×
            // 1.25 = 12.1875 pt.
            chart.Series["Series"].Font = new System.Drawing.Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold);
            // SeriesMax and SeriesMin get the same bold, scaled font as the main series. The fonts
            // of ErrorBar and RWErrorBar are left as they are. A new Font object is created for
            // each series on every call.
            chart.Series["SeriesMax"].Font = new System.Drawing.Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold);
            chart.Series["SeriesMin"].Font = new System.Drawing.Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold);
            // Only the ratio chart is given the Merged* series here. The lookups stay inside this
            // check because the Series indexer throws for a name the chart does not have.
            if (chart == qsRatioChartCtrl1.chart)
            {
                ClearPointsQuick(chart.Series["MergedSeries"].Points);
                ClearPointsQuick(chart.Series["MergedSeriesMax"].Points);
                ClearPointsQuick(chart.Series["MergedSeriesMin"].Points);
                ClearPointsQuick(chart.Series["MergedErrorBar"].Points);
                ClearPointsQuick(chart.Series["MergedRWErrorBar"].Points);
                chart.Series["MergedSeries"].Font = new System.Drawing.Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold); 
                chart.Series["MergedSeriesMax"].Font = new System.Drawing.Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold); 
                chart.Series["MergedSeriesMin"].Font = new System.Drawing.Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold); 
            }
            // The initial blue is overwritten by FindExperimentColor's out argument for every well
            // that reaches the colour step. The colour is applied only when that call returns
            // true.
            Color markerColorExperiment = Color.Blue;
            // ratio and its four bounds are shared by both passes and reset to 0 on every
            // placeholder path, so a skipped well never carries its values into the variables the
            // next well reads.
            double ratio = 0;
            double ratioMax = 0;
            double ratioMin = 0;
            double ratioMax68 = 0;
            double ratioMin68 = 0;
            // A null RWRatioMax or RWRatioMin means the current well has no total interval. The
            // point-styling code reads these two values to choose between a drawn RWErrorBar point
            // and a transparent one.
            double? RWRatioMax = null;
            double? RWRatioMin = null;
            // The merged pass fills RWRatioMaxStr and RWRatioMinStr. The plain pass uses the Str2
            // pair instead and empties it for every charted well.
            string RWRatioMaxStr;
            string RWRatioMinStr;
            string RWRatioMaxStr2 = "";
            string RWRatioMinStr2 = "";
            // These strings come from the well's interval getters. They are parsed for plotting
            // and are also written as they stand into the tooltips.
            string ratioMaxStr;
            string ratioMinStr;
            string ratioMax68Str;
            string ratioMin68Str;
            // famConc and vicConc receive each selected well's channel result from
            // SetFAMConcString and SetVICConcString. The plain pass compares them with "No Call"
            // and "Blank".
            string famConc;
            string vicConc;
            // The thresholds are filled per selected well and passed to the concentration-string
            // calls. outMax68 and outMin68 take the second out value of the FAM and VIC threshold
            // getters respectively.
            double vicThreshold;
            double famThreoshold;
            double outMin68;
            double outMax68;
            // Stays true unless the Value checkbox of the chart being filled is ticked; it then
            // switches every label below to a number parsed from the sample name.
            UseNonValueLabels = true;
            int defaultColumnNumber = 0;
            bool showValue = false;
            // On a chart that is neither the ratio nor the concentration chart, showValue stays
            // false.
            if (chart == qsRatioChartCtrl1.chart)
            {
                showValue = qsRatioChartCtrl1.checkBoxValue.Checked;
            }
            else if (chart == qsConcentrationChartCtrl1.chart)
            {
                showValue = qsConcentrationChartCtrl1.checkBoxValue.Checked;
            }

            // merged and notMerged are not exclusive. With a display mode other than SINGLE or
            // MERGED and a non-empty MergedList, both blocks run. The plain selection is then
            // appended after the merged points, because j is not reset in that case.
            bool merged = (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE) &&
                          MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0;

            // In this pass the wells come from MergedSelectedList, and the loop index i is their
            // position in that list.
            if (merged)
            {
                // Clearing UseNonValueLabels is what makes the per-well label code below take the
                // numeric branch. The axisLabel worked out in this loop is recomputed for each
                // well later.
                if (showValue)
                {
                    UseNonValueLabels = false;
                    // axisLabel is overwritten on each turn of this loop, so only the last merged
                    // well's extracted number survives it. An empty MergedSelectedList leaves
                    // axisLabel as the empty string. A sample name without digits gives "", which
                    // becomes "0".
                    for(int i = 0;i<MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count;i++)
                    {
                        axisLabel = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if(axisLabel == "")
                        {
                            defaultColumnNumber = 0;
                            axisLabel = defaultColumnNumber.ToString();
                        }
                    }
                }
                // well and useValue live outside the loop. Once a well has taken the Value branch,
                // useValue stays true for every later well of this pass.
                QSMiniWellInfoCtrl well = null;
                bool useValue = false;
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    // SetEmptyValueMerged and GetWellStringForMergedWell both receive the loop
                    // index i, the position in MergedSelectedList, while the chart points are
                    // addressed through j.
                    well = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                    // A merged well with a missing or zero concentration in either channel, or
                    // without a stored ratio, becomes an empty placeholder. It is still counted in
                    // j, so every later well keeps its own point index.
                    if (!well.w.Concentration[0].HasValue || well.w.Concentration[0]==0 || !well.w.Concentration[1].HasValue || well.w.Concentration[1] == 0 || !well.w.Ratio.HasValue)
                    {
                        ratio = ratioMax = ratioMin = 0;
                        ratioMax68 = ratioMin68 = 0;
                        SetEmptyValueMerged(i, chart, qsRatioChartCtrl1.checkBoxNameXLabel, qsRatioChartCtrl1.checkBoxWellXLabel,
                            "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength,
                            UseNonValueLabels);
                        j++;
                        continue;
                    }
                    // The well's own stored values are tested; a NaN bound may be stored as null.
                    if (float.IsNaN(well.w.Ratio.Value) || float.IsNaN(well.w.RatioMax ?? float.NaN) || float.IsNaN(well.w.RatioMin ?? float.NaN))
                    {
                        ratio = ratioMax = ratioMin = 0;
                        ratioMax68 = ratioMin68 = 0;
                        SetEmptyValueMerged(i, chart, qsRatioChartCtrl1.checkBoxNameXLabel, qsRatioChartCtrl1.checkBoxWellXLabel,
                            "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength,
                            UseNonValueLabels);
                        j++;
                        continue;
                    }
                    // The total-interval strings are emptied first, so a well without a total
                    // interval does not keep the previous well's text in them.
                    RWRatioMaxStr = RWRatioMinStr = "";
                    // The first call only supplies the 68% bound strings. ratioStr is then taken
                    // from the second call.
                    string ratioStr = well.w.GetRatioAndConfInterval68(out ratioMax68Str, out ratioMin68Str);
                    ratioStr = well.w.GetRatioAndConfInterval(out ratioMaxStr, out ratioMinStr);
                    ratio = Math.Max(0, Convert.ToDouble(ratioStr));
                    ratioMax = Math.Max(0, Convert.ToDouble(ratioMaxStr));
                    ratioMin = Math.Max(0, Convert.ToDouble(ratioMinStr));
                    ratioMax68 = Math.Max(0, Convert.ToDouble(ratioMax68Str));
                    ratioMin68 = Math.Max(0, Convert.ToDouble(ratioMin68Str));
                    // show68Percent picks the 68% bounds here as in the single-well path.
                    if (show68Percent)
                    {
                        ratioMax = ratioMax68;
                        ratioMin = ratioMin68;
                    }

                    // The total interval widens the Y range only when both of its bounds exist.
                    // Otherwise both are set back to null, so a previous well's interval is
                    // neither drawn nor put in the tooltip.
                    if (well.w.RWRatioMax != null && well.w.RWRatioMin != null)
                    {
                        // The total interval also follows show68Percent, taking the 68% getter
                        // when it is set.
                        if (show68Percent)
                            well.w.GetRWRatioConfInterval68(out RWRatioMaxStr, out RWRatioMinStr);
                        else
                            well.w.GetRWRatioConfInterval(out RWRatioMaxStr, out RWRatioMinStr);
                        // The total bounds are clamped at 0 like the Poisson ones and then fed
                        // into the Y range. A total upper bound of 4.6, for example, raises
                        // maxAmplitudeY to at least 4.6, and the rounding below makes it 5.
                        RWRatioMax = Math.Max(0, Convert.ToDouble(RWRatioMaxStr));
                        RWRatioMin = Math.Max(0, Convert.ToDouble(RWRatioMinStr));
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)RWRatioMax);
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)RWRatioMin);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)RWRatioMax);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)RWRatioMin);
                    }
                    else
                    {
                        RWRatioMax = null;
                        RWRatioMin = null;
                    }
                    // The Y range covers the ratio and both Poisson bounds, and its lower end is
                    // never above 0. Both ends are then rounded outward to whole numbers; values
                    // from 0.4 to 2.3, for example, give an axis of 0 to 3.
                    minAmplitudeY = Math.Min(minAmplitudeY, ratio);
                    minAmplitudeY = Math.Min(minAmplitudeY, ratioMax);
                    minAmplitudeY = Math.Min(minAmplitudeY, ratioMin);
                    minAmplitudeY = Math.Min(minAmplitudeY, 0);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratio);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratioMax);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratioMin);
                    // The rounding runs again for every well, but a whole number is unchanged by
                    // Floor and Ceiling. Only this well's new values can move the ends; for
                    // example, a range of 0 to 3 and a new ratio of 3.2 give 0 to 4.
                    minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                    maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);
                    // Label priority is Value, then Name plus Well, then Name alone, then Well
                    // alone. The checkboxes of the chart being filled decide which applies.
                    if (chart == qsRatioChartCtrl1.chart)
                    {
                        // UseNonValueLabels is false only when showValue was true, and showValue
                        // was read from this same checkbox at the start of the call. So this
                        // branch runs exactly when Value was ticked then.
                        if (qsRatioChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            useValue = true;
                            // A sample name with no number gives an empty result, which becomes
                            // "0". That label parses, so the well is plotted through the zero case
                            // further down, at 1e-10.
                            axisLabel = ExtractDecimalNumbers(well.SampleName);
                            if (axisLabel == "")
                            {
                                defaultColumnNumber = 0;
                                axisLabel = defaultColumnNumber.ToString();
                            }
                        }
                        else if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked && qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            // An empty sample name falls back to the well label and does not count
                            // toward MaxSampleNameLength.
                            if (well.SampleName == "")
                            {
                                axisLabel = well.w.FixedLabel;
                            }
                            else
                            {
                                // For the combined form, the well label is appended to
                                // CheckSampleName's result and adjustSampleNameForDisplay is given
                                // IncrementMode.WELL. The name-only branch below passes
                                // IncrementMode.NONE instead.
                                axisLabel = CheckSampleName(well.SampleName, well.w.FixedLabel) + well.w.FixedLabel;
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, well.w.FixedLabel, MainForm.IncrementMode.WELL);
                                // The length is taken after adjustSampleNameForDisplay has run, so
                                // it measures the text that is actually placed on the axis.
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked)
                        {
                            if (well.SampleName == "")
                            {
                                axisLabel = well.w.FixedLabel;
                            }
                            else
                            {
                                axisLabel = CheckSampleName(well.SampleName, well.w.FixedLabel);
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, well.w.FixedLabel, MainForm.IncrementMode.NONE);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            // A well-only label leaves MaxSampleNameLength unchanged here.
                            axisLabel = well.w.FixedLabel;
                        }
                    }
                    else if (chart == qsConcentrationChartCtrl1.chart)
                    {
                        if (qsConcentrationChartCtrl1.checkBoxValue.Checked & !UseNonValueLabels)
                        {
                            useValue = true;
                            axisLabel = ExtractDecimalNumbers(well.SampleName);
                            if (axisLabel == "")
                            {
                                defaultColumnNumber = 0;
                                axisLabel = defaultColumnNumber.ToString();
                            }
                        }
                        else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked && qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            if (well.SampleName == "")
                            {
                                axisLabel = well.w.FixedLabel;
                            }
                            else
                            {
                                axisLabel = CheckSampleName(well.SampleName, well.w.FixedLabel) + well.w.FixedLabel;
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, well.w.FixedLabel, MainForm.IncrementMode.WELL);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                        {
                            if (well.SampleName == "")
                            {
                                axisLabel = well.w.FixedLabel;
                            }
                            else
                            {
                                axisLabel = CheckSampleName(well.SampleName, well.w.FixedLabel);
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, well.w.FixedLabel, MainForm.IncrementMode.NONE);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            axisLabel = well.w.FixedLabel;
                        }
                    }
                    // A null or empty label is replaced by a single space, so the point still gets
                    // a text X value.
                    if (axisLabel == null)
                    {
                        axisLabel = " ";
                    }
                    if (axisLabel == "")
                    {
                        axisLabel = " ";
                    }
                    string mergedWellString;
                    string wellNameAndLabel;

                    // Merged tooltips list the wells of the merge group next to the well label,
                    // with the sample name on its own line when there is one.
                    GetWellStringForMergedWell(i, out mergedWellString);
                    if (well.SampleName == "")
                        wellNameAndLabel = well.w.FixedLabel + " " + mergedWellString + " " + "\n";
                    else
                        wellNameAndLabel = well.w.FixedLabel + " " + mergedWellString + "\n" + well.w.SampleName + "\n";

                    // In value mode the X position is numeric where the label parses, instead of
                    // being a text category.
                    if (useValue)
                    {
                        double value = 0;
                        // Double.TryParse follows the current culture, so whether a label such as
                        // "1.5" parses, and to what value, depends on that culture's decimal and
                        // group separators.
                        if (Double.TryParse(axisLabel, out value))
                        {
                            // A logarithmic axis cannot place zero or negative values, so those X
                            // values move to 1e-10. A zero on a linear axis also moves to 1e-10,
                            // while a negative value stays where it is. The X range is still
                            // tracked with the parsed value, not with 1e-10.
                            if (value <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.Series["Series"].Points.AddXY(.0000000001, ratio);
                                chart.Series["SeriesMax"].Points.AddXY(.0000000001, ratioMax);
                                chart.Series["SeriesMin"].Points.AddXY(.0000000001, ratioMin);
                                chart.Series["ErrorBar"].Points.AddXY(.0000000001, ratio);
                                chart.Series["RWErrorBar"].Points.AddXY(.0000000001, ratio);
                            }
                            else if (value == 0)
                            {
                                chart.Series["Series"].Points.AddXY(.0000000001, ratio);
                                chart.Series["SeriesMax"].Points.AddXY(.0000000001, ratioMax);
                                chart.Series["SeriesMin"].Points.AddXY(.0000000001, ratioMin);
                                chart.Series["ErrorBar"].Points.AddXY(.0000000001, ratio);
                                chart.Series["RWErrorBar"].Points.AddXY(.0000000001, ratio);
                            }
                            else
                            {
                                chart.Series["Series"].Points.AddXY(value, ratio);
                                chart.Series["SeriesMax"].Points.AddXY(value, ratioMax);
                                chart.Series["SeriesMin"].Points.AddXY(value, ratioMin);
                                chart.Series["ErrorBar"].Points.AddXY(value, ratio);
                                chart.Series["RWErrorBar"].Points.AddXY(value, ratio);
                            }
                            // For example, values 2 and 8.4 give an X range of 0 to 9: the minimum
                            // stays at its starting 0, and the maximum 8.4 is rounded up to 9.
                            minAmplitudeX = Math.Min(value, minAmplitudeX);
                            maxAmplitudeX = Math.Max(value, maxAmplitudeX);
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                        }
                        else
                        {
                            // A label that does not parse is plotted at text X "0", because
                            // defaultColumnNumber is only ever 0. The X range then runs from 0 to
                            // the largest well index seen.
                            chart.Series["Series"].Points.AddXY(defaultColumnNumber.ToString(), ratio);
                            chart.Series["SeriesMax"].Points.AddXY(defaultColumnNumber.ToString(), ratioMax);
                            chart.Series["SeriesMin"].Points.AddXY(defaultColumnNumber.ToString(), ratioMin);
                            chart.Series["ErrorBar"].Points.AddXY(defaultColumnNumber.ToString(), ratio);
                            chart.Series["RWErrorBar"].Points.AddXY(defaultColumnNumber.ToString(), ratio);


                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                    }
                    else
                    {
                        // Text labels are placed by order, so the X range is 0 to the largest loop
                        // index; five wells give 0 to 4.
                        chart.Series["Series"].Points.AddXY(axisLabel, ratio);
                        chart.Series["SeriesMax"].Points.AddXY(axisLabel, ratioMax);
                        chart.Series["SeriesMin"].Points.AddXY(axisLabel, ratioMin);
                        chart.Series["ErrorBar"].Points.AddXY(axisLabel, ratio);
                        chart.Series["RWErrorBar"].Points.AddXY(axisLabel, ratio);

                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                        minAmplitudeX = 0;
                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    }
                    // Points[j] is the point just added only while j equals each series' point
                    // count before the add. Every path that adds a point or skips a well must keep
                    // advancing j by exactly one.
                    chart.Series["Series"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    chart.Series["SeriesMax"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    chart.Series["SeriesMin"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    // AddXY set only the first Y value. Index 1 takes the upper bound and index 2
                    // the lower, which needs the series to hold at least three Y values per point.
                    // RWErrorBar uses the same layout.
                    chart.Series["ErrorBar"].Points[j].YValues[0] = ratio;
                    chart.Series["ErrorBar"].Points[j].YValues[1] = ratioMax;
                    chart.Series["ErrorBar"].Points[j].YValues[2] = ratioMin;
                    chart.Series["ErrorBar"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    // Without a total interval the RWErrorBar point is made fully transparent
                    // rather than left out, so its index still matches the other series.
                    if (RWRatioMax != null && RWRatioMin != null)
                    {
                        chart.Series["RWErrorBar"].Points[j].YValues[0] = ratio;
                        chart.Series["RWErrorBar"].Points[j].YValues[1] = (double)RWRatioMax;
                        chart.Series["RWErrorBar"].Points[j].YValues[2] = (double)RWRatioMin;
                        chart.Series["RWErrorBar"].Points[j].ToolTip = wellNameAndLabel + "Total " + RWRatioMaxStr + "," + ratioStr + "," + RWRatioMinStr;
                    }
                    else
                    {
                        // Every visible attribute of the point is made transparent or blank, so
                        // neither its marker, its bar nor a value label can show.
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
                    // With an empty Label and IsValueShownAsLabel set, the chart prints the Y
                    // value. When labels are off, the colours are made transparent as well.
                    if (!showLabel)
                    {
                        chart.Series["Series"].Points[j].Label = "";
                        chart.Series["Series"].Points[j].LabelForeColor = Color.Transparent;
                        chart.Series["Series"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;


                    }
                    else
                    {
                        // When labels are on, the printed Y value is drawn in black on a
                        // transparent background.
                        chart.Series["Series"].Points[j].Label = "";
                        chart.Series["Series"].Points[j].LabelForeColor = Color.Black;
                        chart.Series["Series"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                    }
                    // Experiment colours are applied only when one is found for the experiment;
                    // otherwise the series' own marker colours stay.
                    if (MainForm.QSMainForm.FindExperimentColor(well.w.ExperimentName, out markerColorExperiment))
                    {
                        // The marker fill and border of all three marker series take the
                        // experiment colour, so the three points of one well share one colour.
                        chart.Series["Series"].Points[j].MarkerColor = markerColorExperiment;
                        chart.Series["SeriesMax"].Points[j].MarkerColor = markerColorExperiment;
                        chart.Series["SeriesMin"].Points[j].MarkerColor = markerColorExperiment;
                        chart.Series["Series"].Points[j].MarkerBorderColor = markerColorExperiment;
                        chart.Series["SeriesMax"].Points[j].MarkerBorderColor = markerColorExperiment;
                        chart.Series["SeriesMin"].Points[j].MarkerBorderColor = markerColorExperiment;
                    }

                    // j advances only after every Points[j] access for this well, so the next
                    // well's points are addressed at the next index.
                    j++;
                }
                // Only wells whose experiment type is "Percentage" are listed as uncharted.
                // DataSource is cleared before Items.Clear because a data-bound ListBox does not
                // allow its Items to be changed directly. Binding the list again makes it show the
                // refreshed contents.
                if (ShowUnchartedWellsMessageBox && emptyRatioMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    // UnchartedRatioItems is emptied before it is filled, so it holds only the
                    // wells of this pass.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int i = 0; i < emptyRatioMergedSelectedAnalyzePlateWellList.Count; i++)
                    {
                        // The experiment type is compared with ==, an exact, case-sensitive string
                        // match.
                        if (emptyRatioMergedSelectedAnalyzePlateWellList[i].w.ExperimentType == "Percentage")
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(
                                emptyRatioMergedSelectedAnalyzePlateWellList[i].w.FixedLabel);
                    }

                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource =
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems;
                    // ClearSelected leaves no row highlighted after the rebinding. Show and
                    // BringToFront then put the window in front of other windows.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    // With nothing to list, the window is emptied. It is hidden only when the
                    // ratio chart is being filled and the option is on, so a concentration-chart
                    // fill never closes it.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    if (chart == qsRatioChartCtrl1.chart)
                    {
                        // The hide test reads ShowUnchartedWellsMessageBox from MainForm's
                        // QSAnalyzeChartsForm1 instance, while the show test above reads this
                        // control's own ShowUnchartedWellsMessageBox.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }


            }
            // True in SINGLE mode, and in any mode when no merge groups exist.
            bool notMerged = (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED) ||
                             MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0;

            if (notMerged)
            {
                // parentList collects every well of every merge group, group by group, in the
                // order MergedList holds them. It is filled only when merge groups exist and the
                // mode is not SINGLE.
                List<QSMiniWellInfoCtrl> parentList = new List<QSMiniWellInfoCtrl>();
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE &&
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; i++)
                    {
                        for (int i2 = 0; i2 < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; i2++)
                        {
                            parentList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][i2]);
                        }
                    }
                }
                // With Value ticked the plain pass also switches to numeric labels. Whatever this
                // pre-loop leaves in axisLabel is replaced per well further down.
                if (showValue)
                {
                    UseNonValueLabels = false;
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        axisLabel = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if (axisLabel == "")
                        {
                            defaultColumnNumber = 0;
                            axisLabel = defaultColumnNumber.ToString();
                        }
                    }
                }
                // j is reset only when the merged block did not run, so points added by both
                // blocks share one index sequence.
                if (!merged)
                    j = 0;
                // useValue is a new variable for this pass, so a true value from the merged pass
                // does not carry over.
                bool useValue = false;
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    // Both thresholds are reset to 0 for each well before the getters fill them.
                    // The getters take i, the well's position in selectedAnalyzePlateWellList.
                    famThreoshold = 0;
                    vicThreshold = 0;
                    // The FAM and VIC thresholds give the concentration strings that the "No Call"
                    // and "Blank" checks below read.
                    GetFAMThresholdAndConfidenceForSelectedWell(out famThreoshold, out outMax68, i);
                    GetVICThresholdAndConfidenceForSelectedWell(out vicThreshold, out outMin68, i);
                    MainForm.QSMainForm.SetFAMConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, famThreoshold, out famConc, false);
                    MainForm.QSMainForm.SetVICConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, vicThreshold, out vicConc, false);
                    // A well is skipped as a placeholder when either channel's concentration is
                    // missing or zero, or when either channel is called "No Call" or "Blank".
                    if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0].HasValue
                        || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0] == 0
                        || famConc == "No Call" || famConc == "Blank"
                        || !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1].HasValue
                        || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1] == 0
                        || vicConc == "No Call" || vicConc == "Blank")
                    {
                        ratio = ratioMax = ratioMin = 0;
                        ratioMax68 = ratioMin68 = 0;
                        SetEmptyValue(i, chart, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar",
                            qsRatioChartCtrl1.checkBoxNameXLabel, qsRatioChartCtrl1.checkBoxWellXLabel, ref MaxSampleNameLength, UseNonValueLabels);
                        j++;
                        continue;
                    }
                    // Reference then Unknown passes 0 as the last argument. Unknown then
                    // Reference, or Unknown in both channels, passes 1. Any other pair of assay
                    // types is charted as an empty placeholder.
                    if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Reference &&
                         MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown))
                    {
                        // ratio and its four bounds come back through out arguments.
                        // InvertRatioCharts and the well's reference and target assay numbers are
                        // handed over as they stand.
                        QSAlgorithms.CalculateRatioPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, out ratio,
                            out ratioMax,
                            out ratioMin, out ratioMax68, out ratioMin68, QSAlgorithms.InvertRatioCharts,
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ReferenceAssayNumber,
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetAssayNumber,0);
                    }
                    else if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Unknown &&
                              MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Reference) ||
                              (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Unknown &&
                              MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown))
                    {
                        QSAlgorithms.CalculateRatioPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, out ratio,
                            out ratioMax,
                            out ratioMin, out ratioMax68, out ratioMin68, QSAlgorithms.InvertRatioCharts,
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ReferenceAssayNumber,
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetAssayNumber,1);
                    }
                    else
                    {
                        ratio = ratioMax = ratioMin = 0;
                        ratioMax68 = ratioMin68 = 0;
                        SetEmptyValue(i, chart, qsRatioChartCtrl1.checkBoxNameXLabel, qsRatioChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin",
                            "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        j++;
                        continue;
                    }
                    // A ratio or bound that comes out as NaN is charted as a placeholder, so NaN
                    // never reaches the axis range.
                    if (double.IsNaN(ratio) || double.IsNaN(ratioMax) || double.IsNaN(ratioMin))
                    {
                        ratio = ratioMax = ratioMin = 0;
                        ratioMax68 = ratioMin68 = 0;
                        SetEmptyValue(i, chart, qsRatioChartCtrl1.checkBoxNameXLabel, qsRatioChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin",
                            "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        j++;
                        continue;
                    }
                    // The results are stored on the well as floats before the strings are read
                    // from it. The merged path charts only wells whose Ratio has a value.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio = (float)ratio;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RatioMin = (float)ratioMin;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RatioMax = (float)ratioMax;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RatioMin68 = (float)ratioMin68;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RatioMax68 = (float)ratioMax68;
                    // The Str2 strings are emptied for every charted well, so a well without a
                    // total interval never keeps the previous well's text.
                    RWRatioMaxStr2 = RWRatioMinStr2 = "";
                    // As in the merged path, the first call only supplies the 68% bound strings,
                    // and ratioStr comes from the second call.
                    string ratioStr = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRatioAndConfInterval68(out ratioMax68Str, out ratioMin68Str);
                    ratioStr = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRatioAndConfInterval(out ratioMaxStr, out ratioMinStr);
                    // As in the merged pass, parsing the strings replaces the computed doubles
                    // with their displayed forms, clamped at 0.
                    ratio = Math.Max(0, Convert.ToDouble(ratioStr));
                    ratioMax = Math.Max(0, Convert.ToDouble(ratioMaxStr));
                    ratioMin = Math.Max(0, Convert.ToDouble(ratioMinStr));
                    ratioMax68 = Math.Max(0, Convert.ToDouble(ratioMax68Str));
                    ratioMin68 = Math.Max(0, Convert.ToDouble(ratioMin68Str));
                    if (show68Percent)
                    {
                        ratioMax = ratioMax68;
                        ratioMin = ratioMin68;
                    }

                    // Whether a total interval exists depends on the bounds stored on the well.
                    // The out arguments of CalculateRatioPerWell carry no total bounds.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWRatioMax != null &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWRatioMin != null)
                    {
                        if (show68Percent)
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWRatioConfInterval68(out RWRatioMaxStr2,
                                out RWRatioMinStr2);
                        else
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWRatioConfInterval(out RWRatioMaxStr2,
                                out RWRatioMinStr2);

                        RWRatioMax = Math.Max(0, Convert.ToDouble(RWRatioMaxStr2));
                        RWRatioMin = Math.Max(0, Convert.ToDouble(RWRatioMinStr2));
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)RWRatioMax);
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)RWRatioMin);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)RWRatioMax);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)RWRatioMin);
                    }
                    else
                    {
                        RWRatioMax = null;
                        RWRatioMin = null;
                    }
                    // Same Y range rule as in the merged path: the range never starts above 0, and
                    // both ends are rounded outward to whole numbers.
                    minAmplitudeY = Math.Min(minAmplitudeY, ratio);
                    minAmplitudeY = Math.Min(minAmplitudeY, ratioMin);
                    minAmplitudeY = Math.Min(minAmplitudeY, ratioMax);
                    minAmplitudeY = Math.Min(minAmplitudeY, 0);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratio);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratioMin);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratioMax);
                    // maxAmplitudeX is rounded up here, before this well's X value is added, and
                    // it is rounded again after the point is placed.
                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                    maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);
                    // The label rules repeat those of the merged pass, reading the selected well's
                    // own sample name and well label.
                    if (chart == qsRatioChartCtrl1.chart)
                    {
                        if (qsRatioChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            useValue = true;
                            axisLabel = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (axisLabel == "")
                            {
                                defaultColumnNumber = 0;
                                axisLabel = defaultColumnNumber.ToString();
                            }
                        }
                        else if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked && qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                axisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                axisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                    MainForm.IncrementMode.WELL);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                axisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                axisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                    MainForm.IncrementMode.NONE);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            axisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                        }
                    }
                    else if (chart == qsConcentrationChartCtrl1.chart)
                    {
                        if (qsConcentrationChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            useValue = true;
                            axisLabel = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (axisLabel == "")
                            {
                                defaultColumnNumber = 0;
                                axisLabel = defaultColumnNumber.ToString();
                            }
                        }
                        else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked && qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                axisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                axisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                    MainForm.IncrementMode.WELL);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                axisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                axisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);
                                axisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    axisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                    MainForm.IncrementMode.NONE);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, axisLabel.Length);
                            }
                        }
                        else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                        {
                            axisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                        }
                    }
                    // As in the merged pass, a missing or empty label becomes a single space.
                    if (axisLabel == null)
                    {
                        axisLabel = " ";
                    }
                    if (axisLabel == "")
                    {
                        axisLabel = " ";
                    }
                    string wellNameAndLabel;

                    // The plain-pass tooltip header has no merged-well string: it is the well
                    // label alone, followed by the sample name on its own line when there is one.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                        wellNameAndLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n";
                    else
                        wellNameAndLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName + "\n";
                    // X placement follows the merged pass: parsed values give numeric positions,
                    // zero or non-positive values on a logarithmic axis go to 1e-10, and labels
                    // that do not parse are placed at text "0".
                    if (useValue)
                    {
                        double value = 0;
                        if (Double.TryParse(axisLabel, out value))
                        {
                            if (value <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.Series["Series"].Points.AddXY(.0000000001, ratio);
                                chart.Series["SeriesMax"].Points.AddXY(.0000000001, ratioMax);
                                chart.Series["SeriesMin"].Points.AddXY(.0000000001, ratioMin);
                                chart.Series["ErrorBar"].Points.AddXY(.0000000001, ratio);
                                chart.Series["RWErrorBar"].Points.AddXY(.0000000001, ratio);
                            }
                            else if (value == 0)
                            {
                                chart.Series["Series"].Points.AddXY(.0000000001, ratio);
                                chart.Series["SeriesMax"].Points.AddXY(.0000000001, ratioMax);
                                chart.Series["SeriesMin"].Points.AddXY(.0000000001, ratioMin);
                                chart.Series["ErrorBar"].Points.AddXY(.0000000001, ratio);
                                chart.Series["RWErrorBar"].Points.AddXY(.0000000001, ratio);
                            }
                            else
                            {
                                chart.Series["Series"].Points.AddXY(value, ratio);
                                chart.Series["SeriesMax"].Points.AddXY(value, ratioMax);
                                chart.Series["SeriesMin"].Points.AddXY(value, ratioMin);
                                chart.Series["ErrorBar"].Points.AddXY(value, ratio);
                                chart.Series["RWErrorBar"].Points.AddXY(value, ratio);
                            }
                            minAmplitudeX = Math.Min(value, minAmplitudeX);
                            maxAmplitudeX = Math.Max(value, maxAmplitudeX);
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                        }
                        else
                        {
                            chart.Series["Series"].Points.AddXY(defaultColumnNumber.ToString(), ratio);
                            chart.Series["SeriesMax"].Points.AddXY(defaultColumnNumber.ToString(), ratioMax);
                            chart.Series["SeriesMin"].Points.AddXY(defaultColumnNumber.ToString(), ratioMin);
                            chart.Series["ErrorBar"].Points.AddXY(defaultColumnNumber.ToString(), ratio);
                            chart.Series["RWErrorBar"].Points.AddXY(defaultColumnNumber.ToString(), ratio);


                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                    }
                    else
                    {
                        chart.Series["Series"].Points.AddXY(axisLabel, ratio);
                        chart.Series["SeriesMax"].Points.AddXY(axisLabel, ratioMax);
                        chart.Series["SeriesMin"].Points.AddXY(axisLabel, ratioMin);
                        chart.Series["ErrorBar"].Points.AddXY(axisLabel, ratio);
                        chart.Series["RWErrorBar"].Points.AddXY(axisLabel, ratio);
                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                        minAmplitudeX = 0;
                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    }
                    // j, not i, addresses the points, because after a merged pass the plain points
                    // come after the merged ones. With three merged wells, the first plain well's
                    // points are at index 3.
                    chart.Series["Series"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    chart.Series["SeriesMax"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    chart.Series["SeriesMin"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    // ErrorBar gets the same three Y values as in the merged pass: the ratio, then
                    // the upper bound, then the lower bound.
                    chart.Series["ErrorBar"].Points[j].YValues[0] = ratio;
                    chart.Series["ErrorBar"].Points[j].YValues[1] = ratioMax;
                    chart.Series["ErrorBar"].Points[j].YValues[2] = ratioMin;
                    chart.Series["ErrorBar"].Points[j].ToolTip = wellNameAndLabel + "Poisson " + ratioMaxStr + "," + ratioStr + "," + ratioMinStr;
                    if (RWRatioMax != null && RWRatioMin != null)
                    {
                        chart.Series["RWErrorBar"].Points[j].YValues[0] = ratio;
                        chart.Series["RWErrorBar"].Points[j].YValues[1] = (double)RWRatioMax;
                        chart.Series["RWErrorBar"].Points[j].YValues[2] = (double)RWRatioMin;
                        // The total-interval tooltip also names the merge parent and column that
                        // FindMergedWellParentAndSiblings finds for this well.
                        int parentrow;
                        string fixedlabel, column;
                        // parentrow is received as well, but only fixedlabel and column reach the
                        // tooltip, as "label:column" on a new line.
                        FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                            out parentrow, out fixedlabel, out column);
                        chart.Series["RWErrorBar"].Points[j].ToolTip = wellNameAndLabel + "Total " + RWRatioMaxStr2 + "," + ratioStr + "," + RWRatioMinStr2 + "\n" + fixedlabel + ":" + column;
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
                    if (!showLabel)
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
                    // In this path a found experiment colour makes the main marker hollow: a
                    // coloured border 2 px wide around a transparent fill. SeriesMax and SeriesMin
                    // stay filled, and the merged path fills all three.
                    if (MainForm.QSMainForm.FindExperimentColor(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentName, out markerColorExperiment))
                    {
                        chart.Series["Series"].Points[j].MarkerColor = markerColorExperiment;
                        chart.Series["SeriesMax"].Points[j].MarkerColor = markerColorExperiment;
                        chart.Series["SeriesMin"].Points[j].MarkerColor = markerColorExperiment;
                        chart.Series["Series"].Points[j].MarkerBorderColor = markerColorExperiment;
                        chart.Series["SeriesMax"].Points[j].MarkerBorderColor = markerColorExperiment;
                        chart.Series["SeriesMin"].Points[j].MarkerBorderColor = markerColorExperiment;
                        // MarkerColor is set again after the shared colour lines, so the
                        // transparent fill replaces the experiment colour that was just given.
                        chart.Series["Series"].Points[j].MarkerBorderWidth = 2;
                        chart.Series["Series"].Points[j].MarkerColor = Color.Transparent;
                    }

                    // As in the merged pass, j advances exactly once per well after all of its
                    // points have been styled.
                    j++;
                }
                // When both passes run, this check runs second and decides what the window finally
                // holds. An empty plain list clears the entries the merged pass listed, and on the
                // ratio chart with the option on it also hides the window.
                if (ShowUnchartedWellsMessageBox && emptyRatioSelectedAnalyzePlateWellList.Count > 0)
                {

                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int i = 0; i < emptyRatioSelectedAnalyzePlateWellList.Count; i++)
                    {
                        if (emptyRatioSelectedAnalyzePlateWellList[i].w.ExperimentType == "Percentage")
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(
                                emptyRatioSelectedAnalyzePlateWellList[i].w.FixedLabel);
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource =
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    if (chart == qsRatioChartCtrl1.chart)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }
            // A bound left at 1000000 is read as unset and becomes 0. A maximum of 0 becomes 1, so
            // a chart with nothing plotted still gets an axis from 0 to 1.
            if (minAmplitudeX == 1000000)
                minAmplitudeX = 0;
            // For example, a single well in text mode leaves maxAmplitudeX at 0, its index, which
            // becomes 1, so the axis spans 0 to 1.
            if (maxAmplitudeX == 0)
                maxAmplitudeX = 1;
            if (minAmplitudeY == 1000000)
                minAmplitudeY = 0;
            // The Y rule is the same: when every well was a placeholder, no ratio reached the Y
            // range, so maxAmplitudeY is still 0 and becomes 1.
            if (maxAmplitudeY == 0)
                maxAmplitudeY = 1;
            // The bounds are swapped if needed, so callers always receive the minimum first, for
            // both X and Y.
            if (minAmplitudeX > maxAmplitudeX)
            {
                double tempmin = minAmplitudeX;
                minAmplitudeX = maxAmplitudeX;
                maxAmplitudeX = tempmin;
            }
            if (minAmplitudeY > maxAmplitudeY)
            {
                double tempmin = minAmplitudeY;
                minAmplitudeY = maxAmplitudeY;
                maxAmplitudeY = tempmin;
            }
        }
        #endregion
        #endregion

    }
}
