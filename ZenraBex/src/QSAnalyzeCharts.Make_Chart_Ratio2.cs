/*
 * Builds the points of five index-aligned series for the chart passed in: a ratio diamond, upper
 * and lower bound diamonds, a Poisson error bar and a readout-well error bar. A merged pass plots
 * the stored results of the selected merged groups. A single-well pass computes each selected
 * well's ratio, stores it on the well and plots it. The table display mode picks one or both
 * passes, which share the point index j, the label-mode flag and the widening axis bounds.
 * Uncharted entries go to SetEmptyValueMerged or SetEmptyValue, the uncharted-wells window is then
 * updated, and the bounds are normalised last.
 */
namespace ZenraBex
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms.DataVisualization.Charting;

    // Chart elements:
    // Series - diamonds
    // SeriesMin - diamonds
    // SeriesMax - diamonds
    // ErrorBar - bars w/Poisson confidence
    // RWErrorBar - I bars w/Poisson confidence + readout well confidence
    public partial class QSAnalyzeCharts
    {
        /// <summary>
        /// Fills the ratio chart's diamond and error-bar series from merged groups, single wells,
        /// or both, depending on the table mode. It returns whole-number axis bounds, the number of
        /// points added in j, the longest sample-name label, and whether category labels are used
        /// instead of numeric sample values.
        /// </summary>
        public void MakeRatio2Data(ZenraBex.QSChart chart, out double minAmplitudeX,
            out double maxAmplitudeX, out double minAmplitudeY, out double maxAmplitudeY,
            out int j, bool showLabel, out int MaxSampleNameLength, out bool UseNonValueLabels)
        {
            // C# requires every out parameter to be assigned before the method returns, and these
            // zero starting values also matter. Later code only widens the bounds with Math.Min
            // and Math.Max, so both axis ranges always include 0. MaxSampleNameLength only grows
            // from 0.
            MaxSampleNameLength = 0;
            minAmplitudeX = 0;
            maxAmplitudeX = 0;
            minAmplitudeY = 0;
            maxAmplitudeY = 0;
            // j counts the points appended so far to each of the five series and is also the index
            // of the point just added. Both passes advance it once per entry, and it is reset only
            // when the merged pass did not run. The caller therefore receives the total number of
            // merged groups and single wells handled in this call, charted or not.
            j = 0;

            // lbl is declared once for the whole method, so its value carries from one entry to
            // the next and across the two passes. It changes only where a label branch below
            // assigns it.
            string lbl = "";

            // Marker size and smart-label settings are applied only to the main diamond series;
            // SeriesMax and SeriesMin are not restyled here.
            chart.Series["Series"].MarkerStyle = MarkerStyle.Diamond;
            chart.Series["Series"].MarkerSize = 12;
            // Smart labels let the chart move overlapping point labels apart. The transparent,
            // zero-width callout with no style means a moved label is not joined to its point by a
            // visible line.
            chart.Series["Series"].SmartLabelStyle.Enabled = true;
            chart.Series["Series"].SmartLabelStyle.CalloutLineColor = Color.Transparent;
            chart.Series["Series"].SmartLabelStyle.CalloutLineWidth = 0;
            chart.Series["Series"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

            // All five series are emptied together because later code addresses them with one
            // shared index j. They must start empty and grow in step.
            ClearPointsQuick(chart.Series["Series"].Points);
            ClearPointsQuick(chart.Series["SeriesMax"].Points);
            ClearPointsQuick(chart.Series["SeriesMin"].Points);
            ClearPointsQuick(chart.Series["ErrorBar"].Points);
            ClearPointsQuick(chart.Series["RWErrorBar"].Points);

            // Label fonts scale with MainForm.scaleRatioY; at 1.25, the 9.75-point size becomes
            // about 12.2 points.
            chart.Series["Series"].Font = new System.Drawing.Font("Microsoft Sans Serif",
                MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
            // The bound diamonds get the same scaled bold font as the centre series, so value
            // labels on all three diamond series render at one size.
            chart.Series["SeriesMax"].Font = new System.Drawing.Font("Microsoft Sans Serif",
                MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
            chart.Series["SeriesMin"].Font = new System.Drawing.Font("Microsoft Sans Serif",
                MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);

            // Only the ratio chart carries the Merged* series. This method clears them and resets
            // their fonts but adds no points to them.
            if (chart == qsRatio2ChartCtrl1.chart)
            {
                // These lookups by name sit inside the chart test because the merged series exist
                // only on the ratio chart, and the chart's series collection rejects a name it
                // does not hold.
                ClearPointsQuick(chart.Series["MergedSeries"].Points);
                ClearPointsQuick(chart.Series["MergedSeriesMax"].Points);
                ClearPointsQuick(chart.Series["MergedSeriesMin"].Points);
                ClearPointsQuick(chart.Series["MergedErrorBar"].Points);
                ClearPointsQuick(chart.Series["MergedRWErrorBar"].Points);

                chart.Series["MergedSeries"].Font = new System.Drawing.Font("Microsoft Sans Serif",
                    MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
                chart.Series["MergedSeriesMax"].Font = new System.Drawing.Font("Microsoft Sans Serif",
                    MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
                chart.Series["MergedSeriesMin"].Font = new System.Drawing.Font("Microsoft Sans Serif",
                    MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
            }

            // color is an out argument of FindExperimentColor, so that call always reassigns it
            // before any marker reads it. This initial Blue never reaches a marker on its own.
            Color color = Color.Blue;

            // These value holders are shared by both passes and by every entry. Each path that
            // plots a point assigns them first, so no value from a previous entry reaches a
            // plotted point.
            double Ratio2Value = 0;

            double Ratio2RangeMax = 0;
            double Ratio2RangeMin = 0;
            double Ratio2RangeMax68 = 0;
            double Ratio2RangeMin68 = 0;

            // A null pair means the well has no readout-well interval, and its RWErrorBar point is
            // then hidden.
            double? RWRatio2RangeMax = null;
            double? RWRatio2RangeMin = null;

            string Targetlbl;
            string Referencelbl;
            string Ratio2lbl;
            string Maxlbl;
            string Minlbl;
            string Max68lbl;
            string Min68lbl;

            // UseNonValueLabels ends false exactly when value labels were requested. At least one
            // of the two passes below always runs, and each clears it in that case.
            UseNonValueLabels = true;
            int index = 0;
            // bUseValueLabels is read once per call from the checkbox of the chart being filled.
            // The per-entry label branches read the same checkbox again, together with
            // UseNonValueLabels.
            bool bUseValueLabels = false;

            // The value-label checkbox is read from whichever of the two charts is being filled.
            // Any other chart never uses value labels.
            if (chart == qsRatio2ChartCtrl1.chart)
            {
                bUseValueLabels = qsRatio2ChartCtrl1.checkBoxValue.Checked;
            }
            else if (chart == qsConcentrationChartCtrl1.chart)
            {
                bUseValueLabels = qsConcentrationChartCtrl1.checkBoxValue.Checked;
            }

            // Merged groups are charted in every mode except SINGLE, provided at least one merged
            // group exists.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                // Clearing UseNonValueLabels before the loop lets the per-entry test "checkbox
                // checked and not UseNonValueLabels" choose the value-label branch. If the
                // checkbox is off, the flag stays true and text labels are used for every group.
                if (bUseValueLabels)
                {
                    UseNonValueLabels = false;

                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        lbl = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if (lbl == "")
                        {
                            index = 0;
                            lbl = index.ToString();
                        }
                    }
                }

                QSMiniWellInfoCtrl w = null;
                // validvalueslabels becomes true the first time a group takes the value-label
                // branch and is never reset inside this loop. From then on, every later group in
                // this pass goes through the numeric placement code below.
                bool validvalueslabels = false;
                // Groups come from MergedSelectedList, while the test above counts MergedList. An
                // empty selection therefore adds no merged points but still runs the
                // uncharted-wells step after the loop.
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                    // A group that lacks either concentration, has a zero concentration, or has no
                    // Ratio2 value is passed to SetEmptyValueMerged instead of being plotted.
                    if (!w.w.Concentration[0].HasValue || w.w.Concentration[0].Value == 0 ||
                    !w.w.Concentration[1].HasValue || w.w.Concentration[1].Value == 0 ||
                    !w.w.Ratio2.HasValue)
                    {
                        // The five values are zeroed so the pass continues from known values;
                        // nothing below reads them before the next group assigns them again.
                        Ratio2Value = 0;
                        Ratio2RangeMax = 0;
                        Ratio2RangeMin = 0;
                        Ratio2RangeMax68 = 0;
                        Ratio2RangeMin68 = 0;
                        // MaxSampleNameLength is passed by reference, so a skipped group can still
                        // update the longest-label count. The group index i and the five series
                        // names tell the helper which entry and which series it handles.
                        SetEmptyValueMerged(i, chart, qsRatio2ChartCtrl1.checkBoxNameXLabel, qsRatio2ChartCtrl1.checkBoxWellXLabel,
                            "Series",
                            "SeriesMax",
                            "SeriesMin",
                            "ErrorBar",
                            "RWErrorBar",
                            ref MaxSampleNameLength, UseNonValueLabels);
                        // A skipped group still advances j, so j keeps pace with the point indexes
                        // used by later groups.
                        j = j + 1;
                        // continue skips label building, point placement and styling, so none of
                        // the code below runs for a group that cannot be charted.
                        continue;
                    }

                    // The group's own stored values are tested; a NaN bound may be stored as null.
                    if (float.IsNaN(w.w.Ratio2.Value) ||
                        float.IsNaN(w.w.Ratio2Max ?? float.NaN) ||
                        float.IsNaN(w.w.Ratio2Min ?? float.NaN))
                    {
                        Ratio2Value = 0;
                        Ratio2RangeMax = 0;
                        Ratio2RangeMin = 0;
                        Ratio2RangeMax68 = 0;
                        Ratio2RangeMin68 = 0;
                        SetEmptyValueMerged(i, chart, qsRatio2ChartCtrl1.checkBoxNameXLabel, qsRatio2ChartCtrl1.checkBoxWellXLabel,
                            "Series",
                            "SeriesMax",
                            "SeriesMin",
                            "ErrorBar",
                            "RWErrorBar",
                            ref MaxSampleNameLength, UseNonValueLabels);
                        j = j + 1;
                        continue;
                    }
                    
                    // Both names are cleared for each group. In this pass they are read only after
                    // a readout-well getter fills them, inside the branch where both bounds exist.
                    Referencelbl = "";
                    Targetlbl = "";

                    // This call is made only for its two 68% out labels; its return value is
                    // replaced by the next line.
                    Ratio2lbl = w.w.GetRatio2AndConfInterval68(out Max68lbl, out Min68lbl);
                    // GetRatio2AndConfInterval returns the ratio text and gives the upper and
                    // lower bounds through Maxlbl and Minlbl. These three strings make up the
                    // Poisson line of the tooltip later on.
                    Ratio2lbl = w.w.GetRatio2AndConfInterval(out Maxlbl, out Minlbl);

                    // Values come from the group's label strings, so the plotted point matches its
                    // tooltip text; anything negative is clamped to 0.
                    Ratio2Value = Math.Max(0, Convert.ToDouble(Ratio2lbl));
                    Ratio2RangeMax = Math.Max(0, Convert.ToDouble(Maxlbl));
                    Ratio2RangeMin = Math.Max(0, Convert.ToDouble(Minlbl));
                    Ratio2RangeMax68 = Math.Max(0, Convert.ToDouble(Max68lbl));
                    Ratio2RangeMin68 = Math.Max(0, Convert.ToDouble(Min68lbl));

                    // The 68% choice is read from the concentration chart's checkbox for either
                    // chart. When set, the 68% bounds replace the wider ones for both the bars and
                    // the axis range.
                    if (qsConcentrationChartCtrl1.checkBoxShow68Percent.Checked)
                    {
                        Ratio2RangeMax = Ratio2RangeMax68;
                        Ratio2RangeMin = Ratio2RangeMin68;
                    }

                    // A group needs both readout-well bounds. With only one of them it is treated
                    // as having none and gets the invisible placeholder bar.
                    if (w.w.RWRatio2Max.HasValue && w.w.RWRatio2Min.HasValue)
                    {
                        // The readout-well getter follows the same 68% checkbox as the Poisson
                        // bounds, so both bars of a group always show the same confidence level.
                        if (qsConcentrationChartCtrl1.checkBoxShow68Percent.Checked)
                        {
                            // Targetlbl receives the upper bound and Referencelbl the lower bound,
                            // as the assignments below show.
                            w.w.GetRWRatio2ConfInterval68(out Targetlbl, out Referencelbl);
                        }
                        else
                        {
                            w.w.GetRWRatio2ConfInterval(out Targetlbl, out Referencelbl);
                        }

                        // The readout-well text is parsed and clamped at 0 like the ratio values,
                        // so a lower bound of "-0.2" becomes 0.
                        RWRatio2RangeMax = Math.Max(0, Convert.ToDouble(Targetlbl));
                        RWRatio2RangeMin = Math.Max(0, Convert.ToDouble(Referencelbl));

                        // The readout-well bounds widen the Y range, so the longer total bar
                        // always fits inside the axis.
                        minAmplitudeY = Math.Min(minAmplitudeY, RWRatio2RangeMax.Value);
                        minAmplitudeY = Math.Min(minAmplitudeY, RWRatio2RangeMin.Value);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, RWRatio2RangeMax.Value);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, RWRatio2RangeMin.Value);
                    }
                    else
                    {
                        // Nulling is needed because both variables are declared outside the loop.
                        // Without it, a group lacking readout-well bounds would reuse the previous
                        // group's bar values.
                        RWRatio2RangeMax = null;
                        RWRatio2RangeMin = null;
                    }

                    // With the 68% option on, only the narrower bounds reach these calls, so the
                    // Poisson part of the Y range can be shorter than with the wider interval.
                    minAmplitudeY = Math.Min(minAmplitudeY, Ratio2Value);
                    minAmplitudeY = Math.Min(minAmplitudeY, Ratio2RangeMax);
                    // Every value reaching these calls was clamped at 0, and minAmplitudeY starts
                    // at 0, so the Y minimum stays 0 throughout both passes.
                    minAmplitudeY = Math.Min(minAmplitudeY, Ratio2RangeMin);

                    // The Y range always includes 0, even when every ratio is positive.
                    minAmplitudeY = Math.Min(minAmplitudeY, 0);

                    // For example, a group with ratio 1.4 and bounds 0.9 to 2.2 leaves
                    // maxAmplitudeY at 2.2 here if no earlier entry was larger. The rounding below
                    // then makes it 3.
                    maxAmplitudeY = Math.Max(maxAmplitudeY, Ratio2Value);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, Ratio2RangeMax);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, Ratio2RangeMin);

                    // Y bounds are rounded outward to whole numbers; for example, a span of 0.3 to
                    // 2.4 becomes 0 to 3.
                    minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                    maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                    // Label building is written out once for each chart because each chart has its
                    // own checkboxes. For any other chart, lbl keeps its previous value.
                    if (chart == qsRatio2ChartCtrl1.chart)
                    {
                        if (qsRatio2ChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            // validvalueslabels records that numeric placement is wanted. The X
                            // text is whatever ExtractDecimalNumbers returns for the sample name,
                            // and an empty result becomes "0".
                            validvalueslabels = true;
                            lbl = ExtractDecimalNumbers(w.SampleName);
                            if (lbl == "")
                            {
                                index = 0;
                                lbl = index.ToString();
                            }                        
                        }
                        else
                        {
                            // With both the name and well boxes ticked, the label is the checked
                            // sample name followed by FixedLabel. An unnamed group falls back to
                            // FixedLabel alone.
                            if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked &&
                                qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (w.SampleName == "")
                                {
                                    lbl = w.w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(w.SampleName, w.w.FixedLabel) + w.w.FixedLabel;

                                    // Name-plus-well labels are adjusted with IncrementMode.WELL,
                                    // and name-only labels with IncrementMode.NONE.
                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl, w.w.FixedLabel,
                                        MainForm.IncrementMode.WELL);

                                    // Only labels built from a sample name count toward
                                    // MaxSampleNameLength; well-only labels do not.
                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (w.SampleName == "")
                                {
                                    lbl = w.w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(w.SampleName, w.w.FixedLabel);

                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl, w.w.FixedLabel,
                                        MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                // The well-only label is FixedLabel as stored, with no
                                // adjustSampleNameForDisplay step.
                                lbl = w.w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsConcentrationChartCtrl1.chart)
                    {
                        // The concentration chart repeats the same three-way choice using its own
                        // value, name and well checkboxes.
                        if (qsConcentrationChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            validvalueslabels = true;
                            lbl = ExtractDecimalNumbers(w.SampleName);
                            if (lbl == "")
                            {
                                index = 0;
                                lbl = index.ToString();
                            }
                        }
                        else
                        {
                            if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked &&
                                qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (w.SampleName == "")
                                {
                                    lbl = w.w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(w.SampleName, w.w.FixedLabel) + w.w.FixedLabel;

                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl, w.w.FixedLabel,
                                        MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (w.SampleName == "")
                                {
                                    lbl = w.w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(w.SampleName, w.w.FixedLabel);

                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl, w.w.FixedLabel,
                                        MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                lbl = w.w.FixedLabel;
                            }
                        }
                    }

                    // A null or empty label becomes a single space, so every point still gets a
                    // non-empty X value string.
                    if (lbl == null)
                    {
                        lbl = " ";
                    }
                    if (lbl == "")
                    {
                        lbl = " ";
                    }

                    string s = "";
                    // s holds the text for merged group i and is shown after the well label in the
                    // tooltip.
                    GetWellStringForMergedWell(i, out s);

                    string tooltip;
                    // An unnamed group's tooltip has only the well label and the group text. A
                    // named one adds the sample name on a second line. The Poisson or Total line
                    // is appended to this text further down.
                    if (w.SampleName == "")
                    {
                        tooltip = w.w.FixedLabel + " " + s + " \n";
                    }
                    else
                    {
                        tooltip = w.w.FixedLabel + " " + s + "\n" + w.w.SampleName + "\n";
                    }

                    // For example, the X label "12.5" parses and plots at X = 12.5, while a label
                    // that does not parse drops to the category branch.
                    if (validvalueslabels)
                    {
                        double d = 0;
                        // Double.TryParse uses the current culture's number format, so the decimal
                        // separator in the extracted text must match that culture for the intended
                        // value to come out.
                        if (Double.TryParse(lbl, out d))
                        {
                            // A logarithmic X axis cannot show zero or negative values, so such
                            // points are placed at 1E-10. The X bounds below still track d itself,
                            // not 1E-10.
                            if (d <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.Series["Series"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["SeriesMax"].Points.AddXY(1E-10, Ratio2RangeMax);
                                chart.Series["SeriesMin"].Points.AddXY(1E-10, Ratio2RangeMin);
                                chart.Series["ErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["RWErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                            }
                            else if (d == 0)
                            {
                                chart.Series["Series"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["SeriesMax"].Points.AddXY(1E-10, Ratio2RangeMax);
                                chart.Series["SeriesMin"].Points.AddXY(1E-10, Ratio2RangeMin);
                                chart.Series["ErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["RWErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                            }
                            else
                            {
                                // A positive value is placed at itself on either axis type; for
                                // example, 4.5 plots at X = 4.5 and raises maxAmplitudeX to 5
                                // after rounding.
                                chart.Series["Series"].Points.AddXY(d, Ratio2Value);
                                chart.Series["SeriesMax"].Points.AddXY(d, Ratio2RangeMax);
                                chart.Series["SeriesMin"].Points.AddXY(d, Ratio2RangeMin);
                                chart.Series["ErrorBar"].Points.AddXY(d, Ratio2Value);
                                chart.Series["RWErrorBar"].Points.AddXY(d, Ratio2Value);
                            }

                            minAmplitudeX = Math.Min(d, minAmplitudeX);
                            maxAmplitudeX = Math.Max(d, maxAmplitudeX);

                            // Numeric X bounds are rounded outward and start from 0. For example,
                            // values 0.5 and 12.2 give an X range of 0 to 13.
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                        else
                        {
                            // A label that does not parse as a number is placed under the text of
                            // index, which every path shown leaves at 0.
                            chart.Series["Series"].Points.AddXY(index.ToString(), Ratio2Value);
                            chart.Series["SeriesMax"].Points.AddXY(index.ToString(), Ratio2RangeMax);
                            chart.Series["SeriesMin"].Points.AddXY(index.ToString(), Ratio2RangeMin);
                            chart.Series["ErrorBar"].Points.AddXY(index.ToString(), Ratio2Value);
                            chart.Series["RWErrorBar"].Points.AddXY(index.ToString(), Ratio2Value);

                            // With category labels the X bounds follow the loop position i, and
                            // the minimum is then forced to 0. With five wells the range ends up
                            // as 0 to 4.
                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            // After flooring, the minimum is overwritten with 0, so in category
                            // mode only the maximum carries information from the data.
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                    }
                    else
                    {
                        chart.Series["Series"].Points.AddXY(lbl, Ratio2Value);
                        chart.Series["SeriesMax"].Points.AddXY(lbl, Ratio2RangeMax);
                        chart.Series["SeriesMin"].Points.AddXY(lbl, Ratio2RangeMin);
                        chart.Series["ErrorBar"].Points.AddXY(lbl, Ratio2Value);
                        chart.Series["RWErrorBar"].Points.AddXY(lbl, Ratio2Value);

                        // Text labels are categories, so the X range counts positions, not values:
                        // 0 up to the last loop index.
                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                        minAmplitudeX = 0;
                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    }

                    // Points[j] is the point appended a few lines above. This holds only while j
                    // equals the number of points already in each of the five series, so every
                    // path through the loop, including the skip paths, must advance j exactly
                    // once.
                    chart.Series["Series"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;
                    // The two bound diamonds carry the same tooltip as the centre diamond, so
                    // hovering over any of the three shows the full interval.
                    chart.Series["SeriesMax"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;
                    chart.Series["SeriesMin"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;

                    // AddXY gave the point a single Y value. Here the centre, upper and lower
                    // values are written into slots 0, 1 and 2, which exist only if the series
                    // holds at least three Y values per point.
                    chart.Series["ErrorBar"].Points[j].YValues[0] = Ratio2Value;
                    chart.Series["ErrorBar"].Points[j].YValues[1] = Ratio2RangeMax;
                    chart.Series["ErrorBar"].Points[j].YValues[2] = Ratio2RangeMin;
                    chart.Series["ErrorBar"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;

                    // RWRatio2RangeMax and RWRatio2RangeMin were set or nulled for this same group
                    // above, so this test sees only the current group's readout-well bounds.
                    if (RWRatio2RangeMax.HasValue && RWRatio2RangeMin.HasValue)
                    {
                        // The readout-well bar shares the ratio as its centre but spans the
                        // readout-well bounds, so it can reach further than the Poisson bar.
                        chart.Series["RWErrorBar"].Points[j].YValues[0] = Ratio2Value;
                        chart.Series["RWErrorBar"].Points[j].YValues[1] = RWRatio2RangeMax.Value;
                        chart.Series["RWErrorBar"].Points[j].YValues[2] = RWRatio2RangeMin.Value;
                        // The Total line lists the upper bound, the ratio and the lower bound in
                        // the same order as the Poisson line, for example "Total 3.6,1.5,0.4".
                        chart.Series["RWErrorBar"].Points[j].ToolTip = tooltip + "Total " + Targetlbl + "," +
                            Ratio2lbl + "," + Referencelbl;
                    }
                    else
                    {
                        // The point is still added but drawn invisibly, so RWErrorBar keeps one
                        // point per well and its indexes stay aligned with the other series.
                        chart.Series["RWErrorBar"].Points[j].MarkerBorderColor = Color.Transparent;
                        // Marker, line colour and label of the placeholder are all made
                        // transparent or empty, so none of its parts is visible even though its
                        // point exists.
                        chart.Series["RWErrorBar"].Points[j].LabelBorderColor = Color.Transparent;
                        chart.Series["RWErrorBar"].Points[j].MarkerColor = Color.Transparent;
                        chart.Series["RWErrorBar"].Points[j].MarkerStyle = MarkerStyle.None;
                        chart.Series["RWErrorBar"].Points[j].Color = Color.Transparent;
                        chart.Series["RWErrorBar"].Points[j].Label = "";
                        chart.Series["RWErrorBar"].Points[j].IsValueShownAsLabel = false;
                        chart.Series["RWErrorBar"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["RWErrorBar"].Points[j].LabelForeColor = Color.Transparent;
                    }

                    // With an empty Label, IsValueShownAsLabel decides whether the Y value
                    // appears. It is black when shown and transparent when hidden.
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

                    // When the experiment has no colour, the markers keep the series default.
                    if (MainForm.QSMainForm.FindExperimentColor(w.w.ExperimentName, out color))
                    {
                        // The experiment colour is applied to the fill and border of the three
                        // diamond series only; ErrorBar and RWErrorBar keep their own colours.
                        chart.Series["Series"].Points[j].MarkerColor = color;
                        chart.Series["SeriesMax"].Points[j].MarkerColor = color;
                        chart.Series["SeriesMin"].Points[j].MarkerColor = color;

                        chart.Series["Series"].Points[j].MarkerBorderColor = color;
                        chart.Series["SeriesMax"].Points[j].MarkerBorderColor = color;
                        chart.Series["SeriesMin"].Points[j].MarkerBorderColor = color;
                    }

                    j = j + 1;
                }

                // The window is shown only when this flag is set and at least one merged group
                // could not be charted. Of those, only wells whose ExperimentType is "Ratio" are
                // listed.
                if (ShowUnchartedWellsMessageBox && emptyRatioMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    // UnchartedRatioItems is cleared before refilling, so labels from an earlier
                    // call are not repeated in the window.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int i = 0; i < emptyRatioMergedSelectedAnalyzePlateWellList.Count; ++i)
                    {
                        // This is an exact, case-sensitive string comparison, so only the value
                        // "Ratio" itself qualifies.
                        if (emptyRatioMergedSelectedAnalyzePlateWellList[i].w.ExperimentType == "Ratio")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(
                                emptyRatioMergedSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }

                    // DataSource is cleared first because a ListBox rejects changes to Items while
                    // it is bound. Rebinding to the list afterwards makes it show the new
                    // contents.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems;
                    // ClearSelected drops the first-item selection that a bound ListBox makes by
                    // itself, so no entry appears highlighted.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();

                    // BringToFront follows Show, so the window comes above other windows even when
                    // it was already open.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    // As above, the binding is dropped before Items.Clear. The backing list is
                    // emptied too, so the next rebind starts from an empty list.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();

                    // Otherwise the list is emptied, and the window is hidden only for the ratio
                    // chart and only when the charts form's flag is set.
                    if (chart == qsRatio2ChartCtrl1.chart &&
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }

            // Single wells are charted in every mode except MERGED, and also in MERGED when no
            // group exists. One of the two passes therefore always runs, and outside SINGLE and
            // MERGED both may run.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED ||
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                // wellidx, Parentlbl and Siblingslbl receive the results of
                // FindMergedWellParentAndSiblings for each well's readout-well tooltip.
                int wellidx = 0;
                string Parentlbl;
                string Siblingslbl;
                // MergedListAll gathers every well of every merged group into one flat list. The
                // same mode and count test as the merged pass decides whether it is filled, so it
                // stays empty in SINGLE mode or when no group exists.
                List<QSMiniWellInfoCtrl> MergedListAll = new List<QSMiniWellInfoCtrl>();
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE &&
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                {
                    // The inner index is named j2 because j is already the method's point counter
                    // in this scope.
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; ++i)
                    {
                        for (int j2 = 0; j2 < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; ++j2)
                        {
                            MergedListAll.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][j2]);
                        }
                    }
                }

                if (bUseValueLabels)
                {
                    // Clearing the flag here covers calls where the merged pass did not run. When
                    // it did run, the flag is already false under the same checkbox state, and
                    // this changes nothing.
                    UseNonValueLabels = false;

                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        lbl = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if (lbl == "")
                        {
                            index = 0;
                            lbl = index.ToString();
                        }
                    }
                }
                // This is the exact negation of the merged pass's condition: SINGLE mode, or an
                // empty MergedList.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode == MainForm.TableDisplayMode.SINGLE ||
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
                {
                    // j is reset only when the merged pass did not run. When both passes run (any
                    // mode other than SINGLE or MERGED, with merged groups present), single-well
                    // points are appended after the merged points in the same series. j then
                    // continues from where the merged pass stopped, so Points[j] below still
                    // addresses the point just added.
                    j = 0;
                }

                // This validvalueslabels is a new local for the single-well pass, so numeric
                // placement here depends only on wells in this loop reaching the value-label
                // branch. Once set, it stays set for the later wells.
                bool validvalueslabels = false;
                // Wells come from selectedAnalyzePlateWellList. The loop index i selects the well,
                // the threshold lookups and the empty-value call, while j addresses the points.
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
                {
                    double Thresholdf = 0.0;
                    double Thresholdv = 0.0;
                    double ConfidenceTotalF = 0;
                    double ConfidenceTotalV = 0;
                    // The thresholds and total confidences are fetched per selected well only to
                    // build the two call strings checked below.
                    GetFAMThresholdAndConfidenceForSelectedWell(out Thresholdf, out ConfidenceTotalF, i
                        );
                    // The VIC lookup mirrors the FAM one for the same well index. Each threshold
                    // then goes to the matching call-string setter below.
                    GetVICThresholdAndConfidenceForSelectedWell(out Thresholdv, out ConfidenceTotalV, i
                        );
                    MainForm.QSMainForm.SetFAMConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w,
                        Thresholdf, out Referencelbl, false);
                    MainForm.QSMainForm.SetVICConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w,
                        Thresholdv, out Targetlbl, false);

                    // A well is charted only when both concentrations exist and are nonzero and
                    // neither call string is "No Call" or "Blank". Here Referencelbl holds the FAM
                    // call and Targetlbl the VIC call; both names are reused further down for the
                    // readout-well interval bounds.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0].HasValue &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0].Value != 0 &&
                        Referencelbl != "No Call" && Referencelbl != "Blank" &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1].HasValue &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1].Value != 0 &&
                        Targetlbl != "No Call" && Targetlbl != "Blank")
                    {
                        // Reference in assay 0 with unknown in assay 1 passes 0 as the last
                        // argument. Unknown in assay 0 with reference or unknown in assay 1 passes
                        // 1.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Reference &&
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown)
                        {
                            // CalculateRatio2PerWell returns the ratio and both interval pairs
                            // through out arguments. It uses the inversion flag and the well's
                            // reference and target assay numbers, and only the last argument
                            // differs between the two accepted pairings.
                            QSAlgorithms.CalculateRatio2PerWell(
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w,
                                out Ratio2Value, out Ratio2RangeMax, out Ratio2RangeMin,
                                out Ratio2RangeMax68, out Ratio2RangeMin68, QSAlgorithms.InvertRatioCharts,
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ReferenceAssayNumber,
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetAssayNumber,
                                0);
                        }
                        else if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Unknown &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Reference ||
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown))
                        {
                            QSAlgorithms.CalculateRatio2PerWell(
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w,
                                out Ratio2Value, out Ratio2RangeMax, out Ratio2RangeMin,
                                out Ratio2RangeMax68, out Ratio2RangeMin68, QSAlgorithms.InvertRatioCharts,
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ReferenceAssayNumber,
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetAssayNumber,
                                1);
                        }
                        else
                        {
                            // Any other assay-type pairing is charted as an empty well.
                            Ratio2Value = 0;
                            Ratio2RangeMax = 0;
                            Ratio2RangeMin = 0;
                            Ratio2RangeMax68 = 0;
                            Ratio2RangeMin68 = 0;
                            // SetEmptyValue gets the same kinds of arguments as the merged helper,
                            // including MaxSampleNameLength by reference, so a skipped well can
                            // still lengthen the longest label.
                            SetEmptyValue(i, chart, qsRatio2ChartCtrl1.checkBoxNameXLabel, qsRatio2ChartCtrl1.checkBoxWellXLabel,
                                "Series",
                                "SeriesMax",
                                "SeriesMin",
                                "ErrorBar",
                                "RWErrorBar",
                                ref MaxSampleNameLength, UseNonValueLabels);
                            // As in the merged pass, an uncharted well still advances j to keep
                            // the shared point index in step.
                            j = j + 1;
                            continue;
                        }
                    }
                    else
                    {
                        // This path zeroes only the centre and the wider bounds. The 68 pair keeps
                        // its last value, but nothing reads it before the next entry assigns it
                        // again.
                        Ratio2Value = 0;
                        Ratio2RangeMax = 0;
                        Ratio2RangeMin = 0;
                        SetEmptyValue(i, chart,
                            "Series",
                            "SeriesMax",
                            "SeriesMin",
                            "ErrorBar",
                            "RWErrorBar",
                            qsRatio2ChartCtrl1.checkBoxNameXLabel, qsRatio2ChartCtrl1.checkBoxWellXLabel,
                            ref MaxSampleNameLength, UseNonValueLabels);
                        j = j + 1;
                        continue;
                    }

                    // A NaN from the calculation is charted as empty, since a NaN value or bound
                    // cannot be placed on the axes.
                    if (double.IsNaN(Ratio2Value) ||
                        double.IsNaN(Ratio2RangeMax) ||
                        double.IsNaN(Ratio2RangeMin))
                    {
                        Ratio2Value = 0;
                        Ratio2RangeMax = 0;
                        Ratio2RangeMin = 0;
                        Ratio2RangeMax68 = 0;
                        Ratio2RangeMin68 = 0;
                        SetEmptyValue(i, chart, qsRatio2ChartCtrl1.checkBoxNameXLabel, qsRatio2ChartCtrl1.checkBoxWellXLabel,
                            "Series",
                            "SeriesMax",
                            "SeriesMin",
                            "ErrorBar",
                            "RWErrorBar",
                            ref MaxSampleNameLength, UseNonValueLabels);
                        j = j + 1;
                        continue;
                    }

                    // The computed ratio and both confidence ranges are stored on the well,
                    // narrowed to float, before the label strings are read from it.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2 = ((float)Ratio2Value);
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Min = ((float)Ratio2RangeMin);
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Max = ((float)Ratio2RangeMax);

                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Min68 = ((float)Ratio2RangeMin68);
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Max68 = ((float)Ratio2RangeMax68);

                    // Up to here the two names held the call strings. Clearing them ends that use
                    // before they may receive readout-well bounds.
                    Referencelbl = "";
                    Targetlbl = "";

                    // The 68% call is kept only for its out labels; Ratio2lbl is taken from the
                    // following call.
                    Ratio2lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRatio2AndConfInterval68(out Max68lbl, out Min68lbl);
                    // As in the merged pass, Ratio2lbl, Maxlbl and Minlbl come from this call and
                    // make up the Poisson tooltip line.
                    Ratio2lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRatio2AndConfInterval(out Maxlbl, out Minlbl);

                    // Because the label is parsed back, the plotted value carries whatever
                    // rounding the label text has, rather than the full double from the
                    // calculation.
                    Ratio2Value = Math.Max(0, Convert.ToDouble(Ratio2lbl));
                    Ratio2RangeMax = Math.Max(0, Convert.ToDouble(Maxlbl));
                    Ratio2RangeMin = Math.Max(0, Convert.ToDouble(Minlbl));
                    Ratio2RangeMax68 = Math.Max(0, Convert.ToDouble(Max68lbl));
                    Ratio2RangeMin68 = Math.Max(0, Convert.ToDouble(Min68lbl));

                    // This substitution comes after the well was updated, so the stored Ratio2Max
                    // and Ratio2Min keep the wider bounds whatever the checkbox says.
                    if (qsConcentrationChartCtrl1.checkBoxShow68Percent.Checked)
                    {
                        Ratio2RangeMax = Ratio2RangeMax68;
                        Ratio2RangeMin = Ratio2RangeMin68;
                    }

                    // As for merged groups, both readout-well bounds must be present on the well.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWRatio2Max.HasValue &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWRatio2Min.HasValue)
                    {
                        if (qsConcentrationChartCtrl1.checkBoxShow68Percent.Checked)
                        {
                            // Targetlbl and Referencelbl, used above for the call strings, are
                            // overwritten here with the upper and lower interval bounds.
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWRatio2ConfInterval68(out Targetlbl, out Referencelbl);
                        }
                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWRatio2ConfInterval(out Targetlbl, out Referencelbl);
                        }

                        RWRatio2RangeMax = Math.Max(0, Convert.ToDouble(Targetlbl));
                        RWRatio2RangeMin = Math.Max(0, Convert.ToDouble(Referencelbl));

                        // For example, readout-well bounds 0.4 and 3.6 with a ratio interval of
                        // 0.8 to 2.1 give a Y range of 0 to 4 after rounding.
                        minAmplitudeY = Math.Min(minAmplitudeY, RWRatio2RangeMax.Value);
                        minAmplitudeY = Math.Min(minAmplitudeY, RWRatio2RangeMin.Value);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, RWRatio2RangeMax.Value);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, RWRatio2RangeMin.Value);
                    }
                    else
                    {
                        // As in the merged pass, nulling here keeps the previous well's
                        // readout-well bounds off this well's bar.
                        RWRatio2RangeMax = null;
                        RWRatio2RangeMin = null;
                    }

                    minAmplitudeY = Math.Min(minAmplitudeY, Ratio2Value);
                    minAmplitudeY = Math.Min(minAmplitudeY, Ratio2RangeMax);
                    minAmplitudeY = Math.Min(minAmplitudeY, Ratio2RangeMin);

                    minAmplitudeY = Math.Min(minAmplitudeY, 0);

                    maxAmplitudeY = Math.Max(maxAmplitudeY, Ratio2Value);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, Ratio2RangeMax);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, Ratio2RangeMin);

                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    // Y bounds are rounded outward as in the merged pass, e.g. 0.3 to 2.4 becomes
                    // 0 to 3.
                    minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                    maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                    // Single-well labels follow the same rules as in the merged pass, but read the
                    // sample name and FixedLabel from the selected well itself.
                    if (chart == qsRatio2ChartCtrl1.chart)
                    {
                        if (qsRatio2ChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            validvalueslabels = true;
                            lbl = ExtractDecimalNumbers(
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (lbl == "")
                            {
                                index = 0;
                                lbl = index.ToString();
                            }
                        }
                        else
                        {
                            if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked &&
                                qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                {
                                    lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) +
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;

                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                        MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                {
                                    lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);

                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                        MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsConcentrationChartCtrl1.chart)
                    {
                        if (qsConcentrationChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            validvalueslabels = true;
                            lbl = ExtractDecimalNumbers(
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (lbl == "")
                            {
                                index = 0;
                                lbl = index.ToString();
                            }
                        }
                        else
                        {
                            if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked &&
                                qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                {
                                    lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) +
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;

                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                        MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                {
                                    lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                }
                                else
                                {
                                    lbl = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);

                                    lbl = QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, lbl,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                                        MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, lbl.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                lbl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                        }
                    }

                    if (lbl == null)
                    {
                        lbl = " ";
                    }
                    if (lbl == "")
                    {
                        lbl = " ";
                    }

                    string tooltip;
                    // Unlike the merged tooltip, a single well's tooltip has no group text after
                    // its label.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                    {
                        tooltip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n";
                    }
                    else
                    {
                        tooltip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n" +
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName + "\n";
                    }

                    if (validvalueslabels)
                    {
                        double d = 0;
                        if (Double.TryParse(lbl, out d))
                        {
                            // Same substitution as in the merged pass: values at or below zero on
                            // a log axis, and zero on a linear axis, go to 1E-10.
                            if (d <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.Series["Series"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["SeriesMax"].Points.AddXY(1E-10, Ratio2RangeMax);
                                chart.Series["SeriesMin"].Points.AddXY(1E-10, Ratio2RangeMin);
                                chart.Series["ErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["RWErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                            }
                            else if (d == 0)
                            {
                                chart.Series["Series"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["SeriesMax"].Points.AddXY(1E-10, Ratio2RangeMax);
                                chart.Series["SeriesMin"].Points.AddXY(1E-10, Ratio2RangeMin);
                                chart.Series["ErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                                chart.Series["RWErrorBar"].Points.AddXY(1E-10, Ratio2Value);
                            }
                            else
                            {
                                chart.Series["Series"].Points.AddXY(d, Ratio2Value);
                                chart.Series["SeriesMax"].Points.AddXY(d, Ratio2RangeMax);
                                chart.Series["SeriesMin"].Points.AddXY(d, Ratio2RangeMin);
                                chart.Series["ErrorBar"].Points.AddXY(d, Ratio2Value);
                                chart.Series["RWErrorBar"].Points.AddXY(d, Ratio2Value);
                            }

                            // Negative labels widen the X range below 0; for example, -2.5 floors
                            // to a minimum of -3.
                            minAmplitudeX = Math.Min(d, minAmplitudeX);
                            maxAmplitudeX = Math.Max(d, maxAmplitudeX);

                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                        else
                        {
                            chart.Series["Series"].Points.AddXY(index.ToString(), Ratio2Value);
                            chart.Series["SeriesMax"].Points.AddXY(index.ToString(), Ratio2RangeMax);
                            chart.Series["SeriesMin"].Points.AddXY(index.ToString(), Ratio2RangeMin);
                            chart.Series["ErrorBar"].Points.AddXY(index.ToString(), Ratio2Value);
                            chart.Series["RWErrorBar"].Points.AddXY(index.ToString(), Ratio2Value);

                            // maxAmplitudeX keeps any value left by the merged pass. In category
                            // mode the range therefore ends at the larger of the two passes' last
                            // loop index, not at their combined count.
                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                    }
                    else
                    {
                        chart.Series["Series"].Points.AddXY(lbl, Ratio2Value);
                        chart.Series["SeriesMax"].Points.AddXY(lbl, Ratio2RangeMax);
                        chart.Series["SeriesMin"].Points.AddXY(lbl, Ratio2RangeMin);
                        chart.Series["ErrorBar"].Points.AddXY(lbl, Ratio2Value);
                        chart.Series["RWErrorBar"].Points.AddXY(lbl, Ratio2Value);

                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                        minAmplitudeX = 0;
                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    }

                    // For example, the labels "2.1", "1.5" and "0.9" give the tooltip line
                    // "Poisson 2.1,1.5,0.9" under the well and sample lines.
                    chart.Series["Series"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;
                    chart.Series["SeriesMax"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;
                    chart.Series["SeriesMin"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;

                    chart.Series["ErrorBar"].Points[j].YValues[0] = Ratio2Value;
                    chart.Series["ErrorBar"].Points[j].YValues[1] = Ratio2RangeMax;
                    chart.Series["ErrorBar"].Points[j].YValues[2] = Ratio2RangeMin;
                    chart.Series["ErrorBar"].Points[j].ToolTip = tooltip + "Poisson " +
                        Maxlbl + "," + Ratio2lbl + "," + Minlbl;

                    if (RWRatio2RangeMax.HasValue && RWRatio2RangeMin.HasValue)
                    {
                        chart.Series["RWErrorBar"].Points[j].YValues[0] = Ratio2Value;
                        chart.Series["RWErrorBar"].Points[j].YValues[1] = RWRatio2RangeMax.Value;
                        chart.Series["RWErrorBar"].Points[j].YValues[2] = RWRatio2RangeMin.Value;

                        // The total tooltip for a single well adds a "parent:siblings" line
                        // describing the merged group the well belongs to.
                        FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                            out wellidx, out Parentlbl, out Siblingslbl);
                        chart.Series["RWErrorBar"].Points[j].ToolTip = tooltip + "Total " + Targetlbl + "," + Ratio2lbl +
                            "," + Referencelbl + "\n" + Parentlbl +
                            ":" + Siblingslbl;
                    }
                    else
                    {
                        // Same invisible placeholder as in the merged pass, which keeps the five
                        // series index-aligned.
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

                    if (MainForm.QSMainForm.FindExperimentColor(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentName, out color))
                    {
                        chart.Series["Series"].Points[j].MarkerColor = color;
                        chart.Series["SeriesMax"].Points[j].MarkerColor = color;
                        chart.Series["SeriesMin"].Points[j].MarkerColor = color;

                        chart.Series["Series"].Points[j].MarkerBorderColor = color;
                        chart.Series["SeriesMax"].Points[j].MarkerBorderColor = color;
                        chart.Series["SeriesMin"].Points[j].MarkerBorderColor = color;
                        // The 2-pixel border is set only on the centre series; the bound diamonds
                        // keep their own border width.
                        chart.Series["Series"].Points[j].MarkerBorderWidth = 2;

                        // Applied after the experiment colour, this leaves single-well diamonds
                        // hollow with a 2-pixel coloured border. Merged-group diamonds from the
                        // first pass stay filled.
                        chart.Series["Series"].Points[j].MarkerColor = Color.Transparent;
                    }

                    j = j + 1;
                }

                // Same listing rule for single wells: only "Ratio" experiment wells, and only when
                // the flag is set and the empty list is not empty.
                if (ShowUnchartedWellsMessageBox && emptyRatioSelectedAnalyzePlateWellList.Count > 0)
                {
                    // This block runs after the merged block in the same call. When both passes
                    // run, its outcome decides the final list contents and whether the window
                    // stays visible.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int i = 0; i < emptyRatioSelectedAnalyzePlateWellList.Count; ++i)
                    {
                        if (emptyRatioSelectedAnalyzePlateWellList[i].w.ExperimentType == "Ratio")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(
                                emptyRatioSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }

                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();

                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();

                    if (chart == qsRatio2ChartCtrl1.chart &&
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }

            if (minAmplitudeX == 1e+6)
            {
                minAmplitudeX = 0;
            }
            // With no points, or all values at zero, the maximum stays 0. It is raised to 1 so the
            // axis span is never empty.
            if (maxAmplitudeX == 0)
            {
                maxAmplitudeX = 1;
            }
            if (minAmplitudeY == 1e+6)
            {
                minAmplitudeY = 0;
            }
            if (maxAmplitudeY == 0)
            {
                // As with X, a Y range that never rose above 0 becomes 0 to 1.
                maxAmplitudeY = 1;
            }

            // Swapping guarantees the caller min is at or below max on both axes.
            if (minAmplitudeX > maxAmplitudeX)
            {
                double tmp;
                tmp = minAmplitudeX;
                minAmplitudeX = maxAmplitudeX;
                maxAmplitudeX = tmp;
            }
            if (minAmplitudeY > maxAmplitudeY)
            {
                double tmp;
                tmp = minAmplitudeY;
                minAmplitudeY = maxAmplitudeY;
                maxAmplitudeY = tmp;
            }
        }
    }
}
