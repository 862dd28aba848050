/*
 * Draws the threshold markers on the analyze view's FAM and VIC charts and reloads those charts
 * for the current well. LoadChartData(bool) chooses a point count from the current well and
 * whichever data it has, then feeds the two scatter plots. With a positive count it recalculates
 * the axes, splits each histogram into negative and positive series at the threshold, and redraws
 * the threshold lines. With a zero count it hides the labels and clears the per-well overlays.
 * Index 0 of the Threshold, ThresholdConfidence and autoThresholding arrays serves the FAM methods
 * and index 1 serves the VIC methods. Threshold must be filled before the line and filter methods
 * run, because both read it.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Linq;

using WPF = System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Redraws the VIC scatter threshold. In per-well mode it draws a line and a shaded strip
        /// limited to one well's X range. Otherwise it draws one line across the whole X axis at
        /// Threshold[1]. Every series it touches is looked up by name, and the Series indexer needs
        /// that series to already exist on chartVIC.
        /// </summary>
        private void UpdateVICThresholdLine()
        {

            // Slot 1 of these arrays is the VIC entry, which matches autoThresholding[1],
            // Threshold[1] and WellThresholdControlList[1] used below.
            bool singleSelectThresholding = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1];
            int singleSelectThresholdingWell = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1];
            // Stays false only when a manual per-well value is drawn. It then selects the manual
            // color instead of the auto color.
            bool isAutoThreshold = false;

            // In the FAM-versus-VIC view this method leaves the chart untouched.
            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VERSUS_VIC)
            {
                // Per-well drawing needs the flag and also more than one selected well. With one
                // well selected, the whole-axis line is drawn even when the flag is set.
                if ((singleSelectThresholding) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                {
                    //show rectangle boundary for the well being thresholded and hide the regular threshold line
                    double maxforwellthresholding, minforwellthresholding, thresholdforwellthresholding;

                    // The two out values become the left and right X ends of both the strip and
                    // the line drawn below.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.GetRange(singleSelectThresholdingWell, out minforwellthresholding, out maxforwellthresholding);

                    // In manual mode the well's ManualThreshold wins when it has a value, and the
                    // computed Threshold is the fallback. In auto mode the computed Threshold is
                    // always used. Both fallback paths count as automatic for coloring.
                    if (!autoThresholding[1])
                    {
                        // The cast requires the list entry at singleSelectThresholdingWell to be a
                        // QSMiniWellInfoCtrl, or an InvalidCastException is thrown.
                        if (((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.ManualThreshold[1] == null)
                        {
                            thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.Threshold[1];
                            isAutoThreshold = true;
                        }
                        else
                        {
                            thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.ManualThreshold[1].Value;
                        }
                    }
                    else
                    {
                        thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.Threshold[1];
                        isAutoThreshold = true;
                    }

                    // Each well has its own series, named with the well index as a suffix; for
                    // well 2 this is "seriesThresholdStrip2".
                    string seriesThresholdStrip = "seriesThresholdStrip" + singleSelectThresholdingWell;
                    //create threshold strip within the well boundaries
                    if (thresholdforwellthresholding != 0)
                    {
                        // The four points trace a rectangle from y 0 up to the threshold across
                        // the well's range. For min 10, max 20 and threshold 500 the points are
                        // (10,500), (19.9999,500), (19.9999,0), (10,0). A threshold of exactly 0
                        // skips this and hides the strip.
                        chartVIC.Series[seriesThresholdStrip].Enabled = true;
                        QSAnalyzeCharts.ClearPointsQuick(chartVIC.Series[seriesThresholdStrip].Points);
                        chartVIC.Series[seriesThresholdStrip].Points.AddXY(minforwellthresholding,
                            thresholdforwellthresholding);
                        chartVIC.Series[seriesThresholdStrip].Points.AddXY(maxforwellthresholding - 0.0001,
                            thresholdforwellthresholding);
                        chartVIC.Series[seriesThresholdStrip].Points.AddXY(maxforwellthresholding - 0.0001,
                            0);
                        chartVIC.Series[seriesThresholdStrip].Points.AddXY(minforwellthresholding,
                            0);
                    }
                    else
                    {
                        // Only the strip is hidden for a zero threshold. The line below is still
                        // drawn, lying at y 0.
                        chartVIC.Series[seriesThresholdStrip].Enabled = false;
                    }
                    //create threshold line within the well boundaries
                    string seriesThreshold = "seriesThreshold" + singleSelectThresholdingWell;
                    // The width follows the channel's mode, not isAutoThreshold. A manual-mode
                    // well that falls back to its computed value gets width 4 but the auto color.
                    chartVIC.Series[seriesThreshold].Enabled = true;
                    if (!autoThresholding[1])
                    {
                        chartVIC.Series[seriesThreshold].BorderWidth = 4;
                    }
                    else
                    {
                        chartVIC.Series[seriesThreshold].BorderWidth = 2;
                    }
                    // The line has two points at the same y, and the second one ends 0.0001 short
                    // of the well's maximum X.
                    QSAnalyzeCharts.ClearPointsQuick(chartVIC.Series[seriesThreshold].Points);
                    chartVIC.Series[seriesThreshold].Points.AddXY(minforwellthresholding,
                        thresholdforwellthresholding);
                    chartVIC.Series[seriesThreshold].Points.AddXY(maxforwellthresholding - 0.0001,
                        thresholdforwellthresholding);
                    // The label goes on the second point, which is the right end when the
                    // collection starts empty. The value is rounded to 5 significant figures, then
                    // to a whole number with halves away from zero, then formatted "g7". For
                    // example, 1234.5 becomes "1235".
                    chartVIC.Series[seriesThreshold].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(thresholdforwellthresholding, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    // The bold 9.75 pt font is scaled by MainForm.scaleRatioY, so the label grows
                    // with the vertical display scale.
                    chartVIC.Series[seriesThreshold].Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // The two colors come from user preferences held on the main form.
                    if (isAutoThreshold)
                    {
                        chartVIC.Series[seriesThreshold].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }
                    else
                    {
                        chartVIC.Series[seriesThreshold].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }

                    //hide regular threshold line
                    chartVIC.Series["seriesThreshold"].Enabled = false;
                }
                else
                {
                    // Whole-axis mode runs when per-well drawing is off or at most one well is
                    // selected. The per-well series are not disabled here.
                    chartVIC.Series["seriesThreshold"].Enabled = true;
                    QSAnalyzeCharts.ClearPointsQuick(chartVIC.Series["seriesThreshold"].Points);
                    // The line spans from AxisX.Minimum to 0.0001 below AxisX.Maximum, so it
                    // depends on the axis scale that is current when this runs.
                    chartVIC.Series["seriesThreshold"].Points.AddXY(chartVIC.ChartAreas["Default"].AxisX.Minimum, Threshold[1]);
                    chartVIC.Series["seriesThreshold"].Points.AddXY(chartVIC.ChartAreas["Default"].AxisX.Maximum - 0.0001, Threshold[1]);
                    // This uses the same rounding and "g7" label scheme as the per-well line, but
                    // applied to the control's Threshold[1].
                    chartVIC.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    chartVIC.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    // With several wells selected the line always takes the manual color. With one
                    // well it takes the manual color only when the rounded values match.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        chartVIC.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else if ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero) ==
                            (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.Threshold[1], 5), MidpointRounding.AwayFromZero))
                    {
                        // The match compares whole numbers after the same 5-significant-figure
                        // rounding. For example, 1499.6 and 1500.2 both become 1500 and count as
                        // equal. Reaching this test indexes element 0, so the selection must not
                        // be empty here.
                        chartVIC.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        // When the rounded control threshold differs from the first selected
                        // well's rounded threshold, the auto color is used.
                        chartVIC.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor; 
                    }

                    chartVIC.Series["seriesThreshold"].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Redraws the FAM histogram threshold as a vertical line, because the histogram's X axis
        /// carries the amplitude. Per-well mode uses the well's value, otherwise the whole-chart
        /// line uses Threshold[0]. Unlike the VIC scatter method, this method sets no colors.
        /// </summary>
        private void UpdateFAMHistogramThresholdLine()
        {
            // Slot 0 is the FAM entry, which matches autoThresholding[0], Threshold[0] and
            // WellThresholdControlList[0] below.
            bool singleSelectThresholding = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0];
            int singleSelectThresholdingWell = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0];

            // The two outer branches cover every chart type. The FAM-versus-VIC branch only moves
            // the regular line.
            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VERSUS_VIC)
            {
                if ((singleSelectThresholding) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                {
                    //show rectangle boundary for the well being thresholded and hide the regular threshold line
                    double thresholdforwellthresholding;

                    // The threshold is chosen the same way as in UpdateVICThresholdLine, with the
                    // manual value first in manual mode. No automatic flag is kept, because no
                    // color is chosen here.
                    if (!autoThresholding[0])
                    {
                        if (((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][singleSelectThresholdingWell]).w.ManualThreshold[0] == null)
                        {
                            thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][singleSelectThresholdingWell]).w.Threshold[0];
                        }
                        else
                        {
                            thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][singleSelectThresholdingWell]).w.ManualThreshold[0].Value;
                        }
                    }
                    else
                    {
                        thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][singleSelectThresholdingWell]).w.Threshold[0];
                    }

                    // The charts-form helpers receive the Y extents and the threshold first. The
                    // strip and line are then rebuilt directly below. The series names always end
                    // in 0, whichever well is being thresholded.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellHistogramThresholdStrip(chartFAMHistogram,
                        "seriesThresholdStrip0", chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum, thresholdforwellthresholding);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellHistogramThreshold(chartFAMHistogram,
                        "seriesThreshold0", chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum, thresholdforwellthresholding);

                    string seriesThreshold = "seriesThreshold0";
                    string seriesThresholdStrip = "seriesThresholdStrip0";

                    //create threshold strip within the well boundaries
                    chartFAMHistogram.Series[seriesThresholdStrip].Enabled = true;
                    // The strip covers X from 0 to the threshold over the full Y range. For
                    // threshold 3000 and Y 0 to 120 the points are (3000,0), (3000,119.9999),
                    // (0,119.9999), (0,0). There is no zero-threshold check here.
                    QSAnalyzeCharts.ClearPointsQuick(chartFAMHistogram.Series[seriesThresholdStrip].Points);
                    chartFAMHistogram.Series[seriesThresholdStrip].Points.AddXY(thresholdforwellthresholding,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum);
                    chartFAMHistogram.Series[seriesThresholdStrip].Points.AddXY(thresholdforwellthresholding,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    chartFAMHistogram.Series[seriesThresholdStrip].Points.AddXY(0,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    chartFAMHistogram.Series[seriesThresholdStrip].Points.AddXY(0,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum);

                    //create threshold line within the well boundaries
                    chartFAMHistogram.Series[seriesThreshold].Enabled = true;
                    // The line width is 4 in manual mode and 2 in auto mode, as on the scatter
                    // chart.
                    if (!autoThresholding[0])
                    {
                        chartFAMHistogram.Series[seriesThreshold].BorderWidth = 4;
                    }
                    else
                    {
                        chartFAMHistogram.Series[seriesThreshold].BorderWidth = 2;
                    }
                    // Both points share the threshold X, so the line runs vertically from
                    // AxisY.Minimum to just below AxisY.Maximum.
                    QSAnalyzeCharts.ClearPointsQuick(chartFAMHistogram.Series[seriesThreshold].Points);
                    chartFAMHistogram.Series[seriesThreshold].Points.AddXY(thresholdforwellthresholding,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum);
                    chartFAMHistogram.Series[seriesThreshold].Points.AddXY(thresholdforwellthresholding,
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    // The label uses the same rounding and "g7" formatting as the scatter line.
                    chartFAMHistogram.Series[seriesThreshold].
                        Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(thresholdforwellthresholding, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    chartFAMHistogram.Series[seriesThreshold].
                        Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    //hide regular threshold line
                    chartFAMHistogram.Series["seriesThreshold"].Enabled = false;
                }
                else
                {
                    // In the non-per-well case the per-well series are hidden before the regular
                    // line is redrawn.
                    string seriesThreshold = "seriesThreshold0";
                    string seriesThresholdStrip = "seriesThresholdStrip0";

                    // The IndexOf checks let this branch run when the per-well series were never
                    // created. The per-well branch above indexes them directly instead.
                    if (chartFAMHistogram.Series.IndexOf(seriesThreshold) >= 0)
                    {
                        chartFAMHistogram.Series[seriesThreshold].Enabled = false;
                    }
                    if (chartFAMHistogram.Series.IndexOf(seriesThresholdStrip) >= 0)
                    {
                        chartFAMHistogram.Series[seriesThresholdStrip].Enabled = false;
                    }

                    // The regular line is redrawn vertically at Threshold[0] and labelled with the
                    // rounded value.
                    QSAnalyzeCharts.ClearPointsQuick(chartFAMHistogram.Series["seriesThreshold"].Points);
                    chartFAMHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[0],
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum);
                    chartFAMHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[0],
                        chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    chartFAMHistogram.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    chartFAMHistogram.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // The line is enabled again because the per-well branch disables it.
                    chartFAMHistogram.Series["seriesThreshold"].Enabled = true;
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                // In the FAM-versus-VIC view only the line's points, label and font are refreshed.
                // Its Enabled state and the per-well series keep whatever state they had.
                QSAnalyzeCharts.ClearPointsQuick(chartFAMHistogram.Series["seriesThreshold"].Points);
                chartFAMHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[0],
                    chartFAMHistogram.ChartAreas["Default"].AxisY.Minimum);
                chartFAMHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[0], 
                    chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                chartFAMHistogram.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                chartFAMHistogram.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// This is the VIC histogram counterpart of UpdateFAMHistogramThresholdLine, reading slot 1
        /// of the arrays and Threshold[1]. It calls CreateWellHistogramThreshold before
        /// CreateWellHistogramThresholdStrip, the reverse of the FAM order.
        /// </summary>
        private void UpdateVICHistogramThresholdLine()
        {
            bool singleSelectThresholding = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1];
            int singleSelectThresholdingWell = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[1];

            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VERSUS_VIC)
            {
                if ((singleSelectThresholding) && (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1))
                {
                    //show rectangle boundary for the well being thresholded and hide the regular threshold line
                    double thresholdforwellthresholding;

                    // The threshold is chosen the same way as on the FAM histogram: manual value
                    // first in manual mode, otherwise the computed Threshold[1].
                    if (!autoThresholding[1])
                    {
                        if (((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.ManualThreshold[1] == null)
                        {
                            thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.Threshold[1];
                        }
                        else
                        {
                            thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.ManualThreshold[1].Value;
                        }
                    }
                    else
                    {
                        thresholdforwellthresholding = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[1][singleSelectThresholdingWell]).w.Threshold[1];
                    }

                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellHistogramThreshold(chartVICHistogram,
                        "seriesThreshold0", chartVICHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum, thresholdforwellthresholding);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.CreateWellHistogramThresholdStrip(chartVICHistogram,
                        "seriesThresholdStrip0", chartVICHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum, thresholdforwellthresholding);

                    string seriesThreshold = "seriesThreshold0";
                    string seriesThresholdStrip = "seriesThresholdStrip0";

                    //create threshold strip within the well boundaries
                    chartVICHistogram.Series[seriesThresholdStrip].Enabled = true;
                    // The strip again spans X from 0 to the threshold over the full Y range, with
                    // no zero check.
                    QSAnalyzeCharts.ClearPointsQuick(chartVICHistogram.Series[seriesThresholdStrip].Points);
                    chartVICHistogram.Series[seriesThresholdStrip].Points.AddXY(thresholdforwellthresholding,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum);
                    chartVICHistogram.Series[seriesThresholdStrip].Points.AddXY(thresholdforwellthresholding,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    chartVICHistogram.Series[seriesThresholdStrip].Points.AddXY(0,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    chartVICHistogram.Series[seriesThresholdStrip].Points.AddXY(0,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum);

                    //create threshold line within the well boundaries
                    chartVICHistogram.Series[seriesThreshold].Enabled = true;
                    // Width 4 marks manual mode and width 2 marks auto mode.
                    if (!autoThresholding[1])
                    {
                        chartVICHistogram.Series[seriesThreshold].BorderWidth = 4;
                    }
                    else
                    {
                        chartVICHistogram.Series[seriesThreshold].BorderWidth = 2;
                    }
                    QSAnalyzeCharts.ClearPointsQuick(chartVICHistogram.Series[seriesThreshold].Points);
                    chartVICHistogram.Series[seriesThreshold].Points.AddXY(thresholdforwellthresholding,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum);
                    chartVICHistogram.Series[seriesThreshold].Points.AddXY(thresholdforwellthresholding,
                        chartVICHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    chartVICHistogram.Series[seriesThreshold].
                        Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(thresholdforwellthresholding, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    chartVICHistogram.Series[seriesThreshold].
                        Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    //hide regular threshold line
                    chartVICHistogram.Series["seriesThreshold"].Enabled = false;
                }
                else
                {
                    string seriesThreshold = "seriesThreshold0";
                    string seriesThresholdStrip = "seriesThresholdStrip0";

                    // The IndexOf checks let this run before any per-well series exist on
                    // chartVICHistogram.
                    if (chartVICHistogram.Series.IndexOf(seriesThreshold) >= 0)
                    {
                        chartVICHistogram.Series[seriesThreshold].Enabled = false;
                    }
                    if (chartVICHistogram.Series.IndexOf(seriesThresholdStrip) >= 0)
                    {
                        chartVICHistogram.Series[seriesThresholdStrip].Enabled = false;
                    }

                    // The regular vertical line is redrawn at Threshold[1], and it is enabled
                    // again at the end of the branch.
                    QSAnalyzeCharts.ClearPointsQuick(chartVICHistogram.Series["seriesThreshold"].Points);
                    chartVICHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[1],
                        chartVICHistogram.ChartAreas["Default"].AxisY.Minimum);
                    chartVICHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[1],
                        chartVICHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                    chartVICHistogram.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    chartVICHistogram.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    chartVICHistogram.Series["seriesThreshold"].Enabled = true;
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                // In the FAM-versus-VIC view only the points, label and font are refreshed, and
                // the Enabled state is kept.
                QSAnalyzeCharts.ClearPointsQuick(chartVICHistogram.Series["seriesThreshold"].Points);
                chartVICHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[1], chartVICHistogram.ChartAreas["Default"].AxisY.Minimum);
                chartVICHistogram.Series["seriesThreshold"].Points.AddXY(Threshold[1], chartVICHistogram.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                chartVICHistogram.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                chartVICHistogram.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", (MainForm.scaleRatioY * 9.75f), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Shades the FAM histogram up to the threshold and splits its "Default" series at
        /// Threshold[0]. Points go into "HistogramNegAmplitude" and "HistogramPosAmplitude". It
        /// reads AxisY.Maximum, so it runs after the axis scale is recalculated.
        /// </summary>
        private void UpdateFAMHistogramFilterChartSettings()
        {
            //Create strip for threshold.
            var thresholdMarker = new StripLine();
            // Alpha 60 out of 255 makes the strip mostly transparent, so histogram bars show
            // through it.
            thresholdMarker.BackColor = Color.FromArgb(60, 241, 185, 168);
            // These first values are replaced once the strip is in the collection.
            thresholdMarker.IntervalOffset = Threshold[0];
            thresholdMarker.StripWidth = Math.Max(0, chartFAMHistogram.ChartAreas["Default"].AxisY.Maximum );

            //Remove previous strip line if it exists.
            chartFAMHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();

            //Remove previous strip line if it exists.
            chartFAMHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
            // Clearing before adding leaves this as the only strip line on the X axis.
            chartFAMHistogram.ChartAreas["Default"].AxisX.StripLines.Add(thresholdMarker);

            // With FilterMatchedPoints false, Filter keeps the points that meet the comparison and
            // copies them to the output series. "Default" itself is left as input.
            chartFAMHistogram.DataManipulator.FilterMatchedPoints = false;

            // StripLine is a class, so the collection holds this same object, and these
            // assignments change the strip that is already shown.
            thresholdMarker.IntervalOffset = 0;
            // The final strip runs from X 0 to the threshold. A threshold of 3000 shades 0 to
            // 3000, and a negative threshold gives width 0. The two filters then partition
            // "Default" by X, with a point at exactly 3000 going to the negative series.
            thresholdMarker.StripWidth = Math.Max(0, Threshold[0] );

            //Filter series to copy values less than equal to threshold to HistogramNegAmplitude
            chartFAMHistogram.DataManipulator.Filter(System.Windows.Forms.DataVisualization.Charting.CompareMethod.LessThanOrEqualTo, 
                                                        Threshold[0], "Default", "HistogramNegAmplitude", "X");

            //Filter series to copy values greater than threshold to HistogramPosAmplitude
            chartFAMHistogram.DataManipulator.Filter(System.Windows.Forms.DataVisualization.Charting.CompareMethod.MoreThan,
                                                        Threshold[0], "Default", "HistogramPosAmplitude", "X");
        }

        /// <summary>
        /// This is the VIC counterpart of UpdateFAMHistogramFilterChartSettings, using Threshold[1]
        /// and chartVICHistogram.
        /// </summary>
        private void UpdateVICHistogramFilterChartSettings()
        {
            //Create strip for threshold.
            var thresholdMarker = new StripLine();
            // Alpha 60 gives the same semi-transparent shade as the FAM histogram strip.
            thresholdMarker.BackColor = Color.FromArgb(60, 241, 185, 168);
            thresholdMarker.IntervalOffset = Threshold[1];
            thresholdMarker.StripWidth = Math.Max(0, chartVICHistogram.ChartAreas["Default"].AxisY.Maximum );

            //Remove previous strip line if it exists.
            chartVICHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();

            //Remove previous strip line if it exists.
            chartVICHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
            chartVICHistogram.ChartAreas["Default"].AxisX.StripLines.Add(thresholdMarker);

            // Matching points are kept and copied, so the LessThanOrEqualTo and MoreThan filters
            // split the points at the threshold.
            chartVICHistogram.DataManipulator.FilterMatchedPoints = false;

            thresholdMarker.IntervalOffset = 0;
            // The strip that was already added now spans 0 to Threshold[1]. A negative threshold
            // gives it width 0.
            thresholdMarker.StripWidth = Math.Max(0, Threshold[1] );

            //Filter series to copy values less than equal to threshold to HistogramNegAmplitude
            chartVICHistogram.DataManipulator.Filter(System.Windows.Forms.DataVisualization.Charting.CompareMethod.LessThanOrEqualTo, 
                                                        Threshold[1], "Default", "HistogramNegAmplitude", "X");

            //Filter series to copy values greater than threshold to HistogramPosAmplitude
            chartVICHistogram.DataManipulator.Filter(System.Windows.Forms.DataVisualization.Charting.CompareMethod.MoreThan,
                                                        Threshold[1], "Default", "HistogramPosAmplitude", "X");
        }

        /// <summary>
        /// Charts the given events and thresholds (one well or the combined selection) in the
        /// charts form, which shows the charts in every analyze view.
        /// </summary>
        public void LoadChartData(QLShared.ManagedQLEvent[] analyzedPeakData, uint[][] analyzedEventGatingFlags, float? famThreshold, float? famThresholdConfidence,
            float? vicThreshold, float? vicThresholdConfidence, Well w, bool IsZedGraph)
        {
            // This overload only forwards, with a fixed true inserted before IsZedGraph. Unlike
            // the bool-only overload, it does not call DisplayCorrectChartOptions.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.LoadChartData(analyzedPeakData, analyzedEventGatingFlags, famThreshold, famThresholdConfidence, vicThreshold, vicThresholdConfidence, w, true, IsZedGraph);
        }

        /// <summary>
        /// Reloads the charts from the main form's current well. pointCount chooses the result. A
        /// positive count redraws axes, histograms and threshold lines, and zero clears labels and
        /// per-well overlays. With IsZedGraph true no points are added here, and only the charts
        /// form's scales are set at the end.
        /// </summary>
        public void LoadChartData(bool IsZedGraph)
        {
            // The chart options are set before any data is loaded.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.DisplayCorrectChartOptions(IsZedGraph);

            if (MainForm.QSMainForm != null)
            {
                int pointCount = 0;
                // With no current well the scatter plots get a count of 0 and null sources, which
                // leads into the clearing branch below.
                if (MainForm.QSMainForm.currentAnalyzeMiniWellCtrl == null)
                {
                    pointCount = 0;
                    //complete reset of chart
                    if (!IsZedGraph)
                    {
                        AddPointsFAMScatterPlot(0, MainForm.QSMainForm.Data, null, null, null);
                        AddPointsVICScatterPlot(0, MainForm.QSMainForm.Data, (QLShared.ManagedQLEvent[])(null), null, null);
                    }
                }
                else
                {
                    // Thresholds and labels are refreshed only when raw or peak data exists.
                    if ((MainForm.QSMainForm.haveRawData) || (MainForm.QSMainForm.havePeakData))
                    {
                        // FixedLabel converted to an int indexes both AnalyzedPeakDataSet and
                        // AnalyzedEventGatingFlagsSet for this well.
                        int wellnumber = Well.ConvertToInt(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                        double famthreshold = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[0];
                        double victhreshold = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[1];
                        // These copies feed the threshold lines and the histogram filters that run
                        // later in this method.
                        Threshold[0] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[0];
                        Threshold[1] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.Threshold[1];
                        ThresholdConfidence[0] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[0];
                        ThresholdConfidence[1] = MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.ThresholdConfidence[1];
                        // The "0" format rounds to a whole number, so 2345.6 shows as "2346". Each
                        // channel has two labels that both get the value.
                        labelFAMThreshold.Text = labelFAMThreshold2.Text = (famthreshold).ToString("0");
                        labelVICThreshold.Text = labelVICThreshold2.Text = (victhreshold).ToString("0");
                        if (MainForm.QSMainForm.Data != null)
                        {
                            // When Data is present its length is the point count, even though the
                            // well's peak events are passed as well.
                            pointCount = MainForm.QSMainForm.Data.Length;

                            // ResetCharts forces a count of 0. The scatter calls still run, but
                            // the clearing branch is taken afterwards.
                            if (ResetCharts)
                            {
                                pointCount = 0;
                            }

                            if (!IsZedGraph)
                            {
                                // Gating flags slot 0 belongs to FAM and slot 1 to VIC, matching
                                // the threshold indexes.
                                AddPointsFAMScatterPlot(pointCount, MainForm.QSMainForm.Data, MainForm.QSMainForm.AnalyzedPeakDataSet[wellnumber],
                                    MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellnumber][0], MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w);
                                AddPointsVICScatterPlot(pointCount, MainForm.QSMainForm.Data, MainForm.QSMainForm.AnalyzedPeakDataSet[wellnumber],
                                    MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellnumber][1], MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w);
                            }

                            CurrentWellNumber = Well.ConvertToInt(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                        }
                        else
                        {
                            // Without Data the well's peak events set the count, but only when
                            // both the events and the gating flags exist for this well.
                            if ((MainForm.QSMainForm.AnalyzedPeakDataSet[wellnumber] != null) && (MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellnumber] != null))
                            {
                                pointCount = MainForm.QSMainForm.AnalyzedPeakDataSet[wellnumber].Length;

                                if (ResetCharts)
                                {
                                    pointCount = 0;
                                }

                                if (!IsZedGraph)
                                {
                                    AddPointsFAMScatterPlot(pointCount, MainForm.QSMainForm.Data, MainForm.QSMainForm.AnalyzedPeakDataSet[wellnumber],
                                        MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellnumber][0], MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w);
                                    AddPointsVICScatterPlot(pointCount, MainForm.QSMainForm.Data, MainForm.QSMainForm.AnalyzedPeakDataSet[wellnumber],
                                        MainForm.QSMainForm.AnalyzedEventGatingFlagsSet[wellnumber][1], MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w);
                                }

                                CurrentWellNumber = Well.ConvertToInt(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                            }
                            else
                            {
                                // Missing events or flags reset the charts but still record the
                                // current well number.
                                pointCount = 0;
                                //complete reset of chart
                                if (!IsZedGraph)
                                {
                                    AddPointsFAMScatterPlot(0, MainForm.QSMainForm.Data, null, null, null);
                                    AddPointsVICScatterPlot(0, MainForm.QSMainForm.Data, (QLShared.ManagedQLEvent[])(null), null, null);
                                }
                                CurrentWellNumber = Well.ConvertToInt(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                            }
                        }
                    }
                    else
                    {
                        // With neither raw nor peak data the scatter plots get 5000 with null
                        // sources, the same call the button handler makes. The positive branch
                        // below then runs.
                        pointCount = 5000;
                        //complete reset of chart
                        if (!IsZedGraph)
                        {
                            AddPointsFAMScatterPlot(5000, null, null, null, null);
                            AddPointsVICScatterPlot(5000, null, (QLShared.ManagedQLEvent[])(null), null, null);
                        }

                        CurrentWellNumber = Well.ConvertToInt(MainForm.QSMainForm.currentAnalyzeMiniWellCtrl.w.FixedLabel);
                    }
                }

                if (!IsZedGraph)
                {
                    // Axis label formats and recalculation run only when there are points to show.
                    if (pointCount > 0)
                    {
                        // The "0" format shows axis labels as whole numbers.
                        chartFAM.ChartAreas["Default"].AxisY.LabelStyle.Format = "0";
                        chartFAM.ChartAreas["Default"].AxisX.LabelStyle.Format = "0";

                        chartVIC.ChartAreas["Default"].AxisY.LabelStyle.Format = "0";
                        chartVIC.ChartAreas["Default"].AxisX.LabelStyle.Format = "0";

                        //force the altered chart area recalculate its auto xy scaling (but leave user set xy scaling alone)
                        chartFAM.ChartAreas["Default"].RecalculateAxesScale();
                        chartFAMHistogram.ChartAreas["Default"].RecalculateAxesScale();
                        chartVIC.ChartAreas["Default"].RecalculateAxesScale();
                        chartVICHistogram.ChartAreas["Default"].RecalculateAxesScale();

                        // The axes are recalculated first because the filter settings read
                        // AxisY.Maximum and the threshold lines read the axis minimum and maximum.
                        UpdateFAMChartSettings();
                        UpdateFAMHistogramFilterChartSettings();

                        UpdateVICChartSettings();
                        UpdateVICHistogramFilterChartSettings();

                        labelFAMThreshold.Visible = true;
                        checkBoxFAMHistLogScale.Visible = true;

                        labelVICThreshold.Visible = true;
                        checkBoxVICHistLogScale.Visible = true;

                        //sets modes of charts to back to selection mode (instead of cursor select mode)
                        SetChartMode(chartFAM, false);
                        SetChartMode(chartFAMHistogram, false);
                        // The threshold lines are drawn after the recalculation so they use the
                        // new axis ends. SetChartMode runs on each pair of charts just before that
                        // pair's lines are drawn.
                        UpdateFAMThresholdLine();
                        UpdateFAMHistogramThresholdLine();
                        SetChartMode(chartVIC, false);
                        SetChartMode(chartVICHistogram, false);
                        UpdateVICThresholdLine();
                        UpdateVICHistogramThresholdLine();
                        // Cursors are hidden on all four charts after the lines are redrawn.
                        HideCursor(chartFAM);
                        HideCursor(chartFAMHistogram);
                        HideCursor(chartVIC);
                        HideCursor(chartVICHistogram);


                        // Update makes each chart process the changes made above.
                        chartFAM.Update();
                        chartFAMHistogram.Update();
                        chartVIC.Update();
                        chartVICHistogram.Update();
                    }
                    else
                    {
                        // With no points, the threshold labels and log-scale checkboxes of both
                        // channels are hidden.
                        labelFAMThreshold.Visible = false;
                        labelFAMThreshold2.Visible = false;
                        checkBoxFAMHistLogScale.Visible = false;

                        labelVICThreshold.Visible = false;
                        labelVICThreshold2.Visible = false;
                        checkBoxVICHistLogScale.Visible = false;

                        // The secondary Y axis is turned off on both histograms.
                        chartFAMHistogram.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
                        chartVICHistogram.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;

                        int seriesamplitude = chartFAM.Series.IndexOf("seriesAmplitude");
                        int seriesposamplitude = chartFAM.Series.IndexOf("seriesPosAmplitude");
                        int seriesnegamplitude = chartFAM.Series.IndexOf("seriesNegAmplitude");
                        // The series are fetched by name, so "seriesAmplitude",
                        // "seriesPosAmplitude" and "seriesNegAmplitude" must exist on chartFAM.
                        Series thefamseriesamplitude = chartFAM.Series["seriesAmplitude"];
                        Series thefamseriesposamplitude = chartFAM.Series["seriesPosAmplitude"];
                        Series thefamseriesnegamplitude = chartFAM.Series["seriesNegAmplitude"];

                        // The channel index passed here is 0 for FAM, and 1 in the VIC call below.
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1, 0, thefamseriesamplitude, thefamseriesposamplitude, thefamseriesnegamplitude);

                        Series thevicseriesamplitude = chartVIC.Series["seriesAmplitude"];
                        Series thevicseriesposamplitude = chartVIC.Series["seriesPosAmplitude"];
                        Series thevicseriesnegamplitude = chartVIC.Series["seriesNegAmplitude"];

                        MainForm.QSMainForm.QSAnalyzeChartsForm1.RemoveIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1, 1, thevicseriesamplitude, thevicseriesposamplitude, thevicseriesnegamplitude);

                        // WellBoundaries holds a count per channel and is passed as the number of
                        // boundaries to remove.
                        RemovePreviousWellBoundaries(chartFAM, WellBoundaries[0]);
                        RemovePreviousWellBoundaries(chartVIC, WellBoundaries[1]);
                        // The removal count covers whichever is larger, the current selection or
                        // the recorded boundaries plus one. For 3 selected wells and
                        // WellBoundaries[0] of 5, 6 are removed.
                        RemovePreviousWellThresholds(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
                        RemovePreviousWellThresholdStrips(chartFAM, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[0] + 1));
                        RemovePreviousWellThresholds(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
                        RemovePreviousWellThresholdStrips(chartVIC, Math.Max(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count, WellBoundaries[1] + 1));
                        // The boundary counts are reset only after both charts have been cleared
                        // with the old values.
                        WellBoundaries[0] = 0;
                        WellBoundaries[1] = 0;
                        chartFAM.Update();
                        chartFAMHistogram.Update();
                        chartVIC.Update();
                        chartVICHistogram.Update();
                    }
                }
                else
                {
                    // With IsZedGraph true neither branch above runs, and only the charts form's
                    // scales are set.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartScales();
                }
            }
        }

        /// <summary>
        /// Adds points to the FAM scatter through AddPointsFAMScatterPlot with a count of 5000 and
        /// null sources. It then re-applies the FAM chart settings without recalculating the axes
        /// or touching the histogram filter.
        /// </summary>
        private void buttonAddPointsFAM_Click(object sender, EventArgs e)
        {
            AddPointsFAMScatterPlot(5000, null, null, null, null);
            if (this.chartFAM.Titles.Count > 0)
            {
                // The title uses the point count that "seriesAmplitude" has after the call. It is
                // set only when the chart has at least one title.
                this.chartFAM.Titles[0].Text = "Two series with " + this.chartFAM.Series["seriesAmplitude"].Points.Count + " points each";
            }
            UpdateFAMChartSettings();
            chartFAM.Update();
            chartFAMHistogram.Update();
        }
    }
}
