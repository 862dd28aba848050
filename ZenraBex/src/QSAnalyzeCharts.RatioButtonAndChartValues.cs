/*
 * Switches the analysis view to the ratio chart, picks the threshold to show for the selected
 * wells, computes axis ranges and heat-map colour tables for time-domain charts, and checks
 * axis-scale text boxes. Everything here reads shared state on MainForm.QSMainForm: the current
 * and previous chart types, the table control's selectedAnalyzePlateWellList, its combined
 * thresholds, and the currentAnalyzeMiniWellCtrl pointer, which GetCurrentGUIThresholdValues also
 * writes. The ratio click handler sets SkipUpdate before it touches any ratio checkbox and clears
 * it only after the Y axis is rebuilt, then asks the table to re-chart the selection. The static
 * helpers take their bounds through ref or out parameters and, in the text-box checkers, rewrite
 * the box to the value actually used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
	public partial class QSAnalyzeCharts : UserControl
    {
        #region Ratio Chart Event Handlers

        /// <summary>
        /// Handles the ratio chart button. The second ratio view is passed to the generic chart
        /// handler. For the first ratio view, the saved ratio settings on qsRatioChartCtrl1 are
        /// copied back onto its checkboxes and Y-axis controls, and then the chart is redrawn. A
        /// click on the chart type already shown does nothing.
        /// </summary>
        private void borderlessButtonRatio_Click(object sender, EventArgs e)
        {
            // The second ratio view is switched entirely by borderlessButtonGenericChart_Click, so
            // none of the checkbox syncing below runs for it.
            if (radioButtonRatio2.Checked)
            {
				if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2)
					return;

				MainForm.QSMainForm.QSAnalyzeChartsForm1.borderlessButtonGenericChart_Click(MainForm.ChartType.RATIO_2);
				return;
            }
			// Returning here keeps a repeat click from resetting the checkboxes and redrawing a
			// chart that is already on screen.
			if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
				return;

            // Called while QSAnalyzeChartType still holds the old type, so it sees the mode being
            // left.
            CheckIfPreviousModeWasFAMvsVIC();

			// The old type must be saved before it is overwritten on the next line, or
			// PreviousChartType would record RATIO itself.
			MainForm.QSMainForm.PreviousChartType = MainForm.QSMainForm.QSAnalyzeChartType;
			MainForm.QSMainForm.QSAnalyzeChartType = MainForm.ChartType.RATIO;

            // Each Checked assignment below can raise a CheckedChanged event. SkipUpdate stays
            // true until the X and Y axes are set, and it is cleared at the end of this handler.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

			// Value mode: well and name X labels are cleared, and the X log box is made to match
			// RatioXLog. The box is first forced off and then set again, so if RatioXLog is true
			// and the box was already checked, it is unchecked and then rechecked.
			if (qsRatioChartCtrl1.RatioXValue == true)  //qsRatioChartCtrl1.RatioXValue = true for well sorted by value, can NOT do well sorted by well/name in time domain
			{
                if (qsRatioChartCtrl1.checkBoxValue.Checked != qsRatioChartCtrl1.RatioXValue)
                {
					qsRatioChartCtrl1.checkBoxValue.Checked = qsRatioChartCtrl1.RatioXValue;
                }
                if (qsRatioChartCtrl1.checkBoxWellXLabel.Checked == true)
                {
					qsRatioChartCtrl1.checkBoxWellXLabel.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked == true)
                {
					qsRatioChartCtrl1.checkBoxNameXLabel.Checked = false;
                }
                if (qsRatioChartCtrl1.checkBoxXLogScale.Checked == true)
                {
					qsRatioChartCtrl1.checkBoxXLogScale.Checked = false;
                }
				if (qsRatioChartCtrl1.checkBoxXLogScale.Checked != qsRatioChartCtrl1.RatioXLog)
                {
					qsRatioChartCtrl1.checkBoxXLogScale.Checked = qsRatioChartCtrl1.RatioXLog;
                }

				if (qsRatioChartCtrl1.checkBoxLogScale.Checked != qsRatioChartCtrl1.RatioYLog)
                {
					qsRatioChartCtrl1.checkBoxLogScale.Checked = qsRatioChartCtrl1.RatioYLog;
                }
            }
			else
            {
				// Label mode: the value box and X log are turned off, and the well and name labels
				// take their saved RatioXWell and RatioXName values.
				if (qsRatioChartCtrl1.checkBoxValue.Checked)
                {
					qsRatioChartCtrl1.checkBoxValue.Checked = false;
                }  
				if (qsRatioChartCtrl1.checkBoxWellXLabel.Checked != qsRatioChartCtrl1.RatioXWell)
                {
					qsRatioChartCtrl1.checkBoxWellXLabel.Checked = qsRatioChartCtrl1.RatioXWell;
                }
				if (qsRatioChartCtrl1.checkBoxNameXLabel.Checked != qsRatioChartCtrl1.RatioXName)
                {
					qsRatioChartCtrl1.checkBoxNameXLabel.Checked = qsRatioChartCtrl1.RatioXName;
                }
				if (qsRatioChartCtrl1.checkBoxXLogScale.Checked)
                {
					qsRatioChartCtrl1.checkBoxXLogScale.Checked = false;
                }

				if (qsRatioChartCtrl1.checkBoxLogScale.Checked != qsRatioChartCtrl1.RatioYLog)
                {
					qsRatioChartCtrl1.checkBoxLogScale.Checked = qsRatioChartCtrl1.RatioYLog;
                }
            }

			// The X log option is only shown in value mode; in label mode it was just unchecked
			// above, so it can never be left hidden but active.
			qsRatioChartCtrl1.checkBoxXLogScale.Visible = qsRatioChartCtrl1.checkBoxValue.Checked;

            DisplayCorrectChartOptions(false);

			// The X axis follows the checkbox state settled above, not RatioXLog directly.
			qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic = qsRatioChartCtrl1.checkBoxXLogScale.Checked;

			// The fixed and auto Y scale boxes are restored from the saved autoRatio flags so each
			// chart type keeps its own Y scaling choice.
			if (qsRatioChartCtrl1.checkBoxFixedYScale.Checked != qsRatioChartCtrl1.autoRatioYFixedScale)
            {
				qsRatioChartCtrl1.checkBoxFixedYScale.Checked = qsRatioChartCtrl1.autoRatioYFixedScale;
            }

			if (qsRatioChartCtrl1.checkBoxAutoYScale.Checked != qsRatioChartCtrl1.autoRatioYScale)
            {
				qsRatioChartCtrl1.checkBoxAutoYScale.Checked = qsRatioChartCtrl1.autoRatioYScale;
            }

			// The manual Y max, min and interval boxes and their buttons are usable only when auto
			// Y scale is off.
			qsRatioChartCtrl1.textBorderlessButtonSetManualScale.Enabled = qsRatioChartCtrl1.textBorderlessButtonYMax.Enabled = qsRatioChartCtrl1.textBoxYMax.Enabled = qsRatioChartCtrl1.textBorderlessButtonYMin.Enabled = qsRatioChartCtrl1.textBoxYMin.Enabled = qsRatioChartCtrl1.textBorderlessButtonYInterval.Enabled = qsRatioChartCtrl1.textBoxYInterval.Enabled = !qsRatioChartCtrl1.checkBoxAutoYScale.Checked;
			// The text boxes are filled from both the linear and log bounds of YAxisRatio,
			// together with whether the Y axis is currently logarithmic. UpdateAxis then applies
			// the same bounds to the chart's Y axis.
			SetTextBoxAxisScaleInfo(qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic, qsRatioChartCtrl1.textBoxYMax, qsRatioChartCtrl1.textBoxYMin, qsRatioChartCtrl1.textBoxYInterval, qsRatioChartCtrl1.YAxisRatio.Max, qsRatioChartCtrl1.YAxisRatio.Min, qsRatioChartCtrl1.YAxisRatio.Interval, qsRatioChartCtrl1.YAxisRatio.MaxLog, qsRatioChartCtrl1.YAxisRatio.MinLog);
			UpdateAxis(qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY, qsRatioChartCtrl1.YAxisRatio.Max, qsRatioChartCtrl1.YAxisRatio.Min, qsRatioChartCtrl1.YAxisRatio.Interval, qsRatioChartCtrl1.YAxisRatio.MaxLog, qsRatioChartCtrl1.YAxisRatio.MinLog);

			// Cleared only after all checkbox and axis changes are done, so the redraw below is
			// the one that counts.
			MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;

			// The selected wells are re-charted first, and then the ratio display is shown for the
			// chart type that was just set.
			MainForm.QSMainForm.QSAnalyzeTableCtrl1.ChartSelectedData(false, true);
			showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true);
        }
        #endregion

		/// <summary>
		/// Both outputs stay 0 when the selection list is null or empty. As a side effect, this
		/// method sets MainForm.QSMainForm.currentAnalyzeMiniWellCtrl to the well whose values are
		/// used. autoThresholding[Channel] chooses the computed threshold. Otherwise the manual
		/// value is used, falling back to the computed one when no manual value is set.
		/// </summary>
		public void GetCurrentGUIThresholdValues(int Channel, out double threshold, out double thresholdConfidence)
		{
			threshold = 0;
			thresholdConfidence = 0;

			if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
			{
				// With one well selected, the threshold comes from that well. The confidence is
				// always the well's own ThresholdConfidence, whether the threshold is manual or
				// automatic.
				if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
				{
					MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0];
					if (autoThresholding[Channel] == true)
					{
						threshold = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[Channel];
						thresholdConfidence = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[Channel];
					}
					else
					{
                        if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[Channel] != null)
						{
							threshold = (double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[Channel];
							thresholdConfidence = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[Channel];
						}
						else
						{
							threshold = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[Channel];
							thresholdConfidence = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[Channel];
						}
					}
				}
				else
				{
					// Keeps the per-channel index inside the selection, which may have shrunk
					// since the index was stored. For example, with 3 wells and a stored index of
					// 5, the index becomes 2; a negative index becomes 0.
					if (singleSelectThresholdingWell[Channel] >= MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count)
					{
						singleSelectThresholdingWell[Channel] = Math.Max(0, MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count - 1);
					}
					if (singleSelectThresholdingWell[Channel] < 0)
					{
						singleSelectThresholdingWell[Channel] = 0;
					}
					MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[singleSelectThresholdingWell[Channel]];

					// In this branch Count is at least 2, so the choice depends only on
					// singleSelectThresholding. When it is false, the combined threshold from the
					// table is used; when it is true, one well's values are used as in the
					// single-well case.
					if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1) && (singleSelectThresholding[Channel] == false))
					{
						if (autoThresholding[Channel] == true)
						{
							threshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombined[Channel];
							thresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombinedConfidence[Channel];
						}
						else
						{
                            // A multi-well manual threshold is read from the well at the clamped
                            // index, but its confidence still comes from the combined table value.
                            if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MultiWellManualThreshold[Channel] != null)
							{
								threshold = (double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.MultiWellManualThreshold[Channel];
								thresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombinedConfidence[Channel];
							}
							else
							{
								threshold = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombined[Channel];
								thresholdConfidence = MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombinedConfidence[Channel];
							}
						}
					}
					else
					{
						if (autoThresholding[Channel] == true)
						{
							
							threshold = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[Channel];
							thresholdConfidence = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[Channel];
						}
						else
						{
							if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[Channel] != null)
							{
								threshold = (double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[Channel];
								thresholdConfidence = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[Channel];
							}
							else
							{
								threshold = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[Channel];
								thresholdConfidence = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[Channel];
							}
						}
					}
				}
			}
		}
        #region Chart Modification Methods
		/// <summary>
		/// Widens the caller's bounds over all selected wells, skipping null amplitudes, and adds
		/// each well's displayed event count to TotalSelectedWellsDisplayedEvents. The caller seeds
		/// every ref value: the total is added to, not reset. The selection list must not be null.
		/// </summary>
		public static void CalculateMinMaxValuesForSelectedWells(ref double yMax, ref double yMin, ref double xMax, ref double xMin, ref int TotalSelectedWellsDisplayedEvents, bool IsSingleChannelDisplay = false)
        {
			QSMiniWellInfoCtrl currentWell = null;

			// Single-channel display: Y takes the channel 0 amplitude range, and X becomes the
			// event range 0 to the running total. For example, wells with 100 and 250 events and a
			// starting total of 0 give xMax 350 and xMin 0.
			if (IsSingleChannelDisplay == true)
			{
				for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
				{
					currentWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                    TotalSelectedWellsDisplayedEvents += currentWell.w.TotalDisplayedEvents;
                    if (currentWell.w.MaxAmplitude[0] != null)
                    {
                        yMax = Math.Max(yMax, (double)currentWell.w.MaxAmplitude[0]);
                    }
                    if (currentWell.w.MinAmplitude[0] != null)
                    {
                        yMin = Math.Min(yMin, (double)currentWell.w.MinAmplitude[0]);
                    }
				}
				xMax = TotalSelectedWellsDisplayedEvents;
				xMin = 0;
			}
			else
			{
				// Two-channel display: Y is widened by channel 0 amplitudes and X by channel 1
				// amplitudes. The event total is still summed but does not set X.
				for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
				{
					currentWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                    TotalSelectedWellsDisplayedEvents += currentWell.w.TotalDisplayedEvents;
                    if (currentWell.w.MaxAmplitude[0] != null)
                    {
                        yMax = Math.Max(yMax, (double)currentWell.w.MaxAmplitude[0]);
                    }
                    if (currentWell.w.MinAmplitude[0] != null)
                    {
                        yMin = Math.Min(yMin, (double)currentWell.w.MinAmplitude[0]);
                    }
					if (currentWell.w.MaxAmplitude[1] != null)
					{
						xMax = Math.Max(xMax, (double)currentWell.w.MaxAmplitude[1]);
					}
					if (currentWell.w.MinAmplitude[1] != null)
					{
						xMin = Math.Min(xMin, (double)currentWell.w.MinAmplitude[1]);
					}
				}
			}
        }

		
		/// <summary>
		/// When autoScale is on, the display bounds are widened well by well from the amplitudes of
		/// the channels the series uses, and the result is written to xmin through ymax. When it is
		/// off, the ref bounds are merged with the display bounds. In both cases xmin is capped at
		/// 1. If autoScale is on and no selected well has displayed events, the ref values keep
		/// whatever the caller passed.
		/// </summary>
		public static void SetAnalyzedMinMaxChartValues(MainForm.AnalyzeSeriesType seriesType, bool autoScale, double xMinDisplay, double xMaxDisplay, double yMinDisplay, double yMaxDisplay, ref double xmin, ref double xmax, ref double ymin, ref double ymax)
		{
            int totalPoints;
            QSMiniWellInfoCtrl currentWell = null;
			// These per-well bounds start at 0 and are not reset between wells. A well whose
			// channel is unused, or whose amplitude is null, merges the last values set, or 0 if
			// none has been set yet.
			double currentXMin = 0, currentXMax = 0, currentYMin = 0, currentYMax = 0;
			
			if (autoScale == true)
			{
                // First pass: for single-channel series, the X range equals the total number of
                // events across the wells that use the needed channel or channels, so this total
                // must be known before any bounds are merged.
                int totalSelectedWellsDisplayedEvents = 0;
                for (int j = 0; j < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; j++)
                {
                    currentWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[j];
                    switch (seriesType)
                    {
                        case MainForm.AnalyzeSeriesType.FAM:
                        case MainForm.AnalyzeSeriesType.FAM_POS:
                        case MainForm.AnalyzeSeriesType.FAM_NEG:
						case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                            // Only wells whose channel 0 assay is used count toward FAM-type
                            // totals. VIC types need channel 1, and the combined types need both
                            // channels.
                            if (currentWell.w.AssayType[0] != Well.Type_NotUsed)
                            {
                                totalSelectedWellsDisplayedEvents += currentWell.w.TotalDisplayedEvents;
                            }
                            break;
                        case MainForm.AnalyzeSeriesType.VIC:
                        case MainForm.AnalyzeSeriesType.VIC_POS:
                        case MainForm.AnalyzeSeriesType.VIC_NEG:
						case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                            if (currentWell.w.AssayType[1] != Well.Type_NotUsed)
                            {
                                totalSelectedWellsDisplayedEvents += currentWell.w.TotalDisplayedEvents;
                            }
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                        case MainForm.AnalyzeSeriesType.FAMvsVIC:
						case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                            if (currentWell.w.AssayType[0] != Well.Type_NotUsed && currentWell.w.AssayType[1] != Well.Type_NotUsed)
                            {
                                totalSelectedWellsDisplayedEvents += currentWell.w.TotalDisplayedEvents;
                            }
                            break;
                    }
                }
                for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
        		{
					currentWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
					totalPoints = currentWell.w.TotalDisplayedEvents;

					// Wells with no displayed events are skipped and leave the running bounds
					// unchanged.
					if (totalPoints > 0)
					{
                        switch (seriesType)
                        {
                            case MainForm.AnalyzeSeriesType.FAM:
                            case MainForm.AnalyzeSeriesType.FAM_POS:
                            case MainForm.AnalyzeSeriesType.FAM_NEG:
							case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                                if (currentWell.w.AssayType[0] != Well.Type_NotUsed)
                                {
                                    currentXMax = totalSelectedWellsDisplayedEvents;
                                    currentXMin = 0;
                                    if (currentWell.w.MaxAmplitude[0] != null)
                                    {
                                        currentYMax = (double)currentWell.w.MaxAmplitude[0];
                                    }
                                    if (currentWell.w.MinAmplitude[0] != null)
                                    {
                                        currentYMin = (double)currentWell.w.MinAmplitude[0];
                                    }
                                }
                                break;
                            case MainForm.AnalyzeSeriesType.VIC:
                            case MainForm.AnalyzeSeriesType.VIC_POS:
                            case MainForm.AnalyzeSeriesType.VIC_NEG:
							case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                                if (currentWell.w.AssayType[1] != Well.Type_NotUsed)
                                {
                                    currentXMax = totalSelectedWellsDisplayedEvents;
                                    currentXMin = 0;

                                    if (currentWell.w.MaxAmplitude[1] != null)
                                    {
                                        currentYMax = (double)currentWell.w.MaxAmplitude[1];
                                    }
                                    if (currentWell.w.MinAmplitude[1] != null)
                                    {
                                        currentYMin = (double)currentWell.w.MinAmplitude[1];
                                    }
                                }
                                break;
                            // Two-channel series plot channel 1 on X and channel 0 on Y, matching
                            // the two-channel branch of CalculateMinMaxValuesForSelectedWells.
                            case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                            case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                            case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                            case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                            case MainForm.AnalyzeSeriesType.FAMvsVIC:
							case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                                if (currentWell.w.AssayType[0] != Well.Type_NotUsed && currentWell.w.AssayType[1] != Well.Type_NotUsed)
                                {
                                    if (currentWell.w.MaxAmplitude[1] != null)
                                    {
                                        currentXMax = (double)currentWell.w.MaxAmplitude[1];
                                    }
                                    if (currentWell.w.MinAmplitude[1] != null)
                                    {
                                        currentXMin = (double)currentWell.w.MinAmplitude[1];
                                    }
                                    if (currentWell.w.MaxAmplitude[0] != null)
                                    {
                                        currentYMax = (double)currentWell.w.MaxAmplitude[0];
                                    }
                                    if (currentWell.w.MinAmplitude[0] != null)
                                    {
                                        currentYMin = (double)currentWell.w.MinAmplitude[0];
                                    }
                                }
                                break;
                        }
						// Math.Min(1, ...) caps xmin at 1. For example, display 5 and current 0
						// give 0, while display 5 and current 5 give 1.
						xmin = Math.Min(1, Math.Min(xMinDisplay, currentXMin));
						xmax = Math.Max(xMaxDisplay, currentXMax);
						ymin = Math.Min(yMinDisplay, currentYMin);
						ymax = Math.Max(yMaxDisplay, currentYMax);
						// The merged bounds become the display bounds, so the next well widens the
						// running result instead of replacing it.
						xMinDisplay = xmin;
						xMaxDisplay = xmax;
						yMinDisplay = ymin;
						yMaxDisplay = ymax;
					}
				}
			}
			else
			{
				// Without auto scale, the caller's ref values and the display values are merged
				// with the same rule, including the cap of 1 on xmin.
				xmin = Math.Min(1, Math.Min(xmin, xMinDisplay));
				xmax = Math.Max(xmax, xMaxDisplay);
				ymin = Math.Min(ymin, yMinDisplay);
				ymax = Math.Max(ymax, yMaxDisplay);
			}
		}
        #endregion 
        #region Timedomain Charts Initializer Methods
		/// <summary>
		/// Builds one colour for each intensity level. FAM, VIC and FAMvsVIC split the levels into
		/// HeatMapColors layers, each with its own hue. Every other series uses a single fixed hue
		/// over all levels. Within a layer, brightness rises with each shade. For example, 64
		/// levels with 4 layers give 16 shades each: positions 0 to 15 use hue 0, 16 to 31 use hue
		/// 1, and so on. With 70 levels, 70/4 gives 17 shades, so positions 68 and 69 fall into
		/// layer 4.
		/// </summary>
		public static System.Drawing.Color[] SetColorGradientsHeatMap(MainForm.AnalyzeSeriesType seriesType, int maxIntensityMapColorLevels, bool DeEmphasizeRain)
		{
			System.Drawing.Color[] colorGradient = new Color[maxIntensityMapColorLevels];
			int shadesOfEachColor = maxIntensityMapColorLevels;
            int currentShadeColor1 = 0;
			int currentShadeColor2 = 127;//end of the layer gradient, the saturate color
             switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.VIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    shadesOfEachColor = maxIntensityMapColorLevels / MainForm.QSMainForm.HeatMapColors;
                    break;
                default:
                    break;
            
            }

			int colorPosition = 0;
			// For single-hue series, shadesOfEachColor equals the level count, so one inner pass
			// fills the whole array. The breaks stop both loops once every slot is filled.
			for (int i= 0; i < maxIntensityMapColorLevels; i++)
				{
				if (colorPosition >= maxIntensityMapColorLevels) {
					break;
				}
				for (int j = 1; j <= shadesOfEachColor; colorPosition++, j++)
				{
					if (colorPosition >= maxIntensityMapColorLevels) {
						break;
					}
                    switch (seriesType)
                    {
                        case MainForm.AnalyzeSeriesType.FAM:
                        case MainForm.AnalyzeSeriesType.VIC:
                        case MainForm.AnalyzeSeriesType.FAMvsVIC:
                            // Integer division of the position by the layer size gives the layer
                            // number, which is used as the hue index below.
                            currentShadeColor1 = colorPosition / shadesOfEachColor;// this gives you the right layer
							break;
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
							currentShadeColor1 = 14;
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
							currentShadeColor1 = 2;
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
							currentShadeColor1 = 13;
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
							currentShadeColor1 = 7;
                            break;
						case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
							currentShadeColor1 = 4;
							break;
                        case MainForm.AnalyzeSeriesType.FAM_POS:
							currentShadeColor1 = 14;
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_NEG:
							currentShadeColor1 = 15;
                            break;
                        case MainForm.AnalyzeSeriesType.VIC_POS:
							currentShadeColor1 = 2;
                            break;
                        case MainForm.AnalyzeSeriesType.VIC_NEG:
							currentShadeColor1 = 15;
                            break;
						case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
						case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
							currentShadeColor1 = 4;
							break;
                    }

					// This fallback ramp falls from 255 toward 63 at the last shade. Each series
					// type listed in the next switch replaces it.
					currentShadeColor2 = 255 - (int)(192.0 / shadesOfEachColor * j);
                    switch (seriesType)
                    {
                        case MainForm.AnalyzeSeriesType.FAM:
                        case MainForm.AnalyzeSeriesType.VIC:
                        case MainForm.AnalyzeSeriesType.FAM_POS:
                        case MainForm.AnalyzeSeriesType.FAM_NEG:
						case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                        case MainForm.AnalyzeSeriesType.VIC_POS:
                        case MainForm.AnalyzeSeriesType.VIC_NEG:
						case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
							// The ramp goes from the starting level up to 255. For example, with a
							// start of 64 and 16 shades, j = 1 gives 64 + 11 = 75, and j = 16
							// gives 64 + 191 = 255.
							currentShadeColor2 = MainForm.QSMainForm.FAM_VIC_StartingColorLevel + (int)(((255.0) - MainForm.QSMainForm.FAM_VIC_StartingColorLevel) / shadesOfEachColor * j);//start from lowest color , end with highest color
							break;
						case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                        case MainForm.AnalyzeSeriesType.FAMvsVIC:
						case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
							currentShadeColor2 = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel + (int)(((255.0) - MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel) / shadesOfEachColor * j);
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
							// This replaces the hue 7 chosen in the first switch, so
							// FAM_NEG_VIC_NEG is drawn with hue 15.
							currentShadeColor1 = 15;
                            currentShadeColor2 = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel + (int)(((255.0) - MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel) / shadesOfEachColor * j);
                            break;
                    }

                    switch (currentShadeColor1)
					{
						case 0:  //blue
							// With rain de-emphasised, only the first three gradient entries get
							// alphas of 31, 63 and 127, so the lowest intensities are mostly
							// transparent. This applies only while those entries fall in hue 0.
							if (DeEmphasizeRain == true)
							{
								if (colorPosition == 0)
									colorGradient[colorPosition] = System.Drawing.Color.FromArgb(31, 0, 0, currentShadeColor2);
								else if (colorPosition == 1)
									colorGradient[colorPosition] = System.Drawing.Color.FromArgb(63, 0, 0, currentShadeColor2);
								else if (colorPosition == 2)
									colorGradient[colorPosition] = System.Drawing.Color.FromArgb(127, 0, 0, currentShadeColor2);
								else
									colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, 0, 0, currentShadeColor2);
							}
							else
							{
								colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, 0, 0, currentShadeColor2);
							}
							break;
						case 1: //cyan
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, 0, currentShadeColor2, currentShadeColor2);
							break;
						case 2: //green
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, 0, currentShadeColor2, 0);
							break;
						case 3: //yellow
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, currentShadeColor2, currentShadeColor2, 0);
							break;
						case 4:  //red
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, currentShadeColor2, 0, 0);
							break;
						case 5: //purple
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, currentShadeColor2, 0, currentShadeColor2);
							break;			
						case 6: //white for FAM or VIC
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, currentShadeColor2, currentShadeColor2, currentShadeColor2);
							break;
						case 7: //black for FAM or VIC
							// The inverted channels make this hue darken as the shade level rises.
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)(255 - currentShadeColor2), (byte)(255 - currentShadeColor2), (byte)(255 - currentShadeColor2));
							break;			
						case 8: //dark blue
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)(currentShadeColor2 / 8), (byte)(currentShadeColor2 / 4), currentShadeColor2);
							break;
						case 9: //cyan
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)0, currentShadeColor2, currentShadeColor2);
							break;
						case 10: //violet
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)(currentShadeColor2 / 2), (byte)0, currentShadeColor2);
							break;	
						case 11: //Yellow-green
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)(3 * currentShadeColor2 / 4.0), currentShadeColor2, (byte)0);
							break;
						case 12: //dark green
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, 0, (byte)(currentShadeColor2 / 2.0), 0);
							break;
						case 13: //orange
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, currentShadeColor2, (byte)(currentShadeColor2 / 2.0), 0);
							break;
						case 14: //blue-cyan
							colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)0, (byte)(currentShadeColor2 * 0.75), (byte)currentShadeColor2);
							break;
						case 15: // event color
							// With enhanced droplets on, every level of this hue is black.
							// Otherwise it is a grey ramp.
							if (MainForm.ShowEnhancedDroplets == true)
							{
								colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)0, (byte)0, (byte)0);
							}
							else
							{
								colorGradient[colorPosition] = System.Drawing.Color.FromArgb(255, (byte)currentShadeColor2, (byte)currentShadeColor2, (byte)currentShadeColor2);
							}
							break;
					}
				}
			}
			return colorGradient;
		}

		/// <summary>
		/// Reads a log-axis bound from a text box and rewrites the box to the value used. Returns
		/// false when the box is empty, cannot be parsed, is NaN, or holds an out-of-range decimal;
		/// in those cases valueOut is the default or the clamped bound. An out-of-range integer is
		/// clamped but falls through to the last lines and returns true.
		/// </summary>
		public static bool CheckLogScaleValue(TextBox textBox, double valueMin, double valueMax, double valueDefault, out double valueOut)
		{
			valueOut = valueDefault;
			// An empty box is refilled with the default rounded to an integer.
			if (textBox.Text == "")
			{
				textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
				return false;
			}

			int valueOutInt, valueDefaultInt;
			double valueOutDouble;

			if (IsInt32(textBox.Text))
			{
				valueDefaultInt = (int)valueDefault;
				if (Int32.TryParse(textBox.Text, out valueOutInt))
				{
					// Integer out of range: above the max, it becomes the max. Below the min, a
					// positive entry becomes the min, while zero or a negative entry keeps the
					// default. For example, with min 1, max 100000 and default 10, an entry of 0
					// gives 10 and 2000000 gives 100000.
					if ((valueOutInt < valueMin) || (valueOutInt > valueMax))
					{
						if (valueOutInt > valueMax)
						{
							valueOut = valueMax;
							valueDefaultInt = (int)valueMax;
							textBox.Text = valueDefaultInt.ToString();
						}
						else
						{
							if (valueOutInt > 0)
							{
								valueOut = valueMin;
							}
							textBox.Text = Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5)).ToString("g7");
						}
					}
					else
					{
						valueOut = valueOutInt;
						return true;
					}
				}
				else
				{
					// A failed Int32.TryParse leaves valueOutInt at 0, so valueOut becomes 0 here
					// and focus returns to the box.
					valueOut = valueOutInt;
					textBox.Focus();
					return false;
				}
			}
			else
			{
				valueOutDouble = (double)valueDefault;
				if (Double.TryParse(textBox.Text, out valueOutDouble))
				{
					if (double.IsNaN(valueOutDouble))
					{
						textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
						return false;
					}
				}
				else
				{
					// A failed Double.TryParse leaves valueOutDouble at 0, so the box is reset to
					// "0" while valueOut keeps the default.
					textBox.Text = valueOutDouble.ToString();
					return false;
				}

				// Decimal out of range: below the min, a positive value becomes the min and zero
				// or a negative value becomes the default. Above the max, it becomes the max. The
				// box is updated and false is returned.
				if ((valueOutDouble < valueMin) || (valueOutDouble > valueMax))
				{
					if (valueOutDouble < valueMin)
					{
						if (valueOutDouble > 0)
						{
							valueOut = valueMin;
						}
						textBox.Text = Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5)).ToString("g7");
					}
					else
					{
						valueOut = valueMax;
						textBox.Text = Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5)).ToString("g7");
					}
					return false;
				}
				
				valueOut = (double)valueOutDouble;
				// The box shows the value passed through RoundToSignificantFigures with 5, but
				// valueOut keeps the parsed value as entered.
				textBox.Text = MathHelper.RoundToSignificantFigures(valueOut, 5).ToString("g7");
				return true;
			}
			textBox.Text = MathHelper.RoundToSignificantFigures(valueOut, 5).ToString("g7");
			return true;
		}
	
		/// <summary>
		/// valueDefault is also the upper bound, and valueMin defaults to Int16.MinValue (-32768).
		/// An out-of-range integer is clamped and returns true through the last lines. An
		/// out-of-range decimal shows a message box, is clamped, and returns false.
		/// </summary>
		public static bool CheckScaleValue(TextBox textBox, double valueDefault, out double valueOut, bool AllowDecimal = false, double valueMin = Int16.MinValue)
		{
			valueOut = valueDefault;
			if(textBox.Text == "")
			{
				textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
				return false;
			}

			int valueOutInt, valueDefaultInt;
			double valueOutDouble;

			if (IsInt32(textBox.Text))
			{
				valueDefaultInt = (int)valueDefault;
				if (Int32.TryParse(textBox.Text, out valueOutInt))
				{
					// Integer path: above the default, the value is set back to the default; below
					// valueMin, it becomes valueMin. Both then fall through to the ending lines,
					// which return true.
					if ((valueOutInt < valueMin) || (valueOutInt > valueDefault))
					{
						if (valueOutInt > valueDefault)
						{
							valueOut = valueDefault;
							valueDefaultInt = (int)valueDefault;
							textBox.Text = valueDefaultInt.ToString();
						}
						else
						{
							valueOut = valueMin;
							textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
						}
					}
					else
					{
						valueOut = valueOutInt;
						return true;
					}
				}
				else
				{
					// A failed Int32.TryParse leaves valueOutInt at 0, so valueOut is 0 and focus
					// returns to the box.
					valueOut = valueOutInt;
					textBox.Focus();
					return false;
				}
			}
			else
			{
				valueOutDouble = (double)valueDefault;
				if (Double.TryParse(textBox.Text, out valueOutDouble))
				{
					if (double.IsNaN(valueOutDouble))
					{
						textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
						return false;
					}
				}
				else
				{
					textBox.Text = valueOutDouble.ToString();
					return false;
				}

				if ((valueOutDouble < valueMin) || (valueOutDouble > valueDefault))
				{
					System.Windows.Forms.MessageBox.Show("Please specify valid integer greater than or equal to " + valueMin.ToString() + " and less than or equal to " + valueDefault.ToString(), "Incorrect Max Value", System.Windows.Forms.MessageBoxButtons.OK);
					if(valueOutDouble < valueMin)
					{
						valueOut = valueMin;
					}
					else
					{
						valueOut = valueDefault;
					}
					textBox.Text = Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5)).ToString("g7");
					return false;
				}
				else
				{
					valueOut = valueOutDouble;
					// AllowDecimal keeps the value rounded by RoundToSignificantFigures with 5.
					// Otherwise the value is rounded to an integer with AwayFromZero, so a half
					// such as 2.5 becomes 3 rather than 2.
					if(AllowDecimal == true)
					{
						valueOut = MathHelper.RoundToSignificantFigures(valueOut, 5);
						textBox.Text = MathHelper.RoundToSignificantFigures(valueOut, 5).ToString("g7");
					}
					else
					{
						valueOut = (int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero);
						textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
					}
					return true;
				}
			}
			// Reached only by the clamped integer cases, which rewrite the box as an integer and
			// report the entry as accepted.
			textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
			return true;
		}
        #endregion
    }//end of QSAnalyzeCharts class
}
