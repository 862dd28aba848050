/*
 * Turns mouse positions on the FAM and VIC amplitude charts, their histograms and the
 * FAM-versus-VIC chart into per-channel threshold values, and redraws the overlay series
 * (threshold lines, boundary lines, boundary and quality labels) after axes or selections change.
 * SetCursorValue is the entry point for cursor thresholding: it picks the channel from the chart
 * that was clicked, calls one of the cursor lookup methods, which clamp the pixel to the control
 * and the axis range, and then writes the result into Threshold and three text displays. The
 * arrays autoThresholding, singleSelectThresholding and Threshold are shared state indexed 0 for
 * FAM and 1 for VIC. The overlay methods find their series by name in chart area "Default" and do
 * nothing for charts that lack them, so the label repositioning only moves points the Draw...Names
 * methods have already added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;
using static ZenraBex.MainForm;

namespace ZenraBex
{
	/// <summary>
	/// This class is being used to hold all the different charts that are currently supported
	/// by QPCR Analyze. So far it holds the following charts
	/// 1. FAM vs. VIC
	/// 2. FAM
	/// 3. VIC
	/// </summary>
	public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
	{	
        
        //control objects
        public QSFAMvsVICChartCtrl qsFAMvsVICChartCtrl1;
        /// <summary>
        /// Holds the FAM and VIC amplitude charts, the two histogram charts and their threshold
        /// text boxes and labels; the methods below recognise a chart by comparing references
        /// against these members.
        /// </summary>
        public QSFAM_VICChartsCtrl qsFAM_VICChartsCtrl1;

		//Variables for mouse thresholding Mode.
		//Mouse thresholding mode works with a single click (i.e. chart selection)
		public bool[] autoThresholding = {false, false};
		/// <summary>
		/// Index 0 is FAM and index 1 is VIC, as in autoThresholding and Threshold.
		/// RepositionThresholdLines copies this flag into each threshold series' Enabled property,
		/// so it decides whether per-well threshold lines are shown.
		/// </summary>
		public bool[] singleSelectThresholding = {false, false};
		/// <summary>
		/// Last threshold picked with the cursor for each channel, FAM at 0 and VIC at 1.
		/// SetCursorValue only writes it while autoThresholding is false for that channel, and it
		/// clamps each written value to zero or above.
		/// </summary>
		public Double[] Threshold = {0, 0};

        #region Chart Manipulation Methods

		/// <summary>
		/// Converts a set of coordinates from chart control's client area to chart Axis values
		/// </summary>
		public static bool GetXYValuesFromPixelCoordinates(QSChart chartControl, Point position, out double xValue, out double yValue)
		{
			// Starts true but is always overwritten by the range check below, so the return value
			// reflects only that check.
			bool success = true;

			// A negative pixel is moved to zero before the pixel-range clamp below.
			if(position.X < 0)
			{
				position.X = 0;
			}

            // Pixel positions of the axis ends inside the plot area. Screen Y grows downward, so
            // minimumYPosition is the larger Y pixel and maximumYPosition the smaller one, which
            // is why the Y clamp uses Min and Max the other way round from X.
            int maximumXPosition = (int)chartControl.ChartAreas["Default"].AxisX.ValueToPixelPosition(chartControl.ChartAreas["Default"].AxisX.Maximum);
            int minimumXPosition = (int)chartControl.ChartAreas["Default"].AxisX.ValueToPixelPosition(chartControl.ChartAreas["Default"].AxisX.Minimum);
            int maximumYPosition = (int)chartControl.ChartAreas["Default"].AxisY.ValueToPixelPosition(chartControl.ChartAreas["Default"].AxisY.Maximum);
            int minimumYPosition = (int)chartControl.ChartAreas["Default"].AxisY.ValueToPixelPosition(chartControl.ChartAreas["Default"].AxisY.Minimum);
			
			// Pins the point inside the plot rectangle. For example, if AxisX spans pixels 50 to
			// 450, a click at X = 500 becomes 450 and X = 20 becomes 50.
			position.X = Math.Min(position.X, maximumXPosition);
			position.X = Math.Max(position.X, minimumXPosition);
			position.Y = Math.Min(position.Y, minimumYPosition);
			position.Y = Math.Max(position.Y, maximumYPosition);						

            // X axis value of the clamped pixel, used only for the success test below.
            double temp = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(position.X);

			if(position.X < 0 )
			{
				position.X = 0;
			}

			if(position.Y < 0)
			{
				position.Y = 0;
			}

            double temp1 = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(position.Y);

            // On a linear Y axis the point counts as valid when both values lie within the axis
            // limits. On a logarithmic Y axis the lower Y bound is the fixed 0.001 instead of
            // AxisY.Minimum.
            if (!chartControl.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                if (temp >= chartControl.ChartAreas["Default"].AxisX.Minimum &&
                    temp <= chartControl.ChartAreas["Default"].AxisX.Maximum &&
                    temp1 >= chartControl.ChartAreas["Default"].AxisY.Minimum &&
                    temp1 <= chartControl.ChartAreas["Default"].AxisY.Maximum)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                if (temp >= chartControl.ChartAreas["Default"].AxisX.Minimum &&
                             temp <= chartControl.ChartAreas["Default"].AxisX.Maximum &&
                             temp1 >= 0.001 &&
                             temp1 <= chartControl.ChartAreas["Default"].AxisY.Maximum)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }

			// The output values are converted again from a pixel clamped to the control's own
			// size, not to the plot rectangle.
			int valY = position.Y;
			if(valY < 0)
			{
				valY = 0;
			}

			if(valY > chartControl.Size.Height - 1)
			{
                valY = chartControl.Size.Height - 1;
			}

			int valX = position.X;
			if(valX < 0)
			{
				valX = 0;
			}

            if (valX > chartControl.Size.Width - 1)
			{
                valX = chartControl.Size.Width - 1;
			}

            // Each value is limited to the axis range after conversion. Both outputs are always
            // assigned, even when success is false, so callers must check the return value before
            // trusting them.
            yValue = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(valY);
            yValue = Math.Min(yValue, chartControl.ChartAreas["Default"].AxisY.Maximum);
			yValue = Math.Max(yValue, chartControl.ChartAreas["Default"].AxisY.Minimum);

            xValue = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(valX);
            xValue = Math.Min(xValue, chartControl.ChartAreas["Default"].AxisX.Maximum);
			xValue = Math.Max(xValue, chartControl.ChartAreas["Default"].AxisX.Minimum);

			return success;
		}


        /// <summary>
        /// This function is used to reposition the threshold line on the FAM and VIC amplitude charts.
        /// </summary>
        public void RepositionThresholdLines(QSChart chartName)
		{			
			
			String thresholdSeriesName;
			int i=0;
			double repositionAmplitudeLevel=0;

            double confidenceDistance;

            // Charts are matched by reference. Any chart other than the FAM or VIC amplitude chart
            // is left untouched.
            if (chartName == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)// this is an FAM chart
            {
                // Index i links well i in the main form's selected-well list to the series suffix,
                // so "seriesThreshold3" belongs to the fourth selected well. Wells without a
                // matching series are skipped.
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
				{
                    thresholdSeriesName = "seriesThreshold" + i.ToString();
					if(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series.IndexOf(thresholdSeriesName) >= 0)
					{
                        // Gets the level for well i. The confidence distance is also returned but
                        // not used here.
                        GetFAMThresholdAndConfidenceForSelectedWell(out repositionAmplitudeLevel, out confidenceDistance, i);
                        // The old points are cleared first so the series always holds exactly two
                        // points after the adds below.
                        ClearPointsQuick(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Points);
                        // The two points share one Y value, so they form a horizontal line across
                        // the whole X axis. The right end sits 0.0001 inside AxisX.Maximum.
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Points.AddXY(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Minimum, repositionAmplitudeLevel);
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Points.AddXY(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Maximum - 0.0001, repositionAmplitudeLevel);

                        // For wells that use the cluster algorithm, the threshold line is kept in
                        // the series but drawn transparent.
                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseClusterAlgorithm[0])
                        {
                            // Both the drawn level and the well's stored FAM threshold go through
                            // the same five-figure rounding and then Math.Round to a whole number.
                            // The line gets the auto colour only when the two results match; any
                            // difference that survives the rounding gives the manual colour.
                            if (Math.Round(MathHelper.RoundToSignificantFigures(repositionAmplitudeLevel, 5), MidpointRounding.AwayFromZero) == Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Threshold[0], 5), MidpointRounding.AwayFromZero))
                            {
                                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Color = Color.Transparent;
                        }

                        // Shown only while single-select thresholding is on for FAM (index 0).
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Enabled = singleSelectThresholding[0];

					}
				}
			}
			else
            if (chartName == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)// this is an VIC chart
            {
                // Same steps as the FAM branch, but with the VIC helper and channel index 1 for
                // UseClusterAlgorithm, Threshold and singleSelectThresholding.
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
				{
                    thresholdSeriesName = "seriesThreshold" + i.ToString();
					if(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series.IndexOf(thresholdSeriesName) >= 0)
					{
                        GetVICThresholdAndConfidenceForSelectedWell(out repositionAmplitudeLevel, out confidenceDistance, i);
                        ClearPointsQuick(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Points);
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Points.AddXY(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Minimum, repositionAmplitudeLevel);
                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Points.AddXY(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ChartAreas["Default"].AxisX.Maximum - 0.0001, repositionAmplitudeLevel);


                        if (!MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.UseClusterAlgorithm[1])
                        {
                            if (Math.Round(MathHelper.RoundToSignificantFigures(repositionAmplitudeLevel, 5), MidpointRounding.AwayFromZero) == Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w.Threshold[1], 5), MidpointRounding.AwayFromZero))
                            {
                                qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                            }
                            else
                                qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Color = Color.Transparent;
                        }

                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude.Series[thresholdSeriesName].Enabled = singleSelectThresholding[1];
					}
				}
			}						
		}

		/// <summary>
		/// For each selected well that has a "seriesBoundary"+index series on the given chart,
		/// moves that series to the end of the collection and stretches its first two points
		/// vertically across the current Y axis range.
		/// </summary>
		public void RepositionBoundaryLines(QSChart chartControl)
        {
            // The series count comes from the main form's selected-well list, not from the chart,
            // so index i matches the well position used for the series names.
            int num = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count;
            int seriesIndex = 0;
            Series series = null;
            String seriesName;

            for (int i = 0; i < num; i++)
            {
                seriesName = "seriesBoundary" + i.ToString();
                seriesIndex = chartControl.Series.IndexOf(seriesName);

                if (seriesIndex >= 0)
                {
                    series = chartControl.Series[seriesIndex];
                    // The series is removed and added again because its place in the collection
                    // sets the drawing order.
                    chartControl.Series.Remove(chartControl.Series[seriesIndex]);
                    chartControl.Series.Add(series);  // put boundary series on the top of the chart
                    // Removing and re-adding changes the series' index, so it must be looked up
                    // again before the index is used.
                    seriesIndex = chartControl.Series.IndexOf(seriesName);

                    // Series with fewer than two points are left as they are. Only the first two
                    // points are changed: point 0 goes to AxisY.Minimum and point 1 to just under
                    // AxisY.Maximum, which makes a vertical line when both points share an X
                    // value.
                    if (chartControl.Series[seriesIndex].Points.Count > 1)
                    {
                        chartControl.Series[seriesIndex].Points[0].YValues[0] = chartControl.ChartAreas["Default"].AxisY.Minimum;
                        chartControl.Series[seriesIndex].Points[1].YValues[0] = chartControl.ChartAreas["Default"].AxisY.Maximum - 0.0001;
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies the concentration-based label format to every point of the "Boundary" series,
        /// one call per point index, and then refreshes the chart once. Nothing happens if the
        /// series is missing or empty.
        /// </summary>
        public void SetLabelFormatBasedOnConcentrationValues(QSChart chartName)
        {
            String seriesName;
            seriesName = "Boundary";

            if (chartName.Series.IndexOf(seriesName) >= 0)
            {
                int boundaryCount = chartName.Series["Boundary"].Points.Count;

                if (boundaryCount > 0)
                {
                    for (int j = 0; j < boundaryCount; j++)
                    {
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelFormatBasedOnConcentration(chartName, j);
                    }
                    chartName.Update();
                }
            }
        }

        /// <summary>
        /// Keeps boundary labels at the top edge of the chart after a zoom or a rescale.
        /// </summary>
        public void RepositionBoundaryLabels(QSChart chartName, bool ManualScale = false)
        {
            String seriesName;
            seriesName = "Boundary";

            if (chartName.Series.IndexOf(seriesName) >= 0)
            {
                int boundaryCount = chartName.Series["Boundary"].Points.Count;

                if (boundaryCount > 0)
                {
                    for (int j = 0; j < boundaryCount; j++)
                    {
                        // Without ManualScale the labels follow the top of the visible zoom window
                        // (ScaleView.ViewMaximum); with ManualScale they use the full axis
                        // maximum. Either way they sit 0.0001 below that edge. The label format is
                        // then re-applied to each point.
                        if (!ManualScale)
                        {
                            chartName.Series["Boundary"].Points[j].YValues[0] = chartName.ChartAreas["Default"].AxisY.ScaleView.ViewMaximum - 0.0001;
                        }
                        else
                        {
                            chartName.Series["Boundary"].Points[j].YValues[0] = chartName.ChartAreas["Default"].AxisY.Maximum - 0.0001;
                        }
                        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetLabelFormatBasedOnConcentration(chartName, j);
                    }
                    chartName.Update();
                }
            }
        }

        /// <summary>
        /// Does the same as RepositionBoundaryLabels for the "Quality" series, but does not
        /// re-apply any label format.
        /// </summary>
        public void RepositionQualityLabels(QSChart chartName, bool ManualScale = false)
        {
            String seriesName;
            seriesName = "Quality";

            if (chartName.Series.IndexOf(seriesName) >= 0)
            {
                int qualityCount = chartName.Series["Quality"].Points.Count;

                if (qualityCount > 0)
                {
                    for (int j = 0; j < qualityCount; j++)
                    {
                        if (!ManualScale)
                        {
                            chartName.Series["Quality"].Points[j].YValues[0] = chartName.ChartAreas["Default"].AxisY.ScaleView.ViewMaximum - 0.0001;
                        }
                        else
                        {
                            chartName.Series["Quality"].Points[j].YValues[0] = chartName.ChartAreas["Default"].AxisY.Maximum - 0.0001;
                        }
                    }
                    chartName.Update();
                }
            }
        }

        /// <summary>
        /// Creates the "Boundary" label series if it is missing and refills it with one label point
        /// per distinct boundary, placed halfway between neighbouring boundaries, plus a final
        /// label for the region after the last boundary. boundaryNameList needs one more entry than
        /// boundaryList, because the final label reads index boundaryList.Count. Nothing is added
        /// when boundaryList is null or empty.
        /// </summary>
        public void DrawChartBoundaryNames(QSChart chartName, ArrayList boundaryList, ArrayList boundaryNameList)
        {
            bool duplicate = false;
            int i = 0;
            int j = 0;
            double center = 0;
            double boundary = 0;
            int br = 0;

            Series boundarySeries = null;

            //begin draw boundaryNames
            String seriesName;
            // The series is drawn as invisible points, so only the labels attached to the points
            // appear.
            seriesName = "Boundary";
            if (chartName.Series.IndexOf(seriesName) < 0)
            {
                boundarySeries = new System.Windows.Forms.DataVisualization.Charting.Series();

                boundarySeries = chartName.Series.Add(seriesName);
                boundarySeries.BorderColor = System.Drawing.Color.FromArgb(180, 0x1A, 0x3B, 0x69);

                boundarySeries.BorderWidth = 2;
                boundarySeries.ChartArea = "Default";
                boundarySeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                boundarySeries.Color = Color.Transparent;
            }
            // Earlier labels are cleared on every call, even when the new list is empty.
            ClearPointsQuick(chartName.Series["Boundary"].Points);

            if (boundaryList != null && boundaryList.Count > 0)
            {
                // Starts at the left axis edge, so if every entry were skipped, the final label
                // would be centred between Minimum and Maximum.
                boundary = chartName.ChartAreas["Default"].AxisX.Minimum;
                for (i = 0; i < boundaryList.Count; i++)
                {
                    // An entry equal to any earlier entry is skipped, so repeated boundaries
                    // produce only one label. The flag is reset only for i > 0, which is fine
                    // because it starts false.
                    if (i > 0)
                    {
                        duplicate = false;
                        for (j = 0; j < i; j++)
                        {
                            if (boundaryList[j].Equals(boundaryList[i]))
                            {
                                duplicate = true;
                                break;
                            }
                        }
                    }

                    if (duplicate == false)
                    {
                        // The first kept boundary is centred between the axis minimum and itself.
                        // Later ones use the previous list entry, which may be a skipped duplicate
                        // rather than the previous kept value. Example: with Minimum 0 and
                        // boundaries {10, 20}, the centres are 5 and 15.
                        if (br == 0)
                        {
                            boundary = System.Convert.ToDouble(boundaryList[i]);
                            center = (chartName.ChartAreas["Default"].AxisX.Minimum + boundary) / 2f;
                        }
                        else
                        {
                            boundary = System.Convert.ToDouble(boundaryList[i]);
                            center = (System.Convert.ToDouble(boundaryList[i - 1]) + boundary) / 2f;
                        }

                        chartName.Series["Boundary"].Points.AddXY(center, chartName.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                        // Each label is taken from boundaryNameList at the same index as the
                        // boundary, so skipped duplicates also skip their names.
                        chartName.Series["Boundary"].Points[chartName.Series["Boundary"].Points.Count - 1].Label = (String)boundaryNameList[i];
                        br++;
                    }
                }

                // Labels the region after the last kept boundary. Continuing the example with
                // Maximum 30, the centre is (20 + 29.9999) / 2 = 24.99995. When the loop ends, i
                // equals boundaryList.Count, so this label uses the extra name at that index.
                center = (boundary + chartName.ChartAreas["Default"].AxisX.Maximum - 0.0001) / 2f;
                chartName.Series["Boundary"].Points.AddXY(center, chartName.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                chartName.Series["Boundary"].Points[chartName.Series["Boundary"].Points.Count - 1].Label = (String)boundaryNameList[i];
            }
        }

        /// <summary>
        /// Builds the "Quality" label series with the same rules as DrawChartBoundaryNames:
        /// duplicates skipped, labels placed at midpoints, and qualityNameList needing one more
        /// entry than qualityList.
        /// </summary>
        public void DrawChartQualityNames(QSChart chartName, ArrayList qualityList, ArrayList qualityNameList)
        {
            bool duplicate = false;
            int i = 0;
            int j = 0;
            double center = 0;
            double quality = 0;
            int br = 0;

            Series qualitySeries = null;

            //begin draw qualityNames
            String seriesName;
            seriesName = "Quality";
            if (chartName.Series.IndexOf(seriesName) < 0)
            {
                qualitySeries = new System.Windows.Forms.DataVisualization.Charting.Series();

                qualitySeries = chartName.Series.Add(seriesName);
                qualitySeries.BorderColor = System.Drawing.Color.FromArgb(180, 0x1A, 0x3B, 0x69);

                qualitySeries.BorderWidth = 2;
                qualitySeries.ChartArea = "Default";
                qualitySeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                qualitySeries.Color = Color.Transparent;
            }
            ClearPointsQuick(chartName.Series["Quality"].Points);

            if (qualityList != null && qualityList.Count > 0)
            {
                quality = chartName.ChartAreas["Default"].AxisX.Minimum;
                for (i = 0; i < qualityList.Count; i++)
                {
                    if (i > 0)
                    {
                        duplicate = false;
                        for (j = 0; j < i; j++)
                        {
                            if (qualityList[j].Equals(qualityList[i]))
                            {
                                duplicate = true;
                                break;
                            }
                        }
                    }

                    if (duplicate == false)
                    {
                        if (br == 0)
                        {
                            quality = System.Convert.ToDouble(qualityList[i]);
                            center = (chartName.ChartAreas["Default"].AxisX.Minimum + quality) / 2f;
                        }
                        else
                        {
                            quality = System.Convert.ToDouble(qualityList[i]);
                            center = (System.Convert.ToDouble(qualityList[i - 1]) + quality) / 2f;
                        }

                        chartName.Series["Quality"].Points.AddXY(center, chartName.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                        chartName.Series["Quality"].Points[chartName.Series["Quality"].Points.Count - 1].Label = (String)qualityNameList[i];
                        br++;
                    }
                }

                // Uses the last kept quality value and the extra name at index qualityList.Count,
                // just as the boundary version does.
                center = (quality + chartName.ChartAreas["Default"].AxisX.Maximum - 0.0001) / 2f;
                chartName.Series["Quality"].Points.AddXY(center, chartName.ChartAreas["Default"].AxisY.Maximum - 0.0001);
                chartName.Series["Quality"].Points[chartName.Series["Quality"].Points.Count - 1].Label = (String)qualityNameList[i];
            }
        }

        /// <summary>
        /// This function is to get the threshold value from cursor position.
        /// </summary>
        public void GetChartThresholdValueFromCursorPosition(QSChart chartControl, String dataSeriesName, ref Double threshold, Point position)
		{
			// Checks that the chart exists and holds dataSeriesName; the series is only checked,
			// not used. Clamps the pixel to the control size and the converted values to the axis
			// range. An amplitude chart gives its Y value and a histogram chart its X value. A
			// negative value, or any other chart, leaves threshold unchanged.
			if(chartControl == null)
			{
				throw new ArgumentNullException("chartControl");
			}

			if(chartControl.Series.IndexOf(dataSeriesName) < 0)
			{
				throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");
			}

			int valY = position.Y;
			if(valY < 0)
			{
				valY = 0;
			}

			if(valY > chartControl.Size.Height - 1)
			{
                valY = chartControl.Size.Height - 1;
			}

			int valX = position.X;
			if(valX < 0)
			{
				valX = 0;
			}

            if (valX > chartControl.Size.Width - 1)
			{
                valX = chartControl.Size.Width - 1;
			}

            double tempYVal = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(valY);
            tempYVal = Math.Min(tempYVal, chartControl.ChartAreas["Default"].AxisY.Maximum);
            tempYVal = Math.Max(tempYVal, chartControl.ChartAreas["Default"].AxisY.Minimum);

            double tempXVal = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(valX);
            tempXVal = Math.Min(tempXVal, chartControl.ChartAreas["Default"].AxisX.Maximum);
            tempXVal = Math.Max(tempXVal, chartControl.ChartAreas["Default"].AxisX.Minimum);

            if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude || chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
            {
                if (tempYVal >= 0)
                {
                    threshold = tempYVal;
                }
            }

            if (chartControl == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram || chartControl == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
            {
                if (tempXVal >= 0)
                {
                    threshold = tempXVal;
                }
            }            
		}

        /// <summary>
        /// This function is to get the threshold values from cursor position.
        /// </summary>
        public void GetChartThresholdValuesFromCursorPosition(QSChart chartControl, String dataSeriesFAMName, ref Double famthreshold, String dataSeriesVICName, ref Double victhreshold, Point position)
        {
            // Both named series must exist, or an ArgumentException is thrown. The axis-to-channel
            // mapping depends on the main form's current chart type: outside FAM_VERSUS_VIC, X
            // gives FAM and Y gives VIC; in FAM_VERSUS_VIC mode, Y gives FAM and X gives VIC. A
            // negative value leaves its threshold unchanged.
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }

            if (chartControl.Series.IndexOf(dataSeriesFAMName) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesFAMName + "' was not found.", "dataSeriesName");
            }

            if (chartControl.Series.IndexOf(dataSeriesVICName) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesVICName + "' was not found.", "dataSeriesName");
            }

            int valY = position.Y;
            if (valY < 0)
            {
                valY = 0;
            }

            if (valY > chartControl.Size.Height - 1)
            {
                valY = chartControl.Size.Height - 1;
            }

            int valX = position.X;
            if (valX < 0)
            {
                valX = 0;
            }

            if (valX > chartControl.Size.Width - 1)
            {
                valX = chartControl.Size.Width - 1;
            }

            double tempYVal = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(valY);
            tempYVal = Math.Min(tempYVal, chartControl.ChartAreas["Default"].AxisY.Maximum);
            tempYVal = Math.Max(tempYVal, chartControl.ChartAreas["Default"].AxisY.Minimum);

            double tempXVal = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(valX);
            tempXVal = Math.Min(tempXVal, chartControl.ChartAreas["Default"].AxisX.Maximum);
            tempXVal = Math.Max(tempXVal, chartControl.ChartAreas["Default"].AxisX.Minimum);

            if (MainForm.QSMainForm.QSAnalyzeChartType != ChartType.FAM_VERSUS_VIC)
            {
                if (tempYVal >= 0)
                {
                    victhreshold = tempYVal;
                }

                if (tempXVal >= 0)
                {
                    famthreshold = tempXVal;
                }
            }
            else
            {
                if (tempXVal >= 0)
                {
                    victhreshold = tempXVal;
                }

                if (tempYVal >= 0)
                {
                    famthreshold = tempYVal;
                }
            }
        }

        /// <summary>
        /// Reads the threshold from the cursor's X value and redraws the named series as a vertical
        /// line at that X, from Y = 1 up to the axis maximum. If the X value is negative, neither
        /// the threshold nor the series changes.
        /// </summary>
        public void UpdateTargetThresholdHistogramChart(QSChart chartControl, String dataSeriesName, ref double threshold, Point position, int nPoints)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }

            if (chartControl.Series.IndexOf(dataSeriesName) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesName + "' was not found.", "dataSeriesName");
            }

            int valY = position.Y;
            if (valY < 0)
            {
                valY = 0;
            }

            if (valY > chartControl.Size.Height - 1)
            {
                valY = chartControl.Size.Height - 1;
            }

            int valX = position.X;
            if (valX < 0)
            {
                valX = 0;
            }

            if (valX > chartControl.Size.Width - 1)
            {
                valX = chartControl.Size.Width - 1;
            }

            double tempYVal = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(valY);
            tempYVal = Math.Min(tempYVal, chartControl.ChartAreas["Default"].AxisY.Maximum);
            tempYVal = Math.Max(tempYVal, chartControl.ChartAreas["Default"].AxisY.Minimum);

            double tempXVal = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(valX);
            tempXVal = Math.Min(tempXVal, chartControl.ChartAreas["Default"].AxisX.Maximum);
            tempXVal = Math.Max(tempXVal, chartControl.ChartAreas["Default"].AxisX.Minimum);

            if (tempXVal >= 0)
            {
                threshold = tempXVal;
                ClearPointsQuick(chartControl.Series[dataSeriesName].Points);
                chartControl.Series[dataSeriesName].Points.AddXY(threshold, 1);                
                chartControl.Series[dataSeriesName].Points.AddXY(threshold, chartControl.ChartAreas["Default"].AxisY.Maximum);
            }
        }

        public void UpdateTargetThresholdFAMvsVICChart(QSChart chartControl, String dataSeriesNameFAM, ref double famthreshold, String dataSeriesNameVIC, ref double victhreshold, Point position, int nPoints)
        {
            // Does the same pixel clamping as the lookups above, then writes Y to famthreshold and
            // X to victhreshold when each is non-negative. No series is redrawn.
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl");
            }

            if (chartControl.Series.IndexOf(dataSeriesNameFAM) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesNameFAM + "' was not found.", "dataSeriesName");
            }

            if (chartControl.Series.IndexOf(dataSeriesNameVIC) < 0)
            {
                throw new ArgumentException("Series with name'" + dataSeriesNameVIC + "' was not found.", "dataSeriesName");
            }

            int valY = position.Y;
            if (valY < 0)
            {
                valY = 0;
            }

            if (valY > chartControl.Size.Height - 1)
            {
                valY = chartControl.Size.Height - 1;
            }

            int valX = position.X;
            if (valX < 0)
            {
                valX = 0;
            }

            if (valX > chartControl.Size.Width - 1)
            {
                valX = chartControl.Size.Width - 1;
            }

            double tempYVal = chartControl.ChartAreas["Default"].AxisY.PixelPositionToValue(valY);
            tempYVal = Math.Min(tempYVal, chartControl.ChartAreas["Default"].AxisY.Maximum);
            tempYVal = Math.Max(tempYVal, chartControl.ChartAreas["Default"].AxisY.Minimum);

            double tempXVal = chartControl.ChartAreas["Default"].AxisX.PixelPositionToValue(valX);
            tempXVal = Math.Min(tempXVal, chartControl.ChartAreas["Default"].AxisX.Maximum);
            tempXVal = Math.Max(tempXVal, chartControl.ChartAreas["Default"].AxisX.Minimum);

            if (tempYVal >= 0)
            {
                famthreshold = tempYVal;
            }

            if (tempXVal >= 0)
            {
                victhreshold = tempXVal;
            }
        }

        /// <summary>
        /// Runs only in single-select chart mode and only for channels whose autoThresholding flag
        /// is false. For each matching chart it reads the cursor threshold, clamps it to zero or
        /// above, and writes the same formatted text to the amplitude text box, the histogram label
        /// and the FAM-versus-VIC text box for that channel, so all three stay in step.
        /// </summary>
        public void SetCursorValue(QSChart chartControl, Point pos)
        {
            if (chartSelectMode == ChartSelectMode.SingleMode)
            {
                if (chartControl == qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude)
                {
                    if (!autoThresholding[0])
                    {
                        // The chart must contain a series named "seriesThreshold", or the lookup
                        // throws. The lookup leaves Threshold[0] untouched on a negative reading,
                        // so the check below matters only when the stored value was already
                        // negative.
                        GetChartThresholdValueFromCursorPosition(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude, "seriesThreshold", ref Threshold[0], pos);
                        if (Threshold[0] < 0)
                        {
                            Threshold[0] = 0;
                        }

                        // The displayed text is the threshold after five-figure rounding and
                        // Math.Round to a whole number, formatted with "g7".
                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                }
                else if (chartControl == qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude)
                {
                    if (!autoThresholding[1])
                    {
                        GetChartThresholdValueFromCursorPosition(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.chartAmplitude, "seriesThreshold", ref Threshold[1], pos);
                        if (Threshold[1] < 0)
                        {
                            Threshold[1] = 0;
                        }

                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxVICThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                }
                else if (chartControl == qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    if (!autoThresholding[0])
                    {
                        // A click on the FAM histogram takes its value from the X axis but updates
                        // the same Threshold[0] and the same three displays as a click on the FAM
                        // amplitude chart.
                        GetChartThresholdValueFromCursorPosition(qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.chartAmplitudeHistogram, "seriesThreshold", ref Threshold[0], pos);
                        if (Threshold[0] < 0)
                        {
                            Threshold[0] = 0;
                        }

                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                }
                else if (chartControl == qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram)
                {
                    if (!autoThresholding[1])
                    {
                        GetChartThresholdValueFromCursorPosition(qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.chartAmplitudeHistogram, "seriesThreshold", ref Threshold[1], pos);
                        if (Threshold[1] < 0)
                        {
                            Threshold[1] = 0;
                        }

                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxVICThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                }
                else if (chartControl == qsFAMvsVICChartCtrl1.chartFAMvsVIC)
                {
                    // On the FAM-versus-VIC chart, both channels are updated when neither is
                    // auto-thresholded. When one of them is auto, only the other changes, and a
                    // click with both channels auto-thresholded does nothing.
                    if (!autoThresholding[1] && !autoThresholding[0])
                    {
                        GetChartThresholdValuesFromCursorPosition(qsFAMvsVICChartCtrl1.chartFAMvsVIC, "seriesFAMThreshold", ref Threshold[0], "seriesVICThreshold", ref Threshold[1], pos);
                        if (Threshold[0] < 0)
                        {
                            Threshold[0] = 0;
                        }

                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");

                        if (Threshold[1] < 0)
                        {
                            Threshold[1] = 0;
                        }

                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxVICThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                    else if (!autoThresholding[1] && autoThresholding[0])
                    {
                        // The lookup always writes both ref arguments, so a local copy takes the
                        // FAM result and throws it away, keeping the auto-set Threshold[0]
                        // unchanged.
                        double famKept = Threshold[0];
                        GetChartThresholdValuesFromCursorPosition(qsFAMvsVICChartCtrl1.chartFAMvsVIC, "seriesFAMThreshold", ref famKept, "seriesVICThreshold", ref Threshold[1], pos);
                        if (Threshold[1] < 0)
                        {
                            Threshold[1] = 0;
                        }

                        qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsVICHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxVICThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[1], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                    else if (autoThresholding[1] && !autoThresholding[0])
                    {
                        // A local copy absorbs the VIC result in the same way, so only
                        // Threshold[0] changes while VIC is auto-thresholded.
                        double vicKept = Threshold[1];
                        GetChartThresholdValuesFromCursorPosition(qsFAMvsVICChartCtrl1.chartFAMvsVIC, "seriesFAMThreshold", ref Threshold[0], "seriesVICThreshold", ref vicKept, pos);
                        if (Threshold[0] < 0)
                        {
                            Threshold[0] = 0;
                        }

                        qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBoxThreshold.Text = qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1.labelThreshold.Text = qsFAMvsVICChartCtrl1.textBoxFAMThreshold.Text = (Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    }
                }
            }
        }
#endregion
	}
}
