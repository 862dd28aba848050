/*
 * Renders amplitude data as heat maps made of coloured point series on the analyze charts, and
 * keeps the cluster intensity maps those charts rely on in step with the chart grid.
 * ClusterMapCalculationCheck works out the grid size from the chart and asks the chart's drawing
 * canvas to rebuild its cluster maps when reclustering is allowed or the stored maps no longer
 * fit. CreateAllPointsIntensityMap first removes the series from the previous draw and zeroes the
 * per-type band counter. It then bins gated events from the selected wells into a grid, or reuses
 * a prebuilt one-channel cluster map. Finally it splits cell counts into colour bands, one series
 * per band, and adds one point per non-empty cell. GetChannelBasedOnSelectedChart maps a chart
 * back to its channel index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using QLShared;

namespace ZenraBex
{
    /// <summary>
    /// Charts Control.
    /// </summary>
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Cluster check against the earlier clusters.
        /// </summary>
        /// <param name="chart">Current chart to compare against.</param>
        public void ClusterMapCalculationCheck(QSChart chart)
        {
            // Nothing is rebuilt unless the canvas is in reaction-map mode. The flag is read
            // through the type, so one setting covers every chart at once.
            if (!DrawObjectCanvas.IsReactionMap)
            {
                return;
            }
            int colsCount = 0;
            int rowsCount = 0;
            // The grid has two more cells on each axis than the region counts. For example, 100 by
            // 60 regions give a 102 by 62 array. CreateAllPointsIntensityMap sizes its grid the
            // same way, so the comparison below catches a chart whose grid has changed.
            CalculateIntensityMapRegions(chart, ref colsCount, ref rowsCount);
            int numColsInIntensityMap = colsCount + 2;
            int numRowsInIntensityMap = rowsCount + 2;

            bool intensityMapsAreNull = false;

            Size intMapSize = new Size(0, 0);
            // The stored maps count as stale when there are none, or when the first map's
            // dimensions differ from the expected grid. Only the first map is measured, and its
            // size stands for the rest.
            if (IntensityMaps == null)
            {
                intensityMapsAreNull = true;
            }
            else
            {
                int[,] intMap = IntensityMaps[0];
                // GetUpperBound returns the last index, so adding one gives each dimension's
                // length: a 102 by 62 array yields Size(102, 62), with Width being the column
                // count.
                intMapSize = new Size(intMap.GetUpperBound(0) + 1, intMap.GetUpperBound(1) + 1);
                if (intMapSize.Width != numColsInIntensityMap || intMapSize.Height != numRowsInIntensityMap)
                {
                    intensityMapsAreNull = true;
                }
            }

            // Maps are rebuilt whenever reclustering is not skipped. They are also rebuilt when it
            // is skipped but the stored maps are stale, so a grid change always forces new maps.
            if (!QSAnalyzeCharts.SkipReclustering || intensityMapsAreNull)
            {
                // Only the three scatter charts are handled. Any other chart, such as a histogram
                // chart, falls through and nothing is rebuilt.
                if (chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    DrawObjectCanvas amplitudeFAMDrawObjCanvas = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.drawObjectCtrl.drawObjectCanvas;

                    // The per-channel count buffers are created only when missing and are kept
                    // between calls. Slot 0 belongs to the first channel's amplitude chart and
                    // slot 1 to the second; each holds 20 entries. An existing buffer is passed by
                    // ref and reused, so its contents are whatever CreateClusterIntensityMaps
                    // leaves in it.
                    if (OneChannelPosNegTotalCounts == null)
                    {
                        OneChannelPosNegTotalCounts = new int[2][];
                    }
                    if (OneChannelPosNegTotalCounts[0] == null)
                    {
                        OneChannelPosNegTotalCounts[0] = new int[20];
                    }
                    // The one-channel overload also receives the owning chart control and the
                    // channel number, along with the canvas's back buffer, object, auto-cluster
                    // and manual-cluster bitmaps.
                    amplitudeFAMDrawObjCanvas.CreateClusterIntensityMaps(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1, 0, amplitudeFAMDrawObjCanvas.offScreenBackBmp, amplitudeFAMDrawObjCanvas.drawObjectBmp, amplitudeFAMDrawObjCanvas.autoClusterBmp, amplitudeFAMDrawObjCanvas.manualClusterBmp, ref OneChannelPosNegTotalCounts[0]);
                }
                else if (chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    DrawObjectCanvas amplitudeVICDrawObjCanvas = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas;

                    // A first call made for the FAM chart allocates only slot 0, so slot 1 stays
                    // null until the VIC chart is checked. It is filled here in the same way.
                    if (OneChannelPosNegTotalCounts == null)
                    {
                        OneChannelPosNegTotalCounts = new int[2][];
                    }
                    if (OneChannelPosNegTotalCounts[1] == null)
                    {
                        OneChannelPosNegTotalCounts[1] = new int[20];
                    }
                    amplitudeVICDrawObjCanvas.CreateClusterIntensityMaps(qsFAM_VICChartsCtrl1.qsVICChartCtrl1, 1, amplitudeVICDrawObjCanvas.offScreenBackBmp, amplitudeVICDrawObjCanvas.drawObjectBmp, amplitudeVICDrawObjCanvas.autoClusterBmp, amplitudeVICDrawObjCanvas.manualClusterBmp, ref OneChannelPosNegTotalCounts[1]);
                }
                else if (chart == qsFAMvsVICChartCtrl1.chartFAMvsVIC)
                {
                    DrawObjectCanvas FAMVICDrawObjCanvas = qsFAMvsVICChartCtrl1.drawObjectCtrl.drawObjectCanvas;

                    // Unlike the one-channel buffers, the two-channel counts are replaced by a
                    // fresh zeroed 12-entry array on every rebuild. Totals from an earlier rebuild
                    // therefore never carry over.
                    PosNegTotalCounts = new int[12];

                    FAMVICDrawObjCanvas.CreateClusterIntensityMaps(FAMVICDrawObjCanvas.offScreenBackBmp, FAMVICDrawObjCanvas.drawObjectBmp, FAMVICDrawObjCanvas.autoClusterBmp, FAMVICDrawObjCanvas.manualClusterBmp, ref PosNegTotalCounts);
                }
            }
        }

        /// <summary>
        /// Get channel based on the selected chart.
        /// </summary>
        /// <param name="chart">Selected chart.</param>
        /// <returns>The selected channel.</returns>
        public static int GetChannelBasedOnSelectedChart(QSChart chart)
        {
            // Compares against the charts on the main form's analyze control rather than on this
            // instance, which lets the method be static. For each channel, both the scatter chart
            // and the histogram chart map to that channel.
            if ((chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude) ||
                (chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram))
            {
                return (int)ChannelToUse.FAM;
            }
            else if ((chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude) ||
                (chart == MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram))
            {
                return (int)ChannelToUse.VIC;
            }

            // Any other chart, including the two-channel scatter chart or a null argument, falls
            // back to the first channel.
            return (int)ChannelToUse.FAM;
        }

        /// <summary>
        /// Creates an intensity map of all points for each chart selected.
        /// </summary>
        /// <param name="chart">The selected chart selected in each analyze chart control.</param>
        /// <param name="series">The current selected series in each analyze chart control.</param>
        /// <param name="seriesType">The selected analyze series chart type selected when saving an analyze chart.</param>
        /// <returns>Returns true if the intensity map was created successfully.</returns>
        public bool CreateAllPointsIntensityMap(QSChart chart, Series series, MainForm.AnalyzeSeriesType seriesType, Series seriesHistogram = null)
        {
            // MS Chart reports NaN for an axis limit it has not resolved. With a NaN bound the
            // grid cannot be placed, so the method fails before removing or creating any series.
            if (Double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum) || Double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum) ||
                Double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum) || Double.IsNaN(chart.ChartAreas["Default"].AxisY.Maximum))
            {
                return false;
            }

            // The channel index is used only to pick a prebuilt one-channel cluster map. Every
            // chart except the second channel's amplitude chart uses slot 0.
            int channel = 0;
            if (chart == this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                channel = 1;
            }

            double scaleXMin = 0;
            double scaleXMax = 0;
            double scaleYMin = 0;
            double scaleYMax = 0;

            bool autoScale = true;

            int maxIntensity = 0;

            // Each listed type takes the autoscale flag of the chart control that shows it and
            // removes this series' intensity series from an earlier draw. It also takes that
            // control's colour-level count as the intensity ceiling. Single-channel types share
            // one level count, and two-channel types use their own.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                    autoScale = this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale;
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                    maxIntensity = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    autoScale = this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale;
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                    maxIntensity = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;
                case MainForm.AnalyzeSeriesType.VIC:
                    autoScale = this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale;
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                    maxIntensity = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;
                case MainForm.AnalyzeSeriesType.VIC_POS:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    autoScale = this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale;
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                    maxIntensity = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    autoScale = this.qsFAMvsVICChartCtrl1.autoFAMvsVICYScale;
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
                    maxIntensity = MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    autoScale = this.qsFAMvsVICChartCtrl1.autoFAMvsVICYScale;
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
                    maxIntensity = MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels;
                    break;
            }

            // The axis limits read here serve two purposes: they are the binning origin for
            // one-channel types, and they form the filter window when autoscale is off.
            scaleXMin = chart.ChartAreas["Default"].AxisX.Minimum;
            scaleXMax = chart.ChartAreas["Default"].AxisX.Maximum;
            scaleYMin = chart.ChartAreas["Default"].AxisY.Minimum;
            scaleYMax = chart.ChartAreas["Default"].AxisY.Maximum;

            // Each series type has its own counter of band series. It is zeroed here and
            // incremented once per band created in the band loop below, so it ends equal to the
            // number of bands made for this type.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS:
                    this.IntensityMapSeriesPos[(int)ChannelToUse.FAM] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                    this.IntensityMapSeriesNeg[(int)ChannelToUse.FAM] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    this.IntensityMapSeriesUnassigned[(int)ChannelToUse.FAM] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    this.IntensityMapSeriesPos[(int)ChannelToUse.VIC] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                    this.IntensityMapSeriesNeg[(int)ChannelToUse.VIC] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    this.IntensityMapSeriesUnassigned[(int)ChannelToUse.VIC] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                    this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAM:
                    this.IntensityMapSeries[(int)ChannelToUse.FAM] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.VIC:
                    this.IntensityMapSeries[(int)ChannelToUse.VIC] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeries = 0;
                    break;
            }

            int colsCount = 0;
            int rowsCount = 0;
            // The grid is sized as in ClusterMapCalculationCheck: the array gets colsCount + 2
            // columns and rowsCount + 2 rows. Binning writes only indices 0..colsCount and
            // 0..rowsCount. With colsCount 100 the array has 102 columns, of which 0..100 can be
            // filled.
            CalculateIntensityMapRegions(chart, ref colsCount, ref rowsCount);
            int numColsInIntensityMap = colsCount + 2;
            int numRowsInIntensityMap = rowsCount + 2;

            int[,] intensityMap = new int[numColsInIntensityMap, numRowsInIntensityMap];
            // Running total of binned events per row, increased together with each cell.
            int[] intensityMapRows = new int[numRowsInIntensityMap];

            // Plus and minus 1e7 serve as "not found yet" markers. The checks further down compare
            // against these exact values.
            double maxXValue = -10000000;
            double minXValue = 10000000;
            double minYValue = 10000000;
            double maxYValue = -10000000;

            // Colour table for the bands. The band loop caps its index at maxIntensity - 1.
            Color[] colorGradients = SetColorGradientsHeatMap(seriesType, maxIntensity, this.DeEmphasizeRain);

            // The level count is held as a double so that later divisions are floating-point: 199
            // / 50.0 gives 3.98 rather than 3.
            double colors = maxIntensity;

            // Cells below this count, which means empty cells, are never drawn. Band boundaries
            // are also measured from it.
            int minIntensity = 1;

            double intervalFactor = 0;

            int maxIntensityInMap = 0;

            int maxCol = 0;
            int maxRow = 0;
            int numOfPoints = 0;

            Well w = null;
            double xvalue = 0;
            double yvalue = 0;
            int pointCount = 0;

            bool minWidthGateIsPresent = false;
            bool maxWidthGateIsPresent = false;

            QSMiniWellInfoCtrl wellInfo = null;

            int pointsCount;
            double distanceX;
            double distanceY;
            double scaledXMaybeLog;
            double scaledYMaybeLog;
            int col;
            int row;

            ManagedQLEvent[] EventArray = null;
            uint[][] eventArrayFlags = null;

            // A logarithmic axis changes binning, because columns or rows become log-spaced. It
            // also changes drawing, because coordinates of zero or less are dropped.
            bool IsXAxisLog = chart.ChartAreas["Default"].AxisX.IsLogarithmic;
            bool IsYAxisLog = chart.ChartAreas["Default"].AxisY.IsLogarithmic;

            minXValue = 1E+07;
            maxXValue = -1E+07;
            // SetAnalyzedMinMaxChartValues fills the four ref bounds from the axis limits and the
            // autoscale flag. The X bounds are reset to the markers just before, so any bound it
            // leaves untouched fails the checks below.
            SetAnalyzedMinMaxChartValues(seriesType, autoScale,
                scaleXMin, scaleXMax, scaleYMin, scaleYMax,
                ref minXValue, ref maxXValue, ref minYValue, ref maxYValue);

            // Cells are drawn from the corner they are binned from: the axis minimum, or the data
            // minimum for the two-channel types.
            double cellXMin = scaleXMin;
            double cellYMin = scaleYMin;

            // Two-channel types replace the axis-derived bounds with the extremes of the selected
            // wells' data. Both binning and drawing then start from the data minimum instead of
            // the axis minimum.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    maxXValue = -10000000;
                    minXValue = 10000000;
                    maxYValue = -10000000;
                    minYValue = 10000000;
                    int totalDisplayedEvents = 0;
                    CalculateMinMaxValuesForSelectedWells(ref maxYValue, ref minYValue, ref maxXValue, ref minXValue, ref totalDisplayedEvents, false);
                    cellXMin = minXValue;
                    cellYMin = minYValue;
                    break;
            }

            // A minimum still at +1e7 or a maximum still at -1e7 means no value was found, so
            // there is nothing to map. A maximum of exactly 0 is rejected too, so data whose
            // largest value is zero gives no map.
            if (minXValue == 1E+07 || maxXValue == 0 || maxXValue == -1E+07)
            {
                return false;
            }

            if (minYValue == 1E+07 || maxYValue == 0 || maxYValue == -1E+07)
            {
                return false;
            }

            // The value range is split into colsCount + 1 equal cells, one per fillable column
            // index 0..colsCount. For example, a range of 0..10000 with colsCount 99 gives 10000 /
            // 100 = 100 per cell.
            distanceX = (maxXValue - minXValue) / (colsCount + 1);
            distanceY = (maxYValue - minYValue) / (rowsCount + 1);

            distanceX = Math.Max(1, distanceX);
            distanceY = Math.Max(1, distanceY);

            maxCol = 0;
            maxRow = 0;

            double logBase = 10.0;
            // On a log axis, column = log10(scaled) * colsCount / log10(colsCount), which puts a
            // scaled value of colsCount in the last column. With colsCount 100 the factor is 100 /
            // 2 = 50, so scaled 10 goes to column 50 and scaled 100 to column 100. Scaled values
            // between 0 and 1 give a negative log and are clamped to column 0.
            double conversionXFactor = colsCount / Math.Log(colsCount, logBase);
            double conversionYFactor = rowsCount / Math.Log(rowsCount, logBase);

            // The widths are computed again with a floor of 0.00001, and these are the values
            // binning and drawing use. The tiny floor only prevents division by zero on an empty
            // range, so a narrow range keeps fractional cell widths.
            distanceX = (maxXValue - minXValue) / (colsCount + 1);
            distanceY = (maxYValue - minYValue) / (rowsCount + 1);

            distanceX = Math.Max(0.00001, distanceX);
            distanceY = Math.Max(0.00001, distanceY);

            maxCol = 0;
            maxRow = 0;

            pointCount = 0;

            // One-channel cluster types do not bin events here. They take a prebuilt map for the
            // channel from OneChannelIntensityMaps, from the automatic or the manual set according
            // to DrawObjectCanvas.IsManual, together with its stored maximum. Only the all-events
            // and two-channel types bin events in this method.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS:
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    if (!DrawObjectCanvas.IsManual)
                    {
                        // Automatic maps sit at slots 13 (positive), 14 (negative) and 12
                        // (unassigned), with their maximum at slot 10. Manual maps use slots 16,
                        // 17 and 15, with the maximum at slot 11. The local now refers to the
                        // stored array, and drawing only reads it.
                        intensityMap = OneChannelIntensityMaps[channel][13];
                        maxIntensityInMap = maxOneChannelIntensityLevels[channel][10];
                    }
                    else if (DrawObjectCanvas.IsManual)
                    {
                        intensityMap = OneChannelIntensityMaps[channel][16];
                        maxIntensityInMap = maxOneChannelIntensityLevels[channel][11];
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                    if (!DrawObjectCanvas.IsManual)
                    {
                        intensityMap = OneChannelIntensityMaps[channel][14];
                        maxIntensityInMap = maxOneChannelIntensityLevels[channel][10];
                    }
                    else if (DrawObjectCanvas.IsManual)
                    {
                        intensityMap = OneChannelIntensityMaps[channel][17];
                        maxIntensityInMap = maxOneChannelIntensityLevels[channel][11];
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    if (!DrawObjectCanvas.IsManual)
                    {
                        intensityMap = OneChannelIntensityMaps[channel][12];
                        maxIntensityInMap = maxOneChannelIntensityLevels[channel][10];
                    }
                    else if (DrawObjectCanvas.IsManual)
                    {
                        intensityMap = OneChannelIntensityMaps[channel][15];
                        maxIntensityInMap = maxOneChannelIntensityLevels[channel][11];
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case MainForm.AnalyzeSeriesType.FAM:
                    // Goes through the wells selected in the analyze table. Each well's fixed
                    // label is converted to an index into the main form's per-well event and
                    // gating-flag sets, and wells lacking either array are skipped.
                    for (int j = 0; j < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; j++)
                    {
                        wellInfo = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[j];

                        int wellPos = Well.ConvertToInt(wellInfo.w.FixedLabel);
                        EventArray = MainForm.QSMainForm.AnalyzedPeakDataSet[wellPos];
                        eventArrayFlags = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellPos];

                        if (EventArray != null && eventArrayFlags != null)
                        {
                            numOfPoints = EventArray.Length;

                            w = wellInfo.w;

                            // A well whose first channel is unused by its assay contributes no
                            // events.
                            if (w == null || w.AssayType[(int)ChannelToUse.FAM] == Well.Type_NotUsed)
                            {
                                continue;
                            }

                            // minWidthGateIsPresent records whether the first channel's width gate
                            // is valid (maximum above zero, minimum below maximum, neither NaN).
                            // maxWidthGateIsPresent records the same for the second channel.
                            // Events are binned only when both are set, so a well missing either
                            // gate adds nothing.
                            minWidthGateIsPresent = false;
                            maxWidthGateIsPresent = false;

                            pointsCount = EventArray.Length;
                            if (w.MaxWidthGate[(int)ChannelToUse.FAM] > 0 && w.MinWidthGate[(int)ChannelToUse.FAM] < w.MaxWidthGate[(int)ChannelToUse.FAM] && !double.IsNaN(w.MinWidthGate[(int)ChannelToUse.FAM]) && !double.IsNaN(w.MaxWidthGate[(int)ChannelToUse.FAM]))
                            {
                                minWidthGateIsPresent = true;
                            }
                            if (w.MaxWidthGate[(int)ChannelToUse.VIC] > 0 && w.MinWidthGate[(int)ChannelToUse.VIC] < w.MaxWidthGate[(int)ChannelToUse.VIC] && !double.IsNaN(w.MinWidthGate[(int)ChannelToUse.VIC]) && !double.IsNaN(w.MaxWidthGate[(int)ChannelToUse.VIC]))
                            {
                                maxWidthGateIsPresent = true;
                            }
                            if (minWidthGateIsPresent)
                            {
                                if (maxWidthGateIsPresent)
                                {
                                    for (int k = 0; k < pointsCount; k++)
                                    {
                                        // An event is counted only when its gating flags are zero
                                        // in both channels. Any nonzero flag leaves it out.
                                        if (eventArrayFlags[(int)ChannelToUse.FAM][k] == 0 && eventArrayFlags[(int)ChannelToUse.VIC][k] == 0)
                                        {
                                            // X is a running ordinal over all accepted events, not
                                            // a per-well index. The first accepted event is 1 and
                                            // the numbering continues from well to well, so this
                                            // map plots first-channel amplitude against event
                                            // order.
                                            pointCount++;

                                            xvalue = pointCount;
                                            yvalue = EventArray[k].Amplitude0;

                                            // With autoscale on, every accepted event is binned.
                                            // Otherwise only events whose raw X and Y lie inside
                                            // the current axis window are binned.
                                            if (autoScale || (!autoScale && xvalue >= scaleXMin && xvalue <= scaleXMax && yvalue >= scaleYMin && yvalue <= scaleYMax))
                                            {
                                                // The column is the distance from the axis minimum
                                                // in cell widths, truncated. With minimum 0 and
                                                // width 100, event number 2550 goes to column 25.
                                                scaledXMaybeLog = (xvalue - scaleXMin) / distanceX;

                                                if (!IsXAxisLog)
                                                {
                                                    col = (int)(scaledXMaybeLog);
                                                }
                                                else
                                                {
                                                    // A scaled value of zero or less has no logarithm,
                                                    // so the event is skipped. This continue moves to
                                                    // the next event, not the next well.
                                                    if (!(scaledXMaybeLog > 0))
                                                    {
                                                        continue;
                                                    }

                                                    col = Math.Max(0, (int)((Math.Log10(scaledXMaybeLog) * conversionXFactor)));
                                                }

                                                scaledYMaybeLog = (yvalue - scaleYMin) / distanceY;

                                                if (!IsYAxisLog)
                                                {
                                                    row = (int)(scaledYMaybeLog);
                                                }
                                                else
                                                {
                                                    if (!(scaledYMaybeLog > 0))
                                                    {
                                                        continue;
                                                    }

                                                    row = Math.Max(0, (int)((Math.Log10(scaledYMaybeLog) * conversionYFactor)));
                                                }

                                                // The cast truncates toward zero, so scaled values
                                                // between -1 and 0 still land in column or row 0.
                                                // Indices past colsCount or rowsCount, which can
                                                // happen with autoscale on, are dropped rather than
                                                // written outside the grid.
                                                if (col >= 0 && row >= 0 && col <= colsCount && row <= rowsCount)
                                                {
                                                    intensityMap[col, row]++;
                                                    intensityMapRows[row]++;

                                                    // This tracks the largest single-cell count, which
                                                    // later sets the number of colour bands and the log
                                                    // scaling.
                                                    maxIntensityInMap = Math.Max(maxIntensityInMap, intensityMap[col, row]);

                                                    maxCol = Math.Max(maxCol, col);
                                                    maxRow = Math.Max(maxRow, row);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case MainForm.AnalyzeSeriesType.VIC:
                    // Same as the first-channel path, with two differences: wells are skipped when
                    // the second channel is unused, and Y is the second channel's amplitude. Both
                    // channels' gates and flags are still required.
                    for (int j = 0; j < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; j++)
                    {
                        wellInfo = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[j];

                        int wellPos = Well.ConvertToInt(wellInfo.w.FixedLabel);
                        EventArray = MainForm.QSMainForm.AnalyzedPeakDataSet[wellPos];
                        eventArrayFlags = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellPos];

                        if (EventArray != null && eventArrayFlags != null)
                        {
                            numOfPoints = EventArray.Length;

                            w = wellInfo.w;

                            if (w == null || w.AssayType[(int)ChannelToUse.VIC] == Well.Type_NotUsed)
                            {
                                continue;
                            }

                            minWidthGateIsPresent = false;
                            maxWidthGateIsPresent = false;

                            pointsCount = EventArray.Length;
                            if (w.MaxWidthGate[(int)ChannelToUse.FAM] > 0 && w.MinWidthGate[(int)ChannelToUse.FAM] < w.MaxWidthGate[(int)ChannelToUse.FAM] && !double.IsNaN(w.MinWidthGate[(int)ChannelToUse.FAM]) && !double.IsNaN(w.MaxWidthGate[(int)ChannelToUse.FAM]))
                            {
                                minWidthGateIsPresent = true;
                            }
                            if (w.MaxWidthGate[(int)ChannelToUse.VIC] > 0 && w.MinWidthGate[(int)ChannelToUse.VIC] < w.MaxWidthGate[(int)ChannelToUse.VIC] && !double.IsNaN(w.MinWidthGate[(int)ChannelToUse.VIC]) && !double.IsNaN(w.MaxWidthGate[(int)ChannelToUse.VIC]))
                            {
                                maxWidthGateIsPresent = true;
                            }
                            if (minWidthGateIsPresent)
                            {
                                if (maxWidthGateIsPresent)
                                {
                                    for (int k = 0; k < pointsCount; k++)
                                    {
                                        if (eventArrayFlags[(int)ChannelToUse.FAM][k] == 0 && eventArrayFlags[(int)ChannelToUse.VIC][k] == 0)
                                        {
                                            pointCount++;

                                            xvalue = pointCount;
                                            yvalue = EventArray[k].Amplitude1;

                                            if (autoScale || (!autoScale && xvalue >= scaleXMin && xvalue <= scaleXMax && yvalue >= scaleYMin && yvalue <= scaleYMax))
                                            {
                                                scaledXMaybeLog = ((xvalue - scaleXMin) / distanceX);

                                                if (!IsXAxisLog)
                                                {
                                                    col = (int)(scaledXMaybeLog);
                                                }
                                                else
                                                {
                                                    if (!(scaledXMaybeLog > 0))
                                                    {
                                                        continue;
                                                    }

                                                    col = Math.Max(0, (int)((Math.Log10(scaledXMaybeLog) * conversionXFactor)));
                                                }

                                                scaledYMaybeLog = ((yvalue - scaleYMin) / distanceY);

                                                if (!IsYAxisLog)
                                                {
                                                    row = (int)(scaledYMaybeLog);
                                                }
                                                else
                                                {
                                                    if (!(scaledYMaybeLog > 0))
                                                    {
                                                        continue;
                                                    }

                                                    row = Math.Max(0, (int)((Math.Log10(scaledYMaybeLog) * conversionYFactor)));
                                                }

                                                if (col >= 0 && row >= 0 && col <= colsCount && row <= rowsCount)
                                                {
                                                    intensityMap[col, row]++;
                                                    intensityMapRows[row]++;

                                                    maxIntensityInMap = Math.Max(maxIntensityInMap, intensityMap[col, row]);

                                                    maxCol = Math.Max(maxCol, col);
                                                    maxRow = Math.Max(maxRow, row);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    // Two-channel path: a well is skipped unless both channels are used by its
                    // assay.
                    for (int j = 0; j < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; j++)
                    {
                        wellInfo = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[j];

                        int wellPos = Well.ConvertToInt(wellInfo.w.FixedLabel);
                        EventArray = MainForm.QSMainForm.AnalyzedPeakDataSet[wellPos];
                        eventArrayFlags = MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellPos];

                        if (EventArray != null && eventArrayFlags != null)
                        {
                            numOfPoints = EventArray.Length;

                            w = wellInfo.w;

                            if (w == null || w.AssayType[(int)ChannelToUse.FAM] == Well.Type_NotUsed || w.AssayType[(int)ChannelToUse.VIC] == Well.Type_NotUsed)
                            {
                                continue;
                            }

                            minWidthGateIsPresent = false;
                            maxWidthGateIsPresent = false;
                            pointsCount = EventArray.Length;
                            if (w.MaxWidthGate[(int)ChannelToUse.FAM] > 0 && w.MinWidthGate[(int)ChannelToUse.FAM] < w.MaxWidthGate[(int)ChannelToUse.FAM] && !double.IsNaN(w.MinWidthGate[(int)ChannelToUse.FAM]) && !double.IsNaN(w.MaxWidthGate[(int)ChannelToUse.FAM]))
                            {
                                minWidthGateIsPresent = true;
                            }
                            if (w.MaxWidthGate[(int)ChannelToUse.VIC] > 0 && w.MinWidthGate[(int)ChannelToUse.VIC] < w.MaxWidthGate[(int)ChannelToUse.VIC] && !double.IsNaN(w.MinWidthGate[(int)ChannelToUse.VIC]) && !double.IsNaN(w.MaxWidthGate[(int)ChannelToUse.VIC]))
                            {
                                maxWidthGateIsPresent = true;
                            }

                            if (minWidthGateIsPresent)
                            {
                                if (maxWidthGateIsPresent)
                                {
                                    for (int k = 0; k < pointsCount; k++)
                                    {
                                        if (eventArrayFlags[(int)ChannelToUse.FAM][k] == 0 && eventArrayFlags[(int)ChannelToUse.VIC][k] == 0)
                                        {
                                            // X is the second channel's amplitude and Y the first.
                                            // The window filter uses the axis limits, but cell
                                            // offsets below are measured from the data minima,
                                            // matching cellXMin and cellYMin used for drawing.
                                            xvalue = EventArray[k].Amplitude1;
                                            yvalue = EventArray[k].Amplitude0;

                                            if (autoScale || (!autoScale && xvalue >= scaleXMin && xvalue <= scaleXMax && yvalue >= scaleYMin && yvalue <= scaleYMax))
                                            {
                                                // For example, with a data minimum of 500 and a cell
                                                // width of 80, an amplitude of 1300 gives (1300 -
                                                // 500) / 80 = 10, which is column 10.
                                                scaledXMaybeLog = (xvalue - minXValue) / distanceX;

                                                if (!IsXAxisLog)
                                                {
                                                    col = (int)(scaledXMaybeLog);
                                                }
                                                else
                                                {
                                                    if (!(scaledXMaybeLog > 0))
                                                    {
                                                        continue;
                                                    }

                                                    col = Math.Max(0, (int)((Math.Log10(scaledXMaybeLog) * conversionXFactor)));
                                                }

                                                scaledYMaybeLog = (yvalue - minYValue) / distanceY;

                                                if (!IsYAxisLog)
                                                {
                                                    row = (int)(scaledYMaybeLog);
                                                }
                                                else
                                                {
                                                    if (!(scaledYMaybeLog > 0))
                                                    {
                                                        continue;
                                                    }

                                                    row = Math.Max(0, (int)((Math.Log10(scaledYMaybeLog) * conversionYFactor)));
                                                }

                                                if (col >= 0 && row >= 0 && col <= colsCount && row <= rowsCount)
                                                {
                                                    intensityMap[col, row]++;
                                                    intensityMapRows[row]++;

                                                    maxIntensityInMap = Math.Max(maxIntensityInMap, intensityMap[col, row]);

                                                    maxCol = Math.Max(maxCol, col);
                                                    maxRow = Math.Max(maxRow, row);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // These grid properties are written after each well that has event
                            // data and uses both channels. If no such well is selected, they keep
                            // their previous values.
                            IntensityMapRowsColumns = new Point(numColsInIntensityMap, numRowsInIntensityMap);
                            IntensityMapXInterval = distanceX;
                            IntensityMapYInterval = distanceY;
                        }
                    }
                    break;
            }

            // Counts per colour band. A peak cell of 200 with 50 levels gives (200 - 1) / 50 =
            // 3.98. This is computed before the clamp below, so a peak of 1 or less gives 0 here
            // and is then raised to the floor of 1.
            intervalFactor = (maxIntensityInMap - minIntensity) / colors;

            // A peak of 0 or 1 is raised to 2 so that both band loops run at least once.
            if (maxIntensityInMap <= minIntensity)
            {
                maxIntensityInMap = minIntensity + 1;
            }

            // Each band covers at least one count. A peak of 10 with 50 levels gives 9 / 50 =
            // 0.18, which is raised to 1.
            intervalFactor = Math.Max(1, intervalFactor);

            string seriesName = series.Name;
            Series s = null;

            const int startGreenSeriesColor = 127;
            const int endGreenSeriesColor = 255;

            double greenRange = (endGreenSeriesColor - startGreenSeriesColor) / colors;

            int l = 0;

            int actualNumberShownOnChart = 0;

            // Counts band starts 1, 1 + f, 1 + 2f, ... strictly below the peak, capped at the
            // level count. With peak 200 and f 3.98 that gives 50; with peak 10 and f 1 it gives
            // 9.
            for (double j = minIntensity; j < maxIntensityInMap; j = j + intervalFactor)
            {
                actualNumberShownOnChart++;
            }

            actualNumberShownOnChart = Math.Min((int)colors, actualNumberShownOnChart);

            // Maps a band number to its series index in chart.Series. It has two spare slots
            // because the creation loop below uses <= and makes one more band than was counted.
            int[] seriesArray = new int[actualNumberShownOnChart + 2];

            // stepValue spreads the bands over the whole gradient. With peak 10 there are 9
            // counted bands and stepValue is 50 / 9 ≈ 5.56, so bands 0..9 take colours 0, 5, 11,
            // 16, 22, 27, 33, 38, 44 and 49.
            double stepValue = colors / actualNumberShownOnChart;
            int localGreenColor = startGreenSeriesColor;
            int sCounter = 0;

            int index = 0;

            int lastIndex = (int)colors - 1;
            // Creates one series per band, named the series name followed by the band number. With
            // peak 200 and f 3.98, j runs 1, 4.98, ... up to 200, which makes bands 0..50.
            for (double j = minIntensity; j <= maxIntensityInMap; j = j + intervalFactor)
            {
                string curName = seriesName + l.ToString();

                sCounter = (int)(l * stepValue * greenRange);

                int greenColor = startGreenSeriesColor + sCounter;
                localGreenColor = Math.Max(localGreenColor, greenColor);
                index = Math.Min(lastIndex, (int)(l * stepValue));

                // Every branch creates the band series the same way. Only the incremented counter
                // differs, and it matches the one zeroed earlier for the same type.
                switch (seriesType)
                {
                    case MainForm.AnalyzeSeriesType.FAM_POS:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeriesPos[(int)ChannelToUse.FAM]++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_NEG:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeriesNeg[(int)ChannelToUse.FAM]++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeriesUnassigned[(int)ChannelToUse.FAM]++;
                        break;
                    case MainForm.AnalyzeSeriesType.VIC_POS:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeriesPos[(int)ChannelToUse.VIC]++;
                        break;
                    case MainForm.AnalyzeSeriesType.VIC_NEG:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeriesNeg[(int)ChannelToUse.VIC]++;
                        break;
                    case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeriesUnassigned[(int)ChannelToUse.VIC]++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAM:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeries[(int)ChannelToUse.FAM]++;
                        break;
                    case MainForm.AnalyzeSeriesType.VIC:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.IntensityMapSeries[(int)ChannelToUse.VIC]++;
                        break;
                    case MainForm.AnalyzeSeriesType.FAMvsVIC:
                        CreateIntensitySeries(chart, curName, colorGradients[index], out s);
                        this.qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeries++;
                        break;
                }

                int r = 0;
                // Records where the new band series sits in chart.Series so cells can be added by
                // index. If the name is not found, the slot keeps its default of 0.
                if ((r = chart.Series.IndexOf(curName)) >= 0)
                {
                    seriesArray[l] = r;
                }
                l++;
            }

            // Cells with counts up to this value (2) are banded linearly. Larger counts are banded
            // on a natural-log scale.
            int curInterval = minIntensity + 1;
            int intensityIndex = 0;

            double logNum = 2.718281828;

            double maxXYRatio = maxIntensityInMap - minIntensity;
            // The factor scales ln(count - 1) so the peak cell lands on the last band: ln(ratio) *
            // ratio / (ln(ratio) * f) = ratio / f. With peak 200 and f 3.98, ratio 199 and ln 199
            // ≈ 5.29 give about 9.45. A cell of 200 then maps to band 50, and a cell of 10 to
            // round(2.197 * 9.45) = 21, so low counts spread over more colours.
            double logEBaseFactor = maxXYRatio / (Math.Log(maxXYRatio, logNum) * intervalFactor);

            double yAxisValue = 0;
            double xAxisValue = 0;

            // The dimensions are read from the array actually in use, because one-channel cluster
            // types swapped in a prebuilt map whose size can differ from the grid allocated above.
            numColsInIntensityMap = intensityMap.GetUpperBound(0) + 1;
            numRowsInIntensityMap = intensityMap.GetUpperBound(1) + 1;

            for (int k = 0; k < numColsInIntensityMap; k++)
            {
                for (int j = 0; j < numRowsInIntensityMap; j++)
                {
                    int intVal = intensityMap[k, j];
                    if (intVal >= minIntensity)
                    {
                        if (intVal > curInterval)
                        {
                            double logVal = Math.Log((double)(intVal - minIntensity), logNum) * logEBaseFactor;
                            intensityIndex = Math.Max(0, (int)System.Math.Round(logVal, MidpointRounding.AwayFromZero));
                        }
                        else
                        {
                            // Counts 1 and 2 are banded linearly as (count - 1) / f, truncated.
                            // With f 3.98 both go to band 0; with f 1 they go to bands 0 and 1.
                            intensityIndex = Math.Max(0, (int)((intVal - minIntensity) / intervalFactor));
                        }

                        // Each cell is drawn at its lower corner: the binning minimum plus a whole
                        // number of cells.
                        xAxisValue = cellXMin + k * distanceX;
                        yAxisValue = cellYMin + j * distanceY;

                        // A logarithmic axis cannot place zero or negative values, so on a log
                        // axis any cell with such a coordinate is dropped. Linear axes take every
                        // non-empty cell.
                        if (IsXAxisLog == true && (IsYAxisLog == true))
                        {
                            if (yAxisValue > 0 && xAxisValue > 0)
                            {
                                chart.Series[seriesArray[intensityIndex]].Points.AddXY(xAxisValue, yAxisValue);
                            }
                        }
                        else if ((IsXAxisLog == false) && (IsYAxisLog == true))
                        {
                            if (yAxisValue > 0)
                            {
                                chart.Series[seriesArray[intensityIndex]].Points.AddXY(xAxisValue, yAxisValue);
                            }
                        }
                        else if (IsXAxisLog == true && (IsYAxisLog == false))
                        {
                            if (xAxisValue > 0)
                            {
                                chart.Series[seriesArray[intensityIndex]].Points.AddXY(xAxisValue, yAxisValue);
                            }
                        }
                        else
                        {
                            chart.Series[seriesArray[intensityIndex]].Points.AddXY(xAxisValue, yAxisValue);
                        }
                    }
                }
            }

            // For the two one-channel amplitude charts, the matching histogram chart gets the same
            // X limits and the Y bounds found above, passed maximum before minimum, followed by
            // its own histogram scaling. The two-channel chart has no histogram here.
            if (chart == this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude || chart == this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                if (chart == this.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    SetScatterChartScalesAndInterval(this.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram, scaleXMax, scaleXMin, maxYValue, minYValue);
                    SetHistogramChartScale(this.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram);
                }
                else if (chart == this.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    SetScatterChartScalesAndInterval(this.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram, scaleXMax, scaleXMin, maxYValue, minYValue);
                    SetHistogramChartScale(this.qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram);
                }
            }

            // True means the band series were rebuilt. This still holds when no cell held a count,
            // in which case the band series exist but are empty.
            return true;
        }
    }
}
