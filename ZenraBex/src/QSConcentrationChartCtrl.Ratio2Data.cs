/*
 * Fills a ratio chart with a point for each selected well that has usable results, plus a bound
 * point on each side and two error bars, and hands back the axis ranges those points need. Two
 * passes share the series, the point counter j and the range outputs. The merged pass walks
 * MergedSelectedList and reads ratios already stored on each well. The unmerged pass walks
 * selectedAnalyzePlateWellList, computes each ratio with QSAlgorithms.CalculateRatio2PerWell,
 * writes it back to the well and then reads it through the same string getters. Wells without
 * usable results go to the charts form's empty-value helpers and to the uncharted-wells window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Linq;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : System.Windows.Forms.UserControl
    {        
        /// <summary>
        /// The target chart is compared by reference with chartCNV and with this.chart to choose
        /// which check boxes drive labels and value mode. A chart that matches neither gets no
        /// label choice, so sampleName keeps whatever value it last held. On return the amplitude
        /// outputs hold whole-number axis bounds and j holds how many wells both passes walked.
        /// MaxSampleNameLength holds the longest composed name label. UseNonValueLabels is true
        /// when X positions were text labels and false when they were numbers taken from sample
        /// names.
        /// </summary>
        private void MakeRatio2Data(QSChart chart, QSChart chartCNV,
                                    CheckBox checkBoxCNVWellXLabel, CheckBox checkBoxCNVValue,
                                    CheckBox checkBoxCNVNameXLabel, out double minAmplitudeX,
                                    out double maxAmplitudeX, out double minAmplitudeY,
                                    out double maxAmplitudeY, out int j, 
                                    bool showLabel, out int MaxSampleNameLength, out bool UseNonValueLabels)
        {
            // Only the name-based label branches in this method raise this value. The empty-value
            // helpers also receive it by reference. With well-only labels or value mode, this
            // method leaves it at zero.
            MaxSampleNameLength = 0;

            // C# requires these out values to be assigned before use, and they also act as running
            // accumulators. Because they start at zero, every Y range includes zero and the X
            // minimum never rises above zero.
            minAmplitudeX = 0;
            maxAmplitudeX = 0;
            minAmplitudeY = 0;
            maxAmplitudeY = 0;
            // j is the index into every series' point list for the well being handled. It advances
            // once per well, including wells passed to an empty-value helper. Points[j] below must
            // therefore address the point just appended for the current well.
            j = 0;

            // sampleName carries over between loop iterations. When no label branch applies, it
            // keeps the value from the previous well or from the value-mode pre-scan.
            string sampleName = "";

            // Diamond markers of size 12 are used. Smart labels are on but callout lines are
            // hidden, so value labels can shift to avoid overlap without drawing connector lines.
            chart.Series["Series"].MarkerStyle = MarkerStyle.Diamond;
            chart.Series["Series"].MarkerSize = 12;
            chart.Series["Series"].SmartLabelStyle.Enabled = true;
            chart.Series["Series"].SmartLabelStyle.CalloutLineColor = Color.Transparent;
            chart.Series["Series"].SmartLabelStyle.CalloutLineWidth = 0;
            chart.Series["Series"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;
         
            // Every series filled below is emptied first. Point indexes must start at zero so that
            // Points[j] lines up with j, which also starts at zero.
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["RWErrorBar"].Points);

            // The font size follows MainForm.scaleRatioY. For example, 1.5 times 9.75 gives a
            // 14.625-point bold font. A new Font object is created for each series on every call.
            chart.Series["Series"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesMax"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesMin"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

            // Only the chart passed as chartCNV has the extra Series1 to Series5. They are cleared
            // and restyled here, but this method adds no points to them, and ErrorBar is cleared a
            // second time.
            if (chart == chartCNV)
            {
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series1"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series2"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series3"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series4"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series5"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);

                chart.Series["Series1"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
                chart.Series["Series2"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
                chart.Series["Series3"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
                chart.Series["Series4"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
                chart.Series["Series5"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            }

            // This is the fallback marker colour. FindExperimentColor writes it through its out
            // argument, and the colour is applied to points only when that call returns true.
            Color series1Color = Color.Blue;

            // These working values are reused for every well. ratio2 is the plotted ratio, errorUp
            // and errorDown bound the drawn bar, the 68 pair holds the narrower interval from
            // CalculateRatio2PerWell, and the Full pair keeps the wide bounds written back to the
            // well.
            double ratio2 = 0, errorUp = 0, errorDown = 0, errorUp68 = 0, errorDown68 = 0, errorUpFull = 0, errorDownFull = 0;
            // These are nullable total-interval bounds. Null means the well lacks RWRatio2Max or
            // RWRatio2Min, which makes that well's RWErrorBar point invisible.
            double? errorUpRW = null, errorDownRW = null;
            // In the unmerged pass, TextBoxString and errorUpRWString first receive the FAM and
            // VIC concentration strings for the no-result test. Later they are reset and reused
            // for tooltip text.
            string TextBoxString, errorUpRWString, errorDownRWString, errorUpRW2String, errorDownRW2String;

            // The threshold lookups fill these for each well in the unmerged pass. Only concLimit1
            // and concLimit2 are passed on to the concentration-string calls.
            double concLimit1 = 0, concLimit2 = 0, concTotalLimit1 = 0, concTotalLimit2 = 0;
            // This starts true, meaning X positions are text labels. It turns false only when
            // value mode is on and a pass runs its pre-scan, and that is what lets the value-mode
            // label branches in the loops run.
            UseNonValueLabels = true;
            // to change "".... to 0
            int label = 0;
            bool ShowValue = false;
            // to change "".... to 0

            if (chart == chartCNV)
            {
                // Value mode, which takes a numeric X from each sample name, is read from the
                // check box that belongs to the chart being filled.
                ShowValue = checkBoxCNVValue.Checked;
            }
            else if (chart == this.chart)
            {
                ShowValue = checkBoxValue.Checked;
            }

            // The merged pass runs only when the table is not in SINGLE mode and MergedList holds
            // at least one group.
            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode == MainForm.TableDisplayMode.SINGLE
                || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0))
            {
            }
            else
            {
                if (ShowValue)
                {
                    // Turning off text labels here is what enables the value-mode branches inside
                    // the loop. The loop leaves sampleName holding the last selected well's
                    // extracted number, or "0" when nothing numeric was found.
                    UseNonValueLabels = false;
                    for (int i = 0; i <
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        sampleName = QSAnalyzeCharts.ExtractDecimalNumbers(
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        // An empty extraction result becomes "0", so value mode always has text to
                        // parse.
                        if (sampleName == "")
                        {
                            // to change ""....0
                            label = 0;
                            sampleName = label.ToString();
                            // to change  ""....0
                        }
                    }
                }

                // useDouble stays false until a value-mode branch runs for a well. Once it is
                // true, it stays true for the rest of this pass.
                QSMiniWellInfoCtrl qsMiniWellInfoCtrl = null;
                bool useDouble = false;
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {    
                    // Each entry is a mini well control. Its w field holds the well data read
                    // below, and its own SampleName drives the merged-pass labels.
                    qsMiniWellInfoCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                    // do not chart these wells having no results
                    if (!qsMiniWellInfoCtrl.w.Concentration[0].HasValue || qsMiniWellInfoCtrl.w.Concentration[0] == 0
                        || !qsMiniWellInfoCtrl.w.Concentration[1].HasValue || qsMiniWellInfoCtrl.w.Concentration[1] == 0
                        || !qsMiniWellInfoCtrl.w.Ratio2.HasValue)
                    {
                        // A well is skipped when either channel's concentration is missing or
                        // zero, or when it has no stored Ratio2. The merged empty-value helper
                        // handles that slot, and j still advances so the next well's Points[j]
                        // stays aligned.
                        ratio2 = 0;
                        errorUp = 0;
                        errorDown = 0;
                        // set to empty or blank
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(i, chart, checkBoxCNVNameXLabel,
                                                                checkBoxCNVWellXLabel,
                                                                "Series", "SeriesMax",
                                                                "SeriesMin", "ErrorBar", "RWErrorBar",
                                                                ref MaxSampleNameLength, UseNonValueLabels);
                        
                        j = j + 1;
                        continue;
                    }

                    if (double.IsNaN(ratio2) || double.IsNaN(errorUp) || double.IsNaN(errorDown))
                    {
                        ratio2 = 0;
                        errorUp = 0;
                        errorDown = 0;
                        // set to empty or blank
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(i, chart, checkBoxCNVNameXLabel,
                                                                checkBoxCNVWellXLabel,
                                                                "Series", "SeriesMax",
                                                                "SeriesMin", "ErrorBar", "RWErrorBar",
                                                                ref MaxSampleNameLength, UseNonValueLabels);
                        
                        j = j + 1;
                        continue;
                    }

                    // The per-well strings are reset here so text from the previous well cannot
                    // reach this well's tooltips.
                    TextBoxString = "";
                    errorUpRWString = "";
                    errorDownRWString = "";

                    // This call is made for its out values, the 68-percent bounds as text. Its
                    // returned ratio text is replaced by the next call, which also supplies the
                    // bound strings used in every tooltip.
                    string ratio2String = qsMiniWellInfoCtrl.w.GetRatio2AndConfInterval68(out errorUpRW2String, out errorDownRW2String);
                    string errorUpString, errorDownString;
                    ratio2String = qsMiniWellInfoCtrl.w.GetRatio2AndConfInterval(out errorUpString, out errorDownString);

                    ratio2 = Math.Max(0, Convert.ToDouble(ratio2String));
                    // The 68-percent check box decides which interval draws the bar and the
                    // max/min markers. The tooltips always use the strings from
                    // GetRatio2AndConfInterval, whatever the box state.
                    if (checkBoxShow68Percent.Checked)
                    {
                        errorUp = Math.Max(0, Convert.ToDouble(errorUpRW2String));
                        errorDown = Math.Max(0, Convert.ToDouble(errorDownRW2String));
                    }
                    else
                    {
                        errorUp = Math.Max(0, Convert.ToDouble(errorUpString));
                        errorDown = Math.Max(0, Convert.ToDouble(errorDownString));
                    }
                    // A total interval is drawn only when both stored RW bounds exist. Which of
                    // its two getters is used follows the same 68-percent check box.
                    if (qsMiniWellInfoCtrl.w.RWRatio2Max != null && qsMiniWellInfoCtrl.w.RWRatio2Min != null)
                    {
                        if (checkBoxShow68Percent.Checked)
                        {
                            qsMiniWellInfoCtrl.w.GetRWRatio2ConfInterval68(out errorUpRWString, out errorDownRWString);
                        }
                        else
                        {
                            qsMiniWellInfoCtrl.w.GetRWRatio2ConfInterval(out errorUpRWString, out errorDownRWString);
                        }
                        // should not be negative
                        errorUpRW = Math.Max(0, Convert.ToDouble(errorUpRWString));
                        errorDownRW = Math.Max(0, Convert.ToDouble(errorDownRWString));
                        // The total-interval bounds widen the Y range as well, so the wider bar is
                        // never clipped.
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)errorUpRW);
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)errorDownRW);

                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)errorUpRW);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)errorDownRW);
                    }
                    else
                    {
                        errorUpRW = null;
                        errorDownRW = null;
                    }

                    // The Y range must cover the ratio and both bar bounds. Taking the minimum
                    // with zero keeps zero inside the range.
                    minAmplitudeY = Math.Min(minAmplitudeY, ratio2);
                    minAmplitudeY = Math.Min(minAmplitudeY, errorUp);
                    minAmplitudeY = Math.Min(minAmplitudeY, errorDown);
                    minAmplitudeY = Math.Min(minAmplitudeY, 0);

                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratio2);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, errorUp);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, errorDown);
                    // round down or cannot see bar
                    minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                    // Rounding outward gives whole-number bounds. For example, a largest bound of
                    // 2.3 and a smallest of 0.4 give a range of 0 to 3.
                    maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                    // For the CNV chart, the label choice goes in this priority order: value mode,
                    // name plus well, name only, well only.
                    if (chart == chartCNV)
                    {
                        if (checkBoxCNVValue.Checked && !UseNonValueLabels)
                        {
                            useDouble = true;
                            // In value mode the number taken from the sample name later becomes
                            // the X position. A well whose name holds no number gets "0".
                            sampleName = QSAnalyzeCharts.ExtractDecimalNumbers(qsMiniWellInfoCtrl.SampleName);
                            if (sampleName == "")
                            {
                                // to change "".... to 0
                                label = 0;
                                sampleName = label.ToString();
                                // to change "".... to 0
                            }
                        }
                        else if (checkBoxCNVNameXLabel.Checked && checkBoxCNVWellXLabel.Checked)
                        {
                            // For a name-plus-well label, a well with no sample name falls back to
                            // FixedLabel alone. Otherwise the checked name is joined with
                            // FixedLabel, adjusted for display in WELL increment mode, and its
                            // length is fed into MaxSampleNameLength.
                            if (qsMiniWellInfoCtrl.SampleName == "")
                            {
                                sampleName = qsMiniWellInfoCtrl.w.FixedLabel;
                            }
                            else
                            {
                                sampleName = QSPlateCtrl.CheckSampleName(qsMiniWellInfoCtrl.SampleName,
                                                                         qsMiniWellInfoCtrl.w.FixedLabel) +
                                             qsMiniWellInfoCtrl.w.FixedLabel;
                                sampleName = QSPlateCtrl.adjustSampleNameForDisplay(
                                    MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    sampleName, qsMiniWellInfoCtrl.w.FixedLabel,
                                    MainForm.IncrementMode.WELL);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxCNVNameXLabel.Checked)
                        {
                            // The name-only label uses the same fallback. Here FixedLabel is not
                            // appended, and NONE increment mode is passed to the display
                            // adjustment.
                            if (qsMiniWellInfoCtrl.SampleName == "")
                            {
                                sampleName = qsMiniWellInfoCtrl.w.FixedLabel;
                            }
                            else
                            {
                                sampleName = QSPlateCtrl.CheckSampleName(qsMiniWellInfoCtrl.SampleName,
                                                                         qsMiniWellInfoCtrl.w.FixedLabel);
                                sampleName =
                                    QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                        sampleName,
                                        qsMiniWellInfoCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxCNVWellXLabel.Checked)
                        {
                            // A well-only label is FixedLabel and does not change
                            // MaxSampleNameLength.
                            sampleName = qsMiniWellInfoCtrl.w.FixedLabel;
                        }
                    }
                    else if (chart == this.chart)
                    {
                        // The main chart follows the same priority rules using its own check boxes
                        // instead of the CNV ones passed in.
                        if (checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            useDouble = true;
                            sampleName = QSAnalyzeCharts.ExtractDecimalNumbers(qsMiniWellInfoCtrl.SampleName);
                            if (sampleName == "")
                            {
                                // to change "".... to 0
                                label = 0;
                                sampleName = label.ToString();
                                // to change "".... to 0
                            }
                        }
                        else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                        {
                            if (qsMiniWellInfoCtrl.SampleName == "")
                            {
                                sampleName = qsMiniWellInfoCtrl.w.FixedLabel;
                            }
                            else
                            {
                                sampleName = QSPlateCtrl.CheckSampleName(qsMiniWellInfoCtrl.SampleName,
                                                                         qsMiniWellInfoCtrl.w.FixedLabel) +
                                             qsMiniWellInfoCtrl.w.FixedLabel;
                                sampleName = QSPlateCtrl.adjustSampleNameForDisplay(
                                    MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    sampleName, qsMiniWellInfoCtrl.w.FixedLabel,
                                    MainForm.IncrementMode.WELL);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxNameXLabel.Checked)
                        {
                            if (qsMiniWellInfoCtrl.SampleName == "")
                            {
                                sampleName = qsMiniWellInfoCtrl.w.FixedLabel;
                            }
                            else
                            {
                                sampleName = QSPlateCtrl.CheckSampleName(qsMiniWellInfoCtrl.SampleName,
                                                                         qsMiniWellInfoCtrl.w.FixedLabel);
                                sampleName =
                                    QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                        sampleName,
                                        qsMiniWellInfoCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);
                                MaxSampleNameLength = Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxWellXLabel.Checked)
                        {
                            sampleName = qsMiniWellInfoCtrl.w.FixedLabel;
                        }
                    }

                    // A null or empty label becomes a single space, so AddXY always receives a
                    // non-empty text X value.
                    if (sampleName == null)
                        sampleName = " ";
                    if (sampleName == "")
                        sampleName = " ";

                    string s;

                    // The merged-well text s goes on the tooltip's first line, after FixedLabel.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(i, out s);

                    // The tooltip heading is FixedLabel and the merged-well text. When the well
                    // has a sample name, that name follows on its own line.
                    if (qsMiniWellInfoCtrl.SampleName == "")
                    {
                        TextBoxString = qsMiniWellInfoCtrl.w.FixedLabel + " " + s + " \n";
                    }
                    else
                    {
                        TextBoxString = qsMiniWellInfoCtrl.w.FixedLabel + " " + s + "\n" +
                                        qsMiniWellInfoCtrl.w.SampleName + "\n";
                    }

                    // In value mode each well is plotted at the parsed number. Otherwise it is
                    // placed at its text label.
                    if (useDouble)
                    {
                        System.Double label1 = 0;
                        // TryParse uses the current culture. A decimal separator that does not
                        // match makes the parse fail and sends the well to the fallback branch.
                        if (Double.TryParse(sampleName, out label1) == true)
                        {
                            // A logarithmic X axis cannot show zero or negative values, so those
                            // wells are placed at 1e-10. All five series get the same X, which
                            // keeps their points paired.
                            if (label1 <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.Series["Series"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errorUp);
                                chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errorDown);
                                chart.Series["ErrorBar"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, ratio2);
                            }
                            else if (label1 == 0)
                            {
                                chart.Series["Series"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errorUp);
                                chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errorDown);
                                chart.Series["ErrorBar"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, ratio2);
                            }
                            else
                            {
                                // Positive numbers, and negatives on a linear axis, are plotted at
                                // their own value in all five series.
                                chart.Series["Series"].Points.AddXY(label1, ratio2);
                                chart.Series["SeriesMax"].Points.AddXY(label1, errorUp);
                                chart.Series["SeriesMin"].Points.AddXY(label1, errorDown);
                                chart.Series["ErrorBar"].Points.AddXY(label1, ratio2);
                                chart.Series["RWErrorBar"].Points.AddXY(label1, ratio2);
                            }

                            minAmplitudeX = Math.Min(label1, minAmplitudeX);
                            maxAmplitudeX = Math.Max(label1, maxAmplitudeX);
                            // round down or cannot see bar
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                        else
                        {
                            // ---added to chart when the ExtractNumbers from well names didn't give a number
                            chart.Series["Series"].Points.AddXY(label.ToString(), ratio2); // to change "".... to 0 
                            // When the extracted text does not parse, each series gets the text
                            // "0" as its X value, the same label for every such well.
                            chart.Series["SeriesMax"].Points.AddXY(label.ToString(),
                                                        errorUp); // to change "".... to 0 
                            chart.Series["SeriesMin"].Points.AddXY(label.ToString(),
                                                        errorDown); // to change "".... to 0
                            chart.Series["ErrorBar"].Points.AddXY(label.ToString(), ratio2); // to change "".... to 0 
                            chart.Series["RWErrorBar"].Points.AddXY(label.ToString(), ratio2); // to change "".... to 0 
                            // ---added to chart when the ExtractNumbers from well names didn't give a number
                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            // In this case the range follows the loop index i rather than a value.
                            // The minimum is then pinned at zero, so five wells give 0 to 4.
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                            // round down or cannot see bar
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                    }
                    else
                    {
                        // In text mode each series gets the label as its X value. The X range is
                        // counted by loop index, as in the fallback above.
                        chart.Series["Series"].Points.AddXY(sampleName, ratio2);
                        chart.Series["SeriesMax"].Points.AddXY(sampleName, errorUp);
                        chart.Series["SeriesMin"].Points.AddXY(sampleName, errorDown);
                        chart.Series["ErrorBar"].Points.AddXY(sampleName, ratio2);
                        chart.Series["RWErrorBar"].Points.AddXY(sampleName, ratio2);

                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                        // round down or cannot see bar
                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                        minAmplitudeX = 0;
                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    }

                    // The tooltip on the ratio point and on both bound points is the heading, then
                    // "Poisson", then the upper bound, ratio and lower bound text, separated by
                    // commas.
                    chart.Series["Series"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                              errorUpString + "," + ratio2String + "," +
                                                              errorDownString;
                    chart.Series["SeriesMax"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                                 errorUpString + "," + ratio2String + "," +
                                                                 errorDownString;
                    chart.Series["SeriesMin"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                                 errorUpString + "," + ratio2String + "," +
                                                                 errorDownString;

                    // The ErrorBar point gets the ratio, the upper bound and the lower bound in Y
                    // slots 0, 1 and 2. These writes need the series set up with at least three Y
                    // values per point.
                    chart.Series["ErrorBar"].Points[j].YValues[0] = ratio2;
                    chart.Series["ErrorBar"].Points[j].YValues[1] = errorUp;
                    chart.Series["ErrorBar"].Points[j].YValues[2] = errorDown;
                    chart.Series["ErrorBar"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                                errorUpString + "," + ratio2String + "," +
                                                                errorDownString;

                    // When both total bounds were found, RWErrorBar gets the total interval and a
                    // "Total" tooltip. Otherwise the point is kept with every visible part
                    // transparent, so its index stays in step with the other series.
                    if (errorUpRW != null && errorDownRW != null)
                    {
                        chart.Series["RWErrorBar"].Points[j].YValues[0] = ratio2;
                        chart.Series["RWErrorBar"].Points[j].YValues[1] = (double)errorUpRW;
                        chart.Series["RWErrorBar"].Points[j].YValues[2] = (double)errorDownRW;
                        chart.Series["RWErrorBar"].Points[j].ToolTip = TextBoxString + "Total " +
                                                                      errorUpRWString + "," + ratio2String + "," +
                                                                      errorDownRWString;
                    }
                    else
                    {
                        // The marker, point, label border, fill and text are all made transparent,
                        // and value display is turned off, so nothing of this placeholder shows.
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

                    // Both branches clear the explicit label text. IsValueShownAsLabel then
                    // decides whether the chart prints the Y value, and the transparent fore
                    // colour keeps hidden labels invisible.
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

                    // The markers take the experiment's colour when FindExperimentColor finds one
                    // for the well's ExperimentName. Otherwise the series' own marker colours
                    // stay.
                    if (MainForm.QSMainForm.FindExperimentColor(qsMiniWellInfoCtrl.w.ExperimentName, out series1Color))
                    {
                        chart.Series["Series"].Points[j].MarkerColor = series1Color;
                        chart.Series["SeriesMax"].Points[j].MarkerColor = series1Color;
                        chart.Series["SeriesMin"].Points[j].MarkerColor = series1Color;

                        chart.Series["Series"].Points[j].MarkerBorderColor = series1Color;
                        chart.Series["SeriesMax"].Points[j].MarkerBorderColor = series1Color;
                        chart.Series["SeriesMin"].Points[j].MarkerBorderColor = series1Color;
                    }

                    // j advances once for each charted well, matching the advance on each skip
                    // path.
                    j = j + 1;
                }

                // added for displaying unchanted wells from chart information
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox &&
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    // The uncharted-wells window is used when the option is on and the charts
                    // form's list of merged wells without a ratio is not empty. Its list is
                    // rebuilt from scratch.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int i = 0; i <
                                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.
                                        Count; i++)
                    {
                        // Only wells whose ExperimentType is "Percentage" are listed, by
                        // FixedLabel. Other empty wells are left out of the window.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList[i].w.
                                ExperimentType == "Percentage")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList[i].
                                    w.FixedLabel);
                        }
                    }
                    // DataSource is cleared before Items.Clear because WinForms refuses changes to
                    // Items while a data source is bound. Assigning the list again rebinds the box
                    // to the refreshed contents.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource =
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
                    // Show followed by BringToFront puts the window back on top each time the
                    // chart is rebuilt.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    // With nothing to report, the list box and item list are emptied. The window
                    // itself is hidden only in the branch below.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    // The window is hidden only while the CNV chart is being filled and only when
                    // the message option is on. Filling the main chart leaves it as it was.
                    if (chart == chartCNV && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                }
            }

            // The unmerged pass runs unless the table is in MERGED mode with groups. So it runs in
            // SINGLE mode and whenever MergedList is empty. If the mode is neither SINGLE nor
            // MERGED and groups exist, both passes run over the same series.
            bool UseTableDisplayUnMergedMode = false;
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode == MainForm.TableDisplayMode.MERGED
                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
            }
            else
            {
                UseTableDisplayUnMergedMode = true;
            }

            if (UseTableDisplayUnMergedMode)
            {
                // id, parentId and childId receive the results of FindMergedWellParentAndSiblings,
                // which are used in the total-interval tooltip.
                int id = 0;
                List<QSMiniWellInfoCtrl> qsMiniWellInfoCtrlList = new List<QSMiniWellInfoCtrl>();
                String parentId = null;
                String childId = null;

                // When groups exist outside SINGLE mode, every member of every merged group is
                // gathered into qsMiniWellInfoCtrlList in group order.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE
                    && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; i++)
                        for (int a = 0; a < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; a++)
                        {
                            qsMiniWellInfoCtrlList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][a]);
                        }
                }

                // This is the same pre-scan as in the merged pass. Value mode clears
                // UseNonValueLabels, and sampleName ends up holding the last merged-selection
                // well's extracted number, or "0".
                if (ShowValue)
                {
                    UseNonValueLabels = false;
                    for (int i = 0; i <
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        sampleName = QSAnalyzeCharts.ExtractDecimalNumbers(
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if (sampleName == "")
                        {
                            // to change ""....0
                            label = 0;
                            sampleName = label.ToString();
                            // to change ""....0
                        }
                    }
                }

                // Table not merged
                if (!(MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE
                    && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0))
                {
                    // j restarts at zero except when both passes share the series. In that case it
                    // continues after the merged points, so Points[j] addresses the points this
                    // pass appends.
                    j = 0;
                }

                // This useDouble belongs to this pass and starts false again, whatever the merged
                // pass did.
                bool useDouble = false;
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    // The limits are reset for each well before the FAM and VIC lookups fill them
                    // for selected index i.
                    concLimit1 = 0;
                    concLimit2 = 0;
                    concTotalLimit1 = 0;
                    concTotalLimit2 = 0;

                    // The FAM lookup fills concLimit1 and concTotalLimit1, and the VIC lookup
                    // below fills concLimit2 and concTotalLimit2, all for the same index i.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(
                        out concLimit1, out concTotalLimit1, i);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(
                        out concLimit2, out concTotalLimit2, i);
                    // The FAM and VIC concentration texts are written into TextBoxString and
                    // errorUpRWString. They are used only in the "No Call" and "Blank" checks and
                    // are reset before the tooltips are built.
                    MainForm.QSMainForm.SetFAMConcString(
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, concLimit1,
                        out TextBoxString, false);
                    MainForm.QSMainForm.SetVICConcString(
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, concLimit2,
                        out errorUpRWString, false);

                    // do not chart these wells having no results
                    if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0].
                             HasValue ||
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0] == 0 ||
                        TextBoxString == "No Call" ||
                        TextBoxString == "Blank" ||
                        !MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1].
                             HasValue ||
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1] == 0 ||
                        errorUpRWString == "No Call" ||
                        errorUpRWString == "Blank")
                    {
                        // A well is skipped when either channel's concentration is missing or
                        // zero, or when either channel is reported as "No Call" or "Blank".
                        // SetEmptyValue handles that slot, and j advances.
                        ratio2 = 0;
                        errorUp = 0;
                        errorDown = 0;
                        // set to empty or blank
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart,
                                                              "Series", "SeriesMax",
                                                              "SeriesMin", "ErrorBar", "RWErrorBar",
                                                              checkBoxCNVNameXLabel, checkBoxCNVWellXLabel,
                                                              ref MaxSampleNameLength, UseNonValueLabels);

                        j = j + 1;
                        continue;
                    }

                    // A ratio is computed for only two assay layouts. The first is channel 0
                    // reference with channel 1 unknown, passing 0 as the last argument. The second
                    // is channel 0 unknown with channel 1 reference or unknown, passing 1. Every
                    // other layout goes to the empty path.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] ==
                         Well.Type_Reference
                         && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] ==
                         Well.Type_Unknown)
                    {
                        // CalculateRatio2PerWell returns the ratio, the full bounds and the
                        // 68-percent bounds through out arguments. It uses the well's reference
                        // and target assay numbers and the shared InvertRatioCharts setting.
                        QSAlgorithms.CalculateRatio2PerWell(
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w,
                            out ratio2, out errorUp, out errorDown, out errorUp68, out errorDown68,
                            QSAlgorithms.InvertRatioCharts,
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                ReferenceAssayNumber,
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                TargetAssayNumber,
                            0);
                        // The full bounds are saved so that Ratio2Min and Ratio2Max store the wide
                        // interval. In this layout errorUp and errorDown are not swapped for the
                        // 68-percent pair.
                        errorUpFull = errorUp;
                        errorDownFull = errorDown;
                    }
                    else if (
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] ==
                        Well.Type_Unknown)
                    {
                        // With channel 0 unknown, channel 1 must be a reference or unknown. Any
                        // other channel-1 type sends the well to the empty path below.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] ==
                            Well.Type_Reference
                            || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[
                                1] ==
                            Well.Type_Unknown)
                        {
                            QSAlgorithms.CalculateRatio2PerWell(
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w,
                                out ratio2, out errorUp, out errorDown, out errorUp68, out errorDown68,
                                QSAlgorithms.InvertRatioCharts,
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                    ReferenceAssayNumber,
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                    TargetAssayNumber,
                                1);
                            errorUpFull = errorUp;
                            errorDownFull = errorDown;
                            // The full bounds are kept for the stored Ratio2Min and Ratio2Max.
                            // The bar bounds are read again from the string getters
                            // further down.
                            if (checkBoxShow68Percent.Checked)
                            {
                                // When the box is ticked, the NaN test just below checks the
                                // 68-percent bounds, not the full ones.
                                errorUp = errorUp68;
                                errorDown = errorDown68;
                            }
                        }
                        else
                        {
                            // An unsupported channel-1 type is cleared to zero and sent to the
                            // empty path, with j advancing.
                            ratio2 = 0;
                            errorUp = 0;
                            errorDown = 0;
                            // set to empty or blank
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart, checkBoxCNVNameXLabel,
                                                                  checkBoxCNVWellXLabel,
                                                                  "Series", "SeriesMax",
                                                                  "SeriesMin", "ErrorBar", "RWErrorBar",
                                                                  ref MaxSampleNameLength, UseNonValueLabels);
                            
                            j = j + 1;
                            continue;
                        }
                    }
                    else
                    {
                        // Any channel-0 type other than reference or unknown is treated as having
                        // no result.
                        ratio2 = 0;
                        errorUp = 0;
                        errorDown = 0;
                        // set to empty or blank
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart, checkBoxCNVNameXLabel,
                                                              checkBoxCNVWellXLabel,
                                                              "Series", "SeriesMax",
                                                              "SeriesMin", "ErrorBar", "RWErrorBar",
                                                              ref MaxSampleNameLength, UseNonValueLabels);
                        
                        j = j + 1;
                        continue;
                    }

                    // A NaN ratio or bar bound sends the well to the empty path before anything is
                    // stored on it.
                    if (double.IsNaN(ratio2) || double.IsNaN(errorUp) || double.IsNaN(errorDown))
                    {
                        ratio2 = 0;
                        errorUp = 0;
                        errorDown = 0;
                        // set to empty or blank
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(i, chart, checkBoxCNVNameXLabel,
                                                                checkBoxCNVWellXLabel,
                                                                "Series", "SeriesMax",
                                                                "SeriesMin", "ErrorBar", "RWErrorBar",
                                                                ref MaxSampleNameLength, UseNonValueLabels);
                        
                        j = j + 1;
                        continue;
                    }

                    // store results
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2 = (float)ratio2;
                    // The results are written to the well as float before the string getters below
                    // are called on the same well. Ratio2Min takes the lower full bound and
                    // Ratio2Max the upper one, while the 68 fields take the narrower pair.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Min = (float)errorDownFull;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Max = (float)errorUpFull;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Min68 = (float)errorDown68;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Ratio2Max68 = (float)errorUp68;
                    
                    // The per-well strings are cleared here. errorUpRWString still holds the VIC
                    // concentration text until this point.
                    errorUpRWString = "";
                    errorDownRWString = "";

                    TextBoxString = "";
                    // As in the merged pass, this first call is used for its 68-percent bound
                    // text. Its ratio text is replaced by the next call.
                    string ratio2String = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRatio2AndConfInterval68(out errorUpRW2String, out errorDownRW2String);
                    string errorUpString, errorDownString;
                    ratio2String = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRatio2AndConfInterval(out errorUpString, out errorDownString);

                    // From here on, the ratio and bar bounds come from the getters' text, clamped
                    // at zero, so both passes plot the same rounded values the getters produce.
                    ratio2 = Math.Max(0, Convert.ToDouble(ratio2String));
                    if (checkBoxShow68Percent.Checked)
                    {
                        errorUp = Math.Max(0, Convert.ToDouble(errorUpRW2String));
                        errorDown = Math.Max(0, Convert.ToDouble(errorDownRW2String));
                    }
                    else
                    {
                        errorUp = Math.Max(0, Convert.ToDouble(errorUpString));
                        errorDown = Math.Max(0, Convert.ToDouble(errorDownString));
                    }

                    // The total interval is used only when both RW bounds are present on the well.
                    // The check box picks the 68-percent or the full getter.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWRatio2Max != null
                        && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWRatio2Min != null)
                    {
                        if (checkBoxShow68Percent.Checked)
                        {
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWRatio2ConfInterval68(out errorUpRWString, out errorDownRWString);
                        }
                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWRatio2ConfInterval(out errorUpRWString, out errorDownRWString);
                        }
                        
                        // should not be negative
                        errorUpRW = Math.Max(0, Convert.ToDouble(errorUpRWString));
                        errorDownRW = Math.Max(0, Convert.ToDouble(errorDownRWString));
                        // The total bounds widen the Y range just as in the merged pass.
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)errorUpRW);
                        minAmplitudeY = Math.Min(minAmplitudeY, (double)errorDownRW);

                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)errorUpRW);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, (double)errorDownRW);
                    }
                    else
                    {
                        errorUpRW = null;
                        errorDownRW = null;
                    }

                    // The Y range must cover the ratio and the drawn bar bounds, and zero stays
                    // inside it.
                    minAmplitudeY = Math.Min(minAmplitudeY, ratio2);
                    minAmplitudeY = Math.Min(minAmplitudeY, errorUp);
                    minAmplitudeY = Math.Min(minAmplitudeY, errorDown);
                    minAmplitudeY = Math.Min(minAmplitudeY, 0);

                    maxAmplitudeY = Math.Max(maxAmplitudeY, ratio2);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, errorUp);
                    maxAmplitudeY = Math.Max(maxAmplitudeY, errorDown);

                    // The X maximum is rounded here, before this well's X is known. It is rounded
                    // again after the X branch below.
                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                    // round down or cannot see bar
                    minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                    maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                    // The label choice repeats the merged-pass rules but reads each well from
                    // selectedAnalyzePlateWellList, including its w.SampleName.
                    if (chart == chartCNV)
                    {
                        if (checkBoxCNVValue.Checked && !UseNonValueLabels)
                        {
                            useDouble = true;
                            sampleName = QSAnalyzeCharts.ExtractDecimalNumbers(
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (sampleName == "")
                            {
                                // to change "".... to 0
                                label = 0;
                                sampleName = label.ToString();
                                // to change "".... to 0
                            }
                        }
                        else if (checkBoxCNVNameXLabel.Checked && checkBoxCNVWellXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                sampleName =
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                sampleName =
                                    QSPlateCtrl.CheckSampleName(
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            FixedLabel) +
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                sampleName = QSPlateCtrl.adjustSampleNameForDisplay(
                                    MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    sampleName,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                        FixedLabel,
                                    MainForm.IncrementMode.WELL);
                                MaxSampleNameLength =
                                    Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxCNVNameXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                sampleName =
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                sampleName =
                                    QSPlateCtrl.CheckSampleName(
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            FixedLabel);
                                sampleName =
                                    QSPlateCtrl.adjustSampleNameForDisplay(
                                        MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                        sampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            FixedLabel, MainForm.IncrementMode.NONE);
                                MaxSampleNameLength =
                                    Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxCNVWellXLabel.Checked)
                        {
                            sampleName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                        }
                    }
                    else if (chart == this.chart)
                    {
                        // The main chart uses its own check boxes with the same priority: value
                        // mode, name plus well, name only, well only.
                        if (checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            useDouble = true;
                            sampleName = QSAnalyzeCharts.ExtractDecimalNumbers(
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                            if (sampleName == "")
                            {
                                // to change "".... to 0
                                label = 0;
                                sampleName = label.ToString();
                                // to change "".... to 0
                            }
                        }
                        else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                sampleName =
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                sampleName =
                                    QSPlateCtrl.CheckSampleName(
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            FixedLabel) +
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                sampleName = QSPlateCtrl.adjustSampleNameForDisplay(
                                    MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    sampleName,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                        FixedLabel,
                                    MainForm.IncrementMode.WELL);
                                MaxSampleNameLength =
                                    Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxNameXLabel.Checked)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                            {
                                sampleName =
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                            }
                            else
                            {
                                sampleName =
                                    QSPlateCtrl.CheckSampleName(
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            SampleName,
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                            FixedLabel);
                                sampleName = QSPlateCtrl.adjustSampleNameForDisplay(
                                    MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName,
                                    sampleName,
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.
                                        FixedLabel,
                                    MainForm.IncrementMode.NONE);
                                MaxSampleNameLength =
                                    Math.Max(MaxSampleNameLength, sampleName.Length);
                            }
                        }
                        else if (checkBoxWellXLabel.Checked)
                        {
                            sampleName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                        }
                    }

                    // A null or empty label becomes a single space, so the text X value is never
                    // empty.
                    if (sampleName == null)
                        sampleName = " ";
                    if (sampleName == "")
                        sampleName = " ";

                    // This tooltip heading has no merged-well text. It is FixedLabel, followed by
                    // the sample name when there is one.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                    {
                        TextBoxString =
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n";
                    }
                    else
                    {
                        TextBoxString =
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n" +
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName +
                            "\n";
                    }

                    // X placement follows the same rules as the merged pass: a parsed number,
                    // 1e-10 for values the axis cannot show, the text "0" when parsing fails, or
                    // the text label.
                    if (useDouble)
                    {
                        System.Double label1 = 0;
                        if (Double.TryParse(sampleName, out label1) == true)
                        {
                            // A logarithmic X axis cannot take zero or negative positions, so the
                            // point is placed at 1e-10 in all five series.
                            if (label1 <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                chart.Series["Series"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errorUp);
                                chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errorDown);
                                chart.Series["ErrorBar"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, ratio2);
                            }
                            else if (label1 == 0)
                            {
                                chart.Series["Series"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errorUp);
                                chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errorDown);
                                chart.Series["ErrorBar"].Points.AddXY(0.0000000001, ratio2);
                                chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, ratio2);
                            }
                            else
                            {
                                chart.Series["Series"].Points.AddXY(label1, ratio2);
                                chart.Series["SeriesMax"].Points.AddXY(label1, errorUp);
                                chart.Series["SeriesMin"].Points.AddXY(label1, errorDown);
                                chart.Series["ErrorBar"].Points.AddXY(label1, ratio2);
                                chart.Series["RWErrorBar"].Points.AddXY(label1, ratio2);
                            }

                            // The range follows the parsed value and is rounded outward, so it can
                            // extend below zero on a linear axis.
                            minAmplitudeX = Math.Min(label1, minAmplitudeX);
                            maxAmplitudeX = Math.Max(label1, maxAmplitudeX);
                            // round down or cannot see bar
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                        else
                        {
                            // ---added to chart when the ExtractNumbers from well names didn't give a number
                            chart.Series["Series"].Points.AddXY(label.ToString(), ratio2); // to change "".... to 0
                            chart.Series["SeriesMax"].Points.AddXY(label.ToString(),
                                                        errorUp); // to change "".... to 0
                            chart.Series["SeriesMin"].Points.AddXY(label.ToString(),
                                                        errorDown); // to change "".... to 0
                            chart.Series["ErrorBar"].Points.AddXY(label.ToString(), ratio2); // to change "".... to 0
                            chart.Series["RWErrorBar"].Points.AddXY(label.ToString(), ratio2); // to change "".... to 0
                            // ---added to chart when the ExtractNumbers from well names didn't give a number
                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                            // round down or cannot see bar
                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                    }
                    else
                    {
                        // In text mode each well is placed at its label, and the X range is
                        // counted from 0 up to the highest loop index reached.
                        chart.Series["Series"].Points.AddXY(sampleName, ratio2);
                        chart.Series["SeriesMax"].Points.AddXY(sampleName, errorUp);
                        chart.Series["SeriesMin"].Points.AddXY(sampleName, errorDown);
                        chart.Series["ErrorBar"].Points.AddXY(sampleName, ratio2);
                        chart.Series["RWErrorBar"].Points.AddXY(sampleName, ratio2);

                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);
                        // round down or cannot see bar
                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                        minAmplitudeX = 0;
                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                    }

                    // The tooltips on the ratio point and the bound points show the heading and
                    // the Poisson triple of upper bound, ratio and lower bound.
                    chart.Series["Series"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                               errorUpString + "," + ratio2String + "," +
                                                               errorDownString;
                    chart.Series["SeriesMax"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                                  errorUpString + "," + ratio2String + "," +
                                                                  errorDownString;
                    chart.Series["SeriesMin"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                                  errorUpString + "," + ratio2String + "," +
                                                                  errorDownString;

                    // The ErrorBar Y slots hold the ratio, the upper bound and the lower bound, in
                    // that order.
                    chart.Series["ErrorBar"].Points[j].YValues[0] = ratio2;
                    chart.Series["ErrorBar"].Points[j].YValues[1] = errorUp;
                    chart.Series["ErrorBar"].Points[j].YValues[2] = errorDown;
                    chart.Series["ErrorBar"].Points[j].ToolTip = TextBoxString + "Poisson " +
                                                                 errorUpString + "," + ratio2String + "," +
                                                                 errorDownString;

                    // When both total bounds exist, RWErrorBar draws them. Otherwise its point is
                    // kept but made invisible so the indexes stay aligned.
                    if (errorUpRW != null && errorDownRW != null)
                    {
                        chart.Series["RWErrorBar"].Points[j].YValues[0] = ratio2;
                        chart.Series["RWErrorBar"].Points[j].YValues[1] = (double)errorUpRW;
                        chart.Series["RWErrorBar"].Points[j].YValues[2] = (double)errorDownRW;
                        // The total-interval tooltip also shows the merged parent and child ids
                        // for this well's FixedLabel, joined as parentId:childId on an extra line.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.FindMergedWellParentAndSiblings(
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel,
                            out id, out parentId, out childId);
                        chart.Series["RWErrorBar"].Points[j].ToolTip = TextBoxString + "Total " +
                                                                       errorUpRWString + "," + ratio2String + "," +
                                                                       errorDownRWString + "\n" + parentId + ":" +
                                                                       childId;
                    }
                    else
                    {
                        // Every visible part of this placeholder point is made transparent, and
                        // its value label is turned off.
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

                    // The explicit label text is cleared in both branches. showLabel alone decides
                    // whether the Y value is printed, and in black or in transparent text.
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

                    // When the well's experiment has a registered colour, the ratio and bound
                    // markers take it.
                    if (MainForm.QSMainForm.FindExperimentColor(
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentName,
                        out series1Color))
                    {
                        chart.Series["Series"].Points[j].MarkerColor = series1Color;
                        chart.Series["SeriesMax"].Points[j].MarkerColor = series1Color;
                        chart.Series["SeriesMin"].Points[j].MarkerColor = series1Color;

                        chart.Series["Series"].Points[j].MarkerBorderColor = series1Color;
                        chart.Series["SeriesMax"].Points[j].MarkerBorderColor = series1Color;
                        chart.Series["SeriesMin"].Points[j].MarkerBorderColor = series1Color;

                        // Unlike in the merged pass, the ratio marker here is drawn hollow: a
                        // 2-pixel border in the experiment colour over a transparent fill. The
                        // bound markers stay filled.
                        chart.Series["Series"].Points[j].MarkerBorderWidth = 2;
                        chart.Series["Series"].Points[j].MarkerColor = Color.Transparent;
                    }

                    // j advances once for each charted well, matching each skip path.
                    j = j + 1;
                }

                // added for displaying unchanted wells from chart information
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox &&
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Count > 0)
                {
                    // The uncharted-wells window is rebuilt from the charts form's list of
                    // non-merged wells without a ratio. Only "Percentage" experiments are listed,
                    // by FixedLabel.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int i = 0;
                         i < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Count; i++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList[i].w.
                                ExperimentType == "Percentage")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList[i].w.
                                    FixedLabel);
                        }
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
                    // With nothing to report, the list is emptied. The window is hidden only while
                    // the CNV chart is being filled and the message option is on.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    if (chart == chartCNV && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                }
            }

            if (minAmplitudeX == 1000000)
                minAmplitudeX = 0;
            // A zero maximum becomes 1 so the axis has a non-zero span. For example, when no well
            // is charted or every ratio and bound is 0, the Y range becomes 0 to 1.
            if (maxAmplitudeX == 0)
                maxAmplitudeX = 1;
            if (minAmplitudeY == 1000000)
                minAmplitudeY = 0;
            // The same widening is applied to Y: a maximum of 0 becomes 1, while the minimum stays
            // where the accumulation left it.
            if (maxAmplitudeY == 0)
                maxAmplitudeY = 1;

            // The X pair is returned in order, with the minimum first.
            if (minAmplitudeX > maxAmplitudeX)
            {
                double tempminAmplitudeX;
                tempminAmplitudeX = minAmplitudeX;
                minAmplitudeX = maxAmplitudeX;
                maxAmplitudeX = tempminAmplitudeX;
            }

            // The Y pair is likewise swapped if needed, so callers receive the minimum before the
            // maximum.
            if (minAmplitudeY > maxAmplitudeY)
            {
                double tempminAmplitudeY;
                tempminAmplitudeY = minAmplitudeY;
                minAmplitudeY = maxAmplitudeY;
                maxAmplitudeY = tempminAmplitudeY;
            }
        }
    }
}
