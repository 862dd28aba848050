/*
 * Manages the analysis table's on-screen state and the wells selected in it. One method enables,
 * disables, shows or hides chart-related controls depending on the analyze mode and chart type.
 * Others free chart bitmaps, blank all 96 mini-plate wells, and add or remove a well by name. The
 * last computes copy-number results for the selected wells. The methods share
 * selectedAnalyzePlateWellList and MainForm.QSMainForm.currentAnalyzeMiniWellCtrl. Several of them
 * read or set that current-well pointer, so a caller should not rely on its value after calling
 * one of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl : UserControl
    {
        /// <summary>
        /// Returns true only from the branch where the update-charts button is left visible or made
        /// visible. Every other path falls through to return false. When
        /// showUpdateButtonWhenNecessary is false, that branch hides the update button instead of
        /// showing it.
        /// </summary>
        public bool SlowChartUpdateMode(bool showUpdateButtonWhenNecessary = true)
        {
            // This flag decides the outer branch below: while it is true, the first branch is
            // always taken, whatever the analyze mode is.
            bool quickChartUpdate = true;

            // The table-select button is hidden whenever the flag is set or at most one well is
            // selected; an empty list also counts.
            if (quickChartUpdate || selectedAnalyzePlateWellList.Count <= 1)
            {
                if (borderlessButtonTableSelect.Visible)
                    borderlessButtonTableSelect.Visible = false;
            }

            // The default AnalyzeMode value and the quick-update flag both lead to the branch that
            // simply re-enables the chart controls.
            if ((MainForm.QSMainForm.QSAnalyzeMode == default(MainForm.AnalyzeMode)) || quickChartUpdate)
            {
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    // These four chart types share one case; the default case handles every other
                    // chart type.
                    case MainForm.ChartType.FAM_VIC:
                    case MainForm.ChartType.FAM:
                    case MainForm.ChartType.VIC:
                    case MainForm.ChartType.FAM_VERSUS_VIC:
                        if (borderlessButtonUpdateCharts.Visible)
                            borderlessButtonUpdateCharts.Visible = false;

                        // The FAM-vs-VIC drawing overlay is shown only when threshold drawing is
                        // off. Each Visible write is guarded, so a control that is already in the
                        // wanted state is not touched.
                        if (DrawObjectCanvas.IsThreshold)
                        {
                            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible)
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = false;
                        }
                        else
                        {
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible)
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = true;
                        }
                        // Makes sure the lower-right chart panel and the large-chart button are
                        // usable again in this mode.
                        if (!MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled)
                            MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled = true;
                        if (!buttonSwitchToLargeCharts.Enabled)
                            buttonSwitchToLargeCharts.Enabled = true;
                        break;

                    // Unlike the four FAM/VIC types, this case also re-enables the manual
                    // clustering control and leaves the drawing overlay alone.
                    default:
                        if (borderlessButtonUpdateCharts.Visible)
                            borderlessButtonUpdateCharts.Visible = false;
                        if (!MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled)
                            MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled = true;
                        if (!MainForm.QSMainForm.manualClusteringCtrl0.Enabled)
                            MainForm.QSMainForm.manualClusteringCtrl0.Enabled = true;

                        if (!buttonSwitchToLargeCharts.Enabled)
                            buttonSwitchToLargeCharts.Enabled = true;
                        break;
                }
            }
            else
            {
                // In this branch the four FAM/VIC chart types either lock the table while several
                // wells wait for a chart update, or unlock it.
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_VIC:
                    case MainForm.ChartType.FAM:
                    case MainForm.ChartType.VIC:
                    case MainForm.ChartType.FAM_VERSUS_VIC:
                        // Several selected wells, or the quick-update flag, lead to the locked
                        // state. Clustering, the large-chart button, both export buttons, the
                        // three table combo boxes and panel1 are all disabled until the charts are
                        // updated.
                        if (quickChartUpdate || (selectedAnalyzePlateWellList.Count > 1))
                        {
                            if (MainForm.QSMainForm.manualClusteringCtrl0.Enabled)
                                MainForm.QSMainForm.manualClusteringCtrl0.Enabled = false;
                            if (buttonSwitchToLargeCharts.Enabled)
                                buttonSwitchToLargeCharts.Enabled = false;
                            if (borderlessButtonExportData.Enabled)
                                borderlessButtonExportData.Enabled = false;
                            if (borderlessButtonExportPDFData.Enabled)
                                borderlessButtonExportPDFData.Enabled = false;
                            if (comboBoxTableAltSeq.Enabled)
                                comboBoxTableAltSeq.Enabled = false;
                            if (comboBoxTableChannel.Enabled)
                                comboBoxTableChannel.Enabled = false;
                            if (comboBoxTableMergedSingleBoth.Enabled)
                                comboBoxTableMergedSingleBoth.Enabled = false;
                            if (panel1.Enabled)
                                panel1.Enabled = false;

                            // Forces every selected well to show both its FAM and VIC pictures and
                            // to be in its selected state, so the plate matches the list.
                            for (int w1 = 0; w1 < selectedAnalyzePlateWellList.Count; w1++)
                            {
                                if (!selectedAnalyzePlateWellList[w1].FAMPictureBox.Visible)
                                    selectedAnalyzePlateWellList[w1].FAMPictureBox.Visible = true;
                                if (!selectedAnalyzePlateWellList[w1].VICPictureBox.Visible)
                                    selectedAnalyzePlateWellList[w1].VICPictureBox.Visible = true;
                                if (!selectedAnalyzePlateWellList[w1].selected)
                                    selectedAnalyzePlateWellList[w1].select();
                            }
                            // Update() repaints the mini-plate grid at once, rather than waiting
                            // for the next paint message.
                            qsMiniPlateCtrl1.tableLayoutPanel1.Update();

                            // If more than one well is selected and the button is already in the
                            // wanted state, nothing more needs to change, so the method returns
                            // early.
                            if ((selectedAnalyzePlateWellList.Count > 1) && (borderlessButtonUpdateCharts.Visible == showUpdateButtonWhenNecessary))
                                return true;
                            else
                            {
                                // Otherwise the button visibility is set, and Invalidate()
                                // followed by Update() makes it redraw immediately.
                                if (borderlessButtonUpdateCharts.Visible != showUpdateButtonWhenNecessary)
                                    borderlessButtonUpdateCharts.Visible = showUpdateButtonWhenNecessary;
                                borderlessButtonUpdateCharts.Invalidate();
                                borderlessButtonUpdateCharts.Update();

                                // The lower-right analyze panel is enabled on this path even
                                // though the table controls above stay disabled.
                                EnableLowerRightAnalyzePanel(true);
                                return true;
                            }
                        }
                        else
                        {
                            // Single-well case: hides the update button, re-enables everything the
                            // locked state disabled except the three combo boxes, and frees cached
                            // chart bitmaps.
                            if (borderlessButtonUpdateCharts.Visible)
                                borderlessButtonUpdateCharts.Visible = false;

                            EnableLowerRightAnalyzePanel(true);

                            if (!MainForm.QSMainForm.manualClusteringCtrl0.Enabled)
                                MainForm.QSMainForm.manualClusteringCtrl0.Enabled = true;
                            if (!buttonSwitchToLargeCharts.Enabled)
                                buttonSwitchToLargeCharts.Enabled = true;
                            if (!borderlessButtonExportData.Enabled)
                                borderlessButtonExportData.Enabled = true;
                            if (!borderlessButtonExportPDFData.Enabled)
                                borderlessButtonExportPDFData.Enabled = true;
                            if (!panel1.Enabled)
                                panel1.Enabled = true;
                            // Runs after the controls are re-enabled; it acts only when the
                            // analyze mode is not the default.
                            CleanUpChartBitmaps();
                        }
                        break;

                    // Chart types other than the four FAM/VIC ones never lock the table, so every
                    // control is re-enabled here.
                    default:
                        if (borderlessButtonUpdateCharts.Visible)
                            borderlessButtonUpdateCharts.Visible = false;
                        if (!MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled)
                            MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled = true;
                        if (!MainForm.QSMainForm.manualClusteringCtrl0.Enabled)
                            MainForm.QSMainForm.manualClusteringCtrl0.Enabled = true;
                        if (!buttonSwitchToLargeCharts.Enabled)
                            buttonSwitchToLargeCharts.Enabled = true;
                        if (!borderlessButtonExportData.Enabled)
                            borderlessButtonExportData.Enabled = true;
                        if (!borderlessButtonExportPDFData.Enabled)
                            borderlessButtonExportPDFData.Enabled = true;
                        if (!panel1.Enabled)
                            panel1.Enabled = true;
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Frees cached bitmaps only for the chart or charts the current chart type shows. FAM_VIC
        /// clears both the FAM and the VIC amplitude charts. Nothing is done in the default analyze
        /// mode or for any other chart type.
        /// </summary>
        public void CleanUpChartBitmaps()
        {
            if (MainForm.QSMainForm.QSAnalyzeMode != default(MainForm.AnalyzeMode))
            {
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_VIC:
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.CleanUpChartBitmaps();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.CleanUpChartBitmaps();
                        break;

                    case MainForm.ChartType.FAM:
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.CleanUpChartBitmaps();
                        break;

                    case MainForm.ChartType.VIC:
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.CleanUpChartBitmaps();
                        break;

                    case MainForm.ChartType.FAM_VERSUS_VIC:
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.CleanUpChartBitmaps();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns every well on the 8 by 12 mini plate to a blank, disabled state with a fresh
        /// Well object. The current-well pointer is reused as the loop variable, so it is set to
        /// null both before and after the loop.
        /// </summary>
        public void ResetAnalyzeTableDisplay()
        {
            MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = null;

            int row = 0;
            int col = 0;

            // Row and column indexes start at 1 (rows 1..8, columns 1..12, 96 wells), so row 0 and
            // column 0 of the table layout are never touched.
            for (row = 1; row <= 8; row++)
            {
                for (col = 1; col <= 12; col++)
                {
                    // GetControlFromPosition takes (column, row). Each of these cells must hold a
                    // QSMiniWellInfoCtrl; otherwise the cast or the next line throws.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = (QSMiniWellInfoCtrl)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(col, row);
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.position = new Point(col, row);
                    // A new Well replaces the old one, so no earlier result data stays attached to
                    // the control. Its name comes from the 1-based row and column.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w = new Well(MainForm.ConvertToString(row, col));
                    // A chained assignment: the control's SampleName and the well's SampleName are
                    // both set to the empty string.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.SampleName =
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.SampleName = "";

                    // Image index 0 of each image list is used as the blank picture. The
                    // experiment picture is also hidden.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.FAMPictureBox.Image = MainForm.QSMainForm.FAMTargetImageList.Images[0];
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.VICPictureBox.Image = MainForm.QSMainForm.VICTargetImageList.Images[0];
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.ExperimentPictureBox.Image = MainForm.QSMainForm.ExperimentImageList.Images[0];
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.ExperimentPictureBox.Visible = false;

                    // Target index 0 is paired with the FAM sample name and index 1 with the VIC
                    // one. Each chained assignment blanks both.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayTarget[0] =
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.FAMSampleName = "";
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayTarget[1] =
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.VICSampleName = "";
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.FAMConcentrationValue =
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.VICConcentrationValue = "";

                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.ExperimentName = "";
                    // Nullable results for channel 0 are set to null, meaning no value. Numeric
                    // gates, thresholds and trigger settings are set to 0.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Concentration[0] = null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinConfidenceInterval[0] =
                      (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxConfidenceInterval[0] =
                      (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinConfidenceInterval68[0] =
                      (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxConfidenceInterval68[0] =
                      (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinWidthGate[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxWidthGate[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinWidthGateConfidence[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxWidthGateConfidence[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinQualityGate[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinQualityGateConfidence[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.TriggerSigmaMultiplier[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.TriggerFixedOffset[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.TriggerMinAmplitude[0] = 0;

                    // The same reset for channel 1, so both channels start from identical empty
                    // values.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Concentration[1] = null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinConfidenceInterval[1] = (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxConfidenceInterval[1] = (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinConfidenceInterval68[1] = (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxConfidenceInterval68[1] = (Single?)null;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinWidthGate[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxWidthGate[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinWidthGateConfidence[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MaxWidthGateConfidence[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinQualityGate[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinQualityGateConfidence[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.TriggerSigmaMultiplier[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.TriggerFixedOffset[1] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.TriggerMinAmplitude[1] = 0;

                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FlowRate = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.SampleRate = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.TotalEvents = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.WidthGateSigmaMultiplier[0] = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.WidthGateSigmaMultiplier[1] = 0;
                    // The blank state counts colour compensation as applied (true), not false, and
                    // the well as not clogged.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ColorCompensationMatrixApplied = true;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Clogged = false;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.NumberOfRejectedEvents = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.NumberOfSaturatedEvents = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.WidthRejects = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.QualityRejects = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MinAmplitudeRejects = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.VerticalStreakRejects = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.NumberOfVerticalStreaks = 0;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Selected = false;
                    // Called only after all fields are cleared, on the new Well object.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.SetAlgorithmVersionsAndProductionGatingMask();


                    // Black text on white with no border, and Enabled false, so a blank well takes
                    // no input until it is loaded again.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.ForeColor = Color.Black;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.BackColor = Color.White;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.BorderStyle = BorderStyle.None;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.setLabelForegroundColors(Color.Black);
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.setLabelBackgroundColors(Color.White);
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.Enabled = false;
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.SaveRawData = true;
                }
            }
            MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = null;
        }

        /// <summary>
        /// Passes every key straight to the base class, so key handling is unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            return base.ProcessCmdKey(ref m, keyData);
        }

        /// <summary>
        /// Adds the named well to the selection or removes it, depending on IsChecked. A name that
        /// Well.ConvertToInt maps to a negative index is ignored.
        /// </summary>
        private void SelectWells(string WellName, bool IsChecked)
        {
            int wellIndex = Well.ConvertToInt(WellName);

            if (wellIndex >= 0)
            {
                // The returned Point holds the row in X and the column in Y, so later lookups pass
                // (p.Y, p.X) as (column, row).
                Point p = Well.ConvertToRowColumn(wellIndex);

                if (IsChecked)
                {
                    // The current well is looked up through the main form's table instance, while
                    // the list checks below use this instance's plate.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = (QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X);

                    if (!selectedAnalyzePlateWellList.Contains((QSMiniWellInfoCtrl)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X)))
                    {
                        ((QSMiniWellInfoCtrl)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X)).w.SelectedPos = (byte)(100 + selectedAnalyzePlateWellList.Count);
                        // A well is added only if it is not already in the list, so the list holds
                        // no duplicates through this path.
                        selectedAnalyzePlateWellList.Add((QSMiniWellInfoCtrl)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X));
                        // Charts are flagged for reset only when the list actually changes.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;
                    }
                    // select() runs even when the well was already in the list, so its selected
                    // look is reapplied.
                    MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.select();
                }
                else
                {
                    // Only a well that is in the list is removed and deselected, and only then are
                    // the charts flagged for reset.
                    if (selectedAnalyzePlateWellList.Contains((QSMiniWellInfoCtrl)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X)))
                    {
                        selectedAnalyzePlateWellList.Remove((QSMiniWellInfoCtrl)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X));
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;
                        ((QSMiniWellInfoCtrl)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(p.Y, p.X)).deselect();
                    }

                    // After a removal, the first remaining selected well becomes the current one.
                    // If the list is empty, the pointer is set to null.
                    if (selectedAnalyzePlateWellList.Count > 0)
                    {
                        MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = selectedAnalyzePlateWellList[0];
                        MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.select();
                    }
                    else
                        MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = null;
                }
            }
        }

        /// <summary>
        /// For each selected well, the CNV result and both pairs of interval bounds are set from
        /// QSAlgorithms.CalculateCopyNumberPerWell, or to null when no result can be given.
        /// </summary>
        public void CalculateAllCNVValues()
        {
            double value;
            double maxCI;
            double minCI;
            double maxCI68;
            double minCI68;

            for (int w = 0; w < selectedAnalyzePlateWellList.Count; w++)
            {
                // An exact, case-sensitive match on the experiment type string. Wells of any other
                // type have their CNV fields set to null.
                if (selectedAnalyzePlateWellList[w].w.ExperimentType == "Copy Number Variation")
                {
                    // Both channel concentrations must be present and nonzero before a copy number
                    // is computed; otherwise all five CNV fields become null.
                    if ((selectedAnalyzePlateWellList[w].w.Concentration[0] != null) && (selectedAnalyzePlateWellList[w].w.Concentration[1] != null) &&
                        ((float)selectedAnalyzePlateWellList[w].w.Concentration[0] != 0) && ((float)selectedAnalyzePlateWellList[w].w.Concentration[1] != 0))
                    {
                        // Channel 0 as reference and channel 1 as unknown passes 0 as the last
                        // argument.
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[w].w.AssayType[0] == Well.Type_Reference) &&
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[w].w.AssayType[1] == Well.Type_Unknown))
                        {
                            QSAlgorithms.CalculateCopyNumberPerWell(selectedAnalyzePlateWellList[w].w, out value, out maxCI, out minCI, out maxCI68, out minCI68, selectedAnalyzePlateWellList[w].w.TargetCopyNumber, 0);
                        }
                        else if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[w].w.AssayType[0] == Well.Type_Unknown)
                            && ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[w].w.AssayType[1] == Well.Type_Reference)
                            || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[w].w.AssayType[1] == Well.Type_Unknown)))
                        {
                            // Channel 0 as unknown, with channel 1 as reference or unknown, passes
                            // 1. Any other pairing of assay types leaves the CNV empty.
                            QSAlgorithms.CalculateCopyNumberPerWell(selectedAnalyzePlateWellList[w].w, out value, out maxCI, out minCI, out maxCI68, out minCI68, selectedAnalyzePlateWellList[w].w.TargetCopyNumber, 1);
                        }
                        else
                        {
                            selectedAnalyzePlateWellList[w].w.CNV = null;
                            selectedAnalyzePlateWellList[w].w.CNVMin = null;
                            selectedAnalyzePlateWellList[w].w.CNVMax = null;
                            selectedAnalyzePlateWellList[w].w.CNVMin68 = null;
                            selectedAnalyzePlateWellList[w].w.CNVMax68 = null;
                            continue;
                        }

                        // Only the value and the 95% bounds are tested for NaN. If any of them is
                        // NaN, the well gets no CNV at all.
                        if (Double.IsNaN(value) || Double.IsNaN(maxCI) || Double.IsNaN(minCI))
                        {
                            selectedAnalyzePlateWellList[w].w.CNV = null;
                            selectedAnalyzePlateWellList[w].w.CNVMin = null;
                            selectedAnalyzePlateWellList[w].w.CNVMax = null;
                            selectedAnalyzePlateWellList[w].w.CNVMin68 = null;
                            selectedAnalyzePlateWellList[w].w.CNVMax68 = null;
                            continue;
                        }

                        // The doubles are narrowed to float for storage. The 68% bounds are stored
                        // as returned, so a NaN there is kept as a float NaN.
                        selectedAnalyzePlateWellList[w].w.CNV = (float)value;
                        selectedAnalyzePlateWellList[w].w.CNVMin = (float)minCI;
                        selectedAnalyzePlateWellList[w].w.CNVMax = (float)maxCI;
                        selectedAnalyzePlateWellList[w].w.CNVMin68 = (float)minCI68;
                        selectedAnalyzePlateWellList[w].w.CNVMax68 = (float)maxCI68;
                        continue;
                    }
                    else
                    {
                        // Reached when a concentration is missing or zero.
                        selectedAnalyzePlateWellList[w].w.CNV = null;
                        selectedAnalyzePlateWellList[w].w.CNVMin = null;
                        selectedAnalyzePlateWellList[w].w.CNVMax = null;
                        selectedAnalyzePlateWellList[w].w.CNVMin68 = null;
                        selectedAnalyzePlateWellList[w].w.CNVMax68 = null;
                    }
                }
                else
                {
                    // Reached for wells whose experiment type is not copy number variation, so
                    // their old CNV values do not linger.
                    selectedAnalyzePlateWellList[w].w.CNV = null;
                    selectedAnalyzePlateWellList[w].w.CNVMin = null;
                    selectedAnalyzePlateWellList[w].w.CNVMax = null;
                    selectedAnalyzePlateWellList[w].w.CNVMin68 = null;
                    selectedAnalyzePlateWellList[w].w.CNVMax68 = null;
                }
            }
        }
    }
}
