/*
 * Returns the analyze-mode charts and their option controls to a starting state. SharedInitialize
 * does nothing unless the main form is visible and in ANALYZE mode. Otherwise it raises
 * InSharedInitializeMethod, clears selection, thresholding, intensity-map, undo/redo and
 * drawing-overlay state, and lowers the flag at the end. IsZedGraph picks one of two parallel sets
 * of FAM, VIC and FAM-versus-VIC chart controls; the concentration, CNV, ratio, ratio2 and events
 * charts are shared by both. With resetManualChartScales true, a second phase resets every scale,
 * label, log, merge and error-bar option while SkipUpdate is held true, then restores SkipUpdate
 * before ResetChartOptionsPanels runs.
 */
namespace ZenraBex
{
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class QSAnalyzeCharts : UserControl
    {
        #region Public Shared Initialize Method
        /// <summary>
        /// Both parameters are optional, so a call with no arguments does the light reset on the
        /// ZedGraph controls. resetManualChartScales adds the full return of axis ranges, auto and
        /// fixed scaling and display checkboxes to their defaults. IsZedGraph, when false, sends
        /// every FAM, VIC and FAM-versus-VIC step to qsFAM_VICChartsCtrl1 and qsFAMvsVICChartCtrl1
        /// instead of their Zed counterparts. The method returns nothing and reports no outcome;
        /// its whole effect is on the fields and controls it writes.
        /// </summary>
        public void SharedInitialize(bool resetManualChartScales = false, bool IsZedGraph = true)
        {
            // When the main form is hidden, every chart and field is left as it is. This check and
            // the mode check both come before InSharedInitializeMethod is raised, so an early
            // return never leaves that flag set to true.
            if (!MainForm.QSMainForm.Visible)
            {
                return;
            }
            // In any mode other than ANALYZE the call is a no-op.
            if (MainForm.QSMainForm.QSMode != MainForm.AppMode.ANALYZE)
            {
                return;
            }

            // The flag is raised before the first change and lowered only on the last line, so it
            // reads true during every control and field change below. That includes any
            // CheckedChanged or SelectedIndexChanged handlers those changes raise. The table list
            // cleared next is not the list whose count drives the first-selected-well search
            // below.
            InSharedInitializeMethod = true;

            // Clear the currently selected well list
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableSelectedAnalyzePlateWellList.Clear();

            // Reset to find first selected when selected
            singleSelectThresholdingWell[0] = 0;
            singleSelectThresholdingWell[1] = 0;

            // Slot 0 of the single-select arrays is handled separately from slot 1. When its flag
            // is set and selectedAnalyzePlateWellList holds more than one well,
            // DetermineFirstSelectedWell writes its answer into the slot through the out argument.
            // For example, three selected wells give a call, while one or zero leave the slot at
            // the 0 written just above. That list is separate from
            // tableSelectedAnalyzePlateWellList, so the earlier Clear does not shrink the count
            // tested here.
            if (singleSelectThresholding[0] == true)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    // The out argument replaces the 0 assigned above; nothing else in this method
                    // writes this slot afterwards.
                    DetermineFirstSelectedWell(0, out singleSelectThresholdingWell[0]);
                }
            }

            // Slot 1 follows the same rule but is decided on its own, so both slots, one of them,
            // or neither may end up computed. Both tests use the same selected-well count.
            if (singleSelectThresholding[1] == true)
            {
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                {
                    DetermineFirstSelectedWell(1, out singleSelectThresholdingWell[1]);
                }
            }

            // Index 0 and index 1 of the four intensity-map series arrays on this control are
            // zeroed, the same two indices used by the single-select arrays above. The counters
            // held on the child chart controls are cleared in the branch below.
            IntensityMapSeries[0] = 0;
            IntensityMapSeriesPos[0] = 0;
            IntensityMapSeriesNeg[0] = 0;
            IntensityMapSeriesUnassigned[0] = 0;

            IntensityMapSeries[1] = 0;
            IntensityMapSeriesPos[1] = 0;
            IntensityMapSeriesNeg[1] = 0;
            IntensityMapSeriesUnassigned[1] = 0;

            // Only the chart set chosen by IsZedGraph has its series counters and existence flags
            // cleared; the other set keeps its values. The FAM-versus-VIC control holds six
            // counters and six matching Exist flags: one overall, four for the FAMPos/FAMNeg and
            // VICPos/VICNeg combinations, and one unassigned. The single-channel FAM and VIC
            // charts hold four Exist flags each and no counters here.
            if (IsZedGraph)
            {
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeries = 0;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;

                // With every Exist flag false, neither single-channel chart nor the scatter chart
                // has any intensity-map series flagged, which matches the zeroed counters above.
                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesExist = false;
                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesPosExist = false;
                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesNegExist = false;
                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesUnassignedExist = false;
                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesExist = false;
                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;
                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;
                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
                qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
            }
            else
            {
                // The non-Zed branch writes the same twelve fields on qsFAMvsVICChartCtrl1 and the
                // same eight flags on qsFAM_VICChartsCtrl1, so both chart sets are left in
                // matching states.
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeries = 0;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;

                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesExist = false;
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesPosExist = false;
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesNegExist = false;
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesUnassignedExist = false;
                qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesExist = false;
                qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;
                qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;
                qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
                qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
            }

            // This is cleared on every run that gets past the early returns, so a true value set
            // before this call does not persist past it.
            SkipReclustering = false;

            //Clear previous data
            MainForm.QSMainForm.manualClusteringCtrl0.UndoEventClusterCalls.Clear();
            // The undo and redo collections for both cluster calls and threshold cluster calls are
            // emptied together on manualClusteringCtrl0. After a reset, neither direction holds
            // entries recorded against the previous state.
            MainForm.QSMainForm.manualClusteringCtrl0.RedoEventClusterCalls.Clear();
            MainForm.QSMainForm.manualClusteringCtrl0.UndoEventThresholdClusterCalls.Clear();
            MainForm.QSMainForm.manualClusteringCtrl0.RedoEventThresholdClusterCalls.Clear();

            // Reset the drawing variables
            if (IsZedGraph)
            {
                // The drawing overlay may be null, so it is touched only when present. It is
                // hidden, moved to the top-left corner at (0, 0) and resized to 100 by 100, a
                // fixed starting geometry that does not depend on the chart size. Only the
                // FAM-versus-VIC overlay gets this treatment; the FAM and VIC overlays below only
                // have their canvases reset.
                if (qsFAMvsVICZedChartCtrl1.drawObjectCtrl != null)
                {
                    qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = false;
                    qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Location = new Point(0, 0);
                    qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Size = new Size(100, 100);
                }
            }
            else
            {
                // The non-Zed FAM-versus-VIC overlay gets the same geometry reset behind the same
                // null guard.
                if (qsFAMvsVICChartCtrl1.drawObjectCtrl != null)
                {
                    qsFAMvsVICChartCtrl1.drawObjectCtrl.Visible = false;
                    qsFAMvsVICChartCtrl1.drawObjectCtrl.Location = new Point(0, 0);
                    qsFAMvsVICChartCtrl1.drawObjectCtrl.Size = new Size(100, 100);
                }
            }

            // Each canvas reset needs two null checks: one for the overlay control and one for its
            // drawObjectCanvas. If either is missing, that chart's canvas is skipped without
            // error, and the other two charts are still processed because each has its own guard.
            if (IsZedGraph)
            {
                if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                {
                    if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.drawObjectCanvas != null)
                    {
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.drawObjectCanvas.ResetCanvas();
                    }
                }

                if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                {
                    if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas != null)
                    {
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas.ResetCanvas();
                    }
                }

                // The FAM-versus-VIC overlay was already hidden and moved above; its canvas is
                // reset here too, so it gets both steps.
                if (qsFAMvsVICZedChartCtrl1.drawObjectCtrl != null)
                {
                    if (qsFAMvsVICZedChartCtrl1.drawObjectCtrl.drawObjectCanvas != null)
                    {
                        qsFAMvsVICZedChartCtrl1.drawObjectCtrl.drawObjectCanvas.ResetCanvas();
                    }
                }
            }
            else
            {
                // The non-Zed branch mirrors the three guarded canvas resets on the same three
                // chart roles.
                if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl != null)
                {
                    if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.drawObjectCanvas != null)
                    {
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.drawObjectCanvas.ResetCanvas();
                    }
                }

                if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl != null)
                {
                    if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas != null)
                    {
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas.ResetCanvas();
                    }
                }

                if (qsFAMvsVICChartCtrl1.drawObjectCtrl != null)
                {
                    if (qsFAMvsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas != null)
                    {
                        qsFAMvsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas.ResetCanvas();
                    }
                }
            }

            // Everything up to the SkipUpdate restore runs only on request. Without it, the method
            // goes straight from the light reset above to ResetChartOptionsPanels. Axis ranges,
            // scale checkboxes, labels and SharedInitializeForceReset are then left as they were.
            if (resetManualChartScales)
            {
                if (IsZedGraph)
                {
                    // The steps up to the panel hiding exist only in the Zed branch; the non-Zed
                    // branch leaves InvertRatioCharts, the selection modes, the bitmaps and the
                    // two panels unchanged. InvertRatioCharts is a static member of QSAlgorithms,
                    // so the new value is seen by every user of that class, not only by this
                    // control.
                    QSAlgorithms.InvertRatioCharts = false;

                    // Set the clustering options back to default NEG-NEG and Threshold Line
                    ManualClusteringCtrl.currentDropletTypeBeingUsed = ManualClusteringCtrl.DropletType.NegNeg;
                    // These are static members on three types, so every instance of
                    // ManualClusteringCtrl, QSFAMvsVICZedChartCtrl and QSAmplitudeZedChartCtrl
                    // sees the new value, not only the ones this control holds. All three are
                    // written together, so they end on the same mode.
                    ManualClusteringCtrl.currentSelectionMode = ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine;
                    QSFAMvsVICZedChartCtrl.currentSelectionMode = ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine;
                    QSAmplitudeZedChartCtrl.currentSelectionMode = ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine;

                    // Reset the scatter plot bitmaps
                    ResetChartBitmaps(MainForm.ChartType.FAM_VERSUS_VIC);
                    // Both scatter bitmap kinds are reset, the FAM_VERSUS_VIC chart type and the
                    // FAM_VIC pair.
                    ResetChartBitmaps(MainForm.ChartType.FAM_VIC);

                    // Reset the options panel to default hidden
                    panelChartSelection.Visible = false;
                    // Both selection panels end hidden after a full reset, whatever state they
                    // were in.
                    panelRatioSelection.Visible = false;

                    // Reset some of the chart options

                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYFixedScale =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked = false;

                    // The chained assignment first sets the checkbox's Checked to false, then
                    // copies that result into the field, so the flag and the visible checkbox
                    // agree after this statement. Changing Checked raises CheckedChanged only if
                    // the box was ticked.
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYFixedScale =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked = false;

                    // The FAM-versus-VIC chart has a single fixed-scale checkbox, chained here to
                    // the Y flag. The X flag has no checkbox of its own at this point and is
                    // cleared directly on the next line.
                    qsFAMvsVICZedChartCtrl1.autoFAMvsVICYFixedScale =
                    qsFAMvsVICZedChartCtrl1.checkBoxFixedScale.Checked = false;
                    qsFAMvsVICZedChartCtrl1.autoFAMvsVICXFixedScale = false;

                    // Empty manual max, min and interval boxes go with the automatic scaling
                    // restored later. The same three boxes are blanked on each single-channel
                    // chart and on both axes of the FAM-versus-VIC chart.
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMax.Text =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMin.Text =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval.Text = "";

                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMax.Text =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMin.Text =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYInterval.Text = "";

                    qsFAMvsVICZedChartCtrl1.textBoxYMax.Text =
                    qsFAMvsVICZedChartCtrl1.textBoxYMin.Text =
                    qsFAMvsVICZedChartCtrl1.textBoxYInterval.Text = "";

                    qsFAMvsVICZedChartCtrl1.textBoxXMax.Text =
                    qsFAMvsVICZedChartCtrl1.textBoxXMin.Text =
                    qsFAMvsVICZedChartCtrl1.textBoxXInterval.Text = "";

                    // Reset these properties
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMax = 0;
                    // Each axis gets the same five values: FixedMax, FixedMin, FixedInterval and
                    // FixedMaxLog become 0, and FixedMinLog becomes -1. The same five are written
                    // to every axis in both branches and on the shared charts further down. A
                    // second set of values without the Fixed prefix gets the identical pattern
                    // later.
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMin = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedInterval = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMaxLog = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMinLog = -1;

                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMax = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMin = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedInterval = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMaxLog = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMinLog = -1;

                    // Only the FAM-versus-VIC chart in this set has an X axis reset as well as a Y
                    // axis.
                    qsFAMvsVICZedChartCtrl1.YAxis.FixedMax = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.FixedMin = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.FixedInterval = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.FixedMaxLog = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.FixedMinLog = -1;

                    qsFAMvsVICZedChartCtrl1.XAxis.FixedMax = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.FixedMin = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.FixedInterval = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.FixedMaxLog = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.FixedMinLog = -1;
                }
                else
                {
                    // The non-Zed branch applies the same flag, checkbox and text-box resets as
                    // the Zed branch, on the alternate controls. It has no clustering-mode, bitmap
                    // or panel steps.
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYFixedScale =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked = false;

                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYFixedScale =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked = false;

                    qsFAMvsVICChartCtrl1.autoFAMvsVICYFixedScale =
                    qsFAMvsVICChartCtrl1.checkBoxFixedScale.Checked = false;
                    qsFAMvsVICChartCtrl1.autoFAMvsVICXFixedScale = false;

                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMax.Text =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMin.Text =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval.Text = "";

                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMax.Text =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMin.Text =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYInterval.Text = "";

                    qsFAMvsVICChartCtrl1.textBoxYMax.Text =
                    qsFAMvsVICChartCtrl1.textBoxYMin.Text =
                    qsFAMvsVICChartCtrl1.textBoxYInterval.Text = "";

                    qsFAMvsVICChartCtrl1.textBoxXMax.Text =
                    qsFAMvsVICChartCtrl1.textBoxXMin.Text =
                    qsFAMvsVICChartCtrl1.textBoxXInterval.Text = "";

                    // Reset these properties
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMax = 0;
                    // The non-Zed axes get the same five-value pattern, on the same three charts
                    // and four axes.
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMin = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedInterval = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMaxLog = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMinLog = -1;

                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMax = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMin = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedInterval = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMaxLog = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMinLog = -1;

                    qsFAMvsVICChartCtrl1.YAxis.FixedMax = 0;
                    qsFAMvsVICChartCtrl1.YAxis.FixedMin = 0;
                    qsFAMvsVICChartCtrl1.YAxis.FixedInterval = 0;
                    qsFAMvsVICChartCtrl1.YAxis.FixedMaxLog = 0;
                    qsFAMvsVICChartCtrl1.YAxis.FixedMinLog = -1;

                    qsFAMvsVICChartCtrl1.XAxis.FixedMax = 0;
                    qsFAMvsVICChartCtrl1.XAxis.FixedMin = 0;
                    qsFAMvsVICChartCtrl1.XAxis.FixedInterval = 0;
                    qsFAMvsVICChartCtrl1.XAxis.FixedMaxLog = 0;
                    qsFAMvsVICChartCtrl1.XAxis.FixedMinLog = -1;
                }

                // From here on the steps run for both values of IsZedGraph, because the
                // concentration, CNV, ratio, ratio2 and events charts are shared. The
                // concentration chart has one fixed-scale checkbox tied to its Y flag, and its two
                // Y2 fixed flags named here are cleared without a checkbox.
                // autoConcY2RatioFixedScale is not touched here; it is cleared further down only
                // if it is true.
                qsConcentrationChartCtrl1.autoConcYFixedScale =
                qsConcentrationChartCtrl1.checkBoxFixedScale.Checked = false;
                qsConcentrationChartCtrl1.autoConcY2CNVFixedScale = false;
                qsConcentrationChartCtrl1.autoConcY2VICConcFixedScale = false;

                // The same chained pattern, checkbox Checked first and then the field, both false,
                // is applied to the CNV, ratio, ratio2 and events charts.
                qsCNVChartCtrl1.autoCNVYFixedScale =
                qsCNVChartCtrl1.checkBoxFixedYScale.Checked = false;

                qsRatioChartCtrl1.autoRatioYFixedScale =
                qsRatioChartCtrl1.checkBoxFixedYScale.Checked = false;

                qsRatio2ChartCtrl1.autoRatioYFixedScale =
                qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked = false;

                qsEventsChartCtrl1.autoEventsYFixedScale =
                qsEventsChartCtrl1.checkBoxFixedYScale.Checked = false;

                // Reset to auto scale so the charts look correct
                qsConcentrationChartCtrl1.autoConcYScale =
                qsConcentrationChartCtrl1.checkBoxAutoScale.Checked = true;

                // The Y2 auto-scale flags for CNV and VIC concentration have no checkbox here and
                // are set directly. The Y2 ratio auto flag is not part of this group; it is forced
                // true further down.
                qsConcentrationChartCtrl1.autoConcY2CNVScale = true;
                qsConcentrationChartCtrl1.autoConcY2VICConcScale = true;

                qsCNVChartCtrl1.autoCNVYScale =
                qsCNVChartCtrl1.checkBoxAutoYScale.Checked = true;

                // Each auto checkbox and its field are chained to true in the same way as the
                // fixed pair above, so the two cannot disagree after the statement.
                qsRatioChartCtrl1.autoRatioYScale =
                qsRatioChartCtrl1.checkBoxAutoYScale.Checked = true;

                qsRatio2ChartCtrl1.autoRatioYScale =
                qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked = true;

                qsEventsChartCtrl1.autoEventsYScale =
                qsEventsChartCtrl1.checkBoxAutoYScale.Checked = true;

                // Reset the max/min textboxes (since initial scaling is auto)
                qsCNVChartCtrl1.textBoxYMax.Text =
                    qsCNVChartCtrl1.textBoxYMin.Text =
                    qsCNVChartCtrl1.textBoxYInterval.Text = "";

                // X boxes are blanked as well as Y boxes on every shared chart. The concentration
                // chart also loses its Y2 values at the end of this group.
                qsCNVChartCtrl1.textBoxXMax.Text =
                qsCNVChartCtrl1.textBoxXMin.Text =
                qsCNVChartCtrl1.textBoxXInterval.Text = "";

                qsRatioChartCtrl1.textBoxYMax.Text =
                    qsRatioChartCtrl1.textBoxYMin.Text =
                    qsRatioChartCtrl1.textBoxYInterval.Text = "";

                qsRatioChartCtrl1.textBoxXMax.Text =
                qsRatioChartCtrl1.textBoxXMin.Text =
                qsRatioChartCtrl1.textBoxXInterval.Text = "";

                qsRatio2ChartCtrl1.textBoxYMax.Text =
                    qsRatio2ChartCtrl1.textBoxYMin.Text =
                    qsRatio2ChartCtrl1.textBoxYInterval.Text = "";

                qsRatio2ChartCtrl1.textBoxXMax.Text =
                qsRatio2ChartCtrl1.textBoxXMin.Text =
                qsRatio2ChartCtrl1.textBoxXInterval.Text = "";

                qsEventsChartCtrl1.textBoxYMax.Text =
                    qsEventsChartCtrl1.textBoxYMin.Text =
                    qsEventsChartCtrl1.textBoxYInterval.Text = "";

                qsEventsChartCtrl1.textBoxXMax.Text =
                qsEventsChartCtrl1.textBoxXMin.Text =
                qsEventsChartCtrl1.textBoxXInterval.Text = "";

                qsConcentrationChartCtrl1.textBoxYMax.Text =
                    qsConcentrationChartCtrl1.textBoxYMin.Text =
                    qsConcentrationChartCtrl1.textBoxYInterval.Text = "";

                qsConcentrationChartCtrl1.textBoxXMax.Text =
                qsConcentrationChartCtrl1.textBoxXMin.Text =
                qsConcentrationChartCtrl1.textBoxXInterval.Text = "";

                qsConcentrationChartCtrl1.textBoxY2Max.Text =
                    qsConcentrationChartCtrl1.textBoxY2Min.Text =
                    qsConcentrationChartCtrl1.textBoxY2Interval.Text = "";

                // Save the state
                bool prevState = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;

                // Stop chart updates
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                // Reset the UI
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
                // SkipUpdate was saved and forced true just above, so the combo box and checkbox
                // changes from here to the end of the block do not each start a chart update. At
                // the end it is set back to prevState, not to false, so if the caller already had
                // SkipUpdate true it stays true. The mode and toggle fields are assigned directly
                // after their combo boxes, so they end as SINGLE and FAM_VIC whatever the
                // SelectedIndexChanged handlers did.
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode = MainForm.TableDisplayMode.SINGLE;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableChannel.SelectedIndex = 0;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayToggle = MainForm.TableDisplayToggle.FAM_VIC;
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableAltSeq.SelectedIndex = 0;

                // AlternatingFAMVICWells is cleared on the main form alongside the alt-sequence
                // combo box reset just above.
                MainForm.QSMainForm.AlternatingFAMVICWells = false;

                // Each display checkbox below is written only when it differs from its target, so
                // only boxes that actually change raise CheckedChanged. For the events chart the
                // targets are FAM, VIC and positive events on, and negative and total events off.
                if (qsEventsChartCtrl1.checkBoxFAMEvents.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxFAMEvents.Checked = true;
                }
                if (qsEventsChartCtrl1.checkBoxVICEvents.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxVICEvents.Checked = true;
                }
                if (qsEventsChartCtrl1.checkBoxEventsPos.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxEventsPos.Checked = true;
                }
                if (qsEventsChartCtrl1.checkBoxEventsNeg.Checked == true)
                {
                    qsEventsChartCtrl1.checkBoxEventsNeg.Checked = false;
                }
                if (qsEventsChartCtrl1.checkBoxEventsTotal.Checked == true)
                {
                    qsEventsChartCtrl1.checkBoxEventsTotal.Checked = false;
                }
                // The concentration chart's label targets are value and well labels off, name
                // labels and labels on. The CNV, ratio, ratio2 and events charts get the same four
                // targets further down.
                if (qsConcentrationChartCtrl1.checkBoxValue.Checked == true)
                {
                    qsConcentrationChartCtrl1.checkBoxValue.Checked = false;
                }
                if (qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked == true)
                {
                    qsConcentrationChartCtrl1.checkBoxWellXLabel.Checked = false;
                }
                if (qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked == false)
                {
                    qsConcentrationChartCtrl1.checkBoxNameXLabel.Checked = true;
                }
                if (qsConcentrationChartCtrl1.checkBoxLabel.Checked == false)
                {
                    qsConcentrationChartCtrl1.checkBoxLabel.Checked = true;
                }
                // The concentration chart's series choice is set to CNV on and ratio and ratio2
                // off, with each radio button guarded in the same way.
                if (qsConcentrationChartCtrl1.radioButtonShowCNV.Checked == false)
                {
                    qsConcentrationChartCtrl1.radioButtonShowCNV.Checked = true;
                }
                if (qsConcentrationChartCtrl1.radioButtonShowRatio.Checked == true)
                {
                    qsConcentrationChartCtrl1.radioButtonShowRatio.Checked = false;
                }
                if (qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked == true)
                {
                    qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked = false;
                }
                // The Y2 axis box is turned on, and only in that case is its Enabled state also
                // checked and forced on. If the box was already ticked but disabled, this block
                // leaves it disabled.
                if (qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked == false)
                {
                    qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked = true;
                    if (qsConcentrationChartCtrl1.checkBoxShowY2Axis.Enabled == false)
                    {
                        qsConcentrationChartCtrl1.checkBoxShowY2Axis.Enabled = true;
                    }
                }
                // The CNV chart gets the same four label targets: value and well label off, name
                // label and label on.
                if (qsCNVChartCtrl1.checkBoxValue.Checked == true)
                {
                    qsCNVChartCtrl1.checkBoxValue.Checked = false;
                }
                if (qsCNVChartCtrl1.checkBoxWellXLabel.Checked == true)
                {
                    qsCNVChartCtrl1.checkBoxWellXLabel.Checked = false;
                }
                if (qsCNVChartCtrl1.checkBoxNameXLabel.Checked == false)
                {
                    qsCNVChartCtrl1.checkBoxNameXLabel.Checked = true;
                }
                if (qsCNVChartCtrl1.checkBoxLabel.Checked == false)
                {
                    qsCNVChartCtrl1.checkBoxLabel.Checked = true;
                }
                if (qsRatioChartCtrl1.checkBoxValue.Checked == true)
                {
                    qsRatioChartCtrl1.checkBoxValue.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxWellXLabel.Checked == true)
                {
                    qsRatioChartCtrl1.checkBoxWellXLabel.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked == false)
                {
                    qsRatioChartCtrl1.checkBoxNameXLabel.Checked = true;
                }
                if (qsRatioChartCtrl1.checkBoxLabel.Checked == false)
                {
                    qsRatioChartCtrl1.checkBoxLabel.Checked = true;
                }
                if (qsRatio2ChartCtrl1.checkBoxValue.Checked == true)
                {
                    qsRatio2ChartCtrl1.checkBoxValue.Checked = false;
                }
                if (qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked == true)
                {
                    qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked = false;
                }
                if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked == false)
                {
                    qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked = true;
                }
                if (qsRatio2ChartCtrl1.checkBoxLabel.Checked == false)
                {
                    qsRatio2ChartCtrl1.checkBoxLabel.Checked = true;
                }
                // The events chart's label boxes follow the same four targets, completing the
                // label reset across all five shared charts.
                if (qsEventsChartCtrl1.checkBoxValue.Checked == true)
                {
                    qsEventsChartCtrl1.checkBoxValue.Checked = false;
                }
                if (qsEventsChartCtrl1.checkBoxWellXLabel.Checked == true)
                {
                    qsEventsChartCtrl1.checkBoxWellXLabel.Checked = false;
                }
                if (qsEventsChartCtrl1.checkBoxNameXLabel.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxNameXLabel.Checked = true;
                }
                if (qsEventsChartCtrl1.checkBoxLabel.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxLabel.Checked = true;
                }
                // Log scale on both axes and merge are switched off on the concentration chart.
                // The CNV, ratio and ratio2 charts get the same three targets below, while the
                // events chart has only its log scale and merge cleared.
                if (qsConcentrationChartCtrl1.checkBoxLogScale.Checked == true)
                {
                    qsConcentrationChartCtrl1.checkBoxLogScale.Checked = false;
                }
                if (qsConcentrationChartCtrl1.checkBoxXLogScale.Checked == true)
                {
                    qsConcentrationChartCtrl1.checkBoxXLogScale.Checked = false;
                }
                if (qsConcentrationChartCtrl1.checkBoxMerge.Checked == true)
                {
                    qsConcentrationChartCtrl1.checkBoxMerge.Checked = false;
                }

                // The error-bar checkbox is hidden on all five shared charts, yet the blocks below
                // still tick it, so each one ends hidden but checked.
                qsCNVChartCtrl1.checkBoxShowErrorBars.Visible = false;
                qsRatioChartCtrl1.checkBoxShowErrorBars.Visible = false;
                qsRatio2ChartCtrl1.checkBoxShowErrorBars.Visible = false;
                qsEventsChartCtrl1.checkBoxShowErrorBars.Visible = false;
                qsConcentrationChartCtrl1.checkBoxShowErrorBars.Visible = false;

                if (qsCNVChartCtrl1.checkBoxLogScale.Checked == true)
                {
                    qsCNVChartCtrl1.checkBoxLogScale.Checked = false;
                }
                if (qsCNVChartCtrl1.checkBoxXLogScale.Checked == true)
                {
                    qsCNVChartCtrl1.checkBoxXLogScale.Checked = false;
                }
                if (qsCNVChartCtrl1.checkBoxXLogScale.Checked == true)
                {
                    qsCNVChartCtrl1.checkBoxXLogScale.Checked = false;
                }
                if (qsCNVChartCtrl1.checkBoxMerge.Checked == true)
                {
                    qsCNVChartCtrl1.checkBoxMerge.Checked = false;
                }
                // The chained assignment ticks the checkbox and sets autoCNVErrorBars to true
                // together. The field is written only inside this branch, so when the box was
                // already ticked the field keeps whatever value it had. Ordinary and Poisson error
                // bars follow the same rule on every shared chart.
                if (qsCNVChartCtrl1.checkBoxShowErrorBars.Checked == false)
                {
                    qsCNVChartCtrl1.checkBoxShowErrorBars.Checked = qsCNVChartCtrl1.autoCNVErrorBars = true;
                }
                if (qsCNVChartCtrl1.checkBoxShowPoissonErrorBars.Checked == false)
                {
                    qsCNVChartCtrl1.checkBoxShowPoissonErrorBars.Checked = qsCNVChartCtrl1.autoCNVPoissonErrorBars = true;
                }
                // The ratio chart gets the same log-scale, merge and error-bar targets as the CNV
                // chart above.
                if (qsRatioChartCtrl1.checkBoxLogScale.Checked == true)
                {
                    qsRatioChartCtrl1.checkBoxLogScale.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxXLogScale.Checked == true)
                {
                    qsRatioChartCtrl1.checkBoxXLogScale.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxXLogScale.Checked == true)
                {
                    qsRatioChartCtrl1.checkBoxXLogScale.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxMerge.Checked == true)
                {
                    qsRatioChartCtrl1.checkBoxMerge.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxShowErrorBars.Checked == false)
                {
                    qsRatioChartCtrl1.checkBoxShowErrorBars.Checked = qsRatioChartCtrl1.autoRatioErrorBars = true;
                }
                if (qsRatioChartCtrl1.checkBoxShowPoissonErrorBars.Checked == false)
                {
                    qsRatioChartCtrl1.checkBoxShowPoissonErrorBars.Checked = qsRatioChartCtrl1.autoRatioPoissonErrorBars = true;
                }
                // The ratio2 chart repeats the ratio chart's targets on its own controls.
                if (qsRatio2ChartCtrl1.checkBoxLogScale.Checked == true)
                {
                    qsRatio2ChartCtrl1.checkBoxLogScale.Checked = false;
                }
                if (qsRatio2ChartCtrl1.checkBoxXLogScale.Checked == true)
                {
                    qsRatio2ChartCtrl1.checkBoxXLogScale.Checked = false;
                }
                if (qsRatio2ChartCtrl1.checkBoxXLogScale.Checked == true)
                {
                    qsRatio2ChartCtrl1.checkBoxXLogScale.Checked = false;
                }
                if (qsRatio2ChartCtrl1.checkBoxMerge.Checked == true)
                {
                    qsRatio2ChartCtrl1.checkBoxMerge.Checked = false;
                }
                if (qsRatio2ChartCtrl1.checkBoxShowErrorBars.Checked == false)
                {
                    qsRatio2ChartCtrl1.checkBoxShowErrorBars.Checked = qsRatio2ChartCtrl1.autoRatioErrorBars = true;
                }
                if (qsRatio2ChartCtrl1.checkBoxShowPoissonErrorBars.Checked == false)
                {
                    qsRatio2ChartCtrl1.checkBoxShowPoissonErrorBars.Checked = qsRatio2ChartCtrl1.autoRatioPoissonErrorBars = true;
                }
                // On the events chart only log scale and merge are cleared before its ordinary and
                // Poisson error bars are turned on.
                if (qsEventsChartCtrl1.checkBoxLogScale.Checked == true)
                {
                    qsEventsChartCtrl1.checkBoxLogScale.Checked = false;
                }
                if (qsEventsChartCtrl1.checkBoxMerge.Checked == true)
                {
                    qsEventsChartCtrl1.checkBoxMerge.Checked = false;
                }
                if (qsEventsChartCtrl1.checkBoxShowErrorBars.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxShowErrorBars.Checked = qsEventsChartCtrl1.autoEventsErrorBars = true;
                }
                if (qsEventsChartCtrl1.checkBoxShowPoissonErrorBars.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxShowPoissonErrorBars.Checked = qsEventsChartCtrl1.autoEventsPoissonErrorBars = true;
                }
                // The concentration chart's error bars are handled last; its log-scale and merge
                // boxes were already cleared earlier in the block.
                if (qsConcentrationChartCtrl1.checkBoxShowErrorBars.Checked == false)
                {
                    qsConcentrationChartCtrl1.checkBoxShowErrorBars.Checked = qsConcentrationChartCtrl1.autoConcErrorBars = true;
                }
                if (qsConcentrationChartCtrl1.checkBoxShowPoissonErrorBars.Checked == false)
                {
                    qsConcentrationChartCtrl1.checkBoxShowPoissonErrorBars.Checked = qsConcentrationChartCtrl1.autoConcPoissonErrorBars = true;
                }

                // The concentration chart has four axes reset with the five-value pattern: Y, X,
                // and the two Y2 axes Y2AxisCNV and Y2AxisConc. The other shared charts each reset
                // one X and one Y axis under their own names.
                qsConcentrationChartCtrl1.YAxis.FixedMax = 0;
                qsConcentrationChartCtrl1.YAxis.FixedMin = 0;
                qsConcentrationChartCtrl1.YAxis.FixedInterval = 0;
                qsConcentrationChartCtrl1.YAxis.FixedMaxLog = 0;
                qsConcentrationChartCtrl1.YAxis.FixedMinLog = -1;

                qsConcentrationChartCtrl1.XAxis.FixedMax = 0;
                qsConcentrationChartCtrl1.XAxis.FixedMin = 0;
                qsConcentrationChartCtrl1.XAxis.FixedInterval = 0;
                qsConcentrationChartCtrl1.XAxis.FixedMaxLog = 0;
                qsConcentrationChartCtrl1.XAxis.FixedMinLog = -1;

                qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog = -1;

                qsConcentrationChartCtrl1.Y2AxisConc.FixedMax = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.FixedMin = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog = -1;

                qsCNVChartCtrl1.YAxisCNV.FixedMax = 0;
                qsCNVChartCtrl1.YAxisCNV.FixedMin = 0;
                qsCNVChartCtrl1.YAxisCNV.FixedInterval = 0;
                qsCNVChartCtrl1.YAxisCNV.FixedMaxLog = 0;
                qsCNVChartCtrl1.YAxisCNV.FixedMinLog = -1;

                qsCNVChartCtrl1.XAxisCNV.FixedMax = 0;
                qsCNVChartCtrl1.XAxisCNV.FixedMin = 0;
                qsCNVChartCtrl1.XAxisCNV.FixedInterval = 0;
                qsCNVChartCtrl1.XAxisCNV.FixedMaxLog = 0;
                qsCNVChartCtrl1.XAxisCNV.FixedMinLog = -1;

                qsRatioChartCtrl1.YAxisRatio.FixedMax = 0;
                qsRatioChartCtrl1.YAxisRatio.FixedMin = 0;
                qsRatioChartCtrl1.YAxisRatio.FixedInterval = 0;
                qsRatioChartCtrl1.YAxisRatio.FixedMaxLog = 0;
                qsRatioChartCtrl1.YAxisRatio.FixedMinLog = -1;

                qsRatioChartCtrl1.XAxisRatio.FixedMax = 0;
                qsRatioChartCtrl1.XAxisRatio.FixedMin = 0;
                qsRatioChartCtrl1.XAxisRatio.FixedInterval = 0;
                qsRatioChartCtrl1.XAxisRatio.FixedMaxLog = 0;
                qsRatioChartCtrl1.XAxisRatio.FixedMinLog = -1;

                qsRatio2ChartCtrl1.YAxisRatio.FixedMax = 0;
                qsRatio2ChartCtrl1.YAxisRatio.FixedMin = 0;
                qsRatio2ChartCtrl1.YAxisRatio.FixedInterval = 0;
                qsRatio2ChartCtrl1.YAxisRatio.FixedMaxLog = 0;
                qsRatio2ChartCtrl1.YAxisRatio.FixedMinLog = -1;

                qsRatio2ChartCtrl1.XAxisRatio.FixedMax = 0;
                qsRatio2ChartCtrl1.XAxisRatio.FixedMin = 0;
                qsRatio2ChartCtrl1.XAxisRatio.FixedInterval = 0;
                qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog = 0;
                qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog = -1;

                qsEventsChartCtrl1.YAxisEvents.FixedMax = 0;
                qsEventsChartCtrl1.YAxisEvents.FixedMin = 0;
                qsEventsChartCtrl1.YAxisEvents.FixedInterval = 0;
                qsEventsChartCtrl1.YAxisEvents.FixedMaxLog = 0;
                qsEventsChartCtrl1.YAxisEvents.FixedMinLog = -1;

                qsEventsChartCtrl1.XAxisEvents.FixedMax = 0;
                qsEventsChartCtrl1.XAxisEvents.FixedMin = 0;
                qsEventsChartCtrl1.XAxisEvents.FixedInterval = 0;
                qsEventsChartCtrl1.XAxisEvents.FixedMaxLog = 0;
                qsEventsChartCtrl1.XAxisEvents.FixedMinLog = -1;

                // Auto scaling is turned back on for the chosen FAM/VIC chart set. The Zed branch
                // forces each auto checkbox and flag to true and each fixed checkbox to false. The
                // non-Zed branch reaches the same end values by comparing against the fixed flags.
                if (IsZedGraph)
                {
                    if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked == false)
                    {
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked = true;
                    }
                    if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale == false)
                    {
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale = true;
                    }
                    if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked == false)
                    {
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked = true;
                    }
                    if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale == false)
                    {
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale = true;
                    }
                    if (qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked == false)
                    {
                        qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked = true;
                    }
                    if (qsFAMvsVICZedChartCtrl1.autoFAMvsVICYScale == false)
                    {
                        qsFAMvsVICZedChartCtrl1.autoFAMvsVICYScale = true;
                    }
                    if (qsFAMvsVICZedChartCtrl1.autoFAMvsVICXScale == false)
                    {
                        qsFAMvsVICZedChartCtrl1.autoFAMvsVICXScale = true;
                    }
                    // The fixed checkboxes were already set false by the chained assignments at
                    // the start of this block, so these guarded writes act only if one reads true
                    // at this point.
                    if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked == true)
                    {
                        qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked = false;
                    }
                    if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked == true)
                    {
                        qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked = false;
                    }
                    if (qsFAMvsVICZedChartCtrl1.checkBoxFixedScale.Checked == true)
                    {
                        qsFAMvsVICZedChartCtrl1.checkBoxFixedScale.Checked = false;
                    }
                    // The seven manual-scale controls take the negation of the auto checkbox, read
                    // after it was forced true, so they end disabled: Checked true gives Enabled
                    // false. The chained assignment writes that one value to all seven.
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMax.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMin.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval.Enabled = !qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked;

                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMax.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMin.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYInterval.Enabled = !qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked;

                    qsFAMvsVICZedChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBoxYMax.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBoxYMin.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBoxYInterval.Enabled = !qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked;

                    // The X-axis manual controls on the FAM-versus-VIC chart follow the same
                    // single auto-scale checkbox as its Y controls.
                    qsFAMvsVICZedChartCtrl1.textBorderlessButtonXMax.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBoxXMax.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBorderlessButtonXMin.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBoxXMin.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBorderlessButtonXInterval.Enabled =
                    qsFAMvsVICZedChartCtrl1.textBoxXInterval.Enabled = !qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked;

                    // The second set of range values, without the Fixed prefix, gets the same
                    // pattern: Max, Min, Interval and MaxLog become 0, and MinLog becomes -1. It
                    // is applied on every axis whose fixed values were reset earlier in this
                    // branch.
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MaxLog = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MinLog = -1;

                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MaxLog = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MinLog = -1;

                    qsFAMvsVICZedChartCtrl1.YAxis.Max = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.Min = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.Interval = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.MaxLog = 0;
                    qsFAMvsVICZedChartCtrl1.YAxis.MinLog = -1;

                    qsFAMvsVICZedChartCtrl1.XAxis.Max = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.Min = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.Interval = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.MaxLog = 0;
                    qsFAMvsVICZedChartCtrl1.XAxis.MinLog = -1;
                }
                else
                {
                    // Each test compares a value with its fixed flag and, when they match, sets
                    // the value to the flag's negation. The fixed flags were set false at the
                    // start of this block, so a false auto checkbox matches and becomes true,
                    // while one already true does not match and is left alone. Either way it ends
                    // true, as in the Zed branch.
                    if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYFixedScale)
                    {
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked = !qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYFixedScale;
                    }
                    if (qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYFixedScale)
                    {
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale = !qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYFixedScale;
                    }
                    if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYFixedScale)
                    {
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked = !qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYFixedScale;
                    }
                    if (qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYFixedScale)
                    {
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale = !qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYFixedScale;
                    }
                    // The same test runs for the FAM-versus-VIC checkbox and both axis flags.
                    // autoFAMvsVICXFixedScale was also cleared above, so autoFAMvsVICXScale
                    // likewise ends true.
                    if (qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked == qsFAMvsVICChartCtrl1.autoFAMvsVICYFixedScale)
                    {
                        qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked = !qsFAMvsVICChartCtrl1.autoFAMvsVICYFixedScale;
                    }
                    if (qsFAMvsVICChartCtrl1.autoFAMvsVICYScale == qsFAMvsVICChartCtrl1.autoFAMvsVICYFixedScale)
                    {
                        qsFAMvsVICChartCtrl1.autoFAMvsVICYScale = !qsFAMvsVICChartCtrl1.autoFAMvsVICYFixedScale;
                    }
                    if (qsFAMvsVICChartCtrl1.autoFAMvsVICXScale == qsFAMvsVICChartCtrl1.autoFAMvsVICXFixedScale)
                    {
                        qsFAMvsVICChartCtrl1.autoFAMvsVICXScale = !qsFAMvsVICChartCtrl1.autoFAMvsVICXFixedScale;
                    }
                    // Unlike the Zed branch, this branch does not test the fixed checkboxes again,
                    // because they were set false by the chained assignments at the start of the
                    // block. The Enabled states then follow the auto checkboxes exactly as in the
                    // Zed branch.
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMax.Enabled =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYMin.Enabled =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval.Enabled = !qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked;

                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMax.Enabled =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYMin.Enabled =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxYInterval.Enabled = !qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked;

                    qsFAMvsVICChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsFAMvsVICChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsFAMvsVICChartCtrl1.textBoxYMax.Enabled =
                    qsFAMvsVICChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsFAMvsVICChartCtrl1.textBoxYMin.Enabled =
                    qsFAMvsVICChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsFAMvsVICChartCtrl1.textBoxYInterval.Enabled = !qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked;

                    qsFAMvsVICChartCtrl1.textBorderlessButtonXMax.Enabled =
                    qsFAMvsVICChartCtrl1.textBoxXMax.Enabled =
                    qsFAMvsVICChartCtrl1.textBorderlessButtonXMin.Enabled =
                    qsFAMvsVICChartCtrl1.textBoxXMin.Enabled =
                    qsFAMvsVICChartCtrl1.textBorderlessButtonXInterval.Enabled =
                    qsFAMvsVICChartCtrl1.textBoxXInterval.Enabled = !qsFAMvsVICChartCtrl1.checkBoxAutoScale.Checked;

                    // The alternate controls get the same non-prefixed range values as the Zed
                    // branch.
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Max = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Min = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.MaxLog = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.YAxis.MinLog = -1;

                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Max = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Min = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.Interval = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.MaxLog = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.YAxis.MinLog = -1;

                    qsFAMvsVICChartCtrl1.YAxis.Max = 0;
                    qsFAMvsVICChartCtrl1.YAxis.Min = 0;
                    qsFAMvsVICChartCtrl1.YAxis.Interval = 0;
                    qsFAMvsVICChartCtrl1.YAxis.MaxLog = 0;
                    qsFAMvsVICChartCtrl1.YAxis.MinLog = -1;

                    qsFAMvsVICChartCtrl1.XAxis.Max = 0;
                    qsFAMvsVICChartCtrl1.XAxis.Min = 0;
                    qsFAMvsVICChartCtrl1.XAxis.Interval = 0;
                    qsFAMvsVICChartCtrl1.XAxis.MaxLog = 0;
                    qsFAMvsVICChartCtrl1.XAxis.MinLog = -1;
                }

                // The shared charts return to auto scaling, with each checkbox and flag written
                // only when it differs from its target. The concentration chart's Y2 ratio auto
                // and fixed flags are set only in this part, to true and false.
                if (qsConcentrationChartCtrl1.checkBoxAutoScale.Checked == false)
                {
                    qsConcentrationChartCtrl1.checkBoxAutoScale.Checked = true;
                }
                if (qsConcentrationChartCtrl1.autoConcYScale == false)
                {
                    qsConcentrationChartCtrl1.autoConcYScale = true;
                }
                if (qsConcentrationChartCtrl1.autoConcY2CNVScale == false)
                {
                    qsConcentrationChartCtrl1.autoConcY2CNVScale = true;
                }
                if (qsConcentrationChartCtrl1.autoConcY2RatioScale == false)
                {
                    qsConcentrationChartCtrl1.autoConcY2RatioScale = true;
                }
                if (qsConcentrationChartCtrl1.autoConcY2VICConcScale == false)
                {
                    qsConcentrationChartCtrl1.autoConcY2VICConcScale = true;
                }
                if (qsConcentrationChartCtrl1.checkBoxFixedScale.Checked == true)
                {
                    qsConcentrationChartCtrl1.checkBoxFixedScale.Checked = false;
                }
                if (qsConcentrationChartCtrl1.autoConcYFixedScale == true)
                {
                    qsConcentrationChartCtrl1.autoConcYFixedScale = false;
                }
                if (qsConcentrationChartCtrl1.autoConcY2CNVFixedScale == true)
                {
                    qsConcentrationChartCtrl1.autoConcY2CNVFixedScale = false;
                }
                if (qsConcentrationChartCtrl1.autoConcY2RatioFixedScale == true)
                {
                    qsConcentrationChartCtrl1.autoConcY2RatioFixedScale = false;
                }
                if (qsConcentrationChartCtrl1.autoConcY2VICConcFixedScale == true)
                {
                    qsConcentrationChartCtrl1.autoConcY2VICConcFixedScale = false;
                }
                // For the CNV, ratio, ratio2 and events charts, the auto checkbox and flag are
                // forced true and the fixed checkbox and flag forced false, with four guarded
                // writes per chart.
                if (qsCNVChartCtrl1.checkBoxAutoYScale.Checked == false)
                {
                    qsCNVChartCtrl1.checkBoxAutoYScale.Checked = true;
                }
                if (qsCNVChartCtrl1.autoCNVYScale == false)
                {
                    qsCNVChartCtrl1.autoCNVYScale = true;
                }
                if (qsCNVChartCtrl1.checkBoxFixedYScale.Checked == true)
                {
                    qsCNVChartCtrl1.checkBoxFixedYScale.Checked = false;
                }
                if (qsCNVChartCtrl1.autoCNVYFixedScale == true)
                {
                    qsCNVChartCtrl1.autoCNVYFixedScale = false;
                }
                if (qsRatioChartCtrl1.checkBoxAutoYScale.Checked == false)
                {
                    qsRatioChartCtrl1.checkBoxAutoYScale.Checked = true;
                }
                if (qsRatioChartCtrl1.autoRatioYScale == false)
                {
                    qsRatioChartCtrl1.autoRatioYScale = true;
                }
                if (qsRatioChartCtrl1.checkBoxFixedYScale.Checked == true)
                {
                    qsRatioChartCtrl1.checkBoxFixedYScale.Checked = false;
                }
                if (qsRatioChartCtrl1.autoRatioYFixedScale == true)
                {
                    qsRatioChartCtrl1.autoRatioYFixedScale = false;
                }
                if (qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked == false)
                {
                    qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked = true;
                }
                if (qsRatio2ChartCtrl1.autoRatioYScale == false)
                {
                    qsRatio2ChartCtrl1.autoRatioYScale = true;
                }
                if (qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked == true)
                {
                    qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked = false;
                }
                if (qsRatio2ChartCtrl1.autoRatioYFixedScale == true)
                {
                    qsRatio2ChartCtrl1.autoRatioYFixedScale = false;
                }
                if (qsEventsChartCtrl1.checkBoxAutoYScale.Checked == false)
                {
                    qsEventsChartCtrl1.checkBoxAutoYScale.Checked = true;
                }
                if (qsEventsChartCtrl1.autoEventsYScale == false)
                {
                    qsEventsChartCtrl1.autoEventsYScale = true;
                }
                if (qsEventsChartCtrl1.checkBoxFixedYScale.Checked == true)
                {
                    qsEventsChartCtrl1.checkBoxFixedYScale.Checked = false;
                }
                if (qsEventsChartCtrl1.autoEventsYFixedScale == true)
                {
                    qsEventsChartCtrl1.autoEventsYFixedScale = false;
                }
                // One auto-scale checkbox governs the concentration chart's Y, X and Y2 manual
                // controls, so all nineteen end disabled once it is ticked.
                qsConcentrationChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsConcentrationChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsConcentrationChartCtrl1.textBoxYMax.Enabled =
                    qsConcentrationChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsConcentrationChartCtrl1.textBoxYMin.Enabled =
                    qsConcentrationChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsConcentrationChartCtrl1.textBoxYInterval.Enabled = !qsConcentrationChartCtrl1.checkBoxAutoScale.Checked;

                qsConcentrationChartCtrl1.textBorderlessButtonXMax.Enabled =
                    qsConcentrationChartCtrl1.textBoxXMax.Enabled =
                    qsConcentrationChartCtrl1.textBorderlessButtonXMin.Enabled =
                    qsConcentrationChartCtrl1.textBoxXMin.Enabled =
                    qsConcentrationChartCtrl1.textBorderlessButtonXInterval.Enabled =
                    qsConcentrationChartCtrl1.textBoxXInterval.Enabled = !qsConcentrationChartCtrl1.checkBoxAutoScale.Checked;

                qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Enabled =
                    qsConcentrationChartCtrl1.textBoxY2Max.Enabled =
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Enabled =
                    qsConcentrationChartCtrl1.textBoxY2Min.Enabled =
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Enabled =
                    qsConcentrationChartCtrl1.textBoxY2Interval.Enabled = !qsConcentrationChartCtrl1.checkBoxAutoScale.Checked;

                // On the CNV chart the X controls follow the Y auto-scale checkbox, because no
                // separate X checkbox is used here. Only the concentration and CNV charts have
                // their manual-control Enabled states set in this method; the ratio, ratio2 and
                // events charts do not.
                qsCNVChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                    qsCNVChartCtrl1.textBorderlessButtonYMax.Enabled =
                    qsCNVChartCtrl1.textBoxYMax.Enabled =
                    qsCNVChartCtrl1.textBorderlessButtonYMin.Enabled =
                    qsCNVChartCtrl1.textBoxYMin.Enabled =
                    qsCNVChartCtrl1.textBorderlessButtonYInterval.Enabled =
                    qsCNVChartCtrl1.textBoxYInterval.Enabled = !qsCNVChartCtrl1.checkBoxAutoYScale.Checked;

                qsCNVChartCtrl1.textBorderlessButtonXMax.Enabled =
                    qsCNVChartCtrl1.textBoxXMax.Enabled =
                    qsCNVChartCtrl1.textBorderlessButtonXMin.Enabled =
                    qsCNVChartCtrl1.textBoxXMin.Enabled =
                    qsCNVChartCtrl1.textBorderlessButtonXInterval.Enabled =
                    qsCNVChartCtrl1.textBoxXInterval.Enabled = !qsCNVChartCtrl1.checkBoxAutoYScale.Checked;

                // The shared chart axes get the non-prefixed range values, using the same pattern
                // and the same axes as the fixed values reset earlier.
                qsConcentrationChartCtrl1.YAxis.Max = 0;
                qsConcentrationChartCtrl1.YAxis.Min = 0;
                qsConcentrationChartCtrl1.YAxis.Interval = 0;
                qsConcentrationChartCtrl1.YAxis.MaxLog = 0;
                qsConcentrationChartCtrl1.YAxis.MinLog = -1;

                qsConcentrationChartCtrl1.XAxis.Max = 0;
                qsConcentrationChartCtrl1.XAxis.Min = 0;
                qsConcentrationChartCtrl1.XAxis.Interval = 0;
                qsConcentrationChartCtrl1.XAxis.MaxLog = 0;
                qsConcentrationChartCtrl1.XAxis.MinLog = -1;

                qsConcentrationChartCtrl1.Y2AxisCNV.Max = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.Min = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.Interval = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog = 0;
                qsConcentrationChartCtrl1.Y2AxisCNV.MinLog = -1;

                qsConcentrationChartCtrl1.Y2AxisConc.Max = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.Min = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.Interval = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.MaxLog = 0;
                qsConcentrationChartCtrl1.Y2AxisConc.MinLog = -1;

                qsCNVChartCtrl1.YAxisCNV.Max = 0;
                qsCNVChartCtrl1.YAxisCNV.Min = 0;
                qsCNVChartCtrl1.YAxisCNV.Interval = 0;
                qsCNVChartCtrl1.YAxisCNV.MaxLog = 0;
                qsCNVChartCtrl1.YAxisCNV.MinLog = -1;

                qsCNVChartCtrl1.XAxisCNV.Max = 0;
                qsCNVChartCtrl1.XAxisCNV.Min = 0;
                qsCNVChartCtrl1.XAxisCNV.Interval = 0;
                qsCNVChartCtrl1.XAxisCNV.MaxLog = 0;
                qsCNVChartCtrl1.XAxisCNV.MinLog = -1;

                qsRatioChartCtrl1.YAxisRatio.Max = 0;
                qsRatioChartCtrl1.YAxisRatio.Min = 0;
                qsRatioChartCtrl1.YAxisRatio.Interval = 0;
                qsRatioChartCtrl1.YAxisRatio.MaxLog = 0;
                qsRatioChartCtrl1.YAxisRatio.MinLog = -1;

                qsRatioChartCtrl1.XAxisRatio.Max = 0;
                qsRatioChartCtrl1.XAxisRatio.Min = 0;
                qsRatioChartCtrl1.XAxisRatio.Interval = 0;
                qsRatioChartCtrl1.XAxisRatio.MaxLog = 0;
                qsRatioChartCtrl1.XAxisRatio.MinLog = -1;

                qsRatio2ChartCtrl1.YAxisRatio.Max = 0;
                qsRatio2ChartCtrl1.YAxisRatio.Min = 0;
                qsRatio2ChartCtrl1.YAxisRatio.Interval = 0;
                qsRatio2ChartCtrl1.YAxisRatio.MaxLog = 0;
                qsRatio2ChartCtrl1.YAxisRatio.MinLog = -1;

                qsRatio2ChartCtrl1.XAxisRatio.Max = 0;
                qsRatio2ChartCtrl1.XAxisRatio.Min = 0;
                qsRatio2ChartCtrl1.XAxisRatio.Interval = 0;
                qsRatio2ChartCtrl1.XAxisRatio.MaxLog = 0;
                qsRatio2ChartCtrl1.XAxisRatio.MinLog = -1;

                qsEventsChartCtrl1.YAxisEvents.Max = 0;
                qsEventsChartCtrl1.YAxisEvents.Min = 0;
                qsEventsChartCtrl1.YAxisEvents.Interval = 0;
                qsEventsChartCtrl1.YAxisEvents.MaxLog = 0;
                qsEventsChartCtrl1.YAxisEvents.MinLog = -1;

                qsEventsChartCtrl1.XAxisEvents.Max = 0;
                qsEventsChartCtrl1.XAxisEvents.Min = 0;
                qsEventsChartCtrl1.XAxisEvents.Interval = 0;
                qsEventsChartCtrl1.XAxisEvents.MaxLog = 0;
                qsEventsChartCtrl1.XAxisEvents.MinLog = -1;

                // SharedInitializeForceReset is cleared only on the full reset path, so a light
                // reset leaves it as it was. The SkipUpdate restore that follows closes the
                // bracket opened before the UI changes.
                SharedInitializeForceReset = false;

                // Restore the state of the chart update
                MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = prevState;
            }

            // This runs on both the light and the full path, after SkipUpdate has been restored,
            // and receives the same IsZedGraph value used above.
            ResetChartOptionsPanels(IsZedGraph);

            // The flag is lowered last, so it also covers the options-panel reset. Because this is
            // a plain assignment rather than a count, a nested call made while the flag is true
            // would set it false when that inner call ends.
            InSharedInitializeMethod = false;
        }
        #endregion
    }
}
