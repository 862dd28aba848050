/*
 * Applies the user's manual axis settings to a ZedGraph chart pane, one axis per call, picked by
 * the chart type and the axis flags. Each chart control keeps its own axis settings and its own
 * auto-scale flags. When the flag for the chosen axis is set, the method returns without touching
 * the pane; for most types it first asks showChartDisplay to redraw. Otherwise it corrects the
 * stored Max and Interval in place, then copies Min, Max and Interval into the pane's Min, Max and
 * MajorStep. Because the corrections are written back, later reads of those settings see the fixed
 * values.
 */
using System;
using System.Windows.Forms;
using ZedGraph;

namespace ZenraBex
{
	public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Checks the manual axes scale.
		/// </summary>
		/// <param name="chartType">Type of the chart.</param>
		/// <param name="chart">The chart.</param>
		/// <param name="max">The max.</param>
		/// <param name="min">The min.</param>
		/// <param name="interval">The interval.</param>
		/// <param name="YAxis">if set to <c>true</c> [Y axis].</param>
		/// <param name="Y2Axis">if set to <c>true</c> [Y2 axis].</param>
		/// <param name="isCNV">if set to <c>true</c> [is CNV].</param>
		/// <param name="XAxis">if set to <c>true</c> [X axis].</param>
		/// <param name="isRatio">if set to <c>true</c> [is ratio].</param>
		public void CheckManualAxesScale(MainForm.ChartType chartType, QSZedChart chart, double max, double min, double interval, bool YAxis = true, bool Y2Axis = false, bool isCNV = false, bool XAxis = false, bool isRatio = false)
		{
			// Each branch runs the same steps in a fixed order: widen a zero range, default a
			// non-positive interval, cap the tick count at 50, then write the scale with a
			// log-safe minimum. Max must be fixed first because both interval steps divide the
			// range Max - Min.
			switch (chartType)
			{
				// FAM always adjusts the Y axis of the FAM control's settings; YAxis, Y2Axis,
				// XAxis, isCNV and isRatio are not consulted here.
				case MainForm.ChartType.FAM:
					// With auto Y scaling on, the pane keeps whatever scale it already has; unlike
					// the later cases, no redraw is requested.
					if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.autoYScale.Equals(true))
						return;
					// A zero-width range cannot be drawn or divided into steps, so Max is bumped
					// by one, for example Min 5 and Max 5 become 5 to 6.
					if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max == this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min)
						this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max += 1;
					// A zero or negative interval becomes one fifth of the range, for example Min
					// 0, Max 10 gives Interval 2. Without this step a zero interval would make the
					// next ratio infinite and fall to range / 50, and a negative one would pass
					// the cap check unchanged.
					if (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval <= 0)
						this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval = (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max - this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min) / 5;
					// Caps the number of major steps at 50, for example Min 0, Max 1000, Interval
					// 1 gives a ratio of 1000, so Interval becomes 20.
					if (((this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max - this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min) / this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval) > 50)
						this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval = (this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max - this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min) / 50;
					// A log scale cannot start at zero or below, so for FAM a stored Min under 1
					// is shown as 1 while the stored Min itself is left as it was.
					if (chart.GraphPane.YAxis.Scale.IsLog && this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min < 1)
						chart.GraphPane.YAxis.Scale.Min = 1;
					else
						chart.GraphPane.YAxis.Scale.Min = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Min;
					// Max and MajorStep come from the corrected settings, so the pane always gets
					// a non-zero range and a positive interval when Max exceeds Min.
					chart.GraphPane.YAxis.Scale.Max = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Max;
					chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.YAxis.Interval;
					break;
				// VIC mirrors FAM step for step but reads and writes the VIC control's settings
				// and auto flag inside the same combined FAM/VIC control.
				case MainForm.ChartType.VIC:
					if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.autoYScale.Equals(true))
						return;
					if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max == this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min)
						this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max += 1;
					if (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval <= 0)
						this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval = (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max - this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min) / 5;
					if (((this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max - this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min) / this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval) > 50)
						this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval = (this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max - this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min) / 50;
					if (chart.GraphPane.YAxis.Scale.IsLog && this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min < 1)
						chart.GraphPane.YAxis.Scale.Min = 1;
					else
						chart.GraphPane.YAxis.Scale.Min = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Min;
					chart.GraphPane.YAxis.Scale.Max = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Max;
					chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.YAxis.Interval;
					break;
				// For FAM versus VIC only YAxis decides the axis: true adjusts Y, and any other
				// value adjusts X, whatever XAxis holds.
				case MainForm.ChartType.FAM_VERSUS_VIC:
					if (YAxis.Equals(true)) //Y-Axis
					{
						// The Y and X axes of this chart have separate auto flags, so one axis can
						// stay automatic while the other is manual.
						if (this.qsFAMvsVICZedChartCtrl1.autoFAMvsVICYScale.Equals(true))
							return;
						if (this.qsFAMvsVICZedChartCtrl1.YAxis.Max == this.qsFAMvsVICZedChartCtrl1.YAxis.Min)
							this.qsFAMvsVICZedChartCtrl1.YAxis.Max += 1;
						if (this.qsFAMvsVICZedChartCtrl1.YAxis.Interval <= 0)
							this.qsFAMvsVICZedChartCtrl1.YAxis.Interval = (this.qsFAMvsVICZedChartCtrl1.YAxis.Max - this.qsFAMvsVICZedChartCtrl1.YAxis.Min) / 5;
						if (((this.qsFAMvsVICZedChartCtrl1.YAxis.Max - this.qsFAMvsVICZedChartCtrl1.YAxis.Min) / this.qsFAMvsVICZedChartCtrl1.YAxis.Interval) > 50)
							this.qsFAMvsVICZedChartCtrl1.YAxis.Interval = (this.qsFAMvsVICZedChartCtrl1.YAxis.Max - this.qsFAMvsVICZedChartCtrl1.YAxis.Min) / 50;
						if (chart.GraphPane.YAxis.Scale.IsLog && this.qsFAMvsVICZedChartCtrl1.YAxis.Min < 1)
							chart.GraphPane.YAxis.Scale.Min = 1;
						else
							chart.GraphPane.YAxis.Scale.Min = this.qsFAMvsVICZedChartCtrl1.YAxis.Min;
						chart.GraphPane.YAxis.Scale.Max = this.qsFAMvsVICZedChartCtrl1.YAxis.Max;
						chart.GraphPane.YAxis.Scale.MajorStep = this.qsFAMvsVICZedChartCtrl1.YAxis.Interval;
					}
					else
					{
						// Reached whenever YAxis is false; a set X auto flag leaves the pane's X
						// scale as it is.
						if (this.qsFAMvsVICZedChartCtrl1.autoFAMvsVICXScale.Equals(true))
							return;
						if (this.qsFAMvsVICZedChartCtrl1.XAxis.Max == this.qsFAMvsVICZedChartCtrl1.XAxis.Min)
							this.qsFAMvsVICZedChartCtrl1.XAxis.Max += 1;
						if (this.qsFAMvsVICZedChartCtrl1.XAxis.Interval <= 0)
							this.qsFAMvsVICZedChartCtrl1.XAxis.Interval = (this.qsFAMvsVICZedChartCtrl1.XAxis.Max - this.qsFAMvsVICZedChartCtrl1.XAxis.Min) / 5;
						if (((this.qsFAMvsVICZedChartCtrl1.XAxis.Max - this.qsFAMvsVICZedChartCtrl1.XAxis.Min) / this.qsFAMvsVICZedChartCtrl1.XAxis.Interval) > 50)
							this.qsFAMvsVICZedChartCtrl1.XAxis.Interval = (this.qsFAMvsVICZedChartCtrl1.XAxis.Max - this.qsFAMvsVICZedChartCtrl1.XAxis.Min) / 50;
						// The X axis uses the same log floor of 1 as the Y axis of this chart.
						if (chart.GraphPane.XAxis.Scale.IsLog && this.qsFAMvsVICZedChartCtrl1.XAxis.Min < 1)
							chart.GraphPane.XAxis.Scale.Min = 1;
						else
							chart.GraphPane.XAxis.Scale.Min = this.qsFAMvsVICZedChartCtrl1.XAxis.Min;
						chart.GraphPane.XAxis.Scale.Max = this.qsFAMvsVICZedChartCtrl1.XAxis.Max;
						chart.GraphPane.XAxis.Scale.MajorStep = this.qsFAMvsVICZedChartCtrl1.XAxis.Interval;
					}
					break;
				// FAM_VIC changes nothing, so its pane keeps its current scale.
				case MainForm.ChartType.FAM_VIC:
					break;
				// All three concentration types share one concentration control and its settings.
				// The branches are tried in order: regular Y, then Y2 for CNV, Y2 for ratio, Y2
				// for concentration, and finally X. Every Y and Y2 branch returns, so at most one
				// axis is changed per call.
				case MainForm.ChartType.FAM_CONCENTRATION:
				case MainForm.ChartType.VIC_CONCENTRATION:
				case MainForm.ChartType.FAM_VIC_CONCENTRATION:
					// YAxis defaults to true, so a caller must pass YAxis false to reach any Y2 or
					// X branch below.
					if (YAxis.Equals(true)) //Y-Axis Regular
					{
						if (this.qsConcentrationChartCtrl1.autoConcYScale.Equals(true))
						{
							// The redraw is requested only when the type being checked equals
							// MainForm.QSMainForm.QSAnalyzeChartType; for any other concentration
							// type the method just returns.
							if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
								showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
							return;
						}
						if (this.qsConcentrationChartCtrl1.YAxis.Max == this.qsConcentrationChartCtrl1.YAxis.Min)
							this.qsConcentrationChartCtrl1.YAxis.Max += 1;
						if (this.qsConcentrationChartCtrl1.YAxis.Interval <= 0)
							this.qsConcentrationChartCtrl1.YAxis.Interval = (this.qsConcentrationChartCtrl1.YAxis.Max - this.qsConcentrationChartCtrl1.YAxis.Min) / 5;
						if (((this.qsConcentrationChartCtrl1.YAxis.Max - this.qsConcentrationChartCtrl1.YAxis.Min) / this.qsConcentrationChartCtrl1.YAxis.Interval) > 50)
							this.qsConcentrationChartCtrl1.YAxis.Interval = (this.qsConcentrationChartCtrl1.YAxis.Max - this.qsConcentrationChartCtrl1.YAxis.Min) / 50;
						// Concentration values use a far smaller log floor than the FAM and VIC
						// charts, so small positive minimums such as 0.001 pass unchanged and only
						// values under 0.0000000001 are raised to it.
						if (chart.GraphPane.YAxis.Scale.IsLog && this.qsConcentrationChartCtrl1.YAxis.Min < 0.0000000001)  // can't use 0 for IsLog
							chart.GraphPane.YAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.YAxis.Scale.Min = this.qsConcentrationChartCtrl1.YAxis.Min;
						chart.GraphPane.YAxis.Scale.Max = this.qsConcentrationChartCtrl1.YAxis.Max;
						// Returning here keeps the Y2 and X branches from running in the same call
						// even if their flags are also set.
						chart.GraphPane.YAxis.Scale.MajorStep = this.qsConcentrationChartCtrl1.YAxis.Interval;
						return;
					}
					// The CNV Y2 settings are used only when Y2Axis and isCNV are both true; with
					// Y2Axis true and isCNV false, control falls through to the ratio check.
					if (Y2Axis.Equals(true)) //Y-Axis CNV
					{
						// If isCNV and isRatio are both true, this branch runs and returns first,
						// so the CNV settings win over the ratio settings.
						if (isCNV)
						{
							// The CNV Y2 axis has its own auto flag, separate from the regular Y
							// flag and from the other Y2 flags.
							if (this.qsConcentrationChartCtrl1.autoConcY2CNVScale.Equals(true))
							{
								if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
									showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
								return;
							}
							if (this.qsConcentrationChartCtrl1.Y2AxisCNV.Max == this.qsConcentrationChartCtrl1.Y2AxisCNV.Min)
								this.qsConcentrationChartCtrl1.Y2AxisCNV.Max += 1;
							if (this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval <= 0)
								this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval = (this.qsConcentrationChartCtrl1.Y2AxisCNV.Max - this.qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 5;
							if (((this.qsConcentrationChartCtrl1.Y2AxisCNV.Max - this.qsConcentrationChartCtrl1.Y2AxisCNV.Min) / this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval) > 50)
								this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval = (this.qsConcentrationChartCtrl1.Y2AxisCNV.Max - this.qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50;
							// The floor is applied to the pane's Y2 axis and checks the Y2 log
							// setting, not the Y axis one.
							if (chart.GraphPane.Y2Axis.Scale.IsLog && this.qsConcentrationChartCtrl1.Y2AxisCNV.Min < 0.0000000001)  // can't use 0 for IsLog
								chart.GraphPane.Y2Axis.Scale.Min = 0.0000000001;
							else
								chart.GraphPane.Y2Axis.Scale.Min = this.qsConcentrationChartCtrl1.Y2AxisCNV.Min;
							chart.GraphPane.Y2Axis.Scale.Max = this.qsConcentrationChartCtrl1.Y2AxisCNV.Max;
							chart.GraphPane.Y2Axis.Scale.MajorStep = this.qsConcentrationChartCtrl1.Y2AxisCNV.Interval;
							return;
						}
					}
					// Reached with Y2Axis true only when isCNV is false, because the CNV branch
					// always returns.
					if (Y2Axis.Equals(true)) //Y-Axis Ratio
					{
						if (isRatio)
						{
							// The ratio Y2 axis is gated by its own auto flag.
							if (this.qsConcentrationChartCtrl1.autoConcY2RatioScale.Equals(true))
							{
								if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
									showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
								return;
							}
							if (this.qsConcentrationChartCtrl1.Y2AxisRatio.Max == this.qsConcentrationChartCtrl1.Y2AxisRatio.Min)
								this.qsConcentrationChartCtrl1.Y2AxisRatio.Max += 1;
							if (this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval <= 0)
								this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval = (this.qsConcentrationChartCtrl1.Y2AxisRatio.Max - this.qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 5;
							if (((this.qsConcentrationChartCtrl1.Y2AxisRatio.Max - this.qsConcentrationChartCtrl1.Y2AxisRatio.Min) / this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval) > 50)
								this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval = (this.qsConcentrationChartCtrl1.Y2AxisRatio.Max - this.qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50;
							// Same 0.0000000001 floor as the other concentration axes, applied to
							// the Y2 axis.
							if (chart.GraphPane.Y2Axis.Scale.IsLog && this.qsConcentrationChartCtrl1.Y2AxisRatio.Min < 0.0000000001)  // can't use 0 for IsLog
								chart.GraphPane.Y2Axis.Scale.Min = 0.0000000001;
							else
								chart.GraphPane.Y2Axis.Scale.Min = this.qsConcentrationChartCtrl1.Y2AxisRatio.Min;
							chart.GraphPane.Y2Axis.Scale.Max = this.qsConcentrationChartCtrl1.Y2AxisRatio.Max;
							chart.GraphPane.Y2Axis.Scale.MajorStep = this.qsConcentrationChartCtrl1.Y2AxisRatio.Interval;
							return;
						}
					}
					// Catches the remaining Y2 case, where neither isCNV nor isRatio is set, and
					// applies the concentration Y2 settings.
					if (Y2Axis.Equals(true) && !isCNV && !isRatio) //Y-Axis Conc
					{
						// The concentration Y2 axis has its own auto flag.
						if (this.qsConcentrationChartCtrl1.autoConcY2VICConcScale.Equals(true))
						{
							if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
								showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
							return;
						}
						if (this.qsConcentrationChartCtrl1.Y2AxisConc.Max == this.qsConcentrationChartCtrl1.Y2AxisConc.Min)
							this.qsConcentrationChartCtrl1.Y2AxisConc.Max += 1;
						if (this.qsConcentrationChartCtrl1.Y2AxisConc.Interval <= 0)
							this.qsConcentrationChartCtrl1.Y2AxisConc.Interval = (this.qsConcentrationChartCtrl1.Y2AxisConc.Max - this.qsConcentrationChartCtrl1.Y2AxisConc.Min) / 5;
						if (((this.qsConcentrationChartCtrl1.Y2AxisConc.Max - this.qsConcentrationChartCtrl1.Y2AxisConc.Min) / this.qsConcentrationChartCtrl1.Y2AxisConc.Interval) > 50)
							this.qsConcentrationChartCtrl1.Y2AxisConc.Interval = (this.qsConcentrationChartCtrl1.Y2AxisConc.Max - this.qsConcentrationChartCtrl1.Y2AxisConc.Min) / 50;
						if (chart.GraphPane.Y2Axis.Scale.IsLog && this.qsConcentrationChartCtrl1.Y2AxisConc.Min < 0.0000000001)  // can't use 0 for IsLog
							chart.GraphPane.Y2Axis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.Y2Axis.Scale.Min = this.qsConcentrationChartCtrl1.Y2AxisConc.Min;
						chart.GraphPane.Y2Axis.Scale.Max = this.qsConcentrationChartCtrl1.Y2AxisConc.Max;
						chart.GraphPane.Y2Axis.Scale.MajorStep = this.qsConcentrationChartCtrl1.Y2AxisConc.Interval;
						return;
					}
					// Reached only when both YAxis and Y2Axis are false, because every Y2
					// combination above returns. If XAxis is also false, the method ends without
					// changing the pane.
					if (XAxis.Equals(true)) //X-Axis
					{
						// The X branch is skipped when autoConcYScale is set, the same flag that
						// gates the regular Y branch.
						if (this.qsConcentrationChartCtrl1.autoConcYScale.Equals(true))
						{
							if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
								showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
							return;
						}

						if (this.qsConcentrationChartCtrl1.XAxis.Max == this.qsConcentrationChartCtrl1.XAxis.Min)
							this.qsConcentrationChartCtrl1.XAxis.Max += 1;
						if (this.qsConcentrationChartCtrl1.XAxis.Interval <= 0)
							this.qsConcentrationChartCtrl1.XAxis.Interval = (this.qsConcentrationChartCtrl1.XAxis.Max - this.qsConcentrationChartCtrl1.XAxis.Min) / 5;
						if (((this.qsConcentrationChartCtrl1.XAxis.Max - this.qsConcentrationChartCtrl1.XAxis.Min) / this.qsConcentrationChartCtrl1.XAxis.Interval) > 50)
							this.qsConcentrationChartCtrl1.XAxis.Interval = (this.qsConcentrationChartCtrl1.XAxis.Max - this.qsConcentrationChartCtrl1.XAxis.Min) / 50;
						// Log floor for the pane's X axis, matching the Y and Y2 floors of this
						// chart.
						if (chart.GraphPane.XAxis.Scale.IsLog && this.qsConcentrationChartCtrl1.XAxis.Min < 0.0000000001)    // can't use 0 for IsLog
							chart.GraphPane.XAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.XAxis.Scale.Min = this.qsConcentrationChartCtrl1.XAxis.Min;
						chart.GraphPane.XAxis.Scale.Max = this.qsConcentrationChartCtrl1.XAxis.Max;
						chart.GraphPane.XAxis.Scale.MajorStep = this.qsConcentrationChartCtrl1.XAxis.Interval;
					}
					break;
				// CNV checks its single auto flag before choosing an axis, so a set flag skips
				// both the Y and the X axis.
				case MainForm.ChartType.CNV:
					if (this.qsCNVChartCtrl1.autoCNVYScale.Equals(true))
					{
						if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
							showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
						return;
					}
					// YAxis wins over XAxis; with the default YAxis true only the Y axis is
					// adjusted and the method returns.
					if (YAxis) //Y-Axis
					{
						if (this.qsCNVChartCtrl1.YAxisCNV.Max == this.qsCNVChartCtrl1.YAxisCNV.Min)
							this.qsCNVChartCtrl1.YAxisCNV.Max += 1;
						if (this.qsCNVChartCtrl1.YAxisCNV.Interval <= 0)
							this.qsCNVChartCtrl1.YAxisCNV.Interval = (this.qsCNVChartCtrl1.YAxisCNV.Max - this.qsCNVChartCtrl1.YAxisCNV.Min) / 5;
						if (((this.qsCNVChartCtrl1.YAxisCNV.Max - this.qsCNVChartCtrl1.YAxisCNV.Min) / this.qsCNVChartCtrl1.YAxisCNV.Interval) > 50)
							this.qsCNVChartCtrl1.YAxisCNV.Interval = (this.qsCNVChartCtrl1.YAxisCNV.Max - this.qsCNVChartCtrl1.YAxisCNV.Min) / 50;
						if (chart.GraphPane.YAxis.Scale.IsLog && this.qsCNVChartCtrl1.YAxisCNV.Min < 0.0000000001)  // can't use 0 for IsLog
							chart.GraphPane.YAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.YAxis.Scale.Min = this.qsCNVChartCtrl1.YAxisCNV.Min;
						chart.GraphPane.YAxis.Scale.Max = this.qsCNVChartCtrl1.YAxisCNV.Max;
						chart.GraphPane.YAxis.Scale.MajorStep = this.qsCNVChartCtrl1.YAxisCNV.Interval;
						return;
					}
					// The X axis is adjusted only when the caller passes YAxis false and XAxis
					// true; with both false nothing is changed.
					if (XAxis) //X-Axis
					{
						if (this.qsCNVChartCtrl1.XAxisCNV.Max == this.qsCNVChartCtrl1.XAxisCNV.Min)
							this.qsCNVChartCtrl1.XAxisCNV.Max += 1;
						if (this.qsCNVChartCtrl1.XAxisCNV.Interval <= 0)
							this.qsCNVChartCtrl1.XAxisCNV.Interval = (this.qsCNVChartCtrl1.XAxisCNV.Max - this.qsCNVChartCtrl1.XAxisCNV.Min) / 5;
						if (((this.qsCNVChartCtrl1.XAxisCNV.Max - this.qsCNVChartCtrl1.XAxisCNV.Min) / this.qsCNVChartCtrl1.XAxisCNV.Interval) > 50)
							this.qsCNVChartCtrl1.XAxisCNV.Interval = (this.qsCNVChartCtrl1.XAxisCNV.Max - this.qsCNVChartCtrl1.XAxisCNV.Min) / 50;
						// Same 0.0000000001 log floor as the CNV Y axis, applied to the X axis.
						if (chart.GraphPane.XAxis.Scale.IsLog && this.qsCNVChartCtrl1.XAxisCNV.Min < 0.0000000001)    // can't use 0 for IsLog
							chart.GraphPane.XAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.XAxis.Scale.Min = this.qsCNVChartCtrl1.XAxisCNV.Min;
						chart.GraphPane.XAxis.Scale.Max = this.qsCNVChartCtrl1.XAxisCNV.Max;
						chart.GraphPane.XAxis.Scale.MajorStep = this.qsCNVChartCtrl1.XAxisCNV.Interval;
					}
					break;
				// RATIO follows the CNV pattern: one auto flag for both axes, Y before X, using
				// the ratio control's settings.
				case MainForm.ChartType.RATIO:
					if (this.qsRatioChartCtrl1.autoRatioYScale.Equals(true))
					{
						if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
							showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
						return;
					}
					// Returning after the Y axis means one call never adjusts both axes of the
					// ratio chart.
					if (YAxis) //Y-Axis
					{
						if (this.qsRatioChartCtrl1.YAxisRatio.Max == this.qsRatioChartCtrl1.YAxisRatio.Min)
							this.qsRatioChartCtrl1.YAxisRatio.Max += 1;
						if (this.qsRatioChartCtrl1.YAxisRatio.Interval <= 0)
							this.qsRatioChartCtrl1.YAxisRatio.Interval = (this.qsRatioChartCtrl1.YAxisRatio.Max - this.qsRatioChartCtrl1.YAxisRatio.Min) / 5;
						if (((this.qsRatioChartCtrl1.YAxisRatio.Max - this.qsRatioChartCtrl1.YAxisRatio.Min) / this.qsRatioChartCtrl1.YAxisRatio.Interval) > 50)
							this.qsRatioChartCtrl1.YAxisRatio.Interval = (this.qsRatioChartCtrl1.YAxisRatio.Max - this.qsRatioChartCtrl1.YAxisRatio.Min) / 50;
						if (chart.GraphPane.YAxis.Scale.IsLog && this.qsRatioChartCtrl1.YAxisRatio.Min < 0.0000000001)  // can't use 0 for IsLog
							chart.GraphPane.YAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.YAxis.Scale.Min = this.qsRatioChartCtrl1.YAxisRatio.Min;
						chart.GraphPane.YAxis.Scale.Max = this.qsRatioChartCtrl1.YAxisRatio.Max;
						chart.GraphPane.YAxis.Scale.MajorStep = this.qsRatioChartCtrl1.YAxisRatio.Interval;
						return;
					}
					// Ratio X settings are kept apart from the Y settings and are corrected in
					// place in the same way.
					if (XAxis) //X-Axis
					{
						if (this.qsRatioChartCtrl1.XAxisRatio.Max == this.qsRatioChartCtrl1.XAxisRatio.Min)
							this.qsRatioChartCtrl1.XAxisRatio.Max += 1;
						if (this.qsRatioChartCtrl1.XAxisRatio.Interval <= 0)
							this.qsRatioChartCtrl1.XAxisRatio.Interval = (this.qsRatioChartCtrl1.XAxisRatio.Max - this.qsRatioChartCtrl1.XAxisRatio.Min) / 5;
						if (((this.qsRatioChartCtrl1.XAxisRatio.Max - this.qsRatioChartCtrl1.XAxisRatio.Min) / this.qsRatioChartCtrl1.XAxisRatio.Interval) > 50)
							this.qsRatioChartCtrl1.XAxisRatio.Interval = (this.qsRatioChartCtrl1.XAxisRatio.Max - this.qsRatioChartCtrl1.XAxisRatio.Min) / 50;
						if (chart.GraphPane.XAxis.Scale.IsLog && this.qsRatioChartCtrl1.XAxisRatio.Min < 0.0000000001)    // can't use 0 for IsLog
							chart.GraphPane.XAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.XAxis.Scale.Min = this.qsRatioChartCtrl1.XAxisRatio.Min;
						chart.GraphPane.XAxis.Scale.Max = this.qsRatioChartCtrl1.XAxisRatio.Max;
						chart.GraphPane.XAxis.Scale.MajorStep = this.qsRatioChartCtrl1.XAxisRatio.Interval;
					}
					break;
				// RATIO_2 uses a separate control with its own autoRatioYScale flag and its own
				// YAxisRatio and XAxisRatio settings, so it does not share state with RATIO.
				case MainForm.ChartType.RATIO_2:
					if (this.qsRatio2ChartCtrl1.autoRatioYScale.Equals(true))
					{
						if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
							showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
						return;
					}
					// As with the other single-control charts, Y is handled first and returns.
					if (YAxis) //Y-Axis
					{
						if (this.qsRatio2ChartCtrl1.YAxisRatio.Max == this.qsRatio2ChartCtrl1.YAxisRatio.Min)
							this.qsRatio2ChartCtrl1.YAxisRatio.Max += 1;
						if (this.qsRatio2ChartCtrl1.YAxisRatio.Interval <= 0)
							this.qsRatio2ChartCtrl1.YAxisRatio.Interval = (this.qsRatio2ChartCtrl1.YAxisRatio.Max - this.qsRatio2ChartCtrl1.YAxisRatio.Min) / 5;
						if (((this.qsRatio2ChartCtrl1.YAxisRatio.Max - this.qsRatio2ChartCtrl1.YAxisRatio.Min) / this.qsRatio2ChartCtrl1.YAxisRatio.Interval) > 50)
							this.qsRatio2ChartCtrl1.YAxisRatio.Interval = (this.qsRatio2ChartCtrl1.YAxisRatio.Max - this.qsRatio2ChartCtrl1.YAxisRatio.Min) / 50;
						if (chart.GraphPane.YAxis.Scale.IsLog && this.qsRatio2ChartCtrl1.YAxisRatio.Min < 0.0000000001)  // can't use 0 for IsLog
							chart.GraphPane.YAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.YAxis.Scale.Min = this.qsRatio2ChartCtrl1.YAxisRatio.Min;
						chart.GraphPane.YAxis.Scale.Max = this.qsRatio2ChartCtrl1.YAxisRatio.Max;
						chart.GraphPane.YAxis.Scale.MajorStep = this.qsRatio2ChartCtrl1.YAxisRatio.Interval;
						return;
					}
					// X for RATIO_2 needs YAxis false and XAxis true.
					if (XAxis) //X-Axis
					{
						if (this.qsRatio2ChartCtrl1.XAxisRatio.Max == this.qsRatio2ChartCtrl1.XAxisRatio.Min)
							this.qsRatio2ChartCtrl1.XAxisRatio.Max += 1;
						if (this.qsRatio2ChartCtrl1.XAxisRatio.Interval <= 0)
							this.qsRatio2ChartCtrl1.XAxisRatio.Interval = (this.qsRatio2ChartCtrl1.XAxisRatio.Max - this.qsRatio2ChartCtrl1.XAxisRatio.Min) / 5;
						if (((this.qsRatio2ChartCtrl1.XAxisRatio.Max - this.qsRatio2ChartCtrl1.XAxisRatio.Min) / this.qsRatio2ChartCtrl1.XAxisRatio.Interval) > 50)
							this.qsRatio2ChartCtrl1.XAxisRatio.Interval = (this.qsRatio2ChartCtrl1.XAxisRatio.Max - this.qsRatio2ChartCtrl1.XAxisRatio.Min) / 50;
						if (chart.GraphPane.XAxis.Scale.IsLog && this.qsRatio2ChartCtrl1.XAxisRatio.Min < 0.0000000001)    // can't use 0 for IsLog
							chart.GraphPane.XAxis.Scale.Min = 0.0000000001;
						else
							chart.GraphPane.XAxis.Scale.Min = this.qsRatio2ChartCtrl1.XAxisRatio.Min;
						chart.GraphPane.XAxis.Scale.Max = this.qsRatio2ChartCtrl1.XAxisRatio.Max;
						chart.GraphPane.XAxis.Scale.MajorStep = this.qsRatio2ChartCtrl1.XAxisRatio.Interval;
					}
					break;
				// EVENTS follows the same pattern with its own control and a single auto flag for
				// both axes.
				case MainForm.ChartType.EVENTS:
					if (this.qsEventsChartCtrl1.autoEventsYScale.Equals(true))
					{
						if (chartType == MainForm.QSMainForm.QSAnalyzeChartType)
							showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
						return;
					}
					if (YAxis) //Y-Axis
					{
						if (this.qsEventsChartCtrl1.YAxisEvents.Max == this.qsEventsChartCtrl1.YAxisEvents.Min)
							this.qsEventsChartCtrl1.YAxisEvents.Max += 1;
						if (this.qsEventsChartCtrl1.YAxisEvents.Interval <= 0)
							this.qsEventsChartCtrl1.YAxisEvents.Interval = (this.qsEventsChartCtrl1.YAxisEvents.Max - this.qsEventsChartCtrl1.YAxisEvents.Min) / 5;
						if (((this.qsEventsChartCtrl1.YAxisEvents.Max - this.qsEventsChartCtrl1.YAxisEvents.Min) / this.qsEventsChartCtrl1.YAxisEvents.Interval) > 50)
							this.qsEventsChartCtrl1.YAxisEvents.Interval = (this.qsEventsChartCtrl1.YAxisEvents.Max - this.qsEventsChartCtrl1.YAxisEvents.Min) / 50;
						// Events use a log floor of 1, like FAM and VIC, instead of 0.0000000001;
						// a stored Min of 0.5 is shown as 1.
						if (chart.GraphPane.YAxis.Scale.IsLog && this.qsEventsChartCtrl1.YAxisEvents.Min < 1)
							chart.GraphPane.YAxis.Scale.Min = 1;
						else
							chart.GraphPane.YAxis.Scale.Min = this.qsEventsChartCtrl1.YAxisEvents.Min;
						chart.GraphPane.YAxis.Scale.Max = this.qsEventsChartCtrl1.YAxisEvents.Max;
						chart.GraphPane.YAxis.Scale.MajorStep = this.qsEventsChartCtrl1.YAxisEvents.Interval;
						return;
					}
					// Reached only when YAxis is false; the X axis also uses the floor of 1 on a
					// log scale.
					if (XAxis) //X-Axis
					{
						if (this.qsEventsChartCtrl1.XAxisEvents.Max == this.qsEventsChartCtrl1.XAxisEvents.Min)
							this.qsEventsChartCtrl1.XAxisEvents.Max += 1;
						if (this.qsEventsChartCtrl1.XAxisEvents.Interval <= 0)
							this.qsEventsChartCtrl1.XAxisEvents.Interval = (this.qsEventsChartCtrl1.XAxisEvents.Max - this.qsEventsChartCtrl1.XAxisEvents.Min) / 5;
						if (((this.qsEventsChartCtrl1.XAxisEvents.Max - this.qsEventsChartCtrl1.XAxisEvents.Min) / this.qsEventsChartCtrl1.XAxisEvents.Interval) > 50)
							this.qsEventsChartCtrl1.XAxisEvents.Interval = (this.qsEventsChartCtrl1.XAxisEvents.Max - this.qsEventsChartCtrl1.XAxisEvents.Min) / 50;
						if (chart.GraphPane.XAxis.Scale.IsLog && this.qsEventsChartCtrl1.XAxisEvents.Min < 1)
							chart.GraphPane.XAxis.Scale.Min = 1;
						else
							chart.GraphPane.XAxis.Scale.Min = this.qsEventsChartCtrl1.XAxisEvents.Min;
						chart.GraphPane.XAxis.Scale.Max = this.qsEventsChartCtrl1.XAxisEvents.Max;
						// The pane gets the corrected interval as MajorStep, for example Min 0,
						// Max 200, Interval 0 gives a step of 40.
						chart.GraphPane.XAxis.Scale.MajorStep = this.qsEventsChartCtrl1.XAxisEvents.Interval;
					}
					break;
				// CUSTOM changes nothing, so its pane keeps its current scale.
				case MainForm.ChartType.CUSTOM:
					break;
			} //end of switch
		}
	}
}
