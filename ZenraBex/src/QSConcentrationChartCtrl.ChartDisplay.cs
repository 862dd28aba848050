/*
 * Redraws the concentration chart in a single synchronous pass. It reads availability flags from
 * the charts form and reconciles the Y2 option buttons and the FAM/VIC boxes while SkipUpdate
 * keeps their handlers idle. It then empties and refills the FAM and VIC series from the merged
 * rows, the single-well list, or both, with FAMConcIndex and VICConcIndex addressing each point
 * just appended. Rows that cannot be plotted go to the empty-value helpers, and the charts form's
 * empty-well lists feed the uncharted-wells report. The ranges gathered in the loops then scale X,
 * Y and Y2, CNV or ratio data may take over Y2, and SetConcOptions finishes the pass.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

#endregion

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : UserControl
    {
        /// <summary>
        /// Redraws the concentration chart for the selected wells. It sets up the second axis and
        /// its options, fills the FAM and VIC series from the merged table, the single-well list or
        /// both, scales X, Y and Y2, and builds the uncharted-wells report. It reads and writes
        /// many controls on the main form and the charts form, so it must run on the UI thread.
        /// </summary>
        public void showChartDisplay()
        {
            // None of the eight flags needs an initial value, because HasFAM_VIC_CNV_Ratio assigns
            // each one through an out parameter before any is read. They are computed once per
            // redraw and never refreshed. Every later test of HasFAM, HasVIC, HasCNV, HasRatio or
            // HasRatio2 therefore reflects the selection as it stood on entry, even after the
            // option buttons have been changed further down.
            bool HasFAM;
            bool HasVIC;
            bool HasCNV;
            bool HasRatio;
            bool HasRatio2;
            bool HasCopyNumberReferenceAssignment;
            bool HasEvents;
            bool HasOtherData;

            // Availability flags for each kind of data in the current selection. Every Y2 option
            // below is gated by them.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out HasFAM, out HasVIC, out HasCNV, out HasRatio, out HasRatio2, out HasCopyNumberReferenceAssignment, out HasEvents, out HasOtherData);

            // If the selected Y2 option has no data, VIC is selected instead and this call returns
            // without drawing anything.
            if (((!HasCNV && radioButtonShowCNV.Checked) || (!HasRatio && radioButtonShowRatio.Checked) || (!HasRatio2 && radioButtonShowRatio2.Checked)) == true)
            {
                // Checking VIC raises radioButtonShowVIC_CheckedChanged. When SkipUpdate is false,
                // that handler resets the uncharted-wells lists. If the Y2 box is already checked,
                // it also asks the charts form to redraw a concentration chart; otherwise it only
                // turns the box on. Returning right after keeps this pass from drawing with the
                // option that had no data.
                radioButtonShowVIC.Checked = true;
                // Nothing has been cleared at this point, so the series, axes, titles and panels
                // still show the previous draw until a later redraw replaces them.
                return;                
            }            

            // showY2Panel runs before the empty-well lists are cleared and before the option
            // buttons are enabled, disabled or re-checked further down. It therefore sees the
            // option states as they were on entry, after the early return has ruled out a checked
            // option without data.
            showY2Panel();
            
            // These lists are read at the end of each pass to build the uncharted-wells report.
            // Clearing them first keeps wells from an earlier redraw out of it.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Clear();

            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyCNVMergedSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioSelectedAnalyzePlateWellList.Clear();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyRatioMergedSelectedAnalyzePlateWellList.Clear();


            // The axis-name panel and the log-scale box are enabled on every pass that gets past
            // the early return. Whether checkBoxLogScale is visible is decided separately near the
            // end: it is hidden together with the chart when Y2 is enabled and both entry counters
            // are still 0.
            panelAxisName.Enabled = true;

            checkBoxLogScale.Enabled = true;

            // Value mode needs numeric values in the selected wells. Without them the value box is
            // hidden.
            bool HasValuesInSelectedWells = MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckForValuesInSelectedWells(chart);

            // Only visibility is set here. Checked is changed in the block below, and only when it
            // was on. A box that was already unchecked simply disappears, and value mode cannot be
            // picked again until a redraw finds numeric values in the selected wells.
            checkBoxValue.Visible = HasValuesInSelectedWells;

            if (!HasValuesInSelectedWells)
            {
                // SkipUpdate is held true while value mode is switched off here, and set back to
                // false afterwards.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                // When value mode is turned off, name labels take its place. ConcXValue and
                // ConcXName follow the boxes.
                if (checkBoxValue.Checked)
                {
                    // Changing Checked raises the box's own CheckedChanged event. SkipUpdate was
                    // set just before, and the channel-box handlers and the VIC, Ratio2 and None
                    // option handlers in this class return at once while it is true.
                    checkBoxValue.Checked = false;
                    ConcXValue = false;

                    checkBoxNameXLabel.Checked = true;
                    ConcXName = true;
                }

                // SkipUpdate is cleared outright rather than restored, so a caller that entered
                // with it set leaves this block with it cleared. The channel-box block further
                // down saves and restores the flag instead.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            }            

            // The concentration panel and this control are shown before
            // HideConcValuesGUIIfNecessary runs. The same two assignments are repeated after the
            // panel layout and again at the very end of the pass.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = true;

            this.Visible = true;

            // It runs after checkBoxValue.Visible, and if needed checkBoxValue.Checked and
            // checkBoxNameXLabel.Checked, have been updated. It therefore sees the value-mode
            // state that this pass uses for labels and X scaling.
            HideConcValuesGUIIfNecessary();

            // i is only ever set to 0 and turned into the fallback label "0" when no number can be
            // extracted from a sample name. It carries no count from one row to the next.
            int i = 0;

            // Index holds the length of the longest name label built in either pass, and it is
            // passed by reference to the empty-value helpers. Near the end it is subtracted from
            // 77 to set the plot height in category mode, so longer labels leave less room for the
            // plot. When CNV or ratio data is shown, Make*Data replaces Index through an out
            // parameter before that step.
            int Index = 0;

            // The log-scale handler and a range check are re-run only when Y is logarithmic and
            // neither auto scale nor fixed auto scale is on. A Ratio2 secondary axis is the one
            // case these branches leave alone.
            if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                if (checkBoxShowY2Axis.Checked)
                {
                    // A checked CNV, Ratio or Ratio2 option without data has already caused the
                    // early return. With the flags taken on entry, this test is therefore true
                    // when one of those three options is checked.
                    if (radioButtonShowCNV.Checked && HasCNV || radioButtonShowRatio.Checked && HasRatio || radioButtonShowRatio2.Checked && HasRatio2 )
                    {
                        if (!autoConcYScale && !autoConcYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                        {
                            if (radioButtonShowCNV.Checked)
                            {
                                // The parameterless overload of the log-scale handler is called
                                // directly, so no CheckedChanged event is raised.
                                // CheckChartMaxMinInterval then checks the chart's bounds. Every
                                // call this method makes to it passes false as the second
                                // argument.
                                checkBoxConcLogScale_CheckedChanged();
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                            }
                            else if (radioButtonShowRatio.Checked)
                            {
                                checkBoxConcLogScale_CheckedChanged();
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                            }
                        }
                    }

                    else if (!autoConcYScale && !autoConcYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic )
                    {
                        // Y2 is on but shows VIC or no option, so the log refresh depends only on
                        // the scale flags and on whether Y is logarithmic.
                        checkBoxConcLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }
                }
                else
                {                    
                    // With the Y2 box off on a FAM_VIC chart, the option buttons are not
                    // consulted, and the same three scale conditions decide on their own.
                    if (!autoConcYScale && !autoConcYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        checkBoxConcLogScale_CheckedChanged();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                    }
                }
            }

            else
            {
                // The single-channel branch makes the same choices without looking at
                // checkBoxShowY2Axis, because on these charts Y2 follows the option buttons alone.
                if (radioButtonShowCNV.Checked && HasCNV || radioButtonShowRatio.Checked && HasRatio || radioButtonShowRatio2.Checked && HasRatio2 )
                {
                    if (!autoConcYScale && !autoConcYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                    {
                        if (radioButtonShowCNV.Checked)
                        {
                            checkBoxConcLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                        }
                        else if (radioButtonShowRatio.Checked)
                        {
                            checkBoxConcLogScale_CheckedChanged();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                        }
                    }
                }

                else if (!autoConcYScale && !autoConcYFixedScale && chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    checkBoxConcLogScale_CheckedChanged();
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
                }
            }
            
            // The Y2 checkbox is usable only when both channels have data.
            if (HasFAM == true && HasVIC == true)
            {
                checkBoxShowY2Axis.Enabled = true;
            }

            else
            {
                // Disabling the box does not clear it. Its Checked state still drives the FAM_VIC
                // axis titles, where the VIC range is gathered, and the title and scaling branch
                // near the end, even while the user cannot change it.
                checkBoxShowY2Axis.Enabled = false;
            }

            // Saves the caller's SkipUpdate so that it is restored, not simply cleared, once the
            // channel boxes have been forced. A caller that already had it set keeps it set.
            bool skipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // The chart type decides which channel boxes are checked: FAM_VIC checks both, and the
            // single-channel types check only their own channel.
            if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_VIC_CONCENTRATION)  
            {
                // Setting Checked raises checkBoxFAM_CheckedChanged and
                // checkBoxVIC_CheckedChanged. Those handlers would otherwise call
                // borderlessButtonGenericChart_Click with a chart type derived from the pair of
                // boxes. With SkipUpdate true, both return at once, so the boxes only mirror the
                // current chart type.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;

                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;
             }

            else if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_CONCENTRATION)
            {
                // FAM_CONCENTRATION leaves FAM checked and VIC cleared. checkBoxVIC_CheckedChanged
                // maps this same pair to FAM_CONCENTRATION when a user clears VIC, so box state
                // and chart type agree.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = false;

                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = true;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = false;
            }

            else if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.VIC_CONCENTRATION)
            {
                // VIC_CONCENTRATION is the mirror case, with FAM cleared and VIC checked.
                // checkBoxFAM_CheckedChanged maps this pair to VIC_CONCENTRATION.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;

                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxFAM.Checked = false;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxVIC.Checked = true;
            }

            // For a chart type other than the three concentration types, no box is touched. In
            // every case SkipUpdate goes back to the value saved before the block.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipUpdate;

            // The other chart panels are hidden so the concentration panel fills the area on its
            // own.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAM_VIC.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelFAMvsVIC.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelCNV.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelRatio2.Visible = false;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelEvents.Visible = false;

            // Fill docking on the panel and on this control lets the chart take the whole area
            // left by the chart panels hidden above.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Dock = DockStyle.Fill;
            this.Dock = DockStyle.Fill;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = true;

            this.Visible = true;

            // BringToFront moves the panel to the top of its parent's z-order, so it is drawn over
            // any sibling that still overlaps it. The Y2 panel is raised the same way inside this
            // control just below.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.BringToFront();

            // The Y2 options panel is shown on every pass that gets this far. Near the end it is
            // hidden again, together with the chart, when Y2 is enabled and both entry counters
            // are still 0.
            panelY2Axis.Visible = true;
            panelY2Axis.BringToFront();        

            // SkipUpdate stays true while the radio buttons below are enabled, disabled and
            // re-checked. Afterwards it is set to false rather than restored.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // Enabled is written only when it differs from the flag. SkipUpdate is true here, so
            // the VIC, Ratio2 and None handlers return at once when the fall-backs below check
            // None. No redraw starts from inside this block.
            if (radioButtonShowVIC.Enabled != HasVIC)
            {
                radioButtonShowVIC.Enabled = HasVIC;
            }

            // Single-channel charts cannot put VIC on Y2, so the VIC option is disabled and
            // unchecked.
            if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_CONCENTRATION ||
                MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.VIC_CONCENTRATION)
            {
                // This runs after the HasVIC update above. On FAM-only and VIC-only charts it
                // overrides an Enabled state that HasVIC had set to true.
                radioButtonShowVIC.Enabled = false;

                if (radioButtonShowVIC.Checked == true)
                {
                    radioButtonShowVIC.Checked = false;
                }                
            }

            // Any checked option that has just been disabled falls back to None.
            if (radioButtonShowVIC.Checked == true && radioButtonShowVIC.Enabled == false)
            {
                radioButtonShowNone.Checked = true;
            }

            // CNV, Ratio and Ratio2 each go through the same two steps. Enabled follows the
            // option's availability flag, and then an option that is checked but now disabled
            // hands the selection to None.
            if (radioButtonShowCNV.Enabled != HasCNV)
            {
                radioButtonShowCNV.Enabled = HasCNV;
            }

            if (radioButtonShowCNV.Checked == true && radioButtonShowCNV.Enabled == false)
            {
                radioButtonShowNone.Checked = true;
            }          

            if (radioButtonShowRatio.Enabled != HasRatio)
            {
                radioButtonShowRatio.Enabled = HasRatio;
            }

            if (radioButtonShowRatio.Checked == true && radioButtonShowRatio.Enabled == false)
            {
                radioButtonShowNone.Checked = true;
            }

            if (radioButtonShowRatio2.Enabled != HasRatio2)
            {
                radioButtonShowRatio2.Enabled = HasRatio2;
            }

            if (radioButtonShowRatio2.Checked == true && radioButtonShowRatio2.Enabled == false)
            {
                radioButtonShowNone.Checked = true;
            }

            // From here on the option handlers are live again. The statements that follow read the
            // option buttons but never set their Checked state.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

            // On FAM_VIC with Y2 on, the Y2 title shows copy number, ratio or fractional
            // abundance, or Y and Y2 are split into Ch1 and Ch2 concentration. With Y2 off there
            // is a single concentration axis.
            if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_VIC_CONCENTRATION)  
            {                        
                if (checkBoxShowY2Axis.Checked)
                {
                    if (radioButtonShowCNV.Checked && HasCNV || radioButtonShowRatio.Checked && HasRatio || radioButtonShowRatio2.Checked && HasRatio2 )
                    {
                        // Y2 is enabled before the series are assigned to axes below, because
                        // VIC's choice of axis reads AxisY2.Enabled. The check near the end that
                        // hides an empty chart also reads it.
                        chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;
                        // With a CNV, ratio or fractional-abundance option on Y2, VIC is not the
                        // checked option, so both channels stay on the primary axis. Y therefore
                        // gets the general concentration title.
                        chart.ChartAreas["Default"].AxisY.Title = "Conc(copies/µL)";

                        if (radioButtonShowCNV.Checked)
                        {
                            chart.ChartAreas["Default"].AxisY2.Title = "Copy Number";
                        }
                        else if (radioButtonShowRatio.Checked)
                        {
                            chart.ChartAreas["Default"].AxisY2.Title = "Ratio";
                        }
                        else if (radioButtonShowRatio2.Checked)
                        {
                            chart.ChartAreas["Default"].AxisY2.Title = "Fractional Abundance(%)";
                        }
                    }

                    else
                    {
                        // With Y2 on but no CNV, ratio or fractional-abundance option, the two
                        // channels are split, with Y titled for Ch1 and Y2 for Ch2. VIC moves to
                        // Y2 below only when its option is checked and VIC data exists. Otherwise
                        // VIC stays on Y under the Ch1 title, and Y2 carries no series of its own.
                        chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;
                        chart.ChartAreas["Default"].AxisY.Title = "Ch1 Conc(copies/µL)";

                        chart.ChartAreas["Default"].AxisY2.Title = "Ch2 Conc(copies/µL)";                        
                    }
                }

                else
                {
                    // With the Y2 box off, Y2 is disabled whatever option is checked, and Y
                    // carries the shared concentration title for both channels.
                    chart.ChartAreas["Default"].AxisY.Title = "Conc(copies/µL)";
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                }
            }

            else
            {
                // Single-channel charts name their channel on Y. Y2 is shown only for CNV or ratio
                // data that is available.
                if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_CONCENTRATION)
                {
                    chart.ChartAreas["Default"].AxisY.Title = "Ch1 Conc(copies/µL)";
                }

                else if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.VIC_CONCENTRATION) 
                {
                    chart.ChartAreas["Default"].AxisY.Title = "Ch2 Conc(copies/µL)";
                }

                // Single-channel charts ignore checkBoxShowY2Axis here. Y2 is enabled only when
                // the checked option has data.
                if (radioButtonShowCNV.Checked && HasCNV || radioButtonShowRatio.Checked && HasRatio || radioButtonShowRatio2.Checked && HasRatio2 )
                {
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;

                    if (radioButtonShowCNV.Checked)
                    {
                        chart.ChartAreas["Default"].AxisY2.Title = "Copy Number";
                    }
                    else if (radioButtonShowRatio.Checked)
                    {
                        chart.ChartAreas["Default"].AxisY2.Title = "Ratio";
                    }
                    else if (radioButtonShowRatio2.Checked)
                    {
                        chart.ChartAreas["Default"].AxisY2.Title = "Fractional Abundance(%)";
                    }
                }

                else
                {
                    // VIC and None both leave Y2 disabled on single-channel charts, where the VIC
                    // option was disabled above.
                    chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                }
            }

            // Title fonts scale with MainForm.scaleRatioY. At 1.25 the 15 pt title becomes 18.75
            // pt.
            chart.ChartAreas["Default"].AxisY.TitleFont = new Font("Trebuchet MS", MainForm.scaleRatioY * 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            chart.ChartAreas["Default"].AxisY2.TitleFont = new Font("Trebuchet MS", MainForm.scaleRatioY * 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // IsMarginVisible lets the chart leave a margin beyond the data on both Y axes when it
            // chooses the range. Points at the extremes are then not drawn flush against the plot
            // border.
            chart.ChartAreas["Default"].AxisY.IsMarginVisible = true;
            chart.ChartAreas["Default"].AxisY2.IsMarginVisible = true;

            // The X and Y ranges start at 0 and only move through Math.Min and Math.Max, so each
            // range includes 0. For example, concentrations of 5 and 12, with interval ends inside
            // that span, give MinY 0 and MaxY 12.
            double MinX = 0;

            double MaxX = 0;

            double MinY = 0;

            double MaxY = 0;

            // MinY2 and MaxY2 are fed only by VIC, when a FAM_VIC chart splits the channels with
            // the Y2 box on and no CNV, ratio or fractional-abundance option checked. In every
            // other case they stay 0 for the whole pass.
            double MinY2 = 0;

            double MaxY2 = 0;

            // The total-interval bounds are nullable. Null means the well has no total interval,
            // and its RW bar is then hidden. They are set again for each well.
            double? FAMRWConcentrationMax = null;
            double? VICRWConcentrationMax = null;

            double? FAMRWConcentrationMin = null;
            double? VICRWConcentrationMin = null;

            // Both counters start at 0 on every redraw, matching the series cleared below. Besides
            // addressing points, they are read after the passes: when Y2 is enabled and both are
            // still 0, the chart is hidden.
            int FAMConcIndex = 0;
            int VICConcIndex = 0;

            // label is shared across rows and across both passes. A row whose label step sets
            // nothing, which happens when none of the value, name or well boxes applies, keeps the
            // label left by the previous charted row. For the first such row that is the empty
            // start text, which then becomes a single space.
            string label = "";

            // Every series is emptied before it is refilled, because the loops below only append.
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesFAMConc"].Points);
            // Every later write addresses points by FAMConcIndex starting from 0. The series must
            // therefore start empty, or the index would land on points left by the previous draw.
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesFAMConcConfMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesFAMConcConfMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["FAMErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["FAMRWErrorBar"].Points);

            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesVICConc"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesVICConcConfMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesVICConcConfMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["VICErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["VICRWErrorBar"].Points);

            // Point fonts are rebuilt on each redraw at 9.75 × scaleRatioY, so 9.75 pt becomes
            // 12.19 pt at 1.25.
            chart.Series["SeriesFAMConc"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesFAMConcConfMax"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesFAMConcConfMin"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

            chart.Series["SeriesVICConc"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesVICConcConfMax"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesVICConcConfMin"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

            // The generic Y2 series are emptied as well, so CNV or ratio points from an earlier
            // draw do not linger when no option with data is checked. Make*Data is called to
            // refill them only when such an option is checked.
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["Series"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMax"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["SeriesMin"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["ErrorBar"].Points);
            QSAnalyzeCharts.ClearPointsQuick(chart.Series["RWErrorBar"].Points);

            chart.Series["Series"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesMax"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);
            chart.Series["SeriesMin"].Font = new Font("Microsoft Sans Serif", MainForm.scaleRatioY * 9.75F, FontStyle.Bold);

            // The generic series hold CNV or ratio values and always sit on Y2.
            chart.Series["Series"].YAxisType = AxisType.Secondary;
            chart.Series["SeriesMax"].YAxisType = AxisType.Secondary;
            chart.Series["SeriesMin"].YAxisType = AxisType.Secondary;
            chart.Series["ErrorBar"].YAxisType = AxisType.Secondary;
            chart.Series["RWErrorBar"].YAxisType = AxisType.Secondary;

            // VIC moves to Y2 only when Y2 is enabled, the VIC option is checked and VIC data
            // exists. Otherwise it shares the primary axis with FAM.
            if (chart.ChartAreas["Default"].AxisY2.Enabled == AxisEnabled.True)
            {
                if (radioButtonShowVIC.Checked == false || HasVIC == false)  
                {
                    // With Y2 on but the VIC option off or without data, all five VIC series stay
                    // on the primary axis with FAM. This covers CNV or ratio data on Y2, and a
                    // split FAM_VIC chart where VIC was not chosen.
                    chart.Series["SeriesVICConc"].YAxisType = AxisType.Primary;
                    chart.Series["SeriesVICConcConfMax"].YAxisType = AxisType.Primary;
                    chart.Series["SeriesVICConcConfMin"].YAxisType = AxisType.Primary;

                    chart.Series["VICErrorBar"].YAxisType = AxisType.Primary;
                    chart.Series["VICRWErrorBar"].YAxisType = AxisType.Primary;
                }
                else
                {
                    // All five VIC series move together, so the error bars and confidence limits
                    // stay on the same axis as the VIC concentration points they belong to.
                    chart.Series["SeriesVICConc"].YAxisType = AxisType.Secondary;
                    chart.Series["SeriesVICConcConfMax"].YAxisType = AxisType.Secondary;
                    chart.Series["SeriesVICConcConfMin"].YAxisType = AxisType.Secondary;

                    chart.Series["VICErrorBar"].YAxisType = AxisType.Secondary;
                    chart.Series["VICRWErrorBar"].YAxisType = AxisType.Secondary;
                }
            }

            else
            {
                // With Y2 disabled, VIC always joins FAM on the primary axis, whichever option is
                // checked.
                chart.Series["SeriesVICConc"].YAxisType = AxisType.Primary;
                chart.Series["SeriesVICConcConfMax"].YAxisType = AxisType.Primary;
                chart.Series["SeriesVICConcConfMin"].YAxisType = AxisType.Primary;

                chart.Series["VICErrorBar"].YAxisType = AxisType.Primary;
                chart.Series["VICRWErrorBar"].YAxisType = AxisType.Primary;
            }

            // The thresholds are zeroed again for each single well before the lookups overwrite
            // them through out parameters. The merged pass does not use them.
            Double FAMThreshold = 0;
            Double FAMThresholdCI = 0;

            Double VICThreshold = 0;
            Double VICThresholdCI = 0;

            // SampleNameNumeric starts true and is set false only in value mode. After the passes
            // it chooses between numeric X scaling and category labels. Make*Data can replace it
            // through an out parameter when CNV or ratio data is shown.
            bool SampleNameNumeric = true;

            // The selected-well lists are reloaded before either pass reads them.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);

            // The merged pass runs when the table is not in SINGLE mode and at least one merged
            // row exists.
            bool ShowMergedTable = MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != ZenraBex.MainForm.TableDisplayMode.SINGLE && MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0;

            if (ShowMergedTable)
            {
                // In value mode SampleNameNumeric is set false here, so every label in this pass
                // is the number taken from the sample name.
                if (checkBoxValue.Checked)
                {
                    SampleNameNumeric = false;

                    for (int mi = 0; mi < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; mi++)
                    {
                        label = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[mi].w.SampleName);

                        if (label == "")
                        {
                            i = 0;
                            label = i.ToString();
                        }
                    }
                }

                // mMiniWellInfoCtrl holds the current merged row. Its w field supplies
                // concentrations, assay types and intervals. Labels read SampleName from the row
                // object itself, while tooltips read w.SampleName.
                QSMiniWellInfoCtrl mMiniWellInfoCtrl = null;

                // mIndex is the merged row's position. It is passed to SetEmptyValueMerged and
                // GetWellStringForMergedWell, and it becomes the X range value when a point is
                // placed by its text label.
                for (int mIndex = 0; mIndex < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; mIndex++)
                {
                    // mFAMConcStr is empty unless the FAM concentration is missing. In this pass
                    // the No Call test therefore matches only a null concentration, and the Blank
                    // test never matches.
                    String mFAMConcStr = "";

                    String mVICConcStr = "";

                    mMiniWellInfoCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[mIndex];

                    // A missing FAM concentration is marked No Call, which sends the row to the
                    // empty-value path below.
                    if (mMiniWellInfoCtrl.w.Concentration[0] == null)
                    {
                        mFAMConcStr = "No Call";
                    }

                    if (mMiniWellInfoCtrl.w.Concentration[0] == null)
                    {
                        mFAMConcStr = "No Call";
                    }

                    // FAM is charted only with a concentration, a result that is not No Call or
                    // Blank, and a FAM assay in use. The merged pass applies no quality threshold,
                    // unlike the single-well pass.
                    if (mMiniWellInfoCtrl.w.Concentration[0] != null &&
                        mFAMConcStr != "No Call" &&
                        mFAMConcStr != "Blank" &&
                        mMiniWellInfoCtrl.w.AssayType[0] != Well.Type_NotUsed
                    )
                    {
                        float? mFAMDataQuality = (float)Math.Min(MathHelper.RoundToSignificantFigures(mMiniWellInfoCtrl.w.DataQuality(0), 3), (99.9));

                        if (mMiniWellInfoCtrl.w.UseManualSetting[0] == false || mMiniWellInfoCtrl.w.UseManualSetting[0] == true)
                        {
                            // On a VIC-only chart, a FAM row that passes the checks is not
                            // plotted. The else branch hands it to SetEmptyValueMerged with the
                            // FAM series names instead.
                            if (MainForm.QSMainForm.QSAnalyzeChartType != ZenraBex.MainForm.ChartType.VIC_CONCENTRATION)  
                            {
                                // All six strings start empty and are filled through out
                                // parameters. The RW pair stays empty when the well has no total
                                // interval. It is then never printed, because the Total tooltip is
                                // written only when both bounds exist.
                                String mFAMMaxConcentration68Percent = "";
                                String mFAMMinConcentration68Percent = "";
                                String mFAMPoissonConfidenceInterval = "";
                                String mFAMPoissonMinConfidenceInterval = "";
                                String mFAMRWMaxConcentration68Percent = "";
                                String mFAMRWMinConcentration68Percent = "";

                                // The first call fills the 68% bounds. The second replaces the
                                // concentration string and fills the Poisson bounds. Both are kept
                                // because checkBoxShow68Percent picks between them below.
                                mFAMConcStr = mMiniWellInfoCtrl.w.GetConcentrationAndConfInterval68(0, out mFAMMaxConcentration68Percent, out mFAMMinConcentration68Percent);
                                mFAMConcStr = mMiniWellInfoCtrl.w.GetConcentrationAndConfInterval(0, out mFAMPoissonConfidenceInterval, out mFAMPoissonMinConfidenceInterval); 


                                double mFAMConcYValue = Convert.ToDouble(mFAMConcStr);

                                // Despite the Poisson names, these hold whichever bar ends are
                                // drawn: the 68% bounds when checkBoxShow68Percent is checked, and
                                // the Poisson bounds otherwise.
                                double mFAMPoissonConfidenceIntervalMax;
                                double mFAMPoissonConfidenceIntervalMin;

                                if (checkBoxShow68Percent.Checked)
                                {
                                    // The upper end is capped at
                                    // DEFAULTQUANTITATION_MAXCONCENTRATION and the lower end
                                    // floored at 0, so bars never go below zero or past the cap.
                                    mFAMPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mFAMMaxConcentration68Percent));
                                    mFAMPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mFAMMinConcentration68Percent));
                                }

                                else
                                {
                                    // Example: Poisson strings "1250" and "-3" give a lower end of
                                    // 0 and an upper end of 1250, provided 1250 is under
                                    // DEFAULTQUANTITATION_MAXCONCENTRATION. Above that, the cap
                                    // value is used instead.
                                    mFAMPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mFAMPoissonConfidenceInterval));
                                    mFAMPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mFAMPoissonMinConfidenceInterval));
                                }

                                // A total interval needs both ends. Otherwise the bounds are null
                                // and the RW point is hidden.
                                if (mMiniWellInfoCtrl.w.RWMaxConfidenceInterval[0] != null &&
                                    mMiniWellInfoCtrl.w.RWMinConfidenceInterval[0] != null)
                                {
                                    // The total interval follows the same 68% choice as the
                                    // Poisson bar. The strings it fills are also the ones printed,
                                    // without the cap and floor, in the Total tooltip.
                                    if (checkBoxShow68Percent.Checked)
                                    {
                                        mMiniWellInfoCtrl.w.GetRWConfidenceInterval68(0, out mFAMRWMaxConcentration68Percent, out mFAMRWMinConcentration68Percent);
                                    }

                                    else
                                    {
                                        mMiniWellInfoCtrl.w.GetRWConfidenceInterval(0, out mFAMRWMaxConcentration68Percent, out mFAMRWMinConcentration68Percent);
                                    }

                                    // These nullable bounds are declared outside the loop and
                                    // carry over to later rows, so the null branch below matters.
                                    // Without it, a well lacking a total interval would draw the
                                    // previous well's total bar.
                                    FAMRWConcentrationMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mFAMRWMaxConcentration68Percent));
                                    FAMRWConcentrationMin = Math.Max(0, Convert.ToDouble(mFAMRWMinConcentration68Percent)); 
                                }

                                else
                                {
                                    FAMRWConcentrationMax = null;
                                    FAMRWConcentrationMin = null;
                                }

                                // The Y range takes every value that will be drawn: the
                                // concentration, both Poisson ends, and both total ends when
                                // present.
                                MinY = Math.Min(MinY, mFAMConcYValue);
                                MinY = Math.Min(MinY, mFAMPoissonConfidenceIntervalMax);
                                MinY = Math.Min(MinY, mFAMPoissonConfidenceIntervalMin);

                                if (FAMRWConcentrationMax != null &&
                                    FAMRWConcentrationMin != null)
                                {
                                    MinY = Math.Min(MinY, (double)FAMRWConcentrationMax);
                                    MinY = Math.Min(MinY, (double)FAMRWConcentrationMin);
                                }

                                // MinY starts at 0 and never rises, so the auto-scaled Y range
                                // always includes zero.
                                MinY = Math.Min(MinY, 0.0);

                                // Example: a concentration of 100 with Poisson ends 120 and 80 and
                                // total ends 150 and 60 raises MaxY to at least 150 and leaves
                                // MinY at 0.
                                MaxY = Math.Max(MaxY, mFAMConcYValue);
                                MaxY = Math.Max(MaxY, mFAMPoissonConfidenceIntervalMax);
                                MaxY = Math.Max(MaxY, mFAMPoissonConfidenceIntervalMin);

                                if (FAMRWConcentrationMax != null &&
                                    FAMRWConcentrationMin != null)
                                {
                                    MaxY = Math.Max(MaxY, (double)FAMRWConcentrationMax);
                                    MaxY = Math.Max(MaxY, (double)FAMRWConcentrationMin);
                                }

                                // Labels are chosen in this order: value mode, name with well,
                                // name only, well only. An empty number extracted from the name
                                // becomes "0".
                                if ((checkBoxValue.Checked) && (!SampleNameNumeric))
                                {
                                    // A missing number falls back to "0". That label parses to 0
                                    // in the placement below and is drawn at X = 1e-10, the
                                    // position used for zero on either scale.
                                    label = QSAnalyzeCharts.ExtractDecimalNumbers(mMiniWellInfoCtrl.SampleName);

                                    if (label == "")
                                    {
                                        i = 0;
                                        label = i.ToString();
                                    }
                                }

                                else if ((checkBoxNameXLabel.Checked) && (checkBoxWellXLabel.Checked))
                                {
                                    // An empty sample name falls back to the well label. Otherwise
                                    // the checked name plus the well label is passed through
                                    // adjustSampleNameForDisplay with IncrementMode.WELL.
                                    if (mMiniWellInfoCtrl.SampleName == "")
                                    {
                                        // With no sample name, the well label is used alone. It
                                        // does not count toward Index, so a well-only label never
                                        // shortens the plot.
                                        label = mMiniWellInfoCtrl.w.FixedLabel;
                                    }

                                    else
                                    {
                                        label = QSAnalyzeCharts.CheckSampleName(mMiniWellInfoCtrl.SampleName, mMiniWellInfoCtrl.w.FixedLabel) + mMiniWellInfoCtrl.w.FixedLabel;

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, mMiniWellInfoCtrl.w.FixedLabel, MainForm.IncrementMode.WELL);

                                        // Index tracks the longest name label. It is used later to
                                        // shorten the plot height.
                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (mMiniWellInfoCtrl.SampleName == "")
                                    {
                                        label = mMiniWellInfoCtrl.w.FixedLabel;
                                    }

                                    else
                                    {
                                        // Name-only labels pass through CheckSampleName without
                                        // the well label appended, and adjustSampleNameForDisplay
                                        // receives IncrementMode.NONE.
                                        label = QSAnalyzeCharts.CheckSampleName(mMiniWellInfoCtrl.SampleName, mMiniWellInfoCtrl.w.FixedLabel);

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, mMiniWellInfoCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);

                                        // Index keeps the maximum, so a single 12-character label
                                        // among short ones still sets it to 12.
                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxWellXLabel.Checked)
                                {
                                    // Well labels on their own do not count toward Index.
                                    label = mMiniWellInfoCtrl.w.FixedLabel;
                                }

                                // Null and empty labels become a single space, so AddXY always
                                // receives text. A space never parses as a number, so such rows
                                // are placed by name.
                                if (label == null)
                                {
                                    label = " ";
                                }

                                if (label == "")
                                {
                                    label = " ";
                                }

                                String wellStringToolTip;

                                // Merged tooltips include the well string for the wells behind the
                                // merged row.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(mIndex, out wellStringToolTip);

                                String labelToolTip;

                                // Example: merged well A1 with well string W and no sample name
                                // gives the tooltip prefix "A1 W \n". With sample name S it gives
                                // "A1 W\nS\n".
                                if (mMiniWellInfoCtrl.SampleName == "")
                                {
                                    labelToolTip = mMiniWellInfoCtrl.w.FixedLabel + " " + wellStringToolTip + " \n";
                                }                                
                                else
                                {
                                    labelToolTip = mMiniWellInfoCtrl.w.FixedLabel + " " + wellStringToolTip + "\n" + mMiniWellInfoCtrl.w.SampleName + "\n";
                                }                                

                                // In value mode a label that parses becomes a numeric X. Any other
                                // label falls back to a text X, with the row index used for the
                                // range.
                                if (checkBoxValue.Checked)
                                {
                                    double xtext = 0;

                                    // double.TryParse uses the current culture and accepts
                                    // thousands separators and exponents. Under a culture with
                                    // comma grouping, "1,500" reads as 1500, and "1e3" reads as
                                    // 1000.
                                    if (double.TryParse(label, out xtext))
                                    {   
                                        // Parsed values are kept between 0 and 1e9. For example,
                                        // 2.5e9 is plotted at 1e9 and -4 at 0.
                                        if (xtext < 0)
                                        {
                                            xtext = 0;
                                        }

                                        if (xtext > 1000000000)
                                        {
                                            xtext = 1000000000;
                                        }

                                        // Zero and below go to 1e-10, since a log axis cannot show
                                        // them. The linear case uses the same position, so zero
                                        // lands there on either scale.
                                        if (xtext <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic )
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, mFAMConcYValue);

                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMin);
                                        }

                                        else if (xtext == 0)
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, mFAMConcYValue);

                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMin);
                                        }

                                        else 
                                        {
                                            // Positive values keep their own X, so two rows whose
                                            // names yield the same number share one X position and
                                            // overlap.
                                            chart.Series["SeriesFAMConc"].Points.AddXY(xtext, mFAMConcYValue);

                                            chart.Series["FAMErrorBar"].Points.AddXY(xtext, mFAMConcYValue);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(xtext, mFAMConcYValue);
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(xtext, mFAMPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(xtext, mFAMPoissonConfidenceIntervalMin);
                                        }                                       

                                        // The X range uses the parsed value, not the 1e-10
                                        // position.
                                        MinX = Math.Min(xtext, MinX);
                                        MaxX = Math.Max(xtext, MaxX);
                                    }

                                    else
                                    {
                                        // A string X becomes the point's axis label. The X range
                                        // then uses the row index instead.
                                        chart.Series["SeriesFAMConc"].Points.AddXY(label, mFAMConcYValue);

                                        chart.Series["FAMErrorBar"].Points.AddXY(label, mFAMConcYValue);
                                        chart.Series["FAMRWErrorBar"].Points.AddXY(label, mFAMConcYValue);
                                        chart.Series["SeriesFAMConcConfMax"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMax);
                                        chart.Series["SeriesFAMConcConfMin"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMin);

                                        MinX = Math.Min(mIndex, MinX);
                                        MaxX = Math.Max(mIndex, MaxX);
                                    }
                                }

                                else
                                {
                                    // Outside value mode, every point is placed by its text label
                                    // whatever the label holds, and the X range simply follows the
                                    // row index.
                                    chart.Series["SeriesFAMConc"].Points.AddXY(label, mFAMConcYValue);

                                    chart.Series["FAMErrorBar"].Points.AddXY(label, mFAMConcYValue);
                                    chart.Series["FAMRWErrorBar"].Points.AddXY(label, mFAMConcYValue);
                                    chart.Series["SeriesFAMConcConfMax"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMax);
                                    chart.Series["SeriesFAMConcConfMin"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMin);

                                    MinX = Math.Min(mIndex, MinX);
                                    MaxX = Math.Max(mIndex, MaxX);
                                }

                                // FAMConcIndex must equal the position of the point just appended
                                // to each FAM series, since all five series receive one point per
                                // charted well. The writes below address that point by this index.
                                // Example: a merged row with well label A1, well string W and
                                // sample name S, with Poisson ends 120 and 80 around 100, gets the
                                // tooltip "A1 W\nS\nPoisson 120,100,80". The tooltip always shows
                                // the Poisson strings, whichever interval the bars use.
                                chart.Series["SeriesFAMConc"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                            mFAMPoissonConfidenceInterval + "," + 
                                                                            mFAMConcStr + "," +
                                                                            mFAMPoissonMinConfidenceInterval;

                                // AddXY set only the first Y value of the error-bar point, so all
                                // three are written here. Slot 0 holds the concentration. Slots 1
                                // and 2 hold the upper and lower ends, after they have been capped
                                // and floored.
                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].YValues[0] = mFAMConcYValue;
                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].YValues[1] = mFAMPoissonConfidenceIntervalMax;
                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].YValues[2] = mFAMPoissonConfidenceIntervalMin;

                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mFAMPoissonConfidenceInterval + "," +
                                                                        mFAMConcStr + "," +
                                                                        mFAMPoissonMinConfidenceInterval;
                                                                        
                                if (FAMRWConcentrationMax != null && FAMRWConcentrationMin != null)
                                {
                                    // The total bar uses the same concentration in slot 0 as the
                                    // Poisson bar. Its ends come from the nullable totals, which
                                    // were capped and floored when read.
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].YValues[0] = mFAMConcYValue;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].YValues[1] = (double)FAMRWConcentrationMax;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].YValues[2] = (double)FAMRWConcentrationMin;

                                    // The Total tooltip prints the raw interval strings, before
                                    // the cap and floor, so it can show values beyond the ends the
                                    // bar reaches. Example: total strings 160 and 55 around 100
                                    // give "Total 160,100,55".
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].ToolTip = labelToolTip + "Total " +
                                                                        mFAMRWMaxConcentration68Percent + "," +
                                                                        mFAMConcStr + "," +
                                                                        mFAMRWMinConcentration68Percent;
                                }

                                else
                                {
                                    // When there is no total interval, a point was still appended
                                    // to FAMRWErrorBar above. This keeps its positions aligned
                                    // with the other FAM series. The point is made fully
                                    // transparent, with no marker and no label, rather than
                                    // removed.
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].MarkerBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].LabelBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].MarkerColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].MarkerStyle = MarkerStyle.None;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].Color = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].Label = "";
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].IsValueShownAsLabel = false;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].LabelForeColor = Color.Transparent;
                                }

                                // The upper and lower limit points get the same Poisson tooltip as
                                // the main point, so hovering over any of the three shows
                                // identical text.
                                chart.Series["SeriesFAMConcConfMax"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mFAMPoissonConfidenceInterval + "," +
                                                                        mFAMConcStr + "," +
                                                                        mFAMPoissonMinConfidenceInterval;
                                chart.Series["SeriesFAMConcConfMin"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mFAMPoissonConfidenceInterval + "," +
                                                                        mFAMConcStr + "," +
                                                                        mFAMPoissonMinConfidenceInterval;

                                // Values are shown only when checkBoxLabel is on. Label is left
                                // empty in both cases, so the chart prints the Y value itself
                                // whenever IsValueShownAsLabel is true.
                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].IsValueShownAsLabel = false;
                                }

                                else
                                {
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelForeColor = Color.Black;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].IsValueShownAsLabel = true;
                                }
                            }

                            else
                            {
                                // A VIC-only chart still gives FAM an empty entry for this row.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(mIndex, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref Index, SampleNameNumeric);

                                FAMConcIndex++;
                            }

                            FAMConcIndex++;
                        }

                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(mIndex, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref Index, SampleNameNumeric);
                            
                            FAMConcIndex++;
                        }
                    }

                    else
                    {
                        // Rows that fail the FAM checks are passed to SetEmptyValueMerged with the
                        // FAM series names.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(mIndex, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref Index, SampleNameNumeric);

                        FAMConcIndex++;
                    }

                    // VIC mirrors FAM, and FAM_CONCENTRATION charts skip VIC entirely. In the
                    // merged pass mVICConcStr is still empty here, so the No Call and Blank tests
                    // never exclude a row.
                    if (MainForm.QSMainForm.QSAnalyzeChartType != ZenraBex.MainForm.ChartType.FAM_CONCENTRATION &&
                        mMiniWellInfoCtrl.w.Concentration[1] != null &&
                        mVICConcStr != "No Call" &&
                        mVICConcStr != "Blank" &&
                        mMiniWellInfoCtrl.w.AssayType[1] != Well.Type_NotUsed)
                    {
                        float? mVICDataQuality = (float)Math.Min(MathHelper.RoundToSignificantFigures(mMiniWellInfoCtrl.w.DataQuality(1), 3), (99.9));

                        if (mMiniWellInfoCtrl.w.UseManualSetting[1] == false || mMiniWellInfoCtrl.w.UseManualSetting[1] == true)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeChartType != ZenraBex.MainForm.ChartType.FAM_CONCENTRATION)  
                            {
                                // The VIC strings mirror the FAM ones. They are declared per row
                                // and stay empty until filled through out parameters.
                                String mVICMaxConcentration68Percent = "";
                                String mVICMinConcentration68Percent = "";
                                String mVICPoissonConfidenceInterval = "";
                                String mVICPoissonMinConfidenceInterval = "";
                                String mVICRWMaxConcentration68Percent = "";
                                String mVICRWMinConcentration68Percent = "";

                                // The 68% call runs first and the Poisson call second. mVICConcStr
                                // therefore ends as the Poisson call's concentration text, and
                                // that text feeds the Y value and every VIC tooltip.
                                mVICConcStr = mMiniWellInfoCtrl.w.GetConcentrationAndConfInterval68(1, out mVICMaxConcentration68Percent, out mVICMinConcentration68Percent);
                                mVICConcStr = mMiniWellInfoCtrl.w.GetConcentrationAndConfInterval(1, out mVICPoissonConfidenceInterval, out mVICPoissonMinConfidenceInterval);

                                // This has to be numeric text, as for FAM.
                                double mVICConcYValue = Convert.ToDouble(mVICConcStr);

                                double mVICPoissonConfidenceIntervalMax;
                                double mVICPoissonConfidenceIntervalMin;


                                if (checkBoxShow68Percent.Checked)
                                {
                                    // The same cap at DEFAULTQUANTITATION_MAXCONCENTRATION and
                                    // floor at 0 as for FAM.
                                    mVICPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mVICMaxConcentration68Percent));
                                    mVICPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mVICMinConcentration68Percent));
                                }

                                else
                                {
                                    mVICPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mVICPoissonConfidenceInterval));
                                    mVICPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mVICPoissonMinConfidenceInterval));
                                }

                                // As for FAM, a VIC total interval is used only when both ends
                                // exist, and the null branch clears bounds left by an earlier row.
                                if (mMiniWellInfoCtrl.w.RWMaxConfidenceInterval[1] != null &&
                                    mMiniWellInfoCtrl.w.RWMinConfidenceInterval[1] != null)
                                {
                                    if (checkBoxShow68Percent.Checked)
                                    {
                                        mMiniWellInfoCtrl.w.GetRWConfidenceInterval68(1, out mVICRWMaxConcentration68Percent, out mVICRWMinConcentration68Percent); 
                                    }

                                    else
                                    {
                                        mMiniWellInfoCtrl.w.GetRWConfidenceInterval(1, out mVICRWMaxConcentration68Percent, out mVICRWMinConcentration68Percent);
                                    }

                                    // Example: total strings "75" and "-2" give VIC bounds of 75
                                    // and 0, assuming 75 is under
                                    // DEFAULTQUANTITATION_MAXCONCENTRATION.
                                    VICRWConcentrationMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mVICRWMaxConcentration68Percent));
                                    VICRWConcentrationMin = Math.Max(0, Convert.ToDouble(mVICRWMinConcentration68Percent));
                                }

                                else
                                {
                                    VICRWConcentrationMax = null;
                                    VICRWConcentrationMin = null;
                                }

                                // MaxY2 and MinY2 reassignment when (y1 & y2) axis value is enabled
                                if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_VIC_CONCENTRATION &&
                                    checkBoxShowY2Axis.Checked &&
                                    !radioButtonShowCNV.Checked &&
                                    !radioButtonShowRatio.Checked &&
                                    !radioButtonShowRatio2.Checked )
                                {
                                    // Example: VIC at 40 with Poisson ends 55 and 30 makes MaxY2
                                    // at least 55 while MinY2 stays 0. The FAM range on Y is not
                                    // touched.
                                    MinY2 = Math.Min(MinY2, mVICConcYValue);
                                    MinY2 = Math.Min(MinY2, mVICPoissonConfidenceIntervalMax);
                                    MinY2 = Math.Min(MinY2, mVICPoissonConfidenceIntervalMin);
                                                                      
                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MinY2 = Math.Min(MinY2, (double)VICRWConcentrationMin);
                                        MinY2 = Math.Min(MinY2, (double)VICRWConcentrationMax);
                                    }

                                    MinY2 = Math.Min(MinY2, 0.0);

                                    MaxY2 = Math.Max(MaxY2, mVICConcYValue);
                                    MaxY2 = Math.Max(MaxY2, mVICPoissonConfidenceIntervalMax);
                                    MaxY2 = Math.Max(MaxY2, mVICPoissonConfidenceIntervalMin);
                                    
                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MaxY2 = Math.Max(MaxY2, (double)VICRWConcentrationMax);
                                        MaxY2 = Math.Max(MaxY2, (double)VICRWConcentrationMin);
                                    }
                                }

                                else
                                {
                                    // Otherwise VIC shares the primary range with FAM.
                                    MinY = Math.Min(MinY, mVICConcYValue);
                                    MinY = Math.Min(MinY, mVICPoissonConfidenceIntervalMax);
                                    MinY = Math.Min(MinY, mVICPoissonConfidenceIntervalMin);
                                    
                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MinY = Math.Min(MinY, (double)VICRWConcentrationMin);
                                        MinY = Math.Min(MinY, (double)VICRWConcentrationMax);
                                    }

                                    MinY = Math.Min(MinY, 0.0);

                                    MaxY = Math.Max(MaxY, mVICConcYValue);
                                    MaxY = Math.Max(MaxY, mVICPoissonConfidenceIntervalMax);
                                    MaxY = Math.Max(MaxY, mVICPoissonConfidenceIntervalMin);

                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MaxY = Math.Max(MaxY, (double)VICRWConcentrationMax);
                                        MaxY = Math.Max(MaxY, (double)VICRWConcentrationMin);
                                    }
                                }

                                // VIC labels are built by the same rules, from the same row, as
                                // FAM labels, so both channels of a row normally get the same X
                                // label.
                                if ((checkBoxValue.Checked) && (!SampleNameNumeric))
                                {
                                    label = QSAnalyzeCharts.ExtractDecimalNumbers(mMiniWellInfoCtrl.SampleName);

                                    if (label == "")
                                    {
                                        i = 0;
                                        label = i.ToString();
                                    }
                                }

                                else if ((checkBoxNameXLabel.Checked) && (checkBoxWellXLabel.Checked))
                                {
                                    if (mMiniWellInfoCtrl.SampleName == "")
                                    {
                                        label = mMiniWellInfoCtrl.w.FixedLabel;
                                    }

                                    else
                                    {
                                        label = QSAnalyzeCharts.CheckSampleName(mMiniWellInfoCtrl.SampleName, mMiniWellInfoCtrl.w.FixedLabel) + mMiniWellInfoCtrl.w.FixedLabel;

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, mMiniWellInfoCtrl.w.FixedLabel, MainForm.IncrementMode.WELL);

                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (mMiniWellInfoCtrl.SampleName == "")
                                    {
                                        label = mMiniWellInfoCtrl.w.FixedLabel;
                                    }

                                    else
                                    {
                                        label = QSAnalyzeCharts.CheckSampleName(mMiniWellInfoCtrl.SampleName, mMiniWellInfoCtrl.w.FixedLabel);

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, mMiniWellInfoCtrl.w.FixedLabel, MainForm.IncrementMode.NONE);

                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxWellXLabel.Checked)
                                {
                                    label = mMiniWellInfoCtrl.w.FixedLabel;
                                }

                                if (label == null)
                                {
                                    label = " ";
                                }

                                if (label == "")
                                {
                                    label = " ";
                                }

                                String wellStringToolTip;

                                // The merged well string is fetched again for VIC with the same
                                // mIndex used for FAM.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetWellStringForMergedWell(mIndex, out wellStringToolTip);

                                String labelToolTip;

                                if (mMiniWellInfoCtrl.SampleName == "")
                                {
                                    labelToolTip = mMiniWellInfoCtrl.w.FixedLabel + " " + wellStringToolTip + " \n";
                                }
                                else
                                {
                                    labelToolTip = mMiniWellInfoCtrl.w.FixedLabel + " " + wellStringToolTip + "\n" + mMiniWellInfoCtrl.w.SampleName + "\n";
                                }

                                if (checkBoxValue.Checked)
                                {
                                    double xtext = 0;

                                    if (double.TryParse(label, out xtext))
                                    {   
                                        // Here the parsed value is used without the 0 to 1e9
                                        // limits applied on the FAM side.
                                        if (xtext <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic )
                                        {
                                            // A negative VIC value reaches this test unclamped. On
                                            // a log X axis it still lands at 1e-10. On a linear
                                            // axis neither of the first two tests matches, and the
                                            // last branch plots it at its own negative X.
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMin);
                                        }

                                        else if (xtext == 0)
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMin);
                                        }

                                        else 
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(xtext, mVICConcYValue);
                                            chart.Series["VICErrorBar"].Points.AddXY(xtext, mVICConcYValue);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(xtext, mVICConcYValue);

                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(xtext, mVICPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(xtext, mVICPoissonConfidenceIntervalMin);
                                        }

                                        // MinX can drop below 0 from such a value. The later
                                        // clamps raise a linear X minimum back to 0, but the point
                                        // keeps its own X.
                                        MinX = Math.Min(xtext, MinX);
                                        MaxX = Math.Max(xtext, MaxX);
                                    }

                                    else
                                    {
                                        chart.Series["SeriesVICConc"].Points.AddXY(label, mVICConcYValue);

                                        chart.Series["VICErrorBar"].Points.AddXY(label, mVICConcYValue);
                                        chart.Series["VICRWErrorBar"].Points.AddXY(label, mVICConcYValue);

                                        chart.Series["SeriesVICConcConfMax"].Points.AddXY(label, mVICPoissonConfidenceIntervalMax);
                                        chart.Series["SeriesVICConcConfMin"].Points.AddXY(label, mVICPoissonConfidenceIntervalMin);

                                        MinX = Math.Min(mIndex, MinX);
                                        MaxX = Math.Max(mIndex, MaxX);
                                    }
                                }

                                else
                                {
                                    chart.Series["SeriesVICConc"].Points.AddXY(label, mVICConcYValue);

                                    chart.Series["VICErrorBar"].Points.AddXY(label, mVICConcYValue);
                                    chart.Series["VICRWErrorBar"].Points.AddXY(label, mVICConcYValue);

                                    chart.Series["SeriesVICConcConfMax"].Points.AddXY(label, mVICPoissonConfidenceIntervalMax);
                                    chart.Series["SeriesVICConcConfMin"].Points.AddXY(label, mVICPoissonConfidenceIntervalMin);

                                    MinX = Math.Min(mIndex, MinX);
                                    MaxX = Math.Max(mIndex, MaxX);
                                }

                                // VICConcIndex is the position of the point just appended to each
                                // VIC series, and the writes below address it.
                                chart.Series["SeriesVICConc"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                            mVICPoissonConfidenceInterval + "," +
                                                                            mVICConcStr + "," +
                                                                            mVICPoissonMinConfidenceInterval;

                                chart.Series["SeriesVICConcConfMax"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mVICPoissonConfidenceInterval + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICPoissonMinConfidenceInterval;
                                chart.Series["SeriesVICConcConfMin"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mVICPoissonConfidenceInterval + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICPoissonMinConfidenceInterval;


                                // Slot 0 holds the VIC concentration, and slots 1 and 2 hold the
                                // capped and floored ends.
                                chart.Series["VICErrorBar"].Points[VICConcIndex].YValues[0] = mVICConcYValue;
                                chart.Series["VICErrorBar"].Points[VICConcIndex].YValues[1] = mVICPoissonConfidenceIntervalMax;
                                chart.Series["VICErrorBar"].Points[VICConcIndex].YValues[2] = mVICPoissonConfidenceIntervalMin;

                                chart.Series["VICErrorBar"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mVICPoissonConfidenceInterval + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICPoissonMinConfidenceInterval;

                                if (VICRWConcentrationMax != null && VICRWConcentrationMin != null)
                                {
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].YValues[0] = mVICConcYValue;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].YValues[1] = (double)VICRWConcentrationMax;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].YValues[2] = (double)VICRWConcentrationMin;

                                    // Unlike the single-well pass, the merged Total tooltip has no
                                    // extra line from FindMergedWellParentAndSiblings. It ends
                                    // after the lower interval string.
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].ToolTip = labelToolTip + "Total " +
                                                                        mVICRWMaxConcentration68Percent + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICRWMinConcentration68Percent;
                                }

                                else
                                {
                                    // The VIC RW point stays in place to keep positions aligned.
                                    // It is only made transparent.
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].MarkerBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].LabelBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].MarkerColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].MarkerStyle = MarkerStyle.None;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].Color = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].Label = "";
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].IsValueShownAsLabel = false;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].LabelForeColor = Color.Transparent;
                                }

                                // checkBoxLabel controls the VIC value labels exactly as it does
                                // for FAM.
                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].Label = "";
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].IsValueShownAsLabel = false;
                                }

                                else
                                {
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].Label = "";
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelForeColor = Color.Black;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].IsValueShownAsLabel = true;
                                }
                            }

                            else
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(mIndex, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref Index, SampleNameNumeric);

                                VICConcIndex++;
                            }

                            VICConcIndex++;
                        }

                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(mIndex, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref Index, SampleNameNumeric);

                            VICConcIndex++;
                        }
                    }

                    else
                    {
                        // Rows that fail the VIC checks are passed to SetEmptyValueMerged with the
                        // VIC series names.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValueMerged(mIndex, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref Index, SampleNameNumeric);

                        VICConcIndex++;
                    }
                }

                #region Show Uncharted Wells For Merged Table

                // FAM

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    // The FAM report list is rebuilt from scratch on each redraw.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();

                    for (int s = 0; s < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Count; s++)
                    {
                        // Only wells whose FAM assay is in use are listed, and each is listed by
                        // its FixedLabel. Wells whose FAM assay is Type_NotUsed are dropped from
                        // the report even though they are in the empty list.
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList[s].w.AssayType[0] != Well.Type_NotUsed)
                        {
                            // Each qualifying entry adds its FixedLabel, so the report lists well
                            // labels rather than sample names. A label appears once for each time
                            // its well occurs in the empty list.
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList[s].w.FixedLabel);
                        }
                    }

                    // DataSource has to be set to null before Items.Clear, because a data-bound
                    // ListBox throws on Items.Clear. Binding the list again afterwards makes the
                    // box read the freshly filled UnchartedFAMConcItems.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();

                    // On a VIC-only chart the FAM list box stays unbound. It shows no FAM wells
                    // even though UnchartedFAMConcItems was filled above.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.VIC_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    }
                    else
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems;
                    }

                    // Binding a data source makes a ListBox select its first item. Calling
                    // ClearSelected after binding leaves no well highlighted.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.ClearSelected();

                    // The form is shown whenever either channel's list has entries. It can
                    // therefore appear on a VIC-only chart even though the FAM list box there was
                    // left unbound.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }

                else
                {
                    // With the report off or no FAM entries, the FAM box is unbound and emptied
                    // together with its backing list.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();

                    // The report form is hidden only when the VIC list is also empty. Otherwise
                    // the VIC block below shows the form again.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Count == 0)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }

                // VIC

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Clear();

                    for (int s = 0; s < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList.Count; s++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList[s].w.AssayType[1] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcMergedSelectedAnalyzePlateWellList[s].w.FixedLabel);
                        }
                    }
                    // The VIC list box is unbound before it is cleared, for the same reason as the
                    // FAM box.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.Items.Clear();

                    // On a FAM-only chart the VIC list box stays unbound.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_CONCENTRATION)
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

                    // The form is hidden only when the FAM list is also empty.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcMergedSelectedAnalyzePlateWellList.Count == 0)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }

                #endregion Show Uncharted Wells For Merged Table
            }


            // The single-well pass runs unless the table is in MERGED mode and has merged rows.
            // When the mode is neither SINGLE nor MERGED and merged rows exist, both passes run
            // one after the other and append to the same series. The FAM and VIC indexes then
            // carry on from where the merged pass stopped.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != ZenraBex.MainForm.TableDisplayMode.MERGED || MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0)
            {
                // k is the out target for the integer that FindMergedWellParentAndSiblings returns
                // alongside the concentration and the target type.
                int k = 0;

                // The indexes are reset only when the merged pass did not run. After a merged pass
                // they keep their values, because this pass appends after the merged points and
                // has to address the new positions. Resetting them here would point the tooltip
                // and error-bar writes below at the merged points.
                if (!ShowMergedTable)
                {
                    FAMConcIndex = 0;
                    VICConcIndex = 0;
                }

                if (checkBoxValue.Checked)
                {
                    SampleNameNumeric = false;

                    for (int si = 0; si < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; si++)
                    {
                        label = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[si].w.SampleName);

                        if (label == "")
                        {
                            i = 0;
                            label = i.ToString();
                        }
                    }
                }

                // index walks selectedAnalyzePlateWellList in order. It is passed to the threshold
                // lookups and to SetEmptyValue, and it becomes the X range value for text-placed
                // points. Single-well X ranges therefore restart at 0 even when the merged pass
                // ran first.
                for (int index = 0; index < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; index++)
                {
                    // Both thresholds are zeroed for each well before the lookups overwrite them
                    // through out parameters.
                    FAMThreshold = 0;

                    // SetFAMConcVICConcCNVandRatioStrings fills mFAMConc and mVICConc first.
                    // FindMergedWellParentAndSiblings then overwrites them before they are
                    // printed, so only the second value ever reaches a tooltip.
                    String mFAMThresholdStr = "";
                    String mFAMConc = "";
                    String mVICConc = "";

                    String mFAMConcStr = "";

                    String mVICConcStr = "";

                    VICThreshold = 0;

                    String mTargetType = "";

                    // The per-well thresholds produce the concentration strings. mFAMConcStr and
                    // mVICConcStr decide the No Call and Blank tests below.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out FAMThreshold, out FAMThresholdCI, index);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out VICThreshold, out VICThresholdCI, index);

                    // Unlike in the merged pass, the FAM and VIC strings tested for No Call and
                    // Blank below come from this call, so those two tests can exclude a single
                    // well.
                    MainForm.QSMainForm.SetFAMConcVICConcCNVandRatioStrings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w, FAMThreshold, VICThreshold, out mFAMConcStr, out mVICConcStr, out mFAMConc, out mVICConc, out mFAMThresholdStr, false);

                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.Concentration[0] != null &&
                        mFAMConcStr != "No Call" &&
                        mFAMConcStr != "Blank" &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[0] != Well.Type_NotUsed
                    )
                    {
                        // Example: a quality of 0.8463 rounds to 0.846 and fails under automatic
                        // settings, while 0.8499 rounds to 0.85 and passes.
                        float? mFAMDataQuality = (float)Math.Min(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.DataQuality(0), 3), (99.9));                        

                        // A single well is charted only when its quality is at least 0.85 under
                        // automatic settings, or when it uses a manual setting. The quality is
                        // rounded to three significant figures and capped at 99.9 before the test.
                        if ((mFAMDataQuality >= 0.85F && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseManualSetting[0] == false )
                            || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseManualSetting[0] == true )
                        {
                            // On a VIC-only chart, a FAM well that passes the quality gate goes to
                            // SetEmptyValue instead of being plotted.
                            if (MainForm.QSMainForm.QSAnalyzeChartType != ZenraBex.MainForm.ChartType.VIC_CONCENTRATION)  
                            {
                                String mFAMMaxConcentration68Percent = "";
                                String mFAMMinConcentration68Percent = "";
                                String mFAMPoissonConfidenceInterval = "";
                                String mFAMPoissonMinConfidenceInterval = "";
                                String mFAMRWMaxConcentration68Percent = "";
                                String mFAMRWMinConcentration68Percent = "";

                                mFAMConcStr = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetConcentrationAndConfInterval68(0, out mFAMMaxConcentration68Percent, out mFAMMinConcentration68Percent);
                                mFAMConcStr = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetConcentrationAndConfInterval(0, out mFAMPoissonConfidenceInterval, out mFAMPoissonMinConfidenceInterval);

                                double mFAMConcYValue = Convert.ToDouble(mFAMConcStr);
                                    
                                double mFAMPoissonConfidenceIntervalMax;
                                double mFAMPoissonConfidenceIntervalMin;

                                if (checkBoxShow68Percent.Checked)
                                {
                                    mFAMPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mFAMMaxConcentration68Percent));
                                    mFAMPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mFAMMinConcentration68Percent));
                                }

                                else
                                {
                                    mFAMPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mFAMPoissonConfidenceInterval));
                                    mFAMPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mFAMPoissonMinConfidenceInterval));
                                }

                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.RWMaxConfidenceInterval[0] != null &&
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.RWMinConfidenceInterval[0] != null)
                                {
                                    if (checkBoxShow68Percent.Checked)
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetRWConfidenceInterval68(0, out mFAMRWMaxConcentration68Percent, out mFAMRWMinConcentration68Percent);
                                    }
                                    else
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetRWConfidenceInterval(0, out mFAMRWMaxConcentration68Percent, out mFAMRWMinConcentration68Percent);
                                    }

                                    FAMRWConcentrationMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mFAMRWMaxConcentration68Percent));
                                    FAMRWConcentrationMin = Math.Max(0, Convert.ToDouble(mFAMRWMinConcentration68Percent)); 
                                }

                                else
                                {
                                    FAMRWConcentrationMax = null;
                                    FAMRWConcentrationMin = null;
                                }

                                MinY = Math.Min(MinY, mFAMConcYValue);
                                MinY = Math.Min(MinY, mFAMPoissonConfidenceIntervalMax);
                                MinY = Math.Min(MinY, mFAMPoissonConfidenceIntervalMin);

                                if (FAMRWConcentrationMax != null &&
                                    FAMRWConcentrationMin != null)
                                {
                                    MinY = Math.Min(MinY, (double)FAMRWConcentrationMax);
                                    MinY = Math.Min(MinY, (double)FAMRWConcentrationMin);
                                }

                                MinY = Math.Min(MinY, 0.0);

                                MaxY = Math.Max(MaxY, mFAMConcYValue);
                                MaxY = Math.Max(MaxY, mFAMPoissonConfidenceIntervalMax);
                                MaxY = Math.Max(MaxY, mFAMPoissonConfidenceIntervalMin);

                                if (FAMRWConcentrationMax != null &&
                                    FAMRWConcentrationMin != null)
                                {
                                    MaxY = Math.Max(MaxY, (double)FAMRWConcentrationMax);
                                    MaxY = Math.Max(MaxY, (double)FAMRWConcentrationMin);
                                }
                                
                                // The label rules match the merged pass, but they read the sample
                                // name from the well object rather than from a row control.
                                if ((checkBoxValue.Checked) && (!SampleNameNumeric))
                                {
                                    label = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName);

                                    if (label == "")
                                    {
                                        i = 0;
                                        label = i.ToString();
                                    }
                                }

                                else if ((checkBoxNameXLabel.Checked) && (checkBoxWellXLabel.Checked))
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName == "")
                                    {
                                        label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;
                                    }

                                    else
                                    {
                                        label = QSAnalyzeCharts.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel, MainForm.IncrementMode.WELL);

                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName == "")
                                    {
                                        label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;
                                    }

                                    else
                                    {
                                        label = QSAnalyzeCharts.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel);

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel, MainForm.IncrementMode.NONE);

                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxWellXLabel.Checked)
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;
                                }

                                if (label == null)
                                {
                                    label = " ";
                                }

                                if (label == "")
                                {
                                    label = " ";
                                }

                                String labelToolTip;

                                // Single-well tooltips carry only the well label and the sample
                                // name.
                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName == "")
                                {
                                    // Example: well B3 with sample S gives the tooltip prefix
                                    // "B3\nS\n". With no sample name the prefix is "B3\n".
                                    labelToolTip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel + "\n";
                                }                                
                                else
                                {
                                    labelToolTip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName + "\n";
                                }

                                if (checkBoxValue.Checked)
                                {
                                    double xtext = 0;

                                    if (double.TryParse(label, out xtext))
                                    {                                        
                                        // Single-well FAM values are not held to 0..1e9 before
                                        // placement, so a negative value on a linear X axis is
                                        // plotted at its own X. The X cap applied after the passes
                                        // still limits the visible range to 1e9.
                                        if (xtext <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic )
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, mFAMConcYValue);

                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);

                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMin);
                                        }

                                        else if (xtext == 0)
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(0.0000000001, mFAMConcYValue);

                                            chart.Series["FAMErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(0.0000000001, mFAMConcYValue);
                                            
                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(0.0000000001, mFAMPoissonConfidenceIntervalMin);
                                        }

                                        else 
                                        {
                                            chart.Series["SeriesFAMConc"].Points.AddXY(xtext, mFAMConcYValue);

                                            chart.Series["FAMErrorBar"].Points.AddXY(xtext, mFAMConcYValue);
                                            chart.Series["FAMRWErrorBar"].Points.AddXY(xtext, mFAMConcYValue);

                                            chart.Series["SeriesFAMConcConfMax"].Points.AddXY(xtext, mFAMPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesFAMConcConfMin"].Points.AddXY(xtext, mFAMPoissonConfidenceIntervalMin);
                                        }

                                        MinX = Math.Min(xtext, MinX);
                                        MaxX = Math.Max(xtext, MaxX);
                                    }

                                    else
                                    {
                                        chart.Series["SeriesFAMConc"].Points.AddXY(label, mFAMConcYValue);

                                        chart.Series["FAMErrorBar"].Points.AddXY(label, mFAMConcYValue);
                                        chart.Series["FAMRWErrorBar"].Points.AddXY(label, mFAMConcYValue);

                                        chart.Series["SeriesFAMConcConfMax"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMax);
                                        chart.Series["SeriesFAMConcConfMin"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMin);

                                        MinX = Math.Min(index, MinX);
                                        MaxX = Math.Max(index, MaxX);
                                    }

                                }

                                else
                                {
                                    chart.Series["SeriesFAMConc"].Points.AddXY(label, mFAMConcYValue);

                                    chart.Series["FAMErrorBar"].Points.AddXY(label, mFAMConcYValue);
                                    chart.Series["FAMRWErrorBar"].Points.AddXY(label, mFAMConcYValue);

                                    chart.Series["SeriesFAMConcConfMax"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMax);
                                    chart.Series["SeriesFAMConcConfMin"].Points.AddXY(label, mFAMPoissonConfidenceIntervalMin);

                                    MinX = Math.Min(index, MinX);
                                    MaxX = Math.Max(index, MaxX);
                                }

                                chart.Series["SeriesFAMConc"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                            mFAMPoissonConfidenceInterval + "," + 
                                                                            mFAMConcStr + "," + 
                                                                            mFAMPoissonMinConfidenceInterval;
                                // Single-well points are drawn with a transparent fill and a
                                // 2-pixel border. Merged points keep the series marker fill.
                                chart.Series["SeriesFAMConc"].Points[FAMConcIndex].MarkerBorderWidth = 2;
                                chart.Series["SeriesFAMConc"].Points[FAMConcIndex].MarkerColor = Color.Transparent;

                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].YValues[0] = mFAMConcYValue;
                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].YValues[1] = mFAMPoissonConfidenceIntervalMax;
                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].YValues[2] = mFAMPoissonConfidenceIntervalMin;

                                chart.Series["FAMErrorBar"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mFAMPoissonConfidenceInterval + "," + 
                                                                        mFAMConcStr + "," +
                                                                        mFAMPoissonMinConfidenceInterval;

                                if (FAMRWConcentrationMax != null && FAMRWConcentrationMin != null)
                                {
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].YValues[0] = mFAMConcYValue;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].YValues[1] = (double)FAMRWConcentrationMax;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].YValues[2] = (double)FAMRWConcentrationMin;

                                    // FindMergedWellParentAndSiblings overwrites mFAMConc and
                                    // mTargetType. The last tooltip line shows them as
                                    // "value:type".
                                    MainForm.QSMainForm.QSAnalyzeChartsForm1.FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel, out k, out mFAMConc, out mTargetType);

                                    // The Total tooltip here gets one more line, "C:T", built from
                                    // the concentration C and target type T that
                                    // FindMergedWellParentAndSiblings just returned for this
                                    // well's label. Example: total strings 160 and 55 around 100
                                    // give "Total 160,100,55" followed by that line.
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].ToolTip = labelToolTip + "Total " +
                                                                        mFAMRWMaxConcentration68Percent + "," +
                                                                        mFAMConcStr + "," +
                                                                        mFAMRWMinConcentration68Percent + "\n" + 
                                                                        mFAMConc + ":" + 
                                                                        mTargetType;
                                }

                                else
                                {
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].MarkerBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].LabelBorderColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].MarkerColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].MarkerStyle = MarkerStyle.None;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].Color = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].Label = "";
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].IsValueShownAsLabel = false;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["FAMRWErrorBar"].Points[FAMConcIndex].LabelForeColor = Color.Transparent;
                                }

                                chart.Series["SeriesFAMConcConfMax"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mFAMPoissonConfidenceInterval + "," +
                                                                        mFAMConcStr + "," +
                                                                        mFAMPoissonMinConfidenceInterval;
                                chart.Series["SeriesFAMConcConfMin"].Points[FAMConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mFAMPoissonConfidenceInterval + "," +
                                                                        mFAMConcStr + "," +
                                                                        mFAMPoissonMinConfidenceInterval;

                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].IsValueShownAsLabel = false;
                                }

                                else
                                {
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].Label = "";
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelForeColor = Color.Black;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesFAMConc"].Points[FAMConcIndex].IsValueShownAsLabel = true;
                                }
                            }

                            else
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(index, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref Index, SampleNameNumeric);

                                FAMConcIndex++;
                            }

                            FAMConcIndex++;
                        }

                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(index, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref Index, SampleNameNumeric);

                            FAMConcIndex++;
                        }
                    }

                    else
                    {
                        // Wells without a FAM concentration, with a No Call or Blank string, or
                        // with FAM not in use go to SetEmptyValue with the FAM series names.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(index, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesFAMConc", "SeriesFAMConcConfMax", "SeriesFAMConcConfMin", "FAMErrorBar", "FAMRWErrorBar", ref Index, SampleNameNumeric);

                        FAMConcIndex++;
                    }

                    // Series visibility is set on every row and again after both passes, so the
                    // final state follows the boxes even when the single pass does not run.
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
                    
                    // VIC is tested against the strings from the same
                    // SetFAMConcVICConcCNVandRatioStrings call, so No Call or Blank can exclude a
                    // VIC well here.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.Concentration[1] != null &&
                        mVICConcStr != "No Call" &&
                        mVICConcStr != "Blank" &&
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.AssayType[1] != Well.Type_NotUsed)
                    {
                        float? mVICDataQuality = (float)Math.Min(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.DataQuality(1), 3), (99.9));

                        // VIC uses the same gate: a quality of at least 0.85 under automatic
                        // settings, or a manual setting.
                        if ((mVICDataQuality >= 0.85F && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseManualSetting[1] == false) 
                            || MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.UseManualSetting[1] == true) 
                        {
                            // On a FAM-only chart, a VIC well that passes the gate goes to
                            // SetEmptyValue instead of being plotted.
                            if (MainForm.QSMainForm.QSAnalyzeChartType != ZenraBex.MainForm.ChartType.FAM_CONCENTRATION) 
                            {
                                String mVICMaxConcentration68Percent = "";
                                String mVICMinConcentration68Percent = "";
                                String mVICPoissonConfidenceInterval = "";
                                String mVICPoissonMinConfidenceInterval = "";
                                String mVICRWMaxConcentration68Percent = "";
                                String mVICRWMinConcentration68Percent = "";

                                mVICConcStr = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetConcentrationAndConfInterval68(1, out mVICMaxConcentration68Percent, out mVICMinConcentration68Percent);
                                mVICConcStr = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetConcentrationAndConfInterval(1, out mVICPoissonConfidenceInterval, out mVICPoissonMinConfidenceInterval);

                                double mVICConcYValue = Convert.ToDouble(mVICConcStr);

                                double mVICPoissonConfidenceIntervalMax;
                                double mVICPoissonConfidenceIntervalMin;

                                if (checkBoxShow68Percent.Checked)
                                {
                                    mVICPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mVICMaxConcentration68Percent));
                                    mVICPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mVICMinConcentration68Percent));
                                }

                                else
                                {
                                    mVICPoissonConfidenceIntervalMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mVICPoissonConfidenceInterval));
                                    mVICPoissonConfidenceIntervalMin = Math.Max(0, Convert.ToDouble(mVICPoissonMinConfidenceInterval));
                                }

                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.RWMaxConfidenceInterval[1] != null &&
                                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.RWMinConfidenceInterval[1] != null)
                                {                                    
                                    if (checkBoxShow68Percent.Checked)
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetRWConfidenceInterval68(1, out mVICRWMaxConcentration68Percent, out mVICRWMinConcentration68Percent);
                                    }
                                    else
                                    {
                                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.GetRWConfidenceInterval(1, out mVICRWMaxConcentration68Percent, out mVICRWMinConcentration68Percent);
                                    }

                                    VICRWConcentrationMax = Math.Min(QSAnalyzeCharts.DEFAULTQUANTITATION_MAXCONCENTRATION, Convert.ToDouble(mVICRWMaxConcentration68Percent));
                                    VICRWConcentrationMin = Math.Max(0, Convert.ToDouble(mVICRWMinConcentration68Percent));
                                }

                                else
                                {
                                    VICRWConcentrationMax = null;
                                    VICRWConcentrationMin = null;
                                }

                                // MaxY2 and MinY2 reassignment when (y1 & y2) axis value is enabled
                                if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_VIC_CONCENTRATION &&
                                    checkBoxShowY2Axis.Checked &&
                                    !radioButtonShowCNV.Checked &&
                                    !radioButtonShowRatio.Checked && 
                                    !radioButtonShowRatio2.Checked)
                                {
                                    MinY2 = Math.Min(MinY2, mVICConcYValue);
                                    MinY2 = Math.Min(MinY2, mVICPoissonConfidenceIntervalMax);
                                    MinY2 = Math.Min(MinY2, mVICPoissonConfidenceIntervalMin);

                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MinY2 = Math.Min(MinY2, (double)VICRWConcentrationMin);
                                        MinY2 = Math.Min(MinY2, (double)VICRWConcentrationMax);
                                    }

                                    MinY2 = Math.Min(MinY2, 0.0);

                                    MaxY2 = Math.Max(MaxY2, mVICConcYValue);
                                    MaxY2 = Math.Max(MaxY2, mVICPoissonConfidenceIntervalMax);
                                    MaxY2 = Math.Max(MaxY2, mVICPoissonConfidenceIntervalMin);

                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MaxY2 = Math.Max(MaxY2, (double)VICRWConcentrationMax);
                                        MaxY2 = Math.Max(MaxY2, (double)VICRWConcentrationMin);
                                    }
                                }

                                else
                                {
                                    MinY = Math.Min(MinY, mVICConcYValue);
                                    MinY = Math.Min(MinY, mVICPoissonConfidenceIntervalMax);
                                    MinY = Math.Min(MinY, mVICPoissonConfidenceIntervalMin);

                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MinY = Math.Min(MinY, (double)VICRWConcentrationMin);
                                        MinY = Math.Min(MinY, (double)VICRWConcentrationMax);
                                    }

                                    MinY = Math.Min(MinY, 0.0);

                                    MaxY = Math.Max(MaxY, mVICConcYValue);
                                    MaxY = Math.Max(MaxY, mVICPoissonConfidenceIntervalMax);
                                    MaxY = Math.Max(MaxY, mVICPoissonConfidenceIntervalMin);

                                    if (VICRWConcentrationMax != null &&
                                        VICRWConcentrationMin != null)
                                    {
                                        MaxY = Math.Max(MaxY, (double)VICRWConcentrationMax);
                                        MaxY = Math.Max(MaxY, (double)VICRWConcentrationMin);
                                    }
                                }

                                if ((checkBoxValue.Checked) && (!SampleNameNumeric))
                                {
                                    label = QSAnalyzeCharts.ExtractDecimalNumbers(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName);

                                    if (label == "")
                                    {
                                        i = 0;
                                        label = i.ToString();
                                    }
                                }

                                else if ((checkBoxNameXLabel.Checked) && (checkBoxWellXLabel.Checked))
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName == "")
                                    {
                                        label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;
                                    }

                                    else
                                    {
                                        label = QSAnalyzeCharts.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel) + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel, MainForm.IncrementMode.WELL);

                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxNameXLabel.Checked)
                                {
                                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName == "")
                                    {
                                        label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;
                                    }

                                    else
                                    {
                                        label = QSAnalyzeCharts.CheckSampleName(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel);

                                        label = QSPlateCtrl.adjustSampleNameForDisplay(MainForm.QSMainForm.QSWellEditorForm1.qsWellInfoCtrl1.LabelSampleName, label, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel, MainForm.IncrementMode.NONE);

                                        Index = Math.Max(Index, label.Length);
                                    }
                                }

                                else if (checkBoxWellXLabel.Checked)
                                {
                                    label = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel;
                                }

                                if (label == null)
                                {
                                    label = " ";
                                }

                                if (label == "")
                                {
                                    label = " ";
                                }

                                String labelToolTip;

                                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName == "")
                                {
                                    labelToolTip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel + "\n";
                                }
                                else
                                {
                                    labelToolTip = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel + "\n" + MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.SampleName + "\n";
                                }

                                if (checkBoxValue.Checked)
                                {
                                    double xtext = 0;

                                    if (double.TryParse(label, out xtext))
                                    {
                                        // As for FAM in this pass, the parsed VIC value is not
                                        // held to 0..1e9 before placement.
                                        if (xtext <= 0 && chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMin);
                                        }

                                        else if (xtext == 0)
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["VICErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(0.0000000001, mVICConcYValue);

                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(0.0000000001, mVICPoissonConfidenceIntervalMin);
                                        }

                                        else
                                        {
                                            chart.Series["SeriesVICConc"].Points.AddXY(xtext, mVICConcYValue);

                                            chart.Series["VICErrorBar"].Points.AddXY(xtext, mVICConcYValue);
                                            chart.Series["VICRWErrorBar"].Points.AddXY(xtext, mVICConcYValue);

                                            chart.Series["SeriesVICConcConfMax"].Points.AddXY(xtext, mVICPoissonConfidenceIntervalMax);
                                            chart.Series["SeriesVICConcConfMin"].Points.AddXY(xtext, mVICPoissonConfidenceIntervalMin);
                                        }

                                        MinX = Math.Min(xtext, MinX);
                                        MaxX = Math.Max(xtext, MaxX);
                                    }

                                    else
                                    {
                                        chart.Series["SeriesVICConc"].Points.AddXY(label, mVICConcYValue);

                                        chart.Series["VICErrorBar"].Points.AddXY(label, mVICConcYValue);
                                        chart.Series["VICRWErrorBar"].Points.AddXY(label, mVICConcYValue);

                                        chart.Series["SeriesVICConcConfMax"].Points.AddXY(label, mVICPoissonConfidenceIntervalMax);
                                        chart.Series["SeriesVICConcConfMin"].Points.AddXY(label, mVICPoissonConfidenceIntervalMin);

                                        MinX = Math.Min(index, MinX);
                                        MaxX = Math.Max(index, MaxX);
                                    }

                                }

                                else
                                {
                                    chart.Series["SeriesVICConc"].Points.AddXY(label, mVICConcYValue);

                                    chart.Series["VICErrorBar"].Points.AddXY(label, mVICConcYValue);
                                    chart.Series["VICRWErrorBar"].Points.AddXY(label, mVICConcYValue);

                                    chart.Series["SeriesVICConcConfMax"].Points.AddXY(label, mVICPoissonConfidenceIntervalMax);
                                    chart.Series["SeriesVICConcConfMin"].Points.AddXY(label, mVICPoissonConfidenceIntervalMin);

                                    MinX = Math.Min(index, MinX);
                                    MaxX = Math.Max(index, MaxX);
                                }

                                chart.Series["SeriesVICConc"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                                                mVICPoissonConfidenceInterval + "," +
                                                                                                mVICConcStr + "," +
                                                                                                mVICPoissonMinConfidenceInterval;

                                // The VIC single-well marker is hollow, like the FAM marker.
                                chart.Series["SeriesVICConc"].Points[VICConcIndex].MarkerBorderWidth = 2;
                                chart.Series["SeriesVICConc"].Points[VICConcIndex].MarkerColor = Color.Transparent;

                                chart.Series["SeriesVICConcConfMax"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mVICPoissonConfidenceInterval + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICPoissonMinConfidenceInterval;
                                chart.Series["SeriesVICConcConfMin"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mVICPoissonConfidenceInterval + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICPoissonMinConfidenceInterval;


                                chart.Series["VICErrorBar"].Points[VICConcIndex].YValues[0] = mVICConcYValue;
                                chart.Series["VICErrorBar"].Points[VICConcIndex].YValues[1] = mVICPoissonConfidenceIntervalMax;
                                chart.Series["VICErrorBar"].Points[VICConcIndex].YValues[2] = mVICPoissonConfidenceIntervalMin;

                                chart.Series["VICErrorBar"].Points[VICConcIndex].ToolTip = labelToolTip + "Poisson " +
                                                                        mVICPoissonConfidenceInterval + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICPoissonMinConfidenceInterval;

                                if (VICRWConcentrationMax != null && VICRWConcentrationMin != null)
                                {
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].YValues[0] = mVICConcYValue;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].YValues[1] = (double)VICRWConcentrationMax;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].YValues[2] = (double)VICRWConcentrationMin;

                                    // As for FAM, mVICConc and mTargetType are replaced here and
                                    // shown on the last tooltip line.
                                    MainForm.QSMainForm.QSAnalyzeChartsForm1.FindMergedWellParentAndSiblings(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[index].w.FixedLabel, out k, out mVICConc, out mTargetType);

                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].ToolTip = labelToolTip + "Total " +
                                                                        mVICRWMaxConcentration68Percent + "," +
                                                                        mVICConcStr + "," +
                                                                        mVICRWMinConcentration68Percent + "\n" +
                                                                        mVICConc + ":" + 
                                                                        mTargetType;
                                }
                                else
                                {
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].MarkerBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].LabelBorderColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].MarkerColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].MarkerStyle = MarkerStyle.None;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].Color = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].Label = "";
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].IsValueShownAsLabel = false;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["VICRWErrorBar"].Points[VICConcIndex].LabelForeColor = Color.Transparent;
                                }

                                
                                if (checkBoxLabel.Checked == false)
                                {
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].Label = "";
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelForeColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].IsValueShownAsLabel = false;
                                }

                                else
                                {
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].Label = "";
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelForeColor = Color.Black;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].LabelBackColor = Color.Transparent;
                                    chart.Series["SeriesVICConc"].Points[VICConcIndex].IsValueShownAsLabel = true;
                                }
                            }

                            else
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(index, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref Index, SampleNameNumeric);

                                VICConcIndex++;
                            }

                            VICConcIndex++;
                        }

                        else
                        {
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(index, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref Index, SampleNameNumeric);

                            VICConcIndex++;
                        }
                    }

                    else
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetEmptyValue(index, chart, checkBoxNameXLabel, checkBoxWellXLabel, "SeriesVICConc", "SeriesVICConcConfMax", "SeriesVICConcConfMin", "VICErrorBar", "VICRWErrorBar", ref Index, SampleNameNumeric);

                        VICConcIndex++;
                    }
                }

                #region Show Uncharted Wells For Non-Merged Table

                // FAM

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Count > 0)
                {
                    // The single-well FAM report is rebuilt from scratch, using the same binding
                    // order as the merged report.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();

                    for (int s = 0; s < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Count; s++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList[s].w.AssayType[0] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList[s].w.FixedLabel);
                        }
                    }

                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();

                    // On a VIC-only chart the FAM list box stays unbound.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.VIC_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    }
                    else
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems;
                    }

                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.ClearSelected();

                    // When both passes run, this block rebuilds UnchartedFAMConcItems from the
                    // single-well list and replaces the merged report built earlier. If there are
                    // no single-well entries, the else branch clears the list instead.
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Show();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.BringToFront();
                }

                else
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedFAMConcItems.Clear();
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedFAMConcWells.Items.Clear();

                    // The form is hidden only when the VIC list is also empty.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Count == 0)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }

                // VIC

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Count > 0)
                {
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Clear();

                    for (int s = 0; s < MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList.Count; s++)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList[s].w.AssayType[1] != Well.Type_NotUsed)
                        {
                            MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedVICConcItems.Add(MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyVICConcSelectedAnalyzePlateWellList[s].w.FixedLabel);
                        }
                    }
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.DataSource = null;
                    MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedVICConcWells.Items.Clear();

                    // On a FAM-only chart the VIC list box stays unbound.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_CONCENTRATION)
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

                    // The form is hidden only when the FAM list is also empty.
                    if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox && MainForm.QSMainForm.QSAnalyzeChartsForm1.emptyFAMConcSelectedAnalyzePlateWellList.Count == 0)
                    {
                        MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
                    }
                }

                #endregion Show Uncharted Wells For Non-Merged Table
            }

            // The error-bar boxes set series visibility. The error-bar box controls the total (RW)
            // bars. The Poisson box controls the Poisson bar and its minimum and maximum series.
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

            // VIC follows the same two boxes.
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

            if (chart.ChartAreas["Default"].AxisY2.Enabled == AxisEnabled.True)
            {
                // With Y2 enabled and no FAM or VIC entries counted, the chart, the Y2 panel and
                // the log box are hidden. With Y2 disabled this check does not run.
                if (FAMConcIndex == 0 && VICConcIndex == 0)
                {
                    // Every row advances both counters on at least one path, including rows handed
                    // to the empty-value helpers. This branch therefore hides the chart only when
                    // neither pass processed any row.
                    chart.Visible = false;
                    panelY2Axis.Visible = false;
                    checkBoxLogScale.Visible = false;
                }

                else
                {
                    chart.Visible = true;
                    panelY2Axis.Visible = true;
                    panelY2Axis.BringToFront();
                    checkBoxLogScale.Visible = true;
                }
            }

            if (checkBoxAutoScale.Checked)
            {
                // The third value has a floor of 1. For MaxY 0.4, 1.1 × 0.4 = 0.44 is below 1, so
                // 1 is used. False is passed here for the concentration axis, while the Y2 calls
                // below pass true.
                MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, MinY, MaxY, Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * MaxY, 1)), false);
            }

            // FAM and VIC split across the two axes: the chart title is cleared and Y2 is scaled
            // from the VIC range.
            if (MainForm.QSMainForm.QSAnalyzeChartType == ZenraBex.MainForm.ChartType.FAM_VIC_CONCENTRATION &&
                checkBoxShowY2Axis.Checked &&
                !radioButtonShowCNV.Checked &&
                !radioButtonShowRatio.Checked &&
                !radioButtonShowRatio2.Checked)
            {
                // The chart title is cleared in every branch of this chain that runs.
                chart.Titles[0].Text = "";

                if (autoConcYScale)
                {
                    // An interval of 0 hands the step back to the chart's automatic choice.
                    chart.ChartAreas["Default"].AxisY2.Interval = 0;
                }

                if (checkBoxAutoScale.Checked)
                {
                    // Y2 is sized the same way from the VIC range gathered while VIC was sent to
                    // the second axis.
                    MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, MinY2, MaxY2, Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * MaxY2, 1)), true);
                }
            }

            else if (radioButtonShowCNV.Checked && !radioButtonShowRatio.Checked && !radioButtonShowRatio2.Checked)                
            {
                if (radioButtonShowCNV.Checked && HasCNV != false)
                { 
                    chart.Titles[0].Text = "";

                    if (autoConcYScale)
                    {
                        // When auto-scaled, CNV steps by whole copies. A range wider than 5
                        // replaces this step just below.
                        chart.ChartAreas["Default"].AxisY2.Interval = 1;
                    }

                    if (MaxY2 - MinY2 > 5)
                    {
                        // The cast applies before the division, so the step is integer division of
                        // the truncated range. A range of 23 gives 23 / 5 = 4, and a range of 5.9
                        // gives 5 / 5 = 1. Only ranges above 5 replace the whole-unit step set
                        // above.
                        chart.ChartAreas["Default"].AxisY2.Interval = (int)(MaxY2 - MinY2) / 5;
                    }
                }

                else
                {
                    // In this branch MinY2 and MaxY2 are still 0, because VIC only feeds them when
                    // no CNV or ratio option is checked. An auto-scaled Y2 therefore gets 1 as its
                    // third value.
                    chart.Titles[0].Text = "";

                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 0;
                    }

                    if (checkBoxAutoScale.Checked)
                    {
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, MinY2, MaxY2, Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * MaxY2, 1)), true);
                    }
                }
            }

            else if (radioButtonShowRatio.Checked && !radioButtonShowCNV.Checked )
            {
                // Ratio takes the same whole-unit step and the same range test as CNV, both read
                // from MinY2 and MaxY2.
                if (radioButtonShowRatio.Checked && HasRatio != false)
                {
                    chart.Titles[0].Text = "";

                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 1;
                    }

                    if (MaxY2 - MinY2 > 5)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = (int)(MaxY2 - MinY2) / 5;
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
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, MinY2, MaxY2, Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * MaxY2, 1)), true);
                    }
                }
            }

            else if (radioButtonShowRatio2.Checked && !radioButtonShowCNV.Checked)
            {
                if (radioButtonShowRatio2.Checked && HasRatio2 != false)
                {
                    chart.Titles[0].Text = "";

                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 1;
                    }

                    if (MaxY2 - MinY2 > 5)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = (int)(MaxY2 - MinY2) / 5;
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
                        MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, MinY2, MaxY2, Math.Max(1, MathHelper.RoundToSignificantFigures(1.1 * MaxY2, 1)), true);
                    }
                }
            }

            // Equal minimum and maximum would leave an axis with no height. Raising the maximum by
            // 1 keeps it drawable, so 0 to 0 becomes 0 to 1.
            if (chart.ChartAreas["Default"].AxisY.Minimum == chart.ChartAreas["Default"].AxisY.Maximum)
            {
                chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
            }

            if (chart.ChartAreas["Default"].AxisY2.Minimum == chart.ChartAreas["Default"].AxisY2.Maximum)
            {
                chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
            }

            // A log axis cannot start at zero or below. After SetYMinForLogScale, both Y axes are
            // lifted to at least 1e-10. A maximum left at or under the new minimum is pushed one
            // unit above it: a maximum of 0 becomes 1.0000000001.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic )
            {
                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY);

                chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY.Minimum);

                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY2);
                
                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY2.Minimum);

                if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum )
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = chart.ChartAreas["Default"].AxisY.Minimum + 1;
                }

                if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum )
                {
                    chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                }
            }

            // Under auto scale, the range the chart settled on is copied into YAxis. The stored
            // values, the text boxes and the fixed values below are then taken from it.
            if (autoConcYScale)
            {
                YAxis.Max = chart.ChartAreas["Default"].AxisY.Maximum;
                YAxis.Min = chart.ChartAreas["Default"].AxisY.Minimum;
                YAxis.Interval = chart.ChartAreas["Default"].AxisY.Interval;

                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic )
                {
                    YAxis.MaxLog = chart.ChartAreas["Default"].AxisY.Maximum;
                    YAxis.MinLog = chart.ChartAreas["Default"].AxisY.Minimum;
                }
            }

            bool UpdateMaxMinOnLoad = false;

            if (UpdateMaxMinOnLoad)
            {
                QSAxis.SetFixedValues(checkBoxFixedScale.Checked,
                                        chart.ChartAreas["Default"].AxisY.IsLogarithmic ,
                                        YAxis.Max,
                                        YAxis.Min,
                                        YAxis.Interval,
                                        ref YAxis.FixedMax,
                                        ref YAxis.FixedMin,
                                        ref YAxis.FixedInterval,
                                        ref YAxis.FixedMaxLog,
                                        ref YAxis.FixedMinLog);
            }

            // Log and linear axes are fed from separate stored bounds: MaxLog and MinLog for log,
            // and Max, Min and Interval for linear.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic )
            {
                // SetAxisScaleInfoLog receives the auto and fixed box states and the stored log
                // bounds, with the fixed log bounds passed by reference. It writes its result back
                // into MaxLog and MinLog.
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                                            checkBoxFixedScale.Checked,
                                            chart.ChartAreas["Default"].AxisY,
                                            YAxis.MaxLog,
                                            YAxis.MinLog,
                                            ref YAxis.FixedMaxLog,
                                            ref YAxis.FixedMinLog,
                                            out YAxis.MaxLog,
                                            out YAxis.MinLog);
            }

            else
            {
                // The linear path passes Max, Min and Interval in and receives the same three back
                // through out parameters, with the three fixed values passed by reference.
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                                                checkBoxFixedScale.Checked,
                                                chart.ChartAreas["Default"].AxisY,
                                                YAxis.Max,
                                                YAxis.Min,
                                                YAxis.Interval,
                                                ref YAxis.FixedMax,
                                                ref YAxis.FixedMin,
                                                ref YAxis.FixedInterval,
                                                out YAxis.Max,
                                                out YAxis.Min,
                                                out YAxis.Interval);
            }

            // The Y text boxes show the stored bounds of whichever scale is active.
            QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic ,
                                            textBoxYMax,
                                            textBoxYMin,
                                            textBoxYInterval,
                                            YAxis.Max,
                                            YAxis.Min,
                                            YAxis.Interval,
                                            YAxis.MaxLog,
                                            YAxis.MinLog);

            // SetFixedAxisScaleInfo runs after the text boxes have been filled. It takes the
            // stored and fixed bounds and writes all five fixed values back.
            QSAxis.SetFixedAxisScaleInfo(UpdateMaxMinOnLoad,
                                         checkBoxFixedScale.Checked,
                                         chart.ChartAreas["Default"].AxisY.IsLogarithmic ,
                                         YAxis.Max,
                                         YAxis.Min,
                                         YAxis.Interval,
                                         YAxis.FixedMax,
                                         YAxis.FixedMin,
                                         YAxis.FixedInterval,
                                         YAxis.FixedMaxLog,
                                         YAxis.FixedMinLog,
                                         out YAxis.FixedMax,
                                         out YAxis.FixedMin,
                                         out YAxis.FixedInterval,
                                         out YAxis.FixedMaxLog,
                                         out YAxis.FixedMinLog);

            // UpdateAxis receives both the linear and the log stored bounds for Y, and
            // FixForYAxisLogScaleBug runs on the same axis right after.
            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY,
                              YAxis.Max,
                              YAxis.Min,
                              YAxis.Interval,
                              YAxis.MaxLog,
                              YAxis.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

            // SampleNameNumeric is false only in value mode, where X holds numbers taken from
            // sample names. In that mode the X axis is capped at 1e9, the same limit used on
            // parsed FAM X values in the merged pass.
            if (!SampleNameNumeric)
            {
                MaxX = Math.Min(MaxX, 1000000000);

                // MaxBarWidth copies the capped MaxX and becomes the floor for the third value
                // passed below.
                double MaxBarWidth = MaxX;

                if (checkBoxAutoScale.Checked)
                {
                    // The third value is the larger of MaxX and 1.1 × MaxX rounded to one
                    // significant figure, never above 1e9. For MaxX 40, 44 is rounded and the
                    // result is at least 40.
                    MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForX(chart,
                                                                               MinX,
                                                                               MaxX,
                                                                               Math.Min(1000000000, Math.Max(MaxBarWidth, MathHelper.RoundToSignificantFigures(1.1 * MaxX, 1))));
                }

                // The cap is applied to the axis itself as well, after any scaling call above has
                // set its maximum.
                chart.ChartAreas["Default"].AxisX.Maximum = Math.Min(chart.ChartAreas["Default"].AxisX.Maximum, 1000000000);

                // Labels take the axis interval and offset so that they sit on the grid steps.
                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic  == false)
                {
                    // A linear X axis never starts below zero.
                    chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0, chart.ChartAreas["Default"].AxisX.Minimum);
                }

                else
                {
                    // A log X axis that would start at 0 starts at 0.01 instead. Any other
                    // non-positive start is still lifted to at least 1e-10 on the next line.
                    if (chart.ChartAreas["Default"].AxisX.Minimum == 0 || chart.ChartAreas["Default"].AxisX.Minimum == 0.01)
                    {
                        chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                    }

                    // Any other start at or below zero, such as -0.5, ends at 1e-10 here, because
                    // only 0 itself is moved to 0.01.
                    chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);

                    // A log X axis uses an automatic interval.
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                }

                if (autoConcYScale)
                {
                    // X bounds are stored in XAxis only when autoConcYScale is true, so that one
                    // flag governs storing for both axes.
                    XAxis.Max = chart.ChartAreas["Default"].AxisX.Maximum;
                    XAxis.Min = chart.ChartAreas["Default"].AxisX.Minimum;
                    XAxis.Interval = chart.ChartAreas["Default"].AxisX.Interval;

                    if (chart.ChartAreas["Default"].AxisX.IsLogarithmic )
                    {
                        XAxis.MaxLog = chart.ChartAreas["Default"].AxisX.Maximum;
                        XAxis.MinLog = chart.ChartAreas["Default"].AxisX.Minimum;
                    }
                }

                if (UpdateMaxMinOnLoad)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked,
                                          chart.ChartAreas["Default"].AxisX.IsLogarithmic ,
                                          XAxis.Max,
                                          XAxis.Min,
                                          XAxis.Interval,
                                          ref XAxis.FixedMax,
                                          ref XAxis.FixedMin,
                                          ref XAxis.FixedInterval,
                                          ref XAxis.FixedMaxLog,
                                          ref XAxis.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic )
                {
                    // The X axis goes through the same store, text-box, fixed-value and update
                    // steps as Y, using XAxis and the X text boxes.
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                                               checkBoxFixedScale.Checked,
                                               chart.ChartAreas["Default"].AxisX,
                                               XAxis.MaxLog,
                                               XAxis.MinLog,
                                               ref XAxis.FixedMaxLog,
                                               ref XAxis.FixedMinLog,
                                               out XAxis.MaxLog,
                                               out XAxis.MinLog);
                }

                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                                                  checkBoxFixedScale.Checked,
                                                  chart.ChartAreas["Default"].AxisX,
                                                  XAxis.Max,
                                                  XAxis.Min,
                                                  XAxis.Interval,
                                                  ref XAxis.FixedMax,
                                                  ref XAxis.FixedMin,
                                                  ref XAxis.FixedInterval,
                                                  out XAxis.Max,
                                                  out XAxis.Min,
                                                  out XAxis.Interval);
                }

                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisX.IsLogarithmic ,
                                               textBoxXMax,
                                               textBoxXMin,
                                               textBoxXInterval,
                                               XAxis.Max,
                                               XAxis.Min,
                                               XAxis.Interval,
                                               XAxis.MaxLog,
                                               XAxis.MinLog);

                QSAxis.SetFixedAxisScaleInfo(UpdateMaxMinOnLoad,
                                             checkBoxFixedScale.Checked,
                                             chart.ChartAreas["Default"].AxisX.IsLogarithmic ,
                                             XAxis.Max,
                                             XAxis.Min,
                                             XAxis.Interval,
                                             XAxis.FixedMax,
                                             XAxis.FixedMin,
                                             XAxis.FixedInterval,
                                             XAxis.FixedMaxLog,
                                             XAxis.FixedMinLog,
                                             out XAxis.FixedMax,
                                             out XAxis.FixedMin,
                                             out XAxis.FixedInterval,
                                             out XAxis.FixedMaxLog,
                                             out XAxis.FixedMinLog);

                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisX,
                                  XAxis.Max,
                                  XAxis.Min,
                                  XAxis.Interval,
                                  XAxis.MaxLog,
                                  XAxis.MinLog);
            }
            
            else
            {
                // In category mode every point gets its own label.
                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
            }

            // CNV, ratio and fractional abundance data replace the secondary-axis content. The
            // Make*Data calls below fill the generic Series, SeriesMax, SeriesMin, ErrorBar and
            // RWErrorBar series, which sit on Y2.
            if ((radioButtonShowCNV.Checked && HasCNV) || (radioButtonShowRatio.Checked && HasRatio) || (radioButtonShowRatio2.Checked && HasRatio2))
            {
                // These are zeroed because the call below replaces them. The concentration ranges
                // gathered above are no longer needed once the primary Y axis has been set.
                FAMConcIndex = 0;
                MinY = 0;
                MaxY = 0;

                if (radioButtonShowCNV.Checked && HasCNV)
                {
                    // MakeCNVData and the two calls below overwrite MinX, MaxX, MinY, MaxY,
                    // FAMConcIndex, Index and SampleNameNumeric through out parameters. From here
                    // on MinY and MaxY describe the Y2 data. The X-axis title and label-height
                    // steps near the end use the returned Index and SampleNameNumeric. The earlier
                    // X-axis scaling used the values from the concentration passes.
                    MakeCNVData(chart, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.chart, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxWellXLabel, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxValue, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxNameXLabel, out MinX, out MaxX, out MinY, out MaxY, out FAMConcIndex, checkBoxLabel.Checked, out Index, out SampleNameNumeric);
                }
                else if (radioButtonShowRatio.Checked && HasRatio)
                {
                    // MakeRatioData gets the same arguments as MakeCNVData. Like it, it receives
                    // the CNV chart control's well, value and name boxes rather than this
                    // control's.
                    MakeRatioData(chart, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.chart, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxWellXLabel, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxValue, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxNameXLabel, out MinX, out MaxX, out MinY, out MaxY, out FAMConcIndex, checkBoxLabel.Checked, out Index, out SampleNameNumeric);
                }
                else if (radioButtonShowRatio2.Checked && HasRatio2)
                {
                    MakeRatio2Data(chart, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.chart, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxWellXLabel, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxValue, MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxNameXLabel, out MinX, out MaxX, out MinY, out MaxY, out FAMConcIndex, checkBoxLabel.Checked, out Index, out SampleNameNumeric);
                }

                if (autoConcYScale)
                {
                    // An auto-scaled Y2 starts from a step of 1, before the scaling call below and
                    // the truncation after it.
                    chart.ChartAreas["Default"].AxisY2.Interval = 1;
                }

                // With CNV or ratio on Y2, Y2 gets the solid grid and Y the dashed one. The else
                // branch below reverses this.
                chart.ChartAreas["Default"].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                chart.ChartAreas["Default"].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;

                if (checkBoxAutoScale.Checked)
                {
                    // The last argument is true wherever a Y2 range is passed, so this call scales
                    // Y2 from the values just returned. The third value has a floor of 5. For MaxY
                    // 2, 1.1 × 2 = 2.2 is rounded to one significant figure, and 5 is larger
                    // either way.
                    MainForm.QSMainForm.CalculateAndSetChartMaxMinInterValForY(chart, MinY, MaxY, Math.Max(5, MathHelper.RoundToSignificantFigures(1.1 * MaxY, 1)), true);
                }

                // Truncates the Y2 interval to whole units. 2.5 becomes 2, and 0.5 becomes 0,
                // which the chart takes as an automatic interval.
                chart.ChartAreas["Default"].AxisY2.Interval = (int)chart.ChartAreas["Default"].AxisY2.Interval;

                // The generic error-bar series follow the same two boxes as the FAM and VIC bars.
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
                chart.ChartAreas["Default"].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart.ChartAreas["Default"].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            }

            UpdateMaxMinOnLoad = false;

            // Each Y2 mode keeps its own stored scale. Y2AxisCNV is for copy number, Y2AxisRatio
            // is shared by ratio and fractional abundance, and Y2AxisConc covers every other case,
            // including Y2 being off.
            if (radioButtonShowCNV.Checked && HasCNV)
            {
                if (autoConcYScale)
                {
                    // Under auto scale the Y2 range the chart chose is stored for copy number.
                    Y2AxisCNV.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisCNV.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisCNV.Interval = chart.ChartAreas["Default"].AxisY2.Interval;

                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic )
                    {
                        Y2AxisCNV.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisCNV.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (UpdateMaxMinOnLoad)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked,
                                          chart.ChartAreas["Default"].AxisY2.IsLogarithmic ,
                                          Y2AxisCNV.Max,
                                          Y2AxisCNV.Min,
                                          Y2AxisCNV.Interval,
                                          ref Y2AxisCNV.FixedMax,
                                          ref Y2AxisCNV.FixedMin,
                                          ref Y2AxisCNV.FixedInterval,
                                          ref Y2AxisCNV.FixedMaxLog,
                                          ref Y2AxisCNV.FixedMinLog);
                }

                // Y2AxisCNV then goes through the same log or linear store, text-box, fixed-value
                // and update steps as YAxis, writing into the Y2 text boxes.
                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic )
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                                               checkBoxFixedScale.Checked,
                                               chart.ChartAreas["Default"].AxisY2,
                                               Y2AxisCNV.MaxLog,
                                               Y2AxisCNV.MinLog,
                                               ref Y2AxisCNV.FixedMaxLog,
                                               ref Y2AxisCNV.FixedMinLog,
                                               out Y2AxisCNV.MaxLog,
                                               out Y2AxisCNV.MinLog);
                }

                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                                                  checkBoxFixedScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY2,
                                                  Y2AxisCNV.Max,
                                                  Y2AxisCNV.Min,
                                                  Y2AxisCNV.Interval,
                                                  ref Y2AxisCNV.FixedMax,
                                                  ref Y2AxisCNV.FixedMin,
                                                  ref Y2AxisCNV.FixedInterval,
                                                  out Y2AxisCNV.Max,
                                                  out Y2AxisCNV.Min,
                                                  out Y2AxisCNV.Interval);
                }

                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic ,
                                               textBoxY2Max,
                                               textBoxY2Min,
                                               textBoxY2Interval,
                                               Y2AxisCNV.Max,
                                               Y2AxisCNV.Min,
                                               Y2AxisCNV.Interval,
                                               Y2AxisCNV.MaxLog,
                                               Y2AxisCNV.MinLog);

                QSAxis.SetFixedAxisScaleInfo(UpdateMaxMinOnLoad,
                                             checkBoxFixedScale.Checked,
                                             chart.ChartAreas["Default"].AxisY2.IsLogarithmic ,
                                             Y2AxisCNV.Max,
                                             Y2AxisCNV.Min,
                                             Y2AxisCNV.Interval,
                                             Y2AxisCNV.FixedMax,
                                             Y2AxisCNV.FixedMin,
                                             Y2AxisCNV.FixedInterval,
                                             Y2AxisCNV.FixedMaxLog,
                                             Y2AxisCNV.FixedMinLog,
                                             out Y2AxisCNV.FixedMax,
                                             out Y2AxisCNV.FixedMin,
                                             out Y2AxisCNV.FixedInterval,
                                             out Y2AxisCNV.FixedMaxLog,
                                             out Y2AxisCNV.FixedMinLog);

                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2,
                                  Y2AxisCNV.Max,
                                  Y2AxisCNV.Min,
                                  Y2AxisCNV.Interval,
                                  Y2AxisCNV.MaxLog,
                                  Y2AxisCNV.MinLog);

                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
            }

            else if (radioButtonShowRatio.Checked && HasRatio)
            {
                if (autoConcYScale)
                {
                    // Under auto scale the Y2 range is stored for ratio.
                    Y2AxisRatio.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisRatio.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisRatio.Interval = chart.ChartAreas["Default"].AxisY2.Interval;

                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic )
                    {
                        Y2AxisRatio.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisRatio.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (UpdateMaxMinOnLoad)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked,
                                          chart.ChartAreas["Default"].AxisY2.IsLogarithmic ,
                                          Y2AxisRatio.Max,
                                          Y2AxisRatio.Min,
                                          Y2AxisRatio.Interval,
                                          ref Y2AxisRatio.FixedMax,
                                          ref Y2AxisRatio.FixedMin,
                                          ref Y2AxisRatio.FixedInterval,
                                          ref Y2AxisRatio.FixedMaxLog,
                                          ref Y2AxisRatio.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic )
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                                               checkBoxFixedScale.Checked,
                                               chart.ChartAreas["Default"].AxisY2,
                                               Y2AxisRatio.MaxLog,
                                               Y2AxisRatio.MinLog,
                                               ref Y2AxisRatio.FixedMaxLog,
                                               ref Y2AxisRatio.FixedMinLog,
                                               out Y2AxisRatio.MaxLog,
                                               out Y2AxisRatio.MinLog);
                }

                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                                                  checkBoxFixedScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY2,
                                                  Y2AxisRatio.Max,
                                                  Y2AxisRatio.Min,
                                                  Y2AxisRatio.Interval,
                                                  ref Y2AxisRatio.FixedMax,
                                                  ref Y2AxisRatio.FixedMin,
                                                  ref Y2AxisRatio.FixedInterval,
                                                  out Y2AxisRatio.Max,
                                                  out Y2AxisRatio.Min,
                                                  out Y2AxisRatio.Interval);
                }

                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic ,
                                               textBoxY2Max,
                                               textBoxY2Min,
                                               textBoxY2Interval,
                                               Y2AxisRatio.Max,
                                               Y2AxisRatio.Min,
                                               Y2AxisRatio.Interval,
                                               Y2AxisRatio.MaxLog,
                                               Y2AxisRatio.MinLog);

                QSAxis.SetFixedAxisScaleInfo(UpdateMaxMinOnLoad,
                                             checkBoxFixedScale.Checked,
                                             chart.ChartAreas["Default"].AxisY2.IsLogarithmic ,
                                             Y2AxisRatio.Max,
                                             Y2AxisRatio.Min,
                                             Y2AxisRatio.Interval,
                                             Y2AxisRatio.FixedMax,
                                             Y2AxisRatio.FixedMin,
                                             Y2AxisRatio.FixedInterval,
                                             Y2AxisRatio.FixedMaxLog,
                                             Y2AxisRatio.FixedMinLog,
                                             out Y2AxisRatio.FixedMax,
                                             out Y2AxisRatio.FixedMin,
                                             out Y2AxisRatio.FixedInterval,
                                             out Y2AxisRatio.FixedMaxLog,
                                             out Y2AxisRatio.FixedMinLog);

                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2,
                                  Y2AxisRatio.Max,
                                  Y2AxisRatio.Min,
                                  Y2AxisRatio.Interval,
                                  Y2AxisRatio.MaxLog,
                                  Y2AxisRatio.MinLog);

                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
            }

            else if (radioButtonShowRatio2.Checked && HasRatio2)
            {
                if (autoConcYScale)
                {
                    // Fractional abundance writes into the same Y2AxisRatio state as ratio.
                    Y2AxisRatio.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisRatio.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisRatio.Interval = chart.ChartAreas["Default"].AxisY2.Interval;

                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        Y2AxisRatio.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisRatio.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (UpdateMaxMinOnLoad)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked,
                                          chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                          Y2AxisRatio.Max,
                                          Y2AxisRatio.Min,
                                          Y2AxisRatio.Interval,
                                          ref Y2AxisRatio.FixedMax,
                                          ref Y2AxisRatio.FixedMin,
                                          ref Y2AxisRatio.FixedInterval,
                                          ref Y2AxisRatio.FixedMaxLog,
                                          ref Y2AxisRatio.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                                               checkBoxFixedScale.Checked,
                                               chart.ChartAreas["Default"].AxisY2,
                                               Y2AxisRatio.MaxLog,
                                               Y2AxisRatio.MinLog,
                                               ref Y2AxisRatio.FixedMaxLog,
                                               ref Y2AxisRatio.FixedMinLog,
                                               out Y2AxisRatio.MaxLog,
                                               out Y2AxisRatio.MinLog);
                }

                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                                                  checkBoxFixedScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY2,
                                                  Y2AxisRatio.Max,
                                                  Y2AxisRatio.Min,
                                                  Y2AxisRatio.Interval,
                                                  ref Y2AxisRatio.FixedMax,
                                                  ref Y2AxisRatio.FixedMin,
                                                  ref Y2AxisRatio.FixedInterval,
                                                  out Y2AxisRatio.Max,
                                                  out Y2AxisRatio.Min,
                                                  out Y2AxisRatio.Interval);
                }

                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                               textBoxY2Max,
                                               textBoxY2Min,
                                               textBoxY2Interval,
                                               Y2AxisRatio.Max,
                                               Y2AxisRatio.Min,
                                               Y2AxisRatio.Interval,
                                               Y2AxisRatio.MaxLog,
                                               Y2AxisRatio.MinLog);

                QSAxis.SetFixedAxisScaleInfo(UpdateMaxMinOnLoad,
                                             checkBoxFixedScale.Checked,
                                             chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                             Y2AxisRatio.Max,
                                             Y2AxisRatio.Min,
                                             Y2AxisRatio.Interval,
                                             Y2AxisRatio.FixedMax,
                                             Y2AxisRatio.FixedMin,
                                             Y2AxisRatio.FixedInterval,
                                             Y2AxisRatio.FixedMaxLog,
                                             Y2AxisRatio.FixedMinLog,
                                             out Y2AxisRatio.FixedMax,
                                             out Y2AxisRatio.FixedMin,
                                             out Y2AxisRatio.FixedInterval,
                                             out Y2AxisRatio.FixedMaxLog,
                                             out Y2AxisRatio.FixedMinLog);

                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2,
                                  Y2AxisRatio.Max,
                                  Y2AxisRatio.Min,
                                  Y2AxisRatio.Interval,
                                  Y2AxisRatio.MaxLog,
                                  Y2AxisRatio.MinLog);

                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
            }

            else
            {
                if (autoConcYScale)
                {
                    // Under auto scale the Y2 range is stored in the concentration state.
                    Y2AxisConc.Max = chart.ChartAreas["Default"].AxisY2.Maximum;
                    Y2AxisConc.Min = chart.ChartAreas["Default"].AxisY2.Minimum;
                    Y2AxisConc.Interval = chart.ChartAreas["Default"].AxisY2.Interval;

                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        Y2AxisConc.MaxLog = chart.ChartAreas["Default"].AxisY2.Maximum;
                        Y2AxisConc.MinLog = chart.ChartAreas["Default"].AxisY2.Minimum;
                    }
                }

                if (UpdateMaxMinOnLoad)
                {
                    QSAxis.SetFixedValues(checkBoxFixedScale.Checked,
                                          chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                          Y2AxisConc.Max,
                                          Y2AxisConc.Min,
                                          Y2AxisConc.Interval,
                                          ref Y2AxisConc.FixedMax,
                                          ref Y2AxisConc.FixedMin,
                                          ref Y2AxisConc.FixedInterval,
                                          ref Y2AxisConc.FixedMaxLog,
                                          ref Y2AxisConc.FixedMinLog);
                }

                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked,
                                               checkBoxFixedScale.Checked,
                                               chart.ChartAreas["Default"].AxisY2,
                                               Y2AxisConc.MaxLog,
                                               Y2AxisConc.MinLog,
                                               ref Y2AxisConc.FixedMaxLog,
                                               ref Y2AxisConc.FixedMinLog,
                                               out Y2AxisConc.MaxLog,
                                               out Y2AxisConc.MinLog);
                }

                else
                {
                    QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked,
                                                  checkBoxFixedScale.Checked,
                                                  chart.ChartAreas["Default"].AxisY2,
                                                  Y2AxisConc.Max,
                                                  Y2AxisConc.Min,
                                                  Y2AxisConc.Interval,
                                                  ref Y2AxisConc.FixedMax,
                                                  ref Y2AxisConc.FixedMin,
                                                  ref Y2AxisConc.FixedInterval,
                                                  out Y2AxisConc.Max,
                                                  out Y2AxisConc.Min,
                                                  out Y2AxisConc.Interval);
                }

                QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                               textBoxY2Max,
                                               textBoxY2Min,
                                               textBoxY2Interval,
                                               Y2AxisConc.Max,
                                               Y2AxisConc.Min,
                                               Y2AxisConc.Interval,
                                               Y2AxisConc.MaxLog,
                                               Y2AxisConc.MinLog);

                QSAxis.SetFixedAxisScaleInfo(UpdateMaxMinOnLoad,
                                             checkBoxFixedScale.Checked,
                                             chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                             Y2AxisConc.Max,
                                             Y2AxisConc.Min,
                                             Y2AxisConc.Interval,
                                             Y2AxisConc.FixedMax,
                                             Y2AxisConc.FixedMin,
                                             Y2AxisConc.FixedInterval,
                                             Y2AxisConc.FixedMaxLog,
                                             Y2AxisConc.FixedMinLog,
                                             out Y2AxisConc.FixedMax,
                                             out Y2AxisConc.FixedMin,
                                             out Y2AxisConc.FixedInterval,
                                             out Y2AxisConc.FixedMaxLog,
                                             out Y2AxisConc.FixedMinLog);

                QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY2,
                                  Y2AxisConc.Max,
                                  Y2AxisConc.Min,
                                  Y2AxisConc.Interval,
                                  Y2AxisConc.MaxLog,
                                  Y2AxisConc.MinLog);

                QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);
            }

            // Y2 is clamped according to whether the primary Y axis is logarithmic. On a linear
            // scale, a minimum of -3 becomes 0, and a maximum of 0.4 then becomes 1, because the
            // maximum must be at least minimum + 1.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic  == false)
            {
                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0, chart.ChartAreas["Default"].AxisY2.Minimum);
                chart.ChartAreas["Default"].AxisY2.Maximum = Math.Max(chart.ChartAreas["Default"].AxisY2.Minimum + 1, chart.ChartAreas["Default"].AxisY2.Maximum);
            }

            else
            {
                // On a log scale Y2 starts at no less than 1e-10, and a maximum at or under that
                // start moves one unit above it.
                chart.ChartAreas["Default"].AxisY2.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisY2.Minimum);

                if (chart.ChartAreas["Default"].AxisY2.Maximum <= chart.ChartAreas["Default"].AxisY2.Minimum)
                {
                    chart.ChartAreas["Default"].AxisY2.Maximum = chart.ChartAreas["Default"].AxisY2.Minimum + 1;
                }
            }

            // When Y is logarithmic, both Y axes use automatic intervals.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                chart.ChartAreas["Default"].AxisY.Interval = 0;                
                chart.ChartAreas["Default"].AxisY2.Interval = 0;
            }

            // X follows the same rule. On a linear scale, a minimum of -2 becomes 0 and a maximum
            // of 0.5 then becomes 1.
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic  == false)
            {
                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0, chart.ChartAreas["Default"].AxisX.Minimum);
                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(chart.ChartAreas["Default"].AxisX.Minimum + 1, chart.ChartAreas["Default"].AxisX.Maximum);
             }

            else
            {
                // A log X axis that would start at 0 starts at 0.01. Any other start is kept at or
                // above 1e-10, with the maximum moved above it when needed.
                if (chart.ChartAreas["Default"].AxisX.Minimum == 0 || chart.ChartAreas["Default"].AxisX.Minimum == 0.01)
                {
                    chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                }

                // Example: a minimum of -0.5 becomes 1e-10, and a maximum of 0 then becomes
                // 1.0000000001.
                chart.ChartAreas["Default"].AxisX.Minimum = Math.Max(0.0000000001, chart.ChartAreas["Default"].AxisX.Minimum);

                if (chart.ChartAreas["Default"].AxisX.Maximum <= chart.ChartAreas["Default"].AxisX.Minimum)
                {
                    chart.ChartAreas["Default"].AxisX.Maximum = chart.ChartAreas["Default"].AxisX.Minimum + 1;
                }
            }

            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic )
            {
                // The log-X branch earlier set this only in value mode. Here it also covers
                // category mode.
                chart.ChartAreas["Default"].AxisX.Interval = 0;
            }

            // For CNV or ratio data on a linear, auto-scaled chart, Y2 steps by 1 unless its
            // truncated range is above 5.
            if ((radioButtonShowCNV.Checked && HasCNV) || (radioButtonShowRatio.Checked && HasRatio) || (radioButtonShowRatio2.Checked && HasRatio2))
            {
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                {
                    if (autoConcYScale)
                    {
                        chart.ChartAreas["Default"].AxisY2.Interval = 1;

                        // The range is truncated before the test. A range of 5.9 keeps the
                        // interval of 1, while a range of 12 gives 12 / 5 = 2.
                        if ((int)(chart.ChartAreas["Default"].AxisY2.Maximum - chart.ChartAreas["Default"].AxisY2.Minimum) > 5)
                        {
                            chart.ChartAreas["Default"].AxisY2.Interval = (int)(chart.ChartAreas["Default"].AxisY2.Maximum - chart.ChartAreas["Default"].AxisY2.Minimum) / 5;
                        }
                    }
                }
            }

            // The log-scale fix runs again on both Y axes, after the clamps and interval changes
            // made since its earlier calls.
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY2);

            // If any log axis still has a minimum at or below zero after the clamps,
            // CheckChartMaxMinInterval gets a final pass.
            if ((chart.ChartAreas["Default"].AxisY.IsLogarithmic && chart.ChartAreas["Default"].AxisY.Minimum <= 0.0) ||
                (chart.ChartAreas["Default"].AxisY2.IsLogarithmic && chart.ChartAreas["Default"].AxisY2.Minimum <= 0.0) ||
                (chart.ChartAreas["Default"].AxisX.IsLogarithmic && chart.ChartAreas["Default"].AxisX.Minimum <= 0.0) )
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
            }

            // ZoomReset(0) discards every stored zoom level, so each redraw starts unzoomed. The
            // local zoom-out button is hidden to match.
            chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
            // Only X and Y are reset here. No zoom reset is made on Y2.
            chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);

            this.buttonZoomOut.Visible = false;
            // The local zoom-out button is hidden before the charts form's ShowHideZoomOutButtons
            // runs with true.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowHideZoomOutButtons(true);

            QSAnalyzeCharts.HideCursor(chart);

            // Runs the auto-scale handler when the box is checked but autoConcYScale is false. It
            // is called with a null sender and null arguments, so the handler must not read them.
            if ((autoConcYScale == false) && (checkBoxAutoScale.Checked != autoConcYScale))
            {
                checkBoxConcAutoScale_CheckedChanged(null, null);
            }

            // Value mode: the X title is built from the Y title. When the FAM_VIC radio on the
            // charts form is on and VIC is selected, a fixed title is used instead.
            if (!SampleNameNumeric)
            {
                MaxX = Math.Min(MaxX, 1000000000);

                // The Y title is read before the X title is set and is written back unchanged.
                String currentYTitle = chart.ChartAreas["Default"].AxisY.Title;

                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.radioButtonFAM_VIC.Checked == true && radioButtonShowVIC.Checked == true)
                {
                    chart.ChartAreas["Default"].AxisX.Title = "Estimated Conc(copies/µL)";
                }

                else
                {
                    chart.ChartAreas["Default"].AxisX.Title = "Estimated " + currentYTitle;
                }

                chart.ChartAreas["Default"].AxisY.Title = currentYTitle;

                // InnerPlotPosition is given in percent of the chart area, so the plot takes 77%
                // of its height.
                chart.ChartAreas["Default"].InnerPlotPosition.Height = 77;

                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = chart.ChartAreas["Default"].AxisX.IntervalOffset;

                // Grid lines and tick marks take the axis interval, so they line up with the
                // numeric labels set just above.
                chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = chart.ChartAreas["Default"].AxisX.Interval;
                chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = chart.ChartAreas["Default"].AxisX.Interval;
            }

            else
            {
                // Setting these to NaN returns the grid, the tick marks and the X bounds to
                // automatic. Category labels rely on that.
                chart.ChartAreas["Default"].AxisX.MajorGrid.Interval = double.NaN;
                
                chart.ChartAreas["Default"].AxisX.MajorTickMark.Interval = double.NaN;

                chart.ChartAreas["Default"].AxisX.Maximum = double.NaN;
                chart.ChartAreas["Default"].AxisX.Minimum = double.NaN;

                chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;

                // Category mode always titles X as Sample, replacing any Estimated title left from
                // value mode.
                chart.ChartAreas["Default"].AxisX.Title = "Sample";

                if ((checkBoxNameXLabel.Checked == true) || (checkBoxNameXLabel.Checked == true))
                {
                    // Longer name labels get more room below the plot. The longest label length is
                    // taken off 77, so a 12-character label leaves a plot height of 65%.
                    int rowHeightInCharkArea = 77 - Index;

                    chart.ChartAreas["Default"].InnerPlotPosition.Height = rowHeightInCharkArea;
                }

                else
                {
                    // Without name labels the plot keeps the standard 77% height, whatever Index
                    // holds.
                    chart.ChartAreas["Default"].InnerPlotPosition.Height = 77;
                }
            }

            // An equal X minimum and maximum would leave a zero-width axis, so the maximum is
            // raised by 1.
            if (chart.ChartAreas["Default"].AxisX.Minimum == chart.ChartAreas["Default"].AxisX.Maximum)
            {
                chart.ChartAreas["Default"].AxisX.Maximum = chart.ChartAreas["Default"].AxisX.Minimum + 1;
            }

            // PixelPointWidth sets all error bars to 20 pixels wide, however many points are
            // plotted.
            String errorBarCustomProperties = "PixelPointWidth=20";

            chart.Series["FAMErrorBar"].CustomProperties = errorBarCustomProperties;
            chart.Series["VICErrorBar"].CustomProperties = errorBarCustomProperties;
            chart.Series["ErrorBar"].CustomProperties = errorBarCustomProperties;

            chart.Series["FAMRWErrorBar"].CustomProperties = errorBarCustomProperties;
            chart.Series["VICRWErrorBar"].CustomProperties = errorBarCustomProperties;
            chart.Series["RWErrorBar"].CustomProperties = errorBarCustomProperties;

            // The report form is refreshed only when the uncharted-wells report is turned on.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
            }

            // Invalidate followed by Update paints the chart at once instead of waiting for the
            // message loop.
            chart.Invalidate();
            chart.Update();
            // The panel is updated too, so its other child controls repaint along with the chart.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Update();

            // The panel and this control are made visible once more before SetConcOptions runs.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.panelConcentration.Visible = true;

            this.Visible = true;

            // SetConcOptions runs last, once the chart, the axes and the visibility flags reflect
            // this pass.
            this.SetConcOptions();
        }       
    }
}
