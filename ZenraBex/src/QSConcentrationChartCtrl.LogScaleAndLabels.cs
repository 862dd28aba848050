/*
 * Handles the concentration chart's axis options. It switches the Y, Y2 and X axes between linear
 * and log scales, picks a log-scale Y minimum from the lowest concentrations among the selected
 * table rows, and swaps the X axis between numeric values, well-number labels and name labels.
 * Most checkbox handlers share QSMainForm.QSAnalyzeChartsForm1.SkipUpdate: a handler returns early
 * while it is set, and handlers set it while changing other checkboxes so that handlers reached
 * through those changes return instead of redrawing. After a change, handlers ask showChartDisplay
 * to redraw, but only for the three concentration chart types. The log-scale switches save an axis
 * range, flip IsLogarithmic, restore the range and then adjust the minimum for the new scale.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using System.Linq;
using ZenraBex;
using static ZenraBex.MainForm;

namespace ZenraBex
{
    public partial class QSConcentrationChartCtrl : UserControl 
    {
        /// <summary>
        /// Calls the four-argument overload with true once each for the Y, Y2 and X axes of the
        /// "Default" chart area, then redraws the current chart type. Unlike the other handlers
        /// here, it does not consult SkipUpdate.
        /// </summary>
        public void textBorderlessButtonConcSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
                textBorderlessButtonConcSetManualScale_CheckedChanged(true, this.chart.ChartAreas["Default"],
                    this.chart.ChartAreas["Default"].AxisY);
                textBorderlessButtonConcSetManualScale_CheckedChanged(true, this.chart.ChartAreas["Default"],
                    this.chart.ChartAreas["Default"].AxisY2);
                textBorderlessButtonConcSetManualScale_CheckedChanged(true, this.chart.ChartAreas["Default"],
                    this.chart.ChartAreas["Default"].AxisX);
                QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(QSMainForm.QSAnalyzeChartType, true, true);
            
        }

        
        /// <summary>
        /// Number of decimals to round the Concentration Y-Axis label to.
        /// </summary>
        /// <param name="dec">value whose decimal places are counted</param>
        /// <returns>concentrationLabelDecimals</returns>
        private int NumberDecimalPlaces(float dec)
        {
            // The digits after the '.' are counted. Example: 123.4 gives 1 and 0.025 gives 3; a
            // whole number such as 123 or -6 has no point and gives 0.
            string value = Convert.ToString(dec);
            
            // IndexOf gives -1 when there is no point, so decPoint is 0 then. Otherwise it is the
            // index just past the point: for "12.5" it is 3, leaving 4 - 3 = 1 digit.
            int decPoint = value.IndexOf(".") + 1; // position of decimal point


            // Counts the characters after the point, or none when decPoint is 0.
            return decPoint == 0 ? 0 : value.Length - decPoint; // concentrationLabelDecimals
        }

        
        
        /// <summary>
        /// This function calculates the minimum concentration for all selected rows in the table control.
        /// </summary>
        /// <param name="Ch1MinConc"></param>
        /// <param name="Ch2MinConc"></param>
        private void CalculateMinConcentrationForAllSelectedWells(ref float? Ch1MinConc, ref float? Ch2MinConc)
        {
            // Results fold into the caller's values. A null channel means nothing has been found
            // yet, so the first non-null concentration is taken as is and later ones can only
            // lower it through Math.Min. Example: Ch1MinConc null, then channel-0 values 0.5, null
            // and 0.2 give 0.5 and then 0.2.
            Well well = null;

            // First pass: outside SINGLE mode and with a non-empty merged list, the selected
            // merged groups are scanned, each through its well w.
            if (( QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode !=  TableDisplayMode.SINGLE )&&
                ( QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0))
            {
                //
                // Iterate thru all selected groups in the merged list.
                //
                for (int i = 0; i <  QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; ++i)
                {
                    well =  QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w;

                    // A channel counts only when its assay type is not Type_NotUsed. Channel 0
                    // feeds Ch1MinConc and channel 1 feeds Ch2MinConc.
                    if (well.AssayType[0] !=  Well.Type_NotUsed)
                    {
                        if (well.Concentration[0] != null &&  Ch1MinConc != null)
                        {
                            Ch1MinConc = Math.Min(
                                Convert.ToSingle(well.Concentration[0]),
                                Convert.ToSingle( Ch1MinConc)
                            );
                        }
                        else if (well.Concentration[0] != null &&  Ch1MinConc == null)
                        {
                            Ch1MinConc = well.Concentration[0];
                        }
                    }

                    if (well.AssayType[1] !=  Well.Type_NotUsed)
                    {
                        if (well.Concentration[1] != null &&  Ch2MinConc != null)
                        {
                            Ch2MinConc = Math.Min(
                                Convert.ToSingle(well.Concentration[1]),
                                Convert.ToSingle( Ch2MinConc)
                            );
                        }
                        else if (well.Concentration[1] != null &&  Ch2MinConc == null)
                        {
                            Ch2MinConc = well.Concentration[1];
                        }
                    }
                }
            }


            // && binds tighter than ||, so the second pass is skipped in MERGED mode with merged
            // rows, or when there are no selected plate wells. In SINGLE mode only the second pass
            // runs; in other modes both passes can add to the same minimums.
            if ((QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode == TableDisplayMode.MERGED)
                && (QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                || ( QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList == null || QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count <= 0))
            {
                //All selected rows of the table need to be considered
                return;
            }

            // Second pass: the selected plate wells, folded per channel exactly as in the first
            // pass.
            for (int i = 0; i <  QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
            {
                well =  QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;

                if (well.AssayType[0] !=  Well.Type_NotUsed)
                {
                    if (well.Concentration[0] != null &&  Ch1MinConc != null)
                    {
                        Ch1MinConc = Math.Min(
                            Convert.ToSingle(well.Concentration[0]),
                            Convert.ToSingle( Ch1MinConc)
                        );
                    }
                    else if (well.Concentration[0] != null &&  Ch1MinConc == null)
                    {
                        Ch1MinConc = well.Concentration[0];
                    }
                }

                if (well.AssayType[1] !=  Well.Type_NotUsed)
                {
                    if (well.Concentration[1] != null &&  Ch2MinConc != null)
                    {
                        Ch2MinConc = Math.Min(
                            Convert.ToSingle(well.Concentration[1]),
                            Convert.ToSingle( Ch2MinConc)
                        );
                    }
                    else if (well.Concentration[1] != null &&  Ch2MinConc == null)
                    {
                        Ch2MinConc = well.Concentration[1];
                    }
                }
            }
        }
        
        /// <summary>
        /// This function calculates the minimum concentration for all selected rows in the table control.
        /// </summary>
        /// <param name="Ch1MinConc"></param>
        /// <param name="Ch2MinConc"></param>
        private void CalculateMinConcentrationForAllSelectedWellsExcludingZeroValues(ref float? Ch1MinConc, ref float? Ch2MinConc)
        {
            // Same two passes as CalculateMinConcentrationForAllSelectedWells, but a concentration
            // of exactly 0 never enters the minimum; negative values are not filtered. Example:
            // channel-0 values 0, 0.5 and 0.02, starting from null, give null, then 0.5, then
            // 0.02.
            Well well = null;

            if (( QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode !=  TableDisplayMode.SINGLE )&&
                ( QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0))
            {
                //
                // Iterate thru all selected groups in the merged list.
                //
                for (int i = 0; i <  QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList.Count; ++i)
                {
                    well =  QSMainForm.QSAnalyzeTableCtrl1.MergedSelectedList[i].w;

                    if (well.AssayType[0] !=  Well.Type_NotUsed)
                    {
                        // The Ch1MinConc != 0 test means a minimum the caller passed in as 0 stays
                        // 0, since neither branch then assigns.
                        if (well.Concentration[0] != null &&  Ch1MinConc != null && well.Concentration[0] != 0 &&  Ch1MinConc != 0)
                        {
                            Ch1MinConc = Math.Min(
                                Convert.ToSingle(well.Concentration[0]),
                                Convert.ToSingle( Ch1MinConc)
                            );
                        }
                        else if (well.Concentration[0] != null && 
                            well.Concentration[0] != 0 &&
                            Ch1MinConc == null)
                        {
                            Ch1MinConc = well.Concentration[0];
                        }
                    }

                    if (well.AssayType[1] !=  Well.Type_NotUsed)
                    {
                        if (well.Concentration[1] != null &&  Ch2MinConc != null && well.Concentration[1] != 0 &&  Ch2MinConc != 0)
                        {
                            Ch2MinConc = Math.Min(
                                Convert.ToSingle(well.Concentration[1]),
                                Convert.ToSingle( Ch2MinConc)
                            );
                        }
                        else if (well.Concentration[1] != null &&
                            well.Concentration[1] != 0 && Ch2MinConc == null)
                        {
                            Ch2MinConc = well.Concentration[1];
                        }
                    }
                }
            }


            // Same early return as in the other minimum search: in MERGED mode with merged rows
            // only the first pass counts, and nothing more runs without selected plate wells.
            if ((QSMainForm.QSAnalyzeTableCtrl1.tableDisplayMode == TableDisplayMode.MERGED)
                && (QSMainForm.QSAnalyzeTableCtrl1.MergedList.Count > 0)
                || ( QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList == null || QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count <= 0))
            {
                //All selected rows of the table need to be considered
                return;
            }

            for (int i = 0; i <  QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; ++i)
            {
                well =  QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;

                if (well.AssayType[0] !=  Well.Type_NotUsed)
                {
                    if (well.Concentration[0] != null &&  Ch1MinConc != null && well.Concentration[0] != 0 && Ch1MinConc != 0)
                    {
                        Ch1MinConc = Math.Min(
                            Convert.ToSingle(well.Concentration[0]),
                            Convert.ToSingle( Ch1MinConc)
                        );
                    }
                    else if (well.Concentration[0] != null 
                        && well.Concentration[0] != 0 
                        && Ch1MinConc == null)
                    {
                        Ch1MinConc = well.Concentration[0];
                    }
                }

                if (well.AssayType[1] !=  Well.Type_NotUsed)
                {
                    if (well.Concentration[1] != null &&  Ch2MinConc != null && well.Concentration[1] != 0 && Ch2MinConc !=0)
                    {
                        Ch2MinConc = Math.Min(
                            Convert.ToSingle(well.Concentration[1]),
                            Convert.ToSingle( Ch2MinConc)
                        );
                    }
                    else if (well.Concentration[1] != null && 
                        well.Concentration[1] != 0 && 
                        Ch2MinConc == null)
                    {
                        Ch2MinConc = well.Concentration[1];
                    }
                }
            }
        }
        /// <summary>
        /// Chooses a log-scale minimum for the given Y axis from the lowest non-zero selected
        /// concentration. No value, or a value at or above 0.01, gives 0.01; otherwise the minimum
        /// drops to the power of ten at or below the value. Example: 0.0035 has Log10 about -2.46,
        /// Floor gives -3, so the minimum is 0.001.
        /// </summary>
        private void SetYMinForLogScale(Axis axis)
        {
            // Only an axis whose minimum is 0 or below, or exactly 0.01, is changed. Any other
            // minimum, such as 0.5, is kept.
            if (axis.Minimum <= 0 || axis.Minimum == 0.01)
            {
                // Both minimums start null, so only the selected wells decide them.
                float? Ch1MinConc = null;
                float? Ch2MinConc = null;
                CalculateMinConcentrationForAllSelectedWellsExcludingZeroValues(ref Ch1MinConc, ref Ch2MinConc);


                //
                // If the search for the minimum concentration in an axis is unsuccessful, proceed with the default
                // values.
                //
                if ( QSMainForm.QSAnalyzeChartType ==  ChartType.FAM_CONCENTRATION)
                {
                    //
                    // If the search for the minimum concentration in an axis is unsuccessful, proceed with the default
                    // values.
                    //
                    if (Ch1MinConc == null || (Ch1MinConc >= 0.01))
                    {
                        axis.Minimum = 0.01;
                    }
                    else
                    {
                        //
                        // If the search for the minimum concentration in an axis is successful, proceed with the default
                        // values, any non-zero value searched.
                        //
                        if (Ch1MinConc == 0)
                        {
                            axis.Minimum = 1E-10;
                        }
                        else
                        {
                            // Flooring the exponent rounds down to a whole power of ten. For
                            // example 0.004 gives 10^-3 = 0.001, so the lowest point sits above
                            // the axis minimum.
                            axis.Minimum = Math.Pow(10, Math.Floor(Math.Log10((float)(Ch1MinConc))));
                        }
                    }
                }
                else if ( QSMainForm.QSAnalyzeChartType ==  ChartType.VIC_CONCENTRATION)
                {
                    //
                    // If the search for the minimum concentration in an axis is unsuccessful, proceed with the default
                    // values.
                    //
                    if (Ch2MinConc == null || (Ch2MinConc >= 0.01))
                    {
                        axis.Minimum = 0.01;
                    }
                    else
                    {
                        //
                        // If the search for the minimum concentration in an axis is successful, proceed with the default
                        // values, any non-zero value searched.
                        //
                        if (Ch2MinConc == 0)
                        {
                            axis.Minimum = 1E-10;
                        }
                        else
                        {
                            axis.Minimum = Math.Pow(10, Math.Floor(Math.Log10((float)(Ch2MinConc))));
                        }
                	
                    }

                }
                else if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION)
                    && ( QSMainForm.QSAnalyzeChartsForm1.radioButtonFAM_VIC.Checked))
                {
                    // With radioButtonFAM_VIC and radioButtonShowVIC both checked, each axis is
                    // scaled from its own channel; otherwise one shared minimum is taken from both
                    // channels.
                    if (radioButtonShowVIC.Checked)
                    {
                        // Channel 2 is shown on Y2 and channel 1 on Y, so each axis starts from
                        // the channel it shows.
                        float? ShownMinConc = (axis == chart.ChartAreas["Default"].AxisY2) ? Ch2MinConc : Ch1MinConc;
                        //
                        // If the search for the minimum concentration in an axis is unsuccessful, proceed with the default
                        // values.
                        //
                        if (ShownMinConc == null || (ShownMinConc >= 0.01))
                        {
                            axis.Minimum = 0.01;
                        }
                        else
                        {
                            //
                            // If the search for the minimum concentration in an axis is successful, proceed with the default
                            // values, any non-zero value searched.
                            //
                            if (ShownMinConc == 0)
                            {
                                axis.Minimum = 1E-10;
                            }
                            else
                            {
                                axis.Minimum = Math.Pow(10, Math.Floor(Math.Log10((float)(ShownMinConc))));
                            }

                        }
                    }
                    else
                    {
                        //
                        // If the search for the minimum concentration in an axis is unsuccessful, proceed with the default
                        // values.
                        //
                        if (Ch1MinConc == null || Ch1MinConc >= 0.01)
                        {
                            // Channel 1 is absent or at least 0.01 here, so only a channel-2 value
                            // below 0.01 moves the minimum down.
                            if (Ch2MinConc == null || (Ch2MinConc >= 0.01))
                            {
                                axis.Minimum = 0.01;
                            }
                            else
                            {
                                //
                                // If the search for the minimum concentration in an axis is successful, proceed with the default
                                // values, any non-zero value searched.
                                //

                                if ((Ch1MinConc == 0) && (Ch2MinConc == 0))
                                {
                                    // 1E-10 is used when both channel minimums are exactly 0,
                                    // because Log10 of 0 gives negative infinity and cannot give a
                                    // power of ten.
                                    axis.Minimum = 1E-10;
                                }
                                else
                                {
                                    // minConc is the smaller of the channels that have values.
                                    // Example: Ch1MinConc 0.5 and Ch2MinConc 0.004 give 0.004, so
                                    // the minimum is 10^-3 = 0.001.
                                    float minConc = 0;

                                    //
                                    // This check is required in case Ch1MinConc is Null or
                                    // some other error condition occurs.
                                    //
                                    if ((Ch1MinConc != null) && (Ch2MinConc != null))
                                    {
                                        //
                                        // This is the comparison that happens in a standard ratio chart.
                                        //
                                        minConc = Math.Min(Convert.ToSingle(Ch1MinConc), Convert.ToSingle(Ch2MinConc));
                                    }
                                    else if (Ch1MinConc != null)
                                    {
                                        minConc = Convert.ToSingle(Ch1MinConc);

                                    }
                                    else if (Ch2MinConc != null)
                                    {
                                        minConc = Convert.ToSingle(Ch2MinConc);
                                    }

                                    //
                                    // In these cases we cannot do much.
                                    //
                                    if (minConc == 0)
                                        axis.Minimum = 1E-10;
                                    else
                                        axis.Minimum = Math.Pow(10, Math.Floor(Math.Log10((float)(minConc))));
                                }

                            }
                        }
                        else
                        {
                            //
                            // If the search for the minimum concentration in an axis is successful, proceed with the default
                            // values, any non-zero value searched.
                            //

                            if (Ch1MinConc == 0 && Ch2MinConc == 0)
                            {
                                axis.Minimum = 1E-10;
                            }
                            else
                            {
                                // Channel 1 is below 0.01 here, and the smaller of both channels
                                // still sets the minimum. Example: Ch1MinConc 0.003 and Ch2MinConc
                                // 0.2 give 0.003, so the minimum is 0.001.
                                float minConc = 0;

                                //
                                // This check is required in case Ch1MinConc is Null or
                                // some other error condition occurs.
                                //
                                if ((Ch1MinConc != null) && (Ch2MinConc != null))
                                {
                                    //
                                    // This is the comparison that happens in a standard ratio chart.
                                    //
                                    minConc = Math.Min(Convert.ToSingle(Ch1MinConc), Convert.ToSingle(Ch2MinConc));
                                }
                                else if (Ch1MinConc != null)
                                {
                                    minConc = Convert.ToSingle(Ch1MinConc);

                                }
                                else if (Ch2MinConc != null)
                                {
                                    minConc = Convert.ToSingle(Ch2MinConc);
                                }

                                //
                                // In these cases we cannot do much.
                                //
                                if (minConc == 0)
                                    axis.Minimum = 1E-10;
                                else
                                    axis.Minimum = Math.Pow(10, Math.Floor(Math.Log10((float)(minConc))));
                            }
                        }

                    }
                }
                else
                {
                    // Any other chart type, or FAM_VIC_CONCENTRATION with radioButtonFAM_VIC
                    // unchecked, gets the 0.01 default.
                    axis.Minimum = 0.01;
                }
            }
        }
        /// <summary>
        /// Applies checkBoxLogScale to both Y axes together, then sets their minimums and the
        /// interval controls. It runs on every CheckedChanged, even while SkipUpdate is set.
        /// </summary>
        private void checkBoxConcLogScale_CheckedChanged()
        {

            
            // The range is read before IsLogarithmic changes and written back afterwards, so each
            // axis keeps its stored minimum and maximum across the switch. The branches below then
            // adjust the minimum.
            double StoreMax = chart.ChartAreas["Default"].AxisY.Maximum;
            double StoreMin = chart.ChartAreas["Default"].AxisY.Minimum;

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic != checkBoxLogScale.Checked)
                chart.ChartAreas["Default"].AxisY.IsLogarithmic = checkBoxLogScale.Checked;

            chart.ChartAreas["Default"].AxisY.Maximum = StoreMax;
            chart.ChartAreas["Default"].AxisY.Minimum = StoreMin;

            StoreMax = chart.ChartAreas["Default"].AxisY2.Maximum;
            StoreMin = chart.ChartAreas["Default"].AxisY2.Minimum;

            if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic != checkBoxLogScale.Checked)
                chart.ChartAreas["Default"].AxisY2.IsLogarithmic = checkBoxLogScale.Checked;

            chart.ChartAreas["Default"].AxisY2.Maximum = StoreMax;
            chart.ChartAreas["Default"].AxisY2.Minimum = StoreMin;

            //
            // Now set the tick marks appropriately
            //
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chart, null);

            // Back on linear scale, each minimum is rounded to five significant figures and then
            // half away from zero to a whole number (2.5 becomes 3, -2.5 becomes -3). The text box
            // shows that result.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
            {
                double minValue = MathHelper.RoundToSignificantFigures(
                    chart.ChartAreas["Default"].AxisY.Minimum,
                    5
                );

                minValue = (int)(Math.Round(minValue, MidpointRounding.AwayFromZero));
                chart.ChartAreas["Default"].AxisY.Minimum = minValue;
                //
                // The text is sent into the display with only 7 significant figures.
                //
                this.textBoxYMin.Text = minValue.ToString("g7");

                minValue = MathHelper.RoundToSignificantFigures(
                    chart.ChartAreas["Default"].AxisY2.Minimum,
                    5
                );

                minValue = (int)(Math.Round(minValue, MidpointRounding.AwayFromZero));
                chart.ChartAreas["Default"].AxisY2.Minimum = minValue;
                //
                // The text is sent into the display with only 7 significant figures.
                //
                this.textBoxY2Min.Text = minValue.ToString("g7");

            }
            else
            {
                // On log scale each Y axis gets its minimum from SetYMinForLogScale. Y2 also gets
                // an interval of 1 and updated minor grid and ticks before its minimum is set.
                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY);
                chart.ChartAreas["Default"].AxisY2.Interval = 1;
                ZenraBex.QSAxis.UpdateAxisMinorGridAndTick(
                    chart.ChartAreas["Default"].AxisY2
                );

                SetYMinForLogScale(chart.ChartAreas["Default"].AxisY2);
            }

            // Both axes go through FixForYAxisLogScaleBug on either scale, after their minimums
            // are final.
            ZenraBex.QSAxis.FixForYAxisLogScaleBug(
                chart.ChartAreas["Default"].AxisY
            );

            ZenraBex.QSAxis.FixForYAxisLogScaleBug(
                chart.ChartAreas["Default"].AxisY2
            );
        
            // On log scale the Y interval controls are hidden, and so are the Y2 ones unless
            // radioButtonShowNone is checked; in that case the Y2 controls are left as they are.
            // On linear scale the Y2 controls are shown only while radioButtonShowNone is
            // unchecked.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                //
                // The interval can be set only in linear scale and not logarithmic scale
                //
                this.textBoxYInterval.Visible = false;
                this.textBorderlessButtonYInterval.Visible = false;

                if (this.radioButtonShowNone.Checked == false)
                {
                    this.textBoxY2Interval.Visible = false;
                    this.textBorderlessButtonY2Interval.Visible = false;
                }
            }
            else
            {
                this.textBoxYInterval.Visible = true;
                this.textBorderlessButtonYInterval.Visible = true;

                if (this.radioButtonShowNone.Checked == false)
                {
                    this.textBoxY2Interval.Visible = true;
                    this.textBorderlessButtonY2Interval.Visible = true;
                }
                else
                {
                    this.textBoxY2Interval.Visible = false;
                    this.textBorderlessButtonY2Interval.Visible = false;
                }
            }
        }

        /// <summary>
        /// The axes are updated first, whatever SkipUpdate says, so a programmatic change of the
        /// checkbox still changes the scale. Only the redraw waits for SkipUpdate to be clear and
        /// for a concentration chart type.
        /// </summary>
        private void checkBoxConcLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxConcLogScale_CheckedChanged();

            if ( QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

            //
            // This event is not generated unless the chart data is being loaded. This
            // event is also generated when the chart data load is completed.
            //

            if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.VIC_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION))
            {
                 QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                     QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        /// <summary>
        /// X-axis counterpart of the Y log-scale switch. It keeps the range across the switch,
        /// resets or sets up the minor grid and interval, moves the minimum for the new scale and
        /// shows it in textBoxXMin.
        /// </summary>
        private void checkBoxConcXLogScale_CheckedChanged()
        {
           

         double StoreMax = chart.ChartAreas["Default"].AxisX.Maximum;
            double StoreMin = chart.ChartAreas["Default"].AxisX.Minimum;

            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic != checkBoxXLogScale.Checked)
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = checkBoxXLogScale.Checked;
           
            chart.ChartAreas["Default"].AxisX.Maximum = StoreMax;
           chart.ChartAreas["Default"].AxisX.Minimum = StoreMin;

            double minValue;

            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic == false)
            {
                // Linear X: the minor grid and tick intervals are reset to 0, the logarithm base
                // goes back to 10 and minor lines are switched off.
                chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0.0;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0.0;
                chart.ChartAreas["Default"].AxisX.LogarithmBase = 10.0;
                chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;

                minValue = MathHelper.RoundToSignificantFigures(
                    chart.ChartAreas["Default"].AxisX.Minimum,
                    5
                );

                // Rounded half away from zero to a whole number, so a rounded minimum of 0.01
                // becomes 0.
                minValue = (int)(Math.Round(minValue, MidpointRounding.AwayFromZero));
                chart.ChartAreas["Default"].AxisX.Minimum = minValue;
                //
                // The text is sent into the display with only 7 significant figures.
                //
                this.textBoxXMin.Text = minValue.ToString("g7");
            }
            else
            {
                // Log X: an interval of 1 and the minor grid and ticks are set through QSAxis
                // before the minimum is checked.
                chart.ChartAreas["Default"].AxisX.Interval = 1;
                ZenraBex.QSAxis.UpdateAxisMinorGridAndTick(
                    chart.ChartAreas["Default"].AxisX
                );

                // Log X: a minimum of 0 or 0.01 becomes 0.01. A negative minimum becomes 1E-10,
                // and any other positive minimum, such as 5, is kept.
                if ((chart.ChartAreas["Default"].AxisX.Minimum == 0.0) ||
                    (chart.ChartAreas["Default"].AxisX.Minimum == 0.01))
                {
                    //
                    // The CLS standard for Axis Min is 0.01
                    //
                    chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                }
                else if (chart.ChartAreas["Default"].AxisX.Minimum < 0.0)
                {
                    //
                    // A negative minimum is replaced by 1E-10
                    //
                    chart.ChartAreas["Default"].AxisX.Minimum = 1E-10;

                }
            }

            //
            // The text is sent into the display with only 7 significant figures.
            // Also, if the axis is logarithmic, display the minimum value if it
            // is greater than 1E-10.
            //
            minValue = MathHelper.RoundToSignificantFigures(
                chart.ChartAreas["Default"].AxisX.Minimum,
                5
            );

            // Both scales end here. The minimum is rounded to five significant figures and, on log
            // scale, raised to at least 1E-10, so 1E-12 becomes 1E-10. This final value replaces
            // whatever the linear branch wrote to textBoxXMin.
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                minValue = Math.Max(1E-10, minValue);
            }

            chart.ChartAreas["Default"].AxisX.Minimum = minValue;
            this.textBoxXMin.Text = minValue.ToString("g7");
                
            // The X interval controls follow the axis: hidden on log scale, shown on linear.
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                //
                // The interval can be set only in linear scale and not logarithmic scale
                //
                this.textBoxXInterval.Visible = false;
                this.textBorderlessButtonXInterval.Visible = false;
            }
            else
            {
                this.textBoxXInterval.Visible = true;
                this.textBorderlessButtonXInterval.Visible = true;
            }

        }

        /// <summary>
        /// As with the Y switch, the axis work runs regardless of SkipUpdate, and only the redraw
        /// is guarded.
        /// </summary>
        private void checkBoxConcXLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxConcXLogScale_CheckedChanged();

            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

            //
            // This event is not generated unless the chart data is being loaded. This
            // event is also generated when the chart data load is completed.
            //

            if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.VIC_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION))
            {
                QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                    QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        /// <summary>
        /// Redraws when the merge option changes. checkBoxShowErrorBars is offered only while
        /// merging is on and textBorderlessButtonChartOptions reads "Hide".
        /// </summary>
        private void checkBoxConcMerge_CheckedChanged(object sender, EventArgs e)
        {
            if (QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true) return;
            //
            // This event is not generated unless the chart data is being loaded. This
            // event is also generated when the chart data load is completed.
            //

            if ((checkBoxMerge.Checked)&&(this.textBorderlessButtonChartOptions.Text == "Hide"))
            {
                this.checkBoxShowErrorBars.Visible = true;
            }
            else
            {
                this.checkBoxShowErrorBars.Visible = false;
            }

             // SkipUpdate stays set during the redraw, so handlers here that test it return at
             // once if the redraw changes their checkboxes. It is cleared afterwards.
             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.VIC_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION))
            {
                 QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                     QSMainForm.QSAnalyzeChartType, true, true);
            }

             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
        }

        

        /// <summary>
        /// Switches the X axis between numeric values and labels. Checking Value clears the
        /// well-number and name labels; unchecking it restores them from ConcXWell and ConcXName.
        /// The X log checkbox is restored from ConcXLog in value mode and cleared otherwise.
        /// </summary>
        private void checkBoxConcValue_CheckedChanged(object sender, EventArgs e)
        {
            if ( QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

             // Held true for the whole handler, so the label handlers reached through the changes
             // below return before their redraw path. It is cleared just before the final redraw.
             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;


            //
            // A value check box and a well number check box cannot be checked at
            // the same time. If Value is checked, set the well number to false.
            //
            if (checkBoxValue.Checked)
            {
                this.checkBoxXLogScale.Visible = true;
                if (this.checkBoxXLogScale.Checked != ConcXLog)
                {
                     // SkipUpdate is cleared only while checkBoxXLogScale changes, so any
                     // CheckedChanged handler that tests the flag runs fully for this one change
                     // before the flag is set again.
                     QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    this.checkBoxXLogScale.Checked = ConcXLog;
                     QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                }

                if (checkBoxNameXLabel.Checked == true)
                {
                    checkBoxNameXLabel.Checked = false;
                }

                if (checkBoxWellXLabel.Checked == true)
                {
                    checkBoxWellXLabel.Checked = false;
                }

                if (checkBoxValue.Checked == false)
                {
                    checkBoxValue.Checked = true;
                }
            }
            else
            {
                // Label mode has no log X axis: the checkbox is hidden and cleared, with
                // SkipUpdate clear for that change.
                checkBoxXLogScale.Visible = false;
                if (checkBoxXLogScale.Checked == true)
                {
                    QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
                    checkBoxXLogScale.Checked = false;
                     QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
                }

                if (checkBoxValue.Checked == true)
                {
                    checkBoxValue.Checked = false;
                }

                // Label choices come back from ConcXWell and ConcXName. Because SkipUpdate is set,
                // checkBoxConcWellXLabel_CheckedChanged, if it runs, returns before it stores
                // ConcXWell.
                if (checkBoxWellXLabel.Checked != ConcXWell)
                {
                    checkBoxWellXLabel.Checked = ConcXWell;
                }

                if (checkBoxNameXLabel.Checked != ConcXName)
                {
                    checkBoxNameXLabel.Checked = ConcXName;
                }
            }

            // From here the X min, max and log controls are shown only in value mode, and the
            // interval controls also need a linear X axis.
            this.checkBoxXLogScale.Visible = checkBoxValue.Checked;
            this.textBorderlessButtonXMin.Visible = checkBoxValue.Checked;
            this.textBorderlessButtonXMax.Visible = checkBoxValue.Checked;
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                this.textBorderlessButtonXInterval.Visible = false;
                this.textBoxXInterval.Visible = false;
            }
            else
            {
                this.textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
                this.textBoxXInterval.Visible = checkBoxValue.Checked;
            }
            this.textBoxXMin.Visible = checkBoxValue.Checked;
            this.textBoxXMax.Visible = checkBoxValue.Checked;

            this.checkBoxXLogScale.Enabled = checkBoxValue.Checked;

            // Enabling follows checkBoxAutoScale instead, so manual limits can be edited only
            // while auto scale is off.
            this.textBorderlessButtonXMin.Enabled = !checkBoxAutoScale.Checked;
            this.textBorderlessButtonXMax.Enabled = !checkBoxAutoScale.Checked;
            this.textBorderlessButtonXInterval.Enabled = !checkBoxAutoScale.Checked;
            this.textBoxXMin.Enabled = !checkBoxAutoScale.Checked;
            this.textBoxXMax.Enabled = !checkBoxAutoScale.Checked;
            this.textBoxXInterval.Enabled = !checkBoxAutoScale.Checked;

            // While the log checkbox is visible, the interval text box follows that checkbox:
            // hidden when checked, shown when not. The interval button keeps the state set above.
            if (checkBoxXLogScale.Visible == true)
            {
                //
                // If there is interval for the current style of scaling, clear it
                //
                if (checkBoxXLogScale.Checked)
                {
                    this.textBoxXInterval.Visible = false;
                }
                else
                {
                    this.textBoxXInterval.Visible = true;
                }

            }
            //
            // Initialize the X-Axis min, max and interval.
            //
            if (checkBoxValue.Checked)
            {
                // In value mode, the X text boxes, the XAxis Max, Min and Interval fields and the
                // X axis go to setChartDefaultSettings, which fills the out fields.
                ZenraBex.QSAnalyzeCharts.setChartDefaultSettings(
                    textBoxXMax,
                    textBoxXMin,
                    textBoxXInterval,
                    out XAxis.Max,
                    out XAxis.Min,
                    out XAxis.Interval,
                    chart.ChartAreas["Default"].AxisX
                );
            }

             // Cleared before the redraw so later user changes are handled normally.
             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

            if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.VIC_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION))
            {
                 QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                     QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        /// <summary>
        /// Handles the well-number label box. The first part clears Value whenever well numbers are
        /// turned on. The rest runs only when SkipUpdate was clear on entry: it stores the choice
        /// in ConcXWell and forces a linear X axis before redrawing.
        /// </summary>
        private void checkBoxConcWellXLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The entering SkipUpdate is saved and restored around the Value change, so unchecking
            // Value here cannot start its redraw, while this handler's own early return still
            // depends on the state it was entered with.
            bool skipUpdate = QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            //
            // A value check box and a well number check box cannot be checked at
            // the same time. If the well number is checked, set Value to false.
            //
            if (checkBoxWellXLabel.Checked)
            {
                // With SkipUpdate set, checkBoxConcValue_CheckedChanged, if it handles this
                // change, returns at once.
                checkBoxValue.Checked = false;
            }

             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipUpdate;

            // Returns when this handler was entered during another handler's update, such as a
            // restoration from checkBoxConcValue_CheckedChanged.
            if ( QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // Only a change made while SkipUpdate is clear is remembered, so restorations do not
            // overwrite ConcXWell.
            ConcXWell = this.checkBoxWellXLabel.Checked;

            checkBoxXLogScale.Visible = false;
            if (checkBoxXLogScale.Checked == true)
            {
                checkBoxXLogScale.Checked = false;
                // The axis is also set linear directly, not only through the checkbox.
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
            }

            if (checkBoxValue.Checked == true)
            {
                checkBoxValue.Checked = false;
            }

             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

            if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.VIC_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION))
             {
                 QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                     QSMainForm.QSAnalyzeChartType, true, true);
             }
        }
        /// <summary>
        /// Name-label counterpart of checkBoxConcWellXLabel_CheckedChanged. It uses the same save,
        /// guard and restore of SkipUpdate, then records ConcXName, forces a linear X axis, clears
        /// Value and redraws.
        /// </summary>
        private void checkBoxConcNameXLabel_CheckedChanged(object sender, EventArgs e)
        {
            bool skipUpdate = QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            //
            // A value check box and a well number check box cannot be checked at
            // the same time. If the well number is checked, set Value to false.
            //
            if (checkBoxWellXLabel.Checked)
            {
                checkBoxValue.Checked = false;

            }

             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = skipUpdate;

            if ( QSMainForm.QSAnalyzeChartsForm1.SkipUpdate == true)
                return;

             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            // Recorded only on the unguarded path, like ConcXWell.
            ConcXName = this.checkBoxNameXLabel.Checked;
           

            checkBoxXLogScale.Visible = false;
            if (checkBoxXLogScale.Checked == true)
            {
                checkBoxXLogScale.Checked = false;
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = false;
            }

            if (checkBoxValue.Checked == true)
            {
                checkBoxValue.Checked = false;
            }

             QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

            if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.VIC_CONCENTRATION) ||
                 (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION))
            {
                 QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                     QSMainForm.QSAnalyzeChartType, true, true);
            }
        }
        /// <summary>
        /// A label display change needs only a redraw, which is skipped while SkipUpdate is set or
        /// when the chart type is not a concentration type.
        /// </summary>
        private void checkBoxLabelConc_CheckedChanged(object sender, EventArgs e)
        {
            if ( QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;

            if ((QSMainForm.QSAnalyzeChartType == ChartType.FAM_CONCENTRATION) ||
                (QSMainForm.QSAnalyzeChartType == ChartType.VIC_CONCENTRATION) ||
                (QSMainForm.QSAnalyzeChartType == ChartType.FAM_VIC_CONCENTRATION))
            {
                QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(
                    QSMainForm.QSAnalyzeChartType, true, true);
            }
        }
    }
}
