/*
 * Draws a droplet density heat map on a ZedGraph chart: events are counted per grid cell, and each
 * occupied cell is drawn as one point in one of a stack of curves, with one colour per count
 * level. CreateAllPointsIntensityMap first checks the axis scales and picks the colour count. It
 * removes the previous level curves and sizes the grid through CalculateIntensityMapRegions. The
 * cell counts come from one of two places: the stored per-cluster maps (OneChannelIntensityMaps,
 * IntensityMaps) or, for the whole FAM, VIC and FAM vs VIC plots, the gated events of the selected
 * wells. Per-type series counters and Exist flags on the chart controls are reset and then rebuilt
 * here. The FAM vs VIC path also stores the grid size and cell intervals for later colour lookups.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
		  /// <summary>
		  /// Returns false when an axis bound is NaN or when no usable min/max is found after
		  /// scaling; otherwise returns true once the level curves are created and filled. The axis
		  /// scales must already be set before the call, because the cell size, the drawn
		  /// coordinates and the in-range tests all read chart.GraphPane.XAxis/YAxis.Scale.
		  /// </summary>
		  public bool CreateAllPointsIntensityMap(QSZedChart chart, LineItem series, MainForm.AnalyzeSeriesType seriesType, LineItem seriesHistogram = null)
        {
            // Chart should not be displayed if scale min or max is unassigned
            if (double.IsNaN(chart.GraphPane.XAxis.Scale.Min) ||
               double.IsNaN(chart.GraphPane.XAxis.Scale.Max) ||
               double.IsNaN(chart.GraphPane.YAxis.Scale.Min) ||
               double.IsNaN(chart.GraphPane.YAxis.Scale.Max))
            {
                // Nothing has been removed or reset at this point, so the chart keeps whatever
                // intensity series it already had.
                return false;
            }

            // Selects the slot in OneChannelIntensityMaps and maxOneChannelIntensityLevels. It
            // stays 0 for every chart except the VIC amplitude chart, which uses 1. The VIC_*
            // cases below therefore read the same FAM_* indices, and only this slot tells the two
            // channels apart.
            int index = 0;
            if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                index = 1;
            }

			// For the FAM vs VIC chart, a DrawObjectCtrl is created and initialised only when none
			// exists yet and the control is visible. Later calls reuse the same instance.
			if (chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
			{
				if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl == null &&
					MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.Visible == true)
				{
					MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl = new DrawObjectCtrl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC, MainForm.ChartType.FAM_VERSUS_VIC);
					MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.drawObjectCtrl.InitializeDrawObjectControl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC);
				}
			}

            // These defaults hold for series types outside the switch: autoScale stays true and
            // maxColors stays zero.
            bool autoScale = true;
            int maxColors = 0;
            // Reads the matching chart control's auto Y-scale flag and removes the old level
            // curves labelled from series.Label.Text. It also sets maxColors, the number of colour
            // levels. The removal must come before the new curves are created, or old and new
            // level curves would share labels in CurveList.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.FAM_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    // All four FAM types take the FAM chart control's flag, and all four VIC types
                    // take the VIC control's flag. The one-channel types share
                    // FAM_VIC_MaxIntensityMapColorLevels, and the two-channel types use
                    // FAM_Versus_VIC_MaxIntensityMapColorLevels.
                    autoScale = qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale;
					 RemovePreviousIntensityMapSeries(chart, series.Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
					 maxColors = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
				     break;
                case MainForm.AnalyzeSeriesType.VIC:
                case MainForm.AnalyzeSeriesType.VIC_POS:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    autoScale = qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale;
					 RemovePreviousIntensityMapSeries(chart, series.Label.Text, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
					 maxColors = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
				     break;

                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
				case MainForm.AnalyzeSeriesType.FAMvsVIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    autoScale = qsFAMvsVICZedChartCtrl1.autoFAMvsVICYScale;
					 RemovePreviousIntensityMapSeries(chart, series.Label.Text, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
					 maxColors = MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels;
				     break;

                default:
                    break;
            }

            int eventMapWidth = 0;
            int eventMapHeight = 0;	
            // Fills eventMapWidth and eventMapHeight through ref; these are the largest cell
            // indices that binning accepts on each axis.
            CalculateIntensityMapRegions(chart, ref eventMapWidth, ref eventMapHeight);

            // Two cells are added so that indices 0 through eventMapWidth and 0 through
            // eventMapHeight all fit. For example, a width of 400 gives 402 columns, and binning
            // writes at most column 400.
            int height = eventMapHeight + 2;           
            int width = eventMapWidth + 2;

            int[,] eventMap = null;
            // If the first allocation throws, one forced collection is tried before allocating
            // again; a second failure propagates to the caller.
            try
            {
                eventMap = new int[width, height];
            }
            catch
            {
                GC.Collect();
                eventMap = new int[width, height];
            }

            // minIntensityLevel of 1 means empty cells (count 0) are never drawn.
            // maxIntensityLevel starts at zero and is raised by a stored level or by binning.
            int minIntensityLevel = 1;
            int maxIntensityLevel = 0;

            // The flag is set to true and is not reassigned, so every newIntensityMap test below
            // takes the branch that reads the _NEW map and the HIST_TYPES_NEW level.
            bool newIntensityMap = true;

            #region Select which appropriate intensity map will be used for current type

            // Each case resets the per-type series counter to zero and clears its Exist flag; the
            // level loop further down increments the counter once per curve it creates. The
            // one-channel cluster types also replace the freshly allocated eventMap with a stored
            // map and take that map's stored maximum count.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS:
                    // From here on, eventMap refers to a stored array rather than the zeroed one
                    // allocated above. The drawing loop later takes its size from whichever array
                    // this is.
                    IntensityMapSeriesPos[0] = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesPosExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_POS];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_POS_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM_NEG:

                    IntensityMapSeriesNeg[0] = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesNegExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_NEG];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_NEG_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    IntensityMapSeriesUnassigned[0] = 0;
                    qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesUnassignedExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_UNASSIGNED];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_UNASSIGNED_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                // VIC_POS reads the FAM_POS index of OneChannelIntensityMaps; the channel is
                // chosen by index, which is 1 for the VIC amplitude chart.
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    IntensityMapSeriesPos[1] = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_POS];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_POS_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.VIC_NEG:
                    IntensityMapSeriesNeg[1] = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_NEG];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_NEG_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    IntensityMapSeriesUnassigned[1] = 0;
                    qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_UNASSIGNED];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_UNASSIGNED_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

				#region FAMvsVIC Series

                // The FAM vs VIC cluster types read IntensityMaps, which has no per-chart slot,
                // and set no maxIntensityLevel here. For the FAM vs VIC chart, that level is taken
                // from maxIntensityLevels further down.
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;

                    if (newIntensityMap == false)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = IntensityMaps[(int)MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                #endregion

                // FAM, VIC and FAMvsVIC keep the zeroed eventMap allocated above; it is filled by
                // binning the selected wells' events in the second switch.
                case MainForm.AnalyzeSeriesType.FAM:
                    IntensityMapSeries[0] = 0;
                    break;

                case MainForm.AnalyzeSeriesType.VIC:
                    IntensityMapSeries[1] = 0;
                    break;

                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeries = 0;
                    qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;
                    break;
                default:
                    break;
            }

            #endregion

            // One counter per vertical cell, incremented for every binned event. Its size
            // eventMapHeight + 2 covers every verticalGrid up to eventMapHeight.
            int[] horizontalHistogram = new int[eventMapHeight + 2];

            // The values 1.0E7 and -1.0E7 act as "not found" sentinels. If a bound still holds its
            // sentinel after scaling, the method returns false below.
            double minX = 1.0E7;
            double maxX = -1.0E7;
            double minY = 1.0E7;
            double maxY = -1.0E7;
            double eventMapXMinValue = chart.GraphPane.XAxis.Scale.Min;
            double eventMapXMaxValue = chart.GraphPane.XAxis.Scale.Max;
            double eventMapYMinValue = chart.GraphPane.YAxis.Scale.Min;
            double eventMapYMaxValue = chart.GraphPane.YAxis.Scale.Max;
            // Passes the current axis range and lets SetAnalyzedMinMaxChartValues update minX,
            // maxX, minY and maxY through ref.
            SetAnalyzedMinMaxChartValues(seriesType, autoScale, eventMapXMinValue, eventMapXMaxValue, eventMapYMinValue, eventMapYMaxValue,
                                          ref minX, ref maxX, ref minY, ref maxY);

            if (autoScale == true)
            {
                // With auto scale on, the two-channel types discard those bounds and recompute
                // them from the currently selected wells, starting again from the sentinels.
                switch (seriesType)
                {
                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
					case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                        maxX = -1.0E7;
                        minX = 1.0E7;
                        maxY = -1.0E7;
                        minY = 1.0E7;
                        int totalDisplayedEvents = 0;
                        CalculateMinMaxValuesForSelectedWells(ref maxY, ref minY, ref maxX, ref minX, ref totalDisplayedEvents, false); // Find min and max values for currently selected wells (previous, current), update progress message
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // With a fixed scale, the bounds are widened to include the axis range, and minX
                // is also capped at 1. Example: minX still at 1.0E7 and an axis minimum of 50 give
                // Math.Min(50, 1.0E7) = 50, then Math.Min(1, 50) = 1.
                minX = Math.Min(1, Math.Min(minX, eventMapXMinValue));
                maxX = Math.Max(maxX, eventMapXMaxValue);
                minY = Math.Min(minY, eventMapYMinValue);
                maxY = Math.Max(maxY, eventMapYMaxValue);
            }

            // Stops when a bound never moved off its sentinel, or when a maximum is exactly zero.
            if ((minX == 1.0E7) || maxX == 0 || maxX == -1.0E7)
            {
                return false;
            }

            if (minY == 1.0E7 || maxY == 0 || maxY == -1.0E7)
            {
                return false;
            }

            // Cell size in data units is the axis span divided by cells + 1. For example, an X
            // axis from 0 to 20000 with eventMapWidth 399 gives 400 intervals of 50.
            int xIntervals = eventMapWidth + 1;
            int yIntervals = eventMapHeight + 1;
            double xInterval = (eventMapXMaxValue - eventMapXMinValue) / xIntervals;
            double yInterval = (eventMapYMaxValue - eventMapYMinValue) / yIntervals;

            // The cell size is never below 1 data unit. A span of 100 over 400 intervals would
            // give 0.25, which is raised to 1, so only about the first 100 cells can receive
            // events.
            xInterval = Math.Max(1, xInterval);
            yInterval = Math.Max(1, yInterval);

            // The gradient is indexed by lookupIndex, which is capped below at maxColors - 1.
            Color[] graphLineColorGradient = SetColorGradients3(seriesType, maxColors);

            // For the FAM vs VIC chart this overrides any level chosen earlier. With
            // newIntensityMap true, the HIST_TYPES_NEW entry is used.
            if (chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
            {
                if (newIntensityMap == false)
                {
                    maxIntensityLevel = maxIntensityLevels[(int)MainForm.HistoSeriesType.HIST_TYPES];
                }
                else if (newIntensityMap == true)
                {
                    maxIntensityLevel = maxIntensityLevels[(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                }
            }

            // A double copy of the colour count, so that the ratios below use floating-point
            // division rather than integer division.
            double colorRange = maxColors;

            int n = 0;
            int maxGrid = 0;
            int maxCol = 0;
            int horizontalGrid = 0;
            int verticalGrid = 0;
            int curveCount = 0;
            // For the FAM and VIC plots this counter is the X value. It runs across all selected
            // wells without resetting, so X is the ordinal of the accepted event.
            int horizontalEventPosition = 0;
            long totalEvents = 0;
            long eventCounter = 0;

            Well currentWell = null;

            double eventMapXValue = 0;
            double eventMapYValue = 0;

            bool useWidthGates = false;
            bool useHeightGates = false;

            QSMiniWellInfoCtrl activeMiniWell = null;

            QLShared.ManagedQLEvent[] eventSetForCurrentWell = null;
            uint[][] eventFlags = null;

            // Set Log scale status of x-axis and y-axis
            bool isXLogScale = chart.GraphPane.XAxis.Scale.IsLog;        // Is logarithmic?
            bool isYLogScale = chart.GraphPane.YAxis.Scale.IsLog;        // Is logarithmic?

            // Only the X sentinels are reset before the second SetAnalyzedMinMaxChartValues call;
            // minY and maxY keep the values from the first pass.
            minX = 1.0E7;
            maxX = -1.0E7;

            // Auto scale rescales the chart from the data's extremes: false is passed for the FAM
            // vs VIC chart and true for the others. Only the Y bounds are then re-read from the
            // axis, so the X range used for binning is still the one read at the start.
            if (autoScale == true)
            {
                double chartMinX = 0;
                double chartMinY = 0;
                double chartMaxX = 0;
                double chartMaxY = 0;
                
                MainForm.QSMainForm.QSAnalyzeChartsForm1.GetMinMaxValues(chart, out chartMaxY, out chartMaxX, out chartMinY, out chartMinX);

                if (chart == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC)
                {
                    SetScatterChartScalesAndInterval(chart, chartMaxY, chartMaxX, chartMinY, chartMinX, false);
                }
                else
                {
                    SetScatterChartScalesAndInterval(chart, chartMaxY, chartMaxX, chartMinY, chartMinX, true);
                }

                eventMapYMaxValue = chart.GraphPane.YAxis.Scale.Max;
                eventMapYMinValue = chart.GraphPane.YAxis.Scale.Min;
            }

            // Runs again so the analysed bounds reflect any Y range changed by the rescale above.
            SetAnalyzedMinMaxChartValues(seriesType, autoScale, eventMapXMinValue, eventMapXMaxValue, eventMapYMinValue, eventMapYMaxValue,
                                          ref minX, ref maxX, ref minY, ref maxY);

            maxGrid = 0; // Width is horizontal, up to pixelwidth of chart
            maxCol = 0;  // Height is vertical, up to pixelheight of chart
            double horizontalGridPosition = 0;
            double verticalGridPosition = 0;
            double logBase = 10;
            // Log scaling maps log10 of a cell position onto the grid so that position W lands on
            // column W. For W = 400, xLogScale is 400 / 2.602, about 153.7. Position 400 gives
            // 2.602 × 153.7, about 400, and position 10 gives 1 × 153.7, about 153.
            double xLogScale = eventMapWidth / Math.Log(eventMapWidth, logBase);
            double yLogScale = eventMapHeight / Math.Log(eventMapHeight, logBase);

            // The intervals are recomputed because eventMapYMinValue and eventMapYMaxValue may
            // have changed during the auto-scale step.
            xIntervals = eventMapWidth + 1;
            yIntervals = eventMapHeight + 1;
            xInterval = (eventMapXMaxValue - eventMapXMinValue) / xIntervals;
            yInterval = (eventMapYMaxValue - eventMapYMinValue) / yIntervals;

            xInterval = Math.Max(1, xInterval);
            yInterval = Math.Max(1, yInterval);

            maxGrid = 0;
            maxCol = 0;
            horizontalEventPosition = 0;

            #region Determine maxIntensityLevel for determining color scheme

            // The one-channel cluster types select the same stored map and level as the first
            // switch. FAM, VIC and FAMvsVIC bin every gated event of the selected wells into the
            // zeroed eventMap, raising maxIntensityLevel to the highest cell count.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS:
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_POS];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_POS_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_NEG];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_NEG_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    if (newIntensityMap == false)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_UNASSIGNED];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES];
                    }
                    else if (newIntensityMap == true)
                    {
                        eventMap = OneChannelIntensityMaps[index][(int)MainForm.AnalyzeSeriesType.FAM_UNASSIGNED_NEW];
                        maxIntensityLevel = maxOneChannelIntensityLevels[index][(int)MainForm.HistoSeriesType.HIST_TYPES_NEW];
                    }
                    else
                    {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM:
                    // Each selected well's events and gating flags are looked up by the integer
                    // form of its FixedLabel. A well is skipped when either array is null or when
                    // its FAM assay type is Type_NotUsed.
                    for (int wellCount = 0; wellCount < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; wellCount++)
                    {
                        activeMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellCount];
                        int wellIndex = Well.ConvertToInt(activeMiniWell.w.FixedLabel);
                        eventSetForCurrentWell = MainForm.QSMainForm.AnalyzedPeakDataSet[wellIndex];
                        eventFlags = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellIndex];

                        if (eventSetForCurrentWell != null && eventFlags != null)
                        {
                            totalEvents = eventSetForCurrentWell.Length;
                            currentWell = activeMiniWell.w;

                            if (currentWell != null)
                            {
                                if (currentWell.AssayType[(int)MainForm.AssayTypeIndex.FAM_DYE] != Well.Type_NotUsed) // Only include wells that are labeled to have an assay name
                                {
                                    useWidthGates = false;
                                    useHeightGates = false;
                                    eventCounter = eventSetForCurrentWell.Length;

                                    // Determine if width gates are being used
                                    if (currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM] > 0 && (currentWell.MinWidthGate[(int)MainForm.WidthGate.FAM] < currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM]) &&
                                         !Double.IsNaN(currentWell.MinWidthGate[(int)MainForm.WidthGate.FAM]) && !Double.IsNaN(currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM]))
                                    {
                                        useWidthGates = true;
                                    }

                                    // Determine if height gates are being used
                                    if (currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM] > 0 && (currentWell.MinWidthGate[(int)MainForm.HeightGate.FAM] < currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM]) &&
                                         !Double.IsNaN(currentWell.MinWidthGate[(int)MainForm.HeightGate.FAM]) && !Double.IsNaN(currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM]))
                                    {
                                        useHeightGates = true;
                                    }

                                    // A well contributes events only when both gate checks above
                                    // succeeded. Otherwise none of its events are binned, and the
                                    // ordinal counter does not advance.
                                    if (useWidthGates == true)
                                    {
                                        if (useHeightGates == true)
                                        {
                                            for (int i = 0; i < eventCounter; i++)
                                            {
                                                // The test is exact equality with the flag values,
                                                // not a bit test, so a flag value holding other bits
                                                // as well is not counted.
                                                if (eventFlags[(int)MainForm.EventFlagColumn.EF_WIDTH_GATE][i] == (uint)MainForm.EventFlagBitPatterns.IN_WIDTH_GATE &&
                                                    eventFlags[(int)MainForm.EventFlagColumn.EF_HEIGHT_GATE][i] == (uint)MainForm.EventFlagBitPatterns.IN_HEIGHT_GATE)
                                                {
                                                    // Example: a first well with three accepted events
                                                    // puts them at X = 1, 2 and 3; the next well
                                                    // continues at 4. Y is the event's Amplitude0.
                                                    horizontalEventPosition++;
                                                    eventMapXValue = horizontalEventPosition;
                                                    eventMapYValue = eventSetForCurrentWell[i].Amplitude0;

                                                    // With auto scale, every gated event is binned. With
                                                    // a fixed scale, only events inside the current X
                                                    // and Y axis ranges are binned.
                                                    if (((autoScale == true) || (autoScale == false && (eventMapXValue >= eventMapXMinValue) && (eventMapXValue <= eventMapXMaxValue) &&
                                                         (eventMapYValue >= eventMapYMinValue) && (eventMapYValue <= eventMapYMaxValue))))
                                                    {
                                                        // The cell index is the offset from the axis minimum
                                                        // divided by the cell size, truncated. For example,
                                                        // X = 1234 with minimum 0 and interval 50 gives
                                                        // 24.68, which becomes cell 24; on a log axis with
                                                        // xLogScale 153.7 it becomes cell 214. On a log
                                                        // axis, a position of zero or below skips the event
                                                        // entirely.
                                                        horizontalGridPosition = (eventMapXValue - eventMapXMinValue) / xInterval; // Array position is within eventMap
                                                        if (isXLogScale == false) horizontalGrid = (int)horizontalGridPosition;
                                                        else
                                                        {
                                                            // Only do calculation if logarithm is taking non-zero positive number
                                                            if (horizontalGridPosition > 0) horizontalGrid = Math.Max(0, (int)(Math.Log10(horizontalGridPosition) * xLogScale));
                                                            else continue;
                                                        }
                                                        verticalGridPosition = (eventMapYValue - eventMapYMinValue) / yInterval;
                                                        if (isYLogScale == false) verticalGrid = (int)verticalGridPosition;
                                                        else
                                                        {
                                                            // Only do calculation if logarithm is taking non-zero positive number
                                                            if (verticalGridPosition > 0) verticalGrid = Math.Max(0, (int)(Math.Log10(verticalGridPosition) * yLogScale));
                                                            else continue;
                                                        }
                                                        // Truncation toward zero puts a value slightly below
                                                        // the axis minimum, such as offset -0.5, into cell
                                                        // 0. Indices above eventMapWidth or eventMapHeight
                                                        // are dropped.
                                                        if (verticalGrid >= 0 && horizontalGrid >= 0)
                                                        {
                                                            if (horizontalGrid <= eventMapWidth && verticalGrid <= eventMapHeight)
                                                            {
                                                                // The event is added to its cell and to the row
                                                                // count. The largest single-cell count becomes
                                                                // maxIntensityLevel, which drives the colour scale;
                                                                // maxGrid and maxCol track the furthest cells
                                                                // reached.
                                                                eventMap[horizontalGrid, verticalGrid]++;
                                                                horizontalHistogram[verticalGrid]++;
                                                                maxIntensityLevel = Math.Max(maxIntensityLevel, eventMap[horizontalGrid, verticalGrid]);
                                                                maxGrid = Math.Max(maxGrid, horizontalGrid);
                                                                maxCol = Math.Max(maxCol, verticalGrid);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Same path as FAM, but the well needs a VIC assay type and Y is Amplitude1. The
                // gate checks read the same gate indices as the FAM path, and the X ordinal
                // continues from horizontalEventPosition.
                case MainForm.AnalyzeSeriesType.VIC:
                    for (int wellCount = 0; wellCount < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; wellCount++)
                    {
                        activeMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellCount];
                        int wellIndex = Well.ConvertToInt(activeMiniWell.w.FixedLabel);
                        eventSetForCurrentWell = MainForm.QSMainForm.AnalyzedPeakDataSet[wellIndex];
                        eventFlags = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellIndex];

                        if (eventSetForCurrentWell != null && eventFlags != null)
                        {
                            totalEvents = eventSetForCurrentWell.Length;
                            currentWell = activeMiniWell.w;

                            if (currentWell != null)
                            {
                                if (currentWell.AssayType[(int)MainForm.AssayTypeIndex.VIC_DYE] != Well.Type_NotUsed) // Only include wells that are labeled to have an assay name
                                {
                                    useWidthGates = false;
                                    useHeightGates = false;
                                    eventCounter = eventSetForCurrentWell.Length;

                                    // Determine if width gates are being used
                                    if (currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM] > 0 && (currentWell.MinWidthGate[(int)MainForm.WidthGate.FAM] < currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM]) &&
                                         !Double.IsNaN(currentWell.MinWidthGate[(int)MainForm.WidthGate.FAM]) && !Double.IsNaN(currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM]))
                                    {
                                        useWidthGates = true;
                                    }

                                    // Determine if height gates are being used
                                    if (currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM] > 0 && (currentWell.MinWidthGate[(int)MainForm.HeightGate.FAM] < currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM]) &&
                                         !Double.IsNaN(currentWell.MinWidthGate[(int)MainForm.HeightGate.FAM]) && !Double.IsNaN(currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM]))
                                    {
                                        useHeightGates = true;
                                    }

                                    if (useWidthGates == true)
                                    {
                                        if (useHeightGates == true)
                                        {
                                            for (int i = 0; i < eventCounter; i++)
                                            {
                                                if (eventFlags[(int)MainForm.EventFlagColumn.EF_WIDTH_GATE][i] == (uint)MainForm.EventFlagBitPatterns.IN_WIDTH_GATE &&
                                                    eventFlags[(int)MainForm.EventFlagColumn.EF_HEIGHT_GATE][i] == (uint)MainForm.EventFlagBitPatterns.IN_HEIGHT_GATE)
                                                {
                                                    horizontalEventPosition++;
                                                    eventMapXValue = horizontalEventPosition;
                                                    eventMapYValue = eventSetForCurrentWell[i].Amplitude1;

                                                    if (((autoScale == true) || (autoScale == false && (eventMapXValue >= eventMapXMinValue) && (eventMapXValue <= eventMapXMaxValue) &&
                                                         (eventMapYValue >= eventMapYMinValue) && (eventMapYValue <= eventMapYMaxValue))))
                                                    {
                                                        horizontalGridPosition = (eventMapXValue - eventMapXMinValue) / xInterval; // Array position is within eventMap
                                                        if (isXLogScale == false) horizontalGrid = (int)horizontalGridPosition;
                                                        else
                                                        {
                                                            // Only do calculation if logarithm is taking non-zero positive number
                                                            if (horizontalGridPosition > 0) horizontalGrid = Math.Max(0, (int)(Math.Log10(horizontalGridPosition) * xLogScale));
                                                            else continue;
                                                        }
                                                        verticalGridPosition = (eventMapYValue - eventMapYMinValue) / yInterval;
                                                        if (isYLogScale == false) verticalGrid = (int)verticalGridPosition;
                                                        else
                                                        {
                                                            // Only do calculation if logarithm is taking non-zero positive number
                                                            if (verticalGridPosition > 0) verticalGrid = Math.Max(0, (int)(Math.Log10(verticalGridPosition) * yLogScale));
                                                            else continue;
                                                        }
                                                        if (verticalGrid >= 0 && horizontalGrid >= 0)
                                                        {
                                                            if (horizontalGrid <= eventMapWidth && verticalGrid <= eventMapHeight)
                                                            {
                                                                eventMap[horizontalGrid, verticalGrid]++;
                                                                horizontalHistogram[verticalGrid]++;
                                                                maxIntensityLevel = Math.Max(maxIntensityLevel, eventMap[horizontalGrid, verticalGrid]);
                                                                maxGrid = Math.Max(maxGrid, horizontalGrid);
                                                                maxCol = Math.Max(maxCol, verticalGrid);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // The cluster types keep the stored cluster map chosen above, as the one-channel
                // types do; only the whole plot bins every droplet.
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    // The whole FAM vs VIC plot requires both dye assay types, uses no event
                    // ordinal, and bins Amplitude1 on X and Amplitude0 on Y.
                    for (int wellCount = 0; wellCount < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; wellCount++)
                    {
                        activeMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[wellCount];
                        int wellIndex = Well.ConvertToInt(activeMiniWell.w.FixedLabel);
                        eventSetForCurrentWell = MainForm.QSMainForm.AnalyzedPeakDataSet[wellIndex];
                        eventFlags = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellIndex];

                        if (eventSetForCurrentWell != null && eventFlags != null)
                        {
                            totalEvents = eventSetForCurrentWell.Length;
                            currentWell = activeMiniWell.w;

                            if (currentWell != null)
                            {
                                if (currentWell.AssayType[(int)MainForm.AssayTypeIndex.FAM_DYE] != Well.Type_NotUsed && // Only include wells that are labeled to have an assay name
                                    currentWell.AssayType[(int)MainForm.AssayTypeIndex.VIC_DYE] != Well.Type_NotUsed)
                                {
                                    useWidthGates = false;
                                    useHeightGates = false;
                                    eventCounter = eventSetForCurrentWell.Length;

                                    // Determine if width gates are being used
                                    if (currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM] > 0 && (currentWell.MinWidthGate[(int)MainForm.WidthGate.FAM] < currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM]) &&
                                         !Double.IsNaN(currentWell.MinWidthGate[(int)MainForm.WidthGate.FAM]) && !Double.IsNaN(currentWell.MaxWidthGate[(int)MainForm.WidthGate.FAM]))
                                    {
                                        useWidthGates = true;
                                    }

                                    // Determine if height gates are being used
                                    if (currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM] > 0 && (currentWell.MinWidthGate[(int)MainForm.HeightGate.FAM] < currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM]) &&
                                         !Double.IsNaN(currentWell.MinWidthGate[(int)MainForm.HeightGate.FAM]) && !Double.IsNaN(currentWell.MaxWidthGate[(int)MainForm.HeightGate.FAM]))
                                    {
                                        useHeightGates = true;
                                    }

                                    if (useWidthGates == true)
                                    {
                                        if (useHeightGates == true)
                                        {
                                            for (int i = 0; i < eventCounter; i++)
                                            {
                                                if (eventFlags[(int)MainForm.EventFlagColumn.EF_WIDTH_GATE][i] == (uint)MainForm.EventFlagBitPatterns.IN_WIDTH_GATE &&
                                                    eventFlags[(int)MainForm.EventFlagColumn.EF_HEIGHT_GATE][i] == (uint)MainForm.EventFlagBitPatterns.IN_HEIGHT_GATE)
                                                {
                                                    eventMapXValue = eventSetForCurrentWell[i].Amplitude1;
                                                    eventMapYValue = eventSetForCurrentWell[i].Amplitude0;
                                                    if (((autoScale == true) || (autoScale == false && (eventMapXValue >= eventMapXMinValue) && (eventMapXValue <= eventMapXMaxValue) &&
                                                         (eventMapYValue >= eventMapYMinValue) && (eventMapYValue <= eventMapYMaxValue))))
                                                    {
                                                        // The origin is the axis minimum, where the cells
                                                        // are drawn, as in the one-channel paths.
                                                        horizontalGridPosition = (eventMapXValue - eventMapXMinValue) / xInterval; // Array position is within eventMap
                                                        if (isXLogScale == false) horizontalGrid = (int)horizontalGridPosition;
                                                        else
                                                        {
                                                            // Only do calculation if logarithm is taking non-zero positive number
                                                            if (horizontalGridPosition > 0) horizontalGrid = Math.Max(0, (int)(Math.Log10(horizontalGridPosition) * xLogScale));
                                                            else continue;
                                                        }
                                                        verticalGridPosition = (eventMapYValue - eventMapYMinValue) / yInterval;
                                                        if (isYLogScale == false) verticalGrid = (int)verticalGridPosition;
                                                        else
                                                        {
                                                            // Only do calculation if logarithm is taking non-zero positive number
                                                            if (verticalGridPosition > 0) verticalGrid = Math.Max(0, (int)(Math.Log10(verticalGridPosition) * yLogScale));
                                                            else continue;
                                                        }
                                                        if (verticalGrid >= 0 && horizontalGrid >= 0)
                                                        {
                                                            if (horizontalGrid <= eventMapWidth && verticalGrid <= eventMapHeight)
                                                            {
                                                                eventMap[horizontalGrid, verticalGrid]++;
                                                                horizontalHistogram[verticalGrid]++;
                                                                maxIntensityLevel = Math.Max(maxIntensityLevel, eventMap[horizontalGrid, verticalGrid]);
                                                                maxGrid = Math.Max(maxGrid, horizontalGrid);
                                                                maxCol = Math.Max(maxCol, verticalGrid);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Store X and Y intervals for mapping drop color codes on graph and well droplet view
                                    IntensityMapRowsColumns = new Point(width, height);
                                    // These are written once per qualifying well with unchanged
                                    // values, so the stored grid size and intervals match this
                                    // binning. They are left untouched when no selected well has
                                    // both dyes.
                                    IntensityMapXInterval = xInterval;
                                    IntensityMapYInterval = yInterval;
                                }
                            }
                        }
                    }
                    break;
            }
            #endregion

            // Counts per colour step. Example: a maximum of 301 over 30 colours gives (301 - 1) /
            // 30 = 10. This is computed before the adjustment below, so a maximum of 1 gives 0,
            // which is later raised to 1.
            double eventToColorRatio = (maxIntensityLevel - minIntensityLevel) / colorRange;  // maxIntensityLevel is maximum sum-value detected at one grid location of horizontal (channel amplitude) and vertical grid (channel amplitude)

            // Keeps the maximum above the minimum so the level loops run at least once. A map
            // whose largest count is 1 or less is treated as if its largest count were 2.
            if (maxIntensityLevel <= minIntensityLevel)
            {
                maxIntensityLevel = minIntensityLevel + 1;
            }

            // With fewer distinct counts than colours, for example a maximum of 12 with 30
            // colours, each count gets its own level step.
            eventToColorRatio = Math.Max(1, eventToColorRatio);

            #region Plot Color Scatter Points

            string lineLabel = series.Label.Text;
            LineItem seriesColor = null;

            // Brightness from 127 to 255 is split into colorRange steps. The per-level value
            // derived from it below does not feed the curve colour, which comes from
            // graphLineColorGradient.
            int lowerLevel = 127;
            int upperLevel = 255;
            double intensityRange = (upperLevel - lowerLevel) / colorRange;

            int intensityCount = 0;
            int exitLoop = 0;
            double intensityLevel = minIntensityLevel;
            // Counts how many ratio-sized steps it takes to reach the maximum, capped at the
            // colour count. Example: min 1, max 301, ratio 10 needs 30 steps; min 1, max 5, ratio
            // 1 needs 4.
            while (intensityLevel < maxIntensityLevel)
            {
                exitLoop++;
                intensityLevel += eventToColorRatio;
            }
            exitLoop = Math.Min((int)colorRange, exitLoop);

            // Create a mapping array index that maps the overall intensity level index to the lineCurve array index for specific color level
            int[] indexMapping = new int[exitLoop + 2]; // Add two more indexes to fill-in for last color level

            // Stretches the step count over the full gradient. For example, 30 colours over 4
            // steps gives 7.5, so level indices 0 through 4 map to gradient entries 0, 7, 15, 22
            // and 30, with 30 capped to 29.
            double actualEventToColorRatio = colorRange / exitLoop;

            int previousVolume = lowerLevel;
            int systematicCalculation = 0;
            int lookupIndex = 0;
            // The last valid gradient index, used as the cap for lookupIndex.
            int lineLabelColor = (int)colorRange - 1;

            // Collects the curves created in the loop so they can be put back into CurveList in
            // reverse order afterwards.
            CurveList graphLines = new CurveList();
            FillType curveFillType = MainForm.HeatMapDropletFillType;
            ColorScheme currentColorScheme = GetCurrentColorScheme();
            // Falls back to size 3 and a circle when there is no colour scheme, and also to a
            // circle when the scheme's SymbolType string does not parse as a SymbolType.
            int symbolSize = currentColorScheme == null ? 3 : currentColorScheme.SymbolSize;
            SymbolType symbolType = currentColorScheme == null ? SymbolType.Circle : Enum.TryParse(currentColorScheme.SymbolType, out symbolType) ? symbolType : SymbolType.Circle;

            if (currentColorScheme != null)
            {
                chart.GraphPane.Chart.Fill = new Fill(ColorTranslator.FromHtml(currentColorScheme.BackgroundColor));
            }

            #region Create All Points Intensity Map For All Wells, Adding All Series

            // Creates one curve per level from min to max inclusive, in steps of
            // eventToColorRatio. Example: min 1, max 301, ratio 10 gives levels 1, 11, …, 301,
            // which is 31 curves. That is one more than exitLoop, which is why indexMapping has
            // two spare entries.
            for (double level = minIntensityLevel; level <= maxIntensityLevel; level += eventToColorRatio)
            {
                intensityCount = (int)(level + eventToColorRatio);
                // The label is the series name plus the level number, which lets IndexOf find this
                // curve in CurveList below.
                lineLabel = series.Label.Text + n.ToString();

                systematicCalculation = (int)(n * actualEventToColorRatio * intensityRange);

                int currentVolume = lowerLevel + systematicCalculation;
                previousVolume = Math.Max(previousVolume, currentVolume);

                // The gradient entry for level n is n × actualEventToColorRatio, truncated and
                // capped at the last colour, as in the 7.5 example above.
                lookupIndex = (int)(n * actualEventToColorRatio); // Create lookup map for maxIntensityLevel, to map to color level
                lookupIndex = Math.Min(lookupIndex, lineLabelColor);

                // Each case creates the level curve with the same gradient colour for both colour
                // arguments and counts it in that type's series counter, so the counter ends equal
                // to the number of level curves.
                switch (seriesType)
                {
                    case MainForm.AnalyzeSeriesType.FAM_POS:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        IntensityMapSeriesPos[(int)MainForm.AnalyzeSeriesChannelType.FAM]++;
                        graphLines.Add(seriesColor);
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_NEG:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        IntensityMapSeriesNeg[(int)MainForm.AnalyzeSeriesChannelType.FAM]++;
                        graphLines.Add(seriesColor);
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        IntensityMapSeriesUnassigned[(int)MainForm.AnalyzeSeriesChannelType.FAM]++;
                        graphLines.Add(seriesColor);
                        break;

                    case MainForm.AnalyzeSeriesType.VIC_POS:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        IntensityMapSeriesPos[(int)MainForm.AnalyzeSeriesChannelType.VIC]++;
                        graphLines.Add(seriesColor);
                        break;
                    case MainForm.AnalyzeSeriesType.VIC_NEG:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        IntensityMapSeriesNeg[(int)MainForm.AnalyzeSeriesChannelType.VIC]++;
                        graphLines.Add(seriesColor);
                        break;
                    case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        IntensityMapSeriesUnassigned[(int)MainForm.AnalyzeSeriesChannelType.VIC]++;
                        graphLines.Add(seriesColor);
                        break;

                    #region FAM vs VIC

                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg++;
                        graphLines.Add(seriesColor);
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos++;
                        graphLines.Add(seriesColor);
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos++;
                        graphLines.Add(seriesColor);
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg++;
                        graphLines.Add(seriesColor);
                        break;

                    case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned++;
                        graphLines.Add(seriesColor);
                        break;

                        #endregion

                    case MainForm.AnalyzeSeriesType.FAM:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);

                        IntensityMapSeries[(int)MainForm.AnalyzeSeriesChannelType.FAM]++;
                        graphLines.Add(seriesColor);
                        break;

                    case MainForm.AnalyzeSeriesType.VIC:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);

                        IntensityMapSeries[(int)MainForm.AnalyzeSeriesChannelType.VIC]++;
                        graphLines.Add(seriesColor);
                        break;

                    case MainForm.AnalyzeSeriesType.FAMvsVIC:
                        CreateIntensitySeries(chart, lineLabel, out seriesColor,
                                                graphLineColorGradient[lookupIndex],
                                                graphLineColorGradient[lookupIndex],
                                                false, true, 1, symbolSize, symbolType, false, curveFillType);
                        qsFAMvsVICZedChartCtrl1.FAMvsVICIntensityMapSeries++;
                        graphLines.Add(seriesColor);
                        break;

                    default:
                        break;
                }

                // This records the curve's current position. The positions are replaced below once
                // the curves are reordered.
                if ((curveCount = chart.GraphPane.CurveList.IndexOf(lineLabel)) >= 0)
                {
                    indexMapping[n] = curveCount;
                }       

                n++;
            }

            // The tail of CurveList, with one entry per level curve, is replaced by the same
            // curves in reverse. Level 0 then sits at the last index and level i at lastIndexMark
            // - i, which is what the remapping loop stores.
            graphLines.Reverse();
            int maxGraphLines = graphLines.Count;
            int maxCurveCount = chart.GraphPane.CurveList.Count;
            int lastIndexMark = maxCurveCount - 1;
            chart.GraphPane.CurveList.RemoveRange(maxCurveCount - maxGraphLines, maxGraphLines);
            chart.GraphPane.CurveList.AddRange(graphLines);
            for (int i = 0; i < maxGraphLines; i++)
            {
                indexMapping[i] = lastIndexMark - i;
            }

            #endregion

            // The highest valid level index; every computed levelIndex is clamped to it.
            int maxColorLookupIndex = maxGraphLines - 1;
            int levelIndex = 0;
            // Cells with counts above 2 get a logarithmic level, and counts of 1 or 2 a linear
            // one.
            double minEventValue = minIntensityLevel + 1;
            double n2 = 2.718281828;
            double yValue = 0;
            double xValue = 0;
            // logCalibration scales the logarithm of (count - min), taken in base n2, so that the
            // highest count reaches roughly the last level. Example: max 301, ratio 10 gives 300 /
            // (5.70 × 10) = 5.26. A count of 301 maps to 5.70 × 5.26, about 30, and a count of 21
            // to 3.00 × 5.26, about 16, where the linear rule would give 2.
            double levelLogCal = maxIntensityLevel - minIntensityLevel;
            double logCalibration = levelLogCal / (Math.Log(levelLogCal, n2) * eventToColorRatio);

            // The size is taken from the array actually in eventMap, which may be a stored map
            // rather than the one allocated here. heightIndex walks the first (X) dimension and
            // widthIndex the second (Y) dimension.
            width = eventMap.GetUpperBound(0) + 1; //Store 1st Dimension Size
            height = eventMap.GetUpperBound(1) + 1; //Store 2nd Dimension Size

            #region Assign Peak Event Map To Color Points and Add To The Series

            for (int heightIndex = 0; (heightIndex < width); heightIndex++)
            {
                for (int widthIndex = 0; (widthIndex < height); widthIndex++)
                {
                    horizontalGrid = heightIndex;
                    verticalGrid = widthIndex;
                    // Empty cells are skipped, so each occupied cell produces exactly one point,
                    // coloured by its count level.
                    if (eventMap[horizontalGrid, verticalGrid] >= minIntensityLevel)
                    {
                        if (eventMap[horizontalGrid, verticalGrid] > minEventValue)
                        {
                            double intensityEventLog = Math.Log(((eventMap[horizontalGrid, verticalGrid]) - minIntensityLevel), n2);
                            double colorPosition = (intensityEventLog * logCalibration);
                            levelIndex = Math.Min(Math.Max(0, (int)((Math.Round(colorPosition, MidpointRounding.AwayFromZero)))), maxColorLookupIndex);
                        }
                        else
                        {
                            // Linear level for counts 1 and 2: (count - 1) / ratio, truncated.
                            // With ratio 1, a count of 2 goes to level 1 and a count of 1 to level
                            // 0.
                            levelIndex = Math.Min(Math.Max(0, (int)((eventMap[horizontalGrid, verticalGrid] - minIntensityLevel) / eventToColorRatio)), maxColorLookupIndex);
                        }

                        // A point is placed at the cell's lower corner in data units: the axis
                        // minimum plus the cell index times the interval.
                        yValue = eventMapYMinValue + ((widthIndex) * yInterval);
                        xValue = eventMapXMinValue + ((heightIndex) * xInterval);

                        // A point is dropped when its coordinate on a log axis is zero or
                        // negative; on linear axes every occupied cell is added.
                        if (isXLogScale == true && isYLogScale == true)
                        {
                            if (yValue > 0 && xValue > 0) chart.Series(indexMapping[levelIndex]).AddPoint(xValue, yValue);  // Add point to curve indexMapping(n) where n corresponds to automatic color gradient index
                        }
                        else if (isXLogScale == false && isYLogScale == true)
                        {
                            if (yValue > 0) chart.Series(indexMapping[levelIndex]).AddPoint(xValue, yValue);  // Add point to curve indexMapping(n) where n corresponds to automatic color gradient index
                        }
                        else if (isXLogScale == true && isYLogScale == false)
                        {
                            if (xValue > 0) chart.Series(indexMapping[levelIndex]).AddPoint(xValue, yValue);  // Add point to curve indexMapping(n) where n corresponds to automatic color gradient index
                        }
                        else
                        {
                            chart.Series(indexMapping[levelIndex]).AddPoint(xValue, yValue);  // Add point to curve indexMapping(n) where n corresponds to automatic color gradient index
                        }
                    }
                }
            }

            #endregion

            #endregion
            // For the two amplitude charts, the matching histogram chart is rescaled to this X
            // range and to the final minY and maxY. Boundary names and lines are then redrawn on
            // the amplitude chart.
            if ((chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) || (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude))
            {
                if (chart == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    SetScatterChartScalesAndInterval(qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram, eventMapXMaxValue, eventMapXMinValue, maxY, minY);
                    SetHistogramChartScale(qsFAM_VICZedChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram);
                    SetBoundaryNamesAndLines(chart, false);
                }
                else if (chart == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    SetScatterChartScalesAndInterval(qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram, eventMapXMaxValue, eventMapXMinValue, maxY, minY);
                    SetHistogramChartScale(qsFAM_VICZedChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram);
                    SetBoundaryNamesAndLines(chart, false);
                }
            }

            // Reached for every series type once the level curves are created and filled, even
            // when no cell had events.
            return true;
        }
    }
}
