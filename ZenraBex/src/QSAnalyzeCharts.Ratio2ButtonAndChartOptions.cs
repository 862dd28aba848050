/*
 * Drives the chart-type selection controls of the analysis charts panel: the Ratio 2 button, the
 * channel and ratio radio buttons, the heat map, high contrast and invert-ratio check boxes, and
 * enabling of the per-chart options buttons. Most handlers read the current type from
 * MainForm.QSMainForm.QSAnalyzeChartType and pass the work to the matching child chart control,
 * often through borderlessButtonGenericChart_Click. A shared SkipUpdate flag on
 * QSAnalyzeChartsForm1 is raised while controls are set from code, so channel handlers that test
 * it return without switching charts. The sync methods save the flag and restore its earlier value
 * rather than clearing it, so a caller that already holds it keeps it. SetChartType picks a chart
 * from an analysis type by simulating a button click.
 */
namespace ZenraBex
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Switches the view to the RATIO_2 chart by recording the previous type, restoring the
        /// ratio-2 control's check boxes and Y-scale fields from its saved Ratio* and autoRatio*
        /// settings, and then redrawing.
        /// </summary>
        private void borderlessButtonRatio2_Click(object sender, EventArgs e)
        {
            // Ignore the click if it is already selected
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2)
                return;

            // Check to see if 2D amplitude mode, and clear X Y logarithmic axis buttons if set
            CheckIfPreviousModeWasFAMvsVIC();

            // PreviousChartType has to be captured before QSAnalyzeChartType is overwritten.
            // Otherwise it would hold RATIO_2 instead of, for example, FAM_VIC when leaving that
            // view.
            MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.RATIO_2;
            UpdateChartButtonsSelection(true);

            // SkipUpdate stays raised while the check boxes below are written from code. It is
            // lowered again before the table selection reset and the final redraw.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // A true RatioXValue means a numeric X axis. In that case the well and name label
            // boxes are cleared, so this branch and the else branch treat value mode and label
            // mode as exclusive.
            if (qsRatio2ChartCtrl1.RatioXValue)
            {
                // Set check box only if they don't match; so no painting update occurs if no change
                if (qsRatio2ChartCtrl1.checkBoxValue.Checked != qsRatio2ChartCtrl1.RatioXValue)
                    qsRatio2ChartCtrl1.checkBoxValue.Checked = qsRatio2ChartCtrl1.RatioXValue;
                if (qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked)
                    qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked = false;
                if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked)
                    qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked = false;

                // X log scale is first cleared and then set to the saved RatioXLog, so the box
                // ends equal to RatioXLog. When RatioXLog is true, the box goes off and then on
                // again.
                if (qsRatio2ChartCtrl1.checkBoxXLogScale.Checked)
                    qsRatio2ChartCtrl1.checkBoxXLogScale.Checked = false;
                if (qsRatio2ChartCtrl1.checkBoxXLogScale.Checked != qsRatio2ChartCtrl1.RatioXLog)
                    qsRatio2ChartCtrl1.checkBoxXLogScale.Checked = qsRatio2ChartCtrl1.RatioXLog;
                // Set check box only if it does not match; skip checkBoxLogScale event update if already set correctly
                if (qsRatio2ChartCtrl1.checkBoxLogScale.Checked != qsRatio2ChartCtrl1.RatioYLog)
                    qsRatio2ChartCtrl1.checkBoxLogScale.Checked = qsRatio2ChartCtrl1.RatioYLog;
            }
            else
            {
                // In label mode the value box is turned off, the well and name label boxes follow
                // the saved RatioXWell and RatioXName, and X log scale is forced off.
                if (qsRatio2ChartCtrl1.checkBoxValue.Checked)
                    qsRatio2ChartCtrl1.checkBoxValue.Checked = false;
                // Set check box only if they don't match; so no painting update occurs if no change
                if (qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked != qsRatio2ChartCtrl1.RatioXWell)
                    qsRatio2ChartCtrl1.checkBoxWellXLabel.Checked = qsRatio2ChartCtrl1.RatioXWell;
                // Set check box only if they don't match; so no painting update occurs if no change
                if (qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked != qsRatio2ChartCtrl1.RatioXName)
                    qsRatio2ChartCtrl1.checkBoxNameXLabel.Checked = qsRatio2ChartCtrl1.RatioXName;

                if (qsRatio2ChartCtrl1.checkBoxXLogScale.Checked)
                    qsRatio2ChartCtrl1.checkBoxXLogScale.Checked = false;
                // Set check box only if it does not match; skip checkBoxLogScale event update if already set correctly
                if (qsRatio2ChartCtrl1.checkBoxLogScale.Checked != qsRatio2ChartCtrl1.RatioYLog)
                    qsRatio2ChartCtrl1.checkBoxLogScale.Checked = qsRatio2ChartCtrl1.RatioYLog;
            }

            // The X log option is visible only in value mode. The chart's X axis log flag then
            // follows that check box, so in label mode the X axis is always linear.
            qsRatio2ChartCtrl1.checkBoxXLogScale.Visible = qsRatio2ChartCtrl1.checkBoxValue.Checked;
            qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic = (qsRatio2ChartCtrl1.checkBoxXLogScale.Checked);

            // The fixed and automatic Y-scale boxes are restored from the control's
            // autoRatioYFixedScale and autoRatioYScale. Each is written only when it differs, so
            // no change event fires needlessly.
            if (qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked != qsRatio2ChartCtrl1.autoRatioYFixedScale)
                qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked = qsRatio2ChartCtrl1.autoRatioYFixedScale;
            if (qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked != qsRatio2ChartCtrl1.autoRatioYScale)
                qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked = qsRatio2ChartCtrl1.autoRatioYScale;
            // Enable/Disable controls if auto scale is enabled/disable
            qsRatio2ChartCtrl1.textBorderlessButtonSetManualScale.Enabled =
                qsRatio2ChartCtrl1.textBorderlessButtonYMax.Enabled =
                qsRatio2ChartCtrl1.textBoxYMax.Enabled =
                qsRatio2ChartCtrl1.textBorderlessButtonYMin.Enabled =
                qsRatio2ChartCtrl1.textBoxYMin.Enabled =
                qsRatio2ChartCtrl1.textBorderlessButtonYInterval.Enabled =
                qsRatio2ChartCtrl1.textBoxYInterval.Enabled =
                !qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked;
            // Get y max/min/interval and update 
            SetTextBoxAxisScaleInfo(qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic,
                qsRatio2ChartCtrl1.textBoxYMax, qsRatio2ChartCtrl1.textBoxYMin, qsRatio2ChartCtrl1.textBoxYInterval,
                qsRatio2ChartCtrl1.YAxisRatio.Max, qsRatio2ChartCtrl1.YAxisRatio.Min, qsRatio2ChartCtrl1.YAxisRatio.Interval,
                qsRatio2ChartCtrl1.YAxisRatio.MaxLog, qsRatio2ChartCtrl1.YAxisRatio.MinLog);

            // After the text boxes are filled, the same saved YAxisRatio range is applied to the
            // chart's Y axis. Both the linear bounds and the log bounds are passed.
            UpdateAxis(qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY,
                qsRatio2ChartCtrl1.YAxisRatio.Max, qsRatio2ChartCtrl1.YAxisRatio.Min, qsRatio2ChartCtrl1.YAxisRatio.Interval,
                qsRatio2ChartCtrl1.YAxisRatio.MaxLog, qsRatio2ChartCtrl1.YAxisRatio.MinLog);

            // Updates are allowed again here, so the table reset and the redraw that follow are
            // not suppressed.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

            // Do not allow data toggling with ctrl-click when changing chart type, 
            // the newly plotted channels are different so resetting the ctrl-click will cause confusion
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, false);

            // Redraws the chart type just stored, with both flags true. The high-contrast handler
            // passes false for the first flag.
            showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        /// <summary>
        /// Syncs the channel radio buttons to the current chart type while keeping their handlers
        /// from switching charts. Concentration types map to the same buttons as their intensity
        /// counterparts; for example, FAM_CONCENTRATION checks radioButtonFAM and
        /// FAM_VIC_CONCENTRATION checks radioButtonFAM_VIC. Ratio, CNV, events and custom types
        /// leave the buttons as they are.
        /// </summary>
        public void SetChartSelectionRadioButtons()
        {
            // The caller's SkipUpdate value is saved, so it is restored at the end rather than
            // forced to false.
            var save_SkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    radioButtonFAM_VIC.Checked = true;
                    break;
                case MainForm.ChartType.FAM:
                    radioButtonFAM.Checked = true;
                    break;
                case MainForm.ChartType.VIC:
                    radioButtonVIC.Checked = true;
                    break;
                case MainForm.ChartType.FAM_CONCENTRATION:
                    radioButtonFAM.Checked = true;
                    break;
                case MainForm.ChartType.VIC_CONCENTRATION:
                    radioButtonVIC.Checked = true;
                    break;
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                    radioButtonFAM_VIC.Checked = true;
                    break;
                case MainForm.ChartType.CNV:
                case MainForm.ChartType.EVENTS:
                case MainForm.ChartType.CUSTOM:
                case MainForm.ChartType.RATIO:
                case MainForm.ChartType.RATIO_2:
                default:
                    break;
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = save_SkipUpdate;
        }

        /// <summary>
        /// Reacts to the user choosing both channels. CheckedChanged also fires on uncheck, but
        /// only the newly checked state acts. The switch maps the current type to the combined
        /// chart of the same kind.
        /// </summary>
        private void radioButtonFAM_VIC_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            if (radioButtonFAM_VIC.Checked)  // Change from single to both
            {
                switch(MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_VERSUS_VIC:
                    case MainForm.ChartType.CNV:
                    case MainForm.ChartType.CUSTOM:
                    case MainForm.ChartType.RATIO:
                    case MainForm.ChartType.RATIO_2:
                        return;         // this case should not happen
                    case MainForm.ChartType.FAM_VIC:
                    case MainForm.ChartType.FAM:
                    case MainForm.ChartType.VIC:
                        // Intensity types go to FAM_VIC. Here both channel charts reset their
                        // intensity map series with true, while the single-channel and
                        // concentration paths pass false.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries(true);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries(true);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC);
                        break;
                    case MainForm.ChartType.FAM_CONCENTRATION:
                    case MainForm.ChartType.VIC_CONCENTRATION:
                    case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                        // Concentration types stay in concentration mode. For example,
                        // VIC_CONCENTRATION or FAM_CONCENTRATION both become
                        // FAM_VIC_CONCENTRATION, and both channel series are reset first.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries(false);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries(false);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_VIC_CONCENTRATION);
                        break;
                    case MainForm.ChartType.EVENTS:
                        // Events mode keeps the events chart and only turns both channel event
                        // boxes on. SkipUpdate is raised just around the two check box writes and
                        // then restored to its saved value, after which SetChartEventMode applies
                        // the combined setting once.
                        var save_SkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxFAMEvents.Checked = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxVICEvents.Checked = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = save_SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.SetChartEventMode();
                        // The events chart is redrawn only when SkipUpdate is false after the
                        // restore.
                        if(!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.showChartDisplay();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Handles selection of the single FAM channel. Routing matches the both-channels handler,
        /// but the targets are FAM and FAM_CONCENTRATION, and in events mode only the FAM events
        /// box is left on.
        /// </summary>
        private void radioButtonFAM_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            if (radioButtonFAM.Checked)
            {
                switch(MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_VERSUS_VIC:
                    case MainForm.ChartType.CNV:
                    case MainForm.ChartType.CUSTOM:
                    case MainForm.ChartType.RATIO:
                    case MainForm.ChartType.RATIO_2:
                        return;         // this case should not happen
                    case MainForm.ChartType.FAM_VIC:
                    case MainForm.ChartType.FAM:
                    case MainForm.ChartType.VIC:
                        // Only in this intensity path is the combined control's chart size
                        // recomputed, before the FAM chart's series is reset and FAM is shown. The
                        // VIC handler does not make this call.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.setCorrectChartSize();
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries(false);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM);
                        break;
                    case MainForm.ChartType.FAM_CONCENTRATION:
                    case MainForm.ChartType.VIC_CONCENTRATION:
                    case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                        // Concentration types move to FAM_CONCENTRATION. Only the FAM chart's
                        // intensity series is reset, with false.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries(false);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.FAM_CONCENTRATION);
                        break;
                    case MainForm.ChartType.EVENTS:
                        // Same save, raise and restore pattern as the both-channels handler,
                        // except that VIC events are switched off so only FAM events remain.
                        var save_SkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxFAMEvents.Checked = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxVICEvents.Checked = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = save_SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.SetChartEventMode();
                        if(!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.showChartDisplay();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Mirror of the FAM handler for the VIC channel. Intensity types go to VIC and
        /// concentration types go to VIC_CONCENTRATION. Events mode turns FAM events off and VIC
        /// events on.
        /// </summary>
        private void radioButtonVIC_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            if (radioButtonVIC.Checked)
            {
                switch(MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.FAM_VERSUS_VIC:
                    case MainForm.ChartType.CNV:
                    case MainForm.ChartType.CUSTOM:
                    case MainForm.ChartType.RATIO:
                    case MainForm.ChartType.RATIO_2:
                        return;         // this case should not happen
                    case MainForm.ChartType.FAM_VIC:
                    case MainForm.ChartType.FAM:
                    case MainForm.ChartType.VIC:
                        // Only the VIC chart's intensity series is reset before the switch. No
                        // chart size recalculation is made here.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries(false);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.VIC);
                        break;
                    case MainForm.ChartType.FAM_CONCENTRATION:
                    case MainForm.ChartType.VIC_CONCENTRATION:
                    case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries(false);
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.VIC_CONCENTRATION);
                        break;
                    case MainForm.ChartType.EVENTS:
                        var save_SkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxFAMEvents.Checked = false;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxVICEvents.Checked = true;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = save_SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.SetChartEventMode();
                        if(!MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.showChartDisplay();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Syncs the Ratio and Ratio 2 radio buttons to the current type, with SkipUpdate held true
        /// meanwhile and its earlier value restored afterwards. Every non-ratio type leaves both
        /// buttons unchanged.
        /// </summary>
        public void SetRatioRadioButtons()
        {
            var save_SkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.RATIO:
                    radioButtonRatio.Checked = true;
                    break;
                case MainForm.ChartType.RATIO_2:
                    radioButtonRatio2.Checked = true;
                    break;
                case MainForm.ChartType.FAM_VIC:
                case MainForm.ChartType.FAM:
                case MainForm.ChartType.VIC:
                case MainForm.ChartType.FAM_VERSUS_VIC:
                case MainForm.ChartType.FAM_CONCENTRATION:
                case MainForm.ChartType.VIC_CONCENTRATION:
                case MainForm.ChartType.FAM_VIC_CONCENTRATION:
                case MainForm.ChartType.CNV:
                case MainForm.ChartType.EVENTS:
                case MainForm.ChartType.CUSTOM:
                default:
                    break;
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = save_SkipUpdate;
        }

        /// <summary>
        /// Neither ratio handler tests SkipUpdate. Checking either button from code, as
        /// SetRatioRadioButtons does, therefore still calls borderlessButtonGenericChart_Click
        /// whenever the checked state actually changes. Unchecking does nothing.
        /// </summary>
        private void radioButtonRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRatio.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.RATIO);
            }
        }

        /// <summary>
        /// Same pattern as the Ratio handler, but it asks the charts form for RATIO_2.
        /// </summary>
        private void radioButtonRatio2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRatio2.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.RATIO_2);
            }
        }

        /// <summary>
        /// Based on the active chart mode, update all the charts to match the latest HeatMap check button setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxHeatMap_CheckedChanged(object sender, EventArgs e)
        {
            // Invalidate followed by Update repaints the check box synchronously, so its new state
            // shows before the chart controls are changed.
            checkBoxHeatMap.Invalidate();
            checkBoxHeatMap.Update();

            // Set the chart back to Intensity mode due to user clicking HeatMap check box
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC ||
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM)
            {
                // The heat map setting is forwarded to the Intensity box of the chart that shows
                // the current type: FAM for FAM_VIC and FAM, VIC for VIC, and the 2D chart for
                // FAM_VERSUS_VIC. Other types ignore it. Writing only on mismatch avoids firing
                // that box's handler needlessly.
                if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked != checkBoxHeatMap.Checked)
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked = checkBoxHeatMap.Checked;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC)
            {
                if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked != checkBoxHeatMap.Checked)
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked = checkBoxHeatMap.Checked;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                if (qsFAMvsVICZedChartCtrl1.checkBoxIntensity.Checked != checkBoxHeatMap.Checked)
                    qsFAMvsVICZedChartCtrl1.checkBoxIntensity.Checked = checkBoxHeatMap.Checked;
            }
        }

        /// <summary>
        /// High contrast redraws only the affected views. The 2D amplitude view goes through
        /// DisplayFAMVersusVIC, and the intensity views go through showChartDisplay with false as
        /// the first flag. Other types do nothing.
        /// </summary>
        private void checkBoxHiContrast_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
                DisplayFAMVersusVIC(true);

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC ||
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM ||
                MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC)
            {
                showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, false, true);
            }
        }

        private void checkBoxInvertRatioCharts_CheckedChanged(object sender, EventArgs e)
        {
            // The algorithm-level InvertRatioCharts flag is stored on every change, even when no
            // ratio chart is showing, so a later switch to a ratio chart picks up the new value.
            // The UI sync below runs only for RATIO and RATIO_2.
            QSAlgorithms.InvertRatioCharts = checkBoxInvertRatioCharts.Checked;

            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.RATIO &&
                MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.RATIO_2)
                return;

            // Forces an immediate repaint of the check box before the label updates and the chart
            // rebuild.
            checkBoxInvertRatioCharts.Invalidate();
            checkBoxInvertRatioCharts.Update();

            // Update this check box upon user changes
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxInvertRatioCharts.Checked = checkBoxInvertRatioCharts.Checked;

            // RATIO and RATIO_2 do the same work. The Ratio and Ratio 2 label texts are updated
            // both in the table inside this charts form and in the separate analyze table control,
            // then the chart is rebuilt.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.SetRatioLabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.SetRatio2LabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.SetRatioLabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.SetRatio2LabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChart();
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.SetRatioLabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsTableCtrl1.SetRatio2LabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.SetRatioLabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.SetRatio2LabelText(checkBoxInvertRatioCharts.Checked);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.UpdateChart();
            }
        }

        /// <summary>
        /// Enables or disables the options button of whichever chart control shows the current
        /// type, and FAM_VIC sets both the FAM and VIC buttons. FAM_CONCENTRATION,
        /// VIC_CONCENTRATION and CUSTOM match no branch, so nothing changes for them.
        /// </summary>
        public void EnableChartOptions(bool Enable = true)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions.Enabled = Enable;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                // The 2D chart's FAM options button is the one toggled for FAM_VERSUS_VIC.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.textBorderlessButtonChartFAMOptions.Enabled = Enable;
            }

            // there is no charts options for CUSTOM 
        }

        /// <summary>
        /// Selects a chart from an analysis type by simulating a click on the matching button, so
        /// that button's own handler performs the switch. It returns true only when a click was
        /// made. For example, CopyNumber with borderlessButtonCNV enabled gives true, while a
        /// disabled button or any other analysis type gives false and leaves the chart as it was.
        /// </summary>
        public bool SetChartType(AnalysisTypes analysisType)
        {
            switch(analysisType)
            {
                case AnalysisTypes.CopyNumber:  // CNV assay
                    if(borderlessButtonCNV.Enabled)
                        borderlessButtonCNV.PerformClick();
                    else
                        return false;
                    break;
                case AnalysisTypes.Amplitude2D: // AutoThreshold assay
                    if(borderlessButtonFAMvsVICZed.Enabled)
                        borderlessButtonFAMvsVICZed.PerformClick();
                    else
                        return false;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Designer components are released only when disposing is true, that is on explicit
        /// disposal and not from a finalizer. The base class disposal runs afterwards in either
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
