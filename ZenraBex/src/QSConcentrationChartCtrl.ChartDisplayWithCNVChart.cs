/*
 * Shows the concentration chart for the analyze table's current selection and keeps the
 * surrounding controls in step with the data. Before it touches the chart, it enables or disables
 * the Y2, channel 2 and secondary-quantity options to match the results that exist, holding
 * SkipUpdate while it does so. It also hides the control until the rebuild is complete. Both point
 * passes read the same UI state and write into shared running ranges. Each pass also refreshes a
 * separate form that lists the wells it could not chart. The stored axis scales in YAxis, XAxis
 * and the three Y2 scale holders are then synced with the chart and the text boxes, and the X axis
 * layout is chosen last.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WelnoRel;

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : UserControl
    {
        /// <summary>
        /// Rebuilds the concentration chart from the selected wells. One pass covers merged groups
        /// and a second covers single wells. Each channel has a point series, a Poisson error bar,
        /// upper and lower bound series and a total error bar. Within each charted branch all five
        /// get one point, so one index addresses the same well in all of them. After the passes the
        /// X, Y and Y2 scales are computed, stored and kept within log-scale limits. chartCNV and
        /// the three CNV checkboxes are only passed on to the copy number, ratio and fractional
        /// abundance builders.
        /// </summary>
        public void showChartDisplay(QSChart chartCNV, bool HasCNV, bool HasRatio, bool HasRatio2, CheckBox checkBoxCNVWellXLabel, CheckBox checkBoxCNVValue, CheckBox checkBoxCNVNameXLabel)
        {
            bool HasFAM, HasVIC, temp3, temp4, temp5;
            // The call overwrites HasCNV, HasRatio and HasRatio2 through its out parameters, so
            // the values the caller passed in are never used. From here on they say whether the
            // current data has copy number, ratio and fractional abundance results. Of the other
            // outs, only HasFAM and HasVIC are read: HasVIC enables the Ch2 radio button, and HasFAM
            // together with HasVIC enables the Y2 checkbox.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out HasFAM, out HasVIC, out HasCNV, out HasRatio, out HasRatio2, out temp3, out temp4, out temp5);

            // The uncharted-wells lists are emptied at the start of each draw, so the message
            // built after the passes lists only this draw's wells.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();

            // Both controls are enabled on every draw. checkBoxLogScale can still be hidden
            // further down, when Y2 is enabled and neither pass walked a well, and it is shown
            // again on a later draw that walks one.
            panelAxisName.Enabled = true;
            checkBoxLogScale.Enabled = true;
            
            // checkBoxValue is offered only when the selected wells carry values usable as X.
            bool bHasValues = MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckForValuesInSelectedWells(chart);
            // CheckForValuesInSelectedWells receives the chart, and its answer only decides the
            // box's visibility here. When it returns true, checkBoxValue keeps whatever state the
            // user left it in.
            checkBoxValue.Visible = bHasValues;
            if (bHasValues == false)
            {
                // Changing Checked raises CheckedChanged. SkipUpdate is set for the duration of
                // these changes and must be cleared again afterwards, or later updates stay
                // flagged.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                // The box is changed only when it is checked. When it is unchecked, SkipUpdate is
                // still raised and lowered, with no property change in between.
                if (checkBoxValue.Checked)
                {
                    // Without values in the selected wells, X cannot be by value. Value mode is
                    // turned off and name labels are turned on, with ConcXValue and ConcXName kept
                    // in step with the boxes.
                    checkBoxValue.Checked = ConcXValue = false;
                    // The name label box is checked in the same step, so once value mode is turned
                    // off the X axis still has a label source and does not fall back to well
                    // labels alone.
                    checkBoxNameXLabel.Checked = ConcXName = true;
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            }
            // In the chained assignment, this control's own Visible is set first, and its value,
            // true, is then given to the panel. The panel is hidden again further down while the
            // series are rebuilt, and it is shown a third time at the very end.
            panelMainConcentration.Visible = Visible = true;

            // Runs after the control and its panel are made visible and before any axis or series
            // work below.
            HideConcValuesGUIIfNecessary();
            // MaxValueStringSize is only ever set to 0 in this method. Its text, "0", is the X
            // label used when a sample name yields no number in value mode.
            int MaxValueStringSize = 0;
            // MaxNameStringSize holds the longest name label seen in either pass. It is also
            // passed by ref to SetEmptyValue and SetEmptyValueMerged, and a secondary builder
            // replaces it through its out parameter. Its final value lowers the plot height in
            // label mode at the end of the method.
            int MaxNameStringSize = 0;

            // Decides whether checkBoxConcLogScale_CheckedChanged and CheckChartMaxMinInterval run
            // again before the series are rebuilt. In every branch the Y scale must be neither
            // automatic nor fixed-automatic, and the Y axis must already be logarithmic. The
            // branches differ only in which secondary quantity blocks the rerun: when fractional
            // abundance is selected and available, nothing runs, while copy number and ratio still
            // allow it.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                // The Y2 checkbox is consulted only for the two-channel chart. The branch for
                // other chart types below applies the same secondary-quantity test without it.
                if (checkBoxShowY2Axis.Checked == true)
                {
                    // True when no secondary quantity is both selected and available. A selected
                    // option whose data is missing counts as none.
                    if ((radioButtonShowCNV.Checked == false || !HasCNV) &&
                        (radioButtonShowRatio.Checked == false || !HasRatio) &&
                        (radioButtonShowRatio2.Checked == false || !HasRatio2))
                    {
                        // The log-scale handler and the interval check run again only when the Y
                        // scale is neither auto nor fixed-auto and is already logarithmic.
                        if (autoConcYScale == true || autoConcYFixedScale == true)
                        {
                            //do not care
                        }
                        else if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            //force it into the same log scale
                            checkBoxConcLogScale_CheckedChanged();
                            // The interval check runs right after the log-scale handler, so it
                            // sees the limits the handler has just applied.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                        }
                    }
                    else
                    {
                        // With a secondary quantity, the log scale is re-applied for copy number
                        // and ratio. With fractional abundance selected, the axis is left as it
                        // is.
                        if (autoConcYScale == false && autoConcYFixedScale == false && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            if (radioButtonShowCNV.Checked == true)
                            {
                                checkBoxConcLogScale_CheckedChanged();
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                            }
                            else if (radioButtonShowRatio.Checked == true)
                            {
                                checkBoxConcLogScale_CheckedChanged();
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                            }
                        }
                    }
                }
                else
                {
                    // With Y2 hidden in the two-channel chart, the radio buttons are ignored. The
                    // handler and the interval check run whenever Y is logarithmic and neither
                    // automatic flag is set.
                    if (autoConcYScale == false && autoConcYFixedScale == false && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxConcLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }
                }
            }
            else
            {
                // Chart types other than FAM_VIC_CONCENTRATION repeat the Y2 branch above. For
                // example, with copy number selected and present on a manual logarithmic Y axis,
                // the handler and the interval check run. With fractional abundance selected and
                // present, they do not.
                if ((radioButtonShowCNV.Checked == false || !HasCNV) &&
                (radioButtonShowRatio.Checked == false || !HasRatio) &&
                (radioButtonShowRatio2.Checked == false || !HasRatio2))
                {
                    if (autoConcYScale == true || autoConcYFixedScale == true)
                    {
                        //do not care
                    }
                    else if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        //force it into the same log scale
                        checkBoxConcLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }
                }
                else
                {
                    if (autoConcYScale == false && autoConcYFixedScale == false && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        if (radioButtonShowCNV.Checked == true)
                        {
                            checkBoxConcLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                        }
                        else if (radioButtonShowRatio.Checked == true)
                        {
                            checkBoxConcLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                        }
                    }
                }
            }

            // The Y2 checkbox is enabled only when both HasFAM and HasVIC are true.
            if (HasFAM && HasVIC == true)
            {
                checkBoxShowY2Axis.Enabled = true;
            }
            else
            {
                checkBoxShowY2Axis.Enabled = false;
            }

            // The other chart panels of the analyze form are hidden so only this control's panel
            // shows.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

            // The chained assignment sets this control's Dock to Fill and then gives the panel the
            // same value, so the control fills its parent's client area and the panel fills the
            // control.
            panelMainConcentration.Dock = Dock = DockStyle.Fill;
            // Hidden while the series and axes are rebuilt; it is shown again at the end of the
            // method.
            panelMainConcentration.Visible = Visible = false;
            // The main panel is raised first. panelY2Axis is then shown and raised after it, so of
            // the two it is the last one brought to the front.
            panelMainConcentration.BringToFront();
            panelY2Axis.Visible = true;
            panelY2Axis.BringToFront();

            // Enabled and Checked changes below can raise events. SkipUpdate is held for their
            // duration and cleared at the end of the block.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // Each Enabled property is written only when it differs from the wanted state, so an
            // unchanged control gets no property write while SkipUpdate is held.
            if (radioButtonShowVIC.Enabled != HasVIC)
            {
                radioButtonShowVIC.Enabled = HasVIC;
            }

            if (radioButtonShowCNV.Enabled != HasCNV)
            {
                radioButtonShowCNV.Enabled = HasCNV;
            }

            // Single-channel chart types override the Ch2 enable set above: the Ch2 option is
            // disabled and unchecked.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
            {
                // Enabled is forced to false before the check is cleared. Both changes happen
                // while SkipUpdate is still true, so any CheckedChanged raised by clearing the
                // check sees the flag set.
                radioButtonShowVIC.Enabled = false;
                if (radioButtonShowVIC.Checked == true)
                {
                    radioButtonShowVIC.Checked = false;
                }
            }

            if (radioButtonShowRatio.Enabled != HasRatio)
            {
                radioButtonShowRatio.Enabled = HasRatio;
            }

            if (radioButtonShowRatio2.Enabled != HasRatio2)
            {
                radioButtonShowRatio2.Enabled = HasRatio2;
            }
            // Cleared before the axis titles are set. After this point, the method's own code
            // changes no further Checked or Enabled property.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

            // Axis titles and the Y2 enable follow the same three-way split as the log-scale block
            // above: the two-channel chart with Y2 shown, the two-channel chart without it, and
            // every other chart type.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                if (checkBoxShowY2Axis.Checked == true)
                {
                    //only manipulate when user wants to show y2 axis
                    if ((radioButtonShowCNV.Checked == false || !HasCNV) &&
                        (radioButtonShowRatio.Checked == false || !HasRatio) &&
                        (radioButtonShowRatio2.Checked == false || !HasRatio2))
                    {
                        // Both channels on separate axes: Ch1 on Y and Ch2 on Y2, matching the
                        // series axis assignment below.
                        chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;
                        chart.ChartAreas["Default"].AxisY.Title = "Ch1 Conc(copies/µL)";
                        chart.ChartAreas["Default"].AxisY2.Title = "Ch2 Conc(copies/µL)";
                    }
                    else
                    {
                        // A secondary quantity takes Y2, and both channel concentrations share the
                        // Y axis.
                        chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;
                        chart.ChartAreas["Default"].AxisY.Title = "Conc(copies/µL)";
                        if (radioButtonShowCNV.Checked == true)
                        {
                            chart.ChartAreas["Default"].AxisY2.Title = "Copy Number";
                        }
                        else if (radioButtonShowRatio.Checked == true)
                        {
                            chart.ChartAreas["Default"].AxisY2.Title = "Ratio";
                        }
                        else if (radioButtonShowRatio2.Checked == true)
                        {
                            chart.ChartAreas["Default"].AxisY2.Title = "Fractional Abundance(%)";
                        }
                    }
                }
                else
                {
                    // With Y2 hidden in the two-channel chart, both channels share one Y title and
                    // Y2 is disabled, whatever secondary option is selected. The channel 2 series
                    // assignment below therefore puts channel 2 on the primary axis.
                    chart.ChartAreas["Default"].AxisY.Title = "Conc(copies/µL)";
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                }
            }
            else
            {
                // The Y title names the single channel being charted. Any other chart type
                // reaching this branch keeps the Y title left from an earlier draw.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION)
                {
                    chart.ChartAreas["Default"].AxisY.Title = "Ch1 Conc(copies/µL)";
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
                {
                    chart.ChartAreas["Default"].AxisY.Title = "Ch2 Conc(copies/µL)";
                }

                // Single-channel charts use Y2 only for a secondary quantity.
                if ((radioButtonShowCNV.Checked == false || !HasCNV) &&
                    (radioButtonShowRatio.Checked == false || !HasRatio) &&
                    (radioButtonShowRatio2.Checked == false || !HasRatio2))
                {
                    // With no usable secondary quantity, a single-channel chart has no second
                    // axis. The channel 2 series assignment below then takes its else branch and
                    // stays on the primary axis.
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                }
                else
                {
                    // Y2 is enabled here. The series assignment below therefore sees Y2 on with a
                    // secondary quantity selected and available, and keeps channel 2 on the
                    // primary axis.
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;
                    if (radioButtonShowCNV.Checked == true)
                    {
                        chart.ChartAreas["Default"].AxisY2.Title = "Copy Number";
                    }
                    else if (radioButtonShowRatio.Checked == true)
                    {
                        chart.ChartAreas["Default"].AxisY2.Title = "Ratio";
                    }
                    else if (radioButtonShowRatio2.Checked == true)
                    {
                        chart.ChartAreas["Default"].AxisY2.Title = "Fractional Abundance(%)";
                    }
                }
            }

            // Title fonts scale with MainForm.scaleRatioY. At 1.5, the 15-point title becomes 22.5
            // points.
            chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(15 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Both Y titles get the same scaled font whether or not Y2 is enabled, so turning Y2
            // on later needs no font change.
            chart.ChartAreas["Default"].AxisY2.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(15 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // IsMarginVisible leaves a gap between the data and the ends of the axis, so points at
            // the highest and lowest values are not drawn on the plot border.
            chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
            chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;

            // minXConc and maxXConc start at 0 and are only widened with Min and Max, so the X
            // range always includes 0. Values 3 and 8 give 0 to 8, not 3 to 8.
            double minXConc = 0.0;
            double maxXConc = 0.0;
            // minYConc and maxYConc stay 0 through both concentration passes. Only a secondary
            // builder fills them, and they then drive the Y2 auto scale for copy number, ratio or
            // fractional abundance.
            double minYConc = 0.0;
            double maxYConc = 0.0;

            // The scratch arrays hold one slot per selected well and are indexed by the point
            // counters, not by the loop index.
            double[] xValueConcs = new double[MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];
            double[] yValueMinConcs = new double[MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];
            double[] yValueMaxConcs = new double[MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];

            double[] allValueFAMConcs = new double[3 * MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];

            double[] xValueVICs = new double[MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];
            double[] yValueMinVICs = new double[MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];
            double[] yValueMaxVICs = new double[MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];
            double[] allValueVICConcs = new double[3 * MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count];

            // Total-interval bounds for the current well; null means the well has none.
            double? xValueRWLowerConc = null;
            double? xValueRWUpperConc = null;
            double? xValueRWLowerVIC = null;
            double? xValueRWUpperVIC = null;

            // The charted branches read Points[idxgoodPointsFAMConcs] and
            // Points[idxgoodPointsVICConcs] as the point just added. Every earlier increment must
            // therefore match one point added to each of the channel's five series, or tooltips
            // and error values land on another well.
            int idxAllValueFAMConcs = 0;
            int idxAllValueVICConcs = 0;
            int idxgoodPointsFAMConcs = 0;
            int idxgoodPointsVICConcs = 0;

            // tempString holds the X label of the current point. It is shared by every well and
            // both channels in both passes, and each branch of the label chain overwrites it.
            string tempString = "";

            //reset chart
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesFAMConc"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesFAMConcConfMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesFAMConcConfMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["FAMErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["FAMRWErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesVICConc"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesVICConcConfMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesVICConcConfMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["VICErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["VICRWErrorBar"].Points);
            // Series fonts scale the same way: 9.75 points at a ratio of 1.5 becomes 14.625
            // points.
            chart.Series["SeriesFAMConc"].Font = new Font("Microsoft Sans Serif", (float)(9.75 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold);
            chart.Series["SeriesFAMConcConfMax"].Font = new Font("Microsoft Sans Serif", (float)(9.75 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold);
            chart.Series["SeriesFAMConcConfMin"].Font = new Font("Microsoft Sans Serif", (float)(9.75 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold);
            chart.Series["SeriesVICConc"].Font = new Font("Microsoft Sans Serif", (float)(9.75 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold);
            chart.Series["SeriesVICConcConfMax"].Font = new Font("Microsoft Sans Serif", (float)(9.75 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold);
            chart.Series["SeriesVICConcConfMin"].Font = new Font("Microsoft Sans Serif", (float)(9.75 * MainForm.scaleRatioY), System.Drawing.FontStyle.Bold);

            // The five secondary series are emptied on every draw, so they stay empty unless a
            // builder called later fills them.
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["RWErrorBar"].Points);
            // The series for copy number, ratio and fractional abundance are always plotted
            // against Y2, whichever of the three is shown.
            chart.Series["Series"].YAxisType = AxisType.Secondary;
            chart.Series["SeriesMax"].YAxisType = AxisType.Secondary;
            chart.Series["SeriesMin"].YAxisType = AxisType.Secondary;
            chart.Series["ErrorBar"].YAxisType = AxisType.Secondary;
            chart.Series["RWErrorBar"].YAxisType = AxisType.Secondary;

            // Channel 2 series sit on Y2 only when Y2 is enabled and no secondary quantity is both
            // selected and available. Otherwise they share the primary axis with channel 1, which
            // leaves Y2 to the copy number, ratio or fractional abundance series. The axis titles
            // set above follow the same rule, so changing one without the other mislabels an axis.
            if (chart.ChartAreas["Default"].AxisY2.Enabled == AxisEnabled.True)
            {
                if (((radioButtonShowCNV.Checked == true && HasCNV == true) ||
                     (radioButtonShowRatio.Checked == true && HasRatio == true) ||
                     (radioButtonShowRatio2.Checked == true && HasRatio2 == true)))
                {
                    chart.Series["SeriesVICConc"].YAxisType = AxisType.Primary;
                    chart.Series["SeriesVICConcConfMax"].YAxisType = AxisType.Primary;
                    chart.Series["SeriesVICConcConfMin"].YAxisType = AxisType.Primary;
                    chart.Series["VICErrorBar"].YAxisType = AxisType.Primary;
                    chart.Series["VICRWErrorBar"].YAxisType = AxisType.Primary;
                }
                else
                {
                    chart.Series["SeriesVICConc"].YAxisType = AxisType.Secondary;
                    chart.Series["SeriesVICConcConfMax"].YAxisType = AxisType.Secondary;
                    chart.Series["SeriesVICConcConfMin"].YAxisType = AxisType.Secondary;
                    chart.Series["VICErrorBar"].YAxisType = AxisType.Secondary;
                    chart.Series["VICRWErrorBar"].YAxisType = AxisType.Secondary;
                }
            }
            else
            {
                chart.Series["SeriesVICConc"].YAxisType = AxisType.Primary;
                chart.Series["SeriesVICConcConfMax"].YAxisType = AxisType.Primary;
                chart.Series["SeriesVICConcConfMin"].YAxisType = AxisType.Primary;
                chart.Series["VICErrorBar"].YAxisType = AxisType.Primary;
                chart.Series["VICRWErrorBar"].YAxisType = AxisType.Primary;
            }

            // minOverallConc1 and minOverallConc2 are the running low and high of everything drawn
            // on the primary Y axis, error bounds included. minOverallVIC1 and minOverallVIC2 do
            // the same for channel 2 when it sits on Y2. All four start at 0, so the low never
            // rises above 0 and the high never falls below 0. For example, values 12, 30 and 5
            // give a range of 0 to 30, not 5 to 30.
            double minOverallConc1 = 0.0, minOverallConc2 = 0.0, minOverallVIC1 = 0.0, minOverallVIC2 = 0.0;
            // True means the X axis is a row of category labels, one per well. It turns false only
            // when X values are taken from numbers in the sample names. MakeCNVData and its two
            // siblings may set it again through their out parameter. It later decides between the
            // numeric X setup and the label X setup, and also the X title and the plot height.
            bool bForceMaxXToBe1 = true;

            // The merged pass needs a display mode other than SINGLE and at least one merged
            // group. It walks MergedSelectedList, not the selected single wells.
            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0))
            {
                //merged and that list exists
                if (checkBoxValue.Checked)
                {
                    //assume values
                    bForceMaxXToBe1 = false;
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; i++)
                    {
                        tempString = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w.SampleName);
                        if (tempString == "")
                        {
                            MaxValueStringSize = 0;
                            tempString = MaxValueStringSize.ToString();
                        }
                    }
                }

                // Each entry of MergedSelectedList is cast to QSMiniWellInfoCtrl. An entry of any
                // other type would raise InvalidCastException and stop the draw.
                QSMiniWellInfoCtrl merged;
                // a indexes MergedSelectedList, not the plate selection. This merged index is what
                // GetWellStringForMergedWell and SetEmptyValueMerged receive.
                for (int a = 0; a < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; a++)
                {
                    // msg1 and msg2 start empty for each group. Only a missing channel 1
                    // concentration sets msg1 in this pass.
                    string msg1 = "", msg2 = "";
                    merged = (QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[a];

                    //check if the well is recognized
                    if (!merged.w.Concentration[0].HasValue)
                    {
                        msg1 = "No Call";
                    }
                    if (!merged.w.Concentration[0].HasValue)
                    {
                        msg1 = "No Call";
                    }

                    // A group is charted on channel 1 when it has a concentration and channel 1 is
                    // used. Merged groups are charted whatever their data quality, while the
                    // single-well pass adds a 0.85 threshold.
                    if (merged.w.Concentration[0].HasValue && msg1 != "No Call" && msg1 != "Blank" && merged.w.AssayType[0] != Well.Type_NotUsed)
                    {
                        float dataquality1 = (float)Math.Min(MathHelper.RoundToSignificantFigures(merged.w.DataQuality(0), 3), 99.9);

                        if (merged.w.UseManualSetting[0] == false || (merged.w.UseManualSetting[0] == true))
                        {
                            // Channel 1 is drawn for every chart type except VIC_CONCENTRATION,
                            // which covers both the two-channel chart and the channel 1 chart.
                            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.VIC_CONCENTRATION)
                            {
                                //right now, only FAM
                                string sConcUpperCI, sConcLowerCI, sConcUpperCI68, sConcLowerCI68;
                                // The total-interval strings are filled only when the group has a
                                // total interval, and the tooltip that prints them is built only
                                // in that case. The empty start gives them a value the compiler
                                // can prove is assigned.
                                string sConcRWUpperCI = "", sConcRWLowerCI = "";

                                // Both calls return the concentration string, and the second
                                // assignment wins. The 68 percent call therefore contributes only
                                // its two interval strings. The tooltips use the strings from the
                                // second call whichever interval checkbox is set.
                                string sFAMConc = merged.w.GetConcentrationAndConfInterval68(0, out sConcUpperCI68, out sConcLowerCI68);
                                sFAMConc = merged.w.GetConcentrationAndConfInterval(0, out sConcUpperCI, out sConcLowerCI);
                                xValueConcs[idxgoodPointsFAMConcs] = Convert.ToDouble(sFAMConc);

                                double UpperScale, LowerScale;
                                // checkBoxShow68Percent chooses which interval the bars span. The
                                // upper bound is capped at
                                // QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION and the
                                // lower bound is raised to 0. A bound reported as -3 is therefore
                                // drawn at 0 and never drags the axis below zero.
                                if (checkBoxShow68Percent.Checked)
                                {
                                    // When a reported upper bound is above
                                    // DEFAULTQUANTITATION_MAXCONCENTRATION, the bar, the upper
                                    // bound marker and the axis range all stop at that cap. The
                                    // tooltip still prints the reported text.
                                    UpperScale = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sConcUpperCI68));
                                    LowerScale = Math.Max(0, Convert.ToDouble(sConcLowerCI68));
                                }
                                else
                                {
                                    UpperScale = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sConcUpperCI));
                                    LowerScale = Math.Max(0, Convert.ToDouble(sConcLowerCI));

                                }

                                // A total interval is drawn only when both of its bounds are
                                // present. The nullable holders are shared across wells, so the
                                // other branch sets them to null. Without that, a well lacking a
                                // total interval would inherit the previous well's bounds, both in
                                // its bar and in the axis range.
                                if (merged.w.RWMaxConfidenceInterval[0].HasValue && merged.w.RWMinConfidenceInterval[0].HasValue)
                                {
                                    if (checkBoxShow68Percent.Checked)
                                    {
                                        // The total interval follows the same checkbox as the
                                        // Poisson interval, so in the merged pass both bars always
                                        // come from the same kind of interval.
                                        merged.w.GetRWConfidenceInterval68(0, out sConcRWUpperCI, out sConcRWLowerCI);
                                    }
                                    else
                                    {
                                        merged.w.GetRWConfidenceInterval(0, out sConcRWUpperCI, out sConcRWLowerCI);
                                    }
                                    // Capped and floored like the Poisson bounds, so a total lower
                                    // bound of -12 is charted at 0, and the running range below
                                    // sees 0 as well.
                                    xValueRWUpperConc = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sConcRWUpperCI));
                                    xValueRWLowerConc = Math.Max(0, Convert.ToDouble(sConcRWLowerCI));
                                }
                                else
                                {
                                    xValueRWUpperConc = null; xValueRWLowerConc = null;
                                }

                                // The scratch arrays change roles by channel. In the channel 1
                                // pass, yValueMinConcs holds the point value, yValueMaxConcs the
                                // upper bound and yValueMinVICs the lower bound. The channel 2
                                // pass puts its lower bound in yValueMinConcs instead. Code that
                                // reads these arrays must go by the channel, not by the array
                                // name.
                                yValueMinConcs[idxgoodPointsFAMConcs] = xValueConcs[idxgoodPointsFAMConcs];
                                yValueMaxConcs[idxgoodPointsFAMConcs] = UpperScale;
                                yValueMinVICs[idxgoodPointsFAMConcs] = LowerScale;

                                // Every bound has already been floored at 0, so minOverallConc1
                                // can fall below 0 only through a negative concentration value.
                                minOverallConc1 = Math.Min(minOverallConc1, xValueConcs[idxgoodPointsFAMConcs]);
                                minOverallConc1 = Math.Min(minOverallConc1, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                minOverallConc1 = Math.Min(minOverallConc1, yValueMinVICs[idxgoodPointsFAMConcs]);
                                if (xValueRWUpperConc.HasValue && xValueRWLowerConc.HasValue)
                                {
                                    minOverallConc1 = Math.Min(minOverallConc1, xValueRWLowerConc.Value);
                                    minOverallConc1 = Math.Min(minOverallConc1, xValueRWUpperConc.Value);
                                }
                                minOverallConc1 = Math.Min(minOverallConc1, 0);

                                // For example, a value of 120 with Poisson bounds 130 and 110 and
                                // total bounds 140 and 100 leaves minOverallConc1 at 0 and raises
                                // minOverallConc2 to 140, unless an earlier group already reached
                                // higher.
                                minOverallConc2 = Math.Max(minOverallConc2, xValueConcs[idxgoodPointsFAMConcs]);
                                minOverallConc2 = Math.Max(minOverallConc2, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                minOverallConc2 = Math.Max(minOverallConc2, yValueMinVICs[idxgoodPointsFAMConcs]);
                                if (xValueRWUpperConc.HasValue && xValueRWLowerConc.HasValue)
                                {
                                    minOverallConc2 = Math.Max(minOverallConc2, xValueRWLowerConc.Value);
                                    minOverallConc2 = Math.Max(minOverallConc2, xValueRWUpperConc.Value);
                                }

                                // allValueFAMConcs takes three entries per charted well, in the
                                // order upper, value, lower. That is why it is sized at three
                                // times the well count: four wells fill twelve slots.
                                allValueFAMConcs[idxAllValueFAMConcs] = UpperScale;
                                idxAllValueFAMConcs++;
                                allValueFAMConcs[idxAllValueFAMConcs] = xValueConcs[idxgoodPointsFAMConcs];
                                idxAllValueFAMConcs++;
                                allValueFAMConcs[idxAllValueFAMConcs] = LowerScale;
                                idxAllValueFAMConcs++;
                                // The X label is chosen in this order: the number taken from the
                                // sample name when X is by value, then sample name plus well
                                // label, then sample name alone, then well label alone. In the
                                // name modes, a well with no sample name falls back to its well
                                // label.
                                if (checkBoxValue.Checked && !bForceMaxXToBe1)
                                {
                                    // ExtractDecimalNumbers pulls the numeric part of the sample
                                    // name for use as an X value. When it finds none, the label
                                    // becomes "0" through MaxValueStringSize, which is set to 0
                                    // just for this. Such a well then plots at X = 1e-10, like any
                                    // other zero.
                                    tempString = QSAnalyzeCharts.ExtractDecimalNumbers(merged.SampleName);
                                    if (tempString == "")
                                    {
                                        MaxValueStringSize = 0;
                                        tempString = MaxValueStringSize.ToString();
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                {
                                    // A group without a sample name is labelled by its well label
                                    // only, and that label does not count toward
                                    // MaxNameStringSize. Only name labels can shrink the plot.
                                    if (merged.SampleName != "")
                                    {
                                        // The well label is appended after the checked name, and
                                        // the result goes through adjustSampleNameForDisplay with
                                        // IncrementMode.WELL. The name-only branch below uses
                                        // IncrementMode.NONE.
                                        tempString = QSPlateCtrl.CheckSampleName(merged.SampleName, merged.w.FixedLabel) + merged.w.FixedLabel;
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, merged.w.FixedLabel, MainForm.IncrementMode.WELL);
                                        // MaxNameStringSize keeps the length of the longest name
                                        // label. It later shrinks the plot height so the labels
                                        // fit beneath the plot.
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);
                                    }
                                    else
                                    {
                                        tempString = merged.w.FixedLabel;
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked)
                                {
                                    // Same as the branch above, except the well label is not
                                    // appended and the display adjustment uses IncrementMode.NONE.
                                    if (merged.SampleName != "")
                                    {
                                        tempString = QSPlateCtrl.CheckSampleName(merged.SampleName, merged.w.FixedLabel);
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, merged.w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);

                                    }
                                    else
                                    {
                                        tempString = merged.w.FixedLabel;
                                    }
                                }
                                else if (checkBoxWellXLabel.Checked)
                                {
                                    // When no label option is checked, none of these branches runs
                                    // and tempString is not reassigned for this point.
                                    tempString = merged.w.FixedLabel;
                                }
                                // Null and empty labels become a single space, so every point is
                                // added with a non-empty X label.
                                if (tempString == null)
                                {
                                    tempString = " ";
                                }

                                if (tempString == "")
                                {
                                    tempString = " ";
                                }

                                string wellstring;
                                // Merged points show the well string of their merged group in the
                                // tooltip.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(a, out wellstring);
                                string tooltiplabel;
                                // Without a sample name the header is the well label and well
                                // string on one line. With a sample name, the sample name follows
                                // on its own line. In both cases the interval text is appended
                                // after the final newline.
                                if (merged.SampleName == "")
                                {
                                    tooltiplabel = merged.w.FixedLabel + " " + wellstring + " " + "\n";
                                }
                                else
                                {
                                    tooltiplabel = merged.w.FixedLabel + " " + wellstring + "\n" + merged.w.SampleName + "\n";
                                }

                                // Only checkBoxValue is tested here, not bForceMaxXToBe1. In this
                                // pass checking the box also cleared bForceMaxXToBe1, so the label
                                // above and the way points are added agree.
                                if (checkBoxValue.Checked)
                                {
                                    double d = 0;
                                    // double.TryParse uses the current culture. The digits
                                    // returned by ExtractDecimalNumbers parse only if their
                                    // decimal separator matches it. Otherwise the point falls to
                                    // the category branch below.
                                    if (double.TryParse(tempString, out d))
                                    {
                                        // X values are clamped to 0 through 1e9, the same ceiling
                                        // later put on the X axis maximum. For example, an
                                        // extracted value of 5000000000 plots at 1e9, and a
                                        // negative value plots at 0.
                                        if (d < 0) d = 0;
                                        if (d > 1e9) d = 1e9;
                                        // A logarithmic axis cannot place zero or negative values,
                                        // so those go to X = 1e-10. A linear axis does the same
                                        // for an exact 0, so such wells sit at the same X in both
                                        // scale types.
                                        if (d <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, xValueConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        }
                                        else if (d == 0)
                                        {
                                            // After the clamp above, d is never negative. On a
                                            // linear axis this branch therefore catches only
                                            // values that were 0 or were clamped to 0, and it
                                            // places them at 1e-10 like the log branch.
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, xValueConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        }
                                        else
                                        {
                                            // Points with a positive X are added at their parsed
                                            // value. On a log axis that covers every value above 0
                                            // up to the 1e9 cap.
                                            chart.Series["SeriesFAMConc"].Points.AddXY(d, xValueConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMErrorBar"].Points.AddXY(d, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(d, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(d, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(d, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        }
                                        // In value mode the X range follows the parsed values. For
                                        // labels that do not parse, and in name mode, the loop
                                        // index is used for the range instead.
                                        minXConc = Math.Min(d, minXConc);
                                        maxXConc = Math.Max(d, maxXConc);
                                    }
                                    else
                                    {
                                        // A label that does not parse as a number is added as a
                                        // category string, even though X is meant to be numeric in
                                        // this mode.
                                        chart.Series["SeriesFAMConc"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["FAMErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["FAMRWErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["SeriesFAMConcConfMax"].Points.AddXY(tempString, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["SeriesFAMConcConfMin"].Points.AddXY(tempString, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        minXConc = Math.Min(a, minXConc);
                                        maxXConc = Math.Max(a, maxXConc);
                                    }
                                }
                                else
                                {
                                    //names
                                    chart.Series["SeriesFAMConc"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["FAMErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["FAMRWErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["SeriesFAMConcConfMax"].Points.AddXY(tempString, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["SeriesFAMConcConfMin"].Points.AddXY(tempString, yValueMinVICs[idxgoodPointsFAMConcs]);
                                    // The loop index a feeds the X range here. Five charted groups
                                    // at indexes 0 to 4 give minXConc 0 and maxXConc 4, whatever
                                    // their labels say.
                                    minXConc = Math.Min(a, minXConc);
                                    maxXConc = Math.Max(a, maxXConc);
                                }

                                // The tooltip lists upper bound, value and lower bound in that
                                // order, for example "Poisson 130,120,110".
                                // Points[idxgoodPointsFAMConcs] is read here as the point just
                                // added above.
                                chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;

                                // The error bar point was added with a single Y value. Its three Y
                                // values are now set to value, upper bound and lower bound.
                                // Writing YValues[1] and YValues[2] needs the error bar series to
                                // hold three Y values per point.
                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].YValues[0] = xValueConcs[idxgoodPointsFAMConcs];
                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].YValues[1] = yValueMaxConcs[idxgoodPointsFAMConcs];
                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].YValues[2] = yValueMinVICs[idxgoodPointsFAMConcs];
                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;
                                // The total bar gets its three Y values only when both total
                                // bounds exist. Its tooltip then starts with the word Total
                                // instead of Poisson, followed by the same upper, value, lower
                                // order.
                                if (xValueRWUpperConc.HasValue && xValueRWLowerConc.HasValue)
                                {
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].YValues[0] = xValueConcs[idxgoodPointsFAMConcs];
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].YValues[1] = xValueRWUpperConc.Value;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].YValues[2] = xValueRWLowerConc.Value;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Total " + sConcRWUpperCI + "," + sFAMConc + "," + sConcRWLowerCI;
                                }
                                else
                                {
                                    // Without a total interval the point is kept so the five
                                    // series stay aligned by index. It is made fully transparent
                                    // and unlabelled instead of being removed.
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].MarkerBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].LabelBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].MarkerColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].MarkerStyle = MarkerStyle.None;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].Color = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].Label = "";
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].IsValueShownAsLabel = false;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].LabelForeColor = Color.Transparent;
                                }
                                // The upper and lower bound markers carry the same Poisson text as
                                // the main point, so hovering over any of the three shows the full
                                // interval.
                                chart.Series["SeriesFAMConcConfMax"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;
                                chart.Series["SeriesFAMConcConfMin"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;

                                // Label stays empty in both cases. With IsValueShownAsLabel on,
                                // the chart prints the point's Y value, here in black.
                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].IsValueShownAsLabel = false;
                                }
                                else
                                {
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelForeColor = Color.Black;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].IsValueShownAsLabel = true;
                                }
                            }
                            else
                            {
                                // In a channel 2 only chart, channel 1 is not drawn, and each well
                                // goes through SetEmptyValueMerged with the channel 1 series
                                // names.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                                idxgoodPointsFAMConcs++;
                            }

                            // The counter moves on only after the point's properties are set,
                            // because those writes index the point by the counter's old value.
                            idxgoodPointsFAMConcs++;
                        }
                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                            idxgoodPointsFAMConcs++;
                        }
                    }
                    else
                    {
                        // Groups without a usable channel 1 result go to SetEmptyValueMerged with
                        // the channel 1 series names, and the channel 1 counter still advances.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                        idxgoodPointsFAMConcs++;
                    }

                    // Channel 2 repeats the channel 1 steps, using index 1 for every per-channel
                    // property.
                    if (merged.w.Concentration[1].HasValue && msg2 != "No Call" && msg2 != "Blank" && merged.w.AssayType[1] != Well.Type_NotUsed)
                    {
                        float dataquality2 = (float)Math.Min(MathHelper.RoundToSignificantFigures(merged.w.DataQuality(1), 3), 99.9);

                        if (merged.w.UseManualSetting[1] == false || (merged.w.UseManualSetting[1] == true))
                        {
                            // Channel 2 is drawn for every chart type except FAM_CONCENTRATION,
                            // which covers both the two-channel chart and the channel 2 chart.
                            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_CONCENTRATION)
                            {
                                //right now, only VIC
                                string sVICUpperCI, sVICLowerCI, sVICUpperCI68, sVICLowerCI68;
                                string sVICUpperRWCI = "", sVICLowerRWCI = "";

                                string sVICConc = merged.w.GetConcentrationAndConfInterval68(1, out sVICUpperCI68, out sVICLowerCI68);
                                sVICConc = merged.w.GetConcentrationAndConfInterval(1, out sVICUpperCI, out sVICLowerCI);
                                xValueVICs[idxgoodPointsVICConcs] = Convert.ToDouble(sVICConc);

                                double UpperScale, LowerScale;
                                if (checkBoxShow68Percent.Checked)
                                {
                                    UpperScale = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sVICUpperCI68));
                                    LowerScale = Math.Max(0, Convert.ToDouble(sVICLowerCI68));
                                }
                                else
                                {
                                    UpperScale = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sVICUpperCI));
                                    LowerScale = Math.Max(0, Convert.ToDouble(sVICLowerCI));
                                }

                                // The channel 2 total interval follows checkBoxShow68Percent
                                // exactly as channel 1 does, with the same cap at
                                // DEFAULTQUANTITATION_MAXCONCENTRATION and the same floor at 0.
                                if (merged.w.RWMaxConfidenceInterval[1].HasValue && merged.w.RWMinConfidenceInterval[1].HasValue)
                                {
                                    if (checkBoxShow68Percent.Checked)
                                    {
                                        merged.w.GetRWConfidenceInterval68(1, out sVICUpperRWCI, out sVICLowerRWCI);
                                    }
                                    else
                                    {
                                        merged.w.GetRWConfidenceInterval(1, out sVICUpperRWCI, out sVICLowerRWCI);
                                    }
                                    xValueRWUpperVIC = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sVICUpperRWCI));
                                    xValueRWLowerVIC = Math.Max(0, Convert.ToDouble(sVICLowerRWCI));
                                }
                                else
                                {
                                    xValueRWUpperVIC = null; xValueRWLowerVIC = null;
                                }

                                yValueMinVICs[idxgoodPointsVICConcs] = xValueVICs[idxgoodPointsVICConcs];
                                yValueMaxVICs[idxgoodPointsVICConcs] = UpperScale;
                                yValueMinConcs[idxgoodPointsVICConcs] = LowerScale;

                                // Channel 2 goes into its own range only when it is drawn on Y2.
                                // That needs the two-channel chart, the Y2 checkbox, and no
                                // secondary quantity selected. In every other case its values
                                // widen the primary range shared with channel 1. This test must
                                // match the series axis assignment made before the loops, or an
                                // axis would be scaled for data it does not show.
                                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION &&
                                    checkBoxShowY2Axis.Checked == true && (radioButtonShowCNV.Checked == false || !HasCNV) &&
                                    (radioButtonShowRatio.Checked == false || !HasRatio) && (radioButtonShowRatio2.Checked == false || !HasRatio2))
                                {
                                    // For example, a channel 2 value of 40 with bounds 48 and 33
                                    // and no total interval leaves minOverallVIC1 at 0 and raises
                                    // minOverallVIC2 to 48. The primary range is untouched.
                                    minOverallVIC1 = Math.Min(minOverallVIC1, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallVIC1 = Math.Min(minOverallVIC1, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallVIC1 = Math.Min(minOverallVIC1, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallVIC1 = Math.Min(minOverallVIC1, xValueRWLowerVIC.Value);
                                        minOverallVIC1 = Math.Min(minOverallVIC1, xValueRWUpperVIC.Value);
                                    }
                                    minOverallVIC1 = Math.Min(minOverallVIC1, 0);

                                    minOverallVIC2 = Math.Max(minOverallVIC2, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallVIC2 = Math.Max(minOverallVIC2, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallVIC2 = Math.Max(minOverallVIC2, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallVIC2 = Math.Max(minOverallVIC2, xValueRWLowerVIC.Value);
                                        minOverallVIC2 = Math.Max(minOverallVIC2, xValueRWUpperVIC.Value);
                                    }
                                }
                                else
                                {
                                    // Here channel 2 widens the range shared with channel 1. With
                                    // channel 1 reaching 140 and channel 2 reaching 48, the shared
                                    // top stays 140.
                                    minOverallConc1 = Math.Min(minOverallConc1, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallConc1 = Math.Min(minOverallConc1, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallConc1 = Math.Min(minOverallConc1, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallConc1 = Math.Min(minOverallConc1, xValueRWLowerVIC.Value);
                                        minOverallConc1 = Math.Min(minOverallConc1, xValueRWUpperVIC.Value);
                                    }
                                    minOverallConc1 = Math.Min(minOverallConc1, 0);

                                    minOverallConc2 = Math.Max(minOverallConc2, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallConc2 = Math.Max(minOverallConc2, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallConc2 = Math.Max(minOverallConc2, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallConc2 = Math.Max(minOverallConc2, xValueRWLowerVIC.Value);
                                        minOverallConc2 = Math.Max(minOverallConc2, xValueRWUpperVIC.Value);
                                    }
                                }

                                // allValueVICConcs uses the same upper, value, lower order as the
                                // channel 1 array and advances by its own index.
                                allValueVICConcs[idxAllValueVICConcs] = UpperScale;
                                idxAllValueVICConcs++;
                                allValueVICConcs[idxAllValueVICConcs] = xValueVICs[idxgoodPointsVICConcs];
                                idxAllValueVICConcs++;
                                allValueVICConcs[idxAllValueVICConcs] = LowerScale;
                                idxAllValueVICConcs++;
                                // The channel 2 label is rebuilt from the same group with the same
                                // rules, so both channels of one group get the same X label as
                                // long as the checkboxes do not change between them.
                                if (checkBoxValue.Checked && !bForceMaxXToBe1)
                                {
                                    tempString = QSAnalyzeCharts.ExtractDecimalNumbers(merged.SampleName);
                                    if (tempString == "")
                                    {
                                        MaxValueStringSize = 0;
                                        tempString = MaxValueStringSize.ToString();
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                {
                                    if (merged.SampleName != "")
                                    {
                                        tempString = QSPlateCtrl.CheckSampleName(merged.SampleName, merged.w.FixedLabel) + merged.w.FixedLabel;
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, merged.w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);
                                    }
                                    else
                                    {
                                        tempString = merged.w.FixedLabel;
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (merged.SampleName != "")
                                    {
                                        tempString = QSPlateCtrl.CheckSampleName(merged.SampleName, merged.w.FixedLabel);
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, merged.w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);

                                    }
                                    else
                                    {
                                        tempString = merged.w.FixedLabel;
                                    }
                                }
                                else if (checkBoxWellXLabel.Checked)
                                {
                                    tempString = merged.w.FixedLabel;
                                }
                                if (tempString == null)
                                {
                                    tempString = " ";
                                }

                                if (tempString == "")
                                {
                                    tempString = " ";
                                }

                                string wellstring;
                                // The well string is fetched again with the same merged index a,
                                // so both channels of a group show the same tooltip header.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(a, out wellstring);
                                string tooltiplabel;
                                if (merged.SampleName == "")
                                {
                                    tooltiplabel = merged.w.FixedLabel + " " + wellstring + " " + "\n";
                                }
                                else
                                {
                                    tooltiplabel = merged.w.FixedLabel + " " + wellstring + "\n" + merged.w.SampleName + "\n";
                                }

                                if (checkBoxValue.Checked)
                                {
                                    double d = 0;
                                    if (double.TryParse(tempString, out d))
                                    {
                                        // d is not clamped first here. On a log axis, any value at
                                        // or below 0 goes to X = 1e-10. On a linear axis only an
                                        // exact 0 does, and a negative value is added at its own
                                        // X.
                                        if (d <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, yValueMaxVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsVICConcs]);
                                        }
                                        else if (d == 0)
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, yValueMaxVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsVICConcs]);
                                        }
                                        else
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(d, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICErrorBar"].Points.AddXY(d, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(d, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(d, yValueMaxVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(d, yValueMinConcs[idxgoodPointsVICConcs]);
                                        }
                                        minXConc = Math.Min(d, minXConc);
                                        maxXConc = Math.Max(d, maxXConc);
                                    }
                                    else
                                    {
                                        chart.Series["SeriesVICConc"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                        chart.Series["VICErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                        chart.Series["VICRWErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                        chart.Series["SeriesVICConcConfMax"].Points.AddXY(tempString, yValueMaxVICs[idxgoodPointsVICConcs]);
                                        chart.Series["SeriesVICConcConfMin"].Points.AddXY(tempString, yValueMinConcs[idxgoodPointsVICConcs]);
                                        minXConc = Math.Min(a, minXConc);
                                        maxXConc = Math.Max(a, maxXConc);
                                    }
                                }
                                else
                                {
                                    //names
                                    chart.Series["SeriesVICConc"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                    chart.Series["VICErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                    chart.Series["VICRWErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                    chart.Series["SeriesVICConcConfMax"].Points.AddXY(tempString, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    chart.Series["SeriesVICConcConfMin"].Points.AddXY(tempString, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minXConc = Math.Min(a, minXConc);
                                    maxXConc = Math.Max(a, maxXConc);
                                }

                                // The three channel 2 Poisson tooltips are written before the
                                // error bar's Y values. Each write sets a different property of an
                                // already added point, so the order of these writes does not
                                // change the outcome.
                                chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                chart.Series["SeriesVICConcConfMax"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                chart.Series["SeriesVICConcConfMin"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                // As for channel 1, the error bar holds three Y values per point.
                                // Here they are the value, the upper bound from yValueMaxVICs and
                                // the lower bound from yValueMinConcs.
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].YValues[0] = xValueVICs[idxgoodPointsVICConcs];
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].YValues[1] = yValueMaxVICs[idxgoodPointsVICConcs];
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].YValues[2] = yValueMinConcs[idxgoodPointsVICConcs];
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                {
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].YValues[0] = xValueVICs[idxgoodPointsVICConcs];
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].YValues[1] = xValueRWUpperVIC.Value;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].YValues[2] = xValueRWLowerVIC.Value;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Total " + sVICUpperRWCI + "," + sVICConc + "," + sVICLowerRWCI;
                                }
                                else
                                {
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].MarkerBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].LabelBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].MarkerColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].MarkerStyle = MarkerStyle.None;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].Color = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].Label = "";
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].IsValueShownAsLabel = false;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].LabelForeColor = Color.Transparent;
                                }

                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].Label = "";
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].IsValueShownAsLabel = false;
                                }
                                else
                                {
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].Label = "";
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelForeColor = Color.Black;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].IsValueShownAsLabel = true;
                                }
                            }
                            else
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                                idxgoodPointsVICConcs++;
                            }

                            // As for channel 1, the counter advances only after every write that
                            // indexes this point.
                            idxgoodPointsVICConcs++;
                        }
                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                            idxgoodPointsVICConcs++;
                        }
                    }
                    else
                    {
                        // Groups without a usable channel 2 result go to SetEmptyValueMerged with
                        // the channel 2 series names, so the channel 2 series also get a call for
                        // every group.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                        idxgoodPointsVICConcs++;
                    }
                }

                // The uncharted-wells form lists wells whose channel could not be drawn, leaving
                // out wells where that channel is not used. It is filled only while
                // ShowUnchartedWellsMessageBox is set.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    // The item list is emptied before it is refilled, so it never carries wells
                    // from an earlier draw.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Count; i++)
                    {
                        // Entries whose channel 1 is not used stay out of the displayed items,
                        // even though they are in the empty list.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList[i].w.AssayType[0] != Well.Type_NotUsed)
                        {
                            // Each entry appears in the form by its well label.
                            // UnchartedFAMConcItems is the list the box binds to a few steps
                            // below.
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }
                    // DataSource is cleared before Items.Clear because a list box does not allow
                    // its Items to change while it is data bound.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();
                    // In a channel 2 only chart the channel 1 list box stays unbound, so it shows
                    // nothing even though UnchartedFAMConcItems was filled.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    }
                    else
                    {
                        // Setting DataSource to the refilled list shows its current items.
                        // Rebinding after the refill makes the box show this draw's entries.
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems;
                    }
                    // ClearSelected removes any selection the rebinding may have left, so the list
                    // opens with nothing selected.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.ClearSelected();
                    // Show followed by BringToFront puts the form in front, even when it was
                    // already open behind other windows.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    // With the option off, or no channel 1 entries, the list box is unbound and
                    // emptied, so it cannot show wells from an earlier draw.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();
                    // The form is hidden only when channel 2 has nothing to list either. The
                    // channel 2 block below may show it again.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true &&
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Count == 0)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
                // Runs after the channel 1 block. When both channels have entries, the form is
                // shown and raised by both blocks.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Clear();
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Count; i++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList[i].w.AssayType[1] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.Items.Clear();
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    }
                    else
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems;
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Clear();
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true &&
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Count == 0)
                    {
                        // Hidden only when channel 1 had nothing to list either. Otherwise the
                        // form stays as the channel 1 block left it.
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }

            // The single-well pass runs unless the table is in MERGED mode with a non-empty merged
            // list.
            bool merge = (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0);
            // With the merged-pass test above, both passes run in one draw when the mode is
            // neither SINGLE nor MERGED and merged groups exist. SINGLE runs only this pass.
            // MERGED runs only the merged pass unless the merged list is empty.
            if (merge == true)
            {
                int siblingCount = 0;
                // The point counters and the three-per-well indexes start again from zero for this
                // pass.
                idxgoodPointsFAMConcs = 0; idxgoodPointsVICConcs = 0; idxAllValueFAMConcs = 0; idxAllValueVICConcs = 0;
                if (checkBoxValue.Checked)
                {
                    // As in the merged pass, value mode makes the X axis numeric before any point
                    // is added, because the label chain below tests !bForceMaxXToBe1.
                    bForceMaxXToBe1 = false;
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                    {
                        tempString = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.SampleName);
                        if (tempString == "")
                        {
                            MaxValueStringSize = 0;
                            tempString = MaxValueStringSize.ToString();
                        }
                    }
                }

                // a indexes selectedAnalyzePlateWellList. The threshold lookups and SetEmptyValue
                // receive this index, so they address the same plate well as the points added
                // here.
                for (int a = 0; a < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; a++)
                {
                    string assayname1 = "", msg1 = "", msg2 = "", msgorg1 = "", msgorg2 = "";

                    double FAMThreshold = 0, FAMThresholdConf = 0, VICThreshold = 0, VICThresholdConf = 0;
                    // Thresholds are fetched per well only so SetFAMConcVICConcCNVandRatioStrings
                    // can produce msg1 and msg2, which mark No Call and Blank wells.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out FAMThreshold, out FAMThresholdConf, a);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out VICThreshold, out VICThresholdConf, a);
                    MainForm.QSMainForm.SetFAMConcVICConcCNVandRatioStrings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w,
                        FAMThreshold, VICThreshold, out msg1, out msg2, out msgorg1, out msgorg2, out assayname1, false);

                    // A channel is charted only when it has a concentration, its status is neither
                    // No Call nor Blank, and the channel is used in this well. Every other well
                    // goes to SetEmptyValue.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.Concentration[0].HasValue && msg1 != "No Call" && msg1 != "Blank" && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.AssayType[0] != Well.Type_NotUsed)
                    {
                        // DataQuality(0) is rounded to three significant figures before the cap.
                        // So 0.8496 becomes 0.850 and passes the 0.85 test, while 0.8494 becomes
                        // 0.849 and fails.
                        float dataquality1 = (float)Math.Min(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.DataQuality(0), 3), 99.9);

                        // Wells on automatic settings are charted only when their data quality
                        // reaches 0.85. The quality is rounded to three significant figures and
                        // capped at 99.9 before the test. A manual setting charts the well
                        // whatever its quality. The comparison is between a float and a double,
                        // and the float nearest 0.85 lies slightly above the double 0.85, so a
                        // quality of exactly 0.85 passes.
                        if ((dataquality1 >= 0.85 && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.UseManualSetting[0] == false) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.UseManualSetting[0] == true))
                        {
                            // Channel 1 is drawn for every chart type except VIC_CONCENTRATION, as
                            // in the merged pass.
                            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.VIC_CONCENTRATION)
                            {
                                //right now, only FAM
                                string sConcUpperCI, sConcLowerCI;
                                string sConcRWUpperCI = "", sConcRWLowerCI = "";
                                // The single-well pass always takes its bounds from
                                // GetConcentrationAndConfInterval, and checkBoxShow68Percent is
                                // not read in this pass. Bars, tooltips and ranges all use the
                                // same pair of bounds.
                                string sFAMConc = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.GetConcentrationAndConfInterval(0, out sConcUpperCI, out sConcLowerCI);

                                xValueConcs[idxgoodPointsFAMConcs] = Convert.ToDouble(sFAMConc);
                                double UpperScale = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sConcUpperCI));
                                double LowerScale = Math.Max(0, Convert.ToDouble(sConcLowerCI));

                                // The total interval here always comes from
                                // GetRWConfidenceInterval, capped and floored like the Poisson
                                // bounds.
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.RWMaxConfidenceInterval[0].HasValue && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.RWMinConfidenceInterval[0].HasValue)
                                {
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.GetRWConfidenceInterval(0, out sConcRWUpperCI, out sConcRWLowerCI);
                                    xValueRWUpperConc = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sConcRWUpperCI));
                                    xValueRWLowerConc = Math.Max(0, Convert.ToDouble(sConcRWLowerCI));
                                }
                                else
                                {
                                    xValueRWUpperConc = null; xValueRWLowerConc = null;
                                }

                                yValueMinConcs[idxgoodPointsFAMConcs] = xValueConcs[idxgoodPointsFAMConcs];
                                yValueMaxConcs[idxgoodPointsFAMConcs] = UpperScale;
                                yValueMinVICs[idxgoodPointsFAMConcs] = LowerScale;


                                minOverallConc1 = Math.Min(minOverallConc1, xValueConcs[idxgoodPointsFAMConcs]);
                                minOverallConc1 = Math.Min(minOverallConc1, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                minOverallConc1 = Math.Min(minOverallConc1, yValueMinVICs[idxgoodPointsFAMConcs]);
                                if (xValueRWUpperConc.HasValue && xValueRWLowerConc.HasValue)
                                {
                                    minOverallConc1 = Math.Min(minOverallConc1, xValueRWLowerConc.Value);
                                    minOverallConc1 = Math.Min(minOverallConc1, xValueRWUpperConc.Value);
                                }
                                minOverallConc1 = Math.Min(minOverallConc1, 0);

                                // For example, a value of 0.4 with bounds 0.9 and 0 and no total
                                // interval keeps minOverallConc1 at 0 and raises minOverallConc2
                                // to 0.9, unless an earlier well reached higher.
                                minOverallConc2 = Math.Max(minOverallConc2, xValueConcs[idxgoodPointsFAMConcs]);
                                minOverallConc2 = Math.Max(minOverallConc2, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                minOverallConc2 = Math.Max(minOverallConc2, yValueMinVICs[idxgoodPointsFAMConcs]);
                                if (xValueRWUpperConc.HasValue && xValueRWLowerConc.HasValue)
                                {
                                    minOverallConc2 = Math.Max(minOverallConc2, xValueRWLowerConc.Value);
                                    minOverallConc2 = Math.Max(minOverallConc2, xValueRWUpperConc.Value);
                                }

                                allValueFAMConcs[idxAllValueFAMConcs] = UpperScale;
                                idxAllValueFAMConcs++;
                                allValueFAMConcs[idxAllValueFAMConcs] = xValueConcs[idxgoodPointsFAMConcs];
                                idxAllValueFAMConcs++;
                                allValueFAMConcs[idxAllValueFAMConcs] = LowerScale;
                                idxAllValueFAMConcs++;
                                // The label is built with the same rules as in the merged pass,
                                // but the sample name and well label come from the plate well
                                // itself.
                                if (checkBoxValue.Checked && !bForceMaxXToBe1)
                                {
                                    tempString = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName);
                                    if (tempString == "")
                                    {
                                        MaxValueStringSize = 0;
                                        tempString = MaxValueStringSize.ToString();
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName != "")
                                    {
                                        tempString = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);
                                    }
                                    else
                                    {
                                        tempString = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName != "")
                                    {
                                        tempString = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel);
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);
                                    }
                                    else
                                    {
                                        tempString = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                    }
                                }
                                else if (checkBoxWellXLabel.Checked)
                                {
                                    tempString = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                }
                                if (tempString == null)
                                {
                                    tempString = " ";
                                }

                                if (tempString == "")
                                {
                                    tempString = " ";
                                }

                                string tooltiplabel;
                                // Single-well tooltips carry the well label and, when set, the
                                // sample name, each on its own line. Merged tooltips also show the
                                // well string of the group.
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName == "")
                                {
                                    // A single well's header is its well label alone, with no well
                                    // string. The sample name, when set, follows on its own line.
                                    tooltiplabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel + "\n";
                                }
                                else
                                {
                                    tooltiplabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel + "\n" +
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName + "\n";
                                }

                                if (checkBoxValue.Checked)
                                {
                                    double d = 0;
                                    if (double.TryParse(tempString, out d))
                                    {
                                        // d is not clamped in this pass. On a log axis, any value
                                        // at or below 0 goes to X = 1e-10. On a linear axis only
                                        // an exact 0 does, and a value above 1e9 is added as
                                        // parsed.
                                        if (d <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, xValueConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        }
                                        else if (d == 0)
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, xValueConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        }
                                        else
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(d, xValueConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMErrorBar"].Points.AddXY(d, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(d, yValueMinConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(d, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(d, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        }
                                        minXConc = Math.Min(d, minXConc);
                                        maxXConc = Math.Max(d, maxXConc);
                                    }
                                    else
                                    {
                                        chart.Series["SeriesFAMConc"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["FAMErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["FAMRWErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["SeriesFAMConcConfMax"].Points.AddXY(tempString, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                        chart.Series["SeriesFAMConcConfMin"].Points.AddXY(tempString, yValueMinVICs[idxgoodPointsFAMConcs]);
                                        minXConc = Math.Min(a, minXConc);
                                        maxXConc = Math.Max(a, maxXConc);
                                    }
                                }
                                else
                                {
                                    //names
                                    chart.Series["SeriesFAMConc"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["FAMErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["FAMRWErrorBar"].Points.AddXY(tempString, xValueConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["SeriesFAMConcConfMax"].Points.AddXY(tempString, yValueMaxConcs[idxgoodPointsFAMConcs]);
                                    chart.Series["SeriesFAMConcConfMin"].Points.AddXY(tempString, yValueMinVICs[idxgoodPointsFAMConcs]);
                                    minXConc = Math.Min(a, minXConc);
                                    maxXConc = Math.Max(a, maxXConc);
                                }

                                chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;
                                // Single-well markers are hollow: a transparent fill with a
                                // 2-pixel border.
                                chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].MarkerBorderWidth = 2;
                                chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].MarkerColor = Color.Transparent;

                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].YValues[0] = xValueConcs[idxgoodPointsFAMConcs];
                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].YValues[1] = yValueMaxConcs[idxgoodPointsFAMConcs];
                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].YValues[2] = yValueMinVICs[idxgoodPointsFAMConcs];
                                chart.Series["FAMErrorBar"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;
                                if (xValueRWUpperConc.HasValue && xValueRWLowerConc.HasValue)
                                {
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].YValues[0] = xValueConcs[idxgoodPointsFAMConcs];
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].YValues[1] = xValueRWUpperConc.Value;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].YValues[2] = xValueRWLowerConc.Value;
                                    // FindMergedWellParentAndSiblings supplies strdrop and
                                    // axisstr. They are appended to the total-interval tooltip as
                                    // "strdrop:axisstr"; siblingCount is not read here.
                                    MainForm.QSMainForm.QSAnalyzeChartsForm1.FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel, out siblingCount, out string strdrop, out string axisstr);
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Total " + sConcRWUpperCI + "," + sFAMConc + "," + sConcRWLowerCI + "\n" + strdrop + ":" + axisstr;
                                }
                                else
                                {
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].MarkerBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].LabelBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].MarkerColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].MarkerStyle = MarkerStyle.None;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].Color = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].Label = "";
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].IsValueShownAsLabel = false;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[idxgoodPointsFAMConcs].LabelForeColor = Color.Transparent;
                                }
                                chart.Series["SeriesFAMConcConfMax"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;
                                chart.Series["SeriesFAMConcConfMin"].Points[idxgoodPointsFAMConcs].ToolTip = tooltiplabel + "Poisson " + sConcUpperCI + "," + sFAMConc + "," + sConcLowerCI;

                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].IsValueShownAsLabel = false;
                                }
                                else
                                {
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelForeColor = Color.Black;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[idxgoodPointsFAMConcs].IsValueShownAsLabel = true;
                                }
                            }
                            else
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                                idxgoodPointsFAMConcs++;
                            }

                            // The counter advances after every write that indexes this point,
                            // keeping the five series aligned with the next well.
                            idxgoodPointsFAMConcs++;
                        }
                        else
                        {
                            // Reached for a well on automatic settings whose rounded quality is
                            // below 0.85. For example, a quality of 0.84 sends the well to
                            // SetEmptyValue, and the counter still moves on.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);
                            idxgoodPointsFAMConcs++;
                        }
                    }
                    else
                    {
                        // Reached when channel 1 has no concentration, is No Call or Blank, or is
                        // not used in this well.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);
                        idxgoodPointsFAMConcs++;
                    }
                    // Series visibility follows the checkboxes. checkBoxShowErrorBars controls the
                    // total-interval bars. checkBoxShowPoissonErrorBars controls the Poisson bars
                    // together with the upper and lower bound series.
                    if (checkBoxShowErrorBars.Checked)
                    {
                        chart.Series["FAMRWErrorBar"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["FAMRWErrorBar"].Enabled = false;
                    }
                    if (checkBoxShowPoissonErrorBars.Checked)
                    {
                        chart.Series["FAMErrorBar"].Enabled = true;
                        chart.Series["SeriesFAMConcConfMin"].Enabled = true;
                        chart.Series["SeriesFAMConcConfMax"].Enabled = true;
                    }
                    else
                    {
                        chart.Series["FAMErrorBar"].Enabled = false;
                        chart.Series["SeriesFAMConcConfMin"].Enabled = false;
                        chart.Series["SeriesFAMConcConfMax"].Enabled = false;
                    }

                    // Channel 2 is tested separately from channel 1, so a well can be charted on
                    // one channel and sent to SetEmptyValue on the other.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.Concentration[1].HasValue && msg2 != "No Call" && msg2 != "Blank" && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.AssayType[1] != Well.Type_NotUsed)
                    {
                        float dataquality2 = (float)Math.Min(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.DataQuality(1), 3), 99.9);

                        // Channel 2 applies its own data quality and manual setting, both at index
                        // 1, with the same 0.85 threshold as channel 1.
                        if ((dataquality2 >= 0.85 && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.UseManualSetting[1] == false) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.UseManualSetting[1] == true))
                        {
                            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_CONCENTRATION)
                            {
                                //right now, only VIC
                                string sVICUpperCI, sVICLowerCI;
                                string sVICUpperRWCI = "", sVICLowerRWCI = "";
                                string sVICConc = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.GetConcentrationAndConfInterval(1, out sVICUpperCI, out sVICLowerCI);

                                xValueVICs[idxgoodPointsVICConcs] = Convert.ToDouble(sVICConc);
                                double UpperScale = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sVICUpperCI));
                                double LowerScale = Math.Max(0, Convert.ToDouble(sVICLowerCI));

                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.RWMaxConfidenceInterval[1].HasValue && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.RWMinConfidenceInterval[1].HasValue)
                                {
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.GetRWConfidenceInterval(1, out sVICUpperRWCI, out sVICLowerRWCI);
                                    xValueRWUpperVIC = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(sVICUpperRWCI));
                                    xValueRWLowerVIC = Math.Max(0, Convert.ToDouble(sVICLowerRWCI));
                                }
                                else
                                {
                                    xValueRWUpperVIC = null; xValueRWLowerVIC = null;
                                }

                                yValueMinVICs[idxgoodPointsVICConcs] = xValueVICs[idxgoodPointsVICConcs];
                                yValueMaxVICs[idxgoodPointsVICConcs] = UpperScale;
                                yValueMinConcs[idxgoodPointsVICConcs] = LowerScale;

                                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION &&
                                    checkBoxShowY2Axis.Checked == true && (radioButtonShowCNV.Checked == false || !HasCNV) &&
                                    (radioButtonShowRatio.Checked == false || !HasRatio) && (radioButtonShowRatio2.Checked == false || !HasRatio2))
                                {
                                    minOverallVIC1 = Math.Min(minOverallVIC1, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallVIC1 = Math.Min(minOverallVIC1, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallVIC1 = Math.Min(minOverallVIC1, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallVIC1 = Math.Min(minOverallVIC1, xValueRWLowerVIC.Value);
                                        minOverallVIC1 = Math.Min(minOverallVIC1, xValueRWUpperVIC.Value);
                                    }
                                    minOverallVIC1 = Math.Min(minOverallVIC1, 0);

                                    minOverallVIC2 = Math.Max(minOverallVIC2, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallVIC2 = Math.Max(minOverallVIC2, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallVIC2 = Math.Max(minOverallVIC2, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallVIC2 = Math.Max(minOverallVIC2, xValueRWLowerVIC.Value);
                                        minOverallVIC2 = Math.Max(minOverallVIC2, xValueRWUpperVIC.Value);
                                    }
                                }
                                else
                                {
                                    minOverallConc1 = Math.Min(minOverallConc1, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallConc1 = Math.Min(minOverallConc1, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallConc1 = Math.Min(minOverallConc1, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallConc1 = Math.Min(minOverallConc1, xValueRWLowerVIC.Value);
                                        minOverallConc1 = Math.Min(minOverallConc1, xValueRWUpperVIC.Value);
                                    }
                                    minOverallConc1 = Math.Min(minOverallConc1, 0);

                                    minOverallConc2 = Math.Max(minOverallConc2, xValueVICs[idxgoodPointsVICConcs]);
                                    minOverallConc2 = Math.Max(minOverallConc2, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minOverallConc2 = Math.Max(minOverallConc2, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                    {
                                        minOverallConc2 = Math.Max(minOverallConc2, xValueRWLowerVIC.Value);
                                        minOverallConc2 = Math.Max(minOverallConc2, xValueRWUpperVIC.Value);
                                    }
                                }

                                allValueVICConcs[idxAllValueVICConcs] = UpperScale;
                                idxAllValueVICConcs++;
                                allValueVICConcs[idxAllValueVICConcs] = xValueVICs[idxgoodPointsVICConcs];
                                idxAllValueVICConcs++;
                                allValueVICConcs[idxAllValueVICConcs] = LowerScale;
                                idxAllValueVICConcs++;
                                if (checkBoxValue.Checked && !bForceMaxXToBe1)
                                {
                                    tempString = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName);
                                    if (tempString == "")
                                    {
                                        MaxValueStringSize = 0;
                                        tempString = MaxValueStringSize.ToString();
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked && checkBoxWellXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName != "")
                                    {
                                        tempString = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel, MainForm.IncrementMode.WELL);
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);
                                    }
                                    else
                                    {
                                        tempString = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                    }
                                }
                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName != "")
                                    {
                                        tempString = QSPlateCtrl.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel);
                                        tempString = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, tempString, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel, MainForm.IncrementMode.NONE);
                                        MaxNameStringSize = Math.Max(MaxNameStringSize, tempString.Length);
                                    }
                                    else
                                    {
                                        tempString = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                    }
                                }
                                else if (checkBoxWellXLabel.Checked)
                                {
                                    tempString = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel;
                                }
                                if (tempString == null)
                                {
                                    tempString = " ";
                                }

                                if (tempString == "")
                                {
                                    tempString = " ";
                                }
                                string tooltiplabel;
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName == "")
                                {
                                    tooltiplabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel + "\n";
                                }
                                else
                                {
                                    tooltiplabel = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel + "\n" +
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.SampleName + "\n";
                                }
                                if (checkBoxValue.Checked)
                                {
                                    double d = 0;
                                    if (double.TryParse(tempString, out d))
                                    {
                                        if (d <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, yValueMaxVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsVICConcs]);
                                        }
                                        else if (d == 0)
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, yValueMaxVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, yValueMinConcs[idxgoodPointsVICConcs]);
                                        }
                                        else
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(d, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICErrorBar"].Points.AddXY(d, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(d, xValueVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(d, yValueMaxVICs[idxgoodPointsVICConcs]);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(d, yValueMinConcs[idxgoodPointsVICConcs]);
                                        }
                                        minXConc = Math.Min(d, minXConc);
                                        maxXConc = Math.Max(d, maxXConc);
                                    }
                                    else
                                    {
                                        chart.Series["SeriesVICConc"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                        chart.Series["VICErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                        chart.Series["VICRWErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                        chart.Series["SeriesVICConcConfMax"].Points.AddXY(tempString, yValueMaxVICs[idxgoodPointsVICConcs]);
                                        chart.Series["SeriesVICConcConfMin"].Points.AddXY(tempString, yValueMinConcs[idxgoodPointsVICConcs]);
                                        minXConc = Math.Min(a, minXConc);
                                        maxXConc = Math.Max(a, maxXConc);
                                    }
                                }
                                else
                                {
                                    //names
                                    chart.Series["SeriesVICConc"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                    chart.Series["VICErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                    chart.Series["VICRWErrorBar"].Points.AddXY(tempString, xValueVICs[idxgoodPointsVICConcs]);
                                    chart.Series["SeriesVICConcConfMax"].Points.AddXY(tempString, yValueMaxVICs[idxgoodPointsVICConcs]);
                                    chart.Series["SeriesVICConcConfMin"].Points.AddXY(tempString, yValueMinConcs[idxgoodPointsVICConcs]);
                                    minXConc = Math.Min(a, minXConc);
                                    maxXConc = Math.Max(a, maxXConc);
                                }

                                chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].MarkerBorderWidth = 2;
                                chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].MarkerColor = Color.Transparent;

                                chart.Series["SeriesVICConcConfMax"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                chart.Series["SeriesVICConcConfMin"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].YValues[0] = xValueVICs[idxgoodPointsVICConcs];
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].YValues[1] = yValueMaxVICs[idxgoodPointsVICConcs];
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].YValues[2] = yValueMinConcs[idxgoodPointsVICConcs];
                                chart.Series["VICErrorBar"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Poisson " + sVICUpperCI + "," + sVICConc + "," + sVICLowerCI;
                                if (xValueRWUpperVIC.HasValue && xValueRWLowerVIC.HasValue)
                                {
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].YValues[0] = xValueVICs[idxgoodPointsVICConcs];
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].YValues[1] = xValueRWUpperVIC.Value;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].YValues[2] = xValueRWLowerVIC.Value;
                                    MainForm.QSMainForm.QSAnalyzeChartsForm1.FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[a].w.FixedLabel, out siblingCount, out string strdrop, out string axisstr);
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].ToolTip = tooltiplabel + "Total " + sVICUpperRWCI + "," + sVICConc + "," + sVICLowerRWCI + "\n" + strdrop + ":" + axisstr;
                                }
                                else
                                {
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].MarkerBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].LabelBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].MarkerColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].MarkerStyle = MarkerStyle.None;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].Color = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].Label = "";
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].IsValueShownAsLabel = false;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[idxgoodPointsVICConcs].LabelForeColor = Color.Transparent;
                                }

                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].Label = "";
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].IsValueShownAsLabel = false;
                                }
                                else
                                {
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].Label = "";
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelForeColor = Color.Black;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[idxgoodPointsVICConcs].IsValueShownAsLabel = true;
                                }
                            }
                            else
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);

                                idxgoodPointsVICConcs++;
                            }

                            idxgoodPointsVICConcs++;
                        }
                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);
                            idxgoodPointsVICConcs++;
                        }
                    }
                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(a, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref MaxNameStringSize, bForceMaxXToBe1);
                        idxgoodPointsVICConcs++;
                    }
                }

                // When both passes ran, this block runs last, and its contents replace what the
                // merged block put in UnchartedFAMConcItems.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Count; i++)
                    {
                        // Wells where channel 1 is not used are left out of the list.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList[i].w.AssayType[0] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    }
                    else
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems;
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Count == 0)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Clear();
                    for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Count; i++)
                    {
                        // Wells where channel 2 is not used are left out of the list.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList[i].w.AssayType[1] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList[i].w.FixedLabel);
                        }
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.Items.Clear();
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    }
                    else
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems;
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.ClearSelected();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }
                else
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.Items.Clear();
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Count == 0)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }
            }

            // Visibility is set again after the passes, so it also holds when neither pass ran,
            // and it covers channel 2 as well.
            if (checkBoxShowErrorBars.Checked)
            {
                chart.Series["FAMRWErrorBar"].Enabled = true;
            }
            else
            {
                chart.Series["FAMRWErrorBar"].Enabled = false;
            }
            if (checkBoxShowPoissonErrorBars.Checked)
            {
                chart.Series["FAMErrorBar"].Enabled = true;
                chart.Series["SeriesFAMConcConfMin"].Enabled = true;
                chart.Series["SeriesFAMConcConfMax"].Enabled = true;
            }
            else
            {
                chart.Series["FAMErrorBar"].Enabled = false;
                chart.Series["SeriesFAMConcConfMin"].Enabled = false;
                chart.Series["SeriesFAMConcConfMax"].Enabled = false;
            }

            if (checkBoxShowErrorBars.Checked)
            {
                chart.Series["VICRWErrorBar"].Enabled = true;
            }
            else
            {
                chart.Series["VICRWErrorBar"].Enabled = false;
            }
            if (checkBoxShowPoissonErrorBars.Checked)
            {
                chart.Series["VICErrorBar"].Enabled = true;
                chart.Series["SeriesVICConcConfMin"].Enabled = true;
                chart.Series["SeriesVICConcConfMax"].Enabled = true;
            }
            else
            {
                chart.Series["VICErrorBar"].Enabled = false;
                chart.Series["SeriesVICConcConfMin"].Enabled = false;
                chart.Series["SeriesVICConcConfMax"].Enabled = false;
            }

            // Every branch of both passes advances a counter, including wells sent to the empty
            // handlers. Both counters are therefore zero only when no well was walked at all. In
            // that case the chart, its Y2 panel and the log checkbox are hidden. This check runs
            // only while Y2 is enabled.
            if (chart.ChartAreas["Default"].AxisY2.Enabled == AxisEnabled.True)
            {
                if (idxgoodPointsFAMConcs == 0 && idxgoodPointsVICConcs == 0)
                {
                    chart.Visible = false;
                    panelY2Axis.Visible = false;
                    checkBoxLogScale.Visible = false;
                }
                else
                {
                    // When any well was walked, the chart and the Y2 panel are shown and the panel
                    // is raised again, which undoes a hide left from an earlier draw.
                    chart.Visible = true;
                    panelY2Axis.Visible = true;
                    panelY2Axis.BringToFront();
                    checkBoxLogScale.Visible = true;
                }
            }

            if (checkBoxAutoScale.Checked)
            {
                // Primary Y auto scale. The top is 1.1 times the highest value, rounded to one
                // significant figure, and never below 1. A highest value of 450 gives 495 before
                // rounding. When every value is 0, the top is 1.
                MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minOverallConc1, minOverallConc2, System.Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * minOverallConc2, 1)), false);
            }

            // Here Y2 carries channel 2 concentration, so it is auto-scaled from minOverallVIC1
            // and minOverallVIC2 in the same way Y is scaled from the primary range.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION && checkBoxShowY2Axis.Checked == true && radioButtonShowCNV.Checked == false &&
                radioButtonShowRatio.Checked == false && radioButtonShowRatio2.Checked == false)
            {
                // The chart title is cleared in every Y2 mode.
                chart.Titles[0].Text = "";
                // With the concentration Y scale automatic, an interval of 0 leaves Y2 step
                // spacing to the chart.
                if (autoConcYScale)
                {
                    chart.ChartAreas["Default"].AxisY2.Interval = 0;
                }
                if (checkBoxAutoScale.Checked)
                {
                    // The last argument is true in every Y2 call in this method and false in the
                    // primary Y call above.
                    MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minOverallVIC1, minOverallVIC2, System.Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * minOverallVIC2, 1)), true);
                }
            }
            else if (radioButtonShowCNV.Checked == true && !radioButtonShowRatio.Checked &&
                !radioButtonShowRatio2.Checked)
            {
                // Reached when the copy number option is selected. If copy number data is missing,
                // Y2 is scaled as a channel 2 concentration axis instead.
                if (radioButtonShowCNV.Checked == true && HasCNV == true)
                {
                    // For copy number with data, Y2 is not auto-scaled in this block. The
                    // secondary auto scale is applied later from the builder's minYConc and
                    // maxYConc.
                    chart.Titles[0].Text = "";

                    if (autoConcYScale)
                    {
                        // With the concentration Y scale automatic, copy number starts with
                        // whole-number Y2 steps of 1.
                        chart.ChartAreas["Default"].AxisY2.Interval = 1;
                    }
                    // Y2 gets about five steps once its range exceeds 5. The cast applies before
                    // the division by 5, so this is integer division. For example, a range of 23.7
                    // gives 23 / 5 = 4.
                    if (minOverallVIC2 - minOverallVIC1 > 5)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = (int)(minOverallVIC2 - minOverallVIC1) / 5;
                    }
                }
                else
                {
                    // Copy number is selected but the data lacks it. Y2 is therefore treated as a
                    // channel 2 concentration axis: automatic Y clears its interval, and auto
                    // scale uses the channel 2 range.
                    chart.Titles[0].Text = "";
                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 0;
                    }

                    if (checkBoxAutoScale.Checked)
                    {
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minOverallVIC1, minOverallVIC2, System.Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * minOverallVIC2, 1)), true);
                    }
                }
            }
            else if (radioButtonShowRatio.Checked == true && !radioButtonShowCNV.Checked)
            {
                // Same handling for ratio: integer steps when the data exists; otherwise a
                // concentration-style auto scale for Y2.
                if (radioButtonShowRatio.Checked == true && HasRatio == true)
                {
                    chart.Titles[0].Text = "";

                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 1;
                    }
                    if (minOverallVIC2 - minOverallVIC1 > 5)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = (int)(minOverallVIC2 - minOverallVIC1) / 5;
                    }
                }
                else
                {
                    chart.Titles[0].Text = "";
                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 0;
                    }

                    if (checkBoxAutoScale.Checked)
                    {
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minOverallVIC1, minOverallVIC2, System.Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * minOverallVIC2, 1)), true);
                    }
                }
            }
            else if (radioButtonShowRatio2.Checked == true && !radioButtonShowCNV.Checked)
            {
                // Same handling for fractional abundance.
                if (radioButtonShowRatio2.Checked == true && HasRatio2 == true)
                {
                    chart.Titles[0].Text = "";

                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 1;
                    }
                    if (minOverallVIC2 - minOverallVIC1 > 5)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = (int)(minOverallVIC2 - minOverallVIC1) / 5;
                    }
                }
                else
                {
                    chart.Titles[0].Text = "";
                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 0;
                    }

                    if (checkBoxAutoScale.Checked)
                    {
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minOverallVIC1, minOverallVIC2, System.Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * minOverallVIC2, 1)), true);
                    }
                }
            }

            // Equal minimum and maximum leave the axis with no span, so the maximum is pushed up
            // by 1. For example, 3 to 3 becomes 3 to 4.
            if (chart.ChartAreas["Default"].AxisY.Minimum == chart.ChartAreas["Default"].AxisY.Maximum)
            {
                chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
            }
            if (chart.ChartAreas["Default"].AxisY2.Minimum == chart.ChartAreas["Default"].AxisY2.Maximum)
            {
                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
            }
            // A logarithmic axis cannot show zero or negative values. Both Y axes therefore get a
            // minimum of at least 1e-10 and a maximum above it. Y2 is given log limits here
            // whenever Y is logarithmic.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // SetYMinForLogScale runs first. The Max with 1e-10 afterwards guarantees a
                // positive minimum whatever that call left on the axis.
                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY);
                chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY.Minimum);

                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY2);
                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY2.Minimum);

                // Raising the minimum can overtake the maximum, and the maximum is then moved to
                // minimum + 1. An axis of -2 to -1 ends as 1e-10 to about 1.
                if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum)
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
                }

                if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                {
                    chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                }
            }

            // With automatic Y scaling, the computed bounds are copied into YAxis. The QSAxis
            // calls below then start from what the chart just chose rather than from an older
            // stored scale.
            if (autoConcYScale == true)
            {
                // The copy is made after the log limits above, so the stored scale never holds a
                // non-positive log minimum.
                YAxis.Max = chart.ChartAreas["Default"].AxisY.Maximum;
                YAxis.Min = chart.ChartAreas["Default"].AxisY.Minimum;
                YAxis.Interval = chart.ChartAreas["Default"].AxisY.Interval;
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    YAxis.MaxLog = chart.ChartAreas["Default"].AxisY.Maximum;
                    YAxis.MinLog = chart.ChartAreas["Default"].AxisY.Minimum;
                }
            }
            bool bSetTextBox = false;
            if (bSetTextBox == true)
            {
                QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog);
            }

            // Order matters here. The scale info is computed first; its outputs then fill the text
            // boxes and the fixed-scale values, and only after that is the axis updated from them.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // The log branch reads and rewrites only MaxLog and MinLog plus their fixed
                // copies. The linear branch handles Max, Min and Interval with theirs.
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY, YAxis.MaxLog, YAxis.MinLog, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog, out YAxis.MaxLog, out YAxis.MinLog);
            }
            else
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, out YAxis.Max, out YAxis.Min, out YAxis.Interval);
            }
            // Both the linear and the log values are passed together with the axis's log flag. The
            // text boxes are filled after the scale info above has been computed.
            QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            QSAxis.SetFixedAxisScaleInfo(bSetTextBox, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.FixedMax, YAxis.FixedMin, YAxis.FixedInterval, YAxis.FixedMaxLog, YAxis.FixedMinLog, out YAxis.FixedMax, out YAxis.FixedMin, out YAxis.FixedInterval, out YAxis.FixedMaxLog, out YAxis.FixedMinLog);
            // UpdateAxis writes the stored YAxis values to the chart's Y axis, after the text
            // boxes and fixed values have been set from them.
            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

            // Numeric X axis, used when X comes from values in the sample names.
            if (!bForceMaxXToBe1)
            {
                // Capped at 1e9, like the parsed X values.
                maxXConc = Math.Min(maxXConc, 1000000000);
                double subMaxXValue = maxXConc;
                if (checkBoxAutoScale.Checked)
                {
                    // Auto X top: the larger of the data maximum and 1.1 times it rounded to one
                    // significant figure, capped at 1e9. Taking the larger value matters when
                    // rounding goes down. For example, a maximum of 1.36 gives 1.496, which rounds
                    // to 1 and would cut off the data, so 1.36 is kept.
                    MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart, minXConc, maxXConc, System.Math.Min(1000000000, System.Math.Max(subMaxXValue, MathHelper.RoundToSignificantFigures(1.1 * maxXConc, 1))));
                }

                // This cap is applied even when auto scale is off, so a maximum left from an
                // earlier draw or a fixed scale still stops at 1e9.
                chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1000000000);
                // Label spacing follows the axis interval so the labels sit on the grid.
                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                if (!chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    // A linear X axis never starts below 0.
                    chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0, chart.ChartAreas["Default"].AxisX.Minimum);
                }
                else
                {
                    // On a log X axis a minimum of 0 becomes 0.01, and any remaining non-positive
                    // minimum is then raised to 1e-10. Interval 0 leaves the log spacing to the
                    // chart.
                    if (chart.ChartAreas["Default"].AxisX.Minimum == 0.0 || chart.ChartAreas["Default"].AxisX.Minimum == 0.01)
                    {
                        chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                    }
                    chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                }

                // The X copy is also gated by autoConcYScale. This method has no separate flag for
                // X.
                if (autoConcYScale == true)
                {
                    XAxis.Max = chart.ChartAreas["Default"].AxisX.Maximum;
                    XAxis.Min = chart.ChartAreas["Default"].AxisX.Minimum;
                    XAxis.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        XAxis.MaxLog = chart.ChartAreas["Default"].AxisX.Maximum;
                        XAxis.MinLog = chart.ChartAreas["Default"].AxisX.Minimum;
                    }
                }

                if (bSetTextBox == true)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisX.IsLogarithmic, XAxis.Max, XAxis.Min, XAxis.Interval, ref XAxis.FixedMax, ref XAxis.FixedMin, ref XAxis.FixedInterval, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog);
                }

                // The X axis goes through the same QSAxis sequence as Y, with XAxis as its stored
                // scale and the X text boxes as its display.
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisX, XAxis.MaxLog, XAxis.MinLog, ref XAxis.FixedMaxLog, ref XAxis.FixedMinLog, out XAxis.MaxLog, out XAxis.MinLog);
                }
                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisX, XAxis.Max, XAxis.Min, XAxis.Interval, ref XAxis.FixedMax, ref XAxis.FixedMin, ref XAxis.FixedInterval, out XAxis.Max, out XAxis.Min, out XAxis.Interval);
                }
                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisX.IsLogarithmic, textBoxXMax, textBoxXMin, textBoxXInterval, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);
                QSAxis.SetFixedAxisScaleInfo(bSetTextBox, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisX.IsLogarithmic, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.FixedMax, XAxis.FixedMin, XAxis.FixedInterval, XAxis.FixedMaxLog, XAxis.FixedMinLog, out XAxis.FixedMax, out XAxis.FixedMin, out XAxis.FixedInterval, out XAxis.FixedMaxLog, out XAxis.FixedMinLog);
                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisX, XAxis.Max, XAxis.Min, XAxis.Interval, XAxis.MaxLog, XAxis.MinLog);
            }
            else
            {
                // Label X axis: an interval of 1 asks for a label at every category position.
                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
            }

            if ((radioButtonShowCNV.Checked == true && HasCNV == true) ||
                (radioButtonShowRatio.Checked == true && HasRatio == true) ||
                (radioButtonShowRatio2.Checked == true && HasRatio2 == true))
            {
                // A secondary quantity replaces the X range, the Y range, the point counter,
                // MaxNameStringSize and bForceMaxXToBe1 with what its builder returns through out
                // parameters. The X bounds, X title and plot height set after this point therefore
                // follow the copy number, ratio or fractional abundance data rather than the
                // concentration passes.
                idxgoodPointsFAMConcs = 0;
                minXConc = 0.0; maxXConc = 0.0; minYConc = 0.0; maxYConc = 0.0;

                if (radioButtonShowCNV.Checked == true && HasCNV == true)
                {
                    // Only one builder runs. The chain tests copy number first, then ratio, then
                    // fractional abundance, each needing its option selected and its data present.
                    MakeCNVData(chart, chartCNV, checkBoxCNVWellXLabel, checkBoxCNVValue, checkBoxCNVNameXLabel, out minXConc, out maxXConc, out minYConc, out maxYConc, out idxgoodPointsFAMConcs, checkBoxLabel.Checked, out MaxNameStringSize, out bForceMaxXToBe1);
                }
                else if (radioButtonShowRatio.Checked == true && HasRatio == true)
                {
                    MakeRatioData(chart, chartCNV, checkBoxCNVWellXLabel, checkBoxCNVValue, checkBoxCNVNameXLabel, out minXConc, out maxXConc, out minYConc, out maxYConc, out idxgoodPointsFAMConcs, checkBoxLabel.Checked, out MaxNameStringSize, out bForceMaxXToBe1);
                }
                else if (radioButtonShowRatio2.Checked == true && HasRatio2 == true)
                {
                    MakeRatio2Data(chart, chartCNV, checkBoxCNVWellXLabel, checkBoxCNVValue, checkBoxCNVNameXLabel, out minXConc, out maxXConc, out minYConc, out maxYConc, out idxgoodPointsFAMConcs, checkBoxLabel.Checked, out MaxNameStringSize, out bForceMaxXToBe1);
                }

                // Set before the auto scale. With automatic Y, the interval is 1 unless
                // CalculateAndSetChartMaxMinInterValForY changes it, and the cast below then
                // truncates whatever results.
                if (autoConcYScale)
                {
                    chart.ChartAreas["Default"].AxisY2.Interval = 1;
                }

                // Only the axis carrying the main quantity gets solid gridlines: Y2 when a
                // secondary quantity is shown, Y otherwise.
                chart.ChartAreas["Default"].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                chart.ChartAreas["Default"].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;

                if (checkBoxAutoScale.Checked)
                {
                    // Y2 top for the secondary quantity: 1.1 times the largest value, rounded to
                    // one significant figure, and never below 5. A largest copy number of 3 gives
                    // 3.3 before rounding, so the top is still 5.
                    MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, minYConc, maxYConc, System.Math.Max(5, MathHelper.RoundToSignificantFigures(1.1 * maxYConc, 1)), true);
                }

                // Y2 steps must be whole numbers, and the cast truncates. An interval of 2.5
                // becomes 2, and anything under 1 becomes 0, which the chart treats as automatic
                // spacing.
                chart.ChartAreas["Default"].AxisY2.Interval = (int)chart.ChartAreas["Default"].AxisY2.Interval;

                // The secondary error bars follow the same two checkboxes as the concentration
                // bars: checkBoxShowErrorBars for the total bar, and checkBoxShowPoissonErrorBars
                // for the Poisson bar and its bound series.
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
            }
            else
            {
                // Without a usable secondary quantity, the primary axis gets solid gridlines and
                // Y2 dashed ones, the reverse of the branch above.
                chart.ChartAreas["Default"].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart.ChartAreas["Default"].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            }

            // Each Y2 mode keeps its own stored scale. Y2AxisCNV is used for copy number,
            // Y2AxisRatio is shared by ratio and fractional abundance, and Y2AxisConc is used for
            // channel 2 concentration. Switching between ratio and fractional abundance therefore
            // keeps the same stored Y2 scale.
            bSetTextBox = false;
            // This chain matches the builder choice above: a mode counts only when it is selected
            // and its data exists. Otherwise Y2AxisConc is used, even when a secondary option is
            // selected but has no data.
            if (HasCNV && radioButtonShowCNV.Checked == true)
            {
                if (autoConcYScale == true)
                {
                    // With automatic Y, the stored copy number scale is refreshed from the axis,
                    // so the QSAxis calls below start from this draw's Y2 range.
                    Y2AxisCNV.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisCNV.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisCNV.Interval = chart.ChartAreas["Default"].AxisY2.Interval;
                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        Y2AxisCNV.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisCNV.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (bSetTextBox == true)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, ref Y2AxisCNV.FixedMax, ref Y2AxisCNV.FixedMin, ref Y2AxisCNV.FixedInterval, ref Y2AxisCNV.FixedMaxLog, ref Y2AxisCNV.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisCNV.MaxLog, Y2AxisCNV.MinLog, ref Y2AxisCNV.FixedMaxLog, ref Y2AxisCNV.FixedMinLog, out Y2AxisCNV.MaxLog, out Y2AxisCNV.MinLog);
                }
                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, ref Y2AxisCNV.FixedMax, ref Y2AxisCNV.FixedMin, ref Y2AxisCNV.FixedInterval, out Y2AxisCNV.Max, out Y2AxisCNV.Min, out Y2AxisCNV.Interval);
                }
                // The Y2 text boxes show the stored scale of the current Y2 mode.
                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic, textBoxY2Max, textBoxY2Min, textBoxY2Interval, Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, Y2AxisCNV.MaxLog, Y2AxisCNV.MinLog);
                QSAxis.SetFixedAxisScaleInfo(bSetTextBox, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, Y2AxisCNV.FixedMax, Y2AxisCNV.FixedMin, Y2AxisCNV.FixedInterval, Y2AxisCNV.FixedMaxLog, Y2AxisCNV.FixedMinLog, out Y2AxisCNV.FixedMax, out Y2AxisCNV.FixedMin, out Y2AxisCNV.FixedInterval, out Y2AxisCNV.FixedMaxLog, out Y2AxisCNV.FixedMinLog);
                // UpdateAxis writes the stored Y2AxisCNV values back to Y2 after the text boxes
                // and fixed values are set, in the same order used for Y.
                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisCNV.Max, Y2AxisCNV.Min, Y2AxisCNV.Interval, Y2AxisCNV.MaxLog, Y2AxisCNV.MinLog);
                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);

            }
            else if (HasRatio && radioButtonShowRatio.Checked == true)
            {
                if (autoConcYScale == true)
                {
                    Y2AxisRatio.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisRatio.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisRatio.Interval = chart.ChartAreas["Default"].AxisY2.Interval;
                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        Y2AxisRatio.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisRatio.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (bSetTextBox == true)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, ref Y2AxisRatio.FixedMax, ref Y2AxisRatio.FixedMin, ref Y2AxisRatio.FixedInterval, ref Y2AxisRatio.FixedMaxLog, ref Y2AxisRatio.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog, ref Y2AxisRatio.FixedMaxLog, ref Y2AxisRatio.FixedMinLog, out Y2AxisRatio.MaxLog, out Y2AxisRatio.MinLog);
                }
                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, ref Y2AxisRatio.FixedMax, ref Y2AxisRatio.FixedMin, ref Y2AxisRatio.FixedInterval, out Y2AxisRatio.Max, out Y2AxisRatio.Min, out Y2AxisRatio.Interval);
                }
                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic, textBoxY2Max, textBoxY2Min, textBoxY2Interval, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog);
                QSAxis.SetFixedAxisScaleInfo(bSetTextBox, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.FixedMax, Y2AxisRatio.FixedMin, Y2AxisRatio.FixedInterval, Y2AxisRatio.FixedMaxLog, Y2AxisRatio.FixedMinLog, out Y2AxisRatio.FixedMax, out Y2AxisRatio.FixedMin, out Y2AxisRatio.FixedInterval, out Y2AxisRatio.FixedMaxLog, out Y2AxisRatio.FixedMinLog);
                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog);
                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
            }
            else if (HasRatio2 && radioButtonShowRatio2.Checked == true)
            {
                if (autoConcYScale == true)
                {
                    Y2AxisRatio.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisRatio.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisRatio.Interval = chart.ChartAreas["Default"].AxisY2.Interval;
                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        Y2AxisRatio.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisRatio.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (bSetTextBox == true)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, ref Y2AxisRatio.FixedMax, ref Y2AxisRatio.FixedMin, ref Y2AxisRatio.FixedInterval, ref Y2AxisRatio.FixedMaxLog, ref Y2AxisRatio.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog, ref Y2AxisRatio.FixedMaxLog, ref Y2AxisRatio.FixedMinLog, out Y2AxisRatio.MaxLog, out Y2AxisRatio.MinLog);
                }
                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, ref Y2AxisRatio.FixedMax, ref Y2AxisRatio.FixedMin, ref Y2AxisRatio.FixedInterval, out Y2AxisRatio.Max, out Y2AxisRatio.Min, out Y2AxisRatio.Interval);
                }
                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic, textBoxY2Max, textBoxY2Min, textBoxY2Interval, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog);
                QSAxis.SetFixedAxisScaleInfo(bSetTextBox, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.FixedMax, Y2AxisRatio.FixedMin, Y2AxisRatio.FixedInterval, Y2AxisRatio.FixedMaxLog, Y2AxisRatio.FixedMinLog, out Y2AxisRatio.FixedMax, out Y2AxisRatio.FixedMin, out Y2AxisRatio.FixedInterval, out Y2AxisRatio.FixedMaxLog, out Y2AxisRatio.FixedMinLog);
                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisRatio.Max, Y2AxisRatio.Min, Y2AxisRatio.Interval, Y2AxisRatio.MaxLog, Y2AxisRatio.MinLog);
                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
            }
            else
            {
                // Also reached when Y2 is disabled. The stored Y2AxisConc scale and the Y2 text
                // boxes are then still updated from the hidden axis.
                if (autoConcYScale == true)
                {
                    Y2AxisConc.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisConc.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisConc.Interval = chart.ChartAreas["Default"].AxisY2.Interval;
                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        Y2AxisConc.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisConc.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (bSetTextBox == true)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisConc.Max, Y2AxisConc.Min, Y2AxisConc.Interval, ref Y2AxisConc.FixedMax, ref Y2AxisConc.FixedMin, ref Y2AxisConc.FixedInterval, ref Y2AxisConc.FixedMaxLog, ref Y2AxisConc.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisConc.MaxLog, Y2AxisConc.MinLog, ref Y2AxisConc.FixedMaxLog, ref Y2AxisConc.FixedMinLog, out Y2AxisConc.MaxLog, out Y2AxisConc.MinLog);
                }
                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2, Y2AxisConc.Max, Y2AxisConc.Min, Y2AxisConc.Interval, ref Y2AxisConc.FixedMax, ref Y2AxisConc.FixedMin, ref Y2AxisConc.FixedInterval, out Y2AxisConc.Max, out Y2AxisConc.Min, out Y2AxisConc.Interval);
                }
                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic, textBoxY2Max, textBoxY2Min, textBoxY2Interval, Y2AxisConc.Max, Y2AxisConc.Min, Y2AxisConc.Interval, Y2AxisConc.MaxLog, Y2AxisConc.MinLog);
                QSAxis.SetFixedAxisScaleInfo(bSetTextBox, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY2.IsLogarithmic, Y2AxisConc.Max, Y2AxisConc.Min, Y2AxisConc.Interval, Y2AxisConc.FixedMax, Y2AxisConc.FixedMin, Y2AxisConc.FixedInterval, Y2AxisConc.FixedMaxLog, Y2AxisConc.FixedMinLog, out Y2AxisConc.FixedMax, out Y2AxisConc.FixedMin, out Y2AxisConc.FixedInterval, out Y2AxisConc.FixedMaxLog, out Y2AxisConc.FixedMinLog);
                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2, Y2AxisConc.Max, Y2AxisConc.Min, Y2AxisConc.Interval, Y2AxisConc.MaxLog, Y2AxisConc.MinLog);
                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
            }

            // Y2 limits follow the log setting of Y, not the setting of Y2. On a linear axis the
            // minimum is at least 0 and the maximum is at least minimum + 1, so -2 to 0.5 becomes
            // 0 to 1. On a log axis the minimum is at least 1e-10 and the maximum is kept above
            // it.
            if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.0, chart.ChartAreas["Default"].AxisY2.Minimum);
                chart.ChartAreas["Default"].AxisY2.Maximum = System.Math.Max(chart.ChartAreas["Default"].AxisY2.Minimum + 1, chart.ChartAreas["Default"].AxisY2.Maximum);
            }
            else
            {
                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY2.Minimum);
                if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                {
                    chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                }
            }

            // X gets the same limits as Y2. On a linear axis the minimum is at least 0 and the
            // maximum at least minimum + 1. On a log axis a minimum of 0 becomes 0.01, any other
            // non-positive minimum becomes 1e-10, and the maximum is kept above the minimum.
            if (!chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                // For example, an X range of -3 to 0.2 becomes 0 to 1 on a linear axis.
                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0, chart.ChartAreas["Default"].AxisX.Minimum);
                chart.ChartAreas["Default"].AxisX.Maximum = System.Math.Max(chart.ChartAreas["Default"].AxisX.Minimum + 1, chart.ChartAreas["Default"].AxisX.Maximum);
            }
            else
            {
                if (chart.ChartAreas["Default"].AxisX.Minimum == 0.0 || chart.ChartAreas["Default"].AxisX.Minimum == 0.01)
                {
                    chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                }
                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);
                if (chart.ChartAreas["Default"].AxisX.Maximum <= chart.ChartAreas["Default"].AxisX.Minimum)
                {
                    chart.ChartAreas["Default"].AxisX.Maximum = chart.ChartAreas["Default"].AxisX.Minimum + 1;
                }
            }

            // Interval 0 on logarithmic axes leaves step spacing to the chart.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // Both Y axes get an interval of 0 when Y is logarithmic. As with the limits
                // above, this is keyed on Y alone.
                chart.ChartAreas["Default"].AxisY.Interval = 0;
                chart.ChartAreas["Default"].AxisY2.Interval = 0;
            }

            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                chart.ChartAreas["Default"].AxisX.Interval = 0;
            }
            if ((radioButtonShowCNV.Checked == true && HasCNV == true) ||
                (radioButtonShowRatio.Checked == true && HasRatio == true) ||
                (radioButtonShowRatio2.Checked == true && HasRatio2 == true))
            {
                // For a secondary quantity on a linear scale with automatic Y, Y2 steps are 1.
                // Once the range exceeds 5, the step is about a fifth of the range, by integer
                // division. For example, a range of 12.4 gives (int)12.4 / 5 = 2.
                if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic && autoConcYScale == true)
                {
                    chart.ChartAreas["Default"].AxisY2.Interval = 1;
                    if ((int)(chart.ChartAreas["Default"].AxisY2.Maximum - chart.ChartAreas["Default"].AxisY2.Minimum) > 5)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = (int)(chart.ChartAreas["Default"].AxisY2.Maximum - chart.ChartAreas["Default"].AxisY2.Minimum) / 5;
                    }
                }
            }

            // Run again because the Y and Y2 intervals and limits were changed after the earlier
            // calls.
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);

            // ZoomReset(0) drops every saved zoom step, so the new data is shown unzoomed. The
            // zoom-out button is hidden to match.
            chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            // Only X and Y are reset here. Y2 gets no zoom reset in this method.
            chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);

            buttonZoomOut.Visible = false;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);
            QSAnalyzeCharts.HideCursor(chart);
            // When the concentration Y scale is not automatic but the auto-scale checkbox is
            // checked, the handler is run to bring the two back in line. It is called with a null
            // sender and null arguments, so it must accept nulls.
            if (autoConcYScale == false)
            {
                if (checkBoxAutoScale.Checked != autoConcYScale)
                {
                    checkBoxConcAutoScale_CheckedChanged(null, null);
                }
            }

            // Numeric X axis. The X title reuses the Y title, for example "Estimated
            // Conc(copies/µL)", and the plot keeps a fixed height of 77 percent of the chart area.
            if (!bForceMaxXToBe1)
            {
                maxXConc = Math.Min(maxXConc, 1000000000);
                string conc = chart.ChartAreas["Default"].AxisY.Title;
                chart.ChartAreas["Default"].AxisX.Title = "Estimated " + conc;
                chart.ChartAreas["Default"].AxisY.Title = conc;
                float height = 77;
                chart.ChartAreas["Default"].InnerPlotPosition.Height = height;

                // Labels, major gridlines and tick marks all take the axis interval, so they line
                // up. When a log X axis set the interval to 0, all four receive 0.
                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;
                chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = chart.ChartAreas["Default"].AxisX.Interval;
            }
            else
            {
                // Label X axis. NaN limits and intervals let the chart place the categories
                // itself.
                chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = double.NaN;
                chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = Double.NaN;
                chart.ChartAreas["Default"].AxisX.Maximum = Double.NaN;
                chart.ChartAreas["Default"].AxisX.Minimum = Double.NaN;
                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                // Label mode always titles X as Sample, replacing any title left from a numeric X
                // axis in an earlier draw.
                chart.ChartAreas["Default"].AxisX.Title = "Sample";
                if (checkBoxNameXLabel.Checked || checkBoxNameXLabel.Checked)
                {
                    // Each character of the longest name label takes one percent off the plot
                    // height to leave room for the labels. For example, a 20-character label gives
                    // a height of 57 percent.
                    float height = (float)((float)77 - (float)MaxNameStringSize);
                    chart.ChartAreas["Default"].InnerPlotPosition.Height = height;
                }
                else
                {
                    chart.ChartAreas["Default"].InnerPlotPosition.Height = 77;
                }
            }

            // Equal X limits would leave no span, so the maximum is pushed up by 1.
            if (chart.ChartAreas["Default"].AxisX.Minimum == chart.ChartAreas["Default"].AxisX.Maximum)
            {
                chart.ChartAreas["Default"].AxisX.Maximum = chart.ChartAreas["Default"].AxisX.Minimum + 1;
            }

            // PixelPointWidth gives all six error bar series a fixed width of 20 pixels, whatever
            // the number of wells.
            string customproperties = "PixelPointWidth=20";
            chart.Series["FAMErrorBar"].CustomProperties = customproperties;
            chart.Series["VICErrorBar"].CustomProperties = customproperties;
            chart.Series["ErrorBar"].CustomProperties = customproperties;
            chart.Series["FAMRWErrorBar"].CustomProperties = customproperties;
            chart.Series["VICRWErrorBar"].CustomProperties = customproperties;
            chart.Series["RWErrorBar"].CustomProperties = customproperties;

            // The form is refreshed only while the uncharted-wells option is on; its lists were
            // filled in the passes above.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox == true)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
            }

            // Invalidate followed by Update repaints at once instead of waiting for the next paint
            // message.
            chart.Invalidate();
            chart.Update();
            // The panel is updated after the chart, so both are painted before the control is made
            // visible again.
            this.panelMainConcentration.Update();
            // Shown again now that the chart is complete.
            panelMainConcentration.Visible = Visible = true;
            // SetConcOptions runs last, after the control is visible again and every axis is
            // final.
            SetConcOptions();
        }
    }
}
