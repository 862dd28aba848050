/*
 * Handles the concentration chart's auto-scale checkbox, along with zoom-out, print, copy and the
 * visibility of the Y2 axis panel. The auto-scale handler works in two phases. First it holds the
 * analysis form's shared SkipUpdate flag true while it syncs the auto flags, enables or disables
 * the manual-entry boxes and asks that form to recalculate the Y2, Y and X scales. Then, only if
 * SkipUpdate was clear on entry, it applies fixed or manual scales, forces a replot for
 * concentration chart types and reloads the table's selected wells. The button handlers pass the
 * work to the chart's scale views or to static QSAnalyzeCharts helpers.
 */
using System;
using System.Windows.Forms;

namespace ZenraBex
{
	public partial class QSConcentrationChartCtrl : UserControl
	{
		/// <summary>
		/// Runs the first phase on every call. The check after SkipUpdate is restored decides
		/// whether the second phase (fixed/manual scale, replot, table reload) runs.
		/// </summary>
		private void checkBoxConcAutoScale_CheckedChanged(object sender, EventArgs e)
		{
			// The entry value is saved so it can be put back twice: once before the early-return
			// check, and again after the second phase.
			bool oldValue = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
			MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
			autoConcYScale = checkBoxAutoScale.Checked;
			if (autoConcYScale)
			{
				// Auto and fixed scale are kept exclusive, so turning auto on clears both the
				// fixed flag and its checkbox. If that checkbox was checked, clearing it raises
				// its CheckedChanged event while SkipUpdate is still true.
				checkBoxFixedScale.Checked = autoConcYFixedScale = false;
			}

			Cursor.Current = Cursors.WaitCursor;
			// On the two-axis chart, the Y2 auto flags and Y2 recalculation are handled only when
			// a Y2 option other than None is selected.
			if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION) //the graph has two y-axis
			{
				if (!radioButtonShowNone.Checked)
				{
					
					// The three branches choose which Y2 auto flags follow the checkbox and which
					// boolean arguments go to RecalculateAxesScale. CNV passes true in the fourth
					// and fifth places, ratio in the sixth, and the fallback only in the fourth.
					if (radioButtonShowNone.Checked == false && radioButtonShowCNV.Enabled && radioButtonShowCNV.Checked)
					{
						// The chained assignment gives both the VIC concentration and CNV Y2 flags
						// the checkbox value.
						autoConcY2VICConcScale = autoConcY2CNVScale = checkBoxAutoScale.Checked;
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false,
							                                                          true, true, false,
							                                                          false, false);
					}
					else if (radioButtonShowNone.Checked == false && ((radioButtonShowRatio.Visible && radioButtonShowRatio.Checked)
						                                             || (radioButtonShowRatio2.Visible && radioButtonShowRatio2.Checked)))
					{
						
						// Either ratio option, counted only when it is visible, selects the ratio
						// flag.
						autoConcY2VICConcScale = autoConcY2RatioScale = checkBoxAutoScale.Checked;
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false,
							                                                          false, false, true,
							                                                          false, false);
					}
					else
					{
						// The fallback case sets all three Y2 auto flags at once.
						autoConcY2VICConcScale = autoConcY2CNVScale = autoConcY2RatioScale = checkBoxAutoScale.Checked;
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false,
							                                                          true, false, false,
							                                                          false, false);
					}

					// The six Y2 manual controls are enabled only when auto-scale is off. Checking
					// auto disables all of them.
					textBorderlessButtonY2Max.Enabled = textBoxY2Max.Enabled =
					                                    textBorderlessButtonY2Min.Enabled = textBoxY2Min.Enabled =
					                                                                        textBorderlessButtonY2Interval.
						                                                                        Enabled =
					                                                                        textBoxY2Interval.Enabled =
					                                                                        !checkBoxAutoScale.Checked;
					// Whether the Y2 interval controls are shown depends on the primary Y axis's
					// IsLogarithmic setting.
					if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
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
					// With None selected, only the enabled state of the Y2 controls changes. No Y2
					// recalculation is requested.
					textBorderlessButtonY2Max.Enabled = textBoxY2Max.Enabled =
																							textBorderlessButtonY2Min.Enabled = textBoxY2Min.Enabled =
																																textBorderlessButtonY2Interval.
																																	Enabled =
																																textBoxY2Interval.Enabled =
																																!checkBoxAutoScale.Checked;
				}
			}
			else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
			         MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
			{
				//the graph had one y-axis
				if (radioButtonShowCNV.Enabled && radioButtonShowCNV.Checked)
				{
					// The single-axis chart uses the same three-way choice and arguments as the
					// two-axis case, without the None guard.
					autoConcY2VICConcScale = autoConcY2CNVScale = checkBoxAutoScale.Checked;
					MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false,
						                                                          true, true, false,
						                                                          false, false);
				}
				else if ((radioButtonShowRatio.Visible && radioButtonShowRatio.Checked) || (radioButtonShowRatio2.Visible && radioButtonShowRatio2.Checked))
				{
					
					// The ratio selection passes true only in the sixth boolean place.
					autoConcY2VICConcScale = autoConcY2RatioScale = checkBoxAutoScale.Checked;
					MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false,
						                                                          false, false, true,
						                                                          false, false);
				}
				else
				{
					// This is the fallback case when neither CNV nor ratio is selected.
					autoConcY2VICConcScale = autoConcY2CNVScale = autoConcY2RatioScale = checkBoxAutoScale.Checked;
					MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false,
						                                                          true, false, false,
						                                                          false, false);
				}

				// The rule matches the two-axis case: the Y2 manual controls are enabled only when
				// auto is off.
				textBorderlessButtonY2Max.Enabled = textBoxY2Max.Enabled =
				                                    textBorderlessButtonY2Min.Enabled = textBoxY2Min.Enabled =
				                                                                        textBorderlessButtonY2Interval.Enabled =
				                                                                        textBoxY2Interval.Enabled =
				                                                                        !checkBoxAutoScale.Checked;
				// As above, the primary Y axis's log setting decides whether the Y2 interval
				// controls are visible.
				if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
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
            // For every chart type, the primary Y manual controls and the set-manual-scale button
            // are enabled only when auto-scale is off.
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled =
		                                                         textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled =
		                                                                                            textBorderlessButtonYInterval.Enabled =
		                                                                                            textBoxYInterval.Enabled =
		                                                                                            !checkBoxAutoScale.Checked;

			// The Y interval entry is hidden while the Y axis is logarithmic.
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

			// The primary Y axis, selected by the third argument being true, is recalculated after
			// any Y2 recalculation.
			MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, true, false, false, false,
				                                              false, false);

			// The X manual controls follow auto-scale only while checkBoxValue is checked.
			if (checkBoxValue.Checked)
			{
				textBorderlessButtonXMax.Enabled = textBoxXMax.Enabled = textBorderlessButtonXMin.Enabled =
				                                                         textBoxXMin.Enabled = textBorderlessButtonXInterval.Enabled =
				                                                                               textBoxXInterval.Enabled =
				                                                                               !checkBoxAutoScale.Checked;

				// Interval 0 lets the chart choose the major interval. On a log axis, intervals
				// count powers of LogarithmBase, so 1 puts a minor tick and grid line at each
				// power.
				if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
				{
					textBoxXInterval.Visible = false;
					textBorderlessButtonXInterval.Visible = false;
					XAxis.Interval = 0f;
					chart.ChartAreas["Default"].AxisX.Interval = 0;
					chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 1;
					chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 1;
				}
				else
				{
					// checkBoxValue is always checked in this branch, so both controls become
					// visible.
					textBoxXInterval.Visible = checkBoxValue.Checked;
					textBorderlessButtonXInterval.Visible = checkBoxValue.Checked;
					chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
					chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
					// Returning to a linear X axis resets the log base to 10, clears the minor
					// intervals and turns minor marks off.
					chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
					chart.ChartAreas["Default"].AxisX.Interval = 0f;
					chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
					chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
				}

				// The X axis is recalculated with true in the sixth place, the same slot the ratio
				// Y2 case uses.
				MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, false, false,
					                                              false, true, false, false);
			}
			else
			{
				// Without the X value option, only the intervals of logarithmic axes are reset to
				// 0 so the chart picks them itself.
				if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
				{
					chart.ChartAreas["Default"].AxisX.Interval = 0f;
				}

				if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
				{
					chart.ChartAreas["Default"].AxisY.Interval = 0f;
				}

				if (chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
				{
					chart.ChartAreas["Default"].AxisY2.Interval = 0f;
				}
			}

			//the above code may cause two unnecessory plot display, should AVOID the second one. 
			autoConcYScale = checkBoxAutoScale.Checked;
			// If the caller had already set SkipUpdate, the method returns here after the first
			// phase, with no fixed-scale work, replot or table reload.
			MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = oldValue;

			// The early return needs SkipUpdate to be true on entry, since the saved value has
			// just been put back.
			if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;

			// Both flags stay set through the second phase. InSharedInitializeMethod is static and
			// is cleared after the replot.
			MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
			// The flag is cleared again after the replot, just before the table reload.
			QSAnalyzeCharts.InSharedInitializeMethod = true;
			// autoConcYFixedScale is forced false whenever auto was just turned on, so this branch
			// runs only with auto off.
			if (autoConcYFixedScale)
			{
				//if the fixed scale was not set before, set it here...
				if (checkBoxFixedScale.Checked && YAxis.FixedMin == 0 && YAxis.FixedMax == 0 &&
				    YAxis.FixedInterval == 0 && YAxis.FixedMinLog == -1 && YAxis.FixedMaxLog == 0)
				{
					//in case auto scale unchecked, thus...
					textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"],
					                                                      chart.ChartAreas["Default"].AxisY);
				}
				else
				{
					//manual define value...
					textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"],
					                                                      chart.ChartAreas["Default"].AxisY);
				}

				//if the fixed scale was not set before, set it here...
				if (checkBoxFixedScale.Checked && XAxis.FixedMin == 0 && XAxis.FixedMax == 0 &&
				    XAxis.FixedInterval == 0 && XAxis.FixedMinLog == -1 && XAxis.FixedMaxLog == 0)
				{
					//in case auto scale unchecked, thus...
					textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"],
					                                                      chart.ChartAreas["Default"].AxisX);
				}
				else
				{
					//manual define value...
					textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"],
					                                                      chart.ChartAreas["Default"].AxisX);
				}

				// The Y2 fixed scale is applied to AxisY2 from the store matching the current
				// source: CNV, then radioButtonShowRatio, else concentration. A store whose values
				// are all zero except FixedMinLog of -1 counts as unset.
				if (radioButtonShowCNV.Checked)
				{
					//if the fixed scale was not set before, set it here...
					if (checkBoxFixedScale.Checked && Y2AxisCNV.FixedMin == 0 && Y2AxisCNV.FixedMax == 0 &&
					    Y2AxisCNV.FixedInterval == 0 && Y2AxisCNV.FixedMinLog == -1 && Y2AxisCNV.FixedMaxLog == 0)
					{
						//in case auto scale unchecked, thus...
						textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"],
						                                                      chart.ChartAreas["Default"].AxisY2);
					}
					else
					{
						//manual define value...
						textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"],
						                                                      chart.ChartAreas["Default"].AxisY2);
					}
				}
				else if (radioButtonShowRatio.Checked)
				{
					//if the fixed scale was not set before, set it here...
					if (checkBoxFixedScale.Checked && Y2AxisRatio.FixedMin == 0 && Y2AxisRatio.FixedMax == 0 &&
					    Y2AxisRatio.FixedInterval == 0 && Y2AxisRatio.FixedMinLog == -1 && Y2AxisRatio.FixedMaxLog == 0)
					{
						//in case auto scale unchecked, thus...
						textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"],
						                                                      chart.ChartAreas["Default"].AxisY2);
					}
					else
					{
						//manual define value...
						textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"],
						                                                      chart.ChartAreas["Default"].AxisY2);
					}
				}
				else
				{
					//if the fixed scale was not set before, set it here...
					if (checkBoxFixedScale.Checked && Y2AxisConc.FixedMin == 0 && Y2AxisConc.FixedMax == 0 &&
					    Y2AxisConc.FixedInterval == 0 && Y2AxisConc.FixedMinLog == -1 && Y2AxisConc.FixedMaxLog == 0)
					{
						//in case auto scale unchecked, thus...
						textBorderlessButtonConcSetManualScale_CheckedChanged(true, chart.ChartAreas["Default"],
						                                                      chart.ChartAreas["Default"].AxisY2);
					}
					else
					{
						//manual define value...
						textBorderlessButtonConcSetManualScale_CheckedChanged(false, chart.ChartAreas["Default"],
						                                                      chart.ChartAreas["Default"].AxisY2);
					}
				}
			}
			else
			{
				// Because autoConcYScale was just set from the checkbox, this block runs only when
				// auto-scale is on. It then confirms the current axis values before the
				// manual-scale reset.
				if (autoConcYScale)
				{
					//confirm the manual value...
					MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, YAxis.Max,
					                                     YAxis.Min, YAxis.Interval,
					                                     true, false, false, false, false);
					// The Y2 values are confirmed only while the Y2 axis checkbox is checked,
					// using the store for the selected source.
					if (checkBoxShowY2Axis.Checked )
					{
						if (radioButtonShowCNV.Checked)
						{
							// For CNV, true is passed in the second and third flag places.
							MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, Y2AxisCNV.Max,
							                                     Y2AxisCNV.Min, Y2AxisCNV.Interval,
							                                     false, true, true, false, false);
						}
						else if (radioButtonShowRatio.Checked)
						{
							// For ratio, true is passed in the second and last flag places.
							MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart,
							                                                              Y2AxisRatio.Max, Y2AxisRatio.Min,
							                                                              Y2AxisRatio.Interval,
							                                                              false, true, false, false, true);
						}
						else
						{
							// In the concentration fallback, true is passed only in the second
							// flag place.
							MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, Y2AxisConc.Max,
							                                     Y2AxisConc.Min, Y2AxisConc.Interval,
							                                     false, true, false, false, false);
						}
					}

					// The X values are confirmed only when the value checkbox is both visible and
					// checked, with true in the fourth flag place.
					if (checkBoxValue.Visible && checkBoxValue.Checked)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, XAxis.Max, XAxis.Min,
						                                     XAxis.Interval,
						                                     false, false, false, true, false);
					}
				}
				//set the values back
				textBorderlessButtonConcSetManualScale_CheckedChanged(false);
			}
			// SkipUpdate is put back to its entry value before showChartDisplay is called.
			MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = oldValue;

			// The forced replot happens only for the three concentration chart types. Other types
			// skip it.
			if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
				  MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION ||
				  MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
			{
				//force replot...
				MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
			}
			// The static flag is cleared after the replot, on every path that reaches the second
			// phase.
			QSAnalyzeCharts.InSharedInitializeMethod = false;
		   // The table's selected-well view is reloaded last, with false, after the scales and
		   // chart are settled.
		   MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsTableCtrl1.LoadObjectListViewSelectedWells(false);
		}

    /// <summary>
    /// ZoomReset(0) clears every saved zoom step on X and Y, so one click returns to the full view.
    /// Y2 is not reset.
    /// </summary>
    private void buttonZoomOutConcentration_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
      chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
      // The zoom-out button is hidden until something shows it again.
      buttonZoomOut.Visible = false;
    }

    private void buttonPrintConc_Click(object sender, EventArgs e)
    {
      // The chart is passed to the shared static print helper.
      QSAnalyzeCharts.PrintChart(chart);
    }

    private void buttonCopyConc_Click(object sender, EventArgs e)
    {
      // The chart is passed to the shared static copy helper.
      QSAnalyzeCharts.CopyChart(chart);
    }

    /// <summary>
    /// When the options panel reads "Hide", the Y2 panel is hidden if panelScale reaches it. For
    /// example, a width of 400 against a Y2 left edge of 380 hides it. Otherwise the Y2 panel is
    /// shown.
    /// </summary>
    private void showY2Panel()
    {
      // The "Hide" text is taken to mean the options panel is open, so the overlap check applies.
      if (textBorderlessButtonChartOptions.Text == "Hide")
      {
        // panelScale is repainted at once so it is drawn up to date before its width is compared.
        panelScale.Invalidate();
        panelScale.Update();

        // The condition is true when panelScale's width is at or past the Y2 panel's left edge,
        // which is treated as overlap.
        if (panelScale.Width >= panelY2Axis.Location.X)
        {
          // Visible is assigned only when it would change.
          if (panelY2Axis.Visible == true)
          {
            panelY2Axis.Visible = false;
          }
        }
        else
        {
          // Visible is assigned only when it would change.
          if (panelY2Axis.Visible == false)
          {
            panelY2Axis.Visible = true;
          }
        }
      }
      else
      {
        // When the text is not "Hide", the Y2 panel is always made visible.
        if (panelY2Axis.Visible == false)
        {
          panelY2Axis.Visible = true;
        }
      }
    }
  }
}
