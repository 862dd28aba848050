/*
 * Builds arrays of per-level colors for droplet amplitude plots, and refreshes the scale settings
 * of one axis on the amplitude and FAM-versus-VIC ZedGraph charts. SetColorGradients3 is the
 * instance entry point. It picks a hard-coded palette from the series type and the high-contrast
 * checkbox, hands FAM and VIC to SetColorGradientsHeatMap, and routes FAMvsVIC_UNASSIGNED to
 * SetColorGradients2. SetColorGradients2 and SetColorGradients compute ramps from a level count.
 * SetChartAxisScale finds which chart owns the axis, passes that chart's checkbox states and
 * stored limits to the log or linear helper, and sends the results to the chart's text boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Reads checkBoxHiContrast for most types, so it runs on the control instance. FAMvsVIC
        /// ignores the checkbox and always gets HiContrastHeatMap. A type matched by no case yields
        /// null, so callers must handle a null array. maxColorLevels is used only for FAM, VIC and
        /// FAMvsVIC_UNASSIGNED; the hard-coded palettes are returned as they stand.
        /// </summary>
        private Color[] SetColorGradients3(MainForm.AnalyzeSeriesType seriesType, double maxColorLevels)
        {
            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.VIC:
                    // The cast truncates a fractional level count, so 9.7 becomes 9.
                    // DeEmphasizeRain is always false on this path.
                    return QSAnalyzeCharts.SetColorGradientsHeatMap(
                        seriesType: seriesType,
                        maxIntensityMapColorLevels: (int)maxColorLevels,
                        DeEmphasizeRain: false);
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                    // Each paired type returns one of two static palettes: the high-contrast one
                    // when the box is checked, otherwise the de-emphasis one.
                    return checkBoxHiContrast.Checked
                        ? HardCodedColorMap.HiContrastNegNeg
                        : HardCodedColorMap.DeëmphasisNegNeg;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    return checkBoxHiContrast.Checked
                        ? HardCodedColorMap.HiContrastNegPos
                        : HardCodedColorMap.DeëmphasisNegPos;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    return checkBoxHiContrast.Checked
                        ? HardCodedColorMap.HiContrastPosNeg
                        : HardCodedColorMap.DeëmphasisPosNeg;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    return checkBoxHiContrast.Checked
                        ? HardCodedColorMap.HiContrastPosPos
                        : HardCodedColorMap.DeëmphasisPosPos;
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    return HardCodedColorMap.HiContrastHeatMap;
                case MainForm.AnalyzeSeriesType.FAM_POS:
                    return checkBoxHiContrast.Checked ? HardCodedColorMap.HiContrast1DChannel1 : HardCodedColorMap.Deëmphasis1DChannel1;
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    return checkBoxHiContrast.Checked ? HardCodedColorMap.HiContrast1DChannel2 : HardCodedColorMap.Deëmphasis1DChannel2;
                // The negative and unassigned single-channel types all share one palette pair.
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    return checkBoxHiContrast.Checked ? HardCodedColorMap.HiContrast1DNegative : HardCodedColorMap.Deëmphasis1DNegative;
                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                    // For this type SetColorGradients2 returns maxColorLevels solid red entries,
                    // so the checkbox state passed here does not change the result.
                    return SetColorGradients2(seriesType, maxColorLevels, checkBoxHiContrast.Checked);
                default:
                    return null;
            }
        }
        /// <param name="seriesType">See MainForm.AnalyzeSeriesType; indicates the identity of data series that will be colored.</param>
        /// <param name="maxColorLevels">Should be at least high enough to represent the max data value.</param>
        /// <param name="hiContrast">Reverses the order of the color gradient.</param>
        /// <returns> A Color[]</returns>
        public static Color[] SetColorGradients2(MainForm.AnalyzeSeriesType seriesType, double maxColorLevels, bool hiContrast)
        {
            // A fractional count is truncated. Zero gives an empty array and an empty result. A
            // negative count makes this allocation throw before any color work is done.
            Color[] colorGradients = new Color[(int)maxColorLevels];  // Note that color gradients array is ordered by increasing fluorescent amplitude
            // Each step darkens a channel by 224 / (2 * (maxColorLevels + 1)), clamped at 0, so
            // even the faster fade below spans the levels. With 10 levels, i = 0 gives 224,
            // i = 5 gives 174 and i = 9 gives 134.
            int colorIncrement = 224 / (2 * ((int)maxColorLevels + 1));
            // Integer division makes colorIncrement 0 once maxColorLevels exceeds 111 (224 / 226 =
            // 0). Every level of the fading types then gets the same 224.
            Func<int, int> fBlueFixed = i => Math.Max(0, 224 - i * colorIncrement);
            // This fade drops twice as fast: with 10 levels, i = 9 gives 224 - 180 = 44. Channels
            // driven by it darken first, so the remaining channel dominates.
            Func<int, int> fNegRW = i => Math.Max(0, 224 - i * 2 * colorIncrement);
            // All three channels start on the slow fade. The switch below replaces some of them
            // for each type, and any channel it leaves alone keeps fBlueFixed.
            Func<int, int> fBlueModded = fBlueFixed;
            Func<int, int> fGreenModded = fBlueFixed;
            Func<int, int> fRedModded = fBlueFixed;

            // Handled before the switch and returned early, so hiContrast and the fade functions
            // have no effect on this type.
            if (seriesType == MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED)
            {
                for (int i = 0; i < (int)maxColorLevels; i++)
                {
                    colorGradients[i] = Color.Red;
                }
                return colorGradients;
            }

            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.VIC:
                    // Constant channel functions give every level the same opaque magenta (255, 0,
                    // 255), so the array holds one color repeated. Each goto jumps to the shared
                    // fill loop under FAM_NEG.
                    fRedModded = i => 255;
                    fGreenModded = i => 0;
                    fBlueModded = i => 255;
                    goto case MainForm.AnalyzeSeriesType.FAM_NEG;
                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                    // Same pattern with pure red. FAM_POS and VIC_POS below give pure blue and
                    // pure green, so ordering and hiContrast make no visible difference for these
                    // types.
                    fRedModded = i => 255;
                    fGreenModded = i => 0;
                    fBlueModded = i => 0;
                    goto case MainForm.AnalyzeSeriesType.FAM_NEG;
                case MainForm.AnalyzeSeriesType.FAM_POS:
                    fRedModded = i => 0;
                    fGreenModded = i => 0;
                    fBlueModded = i => 255;
                    goto case MainForm.AnalyzeSeriesType.FAM_NEG;
                case MainForm.AnalyzeSeriesType.VIC_POS:
                    fRedModded = i => 0;
                    fGreenModded = i => 255;
                    fBlueModded = i => 0;
                    goto case MainForm.AnalyzeSeriesType.FAM_NEG;
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                    // Red and blue take the double-rate fade while green keeps the slow one, so
                    // the shade turns greener as the level rises. With 10 levels, i = 9 gives (44,
                    // 134, 44).
                    fRedModded = fBlueModded = fNegRW;
                    goto case MainForm.AnalyzeSeriesType.FAM_NEG;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                    // Red and green fade at double rate, leaving blue dominant. With 10 levels, i
                    // = 9 gives (44, 44, 134).
                    fRedModded = fGreenModded = fNegRW;
                    goto case MainForm.AnalyzeSeriesType.FAM_NEG;
                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                    // Green and blue fade at double rate, leaving red dominant. With 10 levels, i
                    // = 9 gives (134, 44, 44).
                    fGreenModded = fBlueModded = fNegRW;
                    goto case MainForm.AnalyzeSeriesType.FAM_NEG;
                // The negative types keep fBlueFixed on all three channels, which gives a gray
                // ramp starting at (224, 224, 224). With 10 levels it reaches (134, 134, 134) at i
                // = 9.
                case MainForm.AnalyzeSeriesType.FAM_NEG:
                case MainForm.AnalyzeSeriesType.VIC_NEG:
                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                    // Every channel function is called with the level i, not with the index the
                    // color is stored at, so the shade depends only on i.
                    for (var i = 0; i < (int)maxColorLevels; i++)
                    {
                        // With hiContrast, the shade for level i is written from the far end, so
                        // index 0 receives the darkest shade. For 10 levels, i = 0 lands at index
                        // 9 and i = 9 at index 0. Without it, shades darken as the index rises.
                        var colorIndex = hiContrast
                            ? (int)maxColorLevels - 1 - i
                            : i;
                        colorGradients[colorIndex] = Color.FromArgb(
                            alpha: 255,
                            red: fRedModded(i),
                            green: fGreenModded(i),
                            blue: fBlueModded(i));
                    }
                    return colorGradients;
                default:
                    // FAMvsVIC and any type not listed throw here, unlike SetColorGradients3,
                    // which returns null for them.
                    throw new ArgumentOutOfRangeException("seriesType");
            }
        }

        /// <summary>
        /// Fills the array with repeated ramps of gradations entries, j running from 1 to
        /// gradations in each ramp. k is the running array index shared by both loops. FAM, VIC and
        /// FAMvsVIC divide the levels by MainForm.QSMainForm.HeatMapColors. Every other type uses a
        /// single ramp spanning all levels.
        /// </summary>
        public static Color[] SetColorGradients(MainForm.AnalyzeSeriesType seriesType, double maxColorLevels)
        {
            Color[] colorGradients = new Color[(int)maxColorLevels];  // Note that color gradients array is ordered by increasing fluorescent amplitude
            int gradations = (int)maxColorLevels;

            switch (seriesType)
            {
                case MainForm.AnalyzeSeriesType.FAM:
                case MainForm.AnalyzeSeriesType.VIC:
                case MainForm.AnalyzeSeriesType.FAMvsVIC:
                    // Integer division. With 22 levels and a HeatMapColors of 4, gradations is 5.
                    // Ramps of 5 repeat, and the k checks cut the fifth ramp to 2 entries.
                    gradations = (int)maxColorLevels / MainForm.QSMainForm.HeatMapColors;
                    break;
            }

            // base1 starts at 0 and only the type switch changes it. FAM, VIC, FAMvsVIC and any
            // type matched by no case therefore draw with the case 0 blue ramp. A type matched by
            // no case keeps the default falling val1.
            int k = 0; int base1 = 0; int val1 = 127; int val2 = 127;

            // The outer counter i is not used in the body; each pass adds one more ramp. When
            // gradations is at least 1, each pass writes at least one entry, so maxColorLevels
            // passes are enough to fill every slot before the k checks stop the loops.
            for (int i = 0; i < maxColorLevels; i++)
            {
                if (k >= (int)maxColorLevels) break;
                for (int j = 1; j <= gradations; j++, k++)
                {
                    if (k >= (int)maxColorLevels) break;

                    // These are the default ramps for types that do not override val1. val1 falls
                    // from 255 and val2 rises toward 255. With gradations of 10, j = 1 gives val1
                    // 236 and val2 68, and j = 10 gives 63 and 255.
                    val1 = 255 - (int)(192.0 / gradations * j);
                    val2 = 48 + (int)(207.0 / gradations * j);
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
                            // The inner switch chooses the color family. Channel-1 positives use
                            // 14, channel-2 positives use 2, negatives use 15 and unassigned types
                            // use 4. FAM and VIC match no inner case and keep 0.
                            switch (seriesType)
                            {
                                case MainForm.AnalyzeSeriesType.FAM_POS:
                                    base1 = 14;
                                    break;
                                case MainForm.AnalyzeSeriesType.FAM_NEG:
                                    base1 = 15;
                                    break;
                                case MainForm.AnalyzeSeriesType.VIC_POS:
                                    base1 = 2;
                                    break;
                                case MainForm.AnalyzeSeriesType.VIC_NEG:
                                    base1 = 15;
                                    break;
                                case MainForm.AnalyzeSeriesType.FAM_UNASSIGNED:
                                case MainForm.AnalyzeSeriesType.VIC_UNASSIGNED:
                                    base1 = 4;
                                    break;
                            }
                            // Overrides the falling default with a rising ramp that starts near
                            // FAM_VIC_StartingColorLevel and approaches 255 at j = gradations.
                            // Later entries in each ramp are brighter, whatever starting level is
                            // configured.
                            val1 = MainForm.QSMainForm.FAM_VIC_StartingColorLevel + (int)((255.0 - MainForm.QSMainForm.FAM_VIC_StartingColorLevel) / gradations * j);
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                        case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                        case MainForm.AnalyzeSeriesType.FAMvsVIC:
                        case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                            // The mixed-channel types map to the same families as their positive
                            // channel. FAM_POS_VIC_POS gets its own orange family, 13. FAMvsVIC
                            // matches no inner case and stays at base1 0.
                            switch (seriesType)
                            {
                                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG:
                                    base1 = 14;
                                    break;
                                case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS:
                                    base1 = 2;
                                    break;
                                case MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS:
                                    base1 = 13;
                                    break;
                                case MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED:
                                    base1 = 4;
                                    break;
                            }
                            // Same rising ramp, but based on FAM_Versus_VIC_StartingColorLevel,
                            // for the two-channel and FAM-versus-VIC types.
                            val1 = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel + (int)((255.0 - MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel) / gradations * j);
                            break;
                        case MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG:
                            base1 = 15;
                            val1 = MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel + (int)((255.0 - MainForm.QSMainForm.FAM_Versus_VIC_StartingColorLevel) / gradations * j);
                            break;
                    }

                    // Maps base1 to a channel mix. When MainForm.ShowEnhancedDroplets is true,
                    // every nonzero base1 uses one named color for all levels, while case 0 always
                    // ramps. Case 13 sets green to half of red; case 14 sets green to three
                    // quarters of blue.
                    switch (base1)
                    {
                        case 0:
                            colorGradients[k] = Color.FromArgb(255, 0, 0, (byte)val1);
                            break;
                        case 2:
                            colorGradients[k] = MainForm.ShowEnhancedDroplets
                                ? Color.DarkGreen
                                : Color.FromArgb(255, 0, (byte)val1, 0);
                            break;
                        case 4:
                            colorGradients[k] = MainForm.ShowEnhancedDroplets
                                ? Color.DarkRed
                                : Color.FromArgb(255, (byte)val1, 0, 0);
                            break;
                        case 13:
                            colorGradients[k] = MainForm.ShowEnhancedDroplets
                                ? Color.OrangeRed
                                : Color.FromArgb(255, (byte)val1, (byte)(val1 / 2), 0);
                            break;
                        case 14:
                            colorGradients[k] = MainForm.ShowEnhancedDroplets
                                ? Color.DarkBlue
                                : Color.FromArgb(255, 0, (byte)(val1 * 0.75), (byte)val1);
                            break;
                        case 15:
                            // The gray family draws with val2. val2 is never overridden by the
                            // starting color level settings, so gray always rises from about 48 to
                            // 255 within each ramp.
                            colorGradients[k] = MainForm.ShowEnhancedDroplets
                                ? Color.DimGray
                                : Color.FromArgb(255, (byte)val2, (byte)val2, (byte)val2);
                            break;
                    }
                }
            }

            return colorGradients;
        }

        #region Chart Support Functions
        /// <summary>
        /// Finds which chart owns the axis by reference: the FAM amplitude Y axis, the VIC
        /// amplitude Y axis, or the Y or X axis of the FAM-versus-VIC chart. An axis matching none
        /// of these changes nothing, and the method returns true in every case.
        /// </summary>
        public bool SetChartAxisScale(ZedGraph.Axis axis)
        {
            // These start at zero because each branch fills only the linear outputs or only the
            // log outputs, yet all five are passed by value to SetTextBoxAxisScaleInfo. C#
            // definite assignment requires every one to be assigned first, and the set not
            // computed stays 0.
            double armExpMax = 0, armExpMin = 0, armExpInterval = 0;
            double armExpMaxLog = 0, armExpMinLog = 0;

            if (axis == qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis)
            {
                if (qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                {
                    // The stored fixed limits are passed by ref, so the helper can write new
                    // values straight back into the chart control's YAxis members.
                    SetAxisScaleInfoLog(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MaxLog, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.MinLog, ref qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMaxLog, ref qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMinLog, out armExpMaxLog, out armExpMinLog);
                }
                else
                {
                    SetAxisScaleInfoLinear(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxAutoYScale.Checked, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.checkBoxFixedYScale.Checked, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval, ref qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMax, ref qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedMin, ref qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.FixedInterval, out armExpMax, out armExpMin, out armExpInterval);
                }

                // Passes IsLog together with both value sets, so the text boxes can be filled from
                // the set that matches the branch taken above.
                SetTextBoxAxisScaleInfo(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.IsLog, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMax, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYMin, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBoxYInterval, armExpMax, armExpMin, armExpInterval, armExpMaxLog, armExpMinLog);
            }
            else if (axis == qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis)
            {
                if (qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.IsLog)
                {
                    SetAxisScaleInfoLog(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MaxLog, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.MinLog, ref qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMaxLog, ref qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMinLog, out armExpMaxLog, out armExpMinLog);
                }
                else
                {
                    SetAxisScaleInfoLinear(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxAutoYScale.Checked, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.checkBoxFixedYScale.Checked, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval, ref qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMax, ref qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedMin, ref qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.FixedInterval, out armExpMax, out armExpMin, out armExpInterval);
                }

                SetTextBoxAxisScaleInfo(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.IsLog, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMax, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYMin, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBoxYInterval, armExpMax, armExpMin, armExpInterval, armExpMaxLog, armExpMinLog);
            }
            else if (axis == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.YAxis)
            {
                // The Y and X axes of this chart share checkBoxAutoScale and checkBoxFixedScale.
                // The amplitude charts instead use their own Y-specific boxes.
                if (qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog)
                {
                    SetAxisScaleInfoLog(qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked, qsFAMvsVICZedChartCtrl1.checkBoxFixedScale.Checked, qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.YAxis, qsFAMvsVICZedChartCtrl1.YAxis.MaxLog, qsFAMvsVICZedChartCtrl1.YAxis.MinLog, ref qsFAMvsVICZedChartCtrl1.YAxis.FixedMaxLog, ref qsFAMvsVICZedChartCtrl1.YAxis.FixedMinLog, out armExpMaxLog, out armExpMinLog);
                }
                else
                {
                    SetAxisScaleInfoLinear(qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked, qsFAMvsVICZedChartCtrl1.checkBoxFixedScale.Checked, qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.YAxis, qsFAMvsVICZedChartCtrl1.YAxis.Max, qsFAMvsVICZedChartCtrl1.YAxis.Min, qsFAMvsVICZedChartCtrl1.YAxis.Interval, ref qsFAMvsVICZedChartCtrl1.YAxis.FixedMax, ref qsFAMvsVICZedChartCtrl1.YAxis.FixedMin, ref qsFAMvsVICZedChartCtrl1.YAxis.FixedInterval, out armExpMax, out armExpMin, out armExpInterval);
                }
                SetTextBoxAxisScaleInfo(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.YAxis.Scale.IsLog, qsFAMvsVICZedChartCtrl1.textBoxYMax, qsFAMvsVICZedChartCtrl1.textBoxYMin, qsFAMvsVICZedChartCtrl1.textBoxYInterval, armExpMax, armExpMin, armExpInterval, armExpMaxLog, armExpMinLog);
            }
            else if (axis == qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.XAxis)
            {
                if (qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog)
                {
                    // The X axis draws on the chart's separate XAxis stored limits, and below it
                    // fills the X text boxes rather than the Y ones.
                    SetAxisScaleInfoLog(qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked, qsFAMvsVICZedChartCtrl1.checkBoxFixedScale.Checked, qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.XAxis, qsFAMvsVICZedChartCtrl1.XAxis.MaxLog, qsFAMvsVICZedChartCtrl1.XAxis.MinLog, ref qsFAMvsVICZedChartCtrl1.XAxis.FixedMaxLog, ref qsFAMvsVICZedChartCtrl1.XAxis.FixedMinLog, out armExpMaxLog, out armExpMinLog);
                }
                else
                {
                    SetAxisScaleInfoLinear(qsFAMvsVICZedChartCtrl1.checkBoxAutoScale.Checked, qsFAMvsVICZedChartCtrl1.checkBoxFixedScale.Checked, qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.XAxis, qsFAMvsVICZedChartCtrl1.XAxis.Max, qsFAMvsVICZedChartCtrl1.XAxis.Min, qsFAMvsVICZedChartCtrl1.XAxis.Interval, ref qsFAMvsVICZedChartCtrl1.XAxis.FixedMax, ref qsFAMvsVICZedChartCtrl1.XAxis.FixedMin, ref qsFAMvsVICZedChartCtrl1.XAxis.FixedInterval, out armExpMax, out armExpMin, out armExpInterval);
                }

                SetTextBoxAxisScaleInfo(qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.GraphPane.XAxis.Scale.IsLog, qsFAMvsVICZedChartCtrl1.textBoxXMax, qsFAMvsVICZedChartCtrl1.textBoxXMin, qsFAMvsVICZedChartCtrl1.textBoxXInterval, armExpMax, armExpMin, armExpInterval, armExpMaxLog, armExpMinLog);
            }
            // The result does not report whether any axis matched.
            return true;
        }
        #endregion
    }
}
