using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.DataVisualization;
using System.Threading;

using ZedGraph;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


using System.Collections.Concurrent;

using WelnoRel;


using Timer = System.Windows.Forms.Timer; // Uses Windows Forms Timer class instead of Threading (for cross thread access)

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Rebuilds the intensity map behind a scatter chart. It makes one point series per
        /// intensity bin, each coloured from a ramp chosen by seriesType, and adds one point per
        /// non-empty map cell to the series of its bin. It returns false if an axis limit is NaN or
        /// no well data is found, and true otherwise.
        /// </summary>
        public bool CreateAllPointsIntensityMapClusters(QSChart chart, Series series, MainForm.AnalyzeSeriesType seriesType, Series seriesHistogram = null)
        {

            #region Check for null values and wrong axis scaling
            // Strange things happen while scaling causing this class to crash, catch and return
            if (Double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum) || Double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum) ||
                Double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum) || Double.IsNaN(chart.ChartAreas["Default"].AxisY.Maximum))
            {
                return false;
            }

            // This will cause doubling up of moving the box when using a manual draw shape.
            // It can always be removed when done manually. Should default display IntensityMap.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl == null &&
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.Visible)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl = new DrawObjectCtrl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.chartFAMvsVIC, MainForm.ChartType.FAM_VERSUS_VIC);
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.drawObjectCtrl.
                    InitializeDrawObjectControl(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.chartFAMvsVIC);
            }
            #endregion Check for null values and wrong axis scaling

            #region Set Y axis (FAM/VIC/FAMvsVIC) Autoscale Flag & Set Max Intensity Color Levels
            // Stays true and 0 levels if seriesType matches none of the cases.
            bool autoScale = true;
            int maxPossibleIntensityLevel = 0;
            // Updates based on what chart is being analyzed
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.FAM_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    autoScale = qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.autoYScale;
                    // Remove previous Intensity Map Series to reset the color array
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                    maxPossibleIntensityLevel = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;

                case MainForm.AnalyzeSeriesType.VIC:
                case MainForm.AnalyzeSeriesType.VIC_POS:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    autoScale = qsFAM_VICChartsCtrl1.qsVICChartCtrl1.autoYScale;
                    // Remove previous Intensity Map Series to reset the color array
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels);
                    maxPossibleIntensityLevel = MainForm.QSMainForm.FAM_VIC_MaxIntensityMapColorLevels;
                    break;

                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    autoScale = qsFAMvsVICChartCtrl1.autoFAMvsVICYScale;
                    RemovePreviousIntensityMapSeries(chart, series.Name, MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels);
                    maxPossibleIntensityLevel = MainForm.QSMainForm.FAM_Versus_VIC_MaxIntensityMapColorLevels;
                    break;
            }
            #endregion

            #region Calculate Intensity Map Regions (number of bins)
            /*************  Calculate intensity map regions- need 2 extra in each dimension for border ***************/
            // Intensity Map Regions is both HorizontalIntensityMapRegions and VerticalIntensityMapRegions
            int IntensityMapRegions = 0;
            int IntensityMapRegions2 = 0;
            CalculateIntensityMapRegions(chart, ref IntensityMapRegions, ref IntensityMapRegions2);

            // The map has IntensityMapRegions + 2 cells per axis. Example: 100 regions gives 102
            // cells indexed 0..101.
            int mapArraySizeX = IntensityMapRegions + 2; // Need 2 extra for borders for creating the Intensity Series
            int mapArraySizeY = IntensityMapRegions2 + 2; // Need 2 extra for borders for creating the Intensity Series

            int[,] map = new int[mapArraySizeX, mapArraySizeY];
            #endregion Calculate Intensity Map Regions (number of bins)

            // Begin drawing behind the rain drops
            #region MyRegion

            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS:
                    // These counters restart at 0 and go up by one for each bin series created
                    // below. After the build loop they equal the number of bin series of this type
                    // on the chart.
                    IntensityMapSeriesPos[0] = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesPosExist = false;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                    IntensityMapSeriesNeg[0] = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesNegExist = false;
                    break;
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                    IntensityMapSeriesUnassigned[0] = 0;
                    qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.IntensityMapSeriesUnassignedExist = false;
                    break;

                case MainForm.AnalyzeSeriesType.VIC_POS:
                    IntensityMapSeriesPos[1] = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesPosExist = false;
                    break;
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                    IntensityMapSeriesNeg[1] = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesNegExist = false;
                    break;
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    IntensityMapSeriesUnassigned[1] = 0;
                    qsFAM_VICChartsCtrl1.qsVICChartCtrl1.IntensityMapSeriesUnassignedExist = false;
                    break;

                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg = 0;
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = false;

                    // Two-dye maps are stored in IntensityMaps with the automatic set at 0..4 and
                    // the manual draw set at 5..9, in the same order: unassigned, NEG/NEG,
                    // POS/NEG, POS/POS, NEG/POS. Manual index = automatic index + 5.
                    if (DrawObjectCanvas.IsManual == false)
                    {
                        map = IntensityMaps[2];
                    }
                    else if(DrawObjectCanvas.IsManual == true) { map = IntensityMaps[7];  }
                    else{
                        return false;
                    }
                   
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos = 0;
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = false;
                    if (DrawObjectCanvas.IsManual == false) { map = IntensityMaps[4]; }
                    else if (DrawObjectCanvas.IsManual == true) { map = IntensityMaps[9]; }
                    else {
                        return false;
                    }
                    break;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos = 0;
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = false;
                    if (DrawObjectCanvas.IsManual == false) { map = IntensityMaps[3]; }
                    else if (DrawObjectCanvas.IsManual == true) { map = IntensityMaps[8];}
                    else {
                        return false;
                    }
                    break;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg = 0;
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = false;
                    if (DrawObjectCanvas.IsManual == false) { map = IntensityMaps[1]; }
                    else if (DrawObjectCanvas.IsManual == true) { map = IntensityMaps[6];  }
                    else {
                        return false;
                    }
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned = 0;
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = false;
                    if (DrawObjectCanvas.IsManual == false) { map = IntensityMaps[0]; }
                    else if (DrawObjectCanvas.IsManual == true) { map = IntensityMaps[5];  }
                    else {
                        return false;
                    }
                    break;

                case MainForm.AnalyzeSeriesType.FAM:
                    IntensityMapSeries[0] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.VIC:
                    IntensityMapSeries[1] = 0;
                    break;
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeries = 0;
                    qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesExist = false;
                    break;
            }
            #endregion
            #region CalcMINnMAX
            double yValue, minValue, maxValue, minXValue, minCalcY, maxCalcY, minCalcX, maxCalcX;

            yValue = -10000000;
            minValue = 10000000;
            maxValue = -10000000;
            minXValue = 10000000;

            minCalcY = 0;
            maxCalcY = 0;
            minCalcX = 0;
            maxCalcX = 0;

            // Get the displayed (post-psf correction clusters) max values
            minCalcX = chart.ChartAreas["Default"].AxisX.Minimum;
            maxCalcX = chart.ChartAreas["Default"].AxisX.Maximum;
            minCalcY = chart.ChartAreas["Default"].AxisY.Minimum;
            maxCalcY = chart.ChartAreas["Default"].AxisY.Maximum;

            // Set the max chart values
            SetAnalyzedMinMaxChartValues(seriesType, autoScale, minCalcX, maxCalcX, minCalcY, maxCalcY, ref minXValue, ref yValue,
                                        ref minValue, ref maxValue);
            #region MyRegion

            // For two-dye charts the limits from SetAnalyzedMinMaxChartValues are discarded. The
            // sentinels are reset and the limits are recomputed from the selected wells.
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    yValue = -10000000;
                    minValue = 10000000;
                    maxValue = -10000000;
                    minXValue = 10000000;
                    int totalDisplayedEvents = 0;

                    CalculateMinMaxValuesForSelectedWells(ref maxValue, ref minValue, ref yValue, ref minXValue, ref totalDisplayedEvents, false);

                    break;
            }


            #endregion


            // Prevent error exit if no Wells selected
            if (minXValue == 10000000 || yValue == 0 || yValue == -10000000)
            {
                return false;
            }

            // Prevent error exit if no Wells selected
            if (minValue == 10000000 || maxValue == 0 || maxValue == -10000000)
            {
                return false;
            }
            #endregion


            #region Ensure ( xStep != yStep ), xStep >= 1, yStep >= 1 and ( intensityStep(diagonal) >= 1 )

            // Need atleast IntensityMapRegions bins (x and y) to present intensities, so ( xStep != yStep ) 
            int mapArraySizeXminusOne = (mapArraySizeX - 1); // Borders not included here
            int mapArraySizeYminusOne = (mapArraySizeY - 1); // Borders not included here

            // Calculate a scale factor for the x and y axis from the current chart axis values
            double xVoltageStep = (maxCalcX - minCalcX) / mapArraySizeXminusOne;
            double yVoltageStep = (maxCalcY - minCalcY) / mapArraySizeYminusOne;

            // Prevents steps from being less than 1. May cause errorneous bin locations long term. Keep it for now
            xVoltageStep = Math.Max(1, xVoltageStep);
            yVoltageStep = Math.Max(1, yVoltageStep);
            #endregion

            #region Create Series Colors

            // One colour per possible intensity level; bin colours are looked up in this array by
            // index.
            var jetColors = new System.Drawing.Color[maxPossibleIntensityLevel];

            int stepTotal = maxPossibleIntensityLevel;

            // Adjust if only using half number of color bins
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.VIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    // Splits the colour array into repeated ramps. Example: 100 levels with
                    // HeatMapColors 4 gives stepTotal 25, so the outer loop writes four identical
                    // 25-entry ramps.
                    stepTotal = maxPossibleIntensityLevel / MainForm.QSMainForm.HeatMapColors;  // 2 half by 2 panes = 1/4 of total
                    break;
            }

            //color setup
            int s = 0, color = 0, bColor = 127; // change 127 starting greyscale color, some color arrays use this

            // Using gray scale (and color) based on colors binned into the number of red to yellow

            for (int i = 0; i < maxPossibleIntensityLevel; i++)
            {
                // s is the shared write position in jetColors across both loops. Both loops stop
                // once every entry is filled. When stepTotal equals the level count, one outer
                // pass fills the array.
                if (s >= maxPossibleIntensityLevel)
                {
                    break;
                }

                // k starts at 1, so the first entry of a ramp is already one step above the
                // starting level and entry k = stepTotal reaches 255.
                for (int k = 1; k <= stepTotal; s++, k++)
                {
                    if (s >= maxPossibleIntensityLevel)
                    {
                        break;
                    }

                    bColor = 255 - (int)((192.0 / stepTotal) * k);

                    // Adjust Heat Map coloring if only using half number of color bins
                    switch (seriesType)
                    {
                        /* FAM and VIC single dye charts */
                        case MainForm.AnalyzeSeriesType.FAM:
                        case MainForm.AnalyzeSeriesType.VIC:
                        case MainForm.AnalyzeSeriesType.FAM_POS:
                        case MainForm.AnalyzeSeriesType.FAM_NEG:
                        case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                        case MainForm.AnalyzeSeriesType.VIC_POS:
                        case MainForm.AnalyzeSeriesType.VIC_NEG:
                        case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:

                            switch (seriesType)
                            {
                                /* First bin color for FAM and VIC is gray for enhanced mode, else depends on droplets */
                                case MainForm.AnalyzeSeriesType.FAM_POS:
                                    color = 14;
                                    break;

                                case MainForm.AnalyzeSeriesType.FAM_NEG:
                                    color = 15;
                                    break;

                                case MainForm.AnalyzeSeriesType.VIC_POS:
                                    color = 2; // Green
                                    break;

                                case MainForm.AnalyzeSeriesType.VIC_NEG:
                                    color = 15;
                                    break;

                                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                                    color = 4;
                                    break;
                            }

                            // FAM AND VIC IntensityMap Charts
                            // The range of colors resides in the upper portion of the color array
                            bColor = MainForm.QSMainForm.FAM_VIC_StartingColorLevel +
                                (int)(((double)(255 - MainForm.QSMainForm.FAM_VIC_StartingColorLevel) / stepTotal) * k);
                            break;

                        /* FAM-VIC dual dye charts */
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:   // Yellow
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:  // Green
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:   // Blue
                        case MainForm.AnalyzeSeriesType.FAMvsVIC:
                        case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                            switch (seriesType)
                            {
                                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                                    color = 14;
                                    break;

                                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                                    color = 2;
                                    break;

                                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                                    color = 13; // Yellow
                                    break;

                                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                                    color = 4;
                                    break;
                            }

                            // The range of colors resides in the upper portion of the color array
                            bColor = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel +
                                (int)(((double)(255 - MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel) / stepTotal) * k);
                            break;

                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                            color = 15;

                            // The range of gray colors resides in the upper portion of the color array
                            bColor = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel +
                                (int)(((double)(255 - MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel) / stepTotal) * k);
                            break;
                    }

                    switch (color)
                    {
                        case 0:
                            if (DeEmphasizeRain)
                            {
                                // The three lowest count bins get alpha 31, 63 and 127, so sparse
                                // regions fade and dense regions stay fully opaque.
                                if (s == 0)
                                {
                                    jetColors[s] = System.Drawing.Color.FromArgb(31, 0, 0, bColor);     // Blue
                                }
                                else if (s == 1)
                                {
                                    jetColors[s] = System.Drawing.Color.FromArgb(63, 0, 0, bColor);     // Blue
                                }
                                else if (s == 2)
                                {
                                    jetColors[s] = System.Drawing.Color.FromArgb(127, 0, 0, bColor);     // Blue
                                }
                                else
                                {
                                    jetColors[s] = System.Drawing.Color.FromArgb(255, 0, 0, bColor);     // Blue
                                }
                            }
                            else
                            {
                                jetColors[s] = System.Drawing.Color.FromArgb(255, 0, 0, bColor);     // Blue
                            }
                            break;

                        case 1:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, 0, bColor, bColor);     // Cyan
                            break;

                        case 2:
                            if (MainForm.ShowEnhancedDroplets)
                            {
                                jetColors[s] = System.Drawing.Color.LimeGreen; // Enhanced = bright green
                            }
                            else
                            {
                                jetColors[s] = System.Drawing.Color.FromArgb(255, 0, bColor, 0);     // Green
                            }

                            break;

                        case 3:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, bColor, bColor, 0);     // Yellow
                            break;

                        case 4:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, bColor, 0, 0);     // FAM Dominates
                            break;

                        case 5:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, bColor, 0, bColor);     // Red + Blue
                            break;

                        case 6:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, bColor, bColor, bColor);     // Gray scale based on some color
                            break;

                        case 7:
                            // Reverses the ramp, so dense bins come out darker.
                            jetColors[s] = System.Drawing.Color.FromArgb(255, (byte)(255 - bColor), (byte)(255 - bColor),
                                (byte)(255 - bColor));     // Reversed Gray-scale
                            break;

                        case 8:
                            // Blue stays strongest, with green at a quarter and red at an eighth
                            // of the level.
                            jetColors[s] = System.Drawing.Color.FromArgb(255, (byte)(bColor / 8), (byte)(bColor / 4), bColor);     // Dark blue
                            break;

                        case 9:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, 0, bColor, bColor);     // Cyan
                            break;

                        case 10:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, (byte)(bColor / 2), 0, bColor);     // Purple
                            break;

                        case 11:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, (byte)((3.0 * bColor / 4.0)), bColor, 0);     // Orchid Green-yellow
                            break;

                        case 12:
                            jetColors[s] = System.Drawing.Color.FromArgb(255, 0, (byte)(bColor / 2), 0);     // Dark green
                            break;

                        case 13:
                            if (MainForm.ShowEnhancedDroplets)
                            {
                                jetColors[s] = System.Drawing.Color.DarkOrange; // Enhanced = darkOrange
                            }
                            else
                            {
                                jetColors[s] = System.Drawing.Color.FromArgb(255, bColor, (byte)(bColor / 2), 0);     // Orange
                            }
                            break;

                        case 14:
                            if(MainForm.ShowEnhancedDroplets)
                            {
                                jetColors[s] = System.Drawing.Color.RoyalBlue; // Enhanced mode = RoyalBlue
                            }
                            else
                            {
                                jetColors[s] = System.Drawing.Color.FromArgb(255, 0, (byte)(bColor * 0.75), (byte)(bColor));     // Neon Blue
                            }
                             break;

                        case 15:
                            if (MainForm.ShowEnhancedDroplets)
                            {
                                jetColors[s] = System.Drawing.Color.DimGray; // Enhanced mode= DimGray
                            }
                            else
                            {
                                jetColors[s] = System.Drawing.Color.FromArgb(255, (byte)bColor, (byte)bColor, (byte)bColor);     // Gray scale based on some color
                            }
                            break;
                    }
                }
            }
            #endregion

            #region Color Controls
            // Calculate a scale factor for the color axis from the max value
            int intensityMin = 1; // Do not show 0 values in the histogram, minimal 1 droplet seen - always show these interactions
            int intensityMax = 0;

            // maxIntensityLevels[10] holds the automatic mode maximum and [11] the manual draw
            // maximum, matching the two IntensityMaps sets above.
            if (!DrawObjectCanvas.IsManual)
            {
                intensityMax = maxIntensityLevels[10];
            }
            else if (DrawObjectCanvas.IsManual)
            {
                intensityMax = maxIntensityLevels[11];
            }
            #endregion
            #region Set Size & Build LogScale Series
            // boolean variables to check if chart is logscaled
            bool XlogScale = chart.ChartAreas["Default"].AxisX.IsLogarithmic;
            bool YlogScale = chart.ChartAreas["Default"].AxisY.IsLogarithmic;

            // Example: max 1742, min 1, 50 levels gives 1741 / 50 = 34.82 counts per bin. A max of
            // 20 gives 0.38, which the Math.Max below raises to 1.
            double intensityStep = (intensityMax - intensityMin) / (double)maxPossibleIntensityLevel;

            // Prevent endless loop if max is smaller than min
            if (intensityMax <= intensityMin)
            {
                // Guarantees intensityMax > intensityMin, so the step count loop runs at least
                // once and numSteps is never 0. intensityStep was already computed from the
                // unadjusted values; the Math.Max below keeps it at 1 or more.
                intensityMax = intensityMin + 1;
            }

            // Prevent intensityStep from being less than 1, breaks color linkage
            intensityStep = Math.Max(1, intensityStep);

            string seriesName = series.Name;

            Series currentSeries =null ;

            // Example: maxIntensityLevel = 1742
            // maxPossibleIntensityLevel = 50 or 50*2=100 for manual droplet viewing mode
            // intensityStep = maxIntensityLevel/maxPossibleInstensityLevel = 34.84
            // Loop i for creating 50 bins from 0 to maxIntensityLevel used in chart

            // Series data array index
            int seriesIndex = 0;

            // Find the number of steps needed since a step can be >= 1
            int numSteps = 0;
            // Counts the bins needed to step from intensityMin up to intensityMax. With 1 to 1742
            // in steps of 34.82 this is about 50, then it is capped at the level count.
            double intensityValue = intensityMin;
            while (intensityValue < intensityMax)
            {
                numSteps++;
                intensityValue += intensityStep;
            }

            // Make the number of loop steps always available within the total bin count (determines if the loop continues)
            numSteps = Math.Min(maxPossibleIntensityLevel, numSteps);

            // The build loop below runs while intensityValue <= intensityMax, so it can make one
            // series more than numSteps. Example: min 1, max 3, step 1 gives numSteps 2 but three
            // series for 1, 2 and 3. The extra slots cover that case.
            int[] intensitySeriesIndex = new int[numSteps + 2];

            // Make the series color bin number smaller by maxLevelStep to get within the 256 array bounds
            double maxLevelStep = (double)maxPossibleIntensityLevel / numSteps;

            int redColorIndex = 0;
            int maxColorIndex = maxPossibleIntensityLevel - 1;

            // number of bins created for chart is number of steps + 1 for last bin
            for (intensityValue = intensityMin; intensityValue <= intensityMax; intensityValue += intensityStep)
            {
                // Set each series to an empty value which is full name + number of bin
                int suffix = seriesIndex;
                // Bin series are named base name + bin number, e.g. bin 3 of a series "FAM" is
                // "FAM3". Names must be unique on the chart because IndexOf(name) locates them
                // below.
                string name = seriesName + suffix;  // Used for previous insensity map series occurance detection

                // Color index of jetColors color array
                redColorIndex = (int)(seriesIndex * maxLevelStep);
                // Keeps the colour index inside jetColors, whose length is
                // maxPossibleIntensityLevel.
                redColorIndex = Math.Min(maxColorIndex, redColorIndex);

                switch (seriesType)
                {
                    case MainForm.AnalyzeSeriesType.FAM_POS:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeriesPos[0]++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_NEG:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeriesNeg[0]++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeriesUnassigned[0]++;
                        break;

                    case MainForm.AnalyzeSeriesType.VIC_POS:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeriesPos[1]++;
                        break;

                    case MainForm.AnalyzeSeriesType.VIC_NEG:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeriesNeg[1]++;
                        break;

                    case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeriesUnassigned[1]++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNeg++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPos++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPos++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNeg++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassigned++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAM:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeries[0]++;
                        break;

                    case MainForm.AnalyzeSeriesType.VIC:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        IntensityMapSeries[1]++;
                        break;

                    case MainForm.AnalyzeSeriesType.FAMvsVIC:
                        CreateIntensitySeries(chart, name, jetColors[redColorIndex], out  currentSeries);
                        qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeries++;
                        break;
                }

                // Track where in the Series array list (Collection) this series is to plot data later
                int inc = 0;
                // Stores the position of the bin series in the chart's Series collection, so
                // plotting can address a series by its bin number.
                if ((inc = chart.Series.IndexOf(name)) >= 0)
                {
                    intensitySeriesIndex[seriesIndex] = inc;
                }

                seriesIndex++;
            }
            #endregion

            #region Calculate LogScale and Plot in Series Arrays
           

            int arrayIndex = 0;
            // Counts up to intensityMin + 1 (2) use the linear index below and larger counts use
            // the log index, so the lowest counts keep the first colours.
            intensityValue = intensityMin+1;

            // Natural log base for log based intensity scaling = 2.718281828
            double expFormula = 2.718281828;

            double log2Num = intensityMax - intensityMin;

            // The factor makes a log index land on the top bin at the maximum count. Example: min
            // 1, max 1742, step 34.82 gives 1741 / (ln 1741 * 34.82) = 1741 / 259.7 = 6.70. Then
            // count 1742 gives ln 1741 * 6.70 = 50, and count 10 gives ln 9 * 6.70 = 14.7, rounded
            // to 15.
            double logConversionFactor = log2Num / (Math.Log(log2Num, expFormula) * intensityStep);

            // Scale the data coordinates to bin values and dispay
            double Yvalue = 0;
            double Xvalue = 0;

            // Plot the data values on the intensity map chart (FAM versus VIC or VIC, or FAM)
            int mapArrayX = map.GetUpperBound(0) + 1;  // Since starts at element 0, add 1
            int mapArrayY = map.GetUpperBound(1) + 1;  // Since starts at element 0, add 1

            for (int i = 0; i < mapArrayX; i++)
            {
                for (int j = 0; j < mapArrayY; j++)
                {
                    int x = i; int y = j;

                    // Only need to plot onto actual bins that are >= 1 value
                    if (map[x,y] >= intensityMin)
                    {
                        // Based on value associate it with a number represented by an array index
                        // map[x,y] is the "data" at location x, y in the chart. The number is from 0 to maxSeriesValue
                        if (map[x, y] > intensityValue)
                        {
                            // Calculate index number from the log scale if greater than 0, store as an int but round it
                            double arrayLogIndex = (Math.Log(map[x, y] - intensityMin, expFormula)) * logConversionFactor;
                            arrayLogIndex = Math.Round(arrayLogIndex, MidpointRounding.AwayFromZero);

                            arrayIndex = Math.Max(0, (int)arrayLogIndex);
                        }
                        else  // use linear, int keeps the minimal starting point
                        {
                            // Linear index for small counts, e.g. count 2 with step 34.82 gives (2
                            // - 1) / 34.82 = 0, the first bin series.
                            arrayIndex = Math.Max(0, (int)((map[x, y] - intensityMin) / intensityStep));
                        }

                        // Cell i is drawn at its lower edge: cell 0 sits on the axis minimum and
                        // each further cell is one voltage step higher.
                        Xvalue = minCalcX + (i * xVoltageStep); // The data coordinates
                        Yvalue = minCalcY + (j * yVoltageStep);


                        // Checks what kind of scaling and doesnt plot where we dont want data points//
                        if (XlogScale && YlogScale != false)
                        {
                            if (Yvalue > 0 && Xvalue > 0)
                            {
                                chart.Series[intensitySeriesIndex[arrayIndex]].Points.AddXY(Xvalue, Yvalue);
                            }
                        }
                        else if (!XlogScale && YlogScale != false)
                        {
                            if (Yvalue > 0)
                            {
                                chart.Series[intensitySeriesIndex[arrayIndex]].Points.AddXY(Xvalue, Yvalue);
                            }
                        }
                        else if (XlogScale && !YlogScale)
                        {
                            if (Xvalue > 0)
                            {
                                chart.Series[intensitySeriesIndex[arrayIndex]].Points.AddXY(Xvalue, Yvalue);
                            }
                        }
                        else
                        {
                            chart.Series[intensitySeriesIndex[arrayIndex]].Points.AddXY(Xvalue, Yvalue);
                        }
                    }
                }
            }
            #endregion

            #region Activate Scaling
            
            // Only the single-dye amplitude charts rescale their histogram. The FAM versus VIC
            // chart returns without touching any histogram.
            if(chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude || chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                if (chart == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    SetScatterChartScalesAndInterval(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram,
                    maxCalcX, minCalcX, maxValue, minValue);

                    SetHistogramChartScale(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram);

                   
                }else
                {
                    if(chart == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                    {
                        SetScatterChartScalesAndInterval(qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram,
                        maxCalcX, minCalcX, maxValue, minValue);

                        SetHistogramChartScale(qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram);
                    }
                    
                }

            }
            #endregion

            return true;
        }


    }
}
