/*
 * Keeps the concentration chart's option controls, axis settings and redraws in step with each
 * other and with the shared analysis form reached through
 * MainForm.QSMainForm.QSAnalyzeChartsForm1. Each handler reads that form's SkipUpdate flag, chart
 * type and data flags from HasFAM_VIC_CNV_Ratio, then changes check boxes, radio buttons, axis
 * text fields and the "Default" chart area. Setting a control's Checked from code raises that
 * control's own change event, so many handlers set one control and return at once, leaving the
 * redraw to the handler that event reaches. A redraw through showChartDisplay happens only when
 * the chart type is FAM, VIC or FAM_VIC concentration. SetConcOptions is the central refresh: it
 * enables series choices by available data, reloads axis defaults, sets which Y2 fields are shown,
 * and then calls SetConcXOptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : UserControl
    {
        /// <summary>
        /// Applies or clears fixed scaling on the X, Y and Y2 axes when the fixed-scale box
        /// changes. All the fixed-scale flags take the box's value, and turning fixed scale on
        /// clears auto scale and every auto-scale flag, so the two modes are never both on.
        /// </summary>
        private void checkBoxConcFixedScale_CheckedChanged(object sender, EventArgs e)
        {
            // SkipUpdate is raised while checkBoxAutoScale is changed, so any handler raised by
            // that change that tests the flag does nothing. The old value is kept so that a caller
            // that had already set it keeps it afterwards.
            bool savedSkip = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            autoConcYFixedScale = autoConcY2CNVFixedScale = autoConcY2VICConcFixedScale = checkBoxFixedScale.Checked;
            if (autoConcYFixedScale && checkBoxAutoScale.Checked)
            {
                checkBoxAutoScale.Checked = autoConcYScale = autoConcY2CNVScale = autoConcY2RatioScale = autoConcY2VICConcScale = false;
            }
            // After restoring, a true value means the caller is batching changes, so the scale is
            // not applied on this pass.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = savedSkip;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            if (autoConcYFixedScale)
            {
                // Passes true only when fixed scale is on and every stored fixed value of the Y
                // axis matches the pattern tested here (0 min, max and interval, -1 min log, 0 max
                // log); any other stored value passes false. The X and Y2 checks below use the
                // same pattern.
                if (checkBoxFixedScale.Checked && YAxis.FixedMin == 0 && YAxis.FixedMax == 0 && YAxis.FixedInterval == 0 && YAxis.FixedMinLog == -1 && YAxis.FixedMaxLog == 0)
                {
                    textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY);
                }
                else
                {
                    textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY);
                }
                if (checkBoxFixedScale.Checked && XAxis.FixedMin == 0 && XAxis.FixedMax == 0 && XAxis.FixedInterval == 0 && XAxis.FixedMinLog == -1 && XAxis.FixedMaxLog == 0)
                {
                    textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisX);
                }
                else
                {
                    textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisX);
                }
                // Y2 has one axis object but separate stored settings per series: CNV and Ratio
                // selections test their own settings, and any other selection tests Y2AxisConc.
                if (radioButtonShowCNV.Checked)
                {
                    if (checkBoxFixedScale.Checked && Y2AxisCNV.FixedMin == 0 && Y2AxisCNV.FixedMax == 0 && Y2AxisCNV.FixedInterval == 0 && Y2AxisCNV.FixedMinLog == -1 && Y2AxisCNV.FixedMaxLog == 0)
                    {
                        textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY2);
                    }
                    else
                    {
                        textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY2);
                    }
                }
                else if (radioButtonShowRatio.Checked)
                {
                    if (checkBoxFixedScale.Checked && Y2AxisRatio.FixedMin == 0 && Y2AxisRatio.FixedMax == 0 && Y2AxisRatio.FixedInterval == 0 && Y2AxisRatio.FixedMinLog == -1 && Y2AxisRatio.FixedMaxLog == 0)
                    {
                        textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY2);
                    }
                    else
                    {
                        textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY2);
                    }
                }
                else
                {
                    if (checkBoxFixedScale.Checked && Y2AxisConc.FixedMin == 0 && Y2AxisConc.FixedMax == 0 && Y2AxisConc.FixedInterval == 0 && Y2AxisConc.FixedMinLog == -1 && Y2AxisConc.FixedMaxLog == 0)
                    {
                        textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY2);
                    }
                    else
                    {
                        textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"], chart.ChartAreas["Default"].AxisY2);
                    }
                }
            }
            else
            {
                // With fixed scale off, the one-argument overload is called once instead of once
                // per axis.
                textBorderlessButtonConcSetManualScale_CheckedChanged(false);
            }
        }

        /// <summary>
        /// Redraws the current chart so the error-bar choice shows. Chart types other than the
        /// three concentration types are left as they are.
        /// </summary>
        private void checkBoxShowConcErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        /// <summary>
        /// Same redraw rule as the ordinary error-bar box, for the Poisson error-bar box.
        /// </summary>
        private void checkBoxShowConcPoissonErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        /// <summary>
        /// Shows or hides the secondary Y axis and its manual-scale fields. When the axis is turned
        /// on for a single-channel chart and no series is selected for it yet, one is chosen and
        /// the method returns, so the redraw at the end is skipped on that pass. Example: with FAM
        /// and VIC data, no CNV data and nothing selected, VIC is checked and the method returns.
        /// </summary>
        private void checkBoxShowY2Axis_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowY2Axis.Checked == true)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    // Only the first five flags are used; the last three outputs are discarded.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out bool hasFAM, out bool hasVIC, out bool hasCNV, out bool hasRatio, out bool hasRatio2, out _, out _, out _);
                    if (hasFAM == true)
                    {
                        // VIC wins only when FAM and VIC data both exist, VIC, Ratio and Ratio2
                        // are all unselected, and CNV is either unselected or has no data.
                        if (hasVIC == true && radioButtonShowVIC.Checked == false && radioButtonShowRatio.Checked == false && radioButtonShowRatio2.Checked == false && (hasCNV == true && radioButtonShowCNV.Checked == false || hasCNV == false))
                        {
                            radioButtonShowVIC.Checked = true;
                            return;
                        }
                    }
                    // The fallbacks are tried in the order CNV, Ratio, Ratio2, and each fires only
                    // when no series radio button is already checked. If one already is, the code
                    // falls through to enable the axis and redraw.
                    if (hasCNV == true && radioButtonShowCNV.Checked == false && radioButtonShowVIC.Checked == false && radioButtonShowRatio.Checked == false && radioButtonShowRatio2.Checked == false)
                    {
                        radioButtonShowCNV.Checked = true;
                        return;
                    }
                    else if (hasRatio == true && radioButtonShowRatio.Checked == false && radioButtonShowVIC.Checked == false && radioButtonShowRatio2.Checked == false && radioButtonShowCNV.Checked == false)
                    {
                        radioButtonShowRatio.Checked = true;
                        return;
                    }
                    else if (hasRatio2 == true && radioButtonShowRatio2.Checked == false && radioButtonShowVIC.Checked == false && radioButtonShowCNV.Checked == false && radioButtonShowRatio.Checked == false)
                    {
                        radioButtonShowRatio2.Checked = true;
                        return;
                    }
                }
                else
                {
                    // On the FAM_VIC chart the Y2 fields are shown directly. The interval fields
                    // are hidden when Y2 is logarithmic, matching the X axis handling in
                    // SetConcXOptions.
                    if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        textBoxY2Interval.Visible = false;
                        textBorderlessButtonY2Interval.Visible = false;
                    }
                    else
                    {
                        textBoxY2Interval.Visible = true;
                        textBorderlessButtonY2Interval.Visible = true;
                    }
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = true;
                }
                chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.True;
                // The manual min, max and interval fields can be edited only while auto scale is
                // off. This is set in both branches so the fields are right the next time they are
                // shown.
                textBorderlessButtonY2Max.Enabled = textBoxY2Max.Enabled = textBorderlessButtonY2Min.Enabled = textBoxY2Min.Enabled = textBorderlessButtonY2Interval.Enabled = textBoxY2Interval.Enabled = !checkBoxAutoScale.Checked;
            }
            else
            {
                textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                textBorderlessButtonY2Max.Enabled = textBoxY2Max.Enabled = textBorderlessButtonY2Min.Enabled = textBoxY2Min.Enabled = textBorderlessButtonY2Interval.Enabled = textBoxY2Interval.Enabled = !checkBoxAutoScale.Checked;
                chart.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                // Turning the axis off moves the selection to None and returns. The later branches
                // run only when None is already checked while another series button is still
                // checked, and they uncheck that one.
                if (radioButtonShowNone.Checked == false)
                {
                    radioButtonShowNone.Checked = true;
                    return;
                }
                else if (radioButtonShowVIC.Checked == true)
                {
                    radioButtonShowVIC.Checked = false;
                    return;
                }
                else if (radioButtonShowCNV.Checked == true)
                {
                    radioButtonShowCNV.Checked = false;
                    return;
                }
                else if (radioButtonShowRatio.Checked == true)
                {
                    radioButtonShowRatio.Checked = false;
                    return;
                }
                else if (radioButtonShowRatio2.Checked == true)
                {
                    radioButtonShowRatio2.Checked = false;
                    return;
                }
            }
            // Reached when Y2 was turned on with a series already chosen, on the FAM_VIC chart, or
            // when no series reset above returned early.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        /// <summary>
        /// Reacts to the CNV radio button. It does nothing while SkipUpdate is set and disables the
        /// invert-ratio box, which the Ratio handler enables again.
        /// </summary>
        private void checkBoxShowCNV_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            checkBoxInvertRatioCharts.Enabled = false;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                // When the uncharted-wells list is in use, both CNV and Ratio lists are emptied
                // before the chart is rebuilt, and UpdateDisplay at the end refills the view from
                // whatever the redraw collects.
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                // DataSource is cleared first because a WinForms ListBox does not allow its Items
                // collection to be changed while a DataSource is set.
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
            }
            if (radioButtonShowCNV.Checked == true)
            {
                // If Y2 is hidden, checking the box raises its change event and the method draws
                // nothing itself. The box is enabled afterwards, because SetConcOptions can leave
                // it disabled when FAM and VIC data are not both present.
                if (checkBoxShowY2Axis.Checked == false)
                {
                    checkBoxShowY2Axis.Checked = true;
                    if (checkBoxShowY2Axis.Enabled == false)
                    {
                        checkBoxShowY2Axis.Enabled = true;
                    }
                }
                else
                {
                    // Minor grid lines and tick marks are turned off on both Y axes before the
                    // redraw, so the two scales show only major marks.
                    chart.ChartAreas["Default"].AxisY.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY.MinorTickMark.Enabled = false;
                    chart.ChartAreas["Default"].AxisY2.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY2.MinorTickMark.Enabled = false;
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    }
                }
            }
            // Runs on both paths, including when the radio button was unchecked, so the list view
            // is refreshed after it was cleared above.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
            }
        }

        /// <summary>
        /// Same flow as the CNV handler, for the Ratio radio button, but the invert-ratio box is
        /// enabled here.
        /// </summary>
        private void checkBoxShowRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
            {
                return;
            }
            checkBoxInvertRatioCharts.Enabled = true;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out bool hasFAM, out bool hasVIC, out bool hasCNV, out bool hasRatio, out bool hasRatio2, out _, out _, out _);
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedCNVItems.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UnchartedRatioItems.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedCNVWells.ClearSelected();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.DataSource = null;
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.Items.Clear();
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.listBoxUnchartedRatioWells.ClearSelected();
            }
            // As with CNV: a hidden Y2 axis is turned on and its change event takes over;
            // otherwise minor marks are cleared on both Y axes and the chart is redrawn.
            if (radioButtonShowRatio.Checked == true)
            {
                if (checkBoxShowY2Axis.Checked == false)
                {
                    checkBoxShowY2Axis.Checked = true;
                    if (checkBoxShowY2Axis.Enabled == false)
                    {
                        checkBoxShowY2Axis.Enabled = true;
                    }
                }
                else
                {
                    chart.ChartAreas["Default"].AxisY.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY.MinorTickMark.Enabled = false;
                    chart.ChartAreas["Default"].AxisY2.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisY2.MinorTickMark.Enabled = false;
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
                    }
                }
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.UpdateDisplay();
            }
        }

        /// <summary>
        /// Brings the options panel up to date with the data and chart type. It enables series
        /// choices, moves the selection away from a series with no data, reloads axis defaults from
        /// the text fields and axes, sets which Y2 fields are shown, and then applies the X axis
        /// rules. It ends with None selected if no other series is chosen.
        /// </summary>
        private void SetConcOptions()
        {
            // The analysis form's chart-selection buttons are set before the data flags are read,
            // and every enable state below follows those flags.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartSelectionRadioButtons();
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out bool hasFAM, out bool hasVIC, out bool hasCNV, out bool hasRatio, out bool hasRatio2, out _, out _, out _);
            radioButtonShowVIC.Enabled = hasVIC;
            // On the single-channel FAM or VIC charts there is no second channel to plot on Y2, so
            // VIC is disabled and unchecked there even when VIC data exists.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION || MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
            {
                radioButtonShowVIC.Enabled = false;
                if (radioButtonShowVIC.Checked)
                {
                    radioButtonShowVIC.Checked = false;
                }
            }
            // The assignment is made only when the value differs, so the control is not touched
            // when nothing changed.
            if (radioButtonShowCNV.Enabled != hasCNV)
            {
                radioButtonShowCNV.Enabled = hasCNV;
            }
            radioButtonShowRatio.Enabled = hasRatio;
            radioButtonShowRatio2.Enabled = hasRatio2;
            // If the selected series has lost its data, VIC is selected when it is enabled and the
            // method returns at once, so axis defaults and field visibility are not refreshed on
            // this pass. Otherwise None is selected and the pass continues.
            if ((hasCNV == false && radioButtonShowCNV.Checked == true) || (hasRatio == false && radioButtonShowRatio.Checked == true) || (hasRatio2 == false && radioButtonShowRatio2.Checked == true))
            {
                if (radioButtonShowVIC.Enabled)
                {
                    radioButtonShowVIC.Checked = true;
                    return;
                }
                radioButtonShowNone.Checked = true;
            }
            // The Y2 check box is usable only when both FAM and VIC data are present; otherwise it
            // stays disabled until a CNV or Ratio selection enables it.
            if (hasFAM == true && hasVIC == true)
            {
                checkBoxShowY2Axis.Enabled = true;
            }
            else
            {
                checkBoxShowY2Axis.Enabled = false;
            }

            // setChartDefaultSettings fills the stored Max, Min and Interval through out
            // parameters from the given text fields and axis. X is reloaded only while
            // checkBoxValue is checked.
            QSAnalyzeCharts.setChartDefaultSettings(textBoxYMax, textBoxYMin, textBoxYInterval, out YAxis.Max, out YAxis.Min, out YAxis.Interval, chart.ChartAreas["Default"].AxisY);
            if (checkBoxValue.Checked)
            {
                QSAnalyzeCharts.setChartDefaultSettings(textBoxXMax, textBoxXMin, textBoxXInterval, out XAxis.Max, out XAxis.Min, out XAxis.Interval, chart.ChartAreas["Default"].AxisX);
            }
            // Only one Y2 settings set is reloaded, chosen by the current selection. CNV is tested
            // by Enabled and the ratio buttons by Visible. Ratio and Ratio2 both load into
            // Y2AxisRatio, so they share one stored range. Any other selection loads Y2AxisConc.
            if (radioButtonShowCNV.Enabled && radioButtonShowCNV.Checked)
            {
                QSAnalyzeCharts.setChartDefaultSettings(textBoxY2Max, textBoxY2Min, textBoxY2Interval, out Y2AxisCNV.Max, out Y2AxisCNV.Min, out Y2AxisCNV.Interval, chart.ChartAreas["Default"].AxisY2);
            }
            else if (radioButtonShowRatio.Visible && radioButtonShowRatio.Checked)
            {
                QSAnalyzeCharts.setChartDefaultSettings(textBoxY2Max, textBoxY2Min, textBoxY2Interval, out Y2AxisRatio.Max, out Y2AxisRatio.Min, out Y2AxisRatio.Interval, chart.ChartAreas["Default"].AxisY2);
            }
            else if (radioButtonShowRatio2.Visible && radioButtonShowRatio2.Checked)
            {
                QSAnalyzeCharts.setChartDefaultSettings(textBoxY2Max, textBoxY2Min, textBoxY2Interval, out Y2AxisRatio.Max, out Y2AxisRatio.Min, out Y2AxisRatio.Interval, chart.ChartAreas["Default"].AxisY2);
            }
            else
            {
                QSAnalyzeCharts.setChartDefaultSettings(textBoxY2Max, textBoxY2Min, textBoxY2Interval, out Y2AxisConc.Max, out Y2AxisConc.Min, out Y2AxisConc.Interval, chart.ChartAreas["Default"].AxisY2);
            }
            // A first pass at Y2 field visibility; the log-axis and selection block that follows
            // can override it. On the FAM_VIC chart the fields follow the Y2 check box, and on
            // other charts they show whenever a series is selected.
            if (radioButtonShowNone.Checked == true)
            {
                textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    textBoxY2Interval.Visible = false;
                    textBorderlessButtonY2Interval.Visible = false;
                }
                else
                {
                    textBoxY2Interval.Visible = true;
                    textBorderlessButtonY2Interval.Visible = true;
                }
            }
            else
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                }
                else
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = true;
                }
            }
            // When the primary Y axis is logarithmic, a selected series with no data hides the Y2
            // fields. A selected series with data shows them, following the Y2 check box on the
            // FAM_VIC chart. Other selections show them only on FAM_VIC with the box checked.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                if (hasCNV == false && radioButtonShowCNV.Checked == true)
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                }
                else if (hasRatio == false && radioButtonShowRatio.Checked == true)
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                }
                else if (hasRatio2 == false && radioButtonShowRatio2.Checked == true)
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                }
                else if (hasCNV == true && radioButtonShowCNV.Checked == true)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = true;
                    }
                }
                else if (hasRatio == true && radioButtonShowRatio.Checked == true)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = true;
                    }
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                }
                else
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                }
                // Under a logarithmic Y axis both interval fields are hidden whatever was set
                // above; this follows the primary Y axis, not Y2.
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
                textBoxY2Interval.Visible = false;
                textBorderlessButtonY2Interval.Visible = false;
            }
            else if (radioButtonShowNone.Checked == true)
            {
                // With None selected and neither CNV nor Ratio data present, every Y2 field is
                // hidden.
                if (hasCNV == false && hasRatio == false)
                {
                    textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                }
                else
                {
                    if (hasCNV == true && radioButtonShowCNV.Checked == true)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                        {
                            textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                        }
                        else
                        {
                            textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = true;
                        }
                    }
                    else if (hasRatio == true && radioButtonShowCNV.Checked == true)
                    {
                        if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                        {
                            textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                        }
                        else
                        {
                            textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = true;
                        }
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        textBorderlessButtonY2Max.Visible = textBoxY2Max.Visible = textBorderlessButtonY2Min.Visible = textBoxY2Min.Visible = textBorderlessButtonY2Interval.Visible = textBoxY2Interval.Visible = false;
                    }
                }
            }
            else
            {
                // With a series selected and a linear Y axis, only the interval fields are changed
                // here. They follow the Y2 check box on the FAM_VIC chart and are always shown
                // otherwise, while the min and max fields keep the state set above.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    textBoxY2Interval.Visible = checkBoxShowY2Axis.Checked;
                    textBorderlessButtonY2Interval.Visible = checkBoxShowY2Axis.Checked;
                }
                else
                {
                    textBoxY2Interval.Visible = true;
                    textBorderlessButtonY2Interval.Visible = true;
                }
            }
            // The X axis rules run last because they depend only on checkBoxValue and the X axis
            // mode, not on the Y2 choices above.
            SetConcXOptions();
            // If the returns and resets above left no series checked, None is selected so one
            // radio button is always chosen.
            if (radioButtonShowVIC.Checked == false && radioButtonShowCNV.Checked == false && radioButtonShowRatio.Checked == false && radioButtonShowRatio2.Checked == false)
            {
                radioButtonShowNone.Checked = true;
            }
        }

        /// <summary>
        /// Sets the X axis interval fields and intervals by whether the axis is logarithmic. This
        /// only matters while checkBoxValue is checked, which is when the X settings are loaded in
        /// SetConcOptions.
        /// </summary>
        private void SetConcXOptions()
        {
            if (checkBoxValue.Checked == true)
            {
                // On a logarithmic axis the chart counts intervals in powers of the logarithm
                // base, so an interval of 1 gives one label, minor tick and minor grid line per
                // power, and a typed interval is not offered.
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;
                    chart.ChartAreas["Default"].AxisX.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    // For a linear axis an interval of 0 lets the chart pick its own spacing. The
                    // base is reset to 10, and minor marks are turned off so only the automatic
                    // major marks remain.
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
            }
            else
            {
                // Without checkBoxValue, only a logarithmic X axis is touched, and its interval is
                // returned to automatic.
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    chart.ChartAreas["Default"].AxisX.Interval = 0;
                }
            }
        }

        /// <summary>
        /// The button's caption holds the panel state: "Options" means closed and "Hide" means
        /// open, so the text must stay in step with the panel. Opening refreshes everything through
        /// SetConcOptions. Closing re-enables the log-scale boxes and the axis-name panel.
        /// </summary>
        private void textBorderlessButtonChartConcOptions_CheckedChanged(object sender, EventArgs e)
        {
            if (textBorderlessButtonChartOptions.Text == "Options")
            {
                textBorderlessButtonChartOptions.Text = "Hide";
                SetConcOptions();
            }
            else
            {
                textBorderlessButtonChartOptions.Text = "Options";
                checkBoxLogScale.Enabled = true;
                checkBoxXLogScale.Enabled = true;
                panelAxisName.Enabled = true;
            }
            // Runs on open and close alike, so the X interval fields match the axis mode before
            // the panel is laid out.
            SetConcXOptions();
            QSAnalyzeCharts.setChartOptionsPanel(panelScale, textBorderlessButtonChartOptions, textBorderlessButtonSetManualScale);
            if (textBorderlessButtonChartOptions.Text == "Hide")
            {
                // The extra 50 pixels are added after setChartOptionsPanel, so they add to
                // whatever width that call leaves when the panel is open.
                panelScale.Width += 50;
            }
            // Called last so the Y2 panel reflects the selections and field visibility set above.
            showY2Panel();
        }
    }
}
