/*
 * Provides helpers for the analyze chart view: static checks for whether a boxed value reads as a
 * number, and instance methods that drive the chart controls. showChartDisplay hides the control
 * of the previous chart type and shows the one for the current type, with either ZedGraph or the
 * other chart library chosen by IsZedGraph. Axis-scale helpers clamp, round and format max, min
 * and interval values for linear and log axes. Merged-well helpers read MergedList and
 * MergedSelectedList on the main form's table control. ReOrderSeries moves threshold curves to the
 * front of a ZedGraph pane.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;


namespace ZenraBex
{
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns true when the value is, or parses as, a Single. A string or any other object's
        /// ToString() is parsed with Single.Parse, so the current culture decides separators, and
        /// text out of Single range (for example "1e40") fails and yields false.
        /// </summary>
        public static bool IsFloat(Object Expression)
        {
            // A DateTime is excluded before parsing so that it can never count as a number.
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Decimal || Expression is Single || Expression is Double)
                return true;

            // The parse result is discarded; only whether Single.Parse throws matters.
            try
            {
                if (Expression is string)
                    Single.Parse(Expression as string);
                else
                    Single.Parse(Expression.ToString());
                return true;
            }
            catch { } // just dismiss errors but return false
            return false;
        }

        /// <summary>
        /// Any boxed Int16, Int32, Int64, Decimal, Single, Double or Boolean gives true by type
        /// alone, so a double 3.5 or a bool returns true. Only other values go through Int32.Parse,
        /// where "3.5" or "2147483648" throw and give false.
        /// </summary>
        public static bool IsInt32(Object Expression)
        {
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;

            // Non-string objects such as a byte or char are turned into text first, so a char '7'
            // parses as 7 and returns true.
            try {
                if (Expression is string)
                    Int32.Parse(Expression as string);
                else
                    Int32.Parse(Expression.ToString());
                return true;
            }
            catch { } // just dismiss errors but return false

            return false;
        }

        /// <summary>
        /// Same type shortcut as IsInt32, but text is parsed with Double.Parse, so "3.5" and
        /// "1e300" return true while "true" returns false even though a boxed Boolean returns true.
        /// </summary>
        public static bool IsNumeric(Object Expression)
        {
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;

            try
            {
                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    Double.Parse(Expression.ToString());
                return true;
            }
            catch { } // just dismiss errors but return false
            return false;
        }

        /// <summary>
        /// Shows and Hides the Zoom Out Button on the Charts
        /// </summary>
        public void ShowHideZoomOutButtons(bool IsZedGraph = true)
        {
            // The zoom buttons of the FAM_VIC panels and the FAMvsVIC chart are only handled for
            // the non-ZedGraph charts. For the four FAM_VIC panels the zoom state is read from
            // this instance's controls, while visibility is set through
            // MainForm.QSMainForm.QSAnalyzeChartsForm1. A button shows when either axis of the
            // "Default" chart area is zoomed.
            if (!IsZedGraph)
            {
                //FAM_VIC Chart
                if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.buttonZoomOut.Visible = true;
                }
                else
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.buttonZoomOut.Visible = false;
                }
                // Histogram panel of the FAM side, checked the same way as the amplitude chart
                // above.
                if (qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.buttonZoomOut.Visible = true;
                }
                else
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.buttonZoomOut.Visible = false;
                }
                // VIC amplitude and histogram panels follow, each with its own zoom button.
                if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.buttonZoomOut.Visible = true;
                }
                else
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.buttonZoomOut.Visible = false;
                }
                if (qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.buttonZoomOut.Visible = true;
                }
                else
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.buttonZoomOut.Visible = false;
                }
                // FAMvsVIC Chart
                if (qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsFAMvsVICChartCtrl1.chartFAMvsVIC.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
                {
                    qsFAMvsVICChartCtrl1.buttonZoomOut.Visible = true;
                }
                else
                {
                    qsFAMvsVICChartCtrl1.buttonZoomOut.Visible = false;
                }
            }
            // Concentration Chart
            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
            {
                qsConcentrationChartCtrl1.buttonZoomOut.Visible = true;
            }
            else
            {
                qsConcentrationChartCtrl1.buttonZoomOut.Visible = false;
            }

            // CNV Chart
            if (qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
            {
                qsCNVChartCtrl1.buttonZoomOut.Visible = true;
            }
            else
            {
                qsCNVChartCtrl1.buttonZoomOut.Visible = false;
            }

            // Ratio Chart
            if (qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
            {
                qsRatioChartCtrl1.buttonZoomOut.Visible = true;
            }
            else
            {
                qsRatioChartCtrl1.buttonZoomOut.Visible = false;
            }

            // Ratio2 chart, handled like the ratio chart.
            if (qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
            {
                qsRatio2ChartCtrl1.buttonZoomOut.Visible = true;
            }
            else
            {
                qsRatio2ChartCtrl1.buttonZoomOut.Visible = false;
            }
            // Events chart, the last one handled.
            if (qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.ScaleView.IsZoomed || qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.ScaleView.IsZoomed)
            {
                qsEventsChartCtrl1.buttonZoomOut.Visible = true;
            }
            else
            {
                qsEventsChartCtrl1.buttonZoomOut.Visible = false;
            }
        }

        /// <summary>
        /// This function takes a given index of a list of merged wells to identify the merged wells
        /// That will be associated with that index
        /// </summary>
        /// <param name="mergedWellCounter">Merged Wells list index of well being operated on</param>
        /// <param name="MergedWells">returned string lists (Wellnames)</param>
        public void GetWellStringForMergedWell(int mergedWellCounter, out string MergedWells)
        {
            // Starts empty so that an index past the end of MergedList, or an empty group, returns
            // "".
            MergedWells = "";
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > mergedWellCounter)
            {	// Merged wells are defined
                // Builds "(label1,label2,...)" from the FixedLabel of each well in the group. For
                // a group A01, B01 the loop adds "(", "A01", ",", "B01", ")" to give "(A01,B01)";
                // a single well gives "(A01)".
                int i, MergedCt = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[mergedWellCounter].Count;
                for (i = 0; i < MergedCt; i++)
                {
                    if (i == 0) MergedWells += "(";
                    MergedWells += MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[mergedWellCounter][i].w.FixedLabel;
                    if (i != MergedCt - 1) MergedWells += ",";
                    else MergedWells += ")";
                }
            }
        }

        /// <summary>
        /// Searches every merged group in order for a well whose FixedLabel equals childWell, and
        /// stops at the first match. If nothing matches, the index stays 0 and both strings stay
        /// empty, so callers must check the strings to tell "not found" apart from group 0.
        /// </summary>
        public void FindMergedWellParentAndSiblings(string childWell, out int mergedWellIndex, out string mergedWellParentString, out string siblingWells)
        {
            mergedWellIndex = 0;
            siblingWells = "";
            mergedWellParentString = "";
            int mergedWellsMaxIndex = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count, mergedWellMaxChildIndex = 0;
            for (int parentIndex = 0; parentIndex < mergedWellsMaxIndex; parentIndex++)
            {
                mergedWellMaxChildIndex = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[parentIndex].Count;
                for (int mergedWellChildIndex = 0; mergedWellChildIndex < mergedWellMaxChildIndex; mergedWellChildIndex++)
                {
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList[parentIndex][mergedWellChildIndex].w.FixedLabel == childWell)
                    {
                        mergedWellIndex = parentIndex;
                        // The parent label is read from MergedSelectedList at the same index as
                        // the group in MergedList, so the two lists must be kept parallel.
                        mergedWellParentString = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[parentIndex].w.FixedLabel;
                        // The sibling string includes childWell itself, since it lists the whole
                        // group.
                        GetWellStringForMergedWell(mergedWellIndex, out siblingWells);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the user's axis values into the fixed-scale ref fields only when
        /// FixedLabelChecked. Log mode touches only the log pair and linear mode only the linear
        /// triple. Every ref value is then rounded to 5 significant figures, even when nothing was
        /// copied.
        /// </summary>
        public void SetFixedValues(bool FixedLabelChecked, bool IsLogarithmic,
                                    double maxVal, double minVal, double intervalVal,
                                    ref double FixedMax, ref double FixedMin, ref double FixedInterval,
                                    ref double FixedMaxLog, ref double FixedMinLog)
        {
            if (FixedLabelChecked)
            {
                // Log axes need a positive range, so the min is clamped and the max pushed above
                // it.
                if (IsLogarithmic)
                {
                    FixedMaxLog = maxVal;
                    // Both -1 and 0 take MinChartScaleLogDefault as the floor; any other min is
                    // floored at 1e-10.
                    if (minVal == -1 || minVal == 0)
                        FixedMinLog = Math.Max(MinChartScaleLogDefault, minVal);
                    else
                        FixedMinLog = Math.Max(1e-10, minVal);
                    // Example: maxVal 0.5 and minVal 2 give FixedMinLog 2; 0.5 is not above 2, so
                    // FixedMaxLog becomes 3. A max of -4 first becomes 1.0 and is then checked
                    // against the min.
                    if (FixedMaxLog <= 0.0) FixedMaxLog = 1.0;
                    if (FixedMaxLog <= FixedMinLog) FixedMaxLog = FixedMinLog + 1.0;
                }
                else
                {
                    // The linear path copies values as given, with no check that max exceeds min
                    // or that the interval is positive.
                    FixedMax = maxVal;
                    FixedMin = minVal;
                    FixedInterval = intervalVal;
                }
            }
            // Rounding keeps stored values to the same 5 significant figures that the text boxes
            // show.
            FixedMax = MathHelper.RoundToSignificantFigures(FixedMax, 5);
            FixedMin = MathHelper.RoundToSignificantFigures(FixedMin, 5);
            FixedInterval = MathHelper.RoundToSignificantFigures(FixedInterval, 5);
            FixedMaxLog = MathHelper.RoundToSignificantFigures(FixedMaxLog, 5);
            FixedMinLog = MathHelper.RoundToSignificantFigures(FixedMinLog, 5);
        }

        /// <summary>
        /// Like SetFixedValues, but each out value starts from its default. Defaults are replaced
        /// with maxVal, minVal and intervalVal only when both FixedLabelChecked and
        /// UpdateFixedValues are true. The results are always rounded to 5 significant figures.
        /// </summary>
        public void SetFixedAxisScaleInfo(bool UpdateFixedValues, bool FixedLabelChecked, bool IsLogarithmic,
                                    double maxVal, double minVal, double intervalVal,
                                    double FixedMaxDefault, double FixedMinDefault, double FixedIntervalDefault,
                                    double FixedMaxLogDefault, double FixedMinLogDefault,
                                    out double FixedMax, out double FixedMin, out double FixedInterval,
                                    out double FixedMaxLog, out double FixedMinLog)
        {
            FixedMax = FixedMaxDefault;
            FixedMin = FixedMinDefault;
            FixedInterval = FixedIntervalDefault;
            FixedMaxLog = FixedMaxLogDefault;
            FixedMinLog = FixedMinLogDefault;
            if (FixedLabelChecked)
            {
                if (IsLogarithmic)
                {
                    if (UpdateFixedValues)
                    {
                        FixedMaxLog = maxVal;
                        // Here only -1 uses MinChartScaleLogDefault; a min of 0 is floored at
                        // 1e-10. In SetFixedValues, 0 is treated like -1.
                        if (minVal == -1)
                            FixedMinLog = Math.Max(MinChartScaleLogDefault, minVal);
                        else
                            FixedMinLog = Math.Max(1e-10, minVal);
                        // Example: maxVal -5 and minVal -1 give a min of
                        // max(MinChartScaleLogDefault, -1). The max becomes 1.0, and then min + 1
                        // if 1.0 does not exceed that min.
                        if (FixedMaxLog <= 0.0) FixedMaxLog = 1.0;
                        if (FixedMaxLog <= FixedMinLog) FixedMaxLog = FixedMinLog + 1.0;
                    }
                }
                else
                {
                    if (UpdateFixedValues)
                    {
                        // Linear values are taken as given; only the rounding below changes them.
                        FixedMax = maxVal;
                        FixedMin = minVal;
                        FixedInterval = intervalVal;
                    }
                }
            }
            FixedMax = MathHelper.RoundToSignificantFigures(FixedMax, 5);
            FixedMin = MathHelper.RoundToSignificantFigures(FixedMin, 5);
            FixedInterval = MathHelper.RoundToSignificantFigures(FixedInterval, 5);
            FixedMaxLog = MathHelper.RoundToSignificantFigures(FixedMaxLog, 5);
            FixedMinLog = MathHelper.RoundToSignificantFigures(FixedMinLog, 5);
        }

        /// <summary>
        /// Writes axis values to the text boxes in "g7" format after rounding to 5 significant
        /// figures. Linear mode fills all three boxes. Log mode fills only max and min and leaves
        /// the interval box as it was.
        /// </summary>
        public void SetTextBoxAxisScaleInfo(bool IsLogScale, TextBox textBoxMax, TextBox textBoxMin, TextBox textBoxInterval,
                                            double maxVal, double minVal, double intervalVal,
                                            double maxValLog, double minValLog)
        {
            double MaxV = MathHelper.RoundToSignificantFigures(maxVal, 5);
            double MinV = MathHelper.RoundToSignificantFigures(minVal, 5);
            double IntervalV = MathHelper.RoundToSignificantFigures(intervalVal, 5);
            double MaxVLog = MathHelper.RoundToSignificantFigures(maxValLog, 5);
            double MinVLog = MathHelper.RoundToSignificantFigures(minValLog, 5);

            if (!IsLogScale)
            {
                // Since values are already rounded to 5 figures, "g7" shows them without extra
                // digits, so 1234.5678 displays as "1234.6".
                textBoxMax.Text = MaxV.ToString("g7");
                textBoxMin.Text = MinV.ToString("g7");
                textBoxInterval.Text = IntervalV.ToString("g7");
            }
            else
            {
                textBoxMax.Text = MaxVLog.ToString("g7");
                double min = MinVLog;
                // The shown log min is taken from the unrounded minValLog, clamped the same way as
                // in SetFixedAxisScaleInfo: -1 uses MinChartScaleLogDefault and anything else is
                // floored at 1e-10.
                if (minValLog == -1)
                    min = Math.Max(MinChartScaleLogDefault, minValLog);
                else
                    min = Math.Max(1e-10, minValLog);
                textBoxMin.Text = min.ToString("g7");
            }
        }

        /// <summary>
        /// This method changes Series order in a curveList of a graphpane. The goal is to get all series
        /// with string names into the front of the list so that FindNearestPoint() method retrieves mouse point
        /// ONLY from these series.
        /// </summary>
        public void ReOrderSeries(QSZedChart chart)
        {
            // Only the FAM_VERSUS_VIC, FAM_VIC, FAM and VIC chart types are reordered; for any
            // other type the curve list stays as it is.
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    // ZedGraph's CurveList.IndexOf(string) finds a curve by its label. Each named
                    // curve is moved into newCL and removed from the source, and the rest are
                    // appended in their original order.
                    CurveList newCL = new CurveList();
                    int SeriesIndex = 0;
                    CurveList sourceCurveList = chart.GraphPane.CurveList;
                    LineItem li = null;
                    // retrieve seriesThreshold, if any, and place it first
                    SeriesIndex = sourceCurveList.IndexOf("seriesThreshold");
                    if (SeriesIndex >= 0)
                    {
                        // The cast requires each named threshold curve to be a LineItem; another
                        // curve type with that label would throw InvalidCastException.
                        li = (LineItem)sourceCurveList[SeriesIndex];
                        sourceCurveList.RemoveAt(SeriesIndex);
                        newCL.Add(li);
                    }
                    // The FAM and VIC thresholds follow seriesThreshold, so the front order is
                    // always seriesThreshold, seriesFAMThreshold, seriesVICThreshold for whichever
                    // of them exist.
                    SeriesIndex = sourceCurveList.IndexOf("seriesFAMThreshold");
                    if (SeriesIndex >= 0)
                    {
                        li = (LineItem)sourceCurveList[SeriesIndex];
                        sourceCurveList.RemoveAt(SeriesIndex);
                        newCL.Add(li);
                    }
                    SeriesIndex = sourceCurveList.IndexOf("seriesVICThreshold");
                    if (SeriesIndex >= 0)
                    {
                        li = (LineItem)sourceCurveList[SeriesIndex];
                        sourceCurveList.RemoveAt(SeriesIndex);
                        newCL.Add(li);
                    }

                    // The remaining curves keep their relative order behind the thresholds, and
                    // the pane's list is then replaced by the new one.
                    newCL.AddRange(sourceCurveList);
                    chart.GraphPane.CurveList = newCL;
                    break;
                case MainForm.ChartType.FAM_VIC:
                case MainForm.ChartType.FAM:
                case MainForm.ChartType.VIC:
                    newCL = new CurveList();
                    SeriesIndex = 0;
                    sourceCurveList = chart.GraphPane.CurveList;
                    li = null;
                    // retrieve seriesThreshold, if any, and place it first
                    SeriesIndex = sourceCurveList.IndexOf("seriesThreshold");
                    if (SeriesIndex >= 0)
                    {
                        li = (LineItem)sourceCurveList[SeriesIndex];
                        sourceCurveList.RemoveAt(SeriesIndex);
                        newCL.Add(li);
                    }
                    // Per-index thresholds "seriesThreshold0" through "seriesThreshold95" are
                    // moved in index order; other suffixes are not searched.
                    for (int i = 0; i < 96; i++)
                    {
                        // chart.GraphPane.CurveList is still the same object as sourceCurveList
                        // here, because the pane's list is only replaced after the loop, so the
                        // index found is valid for the RemoveAt below.
                        SeriesIndex = chart.GraphPane.CurveList.IndexOf("seriesThreshold" + i);
                        if (SeriesIndex >= 0)
                        {
                            li = (LineItem)sourceCurveList[SeriesIndex];
                            sourceCurveList.RemoveAt(SeriesIndex);
                            newCL.Add(li);
                        }
                    }
                    // Non-threshold curves end up after all thresholds, in their original order.
                    newCL.AddRange(sourceCurveList);
                    chart.GraphPane.CurveList = newCL;
                    break;
            }
        }

        /// <summary>
        /// Shows the chart display of the type passed in from the primary chart button menu. It updates 
        /// the necessary charts to make the one selected active while hiding all the other charts.
        /// </summary>
        /// <param name="chartType">The chart type to be made visible</param>
        /// <param name="SlowChartUpdateCheck">Specifies if the slowChartUpdate boolean is to be checked.</param>
        public void showChartDisplay(MainForm.ChartType chartType, bool SlowChartUpdateCheck = true, bool IsZedGraph = true)
        {
            // Outside ANALYZE mode nothing is changed, including the enabled state of controls.
            if (MainForm.QSMainForm.QSMode != MainForm.AppMode.ANALYZE)
                return;
            if (SlowChartUpdateCheck)
            {
                // With SlowChartUpdateCheck, the analyze controls are enabled only when
                // SlowChartUpdateMode(true) returns true; otherwise their enabled state is left as
                // it was.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.SlowChartUpdateMode(true))
                {
                    MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled = true;
                    MainForm.QSMainForm.manualClusteringCtrl0.Enabled = true;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Enabled = true;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonExportData.Enabled = true;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonExportPDFData.Enabled = true;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.panel1.Enabled = true;
                }
            }
            else //Just go ahead and enable them regardless.
            {
                MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled = true;
                MainForm.QSMainForm.manualClusteringCtrl0.Enabled = true;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.buttonSwitchToLargeCharts.Enabled = true;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonExportData.Enabled = true;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonExportPDFData.Enabled = true;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.panel1.Enabled = true;
            }
            // Column widths and the default merged wells are set before the charts are swapped, so
            // the new chart sees the current merged selection.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.AdjustColumnWidthsBasedOnApplicationSize();
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();

            // Check if there is a CNV chart in the well list
            ContainsCNV();

            // Check if there is a ratio chart in the well list
            ContainsRatio();

            // Check if there is a ratio2 chart in the well list
            ContainsRatio2();

            // Holds the caller's InSharedInitializeMethod value so that it can be restored after
            // the FAM_VIC ZedGraph display.
            bool InitialSharedInitializeMethod;
            // Hides the control of PreviousChartType. FAM_VIC, FAM and VIC share one control, and
            // which of the two versions is hidden follows IsZedGraph. This method does not update
            // PreviousChartType.
            switch (MainForm.QSMainForm.PreviousChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    if (!IsZedGraph)
                        this.qsFAM_VICChartsCtrl1.Visible = false;
                    else
                        this.qsFAM_VICZedChartsCtrl1.Visible = false;
                    break;
                case MainForm.ChartType.FAM:
                    if (!IsZedGraph)
                        this.qsFAM_VICChartsCtrl1.Visible = false;
                    else
                        this.qsFAM_VICZedChartsCtrl1.Visible = false;
                    break;
                case MainForm.ChartType.VIC:
                    if (!IsZedGraph)
                        this.qsFAM_VICChartsCtrl1.Visible = false;
                    else
                        this.qsFAM_VICZedChartsCtrl1.Visible = false;
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    if (!IsZedGraph)
                        this.qsFAMvsVICChartCtrl1.Visible = false;
                    else
                        this.qsFAMvsVICZedChartCtrl1.Visible = false;
                    break;
                // The three concentration types share one control, so they are hidden together.
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    this.qsConcentrationChartCtrl1.Visible = false;
                    break;
                case MainForm.ChartType.CNV:
                    this.qsCNVChartCtrl1.Visible = false;
                    break;
                case MainForm.ChartType.RATIO:
                    this.qsRatioChartCtrl1.Visible = false;
                    break;
                case MainForm.ChartType.RATIO_2:
                    this.qsRatio2ChartCtrl1.Visible = false;
                    break;
                case MainForm.ChartType.EVENTS:
                    this.qsEventsChartCtrl1.Visible = false;
                    break;
            }

            // The container and this control are made visible before the chosen chart's
            // showChartDisplay runs.
            MainForm.QSMainForm.panelBottomRightAnalyzeChart.Visible = true;
            this.Visible = true;
            // Shows the control for QSAnalyzeChartType. When previous and current types share a
            // control, as FAM and VIC do, it is first hidden and then shown again.
            switch (MainForm.QSMainForm.QSAnalyzeChartType) //choose display type depending on the menu data.
            {
                case MainForm.ChartType.FAM_VIC:
                    if (!IsZedGraph)
                        this.qsFAM_VICChartsCtrl1.showChartDisplay();
                    else
                    {
                        // InSharedInitializeMethod is forced true for this call and then set back
                        // to its earlier value rather than false, which keeps any enclosing
                        // caller's state. The table's selected-well list is then reloaded without
                        // the flag set.
                        InitialSharedInitializeMethod = InSharedInitializeMethod;
                        InSharedInitializeMethod = true;
                        this.qsFAM_VICZedChartsCtrl1.showChartDisplay();
                        InSharedInitializeMethod = InitialSharedInitializeMethod;
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
                    }
                    break;
                case MainForm.ChartType.FAM:
                    if (!IsZedGraph)
                        this.qsFAM_VICChartsCtrl1.showChartDisplay();
                    else
                        this.qsFAM_VICZedChartsCtrl1.showChartDisplay();
                    break;
                case MainForm.ChartType.VIC:
                    if (!IsZedGraph)
                        this.qsFAM_VICChartsCtrl1.showChartDisplay();
                    else
                        this.qsFAM_VICZedChartsCtrl1.showChartDisplay();
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    if (!IsZedGraph)
                        this.qsFAMvsVICChartCtrl1.showChartDisplay();
                    else
                        this.qsFAMvsVICZedChartCtrl1.showChartDisplay();
                    break;
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    this.qsConcentrationChartCtrl1.showChartDisplay();
                    break;
                case MainForm.ChartType.CNV:
                    this.qsCNVChartCtrl1.showChartDisplay();
                    break;
                case MainForm.ChartType.RATIO:
                    this.qsRatioChartCtrl1.showChartDisplay();
                    break;
                case MainForm.ChartType.RATIO_2:
                    this.qsRatio2ChartCtrl1.showChartDisplay();
                    break;
                case MainForm.ChartType.EVENTS:
                    this.qsEventsChartCtrl1.showChartDisplay();
                    break;
                // CUSTOM shows no chart here; only the container and this control become visible.
                case MainForm.ChartType.CUSTOM:
                    break;
            }
        }

        /// <summary>
        /// This is used to verify that the length of the string being passed in isn't longer than
        /// the WellName. If it is, it is shortened to match.
        /// </summary>
        public static string CheckSampleName(string SampleName, string WellName)
        {
            // When SampleName ends with WellName, that suffix is removed; otherwise SampleName
            // comes back unchanged. Example: "Sample1A01" with "A01" gives val 7, the last 3
            // characters match, and "Sample1" is returned. Both strings must be non-null, since
            // their Length is read.
            string SampleNameCheck = SampleName;
            int SnLength = SampleName.Length;
            int WNLength = WellName.Length;
            int val = SnLength - WNLength;

            // The length check keeps Substring in range. Equal lengths give val 0, so a SampleName
            // equal to WellName returns "".
            if (SnLength >= WNLength)
            {
                if (SampleName.Substring(val, WNLength) == WellName)
                {
                    SampleNameCheck = SampleName.Substring(0, val);
                }
            }
            return SampleNameCheck;
        }

        /// <summary>
        /// Spreads several series around one x value so that their points sit side by side. The
        /// step is 1/(2n), and series numbers start from -floor(n/2) steps. Example: n = 4 gives a
        /// step of 0.125 and a start of -0.25, so series 0 to 3 sit at x-0.25, x-0.125, x and
        /// x+0.125. With n = 3 the offsets are -1/6, 0 and +1/6, centred on x.
        /// </summary>
        private static void CalculateXAxisOffset(double xValue, int SeriesNumber, int nSeriesDisplayed, out double newXValue)
        {
            double offset = 1 / (2 * (double)nSeriesDisplayed);
            // A single series keeps its x value.
            if (nSeriesDisplayed == 1)
            {
                newXValue = xValue;
                return;
            }
            // The (int) cast floors n/2 before negating, which centres odd counts exactly and puts
            // one more series left of x for even counts.
            double minValue = -(int)(((double)nSeriesDisplayed) / 2.0) * offset;
            newXValue = xValue + minValue + SeriesNumber * offset;
        }

        /// <summary>
        /// Sets the values for the Event Chart
        /// </summary>
        private void SetEventValue(QSMiniWellInfoCtrl ctrl, double xAxisDoubleValueIn, out double xAxisDoubleValue)
        {
            // Any chart type other than EVENTS gives 0.
            xAxisDoubleValue = 0.0;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                // FAM takes priority: when channel 0 is in use and FAM events are checked, the VIC
                // branch is not reached, even if VIC is also checked.
                if (ctrl.w.AssayType[0] != Well.Type_NotUsed &&
                    qsEventsChartCtrl1.checkBoxFAMEvents.Checked)
                {
                    // Scales the input by droplet volume and positive count for the channel,
                    // divided by 1000. Example: input 2, volume 0.85 and 1000 positives give 2 *
                    // 0.85 * 1000 / 1000 = 1.7.
                    xAxisDoubleValue = xAxisDoubleValueIn * ctrl.w.DropletVolume * ctrl.w.Positives[0] / 1000;
                }
                else if (ctrl.w.AssayType[1] != Well.Type_NotUsed &&
                    qsEventsChartCtrl1.checkBoxVICEvents.Checked)
                {
                    xAxisDoubleValue = xAxisDoubleValueIn * ctrl.w.DropletVolume * ctrl.w.Positives[1] / 1000;
                }
                else
                {
                    // Neither channel is both in use and checked, so the value stays 0.
                    xAxisDoubleValue = 0.0;
                }
            }
        }
    }
}
