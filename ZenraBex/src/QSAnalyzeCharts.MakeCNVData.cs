/*
 * Builds the copy-number scatter for either the CNV chart or the concentration chart. It first
 * empties the point and error-bar series, then walks the merged well selection, the single well
 * selection, or both in that order. Each copy-number well becomes one point on Series, SeriesMax,
 * SeriesMin, ErrorBar and RWErrorBar, while wells lacking data are handed to SetEmptyValueMerged
 * or SetEmptyValue. The shared counter j is the point index into all five series, so the merged
 * pass must run before the single pass and every path must keep j in step with the points added.
 * The axis bounds grow through the out parameters as wells are plotted, and are defaulted and
 * swapped at the end so the caller receives a whole-number range with min not above max.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;


namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        #region CNV chart Initiailization
		/// <summary>
		/// Fills the chart's series with one marker per well, taken from the merged selection, the
		/// single selection, or both. It also adds Poisson and total-interval error bars. The axis
		/// limits come back rounded to whole numbers. j returns the number of wells visited,
		/// charted or not. MaxSampleNameLength is the longest sample-name label built.
		/// </summary>
		public void MakeCNVData(QSChart chart, bool show68Percent, out double minAmplitudeX, out double maxAmplitudeX, out double minAmplitudeY, out double maxAmplitudeY, out int j, bool showLabel, bool isMerged, out int MaxSampleNameLength, out bool UseNonValueLabels)
        {
            // The out values start at 0 and are only widened with Min/Max, so both axis ranges
            // always contain 0.
            MaxSampleNameLength = 0;
            // The X bounds are only widened from these zeros. When no well is charted, both stay 0
            // until the defaults at the end raise maxAmplitudeX to 1, giving an X range of 0 to 1.
            minAmplitudeX = 0;
            maxAmplitudeX = 0;
            minAmplitudeY = 0;
            maxAmplitudeY = 0;
            // j is the shared index into the Points collections of all five common series. After
            // each charted well's AddXY calls it must equal the index of the point just added,
            // because the styling code reads Points[j] rather than the last point of each series.
            j = 0;
            // LabelData keeps its value between wells. When none of the label branches below
            // applies to a well, the point reuses the last label assigned, which may come from an
            // earlier well.
            String LabelData = "";

            /*
             * We will use one series to hold all point markers
             * We will use one list to hold all Error bars
             */

            chart.Series["Series"].MarkerStyle = MarkerStyle.Circle;
            chart.Series["Series"].MarkerSize = 10;

            // Smart labels let the chart move value labels away from overlapping markers. With a
            // transparent, zero-width callout line and callout style None, a moved label is drawn
            // without any connector back to its point.
            chart.Series["Series"].SmartLabelStyle.Enabled = true;
            chart.Series["Series"].SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
            chart.Series["Series"].SmartLabelStyle.CalloutLineWidth = 0;
            chart.Series["Series"].SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;

            
            //When we end up removing all the values for sn, the series still contain older values unless we clear them
            ClearPointsQuick(chart.Series["Series"].Points);
            // All five common series are emptied before any point is added. The j index assumes
            // each series starts with zero points, so leaving old points in any one of them would
            // make Points[j] address a stale point.
            ClearPointsQuick(chart.Series["SeriesMax"].Points);
            ClearPointsQuick(chart.Series["SeriesMin"].Points);
            ClearPointsQuick(chart.Series["ErrorBar"].Points);
            ClearPointsQuick(chart.Series["RWErrorBar"].Points);

            
            // The 9.75-point bold size is multiplied by MainForm.scaleRatioY, so label text
            // follows the form's vertical scaling. A new Font object is created for each series on
            // every call.
            chart.Series["Series"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            chart.Series["SeriesMax"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            chart.Series["SeriesMin"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));

            // Series1 to Series5 exist only on the CNV chart. Touching them on another chart would
            // fail on the missing series names.
            if (chart == qsCNVChartCtrl1.chart)   //only have the 5 series in the cnv chart
            {
                // Series1 to Series5 receive no points anywhere in this method. They are only
                // emptied and given the scaled font, so earlier data does not remain visible on
                // the CNV chart.
                ClearPointsQuick(chart.Series["Series1"].Points);
                ClearPointsQuick(chart.Series["Series2"].Points);
                ClearPointsQuick(chart.Series["Series3"].Points);
                ClearPointsQuick(chart.Series["Series4"].Points);
                ClearPointsQuick(chart.Series["Series5"].Points);
                ClearPointsQuick(chart.Series["ErrorBar"].Points);

                chart.Series["Series1"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
                chart.Series["Series2"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
                chart.Series["Series3"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
                chart.Series["Series4"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
                chart.Series["Series5"].Font = new System.Drawing.Font("Microsoft Sans Serif", MainForm.scaleRatioY * (float)9.75, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));


            }

            // Markers are recolored only after FindExperimentColor returns true, and that call
            // also sets color, so this starting blue does not reach any marker.
            Color color = Color.Blue;
            // y, max and min hold the plotted copy number and the upper and lower Poisson bounds
            // of the current well. They live outside both loops, so every empty path zeroes them
            // before moving on to the next well.
            double y = 0;
            double max = 0;
            double min = 0;

            // confIntHigh and confIntLow receive the extra confidence bounds from
            // CalculateCopyNumberPerWell in the single pass, and are then written onto the well as
            // CNVMin68 and CNVMax68.
            double confIntHigh = 0, confIntLow = 0;

            // A null value means the well has no total interval, and its RW bar is hidden instead
            // of drawn.
            double? totErrHigh = null, totErrLow = null;  //The RW amplitudes

            // valueToolTip is rebuilt for each charted well from its well label and sample name.
            // In the merged pass it also includes the merged well string. It is the prefix of
            // every tooltip set on that well's points.
            string valueToolTip;
            
            // UseNonValueLabels stays true unless the numeric x-axis box is checked. The label
            // code below needs both checkBoxValue checked and this flag false before it parses
            // numbers out of sample names.
            UseNonValueLabels = true;
            // nonValueLabelCount supplies the x value for sample names that contain no number and
            // for labels that do not parse. Because it is only ever 0, all such wells share the
            // same x.
            int nonValueLabelCount = 0;
            bool useDoubleFormat = false;
            // useDoubleFormat is read from the checkBoxValue of whichever control owns the target
            // chart. For any other chart it stays false, and points then always use text x values.
            if (chart == qsCNVChartCtrl1.chart)
            {
                useDoubleFormat = qsCNVChartCtrl1.checkBoxValue.Checked;
            }
            else if (chart == qsConcentrationChartCtrl1.chart)
            {
                useDoubleFormat = qsConcentrationChartCtrl1.checkBoxValue.Checked;
            }

            // The merged pass runs only outside SINGLE mode and only when merged groups exist.
            bool mergedSupportRequired = (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0);

            // The merged pass plots one point for each entry of MergedSelectedList. It reads the
            // CNV values already stored on the merged well objects and does not call
            // CalculateCopyNumberPerWell.
            if (mergedSupportRequired)
            {

            if (useDoubleFormat)
            {
                // Setting UseNonValueLabels to false lets the checkBoxValue branches further down
                // turn sample names into numbers. Those branches are ranked above the name and
                // well label boxes.
                UseNonValueLabels = false;
                // Each merged sample name is run through ExtractDecimalNumbers, and an empty
                // result is replaced by the text of nonValueLabelCount, which is "0".
                for (int z = 0; z < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; z++)
                {
                    LabelData = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[z].w.SampleName);
                    if (LabelData == "")
                    {
                        nonValueLabelCount = 0;
                        LabelData = nonValueLabelCount.ToString();
                    }
                }
            }


            // tempMergedWell is the merged entry being plotted. Its own SampleName drives the axis
            // labels, while its w supplies the experiment type, concentrations, CNV values, well
            // label and the sample name shown in the tooltip.
            QSMiniWellInfoCtrl tempMergedWell = null;
            // conversionFailed is set to true only inside the checkBoxValue branches. Once set, it
            // selects the numeric-x plotting path instead of the plain text-label path.
            bool conversionFailed = false;
            
            // i is the position in MergedSelectedList. SetEmptyValueMerged and
            // GetWellStringForMergedWell both receive it, so those helpers look up the same merged
            // entry by position.
            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
            {
                // The entry is fetched at the top of every iteration, including for wells that end
                // up on an empty path.
                tempMergedWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i];

                // Only copy-number wells are charted. Any other experiment type goes to the empty
                // path, but j is still advanced.
                if (tempMergedWell.w.ExperimentType == "Copy Number Variation")
                {
                    // A copy number needs both channels. A missing or zero concentration in either
                    // channel, or a missing CNV, leaves the well uncharted while still advancing
                    // j.
                    if (tempMergedWell.w.Concentration[0] == null || tempMergedWell.w.Concentration[0] == 0 || tempMergedWell.w.Concentration[1] == null || tempMergedWell.w.Concentration[1] == 0 || tempMergedWell.w.CNV == null)
                    {
                        y = 0;
                        max = 0;
                        min = 0;

                        // SetEmptyValueMerged receives the well position, the target chart and the
                        // five series names. MaxSampleNameLength is passed by reference so that
                        // the callee can update it as well.
                        SetEmptyValueMerged(i, chart, qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        // Every path through this loop adds exactly 1 to j. After the merged pass,
                        // j therefore equals MergedSelectedList.Count. For example, six merged
                        // entries leave j at 6, whether or not each entry was charted.
                        j += 1;
                        continue;

                    }

                    // This test reads the y, max and min left over from the previous well, or the
                    // zeros set before the loop. The freshly converted values are tested again
                    // further down.
                    if (!Double.IsNaN(y) && !Double.IsNaN(max) && !Double.IsNaN(min))
                    {
                        // propertyValue and propertyValue2 receive the upper and lower 68% bound
                        // texts. They are used as max and min only when show68Percent is set.
                        string propertyValue = "";
                        string propertyValue2 = "";
                        string cnvMaxText, cnvMinText;
                        // rwMaxText and rwMinText start out empty and stay empty when the well has
                        // no total interval. They are read only by the Total tooltip, which is
                        // built only when both bounds exist.
                        string rwMaxText = "", rwMinText = "";



                        // This first call is kept only for its out values, the 68% bounds. Its
                        // returned copy-number text is overwritten by the second call, and that
                        // second text is what gets plotted and shown in the tooltips.
                        string ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot = tempMergedWell.w.GetCNVAndConfInterval68(out propertyValue, out propertyValue2);
                        // GetCNVAndConfInterval returns the copy number as text and fills
                        // cnvMaxText and cnvMinText. Those same texts appear word for word in the
                        // Poisson tooltips, so the tooltips show the well's own formatting rather
                        // than the clamped doubles.
                        ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot = tempMergedWell.w.GetCNVAndConfInterval(out cnvMaxText, out cnvMinText);

                        y = Math.Max(0, Convert.ToDouble(ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot));

                        // show68Percent picks the 68% interval for the Poisson bars. Otherwise the
                        // full interval text is used.
                        if (show68Percent)
                        {
                            // Example: with show68Percent set and bound texts "2.4" and "1.8", the
                            // Poisson bar runs from 1.8 to 2.4 around y, and the wider full
                            // interval is not drawn.
                            max = Math.Max(0, Convert.ToDouble(propertyValue));
                            min = Math.Max(0, Convert.ToDouble(propertyValue2));
                        }
                        else
                        {
                            max = Math.Max(0, Convert.ToDouble(cnvMaxText));
                            min = Math.Max(0, Convert.ToDouble(cnvMinText));
                        }

                        // Because Math.Max(0, NaN) returns NaN, a "NaN" text from either call
                        // survives the clamp and is caught here. The well then takes the same
                        // empty path as a well with missing data.
                        if (Double.IsNaN(y) || Double.IsNaN(max) || Double.IsNaN(min))
                        {
                            y = 0;
                            max = 0;
                            min = 0;

                            SetEmptyValueMerged(i, chart, qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                            j += 1;
                            continue;
                        }

                        // The per-well Min and Max start at 0, so the Y range always includes 0.
                        // Example: y 2.1, bars 1.7 to 2.6 and a total interval of 1.4 to 2.9 give
                        // Min 0 and Max 2.9. maxAmplitudeY then becomes 3 after the ceiling below.
                        double Min = 0;
                        double Max = 0;


                        // The total interval is used only when both of its bounds are present.
                        if ((tempMergedWell.w.RWCNVMax != null) && (tempMergedWell.w.RWCNVMin != null))
                        {
                            // show68Percent chooses between the 68% and full total intervals in
                            // the same way it chooses the Poisson bounds, so the gold bar and the
                            // Poisson bar always describe the same confidence level.
                            if (show68Percent)
                            {
                                // Both variants fill the same two texts, so the code below does
                                // not depend on which one ran.
                                tempMergedWell.w.GetRWCNVConfInterval68(out rwMaxText, out rwMinText);
                            }
                            else
                            {
                                tempMergedWell.w.GetRWCNVConfInterval(out rwMaxText, out rwMinText);
                            }
                            // The total bounds are clamped at 0 like the Poisson values. A
                            // negative lower bound therefore draws the gold bar down to the axis
                            // instead of below it.
                            totErrHigh = Math.Max(0, Convert.ToDouble(rwMaxText));
                            totErrLow = Math.Max(0, Convert.ToDouble(rwMinText));
                            // The total interval is included in the Y range so that the gold bars
                            // are not clipped by the axis limits.
                            Min = Math.Min(Min, (double)totErrHigh);
                            Min = Math.Min(Min, (double)totErrLow);
                            Max = Math.Max(Max, (double)totErrHigh);
                            Max = Math.Max(Max, (double)totErrLow);
                            
                        }
                        else
                        {
                            // These nullable bounds live outside the loop, and in fact outside
                            // both passes. Without this reset, a well with no total interval would
                            // inherit the previous well's gold bar and its Total tooltip.
                            totErrHigh = null;
                            totErrLow = null;
                        }


                        // The point and both Poisson bounds widen the per-well range after the
                        // total interval has done so. The order does not change the result,
                        // because Min and Max are plain running extremes.
                        Min = Math.Min(Min, y);
                        Min = Math.Min(Min, max);
                        Min = Math.Min(Min, min);
                        Min = Math.Min(Min, 0); //Assume 0 is always a min value.

                        Max = Math.Max(Max, y);
                        Max = Math.Max(Max, max);
                        Max = Math.Max(Max, min);

                        // The method-wide Y range only grows: a charted well can raise
                        // maxAmplitudeY but can never lower it. Uncharted wells do not touch it at
                        // all.
                        minAmplitudeY = Math.Min(minAmplitudeY, Min);
                        maxAmplitudeY = Math.Max(maxAmplitudeY, Max);

                        // maxAmplitudeX is rounded up from its value so far. The x-placement code
                        // below widens it again for this well and rounds it once more.
                        maxAmplitudeX = Math.Ceiling(maxAmplitudeX);

                        // Every input here is clamped at 0 and Min starts at 0, so minAmplitudeY
                        // stays 0 on this path. maxAmplitudeY is rounded up to a whole number, for
                        // example 2.9 becomes 3.
                        minAmplitudeY = (int)(Math.Floor(minAmplitudeY));
                        maxAmplitudeY = (int)(Math.Ceiling(maxAmplitudeY));

                        // Label precedence on each chart: the numeric value first, then name plus
                        // well, then name alone, then well alone.
                        if (chart == qsCNVChartCtrl1.chart)
                        {

                            // In value mode the sample name is passed through
                            // ExtractDecimalNumbers. An empty result becomes the text of
                            // nonValueLabelCount, so the parsing step further down still receives
                            // something to parse.
                            if (qsCNVChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels )
                            {
                                // conversionFailed is never reset inside the loop. Once one well
                                // sets it, every later merged well takes the numeric-x path below,
                                // whatever label boxes are checked.
                                conversionFailed = true;
                                
                                LabelData = ExtractDecimalNumbers(tempMergedWell.SampleName);
                                // nonValueLabelCount is only ever set to 0 in this method. So
                                // every sample name with no digits in it is plotted at x = 0, or
                                // at 1E-10 after the zero handling below.
                                if (LabelData == "")
                                {
                                    nonValueLabelCount = 0;

                                    LabelData = nonValueLabelCount.ToString();
                                }
                            }
                            else if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked && qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                // A well with no sample name is labeled by its well label alone.
                                if (tempMergedWell.SampleName == "")
                                {
                                    LabelData = tempMergedWell.w.FixedLabel;
                                }
                                else
                                {
                                    // The sample name and the well label are joined, then adjusted
                                    // for display. The longest result is reported to the caller
                                    // through MaxSampleNameLength.
                                    LabelData = CheckSampleName(tempMergedWell.SampleName, tempMergedWell.w.FixedLabel) + tempMergedWell.w.FixedLabel;
                                    // adjustSampleNameForDisplay receives the well editor's
                                    // sample-name label, the joined text, the well label and
                                    // IncrementMode.WELL. The name-only branch passes
                                    // IncrementMode.NONE instead, and that is the only difference
                                    // between the two calls.
                                    LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, tempMergedWell.w.FixedLabel, MainForm.IncrementMode.WELL);
                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                }
                            }
                            else if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (tempMergedWell.SampleName == "")
                                {
                                    LabelData = tempMergedWell.w.FixedLabel;
                                }
                                else
                                {
                                    // In the name-only branch, the result of CheckSampleName is
                                    // used without the well label appended to it.
                                    LabelData = CheckSampleName(tempMergedWell.SampleName, tempMergedWell.w.FixedLabel);
                                    LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, tempMergedWell.w.FixedLabel, MainForm.IncrementMode.NONE);
                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                }
                            }
                            else if (qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                // With only the well box checked, the label is FixedLabel, and
                                // MaxSampleNameLength is not updated.
                                LabelData = tempMergedWell.w.FixedLabel;
                            }
                        }
                        else if (chart == qsConcentrationChartCtrl1.chart)
                        {
                            // The concentration chart repeats the CNV chart's label rules but
                            // reads its own checkboxes. A change to the label rules has to be made
                            // in both branches, and again in the single pass, to keep the charts
                            // consistent.
                            if (qsConcentrationChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels )
                            {
                                // conversionFailed is set here as well, so numeric x values on the
                                // concentration chart follow the same plotting path as on the CNV
                                // chart.
                                conversionFailed = true;
                                LabelData = ExtractDecimalNumbers(tempMergedWell.SampleName);
                                if (LabelData == "")
                                {
                                    nonValueLabelCount = 0;

                                    LabelData = nonValueLabelCount.ToString();
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked && qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                if (tempMergedWell.SampleName == "")
                                {
                                    LabelData = tempMergedWell.w.FixedLabel;
                                }
                                else
                                {
                                    LabelData = CheckSampleName(tempMergedWell.SampleName, tempMergedWell.w.FixedLabel) + tempMergedWell.w.FixedLabel;
                                    LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, tempMergedWell.w.FixedLabel, MainForm.IncrementMode.WELL);
                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                            {
                                if (tempMergedWell.SampleName == "")
                                {
                                    LabelData = tempMergedWell.w.FixedLabel;
                                }
                                else
                                {
                                    LabelData = CheckSampleName(tempMergedWell.SampleName, tempMergedWell.w.FixedLabel);
                                    LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, tempMergedWell.w.FixedLabel, MainForm.IncrementMode.NONE);
                                    MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                }
                            }
                            else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                            {
                                LabelData = tempMergedWell.w.FixedLabel;
                            }
                        }

                        // A null or empty label becomes a single space, so every point gets a
                        // non-empty x value.
                        if (LabelData == null)
                        {
                            LabelData = " ";
                        }
                        if (LabelData == "")
                        {
                            LabelData = " ";
                        }
                        string wellString;
                        // The merged tooltip includes the merged well string; the single-well
                        // tooltip at 787 does not.
                        GetWellStringForMergedWell(i, out wellString);
                        if (tempMergedWell.SampleName == "")
                        {
                            // Both tooltip forms end with a newline, so the "Poisson" or "Total"
                            // line that follows sits on its own row. When a sample name exists,
                            // the name takes the second row.
                            valueToolTip = tempMergedWell.w.FixedLabel + " " + wellString + " \n";
                        }
                        else
                        {
                            valueToolTip = tempMergedWell.w.FixedLabel + " " + wellString + "\n" + tempMergedWell.w.SampleName + "\n";
                        }
                        
                        if (conversionFailed)
                        {

                            // TryParse uses the current culture and accepts the "0" text produced
                            // for names without digits. Such wells therefore land in the zero
                            // branches below rather than on the text path.
                            double numericValueForLabel = 0;
                            if  (Double.TryParse(LabelData, out numericValueForLabel ))
                            {
                                // A logarithmic x axis cannot show zero or negative values. Such
                                // labels are moved to 1E-10 so the point still lands at the far
                                // left instead of failing to plot.
                                if (numericValueForLabel <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                {
                                    // All five series get the same x, so the marker, its two bound
                                    // markers and both error bars line up. ErrorBar and RWErrorBar
                                    // are first added at y, and their upper and lower values are
                                    // set afterwards.
                                    chart.Series["Series"].Points.AddXY((1E-10), y);
                                    chart.Series["SeriesMax"].Points.AddXY((1E-10), max);
                                    chart.Series["SeriesMin"].Points.AddXY((1E-10), min);
                                    chart.Series["ErrorBar"].Points.AddXY((1E-10), y);
                                    chart.Series["RWErrorBar"].Points.AddXY((1E-10), y);
                                }
                                else if (numericValueForLabel  == 0)
                                {
                                    // Zero is also moved to 1E-10 on a linear axis. As a result,
                                    // every zero-valued label gets the same x whichever axis type
                                    // is in use.
                                    chart.Series["Series"].Points.AddXY((1E-10), y);
                                    chart.Series["SeriesMax"].Points.AddXY((1E-10), max);
                                    chart.Series["SeriesMin"].Points.AddXY((1E-10), min);
                                    chart.Series["ErrorBar"].Points.AddXY((1E-10), y);
                                    chart.Series["RWErrorBar"].Points.AddXY((1E-10), y);
                                   
                                }
                                else
                                {
                                    // A positive value, or a negative value on a linear axis, is
                                    // used directly as the x coordinate.
                                    chart.Series["Series"].Points.AddXY(numericValueForLabel, y);
                                    chart.Series["SeriesMax"].Points.AddXY(numericValueForLabel, max);
                                    chart.Series["SeriesMin"].Points.AddXY(numericValueForLabel, min);
                                    chart.Series["ErrorBar"].Points.AddXY(numericValueForLabel, y);
                                    chart.Series["RWErrorBar"].Points.AddXY(numericValueForLabel, y);
                                    
                                }


                                // With numeric labels the X range follows the label values.
                                // minAmplitudeX started at 0, so it only drops below 0 for
                                // negative labels. Example: labels 2.3 and 7.6 give a range of 0
                                // to 8 after the ceiling.
                                minAmplitudeX = Math.Min(numericValueForLabel, minAmplitudeX);
                                maxAmplitudeX = Math.Max(numericValueForLabel, maxAmplitudeX);

                                maxAmplitudeX = Math.Ceiling(maxAmplitudeX);
                                // Example: on a linear axis a label of -0.4 is plotted at -0.4,
                                // and minAmplitudeX becomes Min(-0.4, 0) = -0.4, which is then
                                // floored to -1.
                                minAmplitudeX = (int)(Math.Floor(minAmplitudeX));
                                maxAmplitudeX = (int)(Math.Ceiling(maxAmplitudeX));
                            }
                            else
                            {
                                    // The label did not parse as a number, so the point is added
                                    // with the text "0" as its x value instead of a number.
                                    chart.Series["Series"].Points.AddXY(nonValueLabelCount.ToString(), y);
                                    chart.Series["SeriesMax"].Points.AddXY(nonValueLabelCount.ToString(), max);
                                    chart.Series["SeriesMin"].Points.AddXY(nonValueLabelCount.ToString(), min);
                                    chart.Series["ErrorBar"].Points.AddXY(nonValueLabelCount.ToString(), y);
                                    chart.Series["RWErrorBar"].Points.AddXY(nonValueLabelCount.ToString(), y);


                                    // With text x values the range counts wells by their loop
                                    // index i, and the minimum is pinned to 0.
                                    minAmplitudeX = Math.Min(i, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                                    maxAmplitudeX = Math.Ceiling(maxAmplitudeX);
                                    minAmplitudeX = (int)(Math.Floor(minAmplitudeX));
                                    minAmplitudeX = 0; //do not touch y axis
                                    maxAmplitudeX = (int)(Math.Ceiling(maxAmplitudeX));

                             }
                            
                        }
                        else
                        {
                            // The label text itself is passed as the x argument, so the point's x
                            // carries no usable number. For this reason the X range is measured
                            // with the loop index i instead.
                            chart.Series["Series"].Points.AddXY(LabelData, y);
                            chart.Series["SeriesMax"].Points.AddXY(LabelData, max);
                            chart.Series["SeriesMin"].Points.AddXY(LabelData, min);
                            chart.Series["ErrorBar"].Points.AddXY(LabelData, y);
                            chart.Series["RWErrorBar"].Points.AddXY(LabelData, y);


                            // Example: if the last of five merged wells is charted, i = 4 gives an
                            // X range of 0 to 4, because the minimum is pinned at 0 just below.
                            minAmplitudeX = Math.Min(i, minAmplitudeX);
                            maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                            maxAmplitudeX = Math.Ceiling(maxAmplitudeX);
                            minAmplitudeX = (int)(Math.Floor(minAmplitudeX));
                            minAmplitudeX = 0; //do not touch y axis
                            maxAmplitudeX = (int)(Math.Ceiling(maxAmplitudeX));
                        }


                        // Tooltips read "Poisson high,value,low", using the texts returned by
                        // GetCNVAndConfInterval.
                        chart.Series["Series"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;
                        chart.Series["SeriesMax"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;
                        chart.Series["SeriesMin"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;
                        // The error bar is centred on the copy number. Index 1 holds max and index
                        // 2 holds min. This requires point j to exist in ErrorBar.
                        chart.Series["ErrorBar"].Points[j].YValues[0] = y;
                        chart.Series["ErrorBar"].Points[j].YValues[1] = max;
                        chart.Series["ErrorBar"].Points[j].YValues[2] = min;
                        // The ErrorBar tooltip repeats the marker tooltip, so hovering over the
                        // bar or over the marker shows the same text.
                        chart.Series["ErrorBar"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;

                        // the gold line
                        if (totErrHigh != null && totErrLow != null)
                        {
                            // The total interval goes on its own series so that it draws
                            // separately from the Poisson bars.
                            chart.Series["RWErrorBar"].Points[j].YValues[0] = y;
                            // RWErrorBar uses the same three-value layout as ErrorBar: centre
                            // first, then the high bound, then the low bound.
                            chart.Series["RWErrorBar"].Points[j].YValues[1] = (double)totErrHigh;
                            chart.Series["RWErrorBar"].Points[j].YValues[2] = (double)totErrLow;

                            // The Total line uses the rw texts rather than the clamped doubles, so
                            // it shows the bounds exactly as the interval getter returned them.
                            chart.Series["RWErrorBar"].Points[j].ToolTip = valueToolTip + "Total " + rwMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + rwMinText;

                        }
                        else
                        {
                        // With no total interval, the RW point is still added so the indices stay
                        // aligned across all series. It is only made fully transparent and
                        // unlabeled.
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

                        // When labels are hidden, the value label is also made transparent, not
                        // just switched off.
                        if (showLabel)
                        {
                            // Label is cleared in both branches. With IsValueShownAsLabel set to
                            // true, the chart then draws the point's Y value as its label.
                            chart.Series["Series"].Points[j].Label = "";
                            chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Black;
                            chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                            chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;

                        }
                        else
                        {
                            chart.Series["Series"].Points[j].Label = "";
                            chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Transparent;
                            chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                            chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;

                        }


                        // Markers take the experiment's color only when one is found. Otherwise
                        // the series default color stays.
                        if (MainForm.QSMainForm.FindExperimentColor(tempMergedWell.w.ExperimentName, out color))
                        {
                            // The experiment color is applied to both the fill and the border of
                            // Series, SeriesMax and SeriesMin. The two error-bar series keep their
                            // own series colors.
                            chart.Series["Series"].Points[j].MarkerColor = color;
                            chart.Series["SeriesMax"].Points[j].MarkerColor = color;
                            chart.Series["SeriesMin"].Points[j].MarkerColor = color;
                            chart.Series["Series"].Points[j].MarkerBorderColor = color;
                            chart.Series["SeriesMax"].Points[j].MarkerBorderColor = color;
                            chart.Series["SeriesMin"].Points[j].MarkerBorderColor = color;
                        }

                        // Reaching this line means five points were added and styled, so j now
                        // points one past the last of them, ready for the next well.
                        j += 1;
                    }
                    else
                    {
                        // This path is taken when the values carried over from the previous well
                        // fail the NaN test. Like every other empty path, it still advances j.
                        y = 0;
                        max = 0;
                        min = 0;

                        SetEmptyValueMerged(i, chart, qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                        j += 1;
                        continue;

                    }
                }
                else
                {
                    // Wells whose ExperimentType is anything other than "Copy Number Variation"
                    // also land here, so a mixed merged selection still advances j once for every
                    // entry.
                    y = 0;
                    max = 0;
                    min = 0;

                    SetEmptyValueMerged(i, chart, qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                    j += 1;
                    continue;
                }
            }

                    // Only CNV wells from the recorded empty list are shown. The list is rebuilt
                    // from scratch each time, so wells from an earlier plot do not linger.
                    if (ShowUnchartedWellsMessageBox && emptyCNVMergedSelectedAnalyzePlateWellList.Count > 0)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();
                
                for (int k = 0; k < emptyCNVMergedSelectedAnalyzePlateWellList.Count; k++)
                {
                    if (emptyCNVMergedSelectedAnalyzePlateWellList[k].w.ExperimentType == "Copy Number Variation")
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Add(emptyCNVMergedSelectedAnalyzePlateWellList[k].w.FixedLabel);

                    }
                }

                // DataSource is cleared before Items.Clear(), because WinForms does not allow
                // Items to be changed while a data source is bound. Binding again afterwards
                // refreshes the list box.
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems;
               // After binding, the list box would otherwise show its first item as selected.
               // Clearing the selection leaves every uncharted well shown equally.
               MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();
                // Show followed by BringToFront makes the message form visible and raises it above
                // the application's other windows, even when it was already open.
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
            }
            else
            {

                // With nothing to report, the list is unbound and emptied. The message form is
                // hidden only for the CNV chart and only when the uncharted-wells option is on.
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();

                // The hide test reads ShowUnchartedWellsMessageBox through QSAnalyzeChartsForm1,
                // while the show test above reads the member on this control directly.
                if ((chart == qsCNVChartCtrl1.chart) && (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true) )
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                }
            }

                }

            // This test and the merged test above can both hold: that happens when the display
            // mode is neither SINGLE nor MERGED and merged groups exist. In that case the
            // single-well points are appended after the merged ones in the same series.
            bool singleSupportRequired = (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0);

            // The single pass walks selectedAnalyzePlateWellList. Unlike the merged pass, it
            // recomputes each copy number with CalculateCopyNumberPerWell and stores the results
            // on the well before reading them back for plotting.
            if (singleSupportRequired)
            {

                // activeMergedWellColumn, parentWellString and siblingWellsString are filled by
                // FindMergedWellParentAndSiblings, and only parentWellString and
                // siblingWellsString reach the Total tooltip.
                int activeMergedWellColumn = 0;
                string parentWellString, siblingWellsString;
                List<QSMiniWellInfoCtrl> selectedList = new List<QSMiniWellInfoCtrl>();

                // This is the same test as mergedSupportRequired: the display mode is not SINGLE
                // and merged groups exist.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                {
                    for (int a = 0; a < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count; a++)
                    {

                        for (int b = 0; b < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[a].Count; b++)
                        {
                            // Members are appended group by group, keeping their order within
                            // MergedList and within each group.
                            selectedList.Add(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[a][b]);
                        }
                    }
                }

                // As in the merged pass, a checked value box sets UseNonValueLabels to false. This
                // loop walks MergedSelectedList, not the single selection plotted below.
                if (useDoubleFormat)
                {
                    UseNonValueLabels = false;
                    for (int z = 0; z < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; z++)
                    {
                        LabelData = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[z].w.SampleName);
                        if (LabelData == "")
                        {
                            nonValueLabelCount = 0;
                            LabelData = nonValueLabelCount.ToString();
                        }
                    }
                }

                    // j is reset only when the merged pass did not run. When both passes run, j
                    // keeps counting on from the merged points so that Points[j] still lands on
                    // the point just added.
                    if (!mergedSupportRequired)
                    {
                        j = 0;
                    }

                    // Here i indexes selectedAnalyzePlateWellList, and that index is what the
                    // threshold lookups and SetEmptyValue receive. j keeps counting as the point
                    // index.
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentType == "Copy Number Variation")
                        {
                            // Both thresholds and both confidences start at 0 and are filled for
                            // the well at index i by the two lookups below.
                            double FAMThreshold = 0, FAMThresholdConf = 0;
                            double VICThreshold = 0, VICThresholdConf = 0;
                            // The thresholds feed SetFAMConcString and SetVICConcString, whose
                            // labels are checked just below.
                            GetFAMThresholdAndConfidenceForSelectedWell(out FAMThreshold, out FAMThresholdConf, i);
                            GetVICThresholdAndConfidenceForSelectedWell(out VICThreshold, out VICThresholdConf, i);
                            String label1, label2;

                            // The test below pairs label1 with Concentration[0] and label2 with
                            // Concentration[1], so the two calls have to stay in this channel
                            // order.
                            MainForm.QSMainForm.SetFAMConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, FAMThreshold, out label1, false);
                            MainForm.QSMainForm.SetVICConcString(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, VICThreshold, out label2, false);
                            // Both channels need a non-null, non-zero concentration and a label
                            // that is neither "No Call" nor "Blank". Failing any one of these
                            // sends the well to the empty path.
                            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0] != null) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[0] != 0) && (label1 != "No Call") && (label1 != "Blank")  //this is here to catch the discrepancy where a well has concentration value, but a non-numeric label.
                                && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1] != null) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Concentration[1] != 0) && (label2 != "No Call") && (label2 != "Blank"))
                            {
                                y = 0;
                                max = 0;
                                min = 0;

                                // The last argument to CalculateCopyNumberPerWell is 0 for a
                                // Reference/Unknown pair and 1 for an Unknown first assay. Any
                                // other pairing of assay types leaves the well uncharted.
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown)
                                {
                                        QSAlgorithms.CalculateCopyNumberPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, out y, out max, out min, out confIntLow, out confIntHigh, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetCopyNumber, 0);
                                }

                                else
                                {
                                    // Example: Reference then Unknown uses mode 0. Unknown then
                                    // Reference, or Unknown then Unknown, uses mode 1. Reference
                                    // then Reference, or any other pair, goes to the empty path.
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[0] == Well.Type_Unknown && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Reference || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.AssayType[1] == Well.Type_Unknown)) //the second Test must be Reference or Test
                                    {
                                        QSAlgorithms.CalculateCopyNumberPerWell(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w, out y, out max, out min, out confIntLow, out confIntHigh, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.TargetCopyNumber, 1);
                                    }
                                    else
                                    {
                                        y = 0;
                                        max = 0;
                                        min = 0;
                                        confIntLow = 0;
                                        confIntHigh = 0;

                                        SetEmptyValue(i, chart, qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                                        // Every path in this loop adds exactly 1 to j. When both
                                        // passes run, j finishes at the merged count plus the
                                        // single count, for example 4 merged and 10 single wells
                                        // leave j at 14.
                                        j += 1;
                                        continue;
                                    }
                                }

                                // A NaN from the copy-number calculation makes the well uncharted
                                // instead of plotting it.
                                if (double.IsNaN(y) || double.IsNaN(max) || double.IsNaN(min))
                                {
                                    // The NaN check comes before anything is written to the well.
                                    // A failed calculation therefore leaves the well's stored CNV
                                    // fields as they were.
                                    y = 0;
                                    max = 0;
                                    min = 0;
                                    confIntLow = 0;
                                    confIntHigh = 0;

                                    SetEmptyValue(i, chart, qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", ref MaxSampleNameLength, UseNonValueLabels);
                                    j += 1;
                                    continue;
                                }
                                // The computed values are written back onto the well, narrowed to
                                // float, and then read back as text below. The plotted y comes
                                // from that text, not directly from the y computed above.
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNV = Convert.ToSingle(y);
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMin = Convert.ToSingle(min);
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMax = Convert.ToSingle(max);
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMin68 = Convert.ToSingle(confIntHigh);
                                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.CNVMax68 = Convert.ToSingle(confIntLow);

                                string propertyValue = "";
                                string propertyValue2 = "";
                                string cnvMaxText, cnvMinText;
                                string rwMaxText = "", rwMinText = "";



                                string ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetCNVAndConfInterval68(out propertyValue, out propertyValue2);
                                ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetCNVAndConfInterval(out cnvMaxText, out cnvMinText);

                                // A negative computed copy number still plots at 0, but the value
                                // already stored in w.CNV stays negative.
                                y = Math.Max(0, Convert.ToDouble(ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot));

                                if (show68Percent)
                                {
                                    max = Math.Max(0, Convert.ToDouble(propertyValue));
                                    min = Math.Max(0, Convert.ToDouble(propertyValue2));
                                }
                                else
                                {
                                    max = Math.Max(0, Convert.ToDouble(cnvMaxText));
                                    min = Math.Max(0, Convert.ToDouble(cnvMinText));
                                }

                                double Min = 0;
                                double Max = 0;


                                // The gold bar needs both RW bounds on the well. This pass does
                                // not compute them; it only reads what is already stored.
                                if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMax != null) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMin != null))
                                {
                                    if (show68Percent)
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWCNVConfInterval68(out rwMaxText, out rwMinText);
                                    }
                                    else
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.GetRWCNVConfInterval(out rwMaxText, out rwMinText);
                                    }
                                    totErrHigh = Math.Max(0, Convert.ToDouble(rwMaxText));
                                    totErrLow = Math.Max(0, Convert.ToDouble(rwMinText));
                                    Min = Math.Min(Min, (double)totErrHigh);
                                    Min = Math.Min(Min, (double)totErrLow);
                                    Max = Math.Max(Max, (double)totErrHigh);
                                    Max = Math.Max(Max, (double)totErrLow);

                                }
                                else
                                {
                                    // This is reset for the same reason as in the merged pass: the
                                    // nullable bounds persist across wells and across both passes.
                                    totErrHigh = null;
                                    totErrLow = null;
                                }


                                Min = Math.Min(Min, y);
                                Min = Math.Min(Min, max);
                                Min = Math.Min(Min, min);
                                Min = Math.Min(Min, 0); //Assume 0 is always a min value.

                                Max = Math.Max(Max, y);
                                Max = Math.Max(Max, max);
                                Max = Math.Max(Max, min);

                                maxAmplitudeX = (int)(Math.Ceiling(maxAmplitudeX));
                                // Example: a well with y 1.2, Poisson bounds 0.9 to 1.6 and no
                                // total interval gives Max 1.6, so maxAmplitudeY becomes at least
                                // 2 after the ceiling below.
                                minAmplitudeY = Math.Min(minAmplitudeY, Min);
                                maxAmplitudeY = Math.Max(maxAmplitudeY, Max);


                                minAmplitudeY = (int)(Math.Floor(minAmplitudeY));
                                maxAmplitudeY = (int)(Math.Ceiling(maxAmplitudeY));

                                if (chart == qsCNVChartCtrl1.chart)
                                {

                                    // The single pass repeats the merged label rules but reads the
                                    // name from w.SampleName, whereas the merged pass reads the
                                    // merged entry's own SampleName.
                                    if (qsCNVChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels )
                                    {
                                        LabelData = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                                        if (LabelData == "")
                                        {
                                            nonValueLabelCount = 0;

                                            LabelData = nonValueLabelCount.ToString();
                                        }
                                    }
                                    else if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked && qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            LabelData = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            LabelData = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                            LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.WELL);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                        }
                                    }
                                    else if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            LabelData = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            LabelData = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);
                                            LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.NONE);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                        }
                                    }
                                    else if (qsCNVChartCtrl1.checkBoxWellXLabel.Checked)
                                    {
                                        LabelData = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                    }
                                }
                                else if (chart == qsConcentrationChartCtrl1.chart)
                                {
                                    if (qsConcentrationChartCtrl1.checkBoxValue.Checked && !UseNonValueLabels )
                                    {
                                        LabelData = ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                                        if (LabelData == "")
                                        {
                                            nonValueLabelCount = 0;

                                            LabelData = nonValueLabelCount.ToString();
                                        }
                                    }
                                    else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked && qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            LabelData = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            LabelData = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                            LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.WELL);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                        }
                                    }
                                    else if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked)
                                    {
                                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                        {
                                            LabelData = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                        }
                                        else
                                        {
                                            LabelData = CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel);
                                            LabelData = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, LabelData, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, MainForm.IncrementMode.NONE);
                                            MaxSampleNameLength = Math.Max(MaxSampleNameLength, LabelData.Length);
                                        }
                                    }
                                    else if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked)
                                    {
                                        LabelData = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel;
                                    }
                                }

                                // This is the same blank-label rule as in the merged pass: a
                                // single space keeps every text x value non-empty.
                                if (LabelData == null)
                                {
                                    LabelData = " ";
                                }
                                if (LabelData == "")
                                {
                                    LabelData = " ";
                                }
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName == "")
                                {
                                    // Single-well tooltips carry no merged well string. The parent
                                    // and sibling wells are added only to the Total tooltip
                                    // further down.
                                    valueToolTip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n";
                                }
                                else
                                {
                                    valueToolTip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName + "\n";
                                }

                                // The single pass picks the numeric-x path from useDoubleFormat
                                // directly, not from conversionFailed.
                                if (useDoubleFormat)
                                {
                                    double numericValueForLabel = 0;
                                    if (Double.TryParse(LabelData, out numericValueForLabel))
                                    {
                                        // The 1E-10 handling matches the merged pass. Zero always
                                        // maps to 1E-10, while negative values map there only on a
                                        // logarithmic axis.
                                        if (numericValueForLabel <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                        {
                                            chart.Series["Series"].Points.AddXY((1E-10), y);
                                            chart.Series["SeriesMax"].Points.AddXY((1E-10), max);
                                            chart.Series["SeriesMin"].Points.AddXY((1E-10), min);
                                            chart.Series["ErrorBar"].Points.AddXY((1E-10), y);
                                            chart.Series["RWErrorBar"].Points.AddXY((1E-10), y);
                                        }
                                        else if (numericValueForLabel == 0)
                                        {
                                            chart.Series["Series"].Points.AddXY((1E-10), y);
                                            chart.Series["SeriesMax"].Points.AddXY((1E-10), max);
                                            chart.Series["SeriesMin"].Points.AddXY((1E-10), min);
                                            chart.Series["ErrorBar"].Points.AddXY((1E-10), y);
                                            chart.Series["RWErrorBar"].Points.AddXY((1E-10), y);
                                        }
                                        else
                                        {
                                            chart.Series["Series"].Points.AddXY(numericValueForLabel, y);
                                            chart.Series["SeriesMax"].Points.AddXY(numericValueForLabel, max);
                                            chart.Series["SeriesMin"].Points.AddXY(numericValueForLabel, min);
                                            chart.Series["ErrorBar"].Points.AddXY(numericValueForLabel, y);
                                            chart.Series["RWErrorBar"].Points.AddXY(numericValueForLabel, y);
                                        }

                                        minAmplitudeX = Math.Min(numericValueForLabel, minAmplitudeX);
                                        maxAmplitudeX = Math.Max(numericValueForLabel, maxAmplitudeX);

                                        maxAmplitudeX = Math.Ceiling(maxAmplitudeX);
                                        minAmplitudeX = (int)(Math.Floor(minAmplitudeX));
                                        maxAmplitudeX = (int)(Math.Ceiling(maxAmplitudeX));
                                    }
                                    else
                                    {
                                        // A label that does not parse takes the nonValueLabelCount
                                        // text and is then ranged by its loop index, just like a
                                        // text label.
                                        chart.Series["Series"].Points.AddXY(nonValueLabelCount.ToString(), y);
                                        chart.Series["SeriesMax"].Points.AddXY(nonValueLabelCount.ToString(), max);
                                        chart.Series["SeriesMin"].Points.AddXY(nonValueLabelCount.ToString(), min);
                                        chart.Series["ErrorBar"].Points.AddXY(nonValueLabelCount.ToString(), y);
                                        chart.Series["RWErrorBar"].Points.AddXY(nonValueLabelCount.ToString(), y);

                                        minAmplitudeX = Math.Min(i, minAmplitudeX);
                                        maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                                        maxAmplitudeX = Math.Ceiling(maxAmplitudeX);
                                        minAmplitudeX = (int)(Math.Floor(minAmplitudeX));
                                        minAmplitudeX = 0; //do not touch y axis
                                        maxAmplitudeX = (int)(Math.Ceiling(maxAmplitudeX));
                                    }
                                }
                                else
                                {
                                    // When value mode is off, the label text is the x value and
                                    // the X range is measured by the loop index.
                                    chart.Series["Series"].Points.AddXY(LabelData, y);
                                    chart.Series["SeriesMax"].Points.AddXY(LabelData, max);
                                    chart.Series["SeriesMin"].Points.AddXY(LabelData, min);
                                    chart.Series["ErrorBar"].Points.AddXY(LabelData, y);
                                    chart.Series["RWErrorBar"].Points.AddXY(LabelData, y);

                                    minAmplitudeX = Math.Min(i, minAmplitudeX);
                                    maxAmplitudeX = Math.Max(i, maxAmplitudeX);

                                    maxAmplitudeX = Math.Ceiling(maxAmplitudeX);
                                    minAmplitudeX = (int)(Math.Floor(minAmplitudeX));
                                    minAmplitudeX = 0; //do not touch y axis
                                    maxAmplitudeX = (int)(Math.Ceiling(maxAmplitudeX));
                                }
                                // Points[j] must be the point just added. This holds only while
                                // every earlier path has added as many points to each series as it
                                // has advanced j.
                                chart.Series["Series"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;
                                chart.Series["SeriesMax"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;
                                chart.Series["SeriesMin"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;
                                chart.Series["ErrorBar"].Points[j].YValues[0] = y;
                                chart.Series["ErrorBar"].Points[j].YValues[1] = max;
                                chart.Series["ErrorBar"].Points[j].YValues[2] = min;
                                chart.Series["ErrorBar"].Points[j].ToolTip = valueToolTip + "Poisson " + cnvMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + cnvMinText;

                                // the gold line
                                if (totErrHigh != null && totErrLow != null)
                                {
                                    chart.Series["RWErrorBar"].Points[j].YValues[0] = y;
                                    chart.Series["RWErrorBar"].Points[j].YValues[1] = (double)totErrHigh;
                                    chart.Series["RWErrorBar"].Points[j].YValues[2] = (double)totErrLow;

                                    // The total-interval tooltip in single mode also names the
                                    // parent well and the sibling wells.
                                    FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.FixedLabel, out activeMergedWellColumn, out parentWellString, out siblingWellsString);
                                    // The tooltip ends with a line of the form parent:siblings,
                                    // found by looking up the well's FixedLabel among the merged
                                    // groups.
                                    chart.Series["RWErrorBar"].Points[j].ToolTip = valueToolTip + "Total " + rwMaxText + "," + ChangeTargetCopyNumberTypeToEqualReferenceTargetCopyNumberToPlot + "," + rwMinText + "\n" + parentWellString + ":" + siblingWellsString;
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

                                if (MainForm.QSMainForm.FindExperimentColor(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.ExperimentName, out color))
                                {
                                    chart.Series["Series"].Points[j].MarkerColor = color;
                                    chart.Series["SeriesMax"].Points[j].MarkerColor = color;
                                    chart.Series["SeriesMin"].Points[j].MarkerColor = color;
                                    chart.Series["Series"].Points[j].MarkerBorderColor = color;
                                    chart.Series["SeriesMax"].Points[j].MarkerBorderColor = color;
                                    chart.Series["SeriesMin"].Points[j].MarkerBorderColor = color;

                                    // In single mode a colored marker is drawn hollow: a 2-pixel
                                    // colored border with a transparent fill.
                                    chart.Series["Series"].Points[j].MarkerBorderWidth = 2;
                                    // This overrides the MarkerColor set a few lines earlier, but
                                    // only on Series. SeriesMax and SeriesMin keep a filled marker
                                    // in the experiment color.
                                    chart.Series["Series"].Points[j].MarkerColor = System.Drawing.Color.Transparent;
                                }

                                if (showLabel)
                                {
                                    chart.Series["Series"].Points[j].Label = "";
                                    chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Black;
                                    chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                    chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;
                                }
                                else
                                {
                                    chart.Series["Series"].Points[j].Label = "";
                                    chart.Series["Series"].Points[j].LabelForeColor = System.Drawing.Color.Transparent;
                                    chart.Series["Series"].Points[j].LabelBackColor = System.Drawing.Color.Transparent;
                                    chart.Series["Series"].Points[j].IsValueShownAsLabel = showLabel;

                                }

                                j += 1;
                            }
                            else
                            {
                                y = 0;
                                max = 0;
                                min = 0;

                                // This overload of SetEmptyValue takes the series names before the
                                // two checkboxes, unlike the call at 598.
                                SetEmptyValue(i, chart, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, ref MaxSampleNameLength, UseNonValueLabels);
                                j += 1;
                                continue;
                            }
                        }
                        else
                        {
                            // Wells in the single selection that are not copy-number wells also
                            // take the empty path and advance j.
                            y = 0;
                            max = 0;
                            min = 0;

                            SetEmptyValue(i, chart, "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar", qsCNVChartCtrl1.checkBoxNameXLabel, qsCNVChartCtrl1.checkBoxWellXLabel, ref MaxSampleNameLength, UseNonValueLabels);
                            j += 1;
                            continue;

                        }
                    }


                // This is the same uncharted-wells handling as the merged pass, but it reads the
                // single-well empty list.
                if (ShowUnchartedWellsMessageBox && emptyCNVSelectedAnalyzePlateWellList.Count > 0)
                {
                    // When both passes run, this block replaces the list the merged pass built. It
                    // can also hide the form the merged pass showed if the single empty list has
                    // nothing in it.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();

                    for (int k = 0; k < emptyCNVSelectedAnalyzePlateWellList.Count; k++)
                    {
                        if (emptyCNVSelectedAnalyzePlateWellList[k].w.ExperimentType == "Copy Number Variation")
                        {

                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Add(emptyCNVSelectedAnalyzePlateWellList[k].w.FixedLabel);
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

                if ((chart == qsCNVChartCtrl1.chart) && (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true) )
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                }
            }
        }


            // A minimum of exactly 1e6 on either axis is reset to 0 here.
            if (minAmplitudeX == 1e6)
            {
                minAmplitudeX = 0;
            }

            // With no charted well, or only a text-label well at index 0, maxAmplitudeX is still 0
            // here and becomes 1, giving an X range of 0 to 1.
            if (maxAmplitudeX == 0) // This is assuming that the x must be at least one value.
            {
                maxAmplitudeX = 1; // the default minimum tick interval
            }

            if (minAmplitudeY == 1e6)
            {
                minAmplitudeY = 0;
            }


            // Likewise, when every charted value is 0, or nothing was charted, the Y range becomes
            // 0 to 1.
            if (maxAmplitudeY == 0) // This is assuming that the y must be at least one value.
            {
                maxAmplitudeY = 1; // the default minimum tick interval
            }


            // The swaps make sure the caller always gets min ≤ max on both axes.
            if (minAmplitudeX > maxAmplitudeX)
            {
                double temp;
                temp = minAmplitudeX;
                minAmplitudeX = maxAmplitudeX;
                maxAmplitudeX = temp;
            }

            // The Y swap mirrors the X swap, so the caller can set both axis limits without
            // checking their order.
            if (minAmplitudeY > maxAmplitudeY)
            {
                double temp;
                temp = minAmplitudeY;
                minAmplitudeY = maxAmplitudeY;
                maxAmplitudeY = temp;
            }

        }
        #endregion

    }
}
