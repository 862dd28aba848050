/*
 * Rebuilds and shows the shared CNV chart panel in one of three modes, picked from
 * QSMainForm.QSAnalyzeChartType: copy number, ratio or events. Each mode first hides the sibling
 * chart panels and this control, restyles the Y axis, and has QSAnalyzeChartsForm1 fill the chart
 * series. It then scales Y through its own axis-state object (YAxisCNV, YAxisRatio or YAxisEvents)
 * and the QSAxis helpers, and lays out X either as a numeric axis or as one slot per sample. The
 * control and panelCNV become visible again only at the end of a mode, or on its early exit when
 * no X name labels were produced. The selected wells list is reloaded only after a case leaves
 * through break.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using System.Windows.Forms.DataVisualization.Charting;
using static ZenraBex.MainForm;
using ZenraBex;
using static ZenraBex.QSAnalyzeCharts;

namespace ZenraBex
{
    public partial class QSCNVChartCtrl : UserControl
    {
        /// <summary>
        /// Works in one pass and returns nothing. It reads the chart type, runs the matching case,
        /// and changes the chart, its axes, the Y text boxes and the per-mode axis state in place.
        /// Every case follows the same order: prepare state, hide, build data, scale Y, lay out X,
        /// recheck log axes, repaint, show. The early exits use return rather than break, so they
        /// also skip the selected wells reload that follows the switch.
        /// </summary>
        public void showChartDisplay()
        {
           

            // The mode comes from a static setting on QSMainForm, not from a parameter. A value
            // that matches none of CNV, RATIO or EVENTS runs no case, so the only work done is the
            // selected wells reload after the switch, and the chart is left as it was.
            ChartType chartType = QSMainForm.QSAnalyzeChartType;
            switch (chartType)
            {
                // Copy number mode. The lists cleared next are fields of QSAnalyzeChartsForm1, and
                // they are emptied before MakeCNVData is called further down in this case.
                case ChartType.CNV:
                    //Empty List in case you missing all records in last chart
                    QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Clear();
                    // Both the plain and the merged variants of the FAM, VIC, CNV and ratio lists
                    // are cleared here and in the ratio case. The events case clears none of them,
                    // so during an events draw they keep whatever the previous build left in them.
                    QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();

                    // This control's own panelEvents is hidden in the copy number and ratio cases
                    // and shown only in the events case. The axis name panel and the log scale
                    // checkbox are enabled in all three cases.
                    panelEvents.Visible = false;
                    panelAxisName.Enabled = true;
                    checkBoxLogScale.Enabled = true;

                    // SkipUpdate brackets the programmatic change of checkBoxValue: it is raised
                    // just before Checked is set, because setting Checked can raise that
                    // checkbox's CheckedChanged event, and it is lowered right after. If the reset
                    // were dropped, the flag would stay set for every later update on
                    // QSAnalyzeChartsForm1.
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    checkBoxValue.Visible = false;
                    // The chained assignment unchecks checkBoxValue and stores the same false in
                    // CNVXValue. The value-on-X option is therefore both hidden and off whenever
                    // copy number mode is drawn.
                    CNVXValue=checkBoxValue.Checked = false;
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

                    HideCNVValuesGUIIfNecessary();

                    // Starts at 0 and is replaced by MakeCNVData through its out parameter. It is
                    // read only in the per-sample X layout below, where it is taken off the plot
                    // height.
                    int annotationHeight = 0;

                    //added for CNV chart

                    if (!autoCNVYScale && !autoCNVYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {

                        // Runs only for a manual Y scale (neither auto nor auto-fixed) on a
                        // logarithmic axis. The log-scale handler and CheckChartMaxMinInterval act
                        // on the axis as it stands before the data is rebuilt. Any log Y axis gets
                        // the same pair again after the build, near the end of this case.
                        checkBoxCNVLogScale_CheckedChanged();
                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    // Six panels of QSAnalyzeChartsForm1 are hidden, leaving panelCNV as the one
                    // brought forward below. That form's panelEvents is a different control from
                    // this control's panelEvents, which was set above.
                    QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

                    // The chained assignment makes this control and panelCNV both fill their
                    // parents.
                    Dock = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Dock = DockStyle.Fill;
                    // Both are hidden while the chart is reconfigured. Both exits of this case,
                    // the early return and the normal end, set them visible again, so any new exit
                    // path must do the same or the panel stays hidden.
                    Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    // Raises panelCNV in its parent's z-order, so it draws over the hidden
                    // siblings once it is shown again.
                    QSMainForm.QSAnalyzeChartsForm1.panelCNV.BringToFront();

                    //Perform CNV Specific action
                    chart.Titles[0].Text = "";
                    // The title font size scales with MainForm.scaleRatioY: a ratio of 1.2 gives
                    // 15 × 1.2 = 18 points.
                    chart.ChartAreas["Default"].AxisY.TitleFont = new Font("Trebuchet MS", MainForm.scaleRatioY * 15f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
                    chart.ChartAreas["Default"].AxisY.Title = "Copy Number";
                    // The secondary Y axis is not drawn, yet the scaling below still keeps its
                    // minimum and maximum in step with AxisY.
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                    chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
                    chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;


                    // Placeholders only. MakeCNVData overwrites all four through out parameters,
                    // and they feed the Y auto scale and the X scaling below.
                    double maxX = 0;
                    double maxY = 0;
                    double minX = 0;
                    double minY = 0;

                    int numXNameLabels;
                    bool sampleCopyNumberEstimated;

                    // Builds the chart series from the current selection, taking the 68 percent,
                    // label and merge checkbox states as inputs. It returns the X and Y data
                    // ranges, the number of X name labels, the annotation height and
                    // sampleCopyNumberEstimated. That last flag decides whether X is laid out as a
                    // numeric axis or as one slot per sample.
                    QSMainForm.QSAnalyzeChartsForm1.MakeCNVData(chart, checkBoxShow68Percent.Checked, out minX, out maxX, out minY, out maxY, out numXNameLabels, checkBoxLabel.Checked,
                        checkBoxMerge.Checked, out annotationHeight, out sampleCopyNumberEstimated);



                    // Smart labels let the chart move the main series' point labels so they do not
                    // overlap.
                    chart.Series["Series"].SmartLabelStyle.Enabled = true;

                    // checkBoxShowErrorBars toggles only RWErrorBar. The Poisson checkbox below
                    // switches ErrorBar, SeriesMin and SeriesMax together, so the two kinds of
                    // bars can be shown independently.
                    if (checkBoxShowErrorBars.Checked)
                    {
                        chart.Series["RWErrorBar"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["RWErrorBar"].Enabled = false;
                    }

                    if (checkBoxShowPoissonErrorBars.Checked)
                    {
                        chart.Series["ErrorBar"].Enabled = true;
                        chart.Series["SeriesMin"].Enabled = true;
                        chart.Series["SeriesMax"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["ErrorBar"].Enabled = false;
                        chart.Series["SeriesMin"].Enabled = false;
                        chart.Series["SeriesMax"].Enabled = false;
                    }

                    // Zero name labels means the build produced nothing to place on X. The chart
                    // is repainted and shown with no axis scaling at all. The method returns, so
                    // on this path the selected wells reload after the switch does not run.
                    if (numXNameLabels == 0)
                    {
                        QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                        QSAnalyzeCharts.HideCursor(chart);

                        chart.Invalidate();
                        chart.Update();
                        QSMainForm.QSAnalyzeChartsForm1.panelCNV.Update();
                        Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = true;
                        return;
                    }

                    // Either auto mode recomputes Y from the data range. In auto-fixed mode the
                    // axis limits are set here but YAxisCNV is not updated, because only
                    // autoCNVYScale copies the result into it further down.
                    if (autoCNVYScale || autoCNVYFixedScale)
                    {
                        // The maximum passed in is never below 5. For maxY 3.2, 1.1 × 3.2 is 3.52,
                        // and whatever the one-significant-figure helper returns for that,
                        // Math.Max lifts anything under 5 to 5. For maxY 40 the product is 44, and
                        // a helper result of 40 passes through unchanged.
                        QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minY, maxY, Math.Max(5, MathHelper.RoundToSignificantFigures(1.1 * maxY, 1)));
                        // Truncates the chosen interval to a whole number: 2.5 becomes 2, and
                        // anything below 1 becomes 0, which the chart control treats as an
                        // automatic interval.
                        chart.ChartAreas["Default"].AxisY.Interval = (int)chart.ChartAreas["Default"].AxisY.Interval;

                        // On a linear axis the range starts at 0. The hidden secondary axis takes
                        // the same minimum and the primary maximum, so both axes share one range.
                        if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            chart.ChartAreas["Default"].AxisY.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;
                        }
                        else
                        {
                            // A logarithmic scale cannot show zero or negative values. After
                            // SetYMinForLogScale adjusts each axis, its minimum is held at 0.01 or
                            // more, so a minimum of 0 becomes 0.01.
                            SetYMinForLogScale(chart.ChartAreas["Default"].AxisY);
                            chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(0.01, chart.ChartAreas["Default"].AxisY.Minimum);
                            SetYMinForLogScale(chart.ChartAreas["Default"].AxisY2);
                            chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.01, chart.ChartAreas["Default"].AxisY2.Minimum);
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;

                            // Guards against an empty or inverted range after the clamps. For
                            // example, a maximum of 0.01 with a minimum of 0.01 becomes 1.01, one
                            // unit above the minimum.
                            if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
                            }

                            if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                            }

                            // Zero intervals leave the tick spacing on both log axes to the chart
                            // control.
                            chart.ChartAreas["Default"].AxisY.Interval = 0;
                            chart.ChartAreas["Default"].AxisY2.Interval = 0;
                        }
                        // Only full auto mode records the computed limits in YAxisCNV, and the
                        // QSAxis calls below take those values as the current scale.
                        if (autoCNVYScale)
                        {
                            YAxisCNV.Max = chart.ChartAreas["Default"].AxisY.Maximum;
                            YAxisCNV.Min = chart.ChartAreas["Default"].AxisY.Minimum;
                            YAxisCNV.Interval = chart.ChartAreas["Default"].AxisY.Interval;

                            // On a log axis the same limits are also stored as MaxLog and MinLog.
                            // That is the pair handed to the log path of QSAxis and to the text
                            // boxes.
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                YAxisCNV.MaxLog = chart.ChartAreas["Default"].AxisY.Maximum;
                                YAxisCNV.MinLog = chart.ChartAreas["Default"].AxisY.Minimum;
                            }
                        }
                    }

                    bool setMinYForLogScale = false;

                    if (setMinYForLogScale)
                    {
                        QSAxis.SetFixedValues(checkBoxFixedYScale.Checked,
                                              chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                              YAxisCNV.Max,
                                              YAxisCNV.Min,
                                              YAxisCNV.Interval,
                                              ref YAxisCNV.FixedMax,
                                              ref YAxisCNV.FixedMin,
                                              ref YAxisCNV.FixedInterval,
                                              ref YAxisCNV.FixedMaxLog,
                                              ref YAxisCNV.FixedMinLog
                                              );
                    }

                    // The Y scale goes through the log or the linear QSAxis path, depending on the
                    // axis type. Each path takes the auto and fixed checkbox states and the
                    // current limits, receives the Fixed values by ref, and writes the current
                    // limits back into YAxisCNV through out parameters.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked,
                                                  checkBoxFixedYScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY,
                                                  YAxisCNV.MaxLog,
                                                  YAxisCNV.MinLog,
                                                  ref YAxisCNV.FixedMaxLog,
                                                  ref YAxisCNV.FixedMinLog,
                                                  out YAxisCNV.MaxLog,
                                                  out YAxisCNV.MinLog);
                    }
                    else
                    {
                        QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked,
                                                  checkBoxFixedYScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY,
                                                  YAxisCNV.Max,
                                                  YAxisCNV.Min,
                                                  YAxisCNV.Interval,
                                                  ref YAxisCNV.FixedMax,
                                                  ref YAxisCNV.FixedMin,
                                                  ref YAxisCNV.FixedInterval,
                                                  out YAxisCNV.Max,
                                                  out YAxisCNV.Min,
                                                  out YAxisCNV.Interval);
                    }

                    // Passes the resulting YAxisCNV limits, both the linear set and the log pair,
                    // to the Y max, min and interval text boxes along with the axis type. The text
                    // boxes therefore show the values that are applied to the axis below.
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                                   textBoxYMax,
                                                   textBoxYMin,
                                                   textBoxYInterval,
                                                   YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, YAxisCNV.MaxLog, YAxisCNV.MinLog);

                    // Hands in the current and Fixed values together with the fixed-scale checkbox
                    // and the axis type, and receives all five Fixed values of YAxisCNV back
                    // through out parameters.
                    QSAxis.SetFixedAxisScaleInfo(setMinYForLogScale, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                                 YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval,
                                                 YAxisCNV.FixedMax, YAxisCNV.FixedMin, YAxisCNV.FixedInterval,
                                                 YAxisCNV.FixedMaxLog, YAxisCNV.FixedMinLog,
                                                 out YAxisCNV.FixedMax, out YAxisCNV.FixedMin, out YAxisCNV.FixedInterval,
                                                 out YAxisCNV.FixedMaxLog, out YAxisCNV.FixedMinLog);

                    // Applies the final YAxisCNV limits to AxisY. Everything above only computed
                    // and recorded them, so a change to YAxisCNV made after this call would not
                    // reach the axis in this pass.
                    QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY,
                                                YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval,
                                                YAxisCNV.MaxLog, YAxisCNV.MinLog);

                    if (checkBoxValue.Checked && !checkBoxXLogScale.Checked)
                    {
                        maxX = Math.Min(maxX, 1e+9);
                        double maximum = maxX;

                        if (autoCNVYScale)
                        {

                            QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, minX, maxX,
                                 Math.Min(1e+9, Math.Max(maximum, MathHelper.RoundToSignificantFigures(1.1 * maxX, 1))));
                        }

                        chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e+9);
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                        chart.ChartAreas["Default"].AxisX.Interval = (int)chart.ChartAreas["Default"].AxisX.Interval;
                    }
                    else
                    {
                        // Per-sample layout: labels start one unit in and repeat every unit, so
                        // each whole-number X position gets its own label.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                    }

                    // A logarithmic X axis cannot start at 0, so its minimum is raised to at least
                    // 1e-10 and its interval is left to the chart.
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                        chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }

                    // ZoomReset(0) drops every stored zoom step, so the rebuilt chart appears
                    // unzoomed on both axes.
                    chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                    chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);

                    //Perform CNV Specific action
                    buttonZoomOut.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                    QSAnalyzeCharts.HideCursor(chart);

                    //Perform CNV Specific action
                    if (!autoCNVYScale && checkBoxAutoYScale.Checked != autoCNVYScale)
                    {
                        // Runs only when the stored auto flag is off while checkBoxAutoYScale is
                        // checked, and it brings the two back in line. The handler is called
                        // directly with a null sender and null arguments, so it must not depend on
                        // either.
                        checkBoxCNVAutoYScale_CheckedChanged(null, null);
                    }
                    //end

                    if (!sampleCopyNumberEstimated)
                    {
                        // Numeric X layout, taken when MakeCNVData reported no estimated sample
                        // copy number. The data maximum is capped at 1e9 before it is used for
                        // scaling.
                        maxX = Math.Min(maxX, 1e+9);
                        double diff = maxX;


                        if (autoCNVYScale)
                        {
                            // The maximum requested lies between maxX and 1e9: Math.Max keeps it
                            // at or above maxX and Math.Min caps it. With maxX 40, 1.1 × 40 is 44;
                            // a helper result of 40 requests 40, and a result of 50 requests 50.
                            QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, minX, maxX,
                                 Math.Min(1e+9, Math.Max(diff, MathHelper.RoundToSignificantFigures(1.1 * maxX, 1))));


                        }
                        // The axis maximum chosen by the helper is capped at 1e9 again, and the
                        // label interval and offset are taken from the axis.
                        chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e+9);
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            // When the log axis ends exactly one above the data maximum, it is
                            // stretched to ten times that maximum. For example, maxX 40 with an
                            // axis maximum of 41 becomes 400. A data maximum below 1 is left
                            // alone.
                            if (chart.ChartAreas["Default"].AxisX.Maximum == maxX + 1 && maxX >= 1)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = maxX * 10;
                            }

                            // Zero intervals let the chart choose the log steps, and the minimum
                            // is kept positive in the same way as the earlier log X clamp.
                            chart.ChartAreas["Default"].AxisX.Interval = 0;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 0;
                            chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                        }
                        // The X title is built from the current Y title. With "Copy Number" set
                        // above, X reads "Estimated Pos Copy Number".
                        var titleText = chart.ChartAreas["Default"].AxisY.Title;
                        chart.ChartAreas["Default"].AxisX.Title = "Estimated Pos " + titleText;
                        chart.ChartAreas["Default"].AxisY.Title = titleText;

                        //added 11-8 so the Y-axis heading would move more to the right, when this shifts too much on laptops 
                        //it can be switched to 80 for laptop image...Only problem on laptops is the Y-axis label shifts up slightly
                        var innerPlotPositionHeight = 77f;
                        // InnerPlotPosition values are percentages of the chart area. On the
                        // numeric layout the plot takes 77 percent of the height, and nothing is
                        // taken off for annotations.
                        chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotPositionHeight;

                        // These are set again after the log branch, so the labels, major grid
                        // lines and tick marks all follow the axis interval as it now stands. On a
                        // log axis all of them end up at 0.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                        chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                    }
                    else
                    {
                        // Per-sample X layout: one label per unit position, under the title
                        // "Sample".
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                        chart.ChartAreas["Default"].AxisX.Title = "Sample";

                        if (checkBoxNameXLabel.Checked || checkBoxNameXLabel.Checked) //print
                        {
                            // Annotations under the sample labels take space from the plot. An
                            // annotationHeight of 12, for example, leaves 77 − 12 = 65 percent.
                            var innerPlotPositionHeight = 77 - annotationHeight;
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotPositionHeight;
                        }
                        else
                        {
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = 77f;

                        }

                    }

                    double pointWidth = 5; //just initialization
                    if (double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum) || double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum))
                    {
                        if (checkBoxMerge.Checked && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0 && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count < 5)
                        {

                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count / 96.0;

                        }
                        else if (checkBoxMerge.Checked && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count >= 5)
                        {

                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count / 96.0;

                        }
                        else
                        {

                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count / 96.0;

                        }

                    }

                    else if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        pointWidth = Math.Max(1.0, 2.0 * Math.Log10(chart.ChartAreas["Default"].AxisX.Maximum - chart.ChartAreas["Default"].AxisX
.Minimum));

                    }
                    else
                    {
                        pointWidth = 2.0 * (chart.ChartAreas["Default"].AxisX.Maximum - chart.ChartAreas["Default"].AxisX.Minimum) / 96.0;

                    }

                    // Both error bar series are drawn 20 pixels wide, whatever the number of
                    // points.
                    string customProperty = "PixelPointWidth=20";

                    chart.Series["ErrorBar"].CustomProperties = customProperty;
                    chart.Series["RWErrorBar"].CustomProperties = customProperty;

                    // Any log Y axis gets the log-scale handler and the interval check again, now
                    // that data and scaling are in place. The earlier call before the build
                    // covered only the manual-scale case.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {

                        checkBoxCNVLogScale_CheckedChanged();

                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    // On a numeric log X axis, the X log handler and the interval check run once
                    // more after the X layout is finished.
                    if (!sampleCopyNumberEstimated && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        checkBoxCNVXLogScale_CheckedChanged(); //call to be sure the values on X are OK
                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

                    // Invalidate marks the chart for repaint and Update paints it at once, before
                    // panelCNV is updated and shown.
                    chart.Invalidate();
                    chart.Update();
                    //keep at the end it calls custom format
                    QSMainForm.QSAnalyzeChartsForm1.panelCNV.Update();
                    // Shows this control and panelCNV again, undoing the hiding done earlier in
                    // this case.
                    Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = true;

                    // Refreshes the uncharted wells form only when its message box option is on.
                    // The events case has no such step.
                    if (QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true)
                    {
                        QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
                    }

                    // Leaving by break rather than return lets the selected wells reload after the
                    // switch run.
                    break;

                // Ratio mode repeats the copy number steps with a few differences. MakeRatioData
                // takes no merge flag. Automatic Y scaling runs only for autoRatioYScale, and
                // autoRatioYFixedScale matters only in the early manual log check. Log Y minimums
                // are clamped directly to 1e-10.
                case ChartType.RATIO:
                    //Empty List in case you missing all records in last chart
                    QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Clear();
                    // The same eight lists are cleared as in the copy number case, before
                    // MakeRatioData runs.
                    QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
                    QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();


                    // The panels and checkboxes are set exactly as in copy number mode; the events
                    // panel stays hidden.
                    panelEvents.Visible = false;
                    panelAxisName.Enabled = true;
                    checkBoxLogScale.Enabled = true;

                    // The same SkipUpdate bracket applies. This time false is stored in
                    // RatioXValue as well as in checkBoxValue.Checked.
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    checkBoxValue.Visible = false;
                    RatioXValue = checkBoxValue.Checked = false;
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

                    HideCNVValuesGUIIfNecessary();

                    // Replaced by MakeRatioData and used only in the per-sample layout, to shrink
                    // the plot height.
                    int annotationHeightRatioMode = 0;

                    // Manual ratio scale on a log axis: the same log handler and interval check
                    // used by copy number mode run before the data is rebuilt.
                    if (!autoRatioYScale && !autoRatioYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxCNVLogScale_CheckedChanged();
                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    // The same six panels of QSAnalyzeChartsForm1 are hidden, and panelCNV hosts
                    // the ratio chart too.
                    QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

                    Dock = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Dock = DockStyle.Fill;
                    // Hidden during the rebuild; both exits of this case make the control and
                    // panelCNV visible again.
                    Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelCNV.BringToFront();

                    //Perform Ratio specific chart customization
                    chart.Titles[0].Text = "";
                    // Same scaled title font as copy number mode, with the Y title "Ratio". The X
                    // title on the numeric layout is later derived from this text.
                    chart.ChartAreas["Default"].AxisY.TitleFont = new Font("Trebuchet MS", MainForm.scaleRatioY * 15f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
                    chart.ChartAreas["Default"].AxisY.Title = "Ratio";
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                    chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
                    chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;

                    // Placeholders that MakeRatioData overwrites through out parameters.
                    double maxXRatio = 0;
                    double maxYRatio = 0;
                    double minXRatio = 0;
                    double minYRatio = 0;

                    int numXNameLabelsRatio;
                    bool sampleCopyNumberEstimatedRatio;

                    // Fills the series from the current selection using the 68 percent and label
                    // checkbox states. Like MakeCNVData, it returns the ranges, the label count,
                    // the annotation height and the estimated flag that chooses the X layout.
                    QSMainForm.QSAnalyzeChartsForm1.MakeRatioData(chart, checkBoxShow68Percent.Checked, out minXRatio, out maxXRatio, out minYRatio, out maxYRatio, out numXNameLabelsRatio, checkBoxLabel.Checked,
                        out annotationHeightRatioMode, out sampleCopyNumberEstimatedRatio);
                    chart.Series["Series"].SmartLabelStyle.Enabled = true;
                    // Same error bar switching as copy number mode: RWErrorBar on its own, and the
                    // Poisson group of three series together.
                    if (checkBoxShowErrorBars.Checked)
                    {
                        chart.Series["RWErrorBar"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["RWErrorBar"].Enabled = false;
                    }

                    if (checkBoxShowPoissonErrorBars.Checked)
                    {
                        chart.Series["ErrorBar"].Enabled = true;
                        chart.Series["SeriesMin"].Enabled = true;
                        chart.Series["SeriesMax"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["ErrorBar"].Enabled = false;
                        chart.Series["SeriesMin"].Enabled = false;
                        chart.Series["SeriesMax"].Enabled = false;
                    }

                    // No X name labels: the chart is shown unscaled and the method returns,
                    // skipping the selected wells reload.
                    if (numXNameLabelsRatio == 0)
                    {
                        QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                        QSAnalyzeCharts.HideCursor(chart);

                        chart.Invalidate();
                        chart.Update();
                        QSMainForm.QSAnalyzeChartsForm1.panelCNV.Update();
                        Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = true;

                        return;
                    }

                    // Only full auto mode recomputes Y here. Unlike copy number mode,
                    // autoRatioYFixedScale does not enter this block.
                    if (autoRatioYScale)
                    {
                        // Uses the same rule as copy number mode, so the requested maximum is at
                        // least 5. For example, ratios up to 1.5 still get an axis maximum request
                        // of 5.
                        QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minYRatio, maxYRatio, Math.Max(5, MathHelper.RoundToSignificantFigures(1.1 * maxYRatio, 1)));

                        // Truncates the interval to a whole number, so an interval under 1 becomes
                        // 0, which means automatic.
                        chart.ChartAreas["Default"].AxisY.Interval = (int)chart.ChartAreas["Default"].AxisY.Interval;
                        // Linear axis: the range starts at 0 and the hidden secondary axis mirrors
                        // the primary range.
                        if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            chart.ChartAreas["Default"].AxisY.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;
                        }
                        else
                        {
                            // Log axis: both minimums are held at 1e-10 or more, with no
                            // SetYMinForLogScale step, so a minimum of 0 becomes 1e-10.
                            chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY.Minimum);
                            chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY2.Minimum);
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;

                            // If the clamp leaves the maximum at or below the minimum, it becomes
                            // the minimum plus 1. For example, 1e-10 and 1e-10 give a maximum of
                            // 1.0000000001.
                            if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
                            }

                            if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                            }

                            chart.ChartAreas["Default"].AxisY.Interval = 0;
                            chart.ChartAreas["Default"].AxisY2.Interval = 0;
                        }
                        if (autoRatioYScale)
                        {
                            // Records the computed limits in YAxisRatio, and the log pair as well
                            // on a log axis, for the QSAxis calls that follow.
                            YAxisRatio.Max = chart.ChartAreas["Default"].AxisY.Maximum;
                            YAxisRatio.Min = chart.ChartAreas["Default"].AxisY.Minimum;
                            YAxisRatio.Interval = chart.ChartAreas["Default"].AxisY.Interval;
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                YAxisRatio.MaxLog = chart.ChartAreas["Default"].AxisY.Maximum;
                                YAxisRatio.MinLog = chart.ChartAreas["Default"].AxisY.Minimum;
                            }
                        }
                    }

                    bool addFixScaleValuesToSetMinYForLogScale = false;
                    if (addFixScaleValuesToSetMinYForLogScale)
                    {
                        QSAxis.SetFixedValues(checkBoxFixedYScale.Checked,
                                              chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                              YAxisRatio.Max,
                                              YAxisRatio.Min,
                                              YAxisRatio.Interval,
                                              ref YAxisRatio.FixedMax,
                                              ref YAxisRatio.FixedMin,
                                              ref YAxisRatio.FixedInterval,
                                              ref YAxisRatio.FixedMaxLog,
                                              ref YAxisRatio.FixedMinLog
                                              );
                    }

                    // Same log or linear QSAxis path as copy number mode, reading and writing
                    // YAxisRatio instead of YAxisCNV.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked,
                                                  checkBoxFixedYScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY,
                                                  YAxisRatio.MaxLog,
                                                  YAxisRatio.MinLog,
                                                  ref YAxisRatio.FixedMaxLog,
                                                  ref YAxisRatio.FixedMinLog,
                                                  out YAxisRatio.MaxLog,
                                                  out YAxisRatio.MinLog);
                    }
                    else
                    {
                        QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked,
                                                  checkBoxFixedYScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY,
                                                  YAxisRatio.Max,
                                                  YAxisRatio.Min,
                                                  YAxisRatio.Interval,
                                                  ref YAxisRatio.FixedMax,
                                                  ref YAxisRatio.FixedMin,
                                                  ref YAxisRatio.FixedInterval,
                                                  out YAxisRatio.Max,
                                                  out YAxisRatio.Min,
                                                  out YAxisRatio.Interval);
                    }

                    // Shows the YAxisRatio limits in the shared Y text boxes, so they display
                    // ratio values while this mode is on.
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                                   textBoxYMax,
                                                   textBoxYMin,
                                                   textBoxYInterval,
                                                   YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);

                    // Brings back all five Fixed values of YAxisRatio through out parameters, from
                    // the current limits and the fixed-scale checkbox.
                    QSAxis.SetFixedAxisScaleInfo(addFixScaleValuesToSetMinYForLogScale, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                                 YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval,
                                                 YAxisRatio.FixedMax, YAxisRatio.FixedMin, YAxisRatio.FixedInterval,
                                                 YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog,
                                                 out YAxisRatio.FixedMax, out YAxisRatio.FixedMin, out YAxisRatio.FixedInterval,
                                                 out YAxisRatio.FixedMaxLog, out YAxisRatio.FixedMinLog);

                    // Applies the final YAxisRatio limits to AxisY.
                    QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY,
                                                YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval,
                                                YAxisRatio.MaxLog, YAxisRatio.MinLog);

                    if (checkBoxValue.Checked && !checkBoxXLogScale.Checked)
                    {
                        maxXRatio = Math.Min(maxXRatio, 1e+9);
                        double maximum = maxXRatio;

                        if (autoRatioYScale)
                        {
                            QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, minXRatio, maxXRatio,
                                 Math.Min(1e+9, Math.Max(maximum, MathHelper.RoundToSignificantFigures(1.1 * maxXRatio, 1))));
                        }

                        chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e+9);
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                        chart.ChartAreas["Default"].AxisX.Interval = (int)chart.ChartAreas["Default"].AxisX.Interval;
                    }
                    else
                    {
                        // Per-sample layout: one label for each whole-number X position.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                    }

                    // A log X axis minimum is kept at 1e-10 or more, and its interval is left to
                    // the chart.
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                        chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }

                    // Clears the zoom history on both axes, so the rebuilt ratio chart starts
                    // unzoomed.
                    chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                    chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);

                    //Perform CNV Specific action
                    buttonZoomOut.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                    QSAnalyzeCharts.HideCursor(chart);

                    //Perform CNV Specific action
                    if (!autoRatioYScale && checkBoxAutoYScale.Checked != autoRatioYScale)
                    {
                        // Realigns the stored ratio auto flag with a checked auto checkbox,
                        // calling the shared handler with a null sender and null arguments.
                        checkBoxCNVAutoYScale_CheckedChanged(null, null);
                    }
                    //end


                    if (!sampleCopyNumberEstimatedRatio)
                    {
                        // Numeric X layout for ratio data; the data maximum is capped at 1e9
                        // first.
                        maxXRatio = Math.Min(maxXRatio, 1e+9);
                        double diff = maxXRatio;

                        if (autoRatioYScale)
                        {
                            // The X maximum requested lies between maxXRatio and 1e9, computed in
                            // the same way as in copy number mode.
                            QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, minXRatio, maxXRatio,
                                 Math.Min(1e+9, Math.Max(diff, MathHelper.RoundToSignificantFigures(1.1 * maxXRatio, 1))));
                        }

                        chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e+9);
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            // A log axis that ends one above the data maximum is widened tenfold.
                            // For example, maxXRatio 5 with an axis maximum of 6 becomes 50.
                            if (chart.ChartAreas["Default"].AxisX.Maximum == maxXRatio + 1 && maxXRatio >= 1)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = maxXRatio * 10;
                            }
                            chart.ChartAreas["Default"].AxisX.Interval = 0;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 0;
                            chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                        }
                        // With "Ratio" as the Y title, the X title reads "Estimated Pos Ratio".
                        var titleText = chart.ChartAreas["Default"].AxisY.Title;
                        chart.ChartAreas["Default"].AxisX.Title = "Estimated Pos " + titleText;
                        chart.ChartAreas["Default"].AxisY.Title = titleText;

                        //added 11-8 so the Y-axis heading would move more to the right, when this shifts too much on laptops 
                        //it can be switched to 80 for laptop image...Only problem on laptops is the Y-axis label shifts up slightly
                        var innerPlotPositionHeight = 77f;
                        // The numeric layout keeps 77 percent of the chart area height for the
                        // plot.
                        chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotPositionHeight;
                        // Labels, grid lines and tick marks all take the axis interval after the
                        // log adjustments.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                        chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                    }
                    else
                    {
                        // Per-sample layout titled "Sample", with one label per unit position.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                        chart.ChartAreas["Default"].AxisX.Title = "Sample";

                        if (checkBoxNameXLabel.Checked || checkBoxNameXLabel.Checked) //print
                        {
                            // The plot height loses the annotation space: an
                            // annotationHeightRatioMode of 10 leaves 67 percent.
                            var innerPlotPositionHeight = 77 - annotationHeightRatioMode;
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotPositionHeight;
                        }
                        else
                        {
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = 77f;

                        }


                    }

                    //Perform CNV Specific action
                    pointWidth = 5; //just initialization
                    if (double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum) || double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum))
                    {
                        if (checkBoxMerge.Checked && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0 && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count < 5)
                        {

                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count / 96.0;

                        }
                        else if (checkBoxMerge.Checked && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count >= 5)
                        {

                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count / 96.0;

                        }
                        else
                        {

                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count / 96.0;

                        }

                    }

                    else if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        pointWidth = Math.Max(1.0, 2.0 * Math.Log10(chart.ChartAreas["Default"].AxisX.Maximum - chart.ChartAreas["Default"].AxisX
.Minimum));

                    }
                    else
                    {
                        pointWidth = 2.0 * (chart.ChartAreas["Default"].AxisX.Maximum - chart.ChartAreas["Default"].AxisX.Minimum) / 96.0;

                    }

                    // Both error bar series are again set to a width of 20 pixels.
                    customProperty = "PixelPointWidth=20";

                    chart.Series["ErrorBar"].CustomProperties = customProperty;
                    chart.Series["RWErrorBar"].CustomProperties = customProperty;

                    // Any log Y axis gets the log handler and the interval check again after
                    // scaling.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {

                        checkBoxCNVLogScale_CheckedChanged();
                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    // A numeric log X axis is rechecked after its layout.
                    if (!sampleCopyNumberEstimatedRatio && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        checkBoxCNVXLogScale_CheckedChanged(); //call to be sure the values on X are OK
                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }
                    QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
                    // Repaints immediately, then updates and shows panelCNV together with this
                    // control.
                    chart.Invalidate();
                    chart.Update();
                    QSMainForm.QSAnalyzeChartsForm1.panelCNV.Update();
                    Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = true;

                    // Same optional refresh of the uncharted wells form as in copy number mode.
                    if (QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true)
                    {
                        QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
                    }
                    // Breaks, so the selected wells reload after the switch follows.
                    break;


                // Events mode clears no empty-well lists. It first settles the FAM and VIC event
                // checkboxes against the active chart options, builds the data with
                // MakeCustomData, and then enables series according to chartEventMode. On a log X
                // axis its minimum is held at 1 or more rather than 1e-10.
                case ChartType.EVENTS:

                    //Perform Events specific action
                    panelEvents.Visible = true;
                    panelAxisName.Enabled = true;
                    checkBoxLogScale.Enabled = true;

                    //again get the correct chart mode
                    bool famChartIsActive = false;
                    bool vicChartIsActive = false;
                    bool fam2ChartIsActive = false;
                    bool vic2ChartIsActive = false;
                    // Reports through out parameters which FAM, VIC and second FAM/VIC charts are
                    // active. The FAM and VIC flags decide which event checkboxes stay available
                    // below.
                    QSMainForm.QSAnalyzeChartsForm1.FindCorrectChartOptions(out fam2ChartIsActive,
                                                                           out famChartIsActive,
                                                                           out vicChartIsActive,
                                                                           out vic2ChartIsActive);
                    // SkipUpdate is held while the FAM and VIC checkboxes are changed in code and
                    // is lowered before SetChartEventMode runs.
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    // A checkbox whose chart is inactive is hidden and unchecked. When only one of
                    // the two charts is active, that one's checkbox is forced on. With both
                    // active, the current choices stand; with neither active, both checkboxes end
                    // hidden and unchecked.
                    if (famChartIsActive == false)
                    {
                        checkBoxFAMEvents.Visible = false;
                        if (checkBoxFAMEvents.Checked == true)
                        {
                            checkBoxFAMEvents.Checked = false;
                        }
                    }
                    else if (vicChartIsActive == false && checkBoxFAMEvents.Checked == false)
                    {
                        checkBoxFAMEvents.Checked = true;
                    }

                    if (vicChartIsActive == false)
                    {
                        checkBoxVICEvents.Visible = false;
                        if (checkBoxVICEvents.Checked == true)
                        {
                            checkBoxVICEvents.Checked = false;
                        }
                    }
                    else if (famChartIsActive == false && checkBoxVICEvents.Checked == false)
                    {
                        checkBoxVICEvents.Checked = true;
                    }

                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    // Runs only after the checkbox states are final and SkipUpdate is lowered
                    // again.
                    SetChartEventMode();
                    // The events panel is shown and enabled here, the opposite of the other two
                    // modes.
                    panelEvents.Visible = true;
                    panelEvents.Enabled = true;

                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                    checkBoxValue.Visible = false;
                    // The same SkipUpdate bracket hides and unchecks checkBoxValue, storing false
                    // in EventXValue.
                    EventXValue = checkBoxValue.Checked = false;
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

                    // Replaced by MakeCustomData and used only in the per-sample layout.
                    int annotationHeightEventMode = 0;

                    // Manual event scale on a log axis gets the shared log handler and the
                    // interval check before the build.
                    if (!autoEventsYScale && !autoEventsYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxCNVLogScale_CheckedChanged();
                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    // Hides the same six panels as the other modes; events are drawn on panelCNV
                    // as well.
                    QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

                    Dock = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Dock = DockStyle.Fill;
                    // Hidden during the rebuild; every exit of this case sets both visible again.
                    Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.panelCNV.BringToFront();

                    //Perform CNV Specific action
                    chart.Titles[0].Text = "";
                    chart.ChartAreas["Default"].AxisY.TitleFont = new Font("Trebuchet MS", MainForm.scaleRatioY * 15f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
                    // The Y title "Events" becomes part of the X title on the numeric layout.
                    chart.ChartAreas["Default"].AxisY.Title = "Events";
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                    chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
                    chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;

                    // Placeholders that MakeCustomData overwrites through out parameters.
                    double maxX_Event = 0;
                    double maxY_Event = 0;
                    double minX_Event = 0;
                    double minY_Event = 0;

                    int numXNameLabels_Event;
                    bool hasLowEvents;

                    // Builds the event series from the label, FAM, VIC, positive, negative and
                    // total checkbox states. In place of the estimated flag, it returns
                    // hasLowEvents, and a false value selects the numeric X layout below.
                    QSMainForm.QSAnalyzeChartsForm1.MakeCustomData(chart,
                                                                   out minX_Event, out maxX_Event, out minY_Event, out maxY_Event, out numXNameLabels_Event,
                                                                   checkBoxLabel.Checked, out hasLowEvents, out annotationHeightEventMode,
                                                                   checkBoxFAMEvents.Checked, checkBoxVICEvents.Checked,
                                                                   checkBoxEventsPos.Checked, checkBoxEventsNeg.Checked, checkBoxEventsTotal.Checked
                                                                  );

                    // Smart labels are turned on for all five event series, whichever of them are
                    // enabled next.
                    chart.Series["Series1"].SmartLabelStyle.Enabled = true;
                    chart.Series["Series2"].SmartLabelStyle.Enabled = true;
                    chart.Series["Series3"].SmartLabelStyle.Enabled = true;
                    chart.Series["Series4"].SmartLabelStyle.Enabled = true;
                    chart.Series["Series5"].SmartLabelStyle.Enabled = true;

                    // By the cases below, Series1 carries FAM positives, Series2 FAM negatives,
                    // Series3 VIC positives, Series4 VIC negatives and Series5 totals. Each mode
                    // turns on exactly its listed series. A mode value missing from these cases
                    // leaves the Enabled state of every series unchanged.
                    switch (QSMainForm.QSAnalyzeChartsForm1.chartEventMode)
                    {
                        case ChartEventMode.FAM_POSITIVES:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_POSITIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_NEGATIVES:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_NEGATIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = true;
                            break;

                        case ChartEventMode.VIC_POSITIVES:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.VIC_POSITIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.VIC_NEGATIVES:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.VIC_NEGATIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = true;
                            break;

                        case ChartEventMode.FAM_VIC_POSITIVES:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_VIC_NEGATIVES:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_VIC_NEGATIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = true;
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = false;
                            break;
                        case ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL:
                            chart.Series["Series1"].Enabled = true;
                            chart.Series["Series2"].Enabled = true;
                            chart.Series["Series3"].Enabled = true;
                            chart.Series["Series4"].Enabled = true;
                            chart.Series["Series5"].Enabled = true;
                            break;

                        case ChartEventMode.TOTALS:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = true;
                            break;

                        case ChartEventMode.NONE:
                            chart.Series["Series1"].Enabled = false;
                            chart.Series["Series2"].Enabled = false;
                            chart.Series["Series3"].Enabled = false;
                            chart.Series["Series4"].Enabled = false;
                            chart.Series["Series5"].Enabled = false;
                            break;
                    }

                    // No X name labels: the chart is shown unscaled and the method returns,
                    // skipping the selected wells reload.
                    if (numXNameLabels_Event == 0)
                    {
                        QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                        QSAnalyzeCharts.HideCursor(chart);

                        chart.Invalidate();
                        chart.Update();
                        QSMainForm.QSAnalyzeChartsForm1.panelCNV.Update();
                        Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = true;
                        return;
                    }

                    // Either auto events mode recomputes Y. Only autoEventsYScale copies the
                    // result into YAxisEvents below.
                    if (autoEventsYScale || autoEventsYFixedScale)
                    {
                        // The requested maximum is a whole number of at least 5. The helper result
                        // is rounded half away from zero, so 2.5 becomes 3 and is then lifted to
                        // 5, while 45.5 becomes 46.
                        QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart,
                             minY_Event, maxY_Event,                                // input values
                             Math.Max(5, (int)Math.Round(MathHelper.RoundToSignificantFigures(1.1 * maxY_Event, 1), MidpointRounding.AwayFromZero)) // output value (must be calculated)
                                                                          );
                        // Truncates the interval to a whole number; below 1 it becomes 0, which
                        // means automatic.
                        chart.ChartAreas["Default"].AxisY.Interval = (int)chart.ChartAreas["Default"].AxisY.Interval;

                        // Linear axis: the range starts at 0 and the hidden secondary axis copies
                        // it.
                        if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            chart.ChartAreas["Default"].AxisY.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Minimum = 0;
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;
                        }
                        else
                        {
                            // Log axis: both minimums are held at 1e-10 or more, so a minimum of 0
                            // becomes 1e-10.
                            chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY.Minimum);
                            chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY2.Minimum);
                            chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY.Maximum;

                            // A maximum at or below the minimum is moved to the minimum plus 1.
                            if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
                            }

                            if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                            {
                                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                            }

                            chart.ChartAreas["Default"].AxisY.Interval = 0;
                            chart.ChartAreas["Default"].AxisY2.Interval = 0;
                        }
                        if (autoEventsYScale)
                        {
                            // Full auto mode records the limits in YAxisEvents, adding the log
                            // pair on a log axis.
                            YAxisEvents.Max = chart.ChartAreas["Default"].AxisY.Maximum;
                            YAxisEvents.Min = chart.ChartAreas["Default"].AxisY.Minimum;
                            YAxisEvents.Interval = chart.ChartAreas["Default"].AxisY.Interval;
                            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                            {
                                YAxisEvents.MaxLog = chart.ChartAreas["Default"].AxisY.Maximum;
                                YAxisEvents.MinLog = chart.ChartAreas["Default"].AxisY.Minimum;
                            }
                        }
                    }

                    bool addCorrectionToSetMinYForLogScale = false;
                    if (addCorrectionToSetMinYForLogScale)
                    {
                        QSAxis.SetFixedValues(checkBoxFixedYScale.Checked,
                                              chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                              YAxisEvents.Max,
                                              YAxisEvents.Min,
                                              YAxisEvents.Interval,
                                              ref YAxisEvents.FixedMax,
                                              ref YAxisEvents.FixedMin,
                                              ref YAxisEvents.FixedInterval,
                                              ref YAxisEvents.FixedMaxLog,
                                              ref YAxisEvents.FixedMinLog
                                              );
                    }

                    // The log or linear QSAxis path updates YAxisEvents in the same way as the
                    // other modes.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked,
                                                  checkBoxFixedYScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY,
                                                  YAxisEvents.MaxLog,
                                                  YAxisEvents.MinLog,
                                                  ref YAxisEvents.FixedMaxLog,
                                                  ref YAxisEvents.FixedMinLog,
                                                  out YAxisEvents.MaxLog,
                                                  out YAxisEvents.MinLog);
                    }
                    else
                    {
                        QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked,
                                                  checkBoxFixedYScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY,
                                                  YAxisEvents.Max,
                                                  YAxisEvents.Min,
                                                  YAxisEvents.Interval,
                                                  ref YAxisEvents.FixedMax,
                                                  ref YAxisEvents.FixedMin,
                                                  ref YAxisEvents.FixedInterval,
                                                  out YAxisEvents.Max,
                                                  out YAxisEvents.Min,
                                                  out YAxisEvents.Interval);
                    }
                    // Shows the YAxisEvents limits in the shared Y text boxes.
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                                   textBoxYMax,
                                                   textBoxYMin,
                                                   textBoxYInterval,
                                                   YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.MaxLog, YAxisEvents.MinLog);

                    // Returns the five Fixed values of YAxisEvents through out parameters.
                    QSAxis.SetFixedAxisScaleInfo(addCorrectionToSetMinYForLogScale, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                                                 YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval,
                                                 YAxisEvents.FixedMax, YAxisEvents.FixedMin, YAxisEvents.FixedInterval,
                                                 YAxisEvents.FixedMaxLog, YAxisEvents.FixedMinLog,
                                                 out YAxisEvents.FixedMax, out YAxisEvents.FixedMin, out YAxisEvents.FixedInterval,
                                                 out YAxisEvents.FixedMaxLog, out YAxisEvents.FixedMinLog);
                    // Applies the final YAxisEvents limits to AxisY.
                    QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY,
                                                YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval,
                                                YAxisEvents.MaxLog, YAxisEvents.MinLog);

                    // The log X minimum here is held at 1 or more: a minimum of 0 or 0.5 becomes
                    // 1.
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1, chart.ChartAreas["Default"].AxisX.Minimum);
                        chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }

                    // Resets both axes to the unzoomed view.
                    chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
                    chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);

                    //Perform Events specific action
                    buttonZoomOut.Visible = false;
                    QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
                    QSAnalyzeCharts.HideCursor(chart);

                    //Perform Events specific action
                    if (!autoEventsYScale)
                    {
                        // Realigns the stored events auto flag when the auto checkbox is checked
                        // but the flag is off.
                        if (checkBoxAutoYScale.Checked != autoEventsYScale)
                        {
                            checkBoxCNVAutoYScale_CheckedChanged(null, null);
                        }

                        // In manual events scale, this handler is always called with false,
                        // whether or not the auto checkbox needed realigning.
                        textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
                    }
                    //end

                    if (!hasLowEvents)
                    {
                        // Numeric X layout, taken when hasLowEvents is false; the data maximum is
                        // capped at 1e9.
                        maxX_Event = Math.Min(maxX_Event, 1e+9);
                        double maximum = maxX_Event;

                        if (autoEventsYScale)
                        {

                            // Requests an X maximum between maxX_Event and 1e9, computed as in the
                            // other modes.
                            QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, minX_Event, maxX_Event,
                                 Math.Min(1e+9, Math.Max(maximum, MathHelper.RoundToSignificantFigures(1.1 * maxX_Event, 1))));
                        }

                        chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1e+9);
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                        if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                        {
                            // A log axis ending one above the data maximum is widened tenfold. For
                            // example, maxX_Event 2000 with an axis maximum of 2001 becomes 20000.
                            if (chart.ChartAreas["Default"].AxisX.Maximum == maxX_Event + 1 && maxX_Event >= 1)
                            {
                                chart.ChartAreas["Default"].AxisX.Maximum = maxX_Event * 10;
                            }

                            chart.ChartAreas["Default"].AxisX.Interval = 0;
                            chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 0;
                            // The log X minimum is held at 1 or more here as well.
                            chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(1, chart.ChartAreas["Default"].AxisX.Minimum);
                        }
                        var titleText = chart.ChartAreas["Default"].AxisY.Title;
                        // With "Events" as the Y title, X reads "Estimated Events", without the
                        // "Pos" used by the other modes.
                        chart.ChartAreas["Default"].AxisX.Title = "Estimated " + titleText;
                        chart.ChartAreas["Default"].AxisY.Title = titleText;
                        //added 11-8 so the Y-axis heading would move more to the right, when this shifts too much on laptops 
                        //it can be switched to 80 for laptop image...Only problem on laptops is the Y-axis label shifts up slightly
                        var innerPlotPositionHeight = 77f;
                        // The numeric layout keeps 77 percent of the chart area height for the
                        // plot.
                        chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotPositionHeight;

                        // Labels, grid lines and tick marks follow the axis interval after the log
                        // adjustments.
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                        chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                        chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = chart.ChartAreas["Default"].AxisX.Interval;

                    }
                    else
                    {
                        // Per-sample layout titled "Sample", with one label per unit position.
                        chart.ChartAreas["Default"].AxisX.Title = "Sample";
                        chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;

                        if (checkBoxNameXLabel.Checked || checkBoxNameXLabel.Checked) //print
                        {
                            // The plot height loses the annotation space: an
                            // annotationHeightEventMode of 7 leaves 70 percent.
                            var innerPlotPositionHeight = 77 - annotationHeightEventMode;
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = innerPlotPositionHeight;
                        }
                        else
                        {
                            chart.ChartAreas["Default"].InnerPlotPosition.Height = 77f;

                        }

                    }

                    //Perform CNV Specific action
                    if (double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum) ||
                        double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum))
                    {
                        if (checkBoxMerge.Checked && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0 &&
                            QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count < 5)
                        {
                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count / 96.0;
                        }
                        else if (checkBoxMerge.Checked && QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count >= 5)
                        {
                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count / 96.0;
                        }
                        else
                        {
                            pointWidth = 2.0 * QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count / 96.0;
                        }

                    }

                    else if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        pointWidth = Math.Max(1.0, 2.0 * Math.Log10(chart.ChartAreas["Default"].AxisX
                                                                                                  .Maximum - chart.ChartAreas["Default"].AxisX.Minimum));
                    }
                    else
                    {
                        pointWidth = 2.0 * (chart.ChartAreas["Default"].AxisX.Maximum - chart.ChartAreas["Default"].AxisX.Minimum) / 96.0;
                    }

                    // Any log Y axis gets the log handler and the interval check once more after
                    // scaling.
                    if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {

                        checkBoxCNVLogScale_CheckedChanged();

                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    // A numeric log X axis is rechecked after its layout.
                    if (!hasLowEvents && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        checkBoxCNVXLogScale_CheckedChanged(); //call to be sure the values on X are OK
                        QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }

                    QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
                    // Repaints immediately before panelCNV is updated and shown.
                    chart.Invalidate();
                    chart.Update();
                    //keep at the end it calls custom format
                    QSMainForm.QSAnalyzeChartsForm1.panelCNV.Update();
                    // Shows this control and panelCNV. Unlike the other modes, events never
                    // refresh the uncharted wells form.
                    Visible = QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = true;
                    // Breaks, so the selected wells reload after the switch runs for events too.
                    break;


            }

            ////fix the selection list to include unselected wells for CNV
            QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);

        }

    }
}
