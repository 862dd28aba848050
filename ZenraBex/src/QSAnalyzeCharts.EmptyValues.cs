/*
 * Adds a placeholder point for a selected plate well that has no value to show, so that five
 * parallel chart series each gain one more point at the same position while nothing of it is
 * drawn. Each call first records the well in one of the empty-well lists kept on this control. The
 * list is chosen by the first series name and, for the generic series, by the current analysis
 * chart type and the concentration chart's radio buttons. It then builds the point's x text from
 * the well's sample name and fixed label according to two check boxes or, when numeric x values
 * are requested, parses a number from the sample name. The same point is appended to all five
 * series, and the newest point of each series is then made transparent with no marker or label;
 * the two overloads differ in parameter order and in whether the fourth and fifth series get their
 * Y values zeroed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {
        #region public methods

        /// <summary>
        /// Appends one invisible point with Y value 0 to each of the five named series for the well
        /// at index selectedWellCounter of the analysis table's selected well list. Preconditions:
        /// the index is valid for that list, every series name exists in chart.Series, and all five
        /// series hold the same number of points before the call, because the point styled
        /// afterwards in each series is found from the point count of the first series only. The
        /// fourth and fifth series must also carry at least three Y values per point, as this
        /// overload writes YValues[0] to [2] on them. MaxSampleNameLength is only ever raised,
        /// never lowered.
        /// </summary>
        public void SetEmptyValue(int selectedWellCounter, QSChart chart, CheckBox cbName, CheckBox cbWell, string SeriesName1, string SeriesName2, string SeriesName3, string SeriesName4, 
            string SeriesName5, ref int MaxSampleNameLength, bool UseNonValueLabels = true)
        {
            // Until the styling step, pIdx is the well index into the selected well list; further
            // down the same variable is reused as the index of the newly appended chart point.
            int pIdx = selectedWellCounter;

            // Records the well as empty in the list that matches the first series name. The
            // Contains check keeps each well at most once per list, so calling again for the same
            // well adds nothing. A first series name other than the three tested here records the
            // well in no list at all.
            if (SeriesName1 == "SeriesFAMConc")
            {
                if (!emptyFAMConcSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                {
                    this.emptyFAMConcSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                }
            }
            else if (SeriesName1 == "SeriesVICConc")
            {
                if (!emptyVICConcSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                {
                    this.emptyVICConcSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                }
            }
            else if (SeriesName1 == "Series")
            {
                // For the generic series the list depends on the analysis chart type: a CNV chart,
                // or any of the three concentration chart types while the CNV radio button is
                // checked, sends the well to the CNV list.
                if ( (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV) ||
                    ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION) ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)) && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked == true ))
                {
                    if (!emptyCNVSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                    {
                        this.emptyCNVSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                    }
                }
                else if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2) ||
                    ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION) ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)) && qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked == true ))
                {
                    // Reached for a RATIO_2 chart, or a concentration chart with the Ratio2 radio
                    // button checked. When neither this test nor the CNV test holds, for example
                    // with any other chart type, the well is recorded nowhere.
                    if (!emptyRatioSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                    {
                        this.emptyRatioSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                    }
                }
            }

            // sName starts empty so that, with neither check box ticked, it falls through
            // unchanged to the single-space substitution below.
            string sName = "";
            // val is the Y value of every point this method adds and is never changed; the points
            // are placeholders, not measurements.
            double val = 0.0;
            // With both the name and well check boxes ticked, the x text combines the sample name
            // with the well's fixed label.
            if ((cbName.Checked == true) && (cbWell.Checked == true))
            {
                // A well without a sample name is labelled by its fixed label alone, and in that
                // case MaxSampleNameLength is left unchanged.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.SampleName == "")
                {
                    sName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel;
                }
                else
                {
                    // CheckSampleName receives the sample name and fixed label, and its result has
                    // the fixed label appended; the combined text is then passed through
                    // adjustSampleNameForDisplay with IncrementMode.WELL, whereas the name-only
                    // branch passes IncrementMode.NONE.
                    sName = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel) +
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel;
                    sName = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sName,
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel, MainForm.IncrementMode.WELL);
                    // The ref parameter carries the longest adjusted label seen so far across
                    // calls: with a running value of 8, an 11-character label raises it to 11,
                    // while a 5-character label leaves it at 8.
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, sName.Length);
                }
            }
            else if (cbName.Checked == true)
            {
                // Name only: like the branch above, but the fixed label is not appended and the
                // adjustment uses IncrementMode.NONE. selectedWellCounter and pIdx still hold the
                // same value here, so both expressions index the same well.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellCounter].w.SampleName == "")
                {
                    sName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellCounter].w.FixedLabel;
                }
                else
                {
                    sName = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellCounter].w.SampleName, MainForm.QSMainForm.
                        QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel);
                    sName = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sName,
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel, MainForm.IncrementMode.NONE);
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, sName.Length);
                }
            }
            else if (cbWell.Checked == true)
            {
                // Well only: the fixed label is the whole x text and the maximum label length is
                // not touched.
                sName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel;
            }

            // A null label, for instance from a null fixed label, and an empty one, from neither
            // check box being ticked, both become a single space, so the point always gets
            // non-empty x text.
            if (sName == null)
                sName = " ";

            if (sName == "")
                sName = " ";

            double xVal;
            // Numeric mode: when UseNonValueLabels is false, the label built above is replaced by
            // the result of ExtractDecimalNumbers on the raw sample name. The MaxSampleNameLength
            // update made above still stands.
            if (UseNonValueLabels == false)
            {
                sName = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.SampleName);

                // An empty extraction result is treated as "0", so it parses and lands on the
                // small positive x value below instead of becoming a text label.
                if (sName == "")
                    sName = "0";

                xVal = 0;
                // double.TryParse uses the current culture. Text that does not parse is still
                // plotted, but as a string x value in the final else branch.
                if (double.TryParse(sName, out xVal))
                {
                    // A non-positive x on a logarithmic x axis is replaced by 1e-10, since a
                    // logarithmic axis cannot place zero or negative values. This path needs a
                    // chart area named "Default". For example, "-3" becomes 1e-10 on a logarithmic
                    // axis, while on a linear axis it is plotted at -3.
                    if ((xVal <= 0) && (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true))
                    {
                        chart.Series[SeriesName1].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName2].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName3].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName4].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName5].Points.AddXY(.0000000001, val);
                    }
                    else if (xVal == 0)
                    {
                        // On any axis, an x of exactly zero is also moved to 1e-10, so "0" and an
                        // empty extraction result plot at the same x on both axis types.
                        chart.Series[SeriesName1].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName2].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName3].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName4].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName5].Points.AddXY(.0000000001, val);
                    }
                    else
                    {
                        // A positive value, for example 12.5 parsed from the extraction, is
                        // plotted at x = 12.5. A negative value on a linear axis also arrives here
                        // and is plotted as it is.
                        chart.Series[SeriesName1].Points.AddXY(xVal, val);
                        chart.Series[SeriesName2].Points.AddXY(xVal, val);
                        chart.Series[SeriesName3].Points.AddXY(xVal, val);
                        chart.Series[SeriesName4].Points.AddXY(xVal, val);
                        chart.Series[SeriesName5].Points.AddXY(xVal, val);
                    }
                }
                else
                {
                    // When the extraction result does not parse as a number, it is added as a
                    // string x value, the same way the label path below adds its text.
                    chart.Series[SeriesName1].Points.AddXY(sName, val);
                    chart.Series[SeriesName2].Points.AddXY(sName, val);
                    chart.Series[SeriesName3].Points.AddXY(sName, val);
                    chart.Series[SeriesName4].Points.AddXY(sName, val);
                    chart.Series[SeriesName5].Points.AddXY(sName, val);
                }
            }
            else
            {
                // Label mode: the display label built above becomes the x value of the new point
                // in each of the five series.
                chart.Series[SeriesName1].Points.AddXY(sName, val);
                chart.Series[SeriesName2].Points.AddXY(sName, val);
                chart.Series[SeriesName3].Points.AddXY(sName, val);
                chart.Series[SeriesName4].Points.AddXY(sName, val);
                chart.Series[SeriesName5].Points.AddXY(sName, val);
            }

            // The point index comes from the first series' count and is reused for the other four
            // series. This is why all five series must have the same length: with a longer series,
            // an older point of that series would be restyled instead of the new one.
            string seriesName = SeriesName1;
            pIdx = chart.Series[seriesName].Points.Count - 1;
            // Every colour on the point, its marker and its label is set to transparent, the
            // marker style to None and the label text cleared. The point keeps its x slot in the
            // series but shows nothing.
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            // The second and third series get the same styling and keep the Y value that AddXY
            // gave them.
            seriesName = SeriesName2;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            seriesName = SeriesName3;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            seriesName = SeriesName4;
            // For the fourth and fifth series, the first three Y values are also set to 0.0. AddXY
            // supplied only one Y value, so these writes require the series to hold at least three
            // Y values per point.
            chart.Series[seriesName].Points[pIdx].YValues[0] = 0.0;
            chart.Series[seriesName].Points[pIdx].YValues[1] = 0.0;
            chart.Series[seriesName].Points[pIdx].YValues[2] = 0.0;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            // The fifth series is treated exactly like the fourth, at the same point index.
            seriesName = SeriesName5;
            chart.Series[seriesName].Points[pIdx].YValues[0] = 0.0;
            chart.Series[seriesName].Points[pIdx].YValues[1] = 0.0;
            chart.Series[seriesName].Points[pIdx].YValues[2] = 0.0;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;
        }



        /// <summary>
        /// Second overload: the same steps and preconditions as the one above, with the check boxes
        /// passed after the five series names. It differs only in leaving the Y values of the
        /// fourth and fifth series as AddXY set them, the first at 0.0, instead of zeroing three of
        /// them. As a result, it places no minimum on how many Y values those series carry.
        /// </summary>
        public void SetEmptyValue(int selectedWellCounter, QSChart chart,
            string SeriesName1, string SeriesName2, string SeriesName3, string SeriesName4, string SeriesName5,
            CheckBox cbName, CheckBox cbWell, ref int MaxSampleNameLength, bool UseNonValueLabels = true)
        {
            // As above, pIdx first indexes the selected well list and is later reused for the new
            // point's index in the series.
            int pIdx = selectedWellCounter;

            // The empty-well lists are fields shared with the other overload, so a well recorded
            // by either overload is found by the Contains check of the other and is not added
            // twice.
            if (SeriesName1 == "SeriesFAMConc")
            {
                if (!emptyFAMConcSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                {
                    this.emptyFAMConcSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                }
            }
            else if (SeriesName1 == "SeriesVICConc")
            {
                if (!emptyVICConcSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                {
                    this.emptyVICConcSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                }
            }
            else if (SeriesName1 == "Series")
            {
                // Because this test comes first, a concentration chart with both radio buttons
                // reporting checked records the well only in the CNV list, never in the ratio
                // list.
                if ( (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV) ||
                    ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION) ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)) && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked == true ))
                {
                    if (!emptyCNVSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                    {
                        this.emptyCNVSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                    }
                }
                else if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2) ||
                    ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION) ||
                    (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)) && qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked == true ))
                {
                    if (!emptyRatioSelectedAnalyzePlateWellList.Contains(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]))
                    {
                        this.emptyRatioSelectedAnalyzePlateWellList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx]);
                    }
                }
            }

            // The Y value stays 0.0 here as well, and an empty sName reaches the single-space
            // substitution when neither check box is ticked.
            string sName = "";
            double val = 0.0;
            // Label choice by check boxes: name and well gives the adjusted CheckSampleName output
            // with the fixed label appended, name only gives it without the fixed label, and well
            // only gives the fixed label. A blank sample name falls back to the fixed label in
            // both name branches.
            if ((cbName.Checked == true) && (cbWell.Checked == true))
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.SampleName == "")
                {
                    sName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel;
                }
                else
                {
                    sName = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel) +
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel;
                    sName = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sName,
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel, MainForm.IncrementMode.WELL);
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, sName.Length);
                }
            }
            else if (cbName.Checked == true)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellCounter].w.SampleName == "")
                {
                    sName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellCounter].w.FixedLabel;
                }
                else
                {
                    sName = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[selectedWellCounter].w.SampleName, MainForm.QSMainForm.
                        QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel);
                    sName = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, sName,
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel, MainForm.IncrementMode.NONE);
                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, sName.Length);
                }
            }
            else if (cbWell.Checked == true)
            {
                sName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.FixedLabel;
            }

            // Null and empty labels both become one space before the point is added.
            if (sName == null)
                sName = " ";

            if (sName == "")
                sName = " ";

            double xVal;
            // With UseNonValueLabels false, the x value is taken from the sample name's extracted
            // number rather than from the display label built above.
            if (UseNonValueLabels == false)
            {
                sName = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[pIdx].w.SampleName);

                if (sName == "")
                    sName = "0";

                xVal = 0;
                if (double.TryParse(sName, out xVal))
                {
                    // Example: an extraction of "0" parses to 0 and plots at 1e-10 on either axis
                    // type, while "-2" goes to 1e-10 only on a logarithmic axis and stays at -2 on
                    // a linear one.
                    if ((xVal <= 0) && (chart.ChartAreas["Default"].AxisX.IsLogarithmic == true))
                    {
                        chart.Series[SeriesName1].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName2].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName3].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName4].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName5].Points.AddXY(.0000000001, val);
                    }
                    else if (xVal == 0)
                    {
                        chart.Series[SeriesName1].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName2].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName3].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName4].Points.AddXY(.0000000001, val);
                        chart.Series[SeriesName5].Points.AddXY(.0000000001, val);
                    }
                    else
                    {
                        chart.Series[SeriesName1].Points.AddXY(xVal, val);
                        chart.Series[SeriesName2].Points.AddXY(xVal, val);
                        chart.Series[SeriesName3].Points.AddXY(xVal, val);
                        chart.Series[SeriesName4].Points.AddXY(xVal, val);
                        chart.Series[SeriesName5].Points.AddXY(xVal, val);
                    }
                }
                else
                {
                    chart.Series[SeriesName1].Points.AddXY(sName, val);
                    chart.Series[SeriesName2].Points.AddXY(sName, val);
                    chart.Series[SeriesName3].Points.AddXY(sName, val);
                    chart.Series[SeriesName4].Points.AddXY(sName, val);
                    chart.Series[SeriesName5].Points.AddXY(sName, val);
                }
            }
            else
            {
                chart.Series[SeriesName1].Points.AddXY(sName, val);
                chart.Series[SeriesName2].Points.AddXY(sName, val);
                chart.Series[SeriesName3].Points.AddXY(sName, val);
                chart.Series[SeriesName4].Points.AddXY(sName, val);
                chart.Series[SeriesName5].Points.AddXY(sName, val);
            }

            string seriesName = SeriesName1;
            // The new point's index is the first series' last index, applied to all five series,
            // which again relies on them having equal lengths.
            pIdx = chart.Series[seriesName].Points.Count - 1;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            seriesName = SeriesName2;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            seriesName = SeriesName3;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            // Unlike the first overload, the fourth series is only restyled here; its Y values
            // stay as AddXY left them.
            seriesName = SeriesName4;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;

            // The fifth series likewise is only restyled, at the same point index as the other
            // four.
            seriesName = SeriesName5;
            chart.Series[seriesName].Points[pIdx].MarkerBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelBorderColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            chart.Series[seriesName].Points[pIdx].Color = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].Label = "";
            chart.Series[seriesName].Points[pIdx].IsValueShownAsLabel = false;
            chart.Series[seriesName].Points[pIdx].LabelBackColor = System.Drawing.Color.Transparent;
            chart.Series[seriesName].Points[pIdx].LabelForeColor = System.Drawing.Color.Transparent;
        }




        #endregion public methods
    }
}
