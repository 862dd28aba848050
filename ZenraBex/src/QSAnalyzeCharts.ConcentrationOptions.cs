/*
 * Configures the concentration chart's axis-option controls and switches the view to the events
 * chart, along with small numeric helpers. SetConcOptions asks HasFAM_VIC_CNV_Ratio which channels
 * and ratios the loaded data contains. It enables the matching radio buttons, loads default axis
 * ranges through setChartDefaultSettings and decides which Y2 range and interval boxes are
 * visible. It then hands the X axis to SetConcXOptions.
 * CalculateMinConcentrationForAllSelectedWells folds the concentrations of the selected wells into
 * per-channel minima, and ExtractDecimalNumbers pulls the first number out of a string. The
 * events-button handler sets SkipUpdate on the charts form while it restores the events chart's
 * saved options, then clears it and charts the selected data once.
 */
using System;
using System.Windows.Forms;
using ZedGraph;
using System.Text.RegularExpressions;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Drawing.Printing;


using System.Management;
using System.Runtime.InteropServices.ComTypes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Net.Mail;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {

        /// <summary>
        /// Brings the concentration chart's option controls into line with the current data and
        /// chart type. Y2 box visibility is assigned more than once, and each later block
        /// overwrites the earlier ones. The last block that runs decides, and the logarithmic-Y
        /// block near the end takes precedence over the rest. The method reads the chart type and
        /// the current Checked states, so those must already be set when it is called.
        /// </summary>
        private void SetConcOptions()
        {
            // Filled by HasFAM_VIC_CNV_Ratio just below; these flags are this method's only source
            // for what data exists.
            bool HasFAM, HasVIC, HasFAM_VIC_Ratio, HasQBP_QXP_ratio, HasPERP_XPER_ratio, HasQBP_PERP_ratio, HasQXP_QPER_ratio, HasXPER_QPER_ratio;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.HasFAM_VIC_CNV_Ratio(out HasFAM, out HasVIC, out HasQBP_QXP_ratio, out HasFAM_VIC_Ratio, out HasQBP_PERP_ratio, out HasPERP_XPER_ratio, out HasQXP_QPER_ratio, out HasXPER_QPER_ratio);


            // Showing VIC is offered only when the data has both FAM and VIC; with either channel
            // alone the button is disabled.
            qsConcentrationChartCtrl1.radioButtonShowVIC.Enabled = (HasFAM && HasVIC);

            // Single-channel concentration charts never offer VIC. The button is disabled and, if
            // it was checked, unchecked, so it does not stay selected on a chart that cannot show
            // it.
            if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION) || (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION))
            {
                qsConcentrationChartCtrl1.radioButtonShowVIC.Enabled = false;
                qsConcentrationChartCtrl1.radioButtonShowVIC.Enabled = false;
                if (qsConcentrationChartCtrl1.radioButtonShowVIC.Checked)
                { qsConcentrationChartCtrl1.radioButtonShowVIC.Checked = false; }
            }


            // Each Y2 mode is offered only when its data exists. Later steps in this method read
            // these Enabled values, so they must be set before the Y2 defaults and box visibility
            // are chosen.
            qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled = HasQBP_QXP_ratio;
            qsConcentrationChartCtrl1.radioButtonShowRatio.Enabled = HasFAM_VIC_Ratio;
            qsConcentrationChartCtrl1.radioButtonShowRatio2.Enabled = HasQBP_PERP_ratio;

            // Allows user to manually show/hide the Y2 axis for Ch1+Ch2 Concentration chart, other Qnt, RP, CNV charts will always show the Y2 axis
            if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION) 
                || (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION) 
                || (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION))
            {
                qsConcentrationChartCtrl1.checkBoxShowY2Axis.Enabled = true;
            }
            else
            {
                qsConcentrationChartCtrl1.checkBoxShowY2Axis.Enabled = false;
            }

           // setChartDefaultSettings is given the Y text boxes and the chart's AxisY. It writes
           // YAxis.Max, Min and Interval through its out arguments, replacing the stored primary Y
           // range.
           setChartDefaultSettings(qsConcentrationChartCtrl1.textBoxYMax, qsConcentrationChartCtrl1.textBoxYMin, qsConcentrationChartCtrl1.textBoxYInterval,
                out qsConcentrationChartCtrl1.YAxis.Max, out qsConcentrationChartCtrl1.YAxis.Min, out qsConcentrationChartCtrl1.YAxis.Interval, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY);

            if (qsConcentrationChartCtrl1.checkBoxValue.Checked) //the concentration x-axis will look like a linear scale
            {
                // The stored X range is refreshed only in value mode; otherwise XAxis keeps
                // whatever it already held.
                setChartDefaultSettings(qsConcentrationChartCtrl1.textBoxXMax, qsConcentrationChartCtrl1.textBoxXMin, qsConcentrationChartCtrl1.textBoxXInterval, 
                    out qsConcentrationChartCtrl1.XAxis.Max, out qsConcentrationChartCtrl1.XAxis.Min, out qsConcentrationChartCtrl1.XAxis.Interval, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX);
            }

            // Only one Y2 store is refreshed, tried in the order CNV, ratio, concentration. CNV
            // enabled and checked loads the CNV range; otherwise a visible, checked ratio button
            // loads the ratio range. Anything else, including the second ratio button, falls back
            // to the concentration range. All three stores share the same Y2 text boxes and
            // AxisY2.
            if (qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
            {
                setChartDefaultSettings(qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                 out qsConcentrationChartCtrl1.Y2AxisCNV.Max, out qsConcentrationChartCtrl1.Y2AxisCNV.Min, out qsConcentrationChartCtrl1.Y2AxisCNV.Interval, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
            }
            else if (qsConcentrationChartCtrl1.radioButtonShowRatio.Visible && qsConcentrationChartCtrl1.radioButtonShowRatio.Checked)
            {
                setChartDefaultSettings(qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                 out qsConcentrationChartCtrl1.Y2AxisRatio.Max, out qsConcentrationChartCtrl1.Y2AxisRatio.Min, out qsConcentrationChartCtrl1.Y2AxisRatio.Interval, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
            }
            else
            {
                setChartDefaultSettings(qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                 out qsConcentrationChartCtrl1.Y2AxisConc.Max, out qsConcentrationChartCtrl1.Y2AxisConc.Min, out qsConcentrationChartCtrl1.Y2AxisConc.Interval, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
            }


            // With CNV disabled and neither ratio button checked, the Y2 max and min boxes and
            // their labels are hidden. The interval pair is hidden by the same chain and then
            // shown again when AxisY2 is linear.
            if (!qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled && !qsConcentrationChartCtrl1.radioButtonShowRatio.Checked && !qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked)
            {

                // C# assignment is right-associative, so the single value at the far right of the
                // chain is given to all six controls.
                qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;

                // The interval entry stays hidden for a logarithmic Y2 axis and reappears for a
                // linear one.
                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                {
                    qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = false;
                }
                else
                {
                    qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = true;
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
            {
                // On the combined two-channel chart the Y2 boxes follow checkBoxShowY2Axis, the
                // one chart type where that box is enabled; other chart types reaching this point
                // always show them.
                qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
            }
            else
            {
                qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
            }


            // A logarithmic primary Y axis overrides the visibility set above. If a mode is
            // checked but its data is missing, the Y2 boxes are hidden. A checked CNV mode with
            // data shows them, or ties them to checkBoxShowY2Axis on the combined chart. With no
            // such mode, the combined chart again follows the checkbox and other charts hide the
            // boxes.
            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                // CNV is checked but the data has no such ratio, so no Y2 values exist to scale.
                if (!HasQBP_QXP_ratio && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                }
                else if (!HasFAM_VIC_Ratio && qsConcentrationChartCtrl1.radioButtonShowRatio.Checked)
                {
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                }
                else if (!HasQBP_PERP_ratio && qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked)
                {
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                }
                else if (HasQBP_QXP_ratio && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    // CNV data exists and CNV is checked: the combined chart lets the user's Y2
                    // checkbox decide, and every other chart shows the boxes.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                    }

                }
                else if (HasFAM_VIC_Ratio && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                    }

                }
                else if (HasQBP_PERP_ratio && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                    }
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    // No data-backed mode is checked here. Only the combined chart can still show
                    // the Y2 boxes, and only while the user has asked for the Y2 axis.
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                }
                else
                {
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                }

                // Whatever branch ran above, a logarithmic Y axis leaves no interval box visible
                // for Y or Y2. Of the Y2 boxes, at most max and min remain.
                qsConcentrationChartCtrl1.textBoxYInterval.Visible = false;
                qsConcentrationChartCtrl1.textBorderlessButtonYInterval.Visible = false;
                qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = false;
            }
            else if (qsConcentrationChartCtrl1.radioButtonShowNone.Enabled && qsConcentrationChartCtrl1.radioButtonShowNone.Checked)
            {
                // None of the three ratio kinds exists in the data, so a Y2 axis has nothing to
                // show and all its boxes are hidden.
                if (!HasQBP_QXP_ratio && !HasFAM_VIC_Ratio && !HasQBP_PERP_ratio)
                {
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                }
                else if (HasQBP_QXP_ratio && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    // Same rule as the logarithmic case: the combined chart follows the user's Y2
                    // checkbox, and every other chart shows the boxes.
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                    }
                }
                else if (HasFAM_VIC_Ratio && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                    }
                }
                else if (HasQBP_PERP_ratio && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                    }
                    else
                    {
                        qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                    }
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    // Same fallback as the logarithmic case: only the combined chart, with the
                    // checkbox on, shows the Y2 boxes.
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked;
                }
                else
                {
                    qsConcentrationChartCtrl1.textBorderlessButtonY2Max.Visible = qsConcentrationChartCtrl1.textBoxY2Max.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Min.Visible = qsConcentrationChartCtrl1.textBoxY2Min.Visible = qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = qsConcentrationChartCtrl1.textBoxY2Interval.Visible = false;
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)//we always allow the user to enter a Y2 min and max
            {
                // Only the interval pair is touched here; the Y2 max and min boxes keep the
                // visibility set earlier in this method.
                qsConcentrationChartCtrl1.textBoxY2Interval.Visible = (qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked);
                qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = (qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked);
            }
            else

            {
                // Charts other than the combined concentration chart keep the Y2 interval entry
                // available whenever Y is linear and 'none' is not both enabled and checked.
                qsConcentrationChartCtrl1.textBoxY2Interval.Visible = true;
                qsConcentrationChartCtrl1.textBorderlessButtonY2Interval.Visible = true;
            }

            // The X options run last, after any X range load above, because SetConcXOptions sets
            // the AxisX intervals itself.
            SetConcXOptions();
        }

        /// <summary>
        /// Sets the X-axis interval controls and tick spacing from two inputs: whether
        /// concentrations are shown as values, and whether AxisX is logarithmic. On a linear axis
        /// with value mode off, it changes nothing.
        /// </summary>
        private void SetConcXOptions()
        {
            if (qsConcentrationChartCtrl1.checkBoxValue.Checked) //use regular axis scale if we want to shoow concentrations as numbers
            {
                // On a logarithmic axis the chart control counts Interval in powers of the log
                // base. An interval of 1 therefore puts a major mark, minor tick and grid line at
                // every decade (1, 10, 100 with base 10), and the user gets no interval box to
                // type into.
                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    qsConcentrationChartCtrl1.textBoxXInterval.Visible = false;
                    qsConcentrationChartCtrl1.textBorderlessButtonXInterval.Visible = false;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 1;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
                }
                else
                {
                    // Inside this branch checkBoxValue.Checked is true, so the X interval pair is
                    // always shown here.
                    qsConcentrationChartCtrl1.textBoxXInterval.Visible = qsConcentrationChartCtrl1.checkBoxValue.Checked;
                    qsConcentrationChartCtrl1.textBorderlessButtonXInterval.Visible = qsConcentrationChartCtrl1.checkBoxValue.Checked;

                    // Zero intervals let the chart pick its own spacing, and the minor grid and
                    // ticks are switched off. LogarithmBase is set to 10, which only takes effect
                    // if the axis is made logarithmic later.
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 0;

                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                }

            }
            else
            {
                // Outside value mode only a logarithmic axis is touched. Its interval goes back to
                // automatic, replacing the 1 set while value mode was on.
                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                { qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 0; }
            }
        }

        private int NumberDecimalPlaces(float dec)
        {
            //number of decimal places in interval
            string decString = Convert.ToString(dec);
            int stringPos = decString.IndexOf(".") + 1;
            // The digits after the "." are counted. A whole number has no ".", so IndexOf returns
            // -1, stringPos is 0, and the result is 0. For example, 0.25 gives 2, 125.4 gives 1
            // and -12 gives 0.
            return stringPos == 0 ? 0 : decString.Length - stringPos;
        }

        /// <summary>
        /// Lowers Ch1MinConc and Ch2MinConc to the smallest concentration among the selected wells,
        /// per channel. The values passed in take part: null means no minimum yet, while a non-null
        /// start caps the result. Channels marked Type_NotUsed and null concentrations are skipped.
        /// Example: starting from null, channel-0 values 5.2, null and 3.1 give 3.1; starting from
        /// 2.0 instead leaves 2.0.
        /// </summary>
        private void CalculateMinConcentrationForAllSelectedWells(ref float? Ch1MinConc, ref float? Ch2MinConc)
        {
            Well w = null;
            // Merged rows are read when the table is not in SINGLE mode and a merged list exists.
            // The condition tests MergedList, while the loop reads MergedSelectedList, so only the
            // selected merged rows contribute.
            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.SINGLE) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0))
            {
                for (int index = 0; index < MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; index++)
                {
                    w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[index].w;

                    // Index 0 feeds Ch1MinConc and index 1 feeds Ch2MinConc, for both AssayType
                    // and Concentration.
                    if (w.AssayType[0] != Well.Type_NotUsed)
                    {
                        // The first non-null concentration seeds the minimum, and later ones are
                        // folded in through Math.Min.
                        if (w.Concentration[0] != null && Ch1MinConc != null)
                        {
                            Ch1MinConc = Math.Min((float)w.Concentration[0], (float)Ch1MinConc);
                        }
                        else if (w.Concentration[0] != null && Ch1MinConc == null)
                        {
                            Ch1MinConc = w.Concentration[0];
                        }
                    }

                    if (w.AssayType[1] != Well.Type_NotUsed)
                    {
                        if (w.Concentration[1] != null && Ch2MinConc != null)
                        {
                            Ch2MinConc = Math.Min((float)w.Concentration[1], (float)Ch2MinConc);
                        }
                        else if (w.Concentration[1] != null && Ch2MinConc == null)
                        {
                            Ch2MinConc = w.Concentration[1];
                        }
                    }
                }
            }


            // case where not in merged mode
            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode != MainForm.TableDisplayMode.MERGED) || (MainForm.QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count == 0))
            {
                // This block runs when the table is not in MERGED mode or has no merged rows. When
                // the mode is neither SINGLE nor MERGED and merged rows exist, both loops run and
                // the plate selection is folded into the minima already found. A null or empty
                // plate selection leaves the minima untouched.
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    int count = 0;
                    for (count = 0; count < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; count++)
                    {
                        w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[count].w;

                        // Same per-channel rules as the merged loop above, applied to the selected
                        // plate wells.
                        if (w.AssayType[0] != Well.Type_NotUsed)
                        {
                            if (w.Concentration[0] != null && Ch1MinConc != null)
                            {
                                Ch1MinConc = Math.Min((float)w.Concentration[0], (float)Ch1MinConc);
                            }
                            else if (w.Concentration[0] != null && Ch1MinConc == null)
                            {                                        
                                Ch1MinConc = w.Concentration[0];
                            }
                        }

                        if (w.AssayType[1] != Well.Type_NotUsed)
                        {
                            if (w.Concentration[1] != null && Ch2MinConc != null)
                            {
                                Ch2MinConc = Math.Min((float)w.Concentration[1], (float)Ch2MinConc);
                            }                                        
                            else if (w.Concentration[1] != null && Ch2MinConc == null)
                            {                            
                                Ch2MinConc = w.Concentration[1];
                            }
                        }
                    }
                }
            }
        }


        
        /// <summary>
        /// Returns the first run of digits and dots in expr that parses as a double, or an empty
        /// string when none does. Everything else, including minus signs and exponent letters, acts
        /// as a separator. So "Conc -12.5 cp" yields "12.5", "1e5" yields "1", and a run such as
        /// "1.2.3" that fails to parse is passed over.
        /// </summary>
        public static string ExtractDecimalNumbers(string expr)
        {            
            // Separators at the start or end of expr leave empty strings at the ends of the array;
            // those, like a lone ".", fail TryParse and are skipped.
            string[] substrings = Regex.Split(expr, "[^0-9\\.]+");
            double num = 0;
           
            for (int count = 0; count < substrings.Length; count++)
            {
                if (double.TryParse(substrings[count], out num))
                {
                    return substrings[count];
                }
            }
            return "";
        }

        // called when eventsChart button is clicked
        private void borderlessButtonEvents_Click(object sender, EventArgs e)
        {
            // The early return keeps PreviousChartType pointing at the last non-events chart when
            // the button is clicked again.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS) return; //nothing to do, we are already displaying the events chart

            // The chart being left is recorded before the type changes, so it stays readable as
            // PreviousChartType.
            MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
            MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.EVENTS;
            UpdateChartButtonsSelection(true);

            // The uncharted-wells message form is hidden only when the charts form's flag for it
            // is set.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ShowUnchartedWellsMessageBox)
            {
                MainForm.QSMainForm.QSUnchartedWellsMessageForm1.Hide();
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true; //but don't update the chart till we've set the correct options
            // Restores the events chart's saved X mode. In value mode the well and name label
            // boxes are cleared; otherwise the value box is cleared and both label boxes take
            // their saved states. The log-scale box gets its saved state in both branches, and
            // each Checked is assigned only when it differs.
            if (qsEventsChartCtrl1.EventsXValue)
            {
                if (qsEventsChartCtrl1.checkBoxValue.Checked != qsEventsChartCtrl1.EventsXValue)
                { qsEventsChartCtrl1.checkBoxValue.Checked = qsEventsChartCtrl1.EventsXValue; }

                if (qsEventsChartCtrl1.checkBoxWellXLabel.Checked)
                { qsEventsChartCtrl1.checkBoxWellXLabel.Checked = false;}

                if (qsEventsChartCtrl1.checkBoxNameXLabel.Checked)
                { qsEventsChartCtrl1.checkBoxNameXLabel.Checked = false; }

                if (qsEventsChartCtrl1.checkBoxLogScale.Checked != qsEventsChartCtrl1.EventsYLog)
                { qsEventsChartCtrl1.checkBoxLogScale.Checked = qsEventsChartCtrl1.EventsYLog; }
            }
            else
            {
                if (qsEventsChartCtrl1.checkBoxValue.Checked) 
                { qsEventsChartCtrl1.checkBoxValue.Checked = false; }

                if (qsEventsChartCtrl1.checkBoxWellXLabel.Checked != qsEventsChartCtrl1.EventsXWell)
                { qsEventsChartCtrl1.checkBoxWellXLabel.Checked = qsEventsChartCtrl1.EventsXWell;}

                if (qsEventsChartCtrl1.checkBoxNameXLabel.Checked != qsEventsChartCtrl1.EventsXName)
                { qsEventsChartCtrl1.checkBoxNameXLabel.Checked = qsEventsChartCtrl1.EventsXName; }

                if (qsEventsChartCtrl1.checkBoxLogScale.Checked != qsEventsChartCtrl1.EventsYLog)
                { qsEventsChartCtrl1.checkBoxLogScale.Checked = qsEventsChartCtrl1.EventsYLog; }
            }



            DisplayCorrectChartOptions(false); // give proper indication of autoScale for whathever chart we were on

            // The fixed and automatic Y-scale boxes are set from the saved events flags after
            // DisplayCorrectChartOptions has run.
            if (qsEventsChartCtrl1.checkBoxFixedYScale.Checked != qsEventsChartCtrl1.autoEventsYFixedScale)
            { qsEventsChartCtrl1.checkBoxFixedYScale.Checked = qsEventsChartCtrl1.autoEventsYFixedScale; }
            if (qsEventsChartCtrl1.checkBoxAutoYScale.Checked != qsEventsChartCtrl1.autoEventsYScale)
            { qsEventsChartCtrl1.checkBoxAutoYScale.Checked = qsEventsChartCtrl1.autoEventsYScale; }

            // Manual scale entry is enabled only while automatic Y scaling is off; the chained
            // assignment gives that one value to all seven controls.
            qsEventsChartCtrl1.textBorderlessButtonSetManualScale.Enabled = qsEventsChartCtrl1.textBorderlessButtonYMax.Enabled = qsEventsChartCtrl1.textBoxYMax.Enabled = qsEventsChartCtrl1.textBorderlessButtonYMin.Enabled = qsEventsChartCtrl1.textBoxYMin.Enabled = qsEventsChartCtrl1.textBorderlessButtonYInterval.Enabled = qsEventsChartCtrl1.textBoxYInterval.Enabled = !qsEventsChartCtrl1.checkBoxAutoYScale.Checked;

            // The Y text boxes are filled from the stored events range. Both the linear and
            // logarithmic bounds are passed, along with the axis's current IsLogarithmic flag.
            SetTextBoxAxisScaleInfo(qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic, qsEventsChartCtrl1.textBoxYMax, qsEventsChartCtrl1.textBoxYMin, qsEventsChartCtrl1.textBoxYInterval, qsEventsChartCtrl1.YAxisEvents.Max, qsEventsChartCtrl1.YAxisEvents.Min, qsEventsChartCtrl1.YAxisEvents.Interval, qsEventsChartCtrl1.YAxisEvents.MaxLog, qsEventsChartCtrl1.YAxisEvents.MinLog);

            // The same stored events range is then applied to the chart's AxisY.
            UpdateAxis(qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY, qsEventsChartCtrl1.YAxisEvents.Max, qsEventsChartCtrl1.YAxisEvents.Min, qsEventsChartCtrl1.YAxisEvents.Interval, qsEventsChartCtrl1.YAxisEvents.MaxLog, qsEventsChartCtrl1.YAxisEvents.MinLog);

            // Updates are re-enabled only after every option and range is in place. The selected
            // data is then charted and the events chart displayed.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true, false);
            showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);

        }

    }
}
