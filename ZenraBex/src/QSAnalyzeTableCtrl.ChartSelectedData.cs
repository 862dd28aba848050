/*
 * Rebuilds the analysis charts from the wells selected in the plate table. The path depends on the
 * chart type, the number of selected wells and the shared ResetCharts flags. Concentration-style
 * chart types only recalculate and return. Amplitude chart types first strip the intensity series,
 * well boundaries and threshold lines that earlier draws left on this control's charts and on the
 * charts form. A multi-well selection with a reset pending is concatenated into combined buffers,
 * processed as one synthetic Well and published to MainForm, while single or empty selections
 * clear state and reload with null data. Nearly all state lives on MainForm.QSMainForm and
 * QSAnalyzeChartsForm1, so the order of the clears, flag changes and loads matters.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZenraBex
{
	public partial class QSAnalyzeTableCtrl : System.Windows.Forms.UserControl
	{
		#region Member Functions

		/// <summary>
		/// Processes the selected wells and charts them
		/// </summary>
		/// <param name="FAMvsVICSingleSelectModeQuestionAlreadyAsked">Indicates whether or not the user has already been asked how to deal with FAM and VIC for FAMvsVIC cluster calling or not</param>
		/// <param name="SlowChartUpdateCheck">Indicates whether or not certain events such as changing the chart layout should be performed, 
		/// false means they should not be performed although other events will be performed</param>
        public void ChartSelectedData(bool FAMvsVICSingleSelectModeQuestionAlreadyAsked = false, bool SlowChartUpdateCheck = true, bool IsZedGraph = false)
		{
            // Make sure the proper chart options are displayed for FAMvsVIC or not
            if (!FAMvsVICSingleSelectModeQuestionAlreadyAsked)
            {
                // Runs only when the caller has not already asked the FAM versus VIC question. A
                // caller that passes true therefore skips a second setup check before the chart
                // options are chosen.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMvsVICSetupCheck(true);
            }

            // The chart options are settled before any data work, with IsZedGraph passed through
            // so the same flag governs every later load and zoom call in this method.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DisplayCorrectChartOptions(IsZedGraph);

			// The wait cursor is set before the merge and chart work, which for large selections
			// allocates arrays covering every selected event.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Determine if the current plate (and thresholds) have changed at all from the previous to see if we need to recalculate positives and negatives or not
			bool hasChanged = false;

			// Indicates whether or not to reset the charts
			bool resetCharts = true;

			// Chart types not named in either group fall through with hasChanged false and
			// resetCharts true. They still take the full redraw path below but do not force
			// ResetCharts on.
			switch (MainForm.QSMainForm.QSAnalyzeChartType)
			{
				// Recalculate positives and negatives
				case MainForm.ChartType.FAM_VIC:
				case MainForm.ChartType.FAM:
				case MainForm.ChartType.VIC:
				case MainForm.ChartType.FAM_VERSUS_VIC:
				{
					// Only the amplitude chart types compare the current plate and thresholds with
					// the previous ones. A true result later forces both ResetCharts flags, so a
					// multi-well selection is merged again.
					hasChanged = HasPlateChanged();
					resetCharts = true;
					break;
				}
				// Recalculate concentration
				case MainForm.ChartType.FAM_CONCENTRATION:
				case MainForm.ChartType.VIC_CONCENTRATION:
				case MainForm.ChartType.FAM_VIC_CONCENTRATION:
				case MainForm.ChartType.CNV:
				case MainForm.ChartType.EVENTS:
				case MainForm.ChartType.RATIO:
				case MainForm.ChartType.RATIO_2:
				{
					// Concentration-style charts take a short path. A single well is recalculated
					// directly by passing null, while several wells reuse SelectedCombinedWell,
					// which the merge further down stores. The count here is read from MainForm's
					// table control rather than from this instance.
					if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
					{
						// We can just plot this well as is
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
					}
					else
					{
						// We need to generate a combined well and plot that one instead
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
					}

					// After the recalculation the default merged wells are set from the analyze
					// selection. resetCharts false then makes the method return before any
					// amplitude chart clearing or merging.
					MainForm.QSMainForm.QSAnalyzeTableCtrl1.SetDefaultMergedWellsBasedOnAnalyzeSelection();
					resetCharts = false;
					break;
				}
			}

			// Returning here leaves both ResetCharts flags untouched for the concentration chart
			// types.
			if (!resetCharts)
			{
				// We are done here
				return;
			}

			// A plate change forces a reset on both the charts form and this control. When nothing
			// changed, the flags keep whatever value earlier code left, and that value decides
			// below whether a multi-well selection is rebuilt.
			if (hasChanged)
			{
				MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = true;
				this.ResetCharts = true;
			}

			// More than one selected well takes the merge path. A selection of one or zero wells
			// goes to the single-well branch at the end of the method.
			if (this.selectedAnalyzePlateWellList.Count > 1)
			{
				// Without a pending reset on the charts form, a multi-well selection is not merged
				// at all and only goes through the reload in the else branch below.
				if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts == true)
				{
					// FAM versus VIC charts update both displayed-selection states, and other
					// chart types update only the FAM/VIC one.
					if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
					{
						SetFAMvsVICDisplayedSelectedListState();
						SetFAMVICDisplayedSelectedListState();
					}
					else
					{
						SetFAMVICDisplayedSelectedListState();
					}

					// First merge all of the peak data sets together if necessary
					int testWell = 0;
					// startIndex is the next free slot in the merged event array. It advances by
					// each well's full stored event count, so every well's events land directly
					// after the previous well's.
					int startIndex = 0;

					// These locals become the combined buffers. The charts form is pointed at them
					// inside the merge loop, and MainForm receives them only after processing,
					// when a good-droplet well was found.
					QLShared.ManagedQLEvent[] peakDataSet = null;
					uint[][] eventGatingFlags = null;
					byte[] eventClusterCalls = null;
					byte[] eventClusterCallsSingleSelect = null;
					byte[][] eventThresholdClusterCalls = null;

					// Make sure the boundary and threshold lists exist
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0] == null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0] = new ArrayList();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1] == null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1] = new ArrayList();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0] == null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0] = new ArrayList();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1] == null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1] = new ArrayList();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0] == null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0] = new ArrayList();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1] == null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1] = new ArrayList();
					}

					// Determine the total number of events of all selected wells
					int totalEventCount = 0;
					// Sums the stored event counts of every selected well that has a data set, so
					// each merged buffer can be allocated once. Example: wells holding 1200
					// events, no data and 800 events give totalEventCount 2000.
					for (int j = 0; j < this.selectedAnalyzePlateWellList.Count; j++)
					{
						// Wells are located in MainForm's per-well arrays by converting the well's
						// fixed label to an integer index. The same index is used for peak data,
						// gating flags and cluster calls.
						testWell = Well.ConvertToInt(this.selectedAnalyzePlateWellList[j].w.FixedLabel);
						if (MainForm.QSMainForm.AnalyzedPeakDataSet[testWell] != null)
						{
							totalEventCount = totalEventCount + MainForm.QSMainForm.AnalyzedPeakDataSet[testWell].Length;
						}
					}

					// Clear the current data sets
					peakDataSet = null;
					// The buffers are cleared through the helper classes, and the forced garbage
					// collection that follows runs before the large arrays below are created.
					EventGatingFlags.Clear(ref eventGatingFlags);
					EventClusterCalls.Clear(ref eventClusterCalls);
					EventClusterCalls.Clear(ref eventClusterCallsSingleSelect);

					if (eventThresholdClusterCalls != null)
					{
						EventClusterCalls.Clear(ref eventThresholdClusterCalls[0]);
						EventClusterCalls.Clear(ref eventThresholdClusterCalls[1]);
					}

					// Make sure its fully gone
					System.GC.Collect();

					// Every merged buffer is sized to totalEventCount. eventGatingFlags gets only
					// its two outer slots here, one per channel, and its inner arrays are left
					// null.
					peakDataSet = new QLShared.ManagedQLEvent[totalEventCount];
					eventGatingFlags = new uint[2][];
					eventClusterCalls = new byte[totalEventCount];
					eventClusterCallsSingleSelect = new byte[totalEventCount];
					// eventThresholdClusterCalls holds one byte per event for each of the two
					// channels, indexed 0 and 1 like every other per-channel array in this method.
					eventThresholdClusterCalls = new byte[2][];
					for (int i = 0; i < 2; i++)
					{
						eventThresholdClusterCalls[i] = new byte[totalEventCount];
					}

					// newCount is the per-well weight used for the threshold sums. set1Count and
					// set2Count are running event offsets that become the boundary positions for
					// channel 0 and channel 1.
					int newCount = 0;
					int set1Count = 0;
					int set2Count = 0;

					// The combined thresholds and confidences are zeroed because the merge loop
					// accumulates into them rather than assigning them.
					ThresholdCombined[0] = 0;
					ThresholdCombined[1] = 0;
					ThresholdCombinedConfidence[0] = 0;
					ThresholdCombinedConfidence[1] = 0;

					// Store past well boundaries and intensities
					System.Windows.Forms.DataVisualization.Charting.Series previousFAMSeries = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesAmplitude"];
					// The amplitude, positive and negative series currently on the charts form's
					// FAM chart are fetched by name so that RemoveIntensity can take off what the
					// previous draw plotted.
					System.Windows.Forms.DataVisualization.Charting.Series previousFAMPosInt = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesPosAmplitude"];
					System.Windows.Forms.DataVisualization.Charting.Series previousFAMNegInt = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series["seriesNegAmplitude"];

					// Index 0 marks the FAM channel and index 1 the VIC channel, matching the [0]
					// and [1] slots used throughout the method.
					MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1,
						0, previousFAMSeries, previousFAMPosInt, previousFAMNegInt);

					// The VIC chart's three series are captured and stripped the same way under
					// channel index 1.
					System.Windows.Forms.DataVisualization.Charting.Series previousVICSeries = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series["seriesAmplitude"];
					System.Windows.Forms.DataVisualization.Charting.Series previousVICPosInt = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series["seriesPosAmplitude"];
					System.Windows.Forms.DataVisualization.Charting.Series previousVICNegInt = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series["seriesNegAmplitude"];

					MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1,
						1, previousVICSeries, previousVICPosInt, previousVICNegInt);
				
					// Overlays are removed from this control's charts and from the charts form's
					// amplitude charts. Each chart uses the WellBoundaries count stored on its own
					// owner.
					RemovePreviousWellBoundaries(chartFAM, WellBoundaries[0]);
					RemovePreviousWellBoundaries(chartVIC, WellBoundaries[1]);
					// The removal count is the larger of the current selection size and one more
					// than the stored boundary count, so lines left by a larger earlier selection
					// are also covered. Example: 3 wells with 5 stored boundaries removes 6, and
					// with 1 stored boundary it removes 3.
					RemovePreviousWellThresholds(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
					RemovePreviousWellThresholdStrips(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
					RemovePreviousWellThresholds(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
					RemovePreviousWellThresholdStrips(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
					RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0]);
					RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1]);
					// On the charts form, threshold lines and strips are removed only while that
					// form still records at least one boundary. This control's own charts lose
					// theirs without that condition.
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] > 0)
					{
						RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(this.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
						RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(this.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] > 0)
					{
						RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(this.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
						RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(this.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
					}
					// The boundary lists and counts are cleared only after the removal calls
					// above, because those calls read the old WellBoundaries values. Zeroing first
					// would make them remove too few items.
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0].Clear();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0].Clear();
					}
					MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] = 0;
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1].Clear();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1].Clear();
					}
					MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] = 0;

					// The threshold control lists are emptied so the merge loop can refill them
					// from the current selection alone.
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0].Clear();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1].Clear();
					}

					bool copyNumberExperiment = false;
					bool percentageExperiment = false;
					bool ratioExperiment = false;

					// copyNumberExperiment becomes true as soon as one merged well is a copy
					// number run. Each allOtherWells flag starts true and stays true only if every
					// merged well matches it.
					bool allOtherWellsAreNormal = true;
					bool allOtherWellsArePercentage = true;
					bool allOtherWellsAreCopyNumber = true;
					bool allOtherWellsAreRRED = true;
					bool allOtherWellsAreAbsQuant = true;

					// DetermineFirstSelectedWell yields one value per channel. The loop compares
					// that value with its index j, so it is read as a position in
					// selectedAnalyzePlateWellList.
					int firstFAMWithGoodDroplets = 0;
					int firstVICWithGoodDroplets = 0;

					bool firstWellFAMWasNormal;
					MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineFirstSelectedWell(0, out firstFAMWithGoodDroplets);

					MainForm.QSMainForm.QSAnalyzeChartsForm1.DetermineFirstSelectedWell(1, out firstVICWithGoodDroplets);

					// The good-droplet counter is reset so that the loop below counts wells for
					// this selection only.
					MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets = 0;

					// Whether or not we should stop using accepted events when merging
					bool useAcceptedEvents = true;

					bool firstWellFAMGoodDroplets;

					bool searchFirstWellsWithGoodFAMDroplets = false;

					// These flags record whether any well with good droplets was found for each
					// channel. After processing, they decide whether the merged data is published
					// to MainForm.
					bool determinedFirstWellFAMwithGoodDroplets = false;
					bool determinedFirstWellVICwithGoodDroplets = false;

					if (searchFirstWellsWithGoodFAMDroplets == true)
					{
						for (int j = 0; j < this.selectedAnalyzePlateWellList.Count; j++)
						{
							firstWellFAMWasNormal = false;
							// Each pass makes the well current on MainForm, so after the loop
							// currentAnalyzeMiniWellCtrl is the last selected well, and other code
							// reading it sees that well.
							MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = this.selectedAnalyzePlateWellList[j];
							testWell = Well.ConvertToInt(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);

							// One good-droplet result per well feeds both the FAM and the VIC
							// checks below.
							MainForm.QSMainForm.QSAnalyzeChartsForm1.DoesSelectedWellHaveGoodDroplets(this.selectedAnalyzePlateWellList[j], out firstWellFAMGoodDroplets);

							// A channel's first good well records only its label. It starts at
							// offset 0, so no boundary position is added for it, and it is counted
							// only if it really has good droplets.
							if (j == firstFAMWithGoodDroplets)
							{
								if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
								{
									// A well whose assay on a channel is Type_NotUsed adds no
									// label or boundary for that channel.
									MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
								}

								if (firstWellFAMGoodDroplets == true)
								{
									MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets = MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets + 1;
									determinedFirstWellFAMwithGoodDroplets = true;
									firstWellFAMWasNormal = true;
								}
							}

							// The VIC first-well check adds to the counter only when no FAM branch
							// has yet counted this same well, which firstWellFAMWasNormal tracks.
							if (j == firstVICWithGoodDroplets)
							{
								if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
								{
									MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
								}

								if ((firstWellFAMGoodDroplets) == true & (firstWellFAMWasNormal == false))
								{
									MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets = MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets + 1;
									determinedFirstWellVICwithGoodDroplets = true;
								}
							}

							// Every well with an assay on a channel joins that channel's threshold
							// control list, whether or not it has good droplets.
							if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl);
							}
							if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl);
							}

							// Each FAM well after the first good one adds a boundary at the
							// running FAM offset, so the chart can draw a divider where its events
							// start. Example: if the first FAM well contributes 100 events, the
							// next FAM well is bounded at 100.
							if (j > firstFAMWithGoodDroplets)
							{
								if (firstWellFAMGoodDroplets == true)
								{
									if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
									{
										MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
										MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0].Add(set1Count);
									}
									MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets = MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets + 1;
									determinedFirstWellFAMwithGoodDroplets = true;
									firstWellFAMWasNormal = true;
								}
							}
							// The VIC side follows the FAM side using set2Count, but it counts the
							// well only when no FAM branch already did.
							if (j > firstVICWithGoodDroplets)
							{
								if (firstWellFAMGoodDroplets == true)
								{
									if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
									{
										MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1].Add(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
										MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1].Add(set2Count);
									}
									if (firstWellFAMWasNormal == false)
									{
										MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets = MainForm.QSMainForm.QSAnalyzeChartsForm1.nWellsWithGoodDroplets + 1;
										determinedFirstWellVICwithGoodDroplets = true;
									}
								}

							}

							// Merge data sets and remove unnecessary wells
							if (MainForm.QSMainForm.AnalyzedPeakDataSet[testWell] != null)
							{
								if (useAcceptedEvents == true)
								{
									// With useAcceptedEvents true, the weight is the well's
									// AcceptedEvents count rather than the length of its stored
									// array.
									newCount = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AcceptedEvents;
								}
								else
								{
									newCount = MainForm.QSMainForm.AnalyzedPeakDataSet[testWell].Length;
								}

								// Thresholds and confidences are summed, each weighted by the
								// well's event count, with no division. Example: threshold 5000
								// over 100 events and 6000 over 50 events give 800000. These sums
								// are later replaced by the processed well's thresholds.
								ThresholdCombined[0] = ThresholdCombined[0] + ((double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[0]) * newCount;
								ThresholdCombined[1] = ThresholdCombined[1] + ((double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[1]) * newCount;
								ThresholdCombinedConfidence[0] = ThresholdCombinedConfidence[0] + ((double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[0]) * newCount;
								ThresholdCombinedConfidence[1] = ThresholdCombinedConfidence[1] + ((double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[1]) * newCount;

								// The merged array is resized to end exactly after this well's
								// events, because wells without data leave it larger than needed.
								// Example: wells of 100 and 50 events with a total of 150. The
								// first pass shrinks it to 100 and copies at 0; the second grows
								// it back to 150, keeping the first well's events, and copies at
								// 100.
								int newStartIndex = startIndex + MainForm.QSMainForm.AnalyzedPeakDataSet[testWell].Length;
								if (newStartIndex != peakDataSet.Length)
								{
									Array.Resize<QLShared.ManagedQLEvent>(ref peakDataSet, newStartIndex);
								}
								MainForm.QSMainForm.AnalyzedPeakDataSet[testWell].CopyTo(peakDataSet, startIndex);
								// Gating flags and cluster calls are copied at the same
								// startIndex, so each event's flags and calls stay aligned with
								// its position in the merged peak array.
								EventGatingFlags.Copy(MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[testWell], ref eventGatingFlags, false, startIndex);
								EventClusterCalls.Copy(MainForm.QSMainForm.AnalyzedEventClusterCallsSet[testWell], ref eventClusterCalls, false, startIndex);

                                float[] thresholdForWell = new float[2];
                                // Each well's own current threshold for each channel is applied to
                                // its stored events. The resulting threshold cluster calls are
                                // written into that well's slot in AnalyzedEventClusterCallsSet.
                                thresholdForWell[0] = this.selectedAnalyzePlateWellList[j].w.CurrentThreshold(0);
                                thresholdForWell[1] = this.selectedAnalyzePlateWellList[j].w.CurrentThreshold(1);

                                PeakDataProcessor.SetEventThresholdClusterCalls(MainForm.QSMainForm.AnalyzedPeakDataSet[testWell], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[testWell], thresholdForWell, true);

                                // The charts form is pointed at the buffers after every well
                                // because Array.Resize replaces peakDataSet with a new array, and
                                // the last pass leaves the form holding the final ones. The
                                // single-select calls buffer is what the form receives as its
                                // threshold cluster calls.
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedPeakData = peakDataSet;
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedEventGatingFlags = eventGatingFlags;
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedEventClusterCalls = eventClusterCalls;
                                MainForm.QSMainForm.QSAnalyzeChartsForm1.CombinedAnalyzedEventThresholdClusterCalls = eventClusterCallsSingleSelect;

								// Only one of these should be true, if both are true, will default to normal
								if (this.selectedAnalyzePlateWellList[j].w.AssayType[0] != Well.Type_Reference)
								{
									// allOtherWellsAreNormal stays true only if every merged
									// well's channel 0 assay is Type_Reference, and
									// allOtherWellsArePercentage likewise for channel 1.
									allOtherWellsAreNormal = false;
								}
								if (this.selectedAnalyzePlateWellList[j].w.AssayType[1] != Well.Type_Reference)
								{
									allOtherWellsArePercentage = false;
								}

								// Determine if we have to run copy number variation, percentage, or ratio processing alone or not
								if (this.selectedAnalyzePlateWellList[j].w.ExperimentType == "Copy Number Variation")
								{
									// Experiment types are compared as exact strings, so any other
									// spelling or casing counts as a different type.
									copyNumberExperiment = true;
								}
								if (this.selectedAnalyzePlateWellList[j].w.ExperimentType != "Copy Number Variation")
								{
									allOtherWellsAreCopyNumber = false;
								}
								if (this.selectedAnalyzePlateWellList[j].w.ExperimentType != "Rare Event Detection")
								{
									allOtherWellsAreRRED = false;
								}
								if (this.selectedAnalyzePlateWellList[j].w.ExperimentType != "Absolute Quantification")
								{
									allOtherWellsAreAbsQuant = false;
								}

								// Identify the index for the next well FAM and VIC boundaries
								if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
								{
									// Boundary offsets advance by newCount, the accepted-event
									// count. startIndex advances by the full stored length, so the
									// two offsets differ for any well whose stored events are not
									// all accepted.
									set1Count = set1Count + newCount;
								}
								if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
								{
									set2Count = set2Count + newCount;
								}

								// Determine the next index to use for merging in the next loop
								startIndex = startIndex + MainForm.QSMainForm.AnalyzedPeakDataSet[testWell].Length;
							}
						}

						// Now recalculate peak data to generate positive and negatives for the complete dataset
						Well wellCalc = new Well();

						// Reassign the well's dye assay type back to unknown assuming its changed to reference
						wellCalc.AssayType[0] = Well.Type_Unknown;
						// Both channel assay types start as Type_Unknown, so only unanimous
						// reference assays become Type_Reference below.
						wellCalc.AssayType[1] = Well.Type_Unknown;

						// Now determine the types accordingly
						if (allOtherWellsAreNormal == true)
						{
							wellCalc.AssayType[0] = Well.Type_Reference;
						}
						if (allOtherWellsArePercentage == true)
						{
							wellCalc.AssayType[1] = Well.Type_Reference;
						}
						// Experiment types are assigned in sequence, so a later match wins. If no
						// selected well had data, every allOtherWells flag is still true, and the
						// final assignment, Absolute Quantification, is the one kept.
						if (allOtherWellsAreCopyNumber == true)
						{
							wellCalc.ExperimentType = "Copy Number Variation";
						}
						if (percentageExperiment == true)
						{
							wellCalc.ExperimentType = "Percentage";
						}
						if (ratioExperiment == true)
						{
							wellCalc.ExperimentType = "Ratio";
						}
						if (allOtherWellsAreRRED == true)
						{
							wellCalc.ExperimentType = "Rare Event Detection";
						}
						if (allOtherWellsAreAbsQuant == true)
						{
							wellCalc.ExperimentType = "Absolute Quantification";
						}

						// Display all wells chosen
						// Need to make sure all of this happens regardless of single select mode so the interface retains empty charts when no wells are selected
						PeakDataProcessor.Process(peakDataSet, ref eventGatingFlags, ref eventClusterCalls, wellCalc, MainForm.QSMainForm.AnalyzeList, MainForm.QSMainForm.CompensationMatrix(wellCalc), 
	                    											MainForm.SPDTree, (GatingMask) MainForm.QSMainForm.GatingMask(wellCalc), 
								                        			MainForm.QSMainForm.DisplayExcludedMask(wellCalc), MainForm.QSMainForm.labSettings, MainForm.QSMainForm.DropletVolume(wellCalc), false, true);

						// The compensation matrix, gating mask, excluded mask and droplet volume
						// given to processing above are all derived from wellCalc. The totals
						// below are summed from each selected well's stored results, not from the
						// combined processing.
						int sumPositivesFAM = 0;
						int sumNegativesFAM = 0;
						int sumPositivesVIC = 0;
						int sumNegativesVIC = 0;
						int sumPosPos = 0;
						int sumPosNeg = 0;
						int sumNegPos = 0;
						int sumNegNeg = 0;
						int sumUnassigned = 0;

						QSMiniWellInfoCtrl tempWell = null;
						// Every selected well that has a Well object contributes, including wells
						// whose event data was missing from the merge.
						for (int i = 0; i < this.selectedAnalyzePlateWellList.Count; i++)
						{
							tempWell = this.selectedAnalyzePlateWellList[i];
							
							if (tempWell.w != null)
							{
								sumPositivesFAM =		sumPositivesFAM +	tempWell.w.Positives[0];
								sumNegativesFAM =		sumNegativesFAM +	tempWell.w.Negatives[0];
								sumPositivesVIC =		sumPositivesVIC +	tempWell.w.Positives[1];
								sumNegativesVIC =		sumNegativesVIC +	tempWell.w.Negatives[1];
								sumPosPos =				sumPosPos +			tempWell.w.PosPos;
								sumPosNeg =				sumPosNeg +			tempWell.w.PosNeg;
								sumNegPos =				sumNegPos +			tempWell.w.NegPos;
								sumNegNeg =				sumNegNeg +			tempWell.w.NegNeg;
								sumUnassigned =			sumUnassigned +		tempWell.w.Unassigned;
							}
						}

						// Assumes that all other well thresholds are set
						int nEvents = 0;
						// After the loop, tempWell is the last selected well, so its
						// ProductionGatingMask is applied to the combined data. nEvents and the
						// reject counts come from this combined pass, while the positive and
						// negative totals come from the sums above.
						SignalProcessing.CalculatePositiveAndNegativePoints(peakDataSet, eventGatingFlags, eventClusterCalls, wellCalc.UseClusterAlgorithm, wellCalc.UseManualSetting, wellCalc.ExperimentType,
							(double)wellCalc.Threshold[0], (double)wellCalc.MinWidthGate[0], (double)wellCalc.MaxWidthGate[0], (double)wellCalc.MinQualityGate[0],
							(double)wellCalc.Threshold[1], (double)wellCalc.MinWidthGate[1], (double)wellCalc.MaxWidthGate[1], (double)wellCalc.MinQualityGate[1],
							tempWell.w.ProductionGatingMask, out nEvents, out int widthRejects, out int qualityRejects, out int minAmplitudeRejects, out int verticalStreakRejects,
							out _, out _, out _, out _, out _, out _, out _, out _, out _,
							out double famMean, out double famStdDev, out double vicMean, out double vicStdDev, out double famMeanAmplitude, out double vicMeanAmplitude,
							out double famMax, out double famMin, out double vicMax, out double vicMin,
							out double famMeanPos, out double famMeanNeg, out double vicMeanPos, out double vicMeanNeg, out double famStdDevAmplitude, out double vicStdDevAmplitude,
							out double famStdDevPos, out double famStdDevNeg, out double vicStdDevPos, out double vicStdDevNeg);
							
						// Assigns the data calls to the current well
						MainForm.QSMainForm.SetStatsForWell(wellCalc, nEvents, widthRejects, qualityRejects, minAmplitudeRejects, verticalStreakRejects,
							sumPositivesFAM, sumNegativesFAM, sumPositivesVIC, sumNegativesVIC, sumPosPos, sumPosNeg, sumNegPos, sumNegNeg, sumUnassigned,
							famMean, famStdDev, vicMean, vicStdDev, famMeanAmplitude, vicMeanAmplitude, famMax, famMin, vicMax, vicMin,
							famMeanPos, famMeanNeg, vicMeanPos, vicMeanNeg, famStdDevAmplitude, vicStdDevAmplitude, famStdDevPos, famStdDevNeg, vicStdDevPos, vicStdDevNeg);

						// Store the current well
						MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell = wellCalc;

						// Because we only apply one set of thresholds when displaying charts for merged wells, we need to store the merged wells in a special vessel and use that to determine the cluster centers instead of the stored mini well control

						// Store the well threshold information so we can use it to draw the threshold lines in the charts
						ThresholdCombined[0] = wellCalc.Threshold[0];
						// Both channels' weighted sums from the merge loop are replaced by
						// wellCalc's thresholds and confidences, which are the values the charts
						// draw as threshold lines.
						ThresholdCombined[1] = wellCalc.Threshold[1];

						ThresholdCombinedConfidence[0] = wellCalc.ThresholdConfidence[0];
						ThresholdCombinedConfidence[1] = wellCalc.ThresholdConfidence[1];

						// Also need to store the gates for the new well
						MinWidthGate[0] = wellCalc.MinWidthGate[0];
						// The gates stored on this control are taken from wellCalc, so later chart
						// drawing uses the same gates as the combined processing.
						MaxWidthGate[0] = wellCalc.MaxWidthGate[0];
						MinQualityGate[0] = wellCalc.MinQualityGate[0];
						MinWidthGate[1] = wellCalc.MinWidthGate[1];
						MaxWidthGate[1] = wellCalc.MaxWidthGate[1];
						MinQualityGate[1] = wellCalc.MinQualityGate[1];

						// Because the thresholding calls above may have only pertained to the first selected well vs all wells, we need to recalculate the threshold according to the new combined well
						double ThresholdCalculatedFAM = 0.0;
						// These locals are what LoadChartData finally receives as the FAM and VIC
						// thresholds. The confidences it receives are read from the charts form
						// instead.
						double ThresholdCalculatedVIC = 0.0;
						double ThresholdCalculatedConfidenceFAM = 0.0;
						double ThresholdCalculatedConfidenceVIC = 0.0;

						// With auto thresholding on for a channel, the current GUI values are also
						// kept as the auto threshold on both this control and the charts form.
						if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[0])
						{
							MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(0, out ThresholdAuto[0], out ThresholdAutoConfidence[0]);
							MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAuto[0] = ThresholdAuto[0];
						}
						// The GUI value is stored as the charts form's threshold and confidence.
						// The call that follows then overwrites the locals with the values for
						// that channel's single-select thresholding well, so the form and the
						// locals can hold different numbers.
						MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(0, out ThresholdCalculatedFAM, out ThresholdCalculatedConfidenceFAM);
						MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = ThresholdCalculatedFAM;
						MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0] = ThresholdCalculatedConfidenceFAM;

						MainForm.QSMainForm.QSAnalyzeChartsForm1.GetFAMThresholdAndConfidenceForSelectedWell(out ThresholdCalculatedFAM, out ThresholdCalculatedConfidenceFAM, 
							MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0]);

						if (MainForm.QSMainForm.QSAnalyzeChartsForm1.autoThresholding[1])
						{
							MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(1, out ThresholdAuto[1], out ThresholdAutoConfidence[1]);
							MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdAuto[1] = ThresholdAuto[1];
						}
						MainForm.QSMainForm.QSAnalyzeChartsForm1.GetCurrentGUIThresholdValues(1, out ThresholdCalculatedVIC, out ThresholdCalculatedConfidenceVIC);
						MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = ThresholdCalculatedVIC;
						MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1] = ThresholdCalculatedConfidenceVIC;

						MainForm.QSMainForm.QSAnalyzeChartsForm1.GetVICThresholdAndConfidenceForSelectedWell(out ThresholdCalculatedVIC, out ThresholdCalculatedConfidenceVIC,
							MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1]);

						// Set the combined threshold based on the selected threshold mode and algorithm
						MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(0);
						// Both channels' thresholds are pushed to every selected well only after
						// the charts form's values have been set above.
						MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdForAllSelectedWells(1);

						// Determine which experiment type to call to determine positives and negatives if necessary
						if ((copyNumberExperiment == true) && (allOtherWellsArePercentage == true))
						{
							// Copy number runs restate their experiment type here. Channel 1 is
							// marked reference when all channel 1 assays were reference; otherwise
							// channel 0 is marked when all channel 0 assays were. The percentage
							// and ratio blocks that follow can override this choice.
							wellCalc.ExperimentType = "Copy Number Variation";
							wellCalc.AssayType[1] = Well.Type_Reference;
						}
						else if (copyNumberExperiment == true)
						{
							if (allOtherWellsAreNormal == true)
							{
								wellCalc.ExperimentType = "Copy Number Variation";
								wellCalc.AssayType[0] = Well.Type_Reference;
							}
						}

						if ((percentageExperiment == true) && (allOtherWellsArePercentage == true))
						{
							// Percentage runs use the same rule and come after copy number, so
							// when both apply the percentage settings are the ones kept.
							wellCalc.ExperimentType = "Percentage";
							wellCalc.AssayType[1] = Well.Type_Reference;
						}
						else if (percentageExperiment == true)
						{
							if (allOtherWellsAreNormal == true)
							{
								wellCalc.ExperimentType = "Percentage";
								wellCalc.AssayType[0] = Well.Type_Reference;
							}
						}

						if ((ratioExperiment == true) && (allOtherWellsArePercentage == true))
						{
							wellCalc.ExperimentType = "Ratio";
							wellCalc.AssayType[1] = Well.Type_Reference;
						}
						else if (ratioExperiment == true)
						{
							if (allOtherWellsAreNormal == true)
							{
								wellCalc.ExperimentType = "Ratio";
								wellCalc.AssayType[0] = Well.Type_Reference;
							}
						}

						// Now generate concentrations and other calls
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);

						// Publishing needs combined events and at least one channel with a
						// good-droplet well. Otherwise MainForm keeps its previous analyzed data,
						// and the method ends without loading charts.
						if (peakDataSet.Length > 0)
						{
							if (determinedFirstWellFAMwithGoodDroplets == true | determinedFirstWellVICwithGoodDroplets == true)
							{
								// Only handle if we have a viable well
								MainForm.QSMainForm.AnalyzedPeakData = peakDataSet;
								MainForm.QSMainForm.AnalyzedEventClusterCalls = eventClusterCalls;
								// MainForm's gating flags and cluster calls are read into locals,
								// filled through Copy's ref parameter and stored back. MainForm
								// ends up holding whatever array Copy leaves in the local.
								uint[][] analyzedGatingFlags = MainForm.QSMainForm.AnalyzedEventGatingFlags;
								EventGatingFlags.Copy(eventGatingFlags, ref analyzedGatingFlags, true, 0);
								MainForm.QSMainForm.AnalyzedEventGatingFlags = analyzedGatingFlags;
								byte[] analyzedClusterCalls = MainForm.QSMainForm.AnalyzedEventClusterCalls;
								EventClusterCalls.Copy(eventClusterCalls, ref analyzedClusterCalls, true, 0);
								MainForm.QSMainForm.AnalyzedEventClusterCalls = analyzedClusterCalls;

								// The first selected well supplies the manual threshold override
								// below.
								QSMiniWellInfoCtrl firstSelectedWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0];

							float[] threshArray1 =  new float[2];
                            // Threshold cluster calls for the merged events start from the
                            // combined thresholds, cast to float.
                            threshArray1[0] = (float)MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombined[0];
                            threshArray1[1] = (float)MainForm.QSMainForm.QSAnalyzeTableCtrl1.ThresholdCombined[1];

								// When every selected well matches the manual per-well threshold
								// on a channel and the first well has a manual value set, that
								// value replaces the combined threshold for that channel.
								if (MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchManualPerWellThreshold(0) == true)
								{
									if (firstSelectedWell.w.ManualThreshold[0].HasValue == true)
									{
                                        threshArray1[0] = (float)firstSelectedWell.w.ManualThreshold[0].Value;
                                    }
                                }

								if (MainForm.QSMainForm.QSAnalyzeChartsForm1.DoAllThresholdsMatchManualPerWellThreshold(1) == true)
								{
                                    if (firstSelectedWell.w.ManualThreshold[1].HasValue == true)
                                    {
                                        threshArray1[1] = (float)firstSelectedWell.w.ManualThreshold[1].Value;
                                    }
								}

								// The threshold calls are written into analyzedClusterCalls, the
								// array just stored on MainForm.
								PeakDataProcessor.SetEventThresholdClusterCalls(peakDataSet, ref analyzedClusterCalls, threshArray1, true);


								// With a reset pending, both flags are set, the combined data is
								// loaded for the active mode, and then both flags are cleared, so
								// a later call rebuilds only if something sets them again.
								if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts == true)
								{
									this.ResetCharts = true;

									// Update GUI only if the user has single select mode enabled
									if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.OVERVIEW)
									{
                                        // The thresholds come from the locals set by the
                                        // single-select well lookups, and the confidences from the
                                        // charts form.
                                        LoadChartData(peakDataSet, eventGatingFlags, (float)ThresholdCalculatedFAM, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0],
											(float)ThresholdCalculatedVIC, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1], wellCalc, IsZedGraph);
									}
									else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
									{
										// Pass the combined wells and thresholds
										MainForm.QSMainForm.QSAnalyzeChartsForm1.LoadChartData(peakDataSet, eventGatingFlags, (float)ThresholdCalculatedFAM, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0],
											(float)ThresholdCalculatedVIC, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1], wellCalc, SlowChartUpdateCheck, IsZedGraph);
									}
									MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = false;
									this.ResetCharts = false;
								}

								// Only handle this entire stuff if we are in single select mode
								if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.OVERVIEW)
								{
									// This load runs whether or not the reset block above ran. In
									// overview mode it is followed by zooming all charts out and
									// then returning.
									LoadChartData(peakDataSet, eventGatingFlags, (float)ThresholdCalculatedFAM, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0],
										(float)ThresholdCalculatedVIC, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1], wellCalc, IsZedGraph);

									// Zoom out the charts by default
									MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOutAllCharts(IsZedGraph);
									return;
								}
								else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
								{
									// Pass the combined wells and thresholds
									MainForm.QSMainForm.QSAnalyzeChartsForm1.LoadChartData(peakDataSet, eventGatingFlags, (float)ThresholdCalculatedFAM, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[0],
										(float)ThresholdCalculatedVIC, (float)MainForm.QSMainForm.QSAnalyzeChartsForm1.ThresholdConfidence[1], wellCalc, SlowChartUpdateCheck, IsZedGraph);
									// Advanced mode returns without zooming. Any other mode falls
									// out of the method without this final load.
									return;
								}
							}
						}
					}
					else
					{
						// Without a pending reset, the multi-well selection is not merged. The
						// first selected well is made current, and the charts are reloaded without
						// combined data.
						if (this.selectedAnalyzePlateWellList != null)
						{
							if (this.selectedAnalyzePlateWellList.Count > 0)
							{
								MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = this.selectedAnalyzePlateWellList[0];
							}
						}

						// Show testing results
						// If we are resetting the charts, create a new vessel (we should always be since we are doing a single selct plot this pass
						if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts == true)
						{
							if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
							{
								SetFAMvsVICDisplayedSelectedListState();
								SetFAMVICDisplayedSelectedListState();
							}
							else
							{
								SetFAMVICDisplayedSelectedListState();
							}

							// Make sure we reset the charts to give them new limits to work with for display
							this.ResetCharts = true;

							// For each channel with a manual setting on the current well, the
							// charts form's threshold is set from the manual value, or from the
							// stored Threshold when no manual value exists. This gives the charts
							// their display range.
							if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl != null)
							{
								// Set the thresholds to the correct defaults for adjusting the display range of the charts

								if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.UseManualSetting[0] == true)
								{
									if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[0] == null)
									{
										MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[0];
									}
									else
									{
										MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = (double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[0];

									}
								}

								if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.UseManualSetting[1] == true)
								{
									if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[1] == null)
									{
										MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[1];
									}
									else
									{
										MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = (double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[1];

									}
								}							
							}
							// The intensity series and overlays are cleared with the same calls
							// and the same size rule as the merge path.
							MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1, 0, previousFAMSeries, previousFAMPosInt, previousFAMNegInt);
							MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1, 1, previousVICSeries, previousVICPosInt, previousVICNegInt);

							RemovePreviousWellBoundaries(chartFAM, WellBoundaries[0]);
							RemovePreviousWellBoundaries(chartVIC, WellBoundaries[1]);
							RemovePreviousWellThresholds(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
							RemovePreviousWellThresholdStrips(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
							RemovePreviousWellThresholds(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
							RemovePreviousWellThresholdStrips(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
							RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0]);
							RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1]);
							RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
							RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
							RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
							RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));

							// The charts form's per-chart selection lists are emptied so the next
							// load rebuilds them.
							MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMVICSelectedAnalyzePlateWellList.Clear();
							MainForm.QSMainForm.QSAnalyzeChartsForm1.VICSelectedAnalyzePlateWellList.Clear();
							MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMSelectedAnalyzePlateWellList.Clear();
							MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMVersusVICSelectedAnalyzePlateWellList.Clear();
							
							if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0] != null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0].Clear();
							}
							if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0] != null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0].Clear();
							}
							MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] = 0;
							if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1] != null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1].Clear();
							}
							if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1] != null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1].Clear();
							}
							MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] = 0;

							if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0] != null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0].Clear();
							}
							if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1] != null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1].Clear();
							}

							// Recalc concentration for the single well just to make sure it is done
							if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
							{
								// We can just plot this well as is
								MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
							}
							else
							{
								// We need to generate a combined well and plot that one instead
								MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
							}

							// Update GUI only if the user has single select mode enabled
							if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.OVERVIEW)
							{
								// Null data and thresholds are passed, so the load runs without
								// any combined buffers.
								LoadChartData(null, null, null, null, null, null, null, IsZedGraph);
							}
							else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
							{
								// Pass the combined wells and thresholds
								MainForm.QSMainForm.QSAnalyzeChartsForm1.LoadChartData(null, null, null, null, null, null, null, true, IsZedGraph);
							}
							MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOutAllCharts(IsZedGraph);
							MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = false;
							this.ResetCharts = false;
						}

						// Only handle this entire stuff if we are in single select mode
						if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.OVERVIEW)
						{
							// This reload runs on every pass through this branch, with or without
							// a reset. Advanced mode passes SlowChartUpdateCheck through, while
							// the reset block above always passes true.
							LoadChartData(null, null, null, null, null, null, null, IsZedGraph);
						}
                        else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
                        {
							MainForm.QSMainForm.QSAnalyzeChartsForm1.LoadChartData(null, null, null, null, null, null, null, SlowChartUpdateCheck, IsZedGraph);
						}
					}
				}
			}

			// Displaying results for single well
			else
			{
				// The single-well branch also handles an empty selection. When nothing is
				// selected, the null and count checks leave currentAnalyzeMiniWellCtrl as it was.
				if (this.selectedAnalyzePlateWellList != null)
				{
					if (this.selectedAnalyzePlateWellList.Count > 0)
					{
						MainForm.QSMainForm.currentAnalyzeMiniWellCtrl = this.selectedAnalyzePlateWellList[0];
					}
				}

				// Show testing results
				// If we are resetting the charts, create a new vessel (we should always be since we are doing a single selct plot this pass
				if (MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts == true)
				{
					if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
					{
						SetFAMvsVICDisplayedSelectedListState();
						SetFAMVICDisplayedSelectedListState();
					}
					else
					{
						SetFAMVICDisplayedSelectedListState();
					}

					// Make sure we reset the charts to give them new limits to work with for display
					this.ResetCharts = true;

					// The current well is checked for null because it may never have been set. Its
					// manual thresholds give the charts form the threshold for each channel that
					// uses a manual setting.
					if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl != null)
					{
						// Set the thresholds to the correct defaults for adjusting the display range of the charts

						if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.UseManualSetting[0] == true)
						{
							if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[0] == null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[0];
							}
							else
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0] = (double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[0];

							}
							// The chosen threshold is also written to that channel's threshold
							// label, a step the multi-well path does not take.
							MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(0, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[0], IsZedGraph);
						}

						if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.UseManualSetting[1] == true)
						{
							if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[1] == null)
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[1];
							}
							else
							{
								MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1] = (double)MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ManualThreshold[1];

							}
							MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelThresholds(1, MainForm.QSMainForm.QSAnalyzeChartsForm1.Threshold[1], IsZedGraph);
						}
					}
					    // IsZedGraph selects which set of charts is cleared: the ZedGraph charts,
					    // whose series include an unassigned amplitude series, or the standard
					    // charts.
					    if (IsZedGraph == true)
					    {
					    QSZedChart famChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude;
					    QSZedChart vicChart = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude;
                        // Series are looked up by name with false as the second argument, and all
                        // four of them, including the unassigned series, go to RemoveIntensity.
                        ZedGraph.LineItem previousFAMSeriesZED = famChart.Series("seriesAmplitude", false);
				        ZedGraph.LineItem previousFAMPosIntZED = famChart.Series("seriesPosAmplitude", false);
				        ZedGraph.LineItem previousFAMNegIntZED = famChart.Series("seriesNegAmplitude", false);
						ZedGraph.LineItem previousFAMUnassignedIntZED = famChart.Series("seriesUnassignedAmplitude", false);
					
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1,
				           0, previousFAMSeriesZED, previousFAMPosIntZED, previousFAMNegIntZED, previousFAMUnassignedIntZED);

					    ZedGraph.LineItem previousVICSeriesZED = vicChart.Series("seriesAmplitude", false);
					    ZedGraph.LineItem previousVICPosIntZED = vicChart.Series("seriesPosAmplitude", false);
					    ZedGraph.LineItem previousVICNegIntZED = vicChart.Series("seriesNegAmplitude", false);
					    ZedGraph.LineItem previousVICUnassignedIntZED = vicChart.Series("seriesUnassignedAmplitude", false);
		
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1,
				           1, previousVICSeriesZED, previousVICPosIntZED, previousVICNegIntZED, previousVICUnassignedIntZED);		

				        // On the ZedGraph path, overlay removal uses the charts form's own methods
				        // and acts only on its amplitude charts, each sized by the form's
				        // WellBoundaries counts.
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0]);
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1]);
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1)); 
				        }
					    else
					    {
					    // On the standard path, the series to remove are read from this control's
					    // charts, but RemoveIntensity is applied to the charts form's FAM and VIC
					    // controls.
					    System.Windows.Forms.DataVisualization.Charting.Series previousFAMSeries = this.chartFAM.Series["seriesAmplitude"];
				        System.Windows.Forms.DataVisualization.Charting.Series previousFAMPosInt = this.chartFAM.Series["seriesPosAmplitude"];
				        System.Windows.Forms.DataVisualization.Charting.Series previousFAMNegInt = this.chartFAM.Series["seriesNegAmplitude"];
					
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1,
				           0, previousFAMSeries, previousFAMPosInt, previousFAMNegInt);

					    System.Windows.Forms.DataVisualization.Charting.Series previousVICSeries = this.chartVIC.Series["seriesAmplitude"];
					    System.Windows.Forms.DataVisualization.Charting.Series previousVICPosInt = this.chartVIC.Series["seriesPosAmplitude"];
					    System.Windows.Forms.DataVisualization.Charting.Series previousVICNegInt = this.chartVIC.Series["seriesNegAmplitude"];
		
				        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1,
				           1, previousVICSeries, previousVICPosInt, previousVICNegInt);		
			
						// Both this control's charts and the charts form's amplitude charts lose
						// their boundaries, threshold lines and strips, using the same size rule
						// as the merge path.
						RemovePreviousWellBoundaries(chartFAM, WellBoundaries[0]);
						RemovePreviousWellBoundaries(chartVIC, WellBoundaries[1]);
						RemovePreviousWellThresholds(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
						RemovePreviousWellThresholdStrips(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
						RemovePreviousWellThresholds(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
						RemovePreviousWellThresholdStrips(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
						RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0]);
						RemovePreviousWellBoundaries(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1]);
						RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
						RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] + 1));
						RemovePreviousWellThresholds(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
						RemovePreviousWellThresholdStrips(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] + 1));
					    }
					// Clearing follows the removals because those calls read the stored
					// WellBoundaries counts that are zeroed here.
					MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMVICSelectedAnalyzePlateWellList.Clear();
					MainForm.QSMainForm.QSAnalyzeChartsForm1.VICSelectedAnalyzePlateWellList.Clear();
					MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMSelectedAnalyzePlateWellList.Clear();
					MainForm.QSMainForm.QSAnalyzeChartsForm1.FAMVersusVICSelectedAnalyzePlateWellList.Clear();
					
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[0].Clear();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[0].Clear();
					}
					MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[0] = 0;
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryList[1].Clear();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaryNameList[1].Clear();
					}
					MainForm.QSMainForm.QSAnalyzeChartsForm1.WellBoundaries[1] = 0;

					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0].Clear();
					}
					if (MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1] != null)
					{
						MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1].Clear();
					}
					// Recalc concentration for the single well just to make sure it is done
					if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)
					{
						// We can just plot this well as is
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(null, false, true);
					}
					else
					{
						// We need to generate a combined well and plot that one instead
						MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalcConcentrationPosNegInfoAndDisplay(MainForm.QSMainForm.QSAnalyzeChartsForm1.SelectedCombinedWell, false, true);
					}						

					// Update GUI only if the user has single select mode enabled
					if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.OVERVIEW)
					{
						LoadChartData(null, null, null, null, null, null, null, IsZedGraph);
					}
					else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
					{
						// Pass the combined wells and thresholds
						MainForm.QSMainForm.QSAnalyzeChartsForm1.LoadChartData(null, null, null, null, null, null, null, true, IsZedGraph);
					}
					// Zooming out and clearing both flags close the reset, so a later call skips
					// this clearing unless something sets the flags again.
					MainForm.QSMainForm.QSAnalyzeChartsForm1.ChartZoomOutAllCharts(IsZedGraph);
					MainForm.QSMainForm.QSAnalyzeChartsForm1.ResetCharts = false;
					this.ResetCharts = false;
				}

				// Only handle this entire stuff if we are in single select mode
				if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.OVERVIEW)
				{
					// Overview mode reloads on every call that reaches this branch and returns.
					// Advanced mode reloads with SlowChartUpdateCheck fixed to true.
					LoadChartData(null, null, null, null, null, null, null, IsZedGraph);
					return;
				}
				else if (MainForm.QSMainForm.QSAnalyzeMode == MainForm.AnalyzeMode.ADVANCED)
				{
					MainForm.QSMainForm.QSAnalyzeChartsForm1.LoadChartData(null, null, null, null, null, null, null, true, IsZedGraph);
				}
			}
		}
		#endregion
	}
}
