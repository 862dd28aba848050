/*
 * Fills a chart's five value series, Series1 to Series5, with per-well event counts and returns
 * the axis ranges through out parameters. The counts are index-0 positives and negatives (titled
 * Ch1), index-1 positives and negatives (titled Ch2), and accepted events. Wells come from the
 * analyze table: merged wells from its merged selection, and single wells from its selected
 * plate-well list, chosen by the table display mode. Each well's X is either a text category built
 * from well and sample names, or a number read from the sample name when the owning control's
 * value checkbox is on. The shared chartEventMode field picks which counts set the Y range, and
 * the events chart's title receives the summed counts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Printing;
using ZedGraph;
using System.Security.Principal;
using System.Linq;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// On return, the four amplitude outputs bound the X and Y values that were plotted,
        /// rounded outward to whole numbers, and j holds how many wells were appended to each value
        /// series. MaxSampleNameLength is the longest name-based X label; well-only and numeric
        /// labels do not count toward it. UseNonValueLabels comes back false only when the chart's
        /// value checkbox put numbers on the X axis. When UseNonColumnLabels is true, the chart
        /// must also have Series1_Label to Series5_Label, because they are styled, cleared and
        /// filled below.
        /// </summary>
        public void MakeCustomData(QSChart chart, out double minAmplitudeX, out double maxAmplitudeX, out double minAmplitudeY, out double maxAmplitudeY, out int j, bool showLabel, out bool UseNonValueLabels, out int MaxSampleNameLength, bool ShowFAM, bool ShowVIC,  bool ShowPos, bool ShowNeg, bool ShowAccepted, bool UseNonColumnLabels = false)
        {
            // When true, the current well is placed at a numeric X parsed from its sample name
            // instead of at a text category. It is set inside a well loop only when the chart's
            // value checkbox applies. That condition depends only on the chart and its checkbox,
            // so it holds for every well in the loop or for none. The second loop resets it before
            // it starts.
            bool HideNegativeEvents = false;

            // Both branches assign the same type, so all five value series end up as column charts
            // whether or not the Y axis is logarithmic.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
            {
                chart.Series["Series1"].ChartType = SeriesChartType.Column;
                chart.Series["Series2"].ChartType = SeriesChartType.Column;
                chart.Series["Series3"].ChartType = SeriesChartType.Column;
                chart.Series["Series4"].ChartType = SeriesChartType.Column;
                chart.Series["Series5"].ChartType = SeriesChartType.Column;
            }
            else
            {
                chart.Series["Series1"].ChartType = SeriesChartType.Column;
                chart.Series["Series2"].ChartType = SeriesChartType.Column;
                chart.Series["Series3"].ChartType = SeriesChartType.Column;
                chart.Series["Series4"].ChartType = SeriesChartType.Column;
                chart.Series["Series5"].ChartType = SeriesChartType.Column;
            }

            // Each value series gets a new bold 9.75-point font multiplied by the form's vertical
            // scale ratio. For example, a ratio of 1.25 gives 12.1875 points, so value labels grow
            // with the display scaling.
            chart.Series["Series1"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["Series2"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["Series3"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["Series4"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["Series5"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

            // val holds the current well's numeric X once its label parses and SetEventValue has
            // replaced it. offset receives the X position that CalculateXAxisOffset computes for
            // one label slot.
            double val = 0;
            double offset = 0.0d;
            // label_count is the number of label slots that will receive a point for each well,
            // counted in the same order as slots 1 to 5 used below. For example, with ShowFAM and
            // ShowVIC on, the positive and negative boxes checked and the total box clear, the
            // count is 4. The count is passed to every CalculateXAxisOffset call so that the slots
            // can be spread around the well's X.
            int label_count = 0;
            if(ShowFAM && qsEventsChartCtrl1.checkBoxEventsPos.Checked)
            {
                label_count = label_count + 1;
            }
            if (ShowVIC && qsEventsChartCtrl1.checkBoxEventsPos.Checked)
            {
                label_count = label_count + 1;
            }
            if (ShowFAM && qsEventsChartCtrl1.checkBoxEventsNeg.Checked)
            {
                label_count = label_count + 1;
            }
            if (ShowVIC && qsEventsChartCtrl1.checkBoxEventsNeg.Checked)
            {
                label_count = label_count + 1;
            }
            if (qsEventsChartCtrl1.checkBoxEventsTotal.Checked)
            {
                label_count = label_count + 1;
            }



            // All out parameters are assigned before any path can reach the early returns on
            // ChartEventMode.NONE, as C# requires. Because both range ends start at 0, every range
            // reported later includes 0 unless the final swap reorders it.
            MaxSampleNameLength = 0;
            minAmplitudeX = 0;
            maxAmplitudeX = 0;
            minAmplitudeY = 0;
            maxAmplitudeY = 0;
            j = 0;

            // label carries the current well's X text or number string from the labelling branches
            // to the AddXY calls. It is not cleared between wells.
            string label = "";
            // Smart labels keep value labels from overlapping. The callout line is made
            // transparent, zero width and style None, so a moved label is drawn without a
            // connector. Only the series that will show labels are set up: the columns themselves,
            // or the separate label series when UseNonColumnLabels is set.
            if (!UseNonColumnLabels)
            {
                chart.Series["Series1"].SmartLabelStyle.Enabled = true;
                chart.Series["Series1"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series1"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series1"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series2"].SmartLabelStyle.Enabled = true;
                chart.Series["Series2"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series2"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series2"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series3"].SmartLabelStyle.Enabled = true;
                chart.Series["Series3"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series3"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series3"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series4"].SmartLabelStyle.Enabled = true;
                chart.Series["Series4"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series4"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series4"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series5"].SmartLabelStyle.Enabled = true;
                chart.Series["Series5"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series5"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series5"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;
            }
            else
            {
                chart.Series["Series1_Label"].SmartLabelStyle.Enabled = true;
                chart.Series["Series1_Label"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series1_Label"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series1_Label"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series2_Label"].SmartLabelStyle.Enabled = true;
                chart.Series["Series2_Label"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series2_Label"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series2_Label"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series3_Label"].SmartLabelStyle.Enabled = true;
                chart.Series["Series3_Label"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series3_Label"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series3_Label"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series4_Label"].SmartLabelStyle.Enabled = true;
                chart.Series["Series4_Label"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series4_Label"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series4_Label"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

                chart.Series["Series5_Label"].SmartLabelStyle.Enabled = true;
                chart.Series["Series5_Label"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
                chart.Series["Series5_Label"].SmartLabelStyle.CalloutLineWidth = 0;
                chart.Series["Series5_Label"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;
            }

            // Points[j] later addresses the point just appended for the current well. That holds
            // only while each value series has exactly j points before the well is added, which is
            // why every series this method fills is emptied here first.
            ClearPointsQuick(chart.Series["Series"].Points);
            ClearPointsQuick(chart.Series["SeriesMax"].Points);
            ClearPointsQuick(chart.Series["SeriesMin"].Points);
            ClearPointsQuick(chart.Series["ErrorBar"].Points);
            ClearPointsQuick(chart.Series["RWErrorBar"].Points);
            ClearPointsQuick(chart.Series["Series1"].Points);
            ClearPointsQuick(chart.Series["Series2"].Points);
            ClearPointsQuick(chart.Series["Series3"].Points);
            ClearPointsQuick(chart.Series["Series4"].Points);
            ClearPointsQuick(chart.Series["Series5"].Points);
            ClearPointsQuick(chart.Series["ErrorBar"].Points);
            // The label series are emptied only when they will be filled in this call, so a caller
            // that does not use them never needs them on the chart for this step.
            if (UseNonColumnLabels)
            {
                ClearPointsQuick(chart.Series["Series1_Label"].Points);
                ClearPointsQuick(chart.Series["Series2_Label"].Points);
                ClearPointsQuick(chart.Series["Series3_Label"].Points);
                ClearPointsQuick(chart.Series["Series4_Label"].Points);
                ClearPointsQuick(chart.Series["Series5_Label"].Points);
            }
            // The error-bar series is switched off, so it draws nothing on the event-count chart.
            chart.Series["ErrorBar"].Enabled = false;

            // These hold one well's counts after they are truncated and clamped. They are doubles
            // so they mix with the double ranges in Math.Min and Math.Max, and so they format with
            // "g7" in the tooltips.
            double Vic_pos = 0, Vic_neg = 0, Fam_pos = 0, Fam_neg = 0, event_total = 0;
            

            // UseNonValueLabels stays true unless has_decimal turns it false below. The per-chart
            // checks "checkBoxValue.Checked && !UseNonValueLabels" therefore pass exactly when the
            // owning control's value box is checked.
            UseNonValueLabels = true;
            string SampleName;

            int positionNumber = 0;

            bool has_decimal = false;

            // has_decimal takes the value checkbox of whichever of the five chart controls owns
            // the chart passed in. If the chart belongs to none of them, has_decimal stays false
            // and none of the labelling branches below runs, so label keeps its previous text.
            if (chart == qsCNVChartCtrl1.chart)
            {
                has_decimal = qsCNVChartCtrl1.checkBoxValue.Checked;
            }
            else if (chart == qsConcentrationChartCtrl1.chart)
            {
                has_decimal = qsConcentrationChartCtrl1.checkBoxValue.Checked;
            }
            else if (chart == qsRatioChartCtrl1.chart)
            {
                has_decimal = qsRatioChartCtrl1.checkBoxValue.Checked;
            }
            else if (chart == qsRatio2ChartCtrl1.chart)
            {
                has_decimal = qsRatio2ChartCtrl1.checkBoxValue.Checked;
            }
            else if (chart == qsEventsChartCtrl1.chart)
            {
                has_decimal = qsEventsChartCtrl1.checkBoxValue.Checked;
            }

            // These are running totals over every well plotted in this call, across both loops,
            // and they feed only the events chart's title. They add the raw well counts, before
            // the truncation and clamping applied to the plotted values.
            int fam_positives = 0;
            int fam_negatives = 0;
            int vic_postives = 0;
            int vic_negatives = 0;
            int accepted_events = 0;

            // The merged loop runs for any display mode except SINGLE, provided the merged list
            // has entries, and it plots one point per merged selection. The single-well loop at
            // the end runs whenever the mode is not MERGED or the merged list is empty. A mode
            // other than SINGLE and MERGED with merged entries therefore runs both loops, and j
            // carries on from the merged points into the single-well points.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                if (has_decimal)
                {
                    // Clearing UseNonValueLabels here is what lets the value-label branches below
                    // pick a numeric X for each merged well. It also tells the caller that the X
                    // axis is numeric.
                    UseNonValueLabels = false;
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        label = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if (label == "")
                        {
                            positionNumber = 0;
                            label = positionNumber.ToString();
                        }
                    }
                }
                QSMiniWellInfoCtrl miCtrl = null;

                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                {
                    // Each merged entry adds its raw counts to the title totals. Its plotted
                    // values are taken separately, so the clamping below affects the bars but not
                    // the sums.
                    miCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];
                    accepted_events = accepted_events + miCtrl.w.AcceptedEvents;
                    fam_positives = fam_positives + miCtrl.w.Positives[0];
                    fam_negatives = fam_negatives + miCtrl.w.Negatives[0];
                    vic_postives = vic_postives + miCtrl.w.Positives[1];
                    vic_negatives = vic_negatives + miCtrl.w.Negatives[1];
                    Fam_pos = miCtrl.w.Positives[0];
                    Fam_neg = miCtrl.w.Negatives[0];
                    Vic_pos = miCtrl.w.Positives[1];
                    Vic_neg = miCtrl.w.Negatives[1];
                    event_total = miCtrl.w.AcceptedEvents;

                    // The casts truncate any fractional part toward zero, so every plotted count
                    // is a whole number. For example, -3.7 becomes -3 and 12.9 becomes 12.
                    Fam_pos = (int)Fam_pos;
                    Fam_neg = (int)Fam_neg;
                    Vic_pos = (int)Vic_pos;
                    Vic_neg = (int)Vic_neg;
                    event_total = (int)event_total;

                    // Negative counts are clamped to 0 so that no bar goes below the axis. For
                    // example, -3 becomes 0.
                    Fam_pos = Math.Max(0, Fam_pos);
                    Fam_neg = Math.Max(0, Fam_neg);
                    Vic_pos = Math.Max(0, Vic_pos);
                    Vic_neg = Math.Max(0, Vic_neg);
                    event_total = Math.Max(0, event_total);

                        // The Y range grows only by the counts that the current event mode plots,
                        // and it always keeps 0 inside it. For example, in
                        // FAM_POSITIVES_AND_NEGATIVES, wells with (positives 120, negatives 15000)
                        // and (300, 9000) give a minimum of 0 and a maximum of 15000. A mode with
                        // no case here leaves the range unchanged.
                        switch (chartEventMode)
                        {
                            case ChartEventMode.FAM_POSITIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                                break;
                            case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                                break;
                            case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            // Every mode that includes totals sizes the Y axis from the
                            // accepted-event count alone, whatever other counts it shows.
                            case ChartEventMode.FAM_POSITIVES_AND_TOTAL:
                            case ChartEventMode.FAM_NEGATIVES_AND_TOTAL:
                            case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            case ChartEventMode.VIC_POSITIVES_AND_TOTAL:
                            case ChartEventMode.VIC_NEGATIVES_AND_TOTAL:
                            case ChartEventMode.FAM_VIC_POSITIVES_AND_TOTAL:
                            case ChartEventMode.FAM_VIC_NEGATIVES_AND_TOTAL:
                            case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            case ChartEventMode.TOTALS:
                                minAmplitudeY = Math.Min(minAmplitudeY, event_total);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, event_total);
                                break;
                            case ChartEventMode.FAM_NEGATIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                                break;
                            case ChartEventMode.VIC_POSITIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                                break;
                            case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                                break;
                            case ChartEventMode.VIC_NEGATIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                                break;
                            case ChartEventMode.FAM_VIC_POSITIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                                break;
                            case ChartEventMode.FAM_VIC_NEGATIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                                break;
                            case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES:
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                                minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                                minAmplitudeY = Math.Min(minAmplitudeY, 0);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                                break;
                        }


                        // ChartEventMode.NONE has no case above. The method returns on the first
                        // well, before that well is added, so the series keep only the points
                        // appended so far. The title is not rebuilt, and the Y outputs are
                        // returned as they stood, without the later normalization.
                        if (chartEventMode == ChartEventMode.NONE)
                        {
                            return;
                        }
                        else
                        {
                            // Flooring the minimum and ceiling the maximum keeps the Y bounds
                            // whole numbers. With the integer counts above they are already whole,
                            // so this matters only if a range value has a fraction.
                            minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                            maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);
                        }

                    // For each chart control the rules are the same. If the value box is on, the X
                    // is a number taken from the sample name. Otherwise the name box and the well
                    // box choose the sample name plus the well label, the sample name only, or the
                    // well label only. If none of the boxes applies, label keeps its previous
                    // value.
                    if (chart == qsCNVChartCtrl1.chart)
                    {
                        if (qsCNVChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            // If ExtractDecimalNumbers finds nothing in the sample name, it
                            // returns an empty string and the label becomes "0". positionNumber is
                            // always 0 at this point, so such a well later falls back to category
                            // "0" or parses as 0.
                            label = ExtractDecimalNumbers(miCtrl.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                      }
                        else
                        {
                            if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked && qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                // A well with no sample name is labelled by its fixed well label
                                // alone, and that label does not count toward MaxSampleNameLength.
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    // The label is the result of CheckSampleName on the sample
                                    // name and the well label, followed by the well label. It is
                                    // then passed through adjustSampleNameForDisplay together with
                                    // the well editor's sample-name label and IncrementMode.WELL,
                                    // and the adjusted text is what gets plotted.
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel) + miCtrl.w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.WELL);

                                    // Only the adjusted name-based labels are measured. The caller
                                    // receives the longest of them through MaxSampleNameLength.
                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = miCtrl.w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsRatioChartCtrl1.chart)
                    {
                        if (qsRatioChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(miCtrl.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked && qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel) + miCtrl.w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = miCtrl.w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsRatio2ChartCtrl1.chart)
                    {
                        if (qsRatio2ChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(miCtrl.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked && qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel) + miCtrl.w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = miCtrl.w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsEventsChartCtrl1.chart)
                    {
                        if (qsEventsChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(miCtrl.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsEventsChartCtrl1.checkBoxNameXLabel.Checked && qsEventsChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel) + miCtrl.w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsEventsChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsEventsChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = miCtrl.w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsConcentrationChartCtrl1.chart)
                    {
                        if (qsConcentrationChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(miCtrl.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked && qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel) + miCtrl.w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (miCtrl.SampleName == "")
                                {
                                    label = miCtrl.w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(miCtrl.SampleName, miCtrl.w.FixedLabel);


                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, miCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = miCtrl.w.FixedLabel;
                            }
                        }
                    }

                    // A null from the helpers, or an empty string left by the first well when no
                    // labelling branch ran, is replaced by a single space. Every point therefore
                    // gets a non-empty X label.
                    if (label == null)
                    {
                        label = " ";
                    }

                    if(label == "")
                    {
                        label = " ";
                    }


                    // GetWellStringForMergedWell is given the merged-selection index i and returns
                    // the text that identifies that merged entry in the tooltip.
                    string wellStr;
                    GetWellStringForMergedWell(i, out wellStr);

                    // The tooltip starts with the well label and the merged-entry text, then the
                    // sample name on its own line when there is one, and it always ends with a
                    // newline. The counts are appended after that.
                    if (miCtrl.SampleName == "")
                    {
                        SampleName = miCtrl.w.FixedLabel + " " + wellStr + " " + "\n";
                    }
                    else
                    {
                        SampleName = miCtrl.w.FixedLabel + " " + wellStr + "\n" + miCtrl.w.SampleName + "\n";
                    }

                    // The numeric-X path. The label is parsed, SetEventValue turns the parsed
                    // number into the value actually plotted, and the range and tooltips then use
                    // that value.
                    if (HideNegativeEvents)
                    {
                        // double.TryParse reads the label with the current culture's number
                        // format. A label that does not parse drops to the category fallback
                        // below.
                        if (double.TryParse(label, out val))
                        {
                            // SetEventValue receives the merged entry and the parsed number and
                            // writes back into val. From here on, val is the well's plotted X, not
                            // the raw parsed number.
                            SetEventValue(miCtrl, val, out val);

                            // A logarithmic axis cannot place X values of zero or below, so those
                            // wells are drawn at a tiny positive X instead. All five series use
                            // that same X so the well's bars stay together.
                            if (val <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                            {
                                 chart.Series["Series1"].Points.AddXY(0.0000000001, Fam_pos);
                                 chart.Series["Series2"].Points.AddXY(0.0000000001, Fam_neg);
                                 chart.Series["Series3"].Points.AddXY(0.0000000001, Vic_pos);
                                 chart.Series["Series4"].Points.AddXY(0.0000000001, Vic_neg);
                                 chart.Series["Series5"].Points.AddXY(0.0000000001, event_total);
                            }
                            else if (val == 0)
                            {
                                 chart.Series["Series1"].Points.AddXY(0.0000000001, Fam_pos);
                                 chart.Series["Series2"].Points.AddXY(0.0000000001, Fam_neg);
                                 chart.Series["Series3"].Points.AddXY(0.0000000001, Vic_pos);
                                 chart.Series["Series4"].Points.AddXY(0.0000000001, Vic_neg);
                                 chart.Series["Series5"].Points.AddXY(0.0000000001, event_total);
                            }
                            else
                            {
                                 chart.Series["Series1"].Points.AddXY(val, Fam_pos);
                                 chart.Series["Series2"].Points.AddXY(val, Fam_neg);
                                 chart.Series["Series3"].Points.AddXY(val, Vic_pos);
                                 chart.Series["Series4"].Points.AddXY(val, Vic_neg);
                                 chart.Series["Series5"].Points.AddXY(val, event_total);
                            }

                            // The X range grows by val even when the point was drawn at the tiny
                            // substitute, so a value of 0 or less still pulls the minimum down.
                            // For example, values -1.3 and 2.6 give bounds of -2 and 3 after
                            // rounding outward.
                            minAmplitudeX = Math.Min(val, minAmplitudeX);
                            maxAmplitudeX = Math.Max(val, maxAmplitudeX);

                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                            // Numeric-X tooltips end with "count,value" in "g7" format, which
                            // keeps up to seven significant digits. For example, a count of 1234
                            // at X 0.5 gives "…\n1234,0.5", and 1234567.8 would show as 1234568.
                            chart.Series["Series1"].Points[j].ToolTip = SampleName + Fam_pos.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series2"].Points[j].ToolTip = SampleName + Fam_neg.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series3"].Points[j].ToolTip = SampleName + Vic_pos.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series4"].Points[j].ToolTip = SampleName + Vic_neg.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series5"].Points[j].ToolTip = SampleName + event_total.ToString("g7") + "," + val.ToString("g7");
                        }
                        else
                        {
                             chart.Series["Series1"].Points.AddXY(positionNumber.ToString(), Fam_pos);
                             chart.Series["Series2"].Points.AddXY(positionNumber.ToString(), Fam_neg);
                             chart.Series["Series3"].Points.AddXY(positionNumber.ToString(), Vic_pos);
                             chart.Series["Series4"].Points.AddXY(positionNumber.ToString(), Vic_neg);
                             chart.Series["Series5"].Points.AddXY(positionNumber.ToString(), event_total);

                            // For category points the X range is measured in well positions. The
                            // minimum is pinned to 0 and the maximum tracks the highest merged
                            // index i, so five merged entries give 0 to 4.
                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                           minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                            chart.Series["Series1"].Points[j].ToolTip = SampleName + Fam_pos.ToString("g7");
                            chart.Series["Series2"].Points[j].ToolTip = SampleName + Fam_neg.ToString("g7");
                            chart.Series["Series3"].Points[j].ToolTip = SampleName + Vic_pos.ToString("g7");
                            chart.Series["Series4"].Points[j].ToolTip = SampleName + Vic_neg.ToString("g7");
                            chart.Series["Series5"].Points[j].ToolTip = SampleName + event_total.ToString("g7");
                        }
                    }
                    else
                    {
                         chart.Series["Series1"].Points.AddXY(label, Fam_pos);
                         chart.Series["Series2"].Points.AddXY(label, Fam_neg);
                         chart.Series["Series3"].Points.AddXY(label, Vic_pos);
                         chart.Series["Series4"].Points.AddXY(label, Vic_neg);
                         chart.Series["Series5"].Points.AddXY(label, event_total);

                        // As in the fallback above, the X range is counted in positions from 0 up
                        // to the last merged index, not in label values.
                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                        minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                       minAmplitudeX = 0;
                        maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                        chart.Series["Series1"].Points[j].ToolTip = SampleName + Fam_pos.ToString("g7");
                        chart.Series["Series2"].Points[j].ToolTip = SampleName + Fam_neg.ToString("g7");
                        chart.Series["Series3"].Points[j].ToolTip = SampleName + Vic_pos.ToString("g7");
                        chart.Series["Series4"].Points[j].ToolTip = SampleName + Vic_neg.ToString("g7");
                        chart.Series["Series5"].Points[j].ToolTip = SampleName + event_total.ToString("g7");
                    }

                    // With labels off, each point for this well is given empty text, transparent
                    // colours and no value label, so nothing is drawn above its bars.
                    if (showLabel == false)
                    {
                        chart.Series["Series1"].Points[j].Label = "";
                        chart.Series["Series1"].Points[j].LabelForeColor = Color.Transparent;
                        chart.Series["Series1"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series1"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series2"].Points[j].Label = "";
                        chart.Series["Series2"].Points[j].LabelForeColor = Color.Transparent;
                        chart.Series["Series2"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series2"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series3"].Points[j].Label = "";
                        chart.Series["Series3"].Points[j].LabelForeColor = Color.Transparent;
                        chart.Series["Series3"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series3"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series4"].Points[j].Label = "";
                        chart.Series["Series4"].Points[j].LabelForeColor = Color.Transparent;
                        chart.Series["Series4"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series4"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series5"].Points[j].Label = "";
                        chart.Series["Series5"].Points[j].LabelForeColor = Color.Transparent;
                        chart.Series["Series5"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series5"].Points[j].IsValueShownAsLabel = showLabel;
                    }
                    else
                    {
                        chart.Series["Series1"].Points[j].Label = "";
                        chart.Series["Series1"].Points[j].LabelForeColor = Color.Black;
                        chart.Series["Series1"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series1"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series2"].Points[j].Label = "";
                        chart.Series["Series2"].Points[j].LabelForeColor = Color.Black;
                        chart.Series["Series2"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series2"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series3"].Points[j].Label = "";
                        chart.Series["Series3"].Points[j].LabelForeColor = Color.Black;
                        chart.Series["Series3"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series3"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series4"].Points[j].Label = "";
                        chart.Series["Series4"].Points[j].LabelForeColor = Color.Black;
                        chart.Series["Series4"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series4"].Points[j].IsValueShownAsLabel = showLabel;

                        chart.Series["Series5"].Points[j].Label = "";
                        chart.Series["Series5"].Points[j].LabelForeColor = Color.Black;
                        chart.Series["Series5"].Points[j].LabelBackColor = Color.Transparent;
                        chart.Series["Series5"].Points[j].IsValueShownAsLabel = showLabel;
                    }

                    // j advances only after the well's points are styled. This keeps Points[j]
                    // pointed at the next well's points and leaves j equal to the number of merged
                    // wells plotted.
                    j++;
                }
            
            }

            // The single-well loop, which plots one point per selected plate well. In a mode that
            // also ran the merged loop, these points follow the merged ones, because j is reset
            // only in SINGLE mode.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                List<QSMiniWellInfoCtrl> RWWellInfoList;

                RWWellInfoList = new List<QSMiniWellInfoCtrl>();

                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                {
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; i++)
                    {
                        for (int j_col = 0; j_col < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i].Count; j_col++)
                        {
                            RWWellInfoList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[i][j_col]);
                        }
                    }
                }

                // This repeats the value-mode switch for calls in which the merged loop did not
                // run. Clearing UseNonValueLabels here is what lets the per-chart checks below
                // choose a numeric X.
                if (has_decimal)
                {
                    UseNonValueLabels = false;
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        label = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if (label == "")
                        {
                            positionNumber = 0;
                            label = positionNumber.ToString();
                        }
                    }
                }

                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode == MainForm.TableDisplayMode.SINGLE)
                {
                    j = 0;
                }


                // The merged loop may have left this set. It is cleared so that each single well
                // decides it afresh from the chart's value checkbox.
                HideNegativeEvents = false;

                for (int r = 0; r < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; r++)
                {
                    // The raw counts of each selected well are added to the same title totals that
                    // the merged loop used, so the title sums both loops.
                    accepted_events = accepted_events + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.AcceptedEvents;
                    fam_positives = fam_positives + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Positives[0];
                    fam_negatives = fam_negatives + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Negatives[0];
                    vic_postives = vic_postives + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Positives[1];
                    vic_negatives = vic_negatives + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Negatives[1];
                    
                    Fam_pos = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Positives[0];
                    Fam_neg = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Negatives[0];
                    Vic_pos = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Positives[1];
                    Vic_neg = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.Negatives[1];
                    event_total = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.AcceptedEvents;

                    // As in the merged loop, the plotted counts are truncated toward zero and then
                    // clamped to 0 or above before they size the axis or become bars.
                    Fam_pos = (int)Fam_pos;
                    Fam_neg = (int)Fam_neg;
                    Vic_pos = (int)Vic_pos;
                    Vic_neg = (int)Vic_neg;
                    event_total = (int)event_total;

                    Fam_pos = Math.Max(0, Fam_pos);
                    Fam_neg = Math.Max(0, Fam_neg);
                    Vic_pos = Math.Max(0, Vic_pos);
                    Vic_neg = Math.Max(0, Vic_neg);
                    event_total = Math.Max(0, event_total);

                    // Same mode-driven Y-range rules as the merged loop, applied to each single
                    // well. The range keeps growing from whatever the merged loop left.
                    switch (chartEventMode)
                    {
                        case ChartEventMode.FAM_POSITIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                        case ChartEventMode.FAM_POSITIVES_AND_TOTAL:
                        case ChartEventMode.FAM_NEGATIVES_AND_TOTAL:
                        case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                        case ChartEventMode.VIC_POSITIVES_AND_TOTAL:
                        case ChartEventMode.VIC_NEGATIVES_AND_TOTAL:
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_TOTAL:
                        case ChartEventMode.FAM_VIC_NEGATIVES_AND_TOTAL:
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                        case ChartEventMode.TOTALS:
                            minAmplitudeY = Math.Min(minAmplitudeY, event_total);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, event_total);
                            break;
                        case ChartEventMode.FAM_NEGATIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                            break;
                        case ChartEventMode.VIC_POSITIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                            break;
                        case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                            break;
                        case ChartEventMode.VIC_NEGATIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                            break;
                        case ChartEventMode.FAM_VIC_NEGATIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES:
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, Fam_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_pos);
                            minAmplitudeY = Math.Min(minAmplitudeY, Vic_neg);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_pos);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Fam_neg);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_pos);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, Vic_neg);
                            break;
                    }




                    // NONE returns on the first single well as well. Any merged points already
                    // added stay, and the title and the range normalization below are skipped.
                    if (chartEventMode == ChartEventMode.NONE)
                    {
                        return;
                    }
                    else
                    {
                        minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                        maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);
                    }

                 


                    // The labelling rules are those of the merged loop, but here they read the
                    // plate well's own w.SampleName and w.FixedLabel directly instead of going
                    // through a merged entry.
                    if (chart == qsCNVChartCtrl1.chart)
                    {
                        if (qsCNVChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked && qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, 
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel) +
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label,
                                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsRatioChartCtrl1.chart)
                    {
                        if (qsRatioChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked && qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel)
                                        + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatioChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsRatio2ChartCtrl1.chart)
                    {
                        if (qsRatio2ChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked && qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel)
                                        + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel);
                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsEventsChartCtrl1.chart)
                    {
                        if (qsEventsChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsEventsChartCtrl1.checkBoxNameXLabel.Checked && qsEventsChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel)
                                        + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsEventsChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsEventsChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                            }
                        }
                    }
                    else if (chart == qsConcentrationChartCtrl1.chart)
                    {
                        if (qsConcentrationChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels)
                        {
                            HideNegativeEvents = true;
                            label = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName);
                            if (label == "")
                            {
                                positionNumber = 0;
                                label = positionNumber.ToString();
                            }
                        }
                        else
                        {
                            if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked && qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel)
                                        + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.WELL);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                                }
                                else
                                {
                                    label = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel);

                                    label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel, MainForm.IncrementMode.NONE);

                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, label.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel;
                            }
                        }
                    }

                    // Null or empty labels become a single space, as in the merged loop, so no
                    // point is added with an empty X label.
                    if (label == null)
                    {
                        label = " ";
                    }

                    if (label == "")
                    {
                        label = " ";
                    }

                    // Single-well tooltips start with the fixed well label, then the sample name
                    // when there is one, each on its own line. There is no merged-entry text.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName == "")
                    {
                        SampleName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel + "\n";
                    }
                    else
                    {
                        SampleName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.FixedLabel + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r].w.SampleName + "\n";
                    }

                    if (HideNegativeEvents)
                    {
                        // On a parse failure the well falls back to category "0" below. On
                        // success, SetEventValue replaces val with the value to plot, as in the
                        // merged loop.
                        if (double.TryParse(label, out val))
                        {
                            SetEventValue(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[r], val, out val);

                            // Each enabled slot gets its own point in its label series, placed at
                            // an X that CalculateXAxisOffset derives from the well's X, the slot
                            // number and label_count. Slots 1 to 5 follow the order in which
                            // label_count was counted: channel-1 positives, channel-2 positives,
                            // channel-1 negatives, channel-2 negatives, then totals.
                            if (UseNonColumnLabels)
                            {
                                if (ShowFAM && qsEventsChartCtrl1.checkBoxEventsPos.Checked)
                                {
                                    CalculateXAxisOffset(val, 1, label_count, out offset);
                                    chart.Series["Series1_Label"].Points.AddXY(offset, Fam_pos);
                                }
                                if(ShowVIC && qsEventsChartCtrl1.checkBoxEventsPos.Checked)
                                {
                                    CalculateXAxisOffset(val, 2, label_count, out offset);
                                    chart.Series["Series2_Label"].Points.AddXY(offset, Vic_pos);
                                }
                                if (ShowFAM && qsEventsChartCtrl1.checkBoxEventsNeg.Checked)
                                {
                                    CalculateXAxisOffset(val, 3, label_count, out offset);
                                    chart.Series["Series3_Label"].Points.AddXY(offset, Fam_neg);
                                }
                                if (ShowVIC && qsEventsChartCtrl1.checkBoxEventsNeg.Checked)
                                {
                                    CalculateXAxisOffset(val, 4, label_count, out offset);
                                    chart.Series["Series4_Label"].Points.AddXY(offset, Vic_neg);
                                }
                                if (qsEventsChartCtrl1.checkBoxEventsTotal.Checked)
                                {
                                    CalculateXAxisOffset(val, 5, label_count, out offset);
                                    chart.Series["Series5_Label"].Points.AddXY(offset, event_total);
                                }
                            }

                            // In both branches the well's five bars are placed at its numeric X,
                            // and the X range is widened by that value and rounded outward. Unlike
                            // the merged loop, zero and negative values are not moved here.
                            if(chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                chart.Series["Series1"].Points.AddXY(val, Fam_pos);
                                chart.Series["Series2"].Points.AddXY(val, Fam_neg);
                                chart.Series["Series3"].Points.AddXY(val, Vic_pos);
                                chart.Series["Series4"].Points.AddXY(val, Vic_neg);
                                chart.Series["Series5"].Points.AddXY(val, event_total);
                                
                                
                                minAmplitudeX = Math.Min(val, minAmplitudeX);
                                maxAmplitudeX = Math.Max(val, maxAmplitudeX);

                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            }
                            else
                            {
                                chart.Series["Series1"].Points.AddXY(val, Fam_pos);
                                chart.Series["Series2"].Points.AddXY(val, Fam_neg);
                                chart.Series["Series3"].Points.AddXY(val, Vic_pos);
                                chart.Series["Series4"].Points.AddXY(val, Vic_neg);
                                chart.Series["Series5"].Points.AddXY(val, event_total);


                                minAmplitudeX = Math.Min(val, minAmplitudeX);
                                maxAmplitudeX = Math.Max(val, maxAmplitudeX);

                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            }

                            // The tooltip ends with "count,value" in "g7" format, matching the
                            // merged loop's numeric tooltips.
                            chart.Series["Series1"].Points[j].ToolTip = SampleName + Fam_pos.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series2"].Points[j].ToolTip = SampleName + Fam_neg.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series3"].Points[j].ToolTip = SampleName + Vic_pos.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series4"].Points[j].ToolTip = SampleName + Vic_neg.ToString("g7") + "," + val.ToString("g7");
                            chart.Series["Series5"].Points[j].ToolTip = SampleName + event_total.ToString("g7") + "," + val.ToString("g7");
                        }
                        else
                        {
                            // A sample name with no parseable number puts the well at category "0"
                            // on every label series as well as on every value series, whichever
                            // slots are enabled.
                            chart.Series["Series1_Label"].Points.AddXY(positionNumber.ToString(), Fam_pos);
                            chart.Series["Series2_Label"].Points.AddXY(positionNumber.ToString(), Fam_neg);
                            chart.Series["Series3_Label"].Points.AddXY(positionNumber.ToString(), Vic_pos);
                            chart.Series["Series4_Label"].Points.AddXY(positionNumber.ToString(), Vic_neg);
                            chart.Series["Series5_Label"].Points.AddXY(positionNumber.ToString(), event_total);


                            // On either axis scale, the fallback X range counts well positions:
                            // the minimum is pinned to 0 and the maximum follows the highest index
                            // r.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                chart.Series["Series1"].Points.AddXY(positionNumber.ToString(), Fam_pos);
                                chart.Series["Series2"].Points.AddXY(positionNumber.ToString(), Fam_neg);
                                chart.Series["Series3"].Points.AddXY(positionNumber.ToString(), Vic_pos);
                                chart.Series["Series4"].Points.AddXY(positionNumber.ToString(), Vic_neg);
                                chart.Series["Series5"].Points.AddXY(positionNumber.ToString(), event_total);

                                minAmplitudeX = Math.Min(r, minAmplitudeX);
                                maxAmplitudeX = Math.Max(r, maxAmplitudeX);

                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                minAmplitudeX = 0;
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);

                                minAmplitudeX = Math.Min(r, minAmplitudeX);
                                maxAmplitudeX = Math.Max(r, maxAmplitudeX);

                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                minAmplitudeX = 0;
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            }
                            else
                            {
                                chart.Series["Series1"].Points.AddXY(positionNumber.ToString(), Fam_pos);
                                chart.Series["Series2"].Points.AddXY(positionNumber.ToString(), Fam_neg);
                                chart.Series["Series3"].Points.AddXY(positionNumber.ToString(), Vic_pos);
                                chart.Series["Series4"].Points.AddXY(positionNumber.ToString(), Vic_neg);
                                chart.Series["Series5"].Points.AddXY(positionNumber.ToString(), event_total);

                                minAmplitudeX = Math.Min(r, minAmplitudeX);
                                maxAmplitudeX = Math.Max(r, maxAmplitudeX);

                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                minAmplitudeX = 0;
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            }

                            // Fallback tooltips carry only the count, because there is no X value
                            // to show.
                            chart.Series["Series1"].Points[j].ToolTip = SampleName + Fam_pos.ToString("g7");
                            chart.Series["Series2"].Points[j].ToolTip = SampleName + Fam_neg.ToString("g7");
                            chart.Series["Series3"].Points[j].ToolTip = SampleName + Vic_pos.ToString("g7");
                            chart.Series["Series4"].Points[j].ToolTip = SampleName + Vic_neg.ToString("g7");
                            chart.Series["Series5"].Points[j].ToolTip = SampleName + event_total.ToString("g7");
                        }
                    }
                    else
                    {
                        // The points below are categories, and a category sits at its 1-based
                        // position on the axis, so the per-series labels are placed from there.
                        val = j + 1;
                        // The label-series points are spread around the category's 1-based
                        // position. For example, the third well (j = 2) gives a base of 3, and
                        // each enabled slot gets its own offset from 3, computed with label_count.
                        if (UseNonColumnLabels)
                        {
                            if (ShowFAM && qsEventsChartCtrl1.checkBoxEventsPos.Checked)
                            {
                                CalculateXAxisOffset(val, 1, label_count, out offset);
                                chart.Series["Series1_Label"].Points.AddXY(offset, Fam_pos);
                            }
                            if (ShowVIC && qsEventsChartCtrl1.checkBoxEventsPos.Checked)
                            {
                                CalculateXAxisOffset(val, 2, label_count, out offset);
                                chart.Series["Series2_Label"].Points.AddXY(offset, Vic_pos);
                            }
                            if (ShowFAM && qsEventsChartCtrl1.checkBoxEventsNeg.Checked)
                            {
                                CalculateXAxisOffset(val, 3, label_count, out offset);
                                chart.Series["Series3_Label"].Points.AddXY(offset, Fam_neg);
                            }
                            if (ShowVIC && qsEventsChartCtrl1.checkBoxEventsNeg.Checked)
                            {
                                CalculateXAxisOffset(val, 4, label_count, out offset);
                                chart.Series["Series4_Label"].Points.AddXY(offset, Vic_neg);
                            }
                            if (qsEventsChartCtrl1.checkBoxEventsTotal.Checked)
                            {
                                CalculateXAxisOffset(val, 5, label_count, out offset);
                                chart.Series["Series5_Label"].Points.AddXY(offset, event_total);
                            }
                        }

                        // Both axis scales place the well's five bars at its text category. The X
                        // range runs from 0 to the highest single-well index r.
                        if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            chart.Series["Series1"].Points.AddXY(label, Fam_pos);
                            chart.Series["Series2"].Points.AddXY(label, Fam_neg);
                            chart.Series["Series3"].Points.AddXY(label, Vic_pos);
                            chart.Series["Series4"].Points.AddXY(label, Vic_neg);
                            chart.Series["Series5"].Points.AddXY(label, event_total);

                            minAmplitudeX = Math.Min(r, minAmplitudeX);
                            maxAmplitudeX = Math.Max(r, maxAmplitudeX);

                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }
                        else
                        {
                            chart.Series["Series1"].Points.AddXY(label, Fam_pos);
                            chart.Series["Series2"].Points.AddXY(label, Fam_neg);
                            chart.Series["Series3"].Points.AddXY(label, Vic_pos);
                            chart.Series["Series4"].Points.AddXY(label, Vic_neg);
                            chart.Series["Series5"].Points.AddXY(label, event_total);

                            minAmplitudeX = Math.Min(r, minAmplitudeX);
                            maxAmplitudeX = Math.Max(r, maxAmplitudeX);

                            minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                            minAmplitudeX = 0;
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                        }

                        // Category tooltips show the header followed by the count in "g7" format,
                        // with no X value.
                        chart.Series["Series1"].Points[j].ToolTip = SampleName + Fam_pos.ToString("g7");
                        chart.Series["Series2"].Points[j].ToolTip = SampleName + Fam_neg.ToString("g7");
                        chart.Series["Series3"].Points[j].ToolTip = SampleName + Vic_pos.ToString("g7");
                        chart.Series["Series4"].Points[j].ToolTip = SampleName + Vic_neg.ToString("g7");
                        chart.Series["Series5"].Points[j].ToolTip = SampleName + event_total.ToString("g7");
                    }

                    // When UseNonColumnLabels is on, the text is styled on the label series and
                    // the columns are left alone. Otherwise the columns carry their own value
                    // labels.
                    if (showLabel == false)
                    {
                        if (!UseNonColumnLabels)
                        {
                            chart.Series["Series1"].Points[j].Label = "";
                            chart.Series["Series1"].Points[j].LabelForeColor = Color.Transparent;
                            chart.Series["Series1"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series1"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series2"].Points[j].Label = "";
                            chart.Series["Series2"].Points[j].LabelForeColor = Color.Transparent;
                            chart.Series["Series2"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series2"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series3"].Points[j].Label = "";
                            chart.Series["Series3"].Points[j].LabelForeColor = Color.Transparent;
                            chart.Series["Series3"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series3"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series4"].Points[j].Label = "";
                            chart.Series["Series4"].Points[j].LabelForeColor = Color.Transparent;
                            chart.Series["Series4"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series4"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series5"].Points[j].Label = "";
                            chart.Series["Series5"].Points[j].LabelForeColor = Color.Transparent;
                            chart.Series["Series5"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series5"].Points[j].IsValueShownAsLabel = showLabel;
                        }
                        else
                        {
                            // A label series receives points only while its channel and checkboxes
                            // are enabled, so it can hold fewer points than the value series. The
                            // count check skips styling whenever that series has no point at index
                            // j.
                            if (chart.Series["Series1_Label"].Points.Count > j)
                            {
                                chart.Series["Series1_Label"].Points[j].Label = "";
                                chart.Series["Series1_Label"].Points[j].LabelForeColor = Color.Transparent;
                                chart.Series["Series1_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series1_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series2_Label"].Points.Count > j)
                            {
                                chart.Series["Series2_Label"].Points[j].Label = "";
                                chart.Series["Series2_Label"].Points[j].LabelForeColor = Color.Transparent;
                                chart.Series["Series2_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series2_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series3_Label"].Points.Count > j)
                            {
                                chart.Series["Series3_Label"].Points[j].Label = "";
                                chart.Series["Series3_Label"].Points[j].LabelForeColor = Color.Transparent;
                                chart.Series["Series3_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series3_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series4_Label"].Points.Count > j)
                            {
                                chart.Series["Series4_Label"].Points[j].Label = "";
                                chart.Series["Series4_Label"].Points[j].LabelForeColor = Color.Transparent;
                                chart.Series["Series4_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series4_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series5_Label"].Points.Count > j)
                            {
                                chart.Series["Series5_Label"].Points[j].Label = "";
                                chart.Series["Series5_Label"].Points[j].LabelForeColor = Color.Transparent;
                                chart.Series["Series5_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series5_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }
                        }
                    }
                    else
                    {
                        // With labels on, the shown value text is black on a transparent
                        // background, either on the columns themselves or on whichever label
                        // series reach index j.
                        if (!UseNonColumnLabels)
                        {
                            chart.Series["Series1"].Points[j].Label = "";
                            chart.Series["Series1"].Points[j].LabelForeColor = Color.Black;
                            chart.Series["Series1"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series1"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series2"].Points[j].Label = "";
                            chart.Series["Series2"].Points[j].LabelForeColor = Color.Black;
                            chart.Series["Series2"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series2"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series3"].Points[j].Label = "";
                            chart.Series["Series3"].Points[j].LabelForeColor = Color.Black;
                            chart.Series["Series3"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series3"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series4"].Points[j].Label = "";
                            chart.Series["Series4"].Points[j].LabelForeColor = Color.Black;
                            chart.Series["Series4"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series4"].Points[j].IsValueShownAsLabel = showLabel;

                            chart.Series["Series5"].Points[j].Label = "";
                            chart.Series["Series5"].Points[j].LabelForeColor = Color.Black;
                            chart.Series["Series5"].Points[j].LabelBackColor = Color.Transparent;
                            chart.Series["Series5"].Points[j].IsValueShownAsLabel = showLabel;
                        }
                        else
                        {
                            if (chart.Series["Series1_Label"].Points.Count > j)
                            {
                                chart.Series["Series1_Label"].Points[j].Label = "";
                                chart.Series["Series1_Label"].Points[j].LabelForeColor = Color.Black;
                                chart.Series["Series1_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series1_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series2_Label"].Points.Count > j)
                            {
                                chart.Series["Series2_Label"].Points[j].Label = "";
                                chart.Series["Series2_Label"].Points[j].LabelForeColor = Color.Black;
                                chart.Series["Series2_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series2_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series3_Label"].Points.Count > j)
                            {
                                chart.Series["Series3_Label"].Points[j].Label = "";
                                chart.Series["Series3_Label"].Points[j].LabelForeColor = Color.Black;
                                chart.Series["Series3_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series3_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series4_Label"].Points.Count > j)
                            {
                                chart.Series["Series4_Label"].Points[j].Label = "";
                                chart.Series["Series4_Label"].Points[j].LabelForeColor = Color.Black;
                                chart.Series["Series4_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series4_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            if (chart.Series["Series5_Label"].Points.Count > j)
                            {
                                chart.Series["Series5_Label"].Points[j].Label = "";
                                chart.Series["Series5_Label"].Points[j].LabelForeColor = Color.Black;
                                chart.Series["Series5_Label"].Points[j].LabelBackColor = Color.Transparent;
                                chart.Series["Series5_Label"].Points[j].IsValueShownAsLabel = showLabel;
                            }
                        }
                    }

                    // Each value series gets its own marker fill and border colour for this well.
                    // Only the single-well loop sets them.
                    chart.Series["Series1"].Points[j].MarkerColor = Color.Blue;
                    chart.Series["Series2"].Points[j].MarkerColor = System.Drawing.Color.RoyalBlue;
                    chart.Series["Series3"].Points[j].MarkerColor = Color.LimeGreen;
                    chart.Series["Series4"].Points[j].MarkerColor = Color.Green;
                    chart.Series["Series5"].Points[j].MarkerColor = Color.Black;

                    chart.Series["Series1"].Points[j].MarkerBorderColor = Color.Blue;
                    chart.Series["Series2"].Points[j].MarkerBorderColor = System.Drawing.Color.RoyalBlue;
                    chart.Series["Series3"].Points[j].MarkerBorderColor = Color.LimeGreen;
                    chart.Series["Series4"].Points[j].MarkerBorderColor = Color.Green;
                    chart.Series["Series5"].Points[j].MarkerBorderColor = Color.Black;

                    // As in the merged loop, j advances once per well after all of the well's
                    // points are styled, so it ends as the total number of wells plotted.
                    j++;
                }


            }

            // The two 1000000 checks reset those values to 0. A maximum of 0, which happens when
            // every plotted value is 0 or there are no wells, becomes 1 so that the range is never
            // zero-width. For example, wells that all have 0 events give a Y range of 0 to 1.
            if (minAmplitudeX == 1000000)
            {
                minAmplitudeX = 0;
            }
            if (maxAmplitudeX == 0)
            {
                maxAmplitudeX = 1;
            }

            if (minAmplitudeY == 1000000)
            {
                minAmplitudeY = 0;
            }
            if (maxAmplitudeY == 0)
            {
                maxAmplitudeY = 1;
            }
            // The ends are swapped if needed, so the caller always receives a minimum that is no
            // greater than the maximum on each axis.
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

            // Only the events chart gets a summary title. It is built from its channel, positive,
            // negative and total checkboxes and the totals summed over every plotted well.
            if (chart == qsEventsChartCtrl1.chart)
            {
                bool fam_checked = qsEventsChartCtrl1.checkBoxFAMEvents.Checked;
                bool vic_checked = qsEventsChartCtrl1.checkBoxVICEvents.Checked;
                bool pos_checked = qsEventsChartCtrl1.checkBoxEventsPos.Checked;
                bool neg_checked = qsEventsChartCtrl1.checkBoxEventsNeg.Checked;
                bool total_checked = qsEventsChartCtrl1.checkBoxEventsTotal.Checked;
               

                string label_string = "";
                qsEventsChartCtrl1.chart.Titles[0].Text = "";

                // The channel-1 part is "Ch1", followed by " Pos:n" and/or " Neg:m" depending on
                // the positive and negative boxes.
                if (fam_checked)
                {
                    label_string = label_string + "Ch1";
                    if (pos_checked)
                    {
                        label_string = label_string + " Pos:" + fam_positives.ToString();
                    }
                    if (neg_checked)
                    {
                        label_string = label_string + " Neg:" + fam_negatives.ToString();
                    }
                    
                }

                // The channel-2 part is separated from the channel-1 part by a space when both
                // channels are shown. For example, with both channels and positives only, 30 and
                // 12 positives give "Ch1 Pos:30 Ch2 Pos:12".
                if (vic_checked)
                {
                    if (fam_checked)
                    {
                        label_string = label_string + " ";
                    }
                    label_string = label_string + "Ch2";
                    if (pos_checked)
                    {
                        label_string = label_string + " Pos:" + vic_postives.ToString();
                    }
                    if (neg_checked)
                    {
                        label_string = label_string + " Neg:" + vic_negatives.ToString();
                    }
                }

                // The accepted total is added last. A space is put before it only when a positive
                // or negative count was written. For example, adding 500 accepted events to the
                // text above gives "Ch1 Pos:30 Ch2 Pos:12 Accepted:500".
                if (total_checked)
                {
                    if (pos_checked || neg_checked)
                    {
                        label_string = label_string + " ";
                    }
                    label_string = label_string + "Accepted:" + accepted_events.ToString();
                }

                // The finished text replaces the first title, which was emptied above, so a call
                // with every box clear leaves the title blank.
                qsEventsChartCtrl1.chart.Titles[0].Text = label_string;
            }
        }
    }
}
