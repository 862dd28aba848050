/*
 * Fills the ratio chart, or the CNV chart when that is the one passed in, with a diamond point per
 * charted well, plus matching points on the max, min, error-bar and total-error-bar series. It
 * also reports back the X and Y axis ranges, the running point index and the longest sample label.
 * Merged wells are charted first from the ratio strings their wells already hold. Individual wells
 * are charted next, after QSAlgorithms recomputes their ratio and the result is written back onto
 * the well. Both passes share the point index j and the fallback label counter i, so the five
 * series stay index-aligned across passes. Wells that cannot be plotted go to SetEmptyValue or
 * SetEmptyValueMerged, and a message form can list uncharted wells whose experiment type is
 * "Percentage".
 */
using System;

namespace ZenraBex
{
    partial class QSConcentrationChartCtrl
    {
        #region Makeratiodata
        /// <summary>
        /// Every out value starts at zero, so the returned X and Y ranges always include 0. j ends
        /// as the number of wells walked across both passes, and each well takes one index.
        /// showLabel decides whether the main series prints its Y value beside each diamond. The
        /// three CNV check boxes arrive as parameters, while the main chart's boxes are read from
        /// fields. Which set steers labelling depends on whether chart equals chartCNV or
        /// this.chart; a third chart matches neither and gets plain text categories.
        /// </summary>
        private void MakeRatioData(QSChart chart, QSChart chartCNV,
            System.Windows.Forms.CheckBox checkBoxCNVWellXLabel,
            System.Windows.Forms.CheckBox checkBoxCNVValue,
            System.Windows.Forms.CheckBox checkBoxCNVNameXLabel,
            out double minAmplitudeX, out double maxAmplitudeX,
            out double minAmplitudeY, out double maxAmplitudeY, out int j, bool showLabel, out int MaxSampleNameLength, out bool UseNonValueLabels)
        {
            MaxSampleNameLength = 0;
            minAmplitudeX = 0;
            maxAmplitudeX = 0;
            minAmplitudeY = 0;
            maxAmplitudeY = 0;
            j = 0;
            // sample_name is shared by every well in both passes and by the label pre-passes. When
            // a well falls through every label branch below because no label box is ticked, it is
            // not reassigned and still holds the text left by the previous well or pre-pass.
            string sample_name = "";
            // Diamond markers of size 12 mark each well on the main series. Smart labels stay on
            // so value labels can be moved apart when they crowd. Callout lines are suppressed
            // three ways at once: no callout style, zero width and a transparent colour.
            chart.Series["Series"].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            chart.Series["Series"].MarkerSize = 12;
            chart.Series["Series"].SmartLabelStyle.Enabled = true;
            chart.Series["Series"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
            chart.Series["Series"].SmartLabelStyle.CalloutLineWidth = 0;
            chart.Series["Series"].SmartLabelStyle.CalloutStyle = System.Windows.Forms.DataVisualization.Charting.LabelCalloutStyle.None;

            // All five shared series are emptied before any point is added. That is what lets
            // index j, starting at 0, address the point just added for each well; points left from
            // an earlier call would shift every Points[j] lookup onto the wrong well.
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["RWErrorBar"].Points);
            // Label fonts are rebuilt on each call so they follow MainForm.scaleRatioY. At a scale
            // of 1.0 the size is 9.75 points, and at 1.5 it is 14.625 points.
            chart.Series["Series"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
            chart.Series["SeriesMax"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
            chart.Series["SeriesMin"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);

            // Only the CNV chart has the five numbered series. Here they are cleared and given the
            // same scaled bold font; this method adds no points to them.
            if (chart == chartCNV)
            {
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series1"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series2"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series3"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series4"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series5"].Points);
                QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);
                chart.Series["Series1"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
                chart.Series["Series2"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
                chart.Series["Series3"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
                chart.Series["Series4"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
                chart.Series["Series5"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, System.Drawing.FontStyle.Bold);
            }

            // ExperimentColor serves as the out target for FindExperimentColor. It reaches a
            // marker only when that lookup returns true, and at that point it holds the looked-up
            // colour rather than this starting value.
            System.Drawing.Color ExperimentColor = System.Drawing.Color.Blue;

            // Per-well working values, reused on each iteration. val is the ratio plotted as Y,
            // errMax and errMin are the upper and lower bounds of whichever interval is shown, and
            // the 68 pair holds the 68% interval in the individual-well pass.
            double val = 0, errMax = 0, errMin = 0;
            double errMax68 = 0, errMin68 = 0;
            // These are the total (RW) interval bounds. Null means the well has no RW bounds, and
            // its RWErrorBar point is then hidden. Both charting branches assign or null them for
            // every well, so one well's bounds are never drawn on the next.
            double? errRWMax = null, errRWMin = null;
            string errstrRWMax = "", errstrRWMin = "";

            // Copy numbers are filled per well in the individual-well pass. Only the display
            // strings built from them are tested, against "No Call" and "Blank".
            double CopyNumberFAM = 0, CopyNumberVIC = 0, CopyErrFAMP68 = 0, CopyErrVICP68 = 0;
            
            UseNonValueLabels = true; //unless we are charting names from column1
            int i = 0;//used for non numeric name, to set the X coordinate (all setting Y=0)
            // Only the value check box belonging to the chart being filled can switch on numeric X
            // placement. Any other chart keeps false, and its wells are always placed as text
            // categories.
            bool tmpShowLabels = false;
            if (chart == chartCNV)
                tmpShowLabels = checkBoxCNVValue.Checked;
            else if (chart == this.chart)
                tmpShowLabels = checkBoxValue.Checked;
            // The merged pass runs when the table is not in single mode and at least one merged
            // group exists. The individual pass has its own condition below. In a display mode
            // that is neither SINGLE nor MERGED, with merged groups present, both passes run one
            // after the other into the same series.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
            {
                if (tmpShowLabels)
                {
                    // Clearing UseNonValueLabels is what opens the numeric-label branch further
                    // down. The loop then advances i once for each merged selected well whose name
                    // gives an empty string from ExtractDecimalNumbers, so later fallback labels
                    // continue from that count. Example: with two such wells, i is 2 when charting
                    // starts, and the first of them is labelled "2".
                    UseNonValueLabels = false;
                    for (int k = 0; k < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; k++)
                    {
                        sample_name = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.SampleName);
                        if (sample_name == "")
                        {
                            sample_name = (i++).ToString();
                        }
                    }
                }

                QSMiniWellInfoCtrl w = null;
                // Set to true the first time a well takes the numeric branch, and it stays true
                // for the rest of this pass. That branch depends only on the check box and
                // UseNonValueLabels, which do not change during the pass.
                bool UseNumericLabels = false;
                for (int n = 0; n < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; n++)
                {
                    // w is the merged entry and w.w is the well behind it. Ratio strings, RW
                    // bounds and FixedLabel are read from w.w.
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n];
                    // A merged well is plotted only when both concentrations are non-null and
                    // nonzero and its Ratio is set. Anything else goes to the empty-value handling
                    // in the else branch, which still advances j.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.Concentration[0] != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.Concentration[0] != 0 && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.Concentration[1] != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.Concentration[1] != 0 && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.Ratio != null)
                    {

                            string NumberFAM = "";
                            string strErrFAMP68, strErrVICP68;
                            string strPoissonP;
                            string strPoissonL;
						    // Both getters fill their out strings. The second call replaces
						    // NumberFAM, so the ratio string used from here on comes from
						    // GetRatioAndConfInterval, while strErrFAMP68 and strErrVICP68 keep
						    // the 68% bounds from the first call.
						    NumberFAM = w.w.GetRatioAndConfInterval68(out strErrFAMP68, out strErrVICP68);
						    NumberFAM = w.w.GetRatioAndConfInterval(out strPoissonP, out strPoissonL);
						    val = Math.Max(0,Convert.ToDouble(NumberFAM));
						    // The 68% check box decides which pair of bounds becomes the error
						    // bar: the 68% strings from the first getter, or the Poisson pair from
						    // the second. The tooltip text below always quotes the Poisson pair.
						    if (checkBoxShow68Percent.Checked)
						    {
						        errMax = Math.Max(0, Convert.ToDouble(strErrFAMP68));
						        errMin = Math.Max(0, Convert.ToDouble(strErrVICP68));
						    }
						    else
						    {
						        errMax = Math.Max(0, Convert.ToDouble(strPoissonP));
						        errMin = Math.Max(0, Convert.ToDouble(strPoissonL));
						    }

                        // A NaN in the ratio or in either chosen bound sends the well to
                        // SetEmptyValueMerged instead of plotting it. j still advances after that
                        // call.
                        if (!double.IsNaN(val) && !double.IsNaN(errMax) && !double.IsNaN(errMin))
                        {
                            // Total bounds are used only when both RWRatioMax and RWRatioMin are
                            // set. The same 68% check box picks the getter. The parsed bounds are
                            // clamped at 0 and then widen the Y range before the point's own
                            // values do.
                            if (w.w.RWRatioMax != null && w.w.RWRatioMin != null)
                            {
                                if (checkBoxShow68Percent.Checked)
                                {
                                    w.w.GetRWRatioConfInterval68(out errstrRWMax, out errstrRWMin);
                                }
                                else
                                {
                                    w.w.GetRWRatioConfInterval(out errstrRWMax, out errstrRWMin);
                                }
                                errRWMax = Math.Max(0, Convert.ToDouble(errstrRWMax));
                                errRWMin = Math.Max(0, Convert.ToDouble(errstrRWMin));
                                minAmplitudeY = Math.Min(minAmplitudeY, errRWMax.Value);
                                minAmplitudeY = Math.Min(minAmplitudeY, errRWMin.Value);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, errRWMax.Value);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, errRWMin.Value);
                            }
                            else
                            {
                                errRWMax = null;
                                errRWMin = null;
                            }


						    // minAmplitudeY starts at 0 and is held at or below 0 here, and every
						    // value compared is clamped to at least 0. So within this method the
						    // minimum stays 0, which keeps each error bar's lower end on the axis.
						    minAmplitudeY = Math.Min(minAmplitudeY, val);
						    minAmplitudeY = Math.Min(minAmplitudeY, errMax);
                            minAmplitudeY = Math.Min(minAmplitudeY, errMin);
						    minAmplitudeY = Math.Min(minAmplitudeY, 0); //we set 0 as min for a correct error bar display

						    maxAmplitudeY = Math.Max(maxAmplitudeY, val);
						    maxAmplitudeY = Math.Max(maxAmplitudeY, errMax);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, errMin);
						    // Both Y limits are rounded outward to whole numbers. Example: a ratio
						    // of 2.3 with an upper bound of 3.7 raises maxAmplitudeY to 3.7, and
						    // the ceiling makes it 4.
						    minAmplitudeY = (int)Math.Floor(minAmplitudeY);
						    maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                            // X label choice is checked in this order: the numeric sample value
                            // when the value box is ticked and the pre-pass ran; sample name plus
                            // well label; sample name alone; well label alone. The name-based
                            // choices use FixedLabel when the merged entry's SampleName is empty.
                            // Only non-empty names are passed through adjustSampleNameForDisplay
                            // and counted in MaxSampleNameLength.
                            if (chart == chartCNV)
                            {
                                if (checkBoxCNVValue.Checked && !UseNonValueLabels)
                                {
                                    UseNumericLabels = true;
                                    // The number taken from the sample name becomes the X
                                    // coordinate. When ExtractDecimalNumbers gives an empty
                                    // string, counter i supplies the next index as text,
                                    // continuing from the pre-pass count.
                                    sample_name = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.SampleName);
                                    if (sample_name == "")
                                    {
                                        sample_name = (i++).ToString();
                                    }
                                }
                                else if (checkBoxCNVNameXLabel.Checked && checkBoxCNVWellXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        // Name-plus-well labels join CheckSampleName's result with
                                        // FixedLabel. They are then adjusted in WELL increment
                                        // mode, while the name-only branch below uses NONE. The
                                        // adjusted length feeds MaxSampleNameLength.
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel)
                                            + MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else  if (checkBoxCNVNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel);
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else if (checkBoxCNVWellXLabel.Checked)
                                {
                                    sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                }
                            }
                            else if (chart == this.chart)
                            {
                                // show numeric samplenames in Chart
                                if (checkBoxValue.Checked && !UseNonValueLabels)
                                {
                                    UseNumericLabels = true;
                                    sample_name = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.SampleName);
                                    if (sample_name == "")
                                    {
                                        sample_name = (i++).ToString();
                                    }                                
                                }
                                else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel)
                                           + MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel);
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else if (checkBoxWellXLabel.Checked)
                                {
                                    sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.FixedLabel;
                                }
                            }
                            // Null and empty labels both become a single space, so every AddXY
                            // below receives a non-empty category string.
                            if (sample_name == null)
                            {
                                sample_name = " ";
                            }
                            if (sample_name == "")
                            {
                                sample_name = " ";
                            }

                            string labelStr;
                            // The tooltip header is the well label, the string
                            // GetWellStringForMergedWell returns for index n, and the sample name
                            // on its own line when the merged entry has one.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(n, out labelStr);
                            string strWellSample;
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].SampleName == "")
                            {
                                strWellSample = w.w.FixedLabel + " " + labelStr + " \n";
                            }
                            else
                            {
                                strWellSample = w.w.FixedLabel + " " + labelStr + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.SampleName + "\n";
                            }

                            // Numeric placement: the label is parsed and used as a real X value,
                            // so points spread by sample value instead of sitting in evenly spaced
                            // categories.
                            if (UseNumericLabels)
                            {
                                //j is needed as the series samplename so that the correct point is highlighted when mouse over
                                //but the x value must be numeri, otherwise highlight wont shine all the 3 arcs, and show X=0 in all tooltips
                                double valx = 0;
                                //make cnv labels a number both in display and tooltop
                                if (double.TryParse(sample_name, out valx))
                                {
                                    // A logarithmic X axis cannot show zero or negative values, so
                                    // such points are moved to X = 1e-10. On a linear axis only an
                                    // exact 0 is moved there, and negatives are plotted as they
                                    // are. Example: "0" goes to 1e-10 on either axis, while "-2"
                                    // goes to 1e-10 on a log axis and stays at -2 on a linear one.
                                    if (valx <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                                    {//fix Log(0) does not exist bug
                                        chart.Series["Series"].Points.AddXY(0.0000000001, val);
                                        chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errMax);
                                        chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errMin);
                                        chart.Series["ErrorBar"].Points.AddXY(0.0000000001, val);
                                        chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, val);
                                    }
                                    else if (valx == 0)
                                    {//set 0 as 10 power -9 so that the number after the 
                                        chart.Series["Series"].Points.AddXY(0.0000000001, val);
                                        chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errMax);
                                        chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errMin);
                                        chart.Series["ErrorBar"].Points.AddXY(0.0000000001, val);
                                        chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, val);
                                    }
                                    else
                                    {
                                        chart.Series["Series"].Points.AddXY(valx, val);
                                        chart.Series["SeriesMax"].Points.AddXY(valx, errMax);
                                        chart.Series["SeriesMin"].Points.AddXY(valx, errMin);
                                        chart.Series["ErrorBar"].Points.AddXY(valx, val);
                                        chart.Series["RWErrorBar"].Points.AddXY(valx, val);
                                    }

                                    minAmplitudeX = Math.Min(valx, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(valx, maxAmplitudeX);
                                    minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                }
                                else
                                {
                                    // When TryParse fails, the counter i is used as a text
                                    // category, so this point is placed by position rather than by
                                    // value.
                                    chart.Series["Series"].Points.AddXY(i.ToString(), val);
                                    chart.Series["SeriesMax"].Points.AddXY(i.ToString(), errMax);
                                    chart.Series["SeriesMin"].Points.AddXY(i.ToString(), errMin);
                                    chart.Series["ErrorBar"].Points.AddXY(i.ToString(), val);
                                    chart.Series["RWErrorBar"].Points.AddXY(i.ToString(), val);
                                    //we are not charting a true number, we are charting array index on th X
                                    minAmplitudeX = Math.Min(n, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(n, maxAmplitudeX);
                                    minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                    minAmplitudeX = 0;//old bug correction. dont know how it aggregated here. we are not dealing with true numbers.
                                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                }
                            }
                            else
                            {
                                // Text placement: every series gets the label string as its
                                // category, so all five series line up on the same category for
                                // this well.
                                chart.Series["Series"].Points.AddXY(sample_name, val);
                                chart.Series["SeriesMax"].Points.AddXY(sample_name, errMax);
                                chart.Series["SeriesMin"].Points.AddXY(sample_name, errMin);
                                chart.Series["ErrorBar"].Points.AddXY(sample_name, val);
                                chart.Series["RWErrorBar"].Points.AddXY(sample_name, val);
                                minAmplitudeX = Math.Min(n, minAmplitudeX);
                                maxAmplitudeX = Math.Max(n, maxAmplitudeX);
                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                minAmplitudeX = 0;//old bug correction. dont know how it aggregated here. we are not dealing with true numbers.
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            }
                            // Points[j] is the point just added only while each series held
                            // exactly j points before this well. A branch that added points
                            // without advancing j, or advanced j without adding points, would make
                            // these lookups land on another well's point. The tooltip reads lower
                            // bound, ratio, upper bound, all from the Poisson strings.
                            chart.Series["Series"].Points[j].ToolTip = strWellSample
                                + "Poisson " + strPoissonL + "," + NumberFAM+ "," + strPoissonP;
                            chart.Series["SeriesMax"].Points[j].ToolTip = strWellSample
                                + "Poisson " + strPoissonL + "," + NumberFAM + "," + strPoissonP;
                            chart.Series["SeriesMin"].Points[j].ToolTip = strWellSample
                                + "Poisson " + strPoissonL + "," + NumberFAM + "," + strPoissonP;

                            // The error-bar point was added with only its centre value. The upper
                            // and lower bounds are written into the second and third Y slots
                            // afterwards, so the point carries centre, upper and lower in that
                            // order.
                            chart.Series["ErrorBar"].Points[j].YValues[0] = val;
                            chart.Series["ErrorBar"].Points[j].YValues[1] = errMax;
                            chart.Series["ErrorBar"].Points[j].YValues[2] = errMin;

                            chart.Series["ErrorBar"].Points[j].ToolTip = strWellSample
                            + "Poisson " + strPoissonL + "," + NumberFAM + "," + strPoissonP;

                            // With total bounds, the RWErrorBar point gets them and a "Total"
                            // tooltip. Without them, the point already added is made fully
                            // transparent, with no marker or label, instead of being removed, so
                            // RWErrorBar keeps one point per index like the other four series.
                            if (errRWMax != null && errRWMin != null)
                            {
                                chart.Series["RWErrorBar"].Points[j].YValues[0] = val;
                                chart.Series["RWErrorBar"].Points[j].YValues[1] = errRWMax.Value;
                                chart.Series["RWErrorBar"].Points[j].YValues[2] = errRWMin.Value;
                                chart.Series["RWErrorBar"].Points[j].ToolTip = strWellSample
                                + "Total " + errstrRWMin + "," +NumberFAM + "," + errstrRWMax;
                            }
                            else
                            {
                                chart.Series["RWErrorBar"].Points[j].MarkerBorderColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].LabelBorderColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].MarkerColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
                                chart.Series["RWErrorBar"].Points[j].Color = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].Label = "";
                                chart.Series["RWErrorBar"].Points[j].IsValueShownAsLabel = false;
                                chart.Series["RWErrorBar"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].LabelForeColor = System.Drawing.Color.Transparent;
                            }

                            // With IsValueShownAsLabel on, an empty Label makes the chart print
                            // the point's Y value. When showLabel is false the value display is
                            // switched off and the label colours are made transparent as well.
                            if (!showLabel)
                            {
                                chart.Series["Series"].Points[j].Label = "";
                                chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Transparent;
                                chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                            }
                            else
                            {
                                chart.Series["Series"].Points[j].Label = "";
                                chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Black;
                                chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;

                            }

                            // some experiments could have no color set, violating SE Req. in this case we display the point in the typical QS blue only.

                            if (MainForm.QSMainForm.FindExperimentColor(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[n].w.ExperimentName, out ExperimentColor) == true)
                            {
                                // The three value series take the experiment colour for marker
                                // fill and border only when FindExperimentColor finds one.
                                // Otherwise the markers keep whatever colour their series already
                                // has.
                                chart.Series["Series"].Points[j].MarkerColor = ExperimentColor;
                                chart.Series["SeriesMax"].Points[j].MarkerColor = ExperimentColor;
                                chart.Series["SeriesMin"].Points[j].MarkerColor = ExperimentColor;
                                chart.Series["Series"].Points[j].MarkerBorderColor = ExperimentColor;
                                chart.Series["SeriesMax"].Points[j].MarkerBorderColor = ExperimentColor;
                                chart.Series["SeriesMin"].Points[j].MarkerBorderColor = ExperimentColor;
                            }
                        }
                        else
                        {
                            // The NaN path zeroes the working values and hands index n to
                            // SetEmptyValueMerged, together with the five series names and the
                            // running MaxSampleNameLength.
                            val = 0;
                            errMax = 0;
                            errMin = 0;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(n, chart,
                                checkBoxCNVNameXLabel, checkBoxCNVWellXLabel,
                                "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        }
                        // j advances once per merged well in every branch, so it stays equal to
                        // the index the next well's points will take.
                        j = j + 1;
                    }
                    else
                    {
                        //put blank samples in the charts anyway with no error bars to distinguish from wells "not in the selected algorithm"
                        //but has Samples positive (such as blank for VIC,if so figured by the other channel)
                        val = 0;
                        // The same empty handling is used for wells that fail the concentration or
                        // ratio test.
                        errMax = 0;
                        errMin = 0;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(n, chart,
                            checkBoxCNVNameXLabel, checkBoxCNVWellXLabel,
                            "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        j = j + 1;
                    }
                }

                // The uncharted-wells form is filled only when its flag is on and the merged
                // empty-ratio list has entries, and only entries with experiment type "Percentage"
                // are copied into it. The form is shown whenever the unfiltered list is non-empty,
                // even if the filter copied nothing.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int n = 0; n < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Count; n++)
                    {
                        //show uncharted messages only fur run percentage. test will contain ignored wells and empty cnv samples (with defaults)
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList[n].w.ExperimentType == "Percentage")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList[n].w.FixedLabel);
                        }
                    }
                    // The ListBox is unbound before Items.Clear because a data-bound ListBox does
                    // not allow its Items to be changed. Binding null first and then the same list
                    // again makes the box reload the refilled UnchartedRatioItems.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    // Without uncharted wells the list is emptied. The form is hidden only on the
                    // CNV chart's call and only when the flag is on, so a call for the main chart
                    // leaves its visibility as it was.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    if (chart == chartCNV && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }

            // The individual-well pass runs unless the table is in merged mode with merged groups
            // present. It therefore covers single mode, and also merged mode when no groups exist.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                // id, ParentName and SiblingName receive the results of
                // FindMergedWellParentAndSiblings for wells that have total bounds.
                int id = 0;
                string ParentName, SiblingName;
                var parentlist = new System.Collections.Generic.List<QSMiniWellInfoCtrl>();

                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                {
                    for (int mi = 0; mi < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; mi++)
                    {
                        for (int mj = 0; mj < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[mi].Count; mj++)
                        {
                            parentlist.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[mi][mj]);
                        }
                    }
                }
                
                if (tmpShowLabels)
                {
                    // This pre-pass also walks MergedSelectedList, not the individual list, and i
                    // keeps counting from wherever the merged pass left it. Example: one merged
                    // well with an empty ExtractDecimalNumbers result leaves i at 1 after the
                    // first pre-pass and 2 after that well is labelled. This second pre-pass then
                    // raises i to 3 before the first individual well is labelled.
                    UseNonValueLabels = false;
                    for (int k = 0; k < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; k++)
                    {
                        sample_name = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.SampleName);
                        if (sample_name == "")
                        {
                            sample_name = (i++).ToString();
                        }
                    }
                }
                
                // j is reset only when the merged pass did not run. When both passes run, the
                // individual wells' points follow the merged points, and Points[j] keeps indexing
                // the combined series.
                if (!(MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0))
                {
                    j = 0;
                }
                bool UseNumericLabels = false;

                // Each selected individual well is walked by its list index n, and n is also what
                // the copy-number getters and SetEmptyValue receive.
                for (int n = 0; n < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; n++)
                {
                    CopyNumberFAM = 0;
                    CopyNumberVIC = 0;
                    // FAM and VIC copy numbers for well n are fetched and turned into display
                    // strings. Those strings, not the numbers, decide below whether the well is
                    // excluded as "No Call" or "Blank".
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out CopyNumberFAM, out CopyErrFAMP68, n);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out CopyNumberVIC, out CopyErrVICP68, n);

                    string strCopyNumberFAM, strCopyNumberVIC;
                    MainForm.QSMainForm.SetFAMConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w, CopyNumberFAM, out strCopyNumberFAM, false);
                    MainForm.QSMainForm.SetVICConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w, CopyNumberVIC, out strCopyNumberVIC, false);

                    // A well is charted only when both concentrations are non-null and nonzero and
                    // neither display string is "No Call" or "Blank". Otherwise it goes to the
                    // empty-value handling in the outer else.
                    if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.Concentration[0] != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.Concentration[0] != 0) && strCopyNumberFAM != "No Call" && strCopyNumberFAM != "Blank"
                        && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.Concentration[1] != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.Concentration[1] != 0) && strCopyNumberVIC != "No Call" && strCopyNumberVIC != "Blank")
                    {
                        // The assay-type pair chooses the calculation. Reference then Unknown uses
                        // the plain CalculateRatioPerWell call. Unknown then Reference or Unknown
                        // uses the call with the extra argument 1. Every other pair gets empty
                        // handling and is skipped.
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.AssayType[0] == Well.Type_Reference
                                && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.AssayType[1] == Well.Type_Unknown)
                        {
                            QSAlgorithms.CalculateRatioPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w, out val, out errMax, out errMin, out errMax68, out errMin68,
                                QSAlgorithms.InvertRatioCharts, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.ReferenceCopyNumber, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.TargetCopyNumber);
                        }
                        else
                        {
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.AssayType[0] == Well.Type_Unknown &&
                                 (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.AssayType[1] == Well.Type_Reference || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.AssayType[1] == Well.Type_Unknown))
                            {
                                //Ratio invertion only happens here, thats the difference with the other calculation
                                QSAlgorithms.CalculateRatioPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w, out val, out errMax, out errMin, out errMax68, out errMin68,
                                   QSAlgorithms.InvertRatioCharts, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.ReferenceCopyNumber, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.TargetCopyNumber, 1);
                            }
                            else
                            {
                                //we set zero only for this well only
                                val = 0;
                                errMax = 0;
                                errMin = 0;
                                errMax68 = 0;
                                errMin68 = 0;
                                // Because continue skips the j increment at the bottom of the
                                // loop, j is advanced here so the well still takes its index.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(n, chart,
                                    checkBoxCNVNameXLabel, checkBoxCNVWellXLabel,
                                    "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                                j = j + 1;

                                continue;
                            }
                        }

                        if (!double.IsNaN(val) && !double.IsNaN(errMax) && !double.IsNaN(errMin))
                        {
                            // The computed ratio and both bound pairs are stored on the well as
                            // floats, so they stay on it after the chart is built. The strings
                            // below are then read from that same, updated well.
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.Ratio = (float)val;
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.RatioMin = (float)errMin;
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.RatioMax = (float)errMax;
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.RatioMin68 = (float)errMin68;
                            MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.RatioMax68 = (float)errMax68;

                            string strErrFAMP68, strErrVICP68;
							string strPoissonP;
							string strPoissonL;
							// As in the merged pass, the second getter replaces the ratio string,
							// and the 68% bound strings come from the first call. All five values
							// are parsed with the current culture and clamped at 0, with NaN
							// passing through unchanged.
							strCopyNumberFAM = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.GetRatioAndConfInterval68(out strErrFAMP68, out strErrVICP68);
							strCopyNumberFAM = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.GetRatioAndConfInterval(out strPoissonP, out strPoissonL);
							val = Math.Max(0,Convert.ToDouble(strCopyNumberFAM));
							errMax = Math.Max(0,Convert.ToDouble(strPoissonP));
							errMin = Math.Max(0,Convert.ToDouble(strPoissonL));
							errMax68 = Math.Max(0,Convert.ToDouble(strErrFAMP68));
							errMin68 = Math.Max(0,Convert.ToDouble(strErrVICP68));
							// When the 68% box is ticked, the 68% bounds replace the Poisson ones
							// as the error-bar ends. The tooltip still quotes the Poisson strings.
							if(checkBoxShow68Percent.Checked)
							{
								errMin = errMin68;
								errMax = errMax68;
							}

                            // Despite the 68 in their names, these strings hold whichever total
                            // interval the check box selects: the 68% one or the full one.
                            string errstrRatioP68 = "", errstrRatioL68 = "";
							if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.RWRatioMax != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.RWRatioMin != null)
                            {
                                if (checkBoxShow68Percent.Checked)
                                {
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.GetRWRatioConfInterval68(out errstrRatioP68, out errstrRatioL68);
                                }
                                else
                                {
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.GetRWRatioConfInterval(out errstrRatioP68, out errstrRatioL68);

                                }
                                errRWMax = Math.Max(0, Convert.ToDouble(errstrRatioP68));
								errRWMin = Math.Max(0, Convert.ToDouble(errstrRatioL68));
                                minAmplitudeY = Math.Min(minAmplitudeY, errRWMax.Value);
                                minAmplitudeY = Math.Min(minAmplitudeY, errRWMin.Value);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, errRWMax.Value);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, errRWMin.Value);
                            }
                            else
                            {
                                errRWMax = null;
                                errRWMin = null;
                            }


                            // The Y range is widened the same way as in the merged pass. The
                            // minimum stays 0 and the maximum rounds up, so a largest bound of 5.1
                            // gives a maximum of 6.
                            minAmplitudeY = Math.Min(minAmplitudeY, val);
                            minAmplitudeY = Math.Min(minAmplitudeY, errMax);
                            minAmplitudeY = Math.Min(minAmplitudeY, errMin);
                            minAmplitudeY = Math.Min(minAmplitudeY, 0);

                            maxAmplitudeY = Math.Max(maxAmplitudeY, val);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, errMax);
                            maxAmplitudeY = Math.Max(maxAmplitudeY, errMin);
                            maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            minAmplitudeY = (int)Math.Floor(minAmplitudeY);
                            maxAmplitudeY = (int)Math.Ceiling(maxAmplitudeY);

                            // Label selection follows the same order as in the merged pass, but it
                            // tests the well's own SampleName and has no merged-well string to
                            // add.
                            if(chart == chartCNV)
                            {
                                if (checkBoxCNVValue.Checked && !UseNonValueLabels)
                                {
                                    UseNumericLabels = true;
                                    sample_name = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName);
                                    if (sample_name == "")
                                    {
                                        sample_name = (i++).ToString();
                                    }
                                }
                                else if (checkBoxCNVNameXLabel.Checked && checkBoxCNVWellXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName,MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel)
                                            + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else if (checkBoxCNVNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel);
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else if (checkBoxCNVWellXLabel.Checked)
                                {
                                    sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                }
                            }
                            else if (chart == this.chart)
                            {
                                // show numeric samplenames in Chart
                                if (checkBoxValue.Checked && !UseNonValueLabels)
                                {
                                    UseNumericLabels = true;
                                    sample_name = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName);
                                    if (sample_name == "")
                                    {
                                        sample_name = (i++).ToString();
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel)
                                           + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName == "")
                                    {
                                        sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                    }
                                    else
                                    {
                                        sample_name = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel);
                                        sample_name = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sample_name, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxSampleNameLength = Math.Max(MaxSampleNameLength, sample_name.Length);
                                    }
                                }
                                else if (checkBoxWellXLabel.Checked)
                                {
                                    sample_name = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel;
                                }
                            }
                            if (sample_name == null)
                            {
                                sample_name = " ";
                            }
                            if (sample_name == "")
                            {
                                sample_name = " ";
                            }

                            // The tooltip header for an individual well is its FixedLabel,
                            // followed by its sample name on a second line when it has one.
                            string strWellSample;
                            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName == "")
                            {
                                strWellSample = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel + "\n";
                            }
                            else
                            {
                                strWellSample = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.SampleName + "\n";
                            }
                            // Numeric placement works as in the merged pass: log-axis and zero
                            // values go to 1e-10, and the X range follows the parsed value.
                            if(UseNumericLabels)
                            {
                                //j is needed as the series samplename so that the correct point is highlighted when mouse over
                                //but the x value must be numeri, otherwise highlight wont shine all the 3 arcs, and show X=0 in all tooltips
                                double valx=0;
                                //make cnv labels a number both in display and tooltop
                                if(double.TryParse(sample_name, out valx))
                                {
                                    if (valx <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic == true)
                                    {//fix Log(0) does not exist bug
                                        chart.Series["Series"].Points.AddXY(0.0000000001, val);
                                        chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errMax);
                                        chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errMin);
                                        chart.Series["ErrorBar"].Points.AddXY(0.0000000001, val);
                                        chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, val);

                                    }
                                    else if (valx == 0)
                                    {//set 0 as 10 power -9 so that the number after the 
                                        chart.Series["Series"].Points.AddXY(0.0000000001, val);
                                        chart.Series["SeriesMax"].Points.AddXY(0.0000000001, errMax);
                                        chart.Series["SeriesMin"].Points.AddXY(0.0000000001, errMin);
                                        chart.Series["ErrorBar"].Points.AddXY(0.0000000001, val);
                                        chart.Series["RWErrorBar"].Points.AddXY(0.0000000001, val);
                                    }
                                    else
                                    {
                                        chart.Series["Series"].Points.AddXY(valx, val);
                                        chart.Series["SeriesMax"].Points.AddXY(valx, errMax);
                                        chart.Series["SeriesMin"].Points.AddXY(valx, errMin);
                                        chart.Series["ErrorBar"].Points.AddXY(valx, val);
                                        chart.Series["RWErrorBar"].Points.AddXY(valx, val);
                                    }
                                    minAmplitudeX = Math.Min(valx, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(valx, maxAmplitudeX);
                                    minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                }
                                else 
                                {
                                    // Unlike the merged pass, which uses counter i, a failed parse
                                    // here labels the point with j, its own index in the combined
                                    // series.
                                    chart.Series["Series"].Points.AddXY(j.ToString(), val);
                                    chart.Series["SeriesMax"].Points.AddXY(j.ToString(), errMax);
                                    chart.Series["SeriesMin"].Points.AddXY(j.ToString(), errMin);
                                    chart.Series["ErrorBar"].Points.AddXY(j.ToString(), val);
                                    chart.Series["RWErrorBar"].Points.AddXY(j.ToString(), val);
                                    //we are not charting a true number, we are charting array index on th X
                                    minAmplitudeX = Math.Min(n, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(n, maxAmplitudeX);
                                    minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                    minAmplitudeX = 0;//old bug correction. dont know how it aggregated here. we are not dealing with true numbers.
                                    maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                                }
                            }
                            else
                            {
                                // Text categories: all five series receive the same label for this
                                // well, which keeps them aligned by category as well as by index.
                                chart.Series["Series"].Points.AddXY(sample_name, val);
                                chart.Series["SeriesMax"].Points.AddXY(sample_name, errMax);
                                chart.Series["SeriesMin"].Points.AddXY(sample_name, errMin);
                                chart.Series["ErrorBar"].Points.AddXY(sample_name, val);
                                chart.Series["RWErrorBar"].Points.AddXY(sample_name, val);
                                minAmplitudeX = Math.Min(n, minAmplitudeX);
                                maxAmplitudeX = Math.Max(n, maxAmplitudeX);
                                minAmplitudeX = (int)Math.Floor(minAmplitudeX);
                                minAmplitudeX = 0;//old bug correction. dont know how it aggregated here. we are not dealing with true numbers.
                                maxAmplitudeX = (int)Math.Ceiling(maxAmplitudeX);
                            }
                            // Tooltips are set through Points[j] and rely on every earlier well,
                            // empty ones included, having taken exactly one index.
                            chart.Series["Series"].Points[j].ToolTip = strWellSample
                                 + "Poisson " + strPoissonL + "," + strCopyNumberFAM + "," + strPoissonP;
                            chart.Series["SeriesMax"].Points[j].ToolTip = strWellSample
                                + "Poisson " + strPoissonL + "," + strCopyNumberFAM + "," + strPoissonP;
                            chart.Series["SeriesMin"].Points[j].ToolTip = strWellSample
                                + "Poisson " + strPoissonL + "," + strCopyNumberFAM + "," + strPoissonP;

                            chart.Series["ErrorBar"].Points[j].YValues[0] = val;
                            chart.Series["ErrorBar"].Points[j].YValues[1] = errMax;
                            chart.Series["ErrorBar"].Points[j].YValues[2] = errMin;

                            chart.Series["ErrorBar"].Points[j].ToolTip = strWellSample
                            + "Poisson " + strPoissonL + "," + strCopyNumberFAM + "," + strPoissonP;

                            // Wells with total bounds get them on RWErrorBar, plus a tooltip line
                            // naming the merged parent and sibling, looked up by FixedLabel. Wells
                            // without them keep a transparent placeholder so the indices stay
                            // aligned.
                            if (errRWMax != null && errRWMin != null)
                            {
                                chart.Series["RWErrorBar"].Points[j].YValues[0] = val;
                                chart.Series["RWErrorBar"].Points[j].YValues[1] = errRWMax.Value;
                                chart.Series["RWErrorBar"].Points[j].YValues[2] = errRWMin.Value;
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.FixedLabel, out id, out ParentName, out SiblingName);
                                chart.Series["RWErrorBar"].Points[j].ToolTip = strWellSample
                                + "Total " + errstrRatioL68 + "," + strCopyNumberFAM + "," + errstrRatioP68 + "\n" + ParentName + ":" + SiblingName;
                            }
                            else
                            {
                                chart.Series["RWErrorBar"].Points[j].MarkerBorderColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].LabelBorderColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].MarkerColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
                                chart.Series["RWErrorBar"].Points[j].Color = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].Label = "";
                                chart.Series["RWErrorBar"].Points[j].IsValueShownAsLabel = false;
                                chart.Series["RWErrorBar"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                chart.Series["RWErrorBar"].Points[j].LabelForeColor = System.Drawing.Color.Transparent;
                            }

                            // This is the same value-label toggle as in the merged pass: Label
                            // stays empty, and the chart prints the Y value only when showLabel is
                            // true.
                            if (!showLabel)
                            {
                                chart.Series["Series"].Points[j].Label = "";
                                chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Transparent;
                                chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                            }
                            else
                            {
                                chart.Series["Series"].Points[j].Label = "";
                                chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Black;
                                chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                            }

                            // some experiments could have no color set, violating SE Req. in this case we display the point in the typical QS blue only.
                            if (MainForm.QSMainForm.FindExperimentColor(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[n].w.ExperimentName, out ExperimentColor) == true)
                            {
                                // After the experiment colour is applied, the main diamond's fill
                                // is made transparent with a 2-pixel border, so individual wells
                                // show as hollow diamonds in that colour. The max and min markers
                                // stay filled.
                                chart.Series["Series"].Points[j].MarkerColor = ExperimentColor;
                                chart.Series["SeriesMax"].Points[j].MarkerColor = ExperimentColor;
                                chart.Series["SeriesMin"].Points[j].MarkerColor = ExperimentColor;
                                chart.Series["Series"].Points[j].MarkerBorderColor = ExperimentColor;
                                chart.Series["SeriesMax"].Points[j].MarkerBorderColor = ExperimentColor;
                                chart.Series["SeriesMin"].Points[j].MarkerBorderColor = ExperimentColor;
                                chart.Series["Series"].Points[j].MarkerBorderWidth = 2;
                                chart.Series["Series"].Points[j].MarkerColor = System.Drawing.Color.Transparent;
                            }
                        }
                        else
                        {
                            // A NaN ratio or bound zeroes every working value and passes the well
                            // to SetEmptyValue. The shared increment below still gives it its
                            // index.
                            val = 0;
                            errMax = 0;
                            errMin = 0;
                            errMax68 = 0;
                            errMin68 = 0;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(n, chart,
                                checkBoxCNVNameXLabel, checkBoxCNVWellXLabel,
                                "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        }
                        // j advances once for every individual well that passed the concentration
                        // test, whether it was plotted or emptied.
                        j = j + 1;
                    }
                    else
                    {
                        //put blank samples in the charts anyway with no error bars to distinguish from wells "not in the selected algorithm"
                        //but has Samples positive (such as blank for VIC,if so figured by the other channel)
                        val = 0;
                        errMax = 0;
                        errMin = 0;
                        // Excluded wells go through the SetEmptyValue overload that takes the
                        // series names before the check boxes, and they also advance j.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(n, chart,
                            "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", checkBoxCNVNameXLabel, checkBoxCNVWellXLabel, ref MaxSampleNameLength, UseNonValueLabels);
                        j = j + 1;
                    }
                }
                // Uncharted individual wells are listed the same way as merged ones, with only
                // "Percentage" experiments copied into the list. The form is shown whenever the
                // single-well empty-ratio list has entries.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    for (int n = 0; n < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Count; n++)
                    {
                        //show uncharted messages only fur run percentage. test will contain ignored wells and empty cnv samples (with defaults)
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList[n].w.ExperimentType == "Percentage")
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList[n].w.FixedLabel);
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
                    // With nothing to list, the ListBox is unbound and cleared. The form is hidden
                    // only on the CNV chart's call with the flag on.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                    if (chart == chartCNV && MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }

            if (minAmplitudeX == 1000000)
                minAmplitudeX = 0;
            // A maximum still at 0 means no positive value widened that axis. Setting it to 1
            // gives the axis a span, so no charted wells yields X 0 to 1 and Y 0 to 1.
            if (maxAmplitudeX == 0)
                maxAmplitudeX = 1;
            if (minAmplitudeY == 1000000)
                minAmplitudeY = 0;
            if (maxAmplitudeY == 0)
                maxAmplitudeY = 1;
            // The limits are swapped if they ever arrive reversed, so the caller always receives a
            // minimum no greater than the maximum for both axes.
            if (minAmplitudeX > maxAmplitudeX)
            {
                double tmp = minAmplitudeX;
                minAmplitudeX = maxAmplitudeX;
                maxAmplitudeX = tmp;
            }
            if (minAmplitudeY > maxAmplitudeY)
            {
                double tmp = minAmplitudeY;
                minAmplitudeY = maxAmplitudeY;
                maxAmplitudeY = tmp;
            }
        }//Makeratios
        #endregion Makeratiodata
    }
}
