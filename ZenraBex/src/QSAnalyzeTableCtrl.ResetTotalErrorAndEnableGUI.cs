/*
 * Clears stored interval results for the selected wells, and switches the analyze view's chart and
 * table controls between disabled and enabled states. The reset method walks the selected well
 * list of the main form's table control and sets every upper and lower bound to null, both the
 * plain and the 68 variants. EnableLowerRightAnalyzePanel makes two passes over the charts chosen
 * by the current chart type. The first pass marks them disabled, calls ShowChartBitmap and sets
 * each drawing overlay's visibility from the threshold flag. The bottom-right panel is then
 * enabled and repainted, and the second pass calls ShowChartBitmap again and clears the disabled
 * flag. EnableAnalyzeTableGUI shows or hides the filter-bar controls that the designer creates
 * hidden, and enables or disables the chart buttons and options with them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl : UserControl
    {

        /// <summary>
        /// Sets every interval and CNV bound held for each selected well to null: both array slots
        /// of the plain and 68 pairs, and the four CNV fields. It reads the list from
        /// MainForm.QSMainForm.QSAnalyzeTableCtrl1, so it acts on that control's selection
        /// whichever instance it is called on.
        /// </summary>
        public void ResetTotalErrorForSelectedAnalyzePlateWellList()
        {
            // A null or empty list is skipped, so the call does nothing and raises no error.
            // Otherwise each entry's w must be non-null. Each of its four interval arrays must
            // also have at least two slots, since indexes 0 and 1 are written.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                // The count is read once. The loop only writes fields of the entries and never
                // adds or removes list items, so the count stays valid throughout. For a selection
                // of three wells the loop runs with i = 0, 1, 2 and clears 12 values per well, 36
                // in all.
                int count = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;
                for (int i = 0; i < count; i++)
                {

                    // Slot 0 and slot 1 of the max and min arrays are cleared as pairs, so no slot
                    // keeps a max bound without its matching min.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMaxConfidenceInterval[0] = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMinConfidenceInterval[0] = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMaxConfidenceInterval[1] = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMinConfidenceInterval[1] = null;

                    // The 68 arrays get the same treatment as the plain ones, so after this step
                    // neither set holds a value in slot 0 or slot 1.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMaxConfidenceInterval68[0] = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMinConfidenceInterval68[0] = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMaxConfidenceInterval68[1] = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWMinConfidenceInterval68[1] = null;

                    // The CNV bounds are single fields rather than arrays. Both the plain and the
                    // 68 pairs are cleared, so these fields must accept null.
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMax = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMin = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMax68 = null;
                    MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.RWCNVMin68 = null;
                }

            }

        }

        /// <summary>
        /// Runs only in analyze mode. It cycles the charts for the current chart type through a
        /// disabled state and back, and ends with the bottom-right panel enabled and
        /// CleanUpChartBitmaps called. Overlay visibility follows DrawObjectCanvas.IsThreshold:
        /// hidden when it is true, shown when it is false.
        /// </summary>
        public void EnableLowerRightAnalyzePanel(bool enable = false)
        {
            // Outside analyze mode nothing changes: the panel, the charts and the overlays keep
            // their state, and CleanUpChartBitmaps is not called.
            if (MainForm.QSMainForm.QSAnalyzeMode != MainForm.AnalyzeMode.NotOnAnalyzeMode)
            {

                // First pass: with the threshold flag set, each chart control's drawObjectCtrl is
                // hidden before its charts are marked disabled. The second pass does not touch it,
                // so it stays hidden.
                if (DrawObjectCanvas.IsThreshold)
                {
                    // A chart type other than the four cases matches no branch. For it, only the
                    // panel enable, the two Update calls and CleanUpChartBitmaps take effect.
                    switch (MainForm.QSMainForm.QSAnalyzeChartType)
                    {
                        // FAM_VIC covers both chart controls inside qsFAM_VICZedChartsCtrl1. Each
                        // has an amplitude chart and a histogram, so four charts change here.
                        case MainForm.ChartType.FAM_VIC:
                            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            }
                            // In this pass Disabled is set before ShowChartBitmap, so
                            // ShowChartBitmap runs on a chart that is already marked disabled.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();

                            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            break;

                        // FAM alone touches only qsFAMChartCtrl1; the VIC chart control keeps
                        // whatever state it had.
                        case MainForm.ChartType.FAM:
                            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = false;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            break;


                        // VIC mirrors the FAM case on qsVICChartCtrl1 and leaves qsFAMChartCtrl1
                        // unchanged.
                        case MainForm.ChartType.VIC:

                            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = false;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            break;

                        // FAM_VERSUS_VIC uses qsFAMvsVICZedChartCtrl1, which has a single chart
                        // here, chartFAMvsVIC, and no histogram.
                        case MainForm.ChartType.FAM_VERSUS_VIC:
                            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = false;

                            }

                            // Only this one chart is disabled and shown for this type; both
                            // controls inside qsFAM_VICZedChartsCtrl1 keep their state.
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.ShowChartBitmap();
                            break;
                    }
                }
                else
                {
                    // Without the threshold flag the overlay is made visible instead, and the same
                    // disable-and-show steps follow. The two branches differ only in the overlay's
                    // visibility.
                    switch (MainForm.QSMainForm.QSAnalyzeChartType)
                    {
                        case MainForm.ChartType.FAM_VIC:

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            break;

                        case MainForm.ChartType.FAM:

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            break;
                        case MainForm.ChartType.VIC:

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            break;

                        case MainForm.ChartType.FAM_VERSUS_VIC:
                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = true;

                            }

                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Disabled = true;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.ShowChartBitmap();

                            break;
                    }
                }
                    // The panel is enabled only after every chosen chart has been marked disabled,
                    // so the charts are still in that state when the panel becomes enabled.
                    if (!MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled)
                    {
                        MainForm.QSMainForm.panelBottomRightAnalyzeChart.Enabled = true;
                    }
                    // Update repaints the panel's invalid areas at once. The panel is therefore
                    // painted here while the charts are still disabled, before the second pass
                    // runs.
                    MainForm.QSMainForm.panelBottomRightAnalyzeChart.Update();
                
                

                // Second pass: each chart has ShowChartBitmap called and then Disabled cleared,
                // the reverse of the first pass's order. With the threshold flag set, the overlays
                // are not touched and stay hidden.
                if (DrawObjectCanvas.IsThreshold)
                {
                    switch (MainForm.QSMainForm.QSAnalyzeChartType)
                    {
                        case MainForm.ChartType.FAM_VIC:

                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = false;

                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = false;
                            break;

                        case MainForm.ChartType.FAM:
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = false;
                            break;


                        case MainForm.ChartType.VIC:
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = false;
                            break;

                        // For FAM_VERSUS_VIC only chartFAMvsVIC is re-enabled. In this branch its
                        // overlay stays hidden, as the first pass left it.
                        case MainForm.ChartType.FAM_VERSUS_VIC:
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Disabled = false;
                            break;
                    }
                }
                else
                {
                    // Without the threshold flag, each chart is re-enabled and its overlay is
                    // checked again and made visible if it is hidden. This keeps the overlay shown
                    // after the first pass turned it on.
                    switch (MainForm.QSMainForm.QSAnalyzeChartType)
                    {
                        case MainForm.ChartType.FAM_VIC:
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = false;

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = false;

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            break;

                        case MainForm.ChartType.FAM:
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.Disabled = false;

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            break;
                        case MainForm.ChartType.VIC:
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Disabled = false;
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.Disabled = false;

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            break;

                        // The overlay of qsFAMvsVICZedChartCtrl1 is shown after chartFAMvsVIC is
                        // re-enabled, matching the order of the other cases in this branch.
                        case MainForm.ChartType.FAM_VERSUS_VIC:
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.ShowChartBitmap();
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Disabled = false;

                            if (!MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible)
                            {
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.Visible = true;
                            }
                            break;
                    }
                }

                // A second Update repaints the panel now that the chosen charts have Disabled
                // cleared.
                MainForm.QSMainForm.panelBottomRightAnalyzeChart.Update();
                // CleanUpChartBitmaps runs last, after both passes have called ShowChartBitmap on
                // every chosen chart.
                CleanUpChartBitmaps();
            }

        }




        /// <summary>
        /// Shows or hides the filter-bar controls, and enables or disables the clustering control,
        /// the chart buttons and the chart options, all from one flag. The designer creates these
        /// buttons and combo boxes hidden, so they start out hidden. ChangeTablePanel decides
        /// whether panel1, the bar that holds them under the results table, is also enabled or
        /// disabled.
        /// </summary>
        public void EnableAnalyzeTableGUI(bool Enable, bool ChangeTablePanel = true, bool ChangePanelBottomRightAnalyzeChart = true)
        {
            // Each property is written only when it differs from the wanted value. Calling this
            // twice with the same flag therefore changes none of these properties the second time.
            if (MainForm.QSMainForm.manualClusteringCtrl0.Enabled != Enable) MainForm.QSMainForm.manualClusteringCtrl0.Enabled = Enable;
            if (buttonSwitchToLargeCharts.Visible != Enable) buttonSwitchToLargeCharts.Visible = Enable;
            if (borderlessButtonExportData.Visible != Enable) borderlessButtonExportData.Visible = Enable;
            // The PDF export button is toggled only when
            // QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled is true. Otherwise it
            // keeps its current visibility, and the designer creates it hidden.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                if (borderlessButtonExportPDFData.Visible != Enable) borderlessButtonExportPDFData.Visible = Enable;
            }
            if (comboBoxTableAltSeq.Visible != Enable) comboBoxTableAltSeq.Visible = Enable;
            if (comboBoxTableChannel.Visible != Enable) comboBoxTableChannel.Visible = Enable;
            if (comboBoxTableMergedSingleBoth.Visible != Enable) comboBoxTableMergedSingleBoth.Visible = Enable;

            // Unlike the guarded writes around it, EnableChartOptions is called on every
            // invocation, whether or not panelChartButtons changed state.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Enabled != Enable)  MainForm.QSMainForm.QSAnalyzeChartsForm1.panelChartButtons.Enabled = Enable;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.EnableChartOptions(Enable);

            // UpdateMergedGUIInAnalyzeMode runs only on enable, after the three combo boxes have
            // been made visible. On disable the combo boxes are only hidden.
            if (Enable)
            {
                UpdateMergedGUIInAnalyzeMode();
            }

            // With ChangeTablePanel false, panel1 keeps its Enabled state even though the child
            // controls above were shown or hidden.
            if (ChangeTablePanel)
            {
                if (panel1.Enabled != Enable) panel1.Enabled = Enable;
            }
         
        }
    }
}
