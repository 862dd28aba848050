/*
 * Draws concentration chart points for wells in the merged selection read through
 * MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList. SetChartValuesForExtremeCases works
 * on points already present at a given index. When a confidence bound lies outside a window around
 * the concentration, it clips the bound to that window and marks it with a star and a diamond.
 * When a bound is zero instead, it hides the error bar. The two SetEmptyValueMerged overloads
 * serve wells with no value: each records the well in one of the control's empty-well lists,
 * builds an x-axis label, and appends an invisible zero-valued point to five parallel series. The
 * same counter indexes both the merged list and every series' points, so placeholder points must
 * be appended in counter order for the styling to reach the point just added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Clips the confidence bounds of the point at selectedWellCounter to the window from Conc
        /// / MinScale up to Conc * MaxScale, writing into the two bound series and the error-bar
        /// series. All three series must already hold a point at that index. MinScale of zero gives
        /// an infinite lower limit under double division rather than an exception, so any finite
        /// minimum counts as below the window.
        /// </summary>
        public void SetChartValuesForExtremeCases(int selectedWellCounter, QSChart chart, string SeriesErrorBar, string SeriesConc, string SeriesConcConfMax, string SeriesConcConfMin, double Conc, double ConcConfIntervalMax, double ConcConfIntervalMin, double MaxScale, double MinScale)
        {
            // Nothing changes unless a bound lies outside the window or equals zero. For example,
            // Conc = 10 with both scales 3 gives the window 3.33 to 30. A maximum of 20 and a
            // minimum of 5 fall inside it, so the point is left untouched.
            if (ConcConfIntervalMax > Conc * MaxScale || ConcConfIntervalMin < Conc / MinScale || ConcConfIntervalMax == 0 || ConcConfIntervalMin == 0)
            {
                // The clipping branch takes precedence. A zero minimum with positive Conc and
                // MinScale is already below the window, so it is clipped here and never reaches
                // the hiding branch below.
                if (ConcConfIntervalMax > Conc * MaxScale || ConcConfIntervalMin < Conc / MinScale)
                {
                    // Example: Conc = 10, MaxScale = 3, ConcConfIntervalMax = 50. Since 50 > 30,
                    // the upper bound point is moved down to 30.
                    if (ConcConfIntervalMax > Conc * MaxScale)
                    {
                        chart.Series[SeriesConcConfMax].Points[selectedWellCounter].YValues[0] = Conc * MaxScale;
                        // The clipped maximum also goes into Y value slot 1 of the error-bar
                        // point, so the bar and the separate bound marker end at the same height.
                        chart.Series[SeriesErrorBar].Points[selectedWellCounter].YValues[1] = Conc * MaxScale;
                        // The star label marks this bound as drawn at the window edge rather than
                        // at its real value.
                        chart.Series[SeriesConcConfMax].Points[selectedWellCounter].Label = "*";
                        chart.Series[SeriesConcConfMax].Points[selectedWellCounter].LabelForeColor = Color.Black;
                        chart.Series[SeriesConcConfMax].Points[selectedWellCounter].LabelBackColor = Color.Transparent;
                        chart.Series[SeriesConcConfMax].Points[selectedWellCounter].IsValueShownAsLabel = true;
                    }
                    // Example: Conc = 10, MinScale = 3, ConcConfIntervalMin = 1. Since 1 < 3.33,
                    // the lower bound point is raised to 3.33.
                    if (ConcConfIntervalMin < Conc / MinScale)
                    {
                        chart.Series[SeriesConcConfMin].Points[selectedWellCounter].YValues[0] = Conc / MinScale;
                        // The clipped minimum goes into Y value slot 2 of the error-bar point,
                        // matching the lower bound marker.
                        chart.Series[SeriesErrorBar].Points[selectedWellCounter].YValues[2] = Conc / MinScale;
                        chart.Series[SeriesConcConfMin].Points[selectedWellCounter].Label = "*";
                        chart.Series[SeriesConcConfMin].Points[selectedWellCounter].LabelForeColor = Color.Black;
                        chart.Series[SeriesConcConfMin].Points[selectedWellCounter].LabelBackColor = Color.Transparent;
                        chart.Series[SeriesConcConfMin].Points[selectedWellCounter].IsValueShownAsLabel = true;
                    }

                    // Both bound points get black diamonds even when only one bound was clipped.
                    // An unclipped bound therefore keeps its own value but gains the same marker.
                    chart.Series[SeriesConcConfMax].Points[selectedWellCounter].MarkerStyle = MarkerStyle.Diamond;
                    chart.Series[SeriesConcConfMax].Points[selectedWellCounter].MarkerSize = 5;
                    chart.Series[SeriesConcConfMin].Points[selectedWellCounter].MarkerStyle = MarkerStyle.Diamond;
                    chart.Series[SeriesConcConfMin].Points[selectedWellCounter].MarkerSize = 5;
                    chart.Series[SeriesConcConfMax].Points[selectedWellCounter].MarkerColor = Color.Black;
                    chart.Series[SeriesConcConfMin].Points[selectedWellCounter].MarkerColor = Color.Black;
                }
                else
                {
                    // Reached only when neither bound is outside the window but at least one
                    // equals zero. Example: Conc = 10, scales 3, maximum 0, minimum 5. Here 0 is
                    // not above 30 and 5 is not below 3.33, so the error bar for this well is made
                    // fully invisible.
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].MarkerBorderColor = Color.Transparent;
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].LabelBorderColor = Color.Transparent;
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].MarkerColor = Color.Transparent;
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].MarkerStyle = MarkerStyle.None;
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].Color = Color.Transparent;
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].Label = "";
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].IsValueShownAsLabel = false;
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].LabelBackColor = Color.Transparent;
                    chart.Series[SeriesErrorBar].Points[selectedWellCounter].LabelForeColor = Color.Transparent;

                    // With the bar hidden, both bound markers are removed and only the
                    // concentration itself stays visible as a diamond.
                    chart.Series[SeriesConcConfMax].Points[selectedWellCounter].MarkerStyle = MarkerStyle.None;
                    chart.Series[SeriesConcConfMin].Points[selectedWellCounter].MarkerStyle = MarkerStyle.None;
                    chart.Series[SeriesConc].Points[selectedWellCounter].MarkerStyle = MarkerStyle.Diamond;
                }
            }
        }

        /// <summary>
        /// Adds a placeholder point for well k, which has no value to plot, to five series whose
        /// names are given. The well's label comes from its merged-list entry's SampleName and
        /// w.FixedLabel, chosen by the two check boxes. MaxSampleNameLength is shared across calls
        /// by ref and only grows.
        /// </summary>
        public void SetEmptyValueMerged(int selectedWellCounter, QSChart chart, 
                                        CheckBox cbName, CheckBox cbWell, 
                                        string SeriesName1, string SeriesName2,string SeriesName3, string SeriesName4, string SeriesName5, ref int MaxSampleNameLength, bool UseNonValueLabels = true)
        {
            // k is used both as the index into MergedSelectedList and as the index of the new
            // point in each series. The two sequences must therefore stay aligned.
            int k = selectedWellCounter;
            // The first series name selects which empty-well list receives the entry. The Contains
            // check keeps repeated calls for the same well from adding duplicates. Series names
            // other than the three tested here record nothing.
            if (SeriesName1 == "SeriesFAMConc")
            {
                if (!emptyFAMConcMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                    emptyFAMConcMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
            }
            else if (SeriesName1 == "SeriesVICConc")
            {
                if (!emptyVICConcMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                    emptyVICConcMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
            }
            else if (SeriesName1 == "Series")
            {
                // The generic "Series" name is filed under CNV when the chart type is CNV. It is
                // also filed there when the chart type is one of the three concentration types and
                // the CNV radio button is checked.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV || ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION) && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked))
                {
                    if (!emptyCNVMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                        emptyCNVMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
                }
                else  if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2 || ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION) && qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked))
                {
                    // Reached for RATIO_2, or for a concentration chart type with the ratio radio
                    // button checked. If neither this nor the CNV test holds, the well is not
                    // recorded in any list.
                    if (!emptyRatioMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                        emptyRatioMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
                }
            }

            // A placeholder point always has zero for its value and both bounds.
            string xAxisLabel = "";
            double y = 0, y_min = 0, y_max = 0;
            // With both boxes checked, the label joins the sample name and the well label. Name
            // only uses the sample name, well only uses the well label, and with neither checked
            // the label stays empty.
            if (cbName.Checked && cbWell.Checked)
            {
                // A well without a sample name falls back to its well label alone and does not
                // count toward MaxSampleNameLength.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].SampleName == "")
                    xAxisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel;
                else
                {
                    // The CheckSampleName result is concatenated with the well label before
                    // display adjustment.
                    xAxisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel;

                    // IncrementMode.WELL is passed when the well label is part of the text. The
                    // name-only branch passes NONE instead.
                    xAxisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, xAxisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel, MainForm.IncrementMode.WELL);
                    // Tracks the longest adjusted label seen across calls. Only labels built from
                    // a sample name contribute.
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, xAxisLabel.Length);
                }
            }
            else if (cbName.Checked)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].SampleName == "")
                    xAxisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[selectedWellCounter].w.FixedLabel;
                else
                {
                    // Same construction as the combined case but without appending the well label.
                    // selectedWellCounter and k hold the same value here.
                    xAxisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[selectedWellCounter].SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel);

                    xAxisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, xAxisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel, MainForm.IncrementMode.NONE);
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, xAxisLabel.Length);
                }
            }
            else if (cbWell.Checked)
            {
                // Well-only labels are taken as they are and are not measured for
                // MaxSampleNameLength.
                xAxisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel;
            }

            // A null or empty label, including the case where neither box is checked, is replaced
            // by a single space before points are added.
            if ((xAxisLabel == null) || (xAxisLabel == ""))
                xAxisLabel = " ";

            // In numeric mode the label built above is discarded. The x value is taken from
            // numbers extracted from the sample name, so points sit on a numeric axis instead of
            // at category labels.
            if (!UseNonValueLabels)
            {
                xAxisLabel = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].SampleName);
                // When nothing is extracted the text becomes "0". That parses as zero and leads to
                // the 1e-10 position below.
                if (xAxisLabel == "")
                    xAxisLabel = 0.ToString();
                double xAxisValue = 0;
                // double.TryParse uses the current culture. Decimal separators in the extracted
                // text must therefore match it for the value to count as numeric.
                bool IsNumeric = double.TryParse(xAxisLabel, out xAxisValue);

                if (IsNumeric)
                {
                    // A logarithmic axis cannot place values at or below zero, so such wells go to
                    // 1e-10. Example: extracted "-2" on a log axis plots at 1e-10.
                    if (xAxisValue <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        chart.Series[SeriesName1].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName2].Points.AddXY(1e-10, y_min);
                        chart.Series[SeriesName3].Points.AddXY(1e-10, y_max);
                        chart.Series[SeriesName4].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName5].Points.AddXY(1e-10, y);
                    }
                    else if (xAxisValue == 0)
                    {
                        // On a linear axis only exactly zero is moved to 1e-10. Negative values
                        // fall through to be plotted where they are.
                        chart.Series[SeriesName1].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName2].Points.AddXY(1e-10, y_min);
                        chart.Series[SeriesName3].Points.AddXY(1e-10, y_max);
                        chart.Series[SeriesName4].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName5].Points.AddXY(1e-10, y);
                    }
                    else
                    {
                        // Example: extracted "2.5" plots at x = 2.5. Extracted "-2" on a linear
                        // axis plots at x = -2.
                        chart.Series[SeriesName1].Points.AddXY(xAxisValue, y);
                        chart.Series[SeriesName2].Points.AddXY(xAxisValue, y_min);
                        chart.Series[SeriesName3].Points.AddXY(xAxisValue, y_max);
                        chart.Series[SeriesName4].Points.AddXY(xAxisValue, y);
                        chart.Series[SeriesName5].Points.AddXY(xAxisValue, y);
                    }
                }
                else
                {
                    // Text that does not parse is added as a category label, as in non-numeric
                    // mode.
                    chart.Series[SeriesName1].Points.AddXY(xAxisLabel, y);
                    chart.Series[SeriesName2].Points.AddXY(xAxisLabel, y_min);
                    chart.Series[SeriesName3].Points.AddXY(xAxisLabel, y_max);
                    chart.Series[SeriesName4].Points.AddXY(xAxisLabel, y);
                    chart.Series[SeriesName5].Points.AddXY(xAxisLabel, y);
                }
            }
            else
            {
                // All five series receive a point at the same x so that indices stay aligned
                // across them.
                chart.Series[SeriesName1].Points.AddXY(xAxisLabel, y);
                chart.Series[SeriesName2].Points.AddXY(xAxisLabel, y_min);
                chart.Series[SeriesName3].Points.AddXY(xAxisLabel, y_max);
                chart.Series[SeriesName4].Points.AddXY(xAxisLabel, y);
                chart.Series[SeriesName5].Points.AddXY(xAxisLabel, y);
            }
            

            // Points[k] is the point just added only when every series held exactly k points
            // before this call. Otherwise these settings hide an older point instead.
            string seriesName = SeriesName1;
            // Marker, fill, border and label colours are all made transparent, and the label is
            // cleared, so the placeholder occupies an axis slot without being drawn.
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;
            

            seriesName = SeriesName2;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;
            
            seriesName = SeriesName3;
            chart.Series[seriesName].Points[k].MarkerBorderColor =Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;
            
            // For the fourth and fifth series the three Y slots are reset to the zero value and
            // bounds. Their points must carry at least three Y values for slots 1 and 2 to be
            // written.
            seriesName = SeriesName4;
            chart.Series[seriesName].Points[k].YValues[0] = y;
            chart.Series[seriesName].Points[k].YValues[1] = y_min;
            chart.Series[seriesName].Points[k].YValues[2] = y_max;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;
            

            // The fifth series gets the same three-slot reset and transparent styling as the
            // fourth.
            seriesName = SeriesName5;
            chart.Series[seriesName].Points[k].YValues[0] = y;
            chart.Series[seriesName].Points[k].YValues[1] = y_min;
            chart.Series[seriesName].Points[k].YValues[2] = y_max;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;
        }

        /// <summary>
        /// Takes the five series names before the check boxes and reads the sample name through the
        /// entry's w member. Unlike the other overload, it leaves the Y values of the fourth and
        /// fifth series as they were added. Apart from these differences, the bookkeeping,
        /// labelling and placement are the same.
        /// </summary>
        public void SetEmptyValueMerged(int selectedWellCounter, QSChart chart,
                               string SeriesName1, string SeriesName2, string SeriesName3, string SeriesName4, string SeriesName5,
                               CheckBox cbName, CheckBox cbWell, ref int MaxSampleNameLength, bool UseNonValueLabels = true)
        {
            int k = selectedWellCounter;
            // The same empty-well bookkeeping as the other overload, including the Contains check
            // against duplicates.
            if (SeriesName1 == "SeriesFAMConc")
            {
                if (!emptyFAMConcMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                    emptyFAMConcMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
            }
            else if (SeriesName1 == "SeriesVICConc")
            {
                if (!emptyVICConcMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                    emptyVICConcMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
            }
            else if (SeriesName1 == "Series")
            {
                // Selects the CNV list under the same chart type and radio button test as the
                // other overload.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV || ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION) && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked))
                {
                    if (!emptyCNVMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                        emptyCNVMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2 || ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION) && qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked))
                {
                    // Selects the ratio list for RATIO_2, or for a concentration type with the
                    // ratio radio button checked.
                    if (!emptyRatioMergedSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]))
                        emptyRatioMergedSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k]);
                }
            }

            string xAxisLabel = "";
            double y = 0, y_min = 0, y_max = 0;
            if (cbName.Checked && cbWell.Checked)
            {
                // Emptiness is tested on w.SampleName here, which is also the name passed to
                // CheckSampleName.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.SampleName == "")
                    xAxisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel;
                else
                {
                    xAxisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel;

                    xAxisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, xAxisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel, MainForm.IncrementMode.WELL);
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, xAxisLabel.Length);
                }
            }
            else if (cbName.Checked)
            {
                // The name-only branch reads w.SampleName and passes IncrementMode.NONE, without
                // appending the well label.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[selectedWellCounter].w.SampleName == "")
                    xAxisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[selectedWellCounter].w.FixedLabel;
                else
                {
                    xAxisLabel = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[selectedWellCounter].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel);

                    xAxisLabel = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, xAxisLabel, MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel, MainForm.IncrementMode.NONE);
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, xAxisLabel.Length);
                }
            }
            else if (cbWell.Checked)
            {
                // Well-only labels use w.FixedLabel unchanged and do not affect
                // MaxSampleNameLength.
                xAxisLabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.FixedLabel;
            }

            // A null or empty label becomes a single space, as in the other overload.
            if ((xAxisLabel == null) || (xAxisLabel == ""))
                xAxisLabel = " ";

            if (!UseNonValueLabels)
            {
                // Numeric mode extracts the x value from w.SampleName. An empty result becomes "0"
                // and ends at 1e-10.
                xAxisLabel = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[k].w.SampleName);
                if (xAxisLabel == "")
                    xAxisLabel = 0.ToString();
                double xAxisValue = 0;
                bool IsNumeric = double.TryParse(xAxisLabel, out xAxisValue);

                if (IsNumeric)
                {
                    // Values at or below zero on a logarithmic axis go to 1e-10. On a linear axis
                    // only exact zero does.
                    if (xAxisValue <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        chart.Series[SeriesName1].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName2].Points.AddXY(1e-10, y_min);
                        chart.Series[SeriesName3].Points.AddXY(1e-10, y_max);
                        chart.Series[SeriesName4].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName5].Points.AddXY(1e-10, y);
                    }
                    else if (xAxisValue == 0)
                    {
                        chart.Series[SeriesName1].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName2].Points.AddXY(1e-10, y_min);
                        chart.Series[SeriesName3].Points.AddXY(1e-10, y_max);
                        chart.Series[SeriesName4].Points.AddXY(1e-10, y);
                        chart.Series[SeriesName5].Points.AddXY(1e-10, y);
                    }
                    else
                    {
                        chart.Series[SeriesName1].Points.AddXY(xAxisValue, y);
                        chart.Series[SeriesName2].Points.AddXY(xAxisValue, y_min);
                        chart.Series[SeriesName3].Points.AddXY(xAxisValue, y_max);
                        chart.Series[SeriesName4].Points.AddXY(xAxisValue, y);
                        chart.Series[SeriesName5].Points.AddXY(xAxisValue, y);
                    }
                }
                else
                {
                    // Unparseable text is placed as a category label.
                    chart.Series[SeriesName1].Points.AddXY(xAxisLabel, y);
                    chart.Series[SeriesName2].Points.AddXY(xAxisLabel, y_min);
                    chart.Series[SeriesName3].Points.AddXY(xAxisLabel, y_max);
                    chart.Series[SeriesName4].Points.AddXY(xAxisLabel, y);
                    chart.Series[SeriesName5].Points.AddXY(xAxisLabel, y);
                }
            }
            else
            {
                // The default mode adds the built label as the x category for all five series.
                chart.Series[SeriesName1].Points.AddXY(xAxisLabel, y);
                chart.Series[SeriesName2].Points.AddXY(xAxisLabel, y_min);
                chart.Series[SeriesName3].Points.AddXY(xAxisLabel, y_max);
                chart.Series[SeriesName4].Points.AddXY(xAxisLabel, y);
                chart.Series[SeriesName5].Points.AddXY(xAxisLabel, y);
            }


            // The styling again assumes each series had exactly k points before this call, so
            // Points[k] is the new placeholder.
            string seriesName = SeriesName1;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;


            seriesName = SeriesName2;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;

            seriesName = SeriesName3;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;

            // The fourth and fifth series are only made invisible here. Their Y slots keep
            // whatever values AddXY gave them.
            seriesName = SeriesName4;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;

            seriesName = SeriesName5;
            chart.Series[seriesName].Points[k].MarkerBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelBorderColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerColor = Color.Transparent;
            chart.Series[seriesName].Points[k].MarkerStyle = MarkerStyle.None;
            chart.Series[seriesName].Points[k].Color = Color.Transparent;
            chart.Series[seriesName].Points[k].Label = "";
            chart.Series[seriesName].Points[k].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[k].LabelBackColor = Color.Transparent;
            chart.Series[seriesName].Points[k].LabelForeColor = Color.Transparent;
        }
    }
}
