/*
 * Hosts the analysis chart and a collapsible scale-options panel whose checkboxes and range boxes
 * are shared by three chart types: CNV, ratio and events. Each type keeps its own axis ranges and
 * auto or fixed Y-scale flags in public fields, and the active type is read from
 * MainForm.QSMainForm.QSAnalyzeChartType. Opening the panel copies the active type's stored flags
 * back into the shared checkboxes and reads the chart's current axes into the text boxes. Toggling
 * Auto Y Scale records the choice for that type, then dispatches to a per-type routine. That
 * routine enables or disables the manual inputs, recalculates the axis scales, applies the manual
 * scale and may redraw. Every handler saves the shared SkipUpdate flag, raises it while it changes
 * controls itself, and restores the saved value afterwards instead of forcing false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSCNVChartCtrl : UserControl
    {
        #region Public Vars

        /// <summary>
        /// One axis range per chart type and direction. The options handler fills the Max, Min and
        /// Interval of the active type's pair from the chart through out parameters. The auto-scale
        /// routines zero the X Interval of their type when the X axis is logarithmic.
        /// </summary>
        public QSAxis XAxisRatio = new QSAxis(100, 0, 20);
        public QSAxis XAxisCNV = new QSAxis(100, 0, 20);
        public QSAxis XAxisEvents = new QSAxis(100, 0, 20);
        public QSAxis YAxisRatio = new QSAxis(100, 0, 20);
        public QSAxis YAxisCNV = new QSAxis(100, 0, 20);
        public QSAxis YAxisEvents = new QSAxis(100, 0, 20);

        /// <summary>
        /// Per-type memory of the shared Auto Y Scale and Fixed Y Scale checkboxes. Opening the
        /// options panel copies the active type's pair back into the checkboxes, and the auto-scale
        /// handlers write the checkbox state here. Turning auto on clears that type's fixed flag,
        /// so both flags are not left true together.
        /// </summary>
        public bool autoCNVYScale = true;
        public bool autoCNVYFixedScale = false;
        public bool autoCNVErrorBars = true;
        public bool autoCNVPoissonErrorBars = true;

        public bool autoRatioYScale = true;
        public bool autoRatioYFixedScale = false;
        public bool autoRatioErrorBars = true;
        public bool autoRatioPoissonErrorBars = true;

        public bool autoEventsYScale = true;
        public bool autoEventsYFixedScale = false;
        public bool autoEventsErrorBars = true;
        public bool autoEventsPoissonErrorBars = true;


        public bool CNVXName = true;
        public bool CNVXValue = false;
        public bool CNVXWell = false;
        public bool CNVXLog = false;
        public bool CNVYLog = false;

        public bool RatioXName = true;
        public bool RatioXValue = false;
        public bool RatioXWell = false;
        public bool RatioXLog = false;
        public bool RatioYLog = false;

        public bool CNVAutoScale = true;
        public bool CNVFixedScale = false;

        public bool RatioAutoScale = true;
        public bool RatioFixedScale = false;

        public bool EventXName = true;
        public bool EventXValue = false;
        public bool EventXWell = false;
        public bool EventXLog = false;
        public bool EventYLog = false;
        public bool EventAutoScale = true;
        public bool EventFixedScale = false;

        private bool QSMouseDown = false;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        public Panel panelMainCNV;
        public Panel panelTopLeft;
        public Button buttonCopy;
        public BorderlessButton buttonPrint;
        public Button buttonZoomOut;
        public Panel panelScale;
        public TextBorderlessButton textBorderlessButtonChartOptions;
        public TextBox textBoxXMin;
        public TextBorderlessButton textBorderlessButtonXMin;
        public CheckBox checkBoxShowPoissonErrorBars;
        public TextBox textBoxYMin;
        private TextBorderlessButton textBorderlessButtonScale;
        public TextBorderlessButton textBorderlessButtonYMin;
        public TextBox textBoxXInterval;
        public TextBox textBoxXMax;
        public TextBox textBoxYInterval;
        public TextBox textBoxYMax;
        public TextBorderlessButton textBorderlessButtonXInterval;
        public TextBorderlessButton textBorderlessButtonXMax;
        public CheckBox checkBoxShowErrorBars;
        public CheckBox checkBoxFixedYScale;
        public TextBorderlessButton textBorderlessButtonSetManualScale;
        public TextBorderlessButton textBorderlessButtonYInterval;
        public CheckBox checkBoxAutoYScale;
        public TextBorderlessButton textBorderlessButtonYMax;
        public Panel panelEvents;
        public CheckBox checkBoxEventsTotal;
        public CheckBox checkBoxEventsNeg;
        public CheckBox checkBoxEventsPos;
        public CheckBox checkBoxVICEvents;
        public CheckBox checkBoxFAMEvents;
        public CheckBox checkBoxXLogScale;
        public Panel panelAxisName;
        public CheckBox checkBoxLabel;
        public CheckBox checkBoxNameXLabel;
        public CheckBox checkBoxWellXLabel;
        public CheckBox checkBoxValue;
        public CheckBox checkBoxMerge;
        public CheckBox checkBoxLogScale;
        public QSChart chart;
        private ToolTip toolTip1;
        public RadioButton radioButton1;
        public RadioButton radioButton2;
        public RadioButton radioButton3;
        public CheckBox checkBoxShow68Percent;

        #endregion

        #region Public Constructor

        /// <summary>
        /// Builds the designer controls, then rescales the chart's axis fonts and auto-size limits
        /// by MainForm.scaleRatioY. For example, a ratio of 1.25 gives an X label font of 10 pt, X
        /// auto-fit bounds of 7 to 10 and an X maximum auto size of 87.5.
        /// </summary>
        public QSCNVChartCtrl()
        {
            InitializeComponent();
            // A ratio of exactly 1 leaves the designer's fonts and sizes untouched.
            if (MainForm.scaleRatioY != 1)
            {
                chart.ChartAreas["Default"].AxisX.LabelStyle.Font =
                    new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 8), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                chart.ChartAreas["Default"].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", (float)(MainForm.scaleRatioY * 12), System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // The (int) cast truncates and Math.Max keeps each auto-fit bound at 5 or more. So
                // a ratio of 1.25 gives 7 from 6 × 1.25 = 7.5, and a ratio of 0.5 lifts both X
                // bounds from 4 and 3 up to 5.
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 8));

                chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 6));

                // The axis auto-size cap is scaled from 70 by the same ratio, and the Y axis below
                // uses the same rule.
                chart.ChartAreas["Default"].AxisX.MaximumAutoSize = (float)(MainForm.scaleRatioY * 70);

                // Y labels start from 12 pt rather than 8, so their font and maximum auto-fit size
                // grow faster: a ratio of 1.25 gives 15.
                chart.ChartAreas["Default"].AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                chart.ChartAreas["Default"].AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", (float)(MainForm.scaleRatioY * 12), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 12));
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize = Math.Max(5, (int)(MainForm.scaleRatioY * 6));
                chart.ChartAreas["Default"].AxisY.MaximumAutoSize = (float)(MainForm.scaleRatioY * 70);
            }
        }
        #endregion

        /// <summary>
        /// Handles the Options/Hide button, whose caption holds the panel state: "Options" means
        /// the panel is closed and this event opens it. Opening sets error-bar option visibility
        /// for the active chart type, restores that type's stored auto and fixed Y flags into the
        /// shared checkboxes, and loads the current axis ranges into the text boxes. Closing
        /// re-enables the log-scale checkboxes and the events and axis-name panels. Both paths then
        /// set interval-box visibility and X-axis tick settings from the chart's current log state.
        /// </summary>
        private void textBorderlessButtonChartCNVOptions_CheckedChanged(object sender, EventArgs e)
        {
            if (textBorderlessButtonChartOptions.Text == "Options")
            {
                textBorderlessButtonChartOptions.Text = "Hide";

                // Per-type state is pushed into the shared controls only when opening. The switch
                // has no default, so for any other chart type only the caption changes.
                switch (MainForm.QSMainForm.QSAnalyzeChartType)
                {
                    case MainForm.ChartType.CNV:
                        // In CNV mode the plain error-bar option is offered only while
                        // checkBoxMerge is checked, while the Poisson option is always shown. The
                        // ratio and events cases hide both.
                        checkBoxShowErrorBars.Visible = checkBoxMerge.Checked;
                        checkBoxShowPoissonErrorBars.Visible = true;
                        // SkipUpdate is saved and raised so that setting the checkboxes below,
                        // which can fire their CheckedChanged handlers, only records flags instead
                        // of recalculating and redrawing. The saved value is put back afterwards,
                        // so suppression that an outer caller had set survives.
                        bool skipCNVUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                        // initialize the CNV auto settings if required.
                        if (checkBoxFixedYScale.Checked != autoCNVYFixedScale)
                        {
                            // Fixed is restored before Auto because the auto handler clears Fixed
                            // whenever Auto turns on while Fixed is checked. The != guards skip
                            // assignments that would not change the checkbox.
                            checkBoxFixedYScale.Checked = autoCNVYFixedScale;
                        }
                        if (checkBoxAutoYScale.Checked != autoCNVYScale)
                        {
                            checkBoxAutoYScale.Checked = autoCNVYScale;
                        }

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipCNVUpdate;
                        // Fills the Y text boxes and the CNV Y axis fields from the chart's Y axis
                        // through out parameters. The X range is read only when checkBoxValue is
                        // checked, because the X range controls are only managed in that mode.
                        QSAnalyzeCharts.setChartDefaultSettings(textBoxYMax, textBoxYMin, textBoxYInterval, out YAxisCNV.Max, out YAxisCNV.Min, out YAxisCNV.Interval, chart.ChartAreas["Default"].AxisY);
                        if (checkBoxValue.Checked)
                            QSAnalyzeCharts.setChartDefaultSettings(textBoxXMax, textBoxXMin, textBoxXInterval, out XAxisCNV.Max, out XAxisCNV.Min, out XAxisCNV.Interval, chart.ChartAreas["Default"].AxisX);

                        break;

                    // Events charts offer neither error-bar option.
                    case MainForm.ChartType.EVENTS:
                        checkBoxShowErrorBars.Visible = false;
                        checkBoxShowPoissonErrorBars.Visible = false;
                        bool skipEventsUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                        // initialize the Events auto settings if required.

                        if (checkBoxFixedYScale.Checked != autoEventsYFixedScale)
                        {
                            checkBoxFixedYScale.Checked = autoEventsYFixedScale;
                        }

                        if (checkBoxAutoYScale.Checked != autoEventsYScale)
                        {
                            checkBoxAutoYScale.Checked = autoEventsYScale;
                        }

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipEventsUpdate;
                        QSAnalyzeCharts.setChartDefaultSettings(textBoxYMax, textBoxYMin, textBoxYInterval, out YAxisEvents.Max, out YAxisEvents.Min, out YAxisEvents.Interval, chart.ChartAreas["Default"].AxisY);
                        if (checkBoxValue.Checked)
                            QSAnalyzeCharts.setChartDefaultSettings(textBoxXMax, textBoxXMin, textBoxXInterval, out XAxisEvents.Max, out XAxisEvents.Min, out XAxisEvents.Interval, chart.ChartAreas["Default"].AxisX);
                        break;

                    case MainForm.ChartType.RATIO:
                        checkBoxShowErrorBars.Visible = false;
                        checkBoxShowPoissonErrorBars.Visible = false;
                        bool skipRatioUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

                        // initialize the Ratio auto settings if required.

                        if (checkBoxFixedYScale.Checked != autoRatioYFixedScale)
                        {
                            checkBoxFixedYScale.Checked = autoRatioYFixedScale;
                        }

                        if (checkBoxAutoYScale.Checked != autoRatioYScale)
                        {
                            checkBoxAutoYScale.Checked = autoRatioYScale;
                        }

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipRatioUpdate;
                        QSAnalyzeCharts.setChartDefaultSettings(textBoxYMax, textBoxYMin, textBoxYInterval, out YAxisRatio.Max, out YAxisRatio.Min, out YAxisRatio.Interval, chart.ChartAreas["Default"].AxisY);
                        if (checkBoxValue.Checked)
                            QSAnalyzeCharts.setChartDefaultSettings(textBoxXMax, textBoxXMin, textBoxXInterval, out XAxisRatio.Max, out XAxisRatio.Min, out XAxisRatio.Interval, chart.ChartAreas["Default"].AxisX);
                        break;

                }// end switch

            }
            else
            {
                // Closing only flips the caption back and re-enables the axis controls. The stored
                // flags and axis fields are left as they are.
                textBorderlessButtonChartOptions.Text = "Options";

                checkBoxLogScale.Enabled = true;
                checkBoxXLogScale.Enabled = true;
                panelEvents.Enabled = true;
                panelAxisName.Enabled = true;
            }

            // The Y interval input is hidden while the Y axis is logarithmic and shown otherwise.
            // The same rule runs in each auto-scale routine.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            if (checkBoxValue.Checked)
            {
                // X settings change only when checkBoxValue is checked. On a logarithmic X axis
                // the major interval is set to 0, which lets the chart choose it, and minor ticks
                // and grid lines are placed at interval 1. On a linear axis the minor intervals go
                // back to 0, the log base is reset to 10, and minor ticks and grid are switched
                // off.
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;

                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    // Inside this branch checkBoxValue is already true, so these lines simply show
                    // the X interval input.
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;

                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;

                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;

                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
            }

            // Called on both paths, after the caption has been flipped and the interval inputs
            // updated, with the scale panel and both buttons.
            QSAnalyzeCharts.setChartOptionsPanel(panelScale, textBorderlessButtonChartOptions, textBorderlessButtonSetManualScale);
        }

        /// <summary>
        /// Applies the current state of the shared Auto Y Scale checkbox. It stores the state for
        /// the active chart type and enables the manual range inputs only when auto is off. It then
        /// recalculates the scale and, when checkBoxValue is checked, does the same for the X
        /// inputs and axis. If no outer caller had SkipUpdate raised, it applies the active type's
        /// manual scale and redraws, but the redraw happens only for a CNV chart. The event handler
        /// calls this variant only while the CNV chart is active, which is why it zeroes XAxisCNV.
        /// </summary>
        public void checkBoxCNVAutoYScale_CheckedChanged()
        {
            // SkipUpdate stays raised for the whole recalculation so that setting chart and
            // control properties does not start nested updates. It is restored just before the
            // early return below.
            bool skipCNVUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                autoCNVYScale = checkBoxAutoYScale.Checked;
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    autoRatioYScale = checkBoxAutoYScale.Checked;
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        autoEventsYScale = checkBoxAutoYScale.Checked;
                    }

            // One chained assignment gives the Set button and all Y min, max and interval inputs a
            // single enabled state. They are enabled only when auto Y scaling is off.
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled =
            textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled =
            textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            // This call sets only the first boolean flag. The call after the X settings sets only
            // the fourth, so the recalculation runs again once the X axis is configured.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, true, false, false, false, false, false);
            // the x-axis might be affected if the y-axis isValueType is log and we're auto scaling and the x-axis value range was outside of the new y-axis value range.
            if (checkBoxValue.Checked)
            {
                // The X range inputs follow the Y auto checkbox, so turning auto Y scaling on also
                // locks the X min, max and interval.
                textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled =
                textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !checkBoxAutoYScale.Checked;

                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;

                    // The stored CNV X interval is zeroed along with the chart's X interval,
                    // keeping the two in step while the axis is logarithmic.
                    XAxisCNV.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;

                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;

                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, false, false, false, true, false, false);
            }
            else
            {
                // Without checkBoxValue the X inputs are left alone, and only a logarithmic X axis
                // has its interval reset to 0. The ratio and events routines have no such branch.
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;
                }
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipCNVUpdate;
            // When an outer caller had SkipUpdate raised, the method stops here. Flags, inputs and
            // the recalculated scale are already set, but the manual scale is not applied and
            // nothing is redrawn.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            // Dispatches to the manual-scale routine of the active chart type, passing false.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                textBorderlessButtonCNVSetManualScale_CheckedChanged(false);
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
                    }

            // refresh cnv chart only
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }

        }

        /// <summary>
        /// Event handler for the shared Auto Y Scale checkbox. It records the new state for the
        /// active chart type while SkipUpdate is raised, clearing that type's fixed flag and
        /// checkbox when auto is on. It continues only if no outer caller had SkipUpdate raised. It
        /// then marks QSAnalyzeCharts.InSharedInitializeMethod while the type's parameterless
        /// routine runs and finally reloads the selected wells in the table. For example, when the
        /// Options button restores stored flags with SkipUpdate raised, this handler only stores
        /// the value and returns.
        /// </summary>
        public void checkBoxCNVAutoYScale_CheckedChanged(object sender, System.EventArgs e)
        {
            // Raised here as well because unchecking Fixed below can fire another handler, and
            // that handler should only record its flag.
            bool skipCNVUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            // store value in appropriate chart area
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                autoCNVYScale = checkBoxAutoYScale.Checked;
                if (autoCNVYScale && checkBoxFixedYScale.Checked)
                {
                    // we cannot have both Auto-Scale and Fixed enabled.
                    autoCNVYFixedScale = false; // update fixed scale value first, the update the ctrl.
                    checkBoxFixedYScale.Checked = false;
                }
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    autoRatioYScale = checkBoxAutoYScale.Checked;
                    if (autoRatioYScale && checkBoxFixedYScale.Checked)
                    {
                        // we cannot have both Auto-Scale and Fixed enabled.
                        autoRatioYFixedScale = false; // update fixed scale value first, the update the ctrl.
                        checkBoxFixedYScale.Checked = false;
                    }
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        autoEventsYScale = checkBoxAutoYScale.Checked;
                        if (autoEventsYScale && checkBoxFixedYScale.Checked)
                        {
                            // we cannot have both Auto-Scale and Fixed enabled.
                            autoEventsYFixedScale = false; // update fixed scale value first, the update the ctrl.
                            checkBoxFixedYScale.Checked = false;
                        }
                    }
            // The saved value is restored before it is tested, so the early return depends only on
            // the caller's state and not on this method's own suppression.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipCNVUpdate;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            // Set true only while the per-type routine runs and reset to false right after it.
            QSAnalyzeCharts.InSharedInitializeMethod = true;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                checkBoxCNVAutoYScale_CheckedChanged();
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    checkBoxRatioAutoYScale_CheckedChanged();
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        checkBoxEventsAutoYScale_CheckedChanged();
                    }

            QSAnalyzeCharts.InSharedInitializeMethod = false;
            // Runs after the chart work for every chart type, always with false as its argument.
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
        }


        /// <summary>
        /// Ratio counterpart of the parameterless CNV routine, called by the handler only for ratio
        /// charts. It differs in zeroing XAxisRatio on a logarithmic X axis and in leaving the X
        /// axis untouched when checkBoxValue is unchecked. Its final redraw still fires only for
        /// CNV, so for a ratio chart it ends after the manual-scale call.
        /// </summary>
        private void checkBoxRatioAutoYScale_CheckedChanged()
        {
            bool skipRatioUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                autoCNVYScale = checkBoxAutoYScale.Checked;
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    autoRatioYScale = checkBoxAutoYScale.Checked;
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        autoEventsYScale = checkBoxAutoYScale.Checked;
                    }

            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled =
            textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled =
            textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {

                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, true, false, false, false, false, false);
            // the x-axis might be affected if the y-axis isValueType is log and we're auto scaling and the x-axis value range was outside of the new y-axis value range.
            if (checkBoxValue.Checked)
            {
                textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled =
                textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !checkBoxAutoYScale.Checked;

                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;

                    XAxisRatio.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;

                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;


                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }

                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, false, false, false, true, false, false);
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipRatioUpdate;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                textBorderlessButtonCNVSetManualScale_CheckedChanged(false);
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
                    }

            // refresh cnv chart only
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        /// <summary>
        /// Events counterpart, called by the handler only for events charts. Apart from zeroing
        /// XAxisEvents, it follows the ratio routine step for step, including skipping the CNV-only
        /// redraw.
        /// </summary>
        private void checkBoxEventsAutoYScale_CheckedChanged()
        {
            bool skipEventsUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                autoCNVYScale = checkBoxAutoYScale.Checked;
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    autoRatioYScale = checkBoxAutoYScale.Checked;
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        autoEventsYScale = checkBoxAutoYScale.Checked;
                    }

            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled =
            textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled =
            textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;


            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }

            // recalculate and display new scale values.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, true, false, false, false, false, false);
            // the x-axis might be affected if the y-axis isValueType is log and we're auto scaling and the x-axis value range was outside of the new y-axis value range.
            if (checkBoxValue.Checked)
            {
                textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled =
                textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled = textBoxXInterval.Enabled = !checkBoxAutoYScale.Checked;

                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    textBoxXInterval.Visible = false;
                    textBorderlessButtonXInterval.Visible = false;

                    // The events chart's stored X interval is the one cleared here, matching the
                    // chart axis reset beside it.
                    XAxisEvents.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    textBoxXInterval.Visible = checkBoxValue.Checked;
                    textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                    chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0.0;
                    chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;

                    chart.ChartAreas["Default"].AxisX.Interval = 0.0;

                    chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }
                MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
                    chart, false, false, false, true, false, false);
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipEventsUpdate;
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                textBorderlessButtonCNVSetManualScale_CheckedChanged(false);
            }
            else
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                }
                else
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
                    }

            // refresh cnv chart only
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }


    }
}
