/*
 * Fits the axes of the FAM and VIC amplitude charts and their histograms to the plotted data, and
 * fills those charts for the selected well. LoadChartData reads thresholds and points from the
 * main form's current well and fills both scatter plots. It then autoscales the amplitude charts
 * before the histograms, because each histogram copies its X axis from its amplitude chart's Y
 * axis. ResetAxesScale derives bounds from the series through MainForm.CalculateAxisInfo, and
 * RecalculateAxesScale picks that autoscale or the manual FAMY/VICY limits by the autoFAMYScale
 * and autoVICYScale flags. CheckScaleValue and CheckPositiveScaleValue turn text box entries into
 * axis values and rewrite the box text.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Timers;
using System.IO;
using System.Linq;
using QLShared;

namespace ZenraBex
{
	public partial class QSRunCharts : Form
	{
		/// <summary>
		/// Parses an axis limit typed into textBox and returns it in valueOut, with false when the
		/// entry was rejected and the box was reset. Whole numbers are clamped into -32768..32767,
		/// and other numbers go through the float path. Every exit except a failed integer parse
		/// leaves the box holding a rounded whole-number rendering.
		/// </summary>
		public bool CheckScaleValue(System.Windows.Forms.TextBox textBox, double valueDefault, out double valueOut)
		{
			// valueOut starts at the default so every early return still hands back a usable
			// value.
			valueOut = valueDefault;

			// An empty box is refilled with the default, rounded to 5 significant figures and then
			// to a whole number, and reported as rejected.
			if (textBox.Text == "")
			{
				textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
				return false;
			}

			if (IsInt32(textBox.Text))
			{
				int i = (int)valueDefault;
				// If TryParse fails, it sets i to 0, so the failure branch below returns 0 rather
				// than the default.
				if (Int32.TryParse(textBox.Text, out i))
				{
					// Out-of-range integers are clamped instead of rejected, and fall through to
					// the shared rewrite and the true return at the end of the method.
					if (i < -32768 || i >= 32768)
					{
						if (i >= 32768)
						{
							// Example: "40000" becomes 32767, both in valueOut and in the box
							// text.
							valueOut = 32767;
							i = 32767;
							textBox.Text = i.ToString();
						}
						else
						{
							// Example: "-40000" becomes -32768, and the final rewrite leaves
							// "-32768" in the box.
							valueOut = -32768;
							textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
						}
					}
					else
					{
						// An in-range integer is accepted as typed, and the box text is left
						// untouched.
						valueOut = i;
						return true;
					}
				}
				else
				{
					valueOut = i;
					// Focus goes back to the box so the entry can be corrected, and the box text
					// is not replaced.
					textBox.Focus();
					return false;
				}
			}
			else
			{
				// Non-integer entries are parsed as float, so precision is limited to about 7
				// digits.
				float f = (float)valueDefault;

				if (float.TryParse(textBox.Text, out f))  // if parsing succeeded, check other conditions
				{
					// float.TryParse accepts "NaN". That case is caught here and treated like a
					// parse failure, resetting the box to the default.
					if (float.IsNaN(f))
					{
						textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
						return false;
					}
				}
				else
				{
					textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
					return false;
				}
				// valueOut keeps the fractional value, but the box then shows it rounded to a
				// whole number. For example, "2.6" yields valueOut 2.6 and the text "3".
				valueOut = f; //cannot make below condition due NaN result for (f==NaN)
				textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
				return true;
			}
			// Reached only after clamping an out-of-range integer; rewrites the box from the
			// clamped value.
			textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
			return true;
		}

		/// <summary>
		/// Runs the same parse, clamp and rewrite steps as CheckScaleValue, so negative entries are
		/// handled exactly as there.
		/// </summary>
		public bool CheckPositiveScaleValue(System.Windows.Forms.TextBox textBox, double valueDefault, out double valueOut)
		{
			valueOut = valueDefault;

			if (textBox.Text == "")
			{
				textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
				return false;
			}

			if (IsInt32(textBox.Text))
			{
				int i = (int)valueDefault;
				if (Int32.TryParse(textBox.Text, out i))
				{
					if (i < -32768 || i >= 32768)
					{
						if (i >= 32768)
						{
							valueOut = 32767;
							i = 32767;
							textBox.Text = i.ToString();
						}
						else
						{
							valueOut = -32768;
							textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
						}
					}
					else
					{
						valueOut = i;
						return true;
					}
				}
				else
				{
					valueOut = i;
					textBox.Focus();
					return false;
				}
			}
			else
			{
				float f = (float)valueDefault;

				if (float.TryParse(textBox.Text, out f))  // if parsing succeeded, check other conditions
				{
					if (float.IsNaN(f))
					{
						textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
						return false;
					}
				}
				else
				{
					textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
					return false;
				}
				valueOut = f; //cannot make below condition due NaN result for (f==NaN)
				textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
				return true;
			}
			textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
			return true;
		}

		/// <summary>
		/// Applies the Y axis scaling for one channel. In auto mode it rescans the amplitude series
		/// through ResetAxesScale; otherwise it writes the manual FAMY/VICY limits onto the given
		/// chart. FAM_VIC only runs the NaN check on both amplitude charts.
		/// </summary>
		public void RecalculateAxesScale(MainForm.ChartType chartType, QSChart chart, bool YAxis = true, bool Y2Axis = false, bool isCNV = false) //void for baseline_manual allele calling call
		{
			switch (chartType)
			{
				case MainForm.ChartType.FAM_VIC:
				{
					// checkAxisForNaN runs before any scale is set for the chart type.
					checkAxisForNaN(chartFAM);
					checkAxisForNaN(chartVIC);
				}
				break;

				case MainForm.ChartType.FAM:
				{
					checkAxisForNaN(chartFAM);
					if (autoFAMYScale)
					{
						// Interval 0 leaves the Y interval for the chart control to choose until
						// ResetAxesScale assigns one.
						chart.ChartAreas["Default"].AxisY.Interval = 0;
						int length1 = 0;
						if (chartFAM.Series["seriesAmplitude"].Points != null)
							length1 = chartFAM.Series["seriesAmplitude"].Points.Count;

						// The scan step thins large series. For example, 25000 points with
						// AnalyzeChartsMaxPoints 5000 gives step 5, so every fifth point is read;
						// fewer points than the maximum give 0, raised to 1.
						int step1 = Math.Max(1, length1 / MainForm.QSMainForm.AnalyzeChartsMaxPoints);
						ResetAxesScale(chartFAM, "seriesAmplitude", step1);
					}
					else
					{
						// The manual limits are checked first and then copied onto the axis, so
						// the fields hold their checked values when assigned.
						CheckManualAxesScale(MainForm.ChartType.FAM, this.chartFAM, this.FAMYMax, this.FAMYMin, this.FAMYInterval);
						chart.ChartAreas["Default"].AxisY.Maximum = FAMYMax;
						chart.ChartAreas["Default"].AxisY.Minimum = FAMYMin;
						chart.ChartAreas["Default"].AxisY.Interval = FAMYInterval;
					}
				}
				break;

				case MainForm.ChartType.VIC:
				{
					checkAxisForNaN(chartVIC);
					if (autoVICYScale)
					{
						chart.ChartAreas["Default"].AxisY.Interval = 0;
						int length2 = 0;
						if (chartVIC.Series["seriesAmplitude"].Points != null)
							length2 = chartVIC.Series["seriesAmplitude"].Points.Count;

						int step2 = Math.Max(1, length2 / MainForm.QSMainForm.AnalyzeChartsMaxPoints);
						ResetAxesScale(chartVIC, "seriesAmplitude", step2);
					}
					else
					{
						CheckManualAxesScale(MainForm.ChartType.VIC, this.chartVIC, this.VICYMax, this.VICYMin, this.VICYInterval);
						chart.ChartAreas["Default"].AxisY.Maximum = VICYMax;
						chart.ChartAreas["Default"].AxisY.Minimum = VICYMin;
						chart.ChartAreas["Default"].AxisY.Interval = VICYInterval;
					}

				}
				break;
			}

		}

		/// <summary>
		/// Computes X and Y bounds from every increment-th point of seriesName and writes them to
		/// the "Default" chart area. For a manually scaled amplitude chart it hands off to
		/// RecalculateAxesScale instead. The two methods call each other only under opposite
		/// settings of the auto flag, so the hand-off never loops.
		/// </summary>
		public void ResetAxesScale(Chart chart, string seriesName, int increment=1)
		{ 				
			if (chart == chartFAM && autoFAMYScale==false)
			{
				CheckManualAxesScale(MainForm.ChartType.FAM, this.chartFAM, this.FAMYMax, this.FAMYMin, this.FAMYInterval);
				RecalculateAxesScale(MainForm.ChartType.FAM, chartFAM);
				return;

			}
			if (chart == chartVIC && autoVICYScale==false)
			{
				CheckManualAxesScale(MainForm.ChartType.VIC, this.chartVIC, this.VICYMax, this.VICYMin, this.VICYInterval);
				RecalculateAxesScale(MainForm.ChartType.VIC, chartVIC);
				return;
			}

			// The y-named variables first receive the X axis results and are then reused for the Y
			// axis.
			double yMinimum = 0;
			double yMaximum = 0;
			double yInterval = 0;


			// Extremes start at 0, so the computed range always includes zero. For example, Y
			// values from 200 to 800 give a range of 0..800, and an empty series leaves every
			// bound at 0.
			double obj_xmin = 0;
			double obj_xmax = 0;
			double obj_ymin = 0;
			double obj_ymax = 0;

			for (int i = 0; i < chart.Series[seriesName].Points.Count; i += increment)
			{
				obj_xmin = Math.Min(obj_xmin, chart.Series[seriesName].Points[i].XValue);
				obj_xmax = Math.Max(obj_xmax, chart.Series[seriesName].Points[i].XValue);
				obj_ymin = Math.Min(obj_ymin, chart.Series[seriesName].Points[i].YValues[0]);
				obj_ymax = Math.Max(obj_ymax, chart.Series[seriesName].Points[i].YValues[0]);
			}

			double realYmax = obj_ymax;
			double realYmin = obj_ymin;

			// The final argument 10 is passed on to CalculateAxisInfo, which fills the minimum,
			// maximum and interval from the scanned X extremes.
			MainForm.CalculateAxisInfo(obj_xmin, obj_xmax, ref yMinimum, ref yMaximum, ref yInterval, 10);

			chart.ChartAreas["Default"].AxisX.Minimum = yMinimum;
			
			// A span under 10 either widens the top to 10, when CalculateAxisInfo already matched
			// the data maximum, or adopts the computed maximum.
			if ((obj_xmax - obj_xmin) < 10)  // if range is awkwardly small...
			{
				if (obj_xmax == yMaximum) 
					obj_xmax = 10;		// ...hack the actual value to max; OR
				else
					obj_xmax = yMaximum;	// ...hack the actual value to max!
			}			
			if (obj_xmax > 10)    // else, don't do calc
			{
				// Trims whole intervals off the top while the data stays below the second-highest
				// gridline. The next statement then replaces the result with the data maximum plus
				// one, so X data of up to 4237 gives an axis maximum of 4238.
				while (obj_xmax < yMaximum - yInterval)
				{
					yMaximum -= yInterval;
				}
				yMaximum = obj_xmax + 1;
			}
			chart.ChartAreas["Default"].AxisX.Maximum = yMaximum;
			chart.ChartAreas["Default"].AxisX.Interval = yInterval;


			//v1.7+ Histogram chart's X Axis must be equal to amplitude chart's Y axis
			if (chart == chartFAMHistogram)
			{
				// Aligns the histogram's X axis with the amplitude chart's Y axis. The amplitude
				// charts must therefore be scaled first, as LoadChartData does.
				chart.ChartAreas["Default"].AxisX.Minimum = chartFAM.ChartAreas["Default"].AxisY.Minimum;
				chart.ChartAreas["Default"].AxisX.Maximum = chartFAM.ChartAreas["Default"].AxisY.Maximum;
				chart.ChartAreas["Default"].AxisX.Interval = chartFAM.ChartAreas["Default"].AxisY.Interval;
			}
			else if (chart == chartVICHistogram)
			{
				chart.ChartAreas["Default"].AxisX.Minimum = chartVIC.ChartAreas["Default"].AxisY.Minimum;
				chart.ChartAreas["Default"].AxisX.Maximum = chartVIC.ChartAreas["Default"].AxisY.Maximum;
				chart.ChartAreas["Default"].AxisX.Interval = chartVIC.ChartAreas["Default"].AxisY.Interval;
			}

			//Y Axis: read and compute min, max, interval for Y axis
			if ((chart == chartFAMHistogram) || (chart == chartVICHistogram))
			{

				// Histograms pass an extra true flag to CalculateAxisInfo; amplitude charts use
				// the default.
				MainForm.CalculateAxisInfo(realYmin, realYmax, ref yMinimum, ref yMaximum, ref yInterval, 10, true);

			}
			else
			{
				MainForm.CalculateAxisInfo(realYmin, realYmax, ref yMinimum, ref yMaximum, ref yInterval, 10);
			}

			chart.ChartAreas["Default"].AxisY.Minimum = yMinimum;
			// Same small-span rule as for X, applied to the Y extremes.
			if ((realYmax - realYmin)<10)  // if range is awkwardly small...
			{
				if (realYmax==yMaximum) 
					realYmax = 10;		// ...hack the actual value to max; OR
				else
					realYmax = yMaximum;	// ...hack the actual value to max!
			}			
			if (realYmax>10)    // else, don't do calc
			{
				// Unlike X, the trimmed maximum is kept. If CalculateAxisInfo returned maximum
				// 10000 with interval 1000 for data up to 8200, one step brings it to 9000, and
				// the loop stops because 8200 is not below 8000.
				while (realYmax < yMaximum - yInterval)
				{
					yMaximum -= yInterval;
				}
			}
			chart.ChartAreas["Default"].AxisY.Maximum = yMaximum;
			chart.ChartAreas["Default"].AxisY.Interval = yInterval;


			if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
			{

				// On a linear axis the minimum is clamped to 0 unless ShowNegativeScale is set.
				// When it is set, the minimum is forced to at most 0 so zero stays visible.
				if (ShowNegativeScale == false)
				{
					if (chart.ChartAreas["Default"].AxisY.Minimum < 0)
						chart.ChartAreas["Default"].AxisY.Minimum = 0;
				}
				else chart.ChartAreas["Default"].AxisY.Minimum = Math.Min(chart.ChartAreas["Default"].AxisY.Minimum, 0);
			}
			else
			{
				if ((chart.Series[seriesName].Points.Count > 0)&&
					(realYmin>=1)&&(realYmax>=1)) chart.ChartAreas["Default"].RecalculateAxesScale();
				// A logarithmic axis cannot show values at or below zero, so its minimum is
				// floored at 1.
				if (chart.ChartAreas["Default"].AxisY.Minimum < 1)
					chart.ChartAreas["Default"].AxisY.Minimum = 1;
			}
		}


		/// <summary>
		/// Tightens the X and Y bounds of a chart that already has scale values, for example after
		/// switching to a histogram display. It uses the same small-span and trimming rules as
		/// ResetAxesScale, but adds no +1 to X and leaves both intervals unchanged.
		/// </summary>
		public void SetXYMinAndMaxValues(Chart chart)
		{
			double xMinimum = 0;
			double xMaximum = 0;
			double xInterval = 0;
			double yMinimum = 0;
			double yMaximum = 0;
			double yInterval = 0;

			// A NaN bound means that limit is left automatic. Recalculating the chart area first
			// gives the reads below concrete numbers.
			if (Double.IsNaN(chart.ChartAreas["Default"].AxisX.Minimum) ||
				Double.IsNaN(chart.ChartAreas["Default"].AxisX.Maximum) ||
				Double.IsNaN(chart.ChartAreas["Default"].AxisY.Minimum) ||
				Double.IsNaN(chart.ChartAreas["Default"].AxisY.Maximum))
			{
				chart.ChartAreas["Default"].RecalculateAxesScale();
			}

			// Values are already set in the plot, like when charts were switching to Histograms display...
			double obj_xmin = chart.ChartAreas["Default"].AxisX.Minimum;
			double obj_xmax = chart.ChartAreas["Default"].AxisX.Maximum;
			double obj_ymin = chart.ChartAreas["Default"].AxisY.Minimum;
			double obj_ymax = chart.ChartAreas["Default"].AxisY.Maximum;

			// X Axis: read and compute min, max, interval for x-axis values
			MainForm.CalculateAxisInfo(obj_xmin, obj_xmax, ref xMinimum, ref xMaximum, ref xInterval, 10);
			chart.ChartAreas["Default"].AxisX.Minimum = xMinimum;
			if ((obj_xmax - obj_xmin) < 10)  // if range is awkwardly small...
			{
				if (obj_xmax==xMaximum)
					obj_xmax = 10;		// ...hack the actual value to max; OR
				else
					obj_xmax = xMaximum;	// ...hack the actual value to max!
			}
			if (obj_xmax>10)    // else, don't do calc
			{
				while (obj_xmax < xMaximum - xInterval)
				{
					xMaximum -= xInterval;
				}
			}
			chart.ChartAreas["Default"].AxisX.Maximum = xMaximum;


			// Y Axis: read and compute min, max, interval for Y axis
			MainForm.CalculateAxisInfo(obj_ymin, obj_ymax, ref yMinimum, ref yMaximum, ref yInterval, 10);
			chart.ChartAreas["Default"].AxisY.Minimum = yMinimum;
			if ((obj_ymax - obj_ymin)<10)  // if range is awkwardly small...
			{
				if (obj_ymax==yMaximum) 
					obj_ymax = 10;		// ...hack the actual value to max; OR
				else
					obj_ymax = yMaximum;	// ...hack the actual value to max!
			}			
			if (obj_ymax>10)    // else, don't do calc
			{
				while (obj_ymax < yMaximum - yInterval)
				{
					yMaximum -= yInterval;
				}
			}
			chart.ChartAreas["Default"].AxisY.Maximum = yMaximum;
		}

		/// <summary>
		/// Rescales a histogram. A logarithmic Y axis goes back to automatic limits with unit
		/// intervals and is recalculated by the chart control; a linear one goes through
		/// ResetAxesScale on its "Default" series. Afterwards the X axis is copied from the
		/// matching amplitude chart's Y axis.
		/// </summary>
		public void SetHistogramChartScale(Chart chart) //for RecalculateAxesScale sake
		{
			if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
			{
				try
				{
					// NaN bounds make the chart control choose the limits during the following
					// RecalculateAxesScale.
					chart.ChartAreas["Default"].AxisY.Maximum = Double.NaN;
					chart.ChartAreas["Default"].AxisY.Minimum = Double.NaN;
					chart.ChartAreas["Default"].AxisY.Interval = 1;
					chart.ChartAreas["Default"].AxisY.MajorGrid.Interval = 1;
					chart.ChartAreas["Default"].AxisY.MajorTickMark.Interval = 1;
					chart.ChartAreas["Default"].RecalculateAxesScale();
				}
				catch
				{
					// If recalculation throws, the current bounds are rounded to 3 significant
					// figures and the zero/one floors are applied so the chart keeps a drawable
					// range.
					chart.ChartAreas["Default"].AxisX.Minimum = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Minimum, 3);
					chart.ChartAreas["Default"].AxisX.Maximum = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Maximum, 3);
					chart.ChartAreas["Default"].AxisY.Minimum = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Minimum, 3);
					chart.ChartAreas["Default"].AxisY.Maximum = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Maximum, 3);
					
					if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
					{
						if (ShowNegativeScale == false)
						{
							if (chart.ChartAreas["Default"].AxisY.Minimum < 0)
								chart.ChartAreas["Default"].AxisY.Minimum = 0;
						}
						else chart.ChartAreas["Default"].AxisY.Minimum = Math.Min(chart.ChartAreas["Default"].AxisY.Minimum, 0);
					}
					else
					{
						if (chart.ChartAreas["Default"].AxisY.Minimum < 1)
							chart.ChartAreas["Default"].AxisY.Minimum = 1;
					}
				}

				// The floors are applied again after the try block, so they also hold when the
				// recalculation succeeded.
				if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
				{
					if (ShowNegativeScale == false)
					{
						if (chart.ChartAreas["Default"].AxisY.Minimum < 0)
							chart.ChartAreas["Default"].AxisY.Minimum = 0;
					}
					else chart.ChartAreas["Default"].AxisY.Minimum = Math.Min(chart.ChartAreas["Default"].AxisY.Minimum, 0);

				}
				else
				{
					if (chart.ChartAreas["Default"].AxisY.Minimum < 1)
						chart.ChartAreas["Default"].AxisY.Minimum = 1;
				}
			}
			else
			{
				// Interval 0 hands the linear Y grid and tick spacing back to automatic before the
				// series is rescanned.
				chart.ChartAreas["Default"].AxisY.Interval = 0;
				chart.ChartAreas["Default"].AxisY.MajorGrid.Interval = 0;
				chart.ChartAreas["Default"].AxisY.MajorTickMark.Interval = 0;
				ResetAxesScale(chart, "Default");
			}
			

			//v1.7+ Histogram chart's X Axis must be equal to amplitude chart's Y axis
			if (chart == chartFAMHistogram)
			{
				chart.ChartAreas["Default"].AxisX.Minimum = chartFAM.ChartAreas["Default"].AxisY.Minimum;
				chart.ChartAreas["Default"].AxisX.Maximum = chartFAM.ChartAreas["Default"].AxisY.Maximum;
				chart.ChartAreas["Default"].AxisX.Interval = chartFAM.ChartAreas["Default"].AxisY.Interval;
			}
			else if (chart == chartVICHistogram)
			{
				chart.ChartAreas["Default"].AxisX.Minimum = chartVIC.ChartAreas["Default"].AxisY.Minimum;
				chart.ChartAreas["Default"].AxisX.Maximum = chartVIC.ChartAreas["Default"].AxisY.Maximum;
				chart.ChartAreas["Default"].AxisX.Interval = chartVIC.ChartAreas["Default"].AxisY.Interval;
			}
		}

		/// <summary>
		/// Repairs a logarithmic histogram Y axis that cannot be drawn: a minimum at or below zero
		/// becomes 1, and a maximum not above the minimum is raised by 10. For example, min 1 and
		/// max 1 become 1 and 11.
		/// </summary>
		void VerifyHistogramLogScales(Chart chart)
		{
			if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
			{
				//Don't bother trying with charts don't plot
				if (chart.ChartAreas["Default"].AxisY.Minimum <= 0)
					chart.ChartAreas["Default"].AxisY.Minimum = Math.Max(1, chart.ChartAreas["Default"].AxisY.Minimum);
				if (chart.ChartAreas["Default"].AxisY.Maximum <= chart.ChartAreas["Default"].AxisY.Minimum)
					chart.ChartAreas["Default"].AxisY.Maximum += 10;
			}
		}

		/// <summary>
		/// Reads current analysis data files and calls functions to plot in existing axis
		/// </summary>
		public void LoadChartData()
		{
			// UpdateChartSelection runs even when the guard below stops the rest of the load.
			UpdateChartSelection();
			// Check MainForm in case this function is called while an experiment is loading
			if ((QSMainForm != null) && (MainForm.QSMainForm.currentWellCtrl != null))
			{
				// numPoints stays 0 when the well has neither raw nor peak data, which sends
				// control to the branch that hides the charts.
				int numPoints = 0;

				if (MainForm.QSMainForm.haveRawData || MainForm.QSMainForm.havePeakData)
				{
					// The well's label is converted to the index used for PeakDataSet and
					// EventGatingFlagsSet. Index 0 of Threshold and of the gating flags belongs to
					// FAM, and index 1 to VIC.
					int wellNum = Well.ConvertToInt(MainForm.QSMainForm.currentWellCtrl.w.FixedLabel);

					double famThreshold = MainForm.QSMainForm.currentWellCtrl.w.Threshold[0];
					double vicThreshold = MainForm.QSMainForm.currentWellCtrl.w.Threshold[1];

					// update the thresholds for later use
					FAMThreshold = MainForm.QSMainForm.currentWellCtrl.w.Threshold[0];
					VICThreshold = MainForm.QSMainForm.currentWellCtrl.w.Threshold[1];

					// Each threshold is written to both the text box and the label, formatted with
					// no decimals.
					this.textBoxFAMThreshold.Text = labelFAMThreshold2.Text = famThreshold.ToString("0");
					this.textBoxVICThreshold.Text = labelVICThreshold2.Text = vicThreshold.ToString("0");

					if (MainForm.QSMainForm.Data != null)
					{
						// With raw data loaded, its length decides whether anything is drawn.
						// ResetCharts forces 0, so the plot methods start from an empty chart.
						numPoints = MainForm.QSMainForm.Data.Length;

						if (ResetCharts)
							numPoints = 0;	// force graphs to scratch

						AddPointsFAMScatterPlot(numPoints,
							MainForm.QSMainForm.Data,
							MainForm.QSMainForm.PeakDataSet[wellNum],
							MainForm.QSMainForm.EventGatingFlagsSet[wellNum][0],
							MainForm.QSMainForm.currentWellCtrl.w);

						AddPointsVICScatterPlot(numPoints,
							MainForm.QSMainForm.Data,
							MainForm.QSMainForm.PeakDataSet[wellNum],
							MainForm.QSMainForm.EventGatingFlagsSet[wellNum][1],
							MainForm.QSMainForm.currentWellCtrl.w);

						// Display the well number!
						if (chartFAM.Titles.Count > 0)
						{
							chartFAM.Titles[0].Text = MainForm.QSMainForm.currentWellCtrl.w.FixedLabel;
							chartFAM.Titles[0].Visible = true;
						}
						else
							chartFAM.Titles[0].Visible = false;
						if (chartVIC.Titles.Count > 0)
						{
							chartVIC.Titles[0].Text = MainForm.QSMainForm.currentWellCtrl.w.FixedLabel;
							chartVIC.Titles[0].Visible = true;
						}
						else
							chartVIC.Titles[0].Visible = false;
					}
					else
					{
						//v1.3+: when new eventPeaks exist
						if (MainForm.QSMainForm.PeakDataSet[wellNum] != null)
						{
							// Without raw data, the peak count for this well takes the place of
							// the point count.
							numPoints = MainForm.QSMainForm.PeakDataSet[wellNum].Length;

							if (ResetCharts)
								numPoints = 0;	// force graphs to scratch

							AddPointsFAMScatterPlot(numPoints,
								MainForm.QSMainForm.Data,
								MainForm.QSMainForm.PeakDataSet[wellNum],
								MainForm.QSMainForm.EventGatingFlagsSet[wellNum][0],
								MainForm.QSMainForm.currentWellCtrl.w);

							AddPointsVICScatterPlot(numPoints,
								MainForm.QSMainForm.Data,
								MainForm.QSMainForm.PeakDataSet[wellNum],
								MainForm.QSMainForm.EventGatingFlagsSet[wellNum][1],
								MainForm.QSMainForm.currentWellCtrl.w);
						}
						else
						{
							numPoints = 0;	// This will clear the charts
							// With no peaks either, both plots are called with count 0 and null
							// sources, which clears them.
							AddPointsFAMScatterPlot(0, MainForm.QSMainForm.Data, null, null, null);
							AddPointsVICScatterPlot(0, MainForm.QSMainForm.Data, null, null, null);
						}

						// Display the well number!
						if (chartFAM.Titles.Count > 0)
						{
							chartFAM.Titles[0].Text = MainForm.QSMainForm.currentWellCtrl.w.FixedLabel;
							chartFAM.Titles[0].Visible = true;
						}
						else
							chartFAM.Titles[0].Visible = false;
						if (chartVIC.Titles.Count > 0)
						{
							chartVIC.Titles[0].Text = MainForm.QSMainForm.currentWellCtrl.w.FixedLabel;
							chartVIC.Titles[0].Visible = true;
						}
						else
							chartVIC.Titles[0].Visible = false;
					}
				}

				// Only good if there is something to see!
				if (numPoints > 0)
				{
					// enforce defaults
					chartFAM.ChartAreas["Default"].AxisY.LabelStyle.Format = "0";
					chartFAM.ChartAreas["Default"].AxisX.LabelStyle.Format = "0";
					chartVIC.ChartAreas["Default"].AxisY.LabelStyle.Format = "0";
					chartVIC.ChartAreas["Default"].AxisX.LabelStyle.Format = "0";

					// The amplitude charts are scaled before their histograms, because
					// ResetAxesScale copies each histogram's X axis from the amplitude chart's Y
					// axis.
					int length1 = 0;
					if (chartFAM.Series["seriesAmplitude"].Points != null)
						length1 = chartFAM.Series["seriesAmplitude"].Points.Count;

					int step1 = Math.Max(1, length1 / MainForm.QSMainForm.AnalyzeChartsMaxPoints);
					ResetAxesScale(chartFAM, "seriesAmplitude", step1);

					int length2 = 0;
					if (chartVIC.Series["seriesAmplitude"].Points != null)
						length2 = chartVIC.Series["seriesAmplitude"].Points.Count;

					int step2 = Math.Max(1, length2 / MainForm.QSMainForm.AnalyzeChartsMaxPoints);
					ResetAxesScale(chartVIC, "seriesAmplitude", step2);

					UpdateFAMChartSettings();
					// Each histogram first gets its settings and log-axis repair, then its own
					// rescale, so ResetAxesScale reads bounds the chart can draw.
					VerifyHistogramLogScales(chartFAMHistogram);
					UpdateFAMHistogramFilterChartSettings();
					ResetAxesScale(chartFAMHistogram, "Default");

					UpdateVICChartSettings();
					VerifyHistogramLogScales(chartVICHistogram);
					UpdateVICHistogramFilterChartSettings();
					ResetAxesScale(chartVICHistogram, "Default");
			

					// The chart name label shows the project file name without its extension, and
					// the tooltip shows the full path.
					string chartLabel = Path.GetFileNameWithoutExtension(MainForm.QSMainForm.PlateProjectFilename);
					toolTip1.SetToolTip(this.labelChartName, MainForm.QSMainForm.PlateProjectFilename);
					labelChartName.Text = chartLabel;

					// Display the histograms
					// Display the well number!
					chartFAMHistogram.Titles[0].Visible = true;
					chartVICHistogram.Titles[0].Visible = true;

					this.textBoxFAMThreshold.Visible = true;
					this.labelFAMThreshold2.Visible = false;
					this.checkBoxFAMHistLogScale.Visible = true;
					this.textBoxVICThreshold.Visible = true;
					this.labelVICThreshold2.Visible = false;
					this.checkBoxVICHistLogScale.Visible =true;

					panelFAMThreshold.Visible = true;
					panelVICThreshold.Visible = true;

					// Threshold mode is set on the charts before the threshold lines are redrawn,
					// for FAM first and then VIC.
					SetChartMode(chartFAM, MainForm.ChartSelectMode.SET_THRESHOLD);
					SetChartMode(chartFAMHistogram, MainForm.ChartSelectMode.SET_THRESHOLD);
					UpdateFAMThresholdLine();
					UpdateFAMHistogramThresholdLine();
					SetChartMode(chartVIC, MainForm.ChartSelectMode.SET_THRESHOLD);
					SetChartMode(chartVICHistogram, MainForm.ChartSelectMode.SET_THRESHOLD);
					UpdateVICThresholdLine();
					UpdateVICHistogramThresholdLine();

					HideCursor(chartFAM);
					HideCursor(chartFAMHistogram);
					HideCursor(chartVIC);
					HideCursor(chartVICHistogram);
				}
				else
				{
					// With nothing to show, the threshold and interval panels, the histogram
					// titles and all four charts are hidden, and the charts are redrawn.
					panelFAMThreshold.Visible = false;
					panelVICThreshold.Visible = false;
					panelFAMInterval.Visible = false;
					panelVICInterval.Visible = false;

					// Hide the well number
					chartFAMHistogram.Titles[0].Visible = false;
					chartVICHistogram.Titles[0].Visible = false;

					this.textBoxFAMThreshold.Visible = false;
					this.labelFAMThreshold2.Visible = false;
					this.checkBoxFAMHistLogScale.Visible = false;
					this.textBoxVICThreshold.Visible = false;
					this.labelVICThreshold2.Visible = false;
					this.checkBoxVICHistLogScale.Visible = false;


					chartFAMHistogram.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;
					chartVICHistogram.ChartAreas["Default"].AxisY2.Enabled = AxisEnabled.False;

					chartFAM.Visible = false;
					chartFAMHistogram.Visible = false;
					chartVIC.Visible = false;
					chartVICHistogram.Visible = false;
					
					chartFAM.Update();
					chartFAMHistogram.Update();

					chartVIC.Update();
					chartVICHistogram.Update();
				}

				// showChartDisplay runs on both branches, with the chart type stored on the main
				// form.
				showChartDisplay(MainForm.QSMainForm.QSRunChartType);
			}
		}		
				
		/// <summary>
		/// Fills the charts when the form loads.
		/// </summary>
		void QSChartData_Load(object sender, EventArgs e)
		{
			LoadChartData();
		}

		void buttonAddPointsFAM_Click(object sender, EventArgs e)
		{
			// Adds 5000 points with no data sources, and the title then reports the series size.
			AddPointsFAMScatterPlot(5000, null, null, null, null);
			this.chartFAM.Titles[0].Text = "Two series with " + chartFAM.Series["seriesAmplitude"].Points.Count + " points each";
			UpdateFAMChartSettings();
			chartFAM.Update();
			chartFAMHistogram.Update();
		}

		void buttonSubtractPointsFAM_Click(object sender, EventArgs e)
		{
			// Removes 5000 points and refreshes the title, settings and both FAM charts, as the
			// add handler does.
			RemovePointsFAMScatterPlot(5000);
			this.chartFAM.Titles[0].Text = "Two series with " + chartFAM.Series["seriesAmplitude"].Points.Count + " points each";
			UpdateFAMChartSettings();
			chartFAM.Update();
			chartFAMHistogram.Update();
		}
	}
}
