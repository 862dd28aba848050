/*
 * Reads the maximum, minimum and interval typed for the axes of whichever analysis chart is active
 * and checks each text box through CheckScaleValue or CheckLogScaleValue, with bounds and a
 * fallback. Pairs that are in order are committed to that chart's axis objects, and a tick
 * interval is derived and rounded for linear axes. The settled values then go through the scale
 * helpers to the chart. One branch serves each chart control: CNV, ratio, second ratio and events,
 * plus one concentration control shared by three chart types. Each branch handles Y first, then Y2
 * on the concentration control, then X, and unless it returns early it ends with
 * SetTicksBasedOnLinearLogScale. Any rejected value or out-of-order stored pair returns at once,
 * so axes handled earlier stay committed and later axes are left untouched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.Remoting;
using System.Drawing.Drawing2D;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Validates the typed limits and tick interval of whichever analysis chart is active,
        /// stores them and refreshes the text boxes. Y (and Y2 for concentration) is handled before
        /// X. A rejected value returns at once, so anything already stored for an earlier axis
        /// keeps its new values. UpdateFixedValues controls whether the fixed-scale values are
        /// refreshed from the result.
        /// </summary>
        public void CheckChartMaxMinInterval( QSChart chart, Boolean UpdateFixedValues = false )
        {
            // Scratch values reused for each axis in turn. Each one is overwritten by the out
            // argument of the next check before it is committed.
            double Min = 0.0, Max = 0.0, Interval = 0.0;

            // Only the control matching MainForm.QSMainForm.QSAnalyzeChartType is touched. Any
            // other type falls through and nothing changes.
            if ( MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV )
            {
                // Max and Min read here are replaced by the out values of the checks below before
                // they are used.
                Max = qsCNVChartCtrl1.YAxisCNV.Max;
                // The stored values are read into the scratch variables first. In the log branch
                // Interval never receives an out value, so it keeps the stored interval read on
                // the next line, and that interval is not committed on a log axis.
                Min = qsCNVChartCtrl1.YAxisCNV.Min;
                Interval = qsCNVChartCtrl1.YAxisCNV.Interval;

                // Max is read the same way for both scales. The Min check differs by scale because
                // a log axis needs a positive minimum.
                if ( !CheckScaleValue( qsCNVChartCtrl1.textBoxYMax, 0, 1000000000, qsCNVChartCtrl1.YAxisCNV.MaxDefault, out Max ) )
                {
                    // A false result ends the whole method before any axis object of this chart
                    // has changed. The interval work, the X axis and the tick setup at the end are
                    // all skipped.
                    return;
                }
                // The scale is taken from the live chart axis, not from a setting on YAxisCNV, so
                // the branch follows whatever IsLogarithmic holds at the moment of the call.
                if ( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // A log axis cannot show zero or below, and CheckScaleValue accepts 0 for Max,
                    // so 0 is raised to 1.
                    if ( Max <= 0 )
                    {
                        // Only the scratch Max is raised. The Max text box still shows what was
                        // typed, and nothing later in this branch rewrites that box.
                        Max = 1;
                    }

                    // Lower bound and fallback are MinChartScaleLog rather than the 0 used on a
                    // linear axis.
                    if ( !CheckLogScaleValue( qsCNVChartCtrl1.textBoxYMin, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                    {
                        // Returning here leaves YAxisCNV untouched, because the typed Max has not
                        // been stored yet.
                        return;
                    }
                    // The typed pair is committed only when it is in order; otherwise the stored
                    // Max and Min stay as they were.
                    if ( Min < Max )
                    {
                        // On the log path only Max and Min are written. YAxisCNV.Interval keeps
                        // its earlier value, since a log Y axis never reaches the interval block
                        // further down.
                        qsCNVChartCtrl1.YAxisCNV.Max = Max;
                        qsCNVChartCtrl1.YAxisCNV.Min = Min;
                    }

                    // Checks the stored pair after the commit. Raising Max to Min + 1 (Min 5, Max
                    // 3 becomes Max 6) means a log Y axis on this chart does not reach the order
                    // message below for stored values in the accepted range.
                    if ( qsCNVChartCtrl1.YAxisCNV.Max <= qsCNVChartCtrl1.YAxisCNV.Min )
                    {
                        qsCNVChartCtrl1.YAxisCNV.Max = qsCNVChartCtrl1.YAxisCNV.Min + 1;
                    }
                }
                else
                {
                    // On a linear scale, Min and Interval are read with 0 as the lower bound. A
                    // failure of either returns before anything is committed.
                    if ( !CheckScaleValue( qsCNVChartCtrl1.textBoxYMin, 0, 1000000000, qsCNVChartCtrl1.YAxisCNV.MinDefault, out Min ) )
                    {
                        // A rejected Min returns before the commit, so the typed Max is discarded
                        // and the stored pair stays as it was.
                        return;
                    }

                    if ( !CheckScaleValue( qsCNVChartCtrl1.textBoxYInterval, 0, 1000000000, qsCNVChartCtrl1.YAxisCNV.IntervalDefault, out Interval ) )
                    {
                        // The interval box is validated even when the typed Min and Max will turn
                        // out to be out of order. A rejected interval therefore aborts before
                        // either limit is stored.
                        return;
                    }

                    // Interval is committed only together with an ordered pair, so a typed
                    // interval is dropped when Min >= Max.
                    if ( Min < Max )
                    {
                        // Example: typed Max 200, Min 0 and Interval 0 are all stored here. The
                        // interval block below then replaces the 0 with a fifth of the range, 40.
                        qsCNVChartCtrl1.YAxisCNV.Max = Max;
                        qsCNVChartCtrl1.YAxisCNV.Min = Min;
                        qsCNVChartCtrl1.YAxisCNV.Interval = Interval;
                    }
                }

                // Tests the stored pair, which the typed values replaced only when Min < Max. On
                // failure the boxes are refilled from the chart's current axis, and the method
                // returns before the X axis, fixed values and ticks are touched.
                if ( qsCNVChartCtrl1.YAxisCNV.Max <= qsCNVChartCtrl1.YAxisCNV.Min )
                {
                    // iMin and iMax only build the message text. Double.ToString writes these
                    // values as 0 and 1000000000, so the message ends "between 0 and 1000000000".
                    double iMax = 1000000000, iMin = 0;
                    // The limits quoted in the text come from iMin and iMax, not from the bounds
                    // passed to the checks above. Keep them in step if those change.
                    MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                    // Worked reset: with stored Min 10 and Max 5, both sign tests are false. Min
                    // 10 is then compared with the amplitude chart's minimum, and if they differ
                    // only the Min box is refilled from the chart axis.
                    if ( qsCNVChartCtrl1.YAxisCNV.Min <= 0 )
                    {
                        // The int cast truncates toward zero, so an axis minimum of 2.9 is shown
                        // as 2.
                        qsCNVChartCtrl1.textBoxYMin.Text = ( ( int )( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ) ).ToString( FormatValueString );
                    }
                    // A stored Max of 0 or less refills the Max box from the chart axis maximum.
                    // Like the Min box, the value is truncated to an int and formatted with
                    // FormatValueString.
                    if ( qsCNVChartCtrl1.YAxisCNV.Max <= 0 )
                    {
                        qsCNVChartCtrl1.textBoxYMax.Text = ( ( int )qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // Exactly one of the two boxes is rewritten here, chosen by comparing against
                    // the FAM amplitude chart's Y minimum. This may overwrite a box already reset
                    // above.
                    if ( qsCNVChartCtrl1.YAxisCNV.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisY.Minimum )
                    {
                        // This is an exact double comparison with a control on another panel.
                        // qsFAM_VICChartsCtrl1 and its amplitude chart must be in place whenever
                        // this reset runs.
                        qsCNVChartCtrl1.textBoxYMin.Text = ( ( int )qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ).ToString( FormatValueString );
                    }
                    else
                    {
                        qsCNVChartCtrl1.textBoxYMax.Text = ( ( int )qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // This return also skips the Y interval block, so YAxisCNV.Interval keeps
                    // whatever value it held when the test failed.
                    return;
                }

                // Only a linear Y axis gets a checked tick interval; a log Y axis skips this
                // block.
                if ( !qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // An interval of 0 is replaced by a fifth of the range, rounded to a whole
                    // number: Min 0, Max 100 gives 20. Math.Round rounds halves to even, so a
                    // range of 12.5 gives 2.5 and then 2. A range under 2.5 rounds to 0, which
                    // Math.Max lifts to MinChartScaleLog.
                    if ( qsCNVChartCtrl1.YAxisCNV.Interval <= 0 )
                    {
                        // Only a stored interval of 0 or less reaches this step. A positive typed
                        // interval is kept as typed, even if it is not a whole number, and goes
                        // straight on to the significant-figure rounding.
                        qsCNVChartCtrl1.YAxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min ) / 5 ) ); // 5 is 5 tic marks
                    }

                    // Rounded copy used for display and for the final interval. The tick-count
                    // test below still divides by the unrounded value.
                    double TempYInterval = MathHelper.RoundToSignificantFigures( qsCNVChartCtrl1.YAxisCNV.Interval, MaxSignificantDigits );

                    // Written before the tick-count test, which may overwrite it.
                    qsCNVChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );

                    // Range divided by interval is the tick count. Outside MinimumTicMarks to
                    // MaximumTicMarks, the interval is recomputed from DefaultTicMarks with the
                    // same whole-number rounding and MinChartScaleLog floor. The division relies
                    // on Interval being positive after the step above.
                    if ( ( qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min ) / qsCNVChartCtrl1.YAxisCNV.Interval > MaximumTicMarks ||
                        ( qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min ) / qsCNVChartCtrl1.YAxisCNV.Interval < MinimumTicMarks )
                    {
                        // Example: Min 0, Max 1000 and a typed interval of 1 give a tick count of
                        // 1000. If that is above MaximumTicMarks, the interval becomes
                        // Math.Round(1000 / DefaultTicMarks), with MinChartScaleLog as the floor.
                        qsCNVChartCtrl1.YAxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                        // The rounded copy is recomputed from the replacement interval so that the
                        // box text and the value stored just after the block agree.
                        TempYInterval = MathHelper.RoundToSignificantFigures( qsCNVChartCtrl1.YAxisCNV.Interval, MaxSignificantDigits );
                        qsCNVChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );
                    }
                    // The stored interval is the rounded one, whichever path set it.
                    qsCNVChartCtrl1.YAxisCNV.Interval = TempYInterval;
                }

                // The X axis is validated only when checkBoxValue is checked. Otherwise only its
                // label spacing is reset in the else branch.
                if ( qsCNVChartCtrl1.checkBoxValue.Checked )
                {
                    // The X values live in XAxisCNV, a separate object from YAxisCNV, so the Y
                    // commit above leaves them as they were.
                    Max = qsCNVChartCtrl1.XAxisCNV.Max;
                    Min = qsCNVChartCtrl1.XAxisCNV.Min;
                    Interval = qsCNVChartCtrl1.XAxisCNV.Interval;

                    // A rejected X value returns here after the Y values have already been stored
                    // and rounded, and before SetTicksBasedOnLinearLogScale runs.
                    if ( !CheckScaleValue( qsCNVChartCtrl1.textBoxXMax, 0, 1000000000, qsCNVChartCtrl1.XAxisCNV.MaxDefault, out Max ) )
                    {
                        return;
                    }
                    // Unlike the Y axis, the log X branch neither raises a Max of 0 nor forces Max
                    // above Min, so an out-of-order stored pair reaches the message below.
                    if ( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // The X log minimum uses the same MinChartScaleLog bound and fallback as
                        // this chart's Y log minimum.
                        if ( !CheckLogScaleValue( qsCNVChartCtrl1.textBoxXMin, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                        {
                            // A rejected X minimum leaves XAxisCNV as it was, because nothing on X
                            // is stored until both the Max and the Min checks pass.
                            return;
                        }
                        // A typed Max of 0 still passes CheckScaleValue, whose lower bound is 0.
                        // It then fails this test for any Min above 0, so the stored X pair is
                        // kept.
                        if ( Min < Max )
                        {
                            qsCNVChartCtrl1.XAxisCNV.Max = Max;
                            qsCNVChartCtrl1.XAxisCNV.Min = Min;
                        }
                    }
                    else
                    {
                        // The linear X minimum falls back to XAxisCNV.MinDefault. The log path
                        // uses MinChartScaleLog instead.
                        if ( !CheckScaleValue( qsCNVChartCtrl1.textBoxXMin, 0, 1000000000, qsCNVChartCtrl1.XAxisCNV.MinDefault, out Min ) )
                        {
                            return;
                        }

                        // As on Y, the X interval box is checked before the typed pair is
                        // compared. A failure here returns with nothing stored for X.
                        if ( !CheckScaleValue( qsCNVChartCtrl1.textBoxXInterval, 0, 1000000000, qsCNVChartCtrl1.XAxisCNV.IntervalDefault, out Interval ) )
                        {
                            return;
                        }

                        // Example: typed Max 50 and Min 60 fail this test, so the typed interval
                        // is dropped along with them and the stored X values stay in use.
                        if ( Min < Max )
                        {
                            qsCNVChartCtrl1.XAxisCNV.Max = Max;
                            qsCNVChartCtrl1.XAxisCNV.Min = Min;
                            qsCNVChartCtrl1.XAxisCNV.Interval = Interval;
                        }
                    }

                    // This tests the stored X pair, not the typed one. When typed values were out
                    // of order but the stored pair is fine, no message appears and processing
                    // continues with the stored values.
                    if ( qsCNVChartCtrl1.XAxisCNV.Max <= qsCNVChartCtrl1.XAxisCNV.Min )
                    {
                        // The message text and its limits match the Y check exactly. Only the box
                        // reset that follows uses the X axis.
                        double iMax = 1000000000, iMin = 0;
                        MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                        // Same reset as for the Y axis, using the X limits of this chart and of
                        // the amplitude chart.
                        if ( qsCNVChartCtrl1.XAxisCNV.Min <= 0 )
                        {
                            qsCNVChartCtrl1.textBoxXMin.Text = ( ( int )( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }

                        // A stored X Max of 0 or below refills the Max box from the chart's
                        // current X maximum, truncated to an int.
                        if ( qsCNVChartCtrl1.XAxisCNV.Max <= 0 )
                        {
                            qsCNVChartCtrl1.textBoxXMax.Text = ( ( int )( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }

                        // Exactly one of the two X boxes is rewritten by this if/else, even when
                        // one of the sign tests above has already set it.
                        if ( qsCNVChartCtrl1.XAxisCNV.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisX.Minimum )
                        {
                            qsCNVChartCtrl1.textBoxXMin.Text = ( ( int )( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }
                        else
                        {
                            qsCNVChartCtrl1.textBoxXMax.Text = ( ( int )( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }

                        // Nothing in this method has touched the chart's X axis when this return
                        // runs. UpdateAxis and the label settings are skipped, so the chart keeps
                        // its previous X scale.
                        return;
                    }

                    // The stored X pair is known to be in order here, because the test above
                    // returns otherwise. The divisions below therefore see a positive range.
                    if ( !qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // Same interval rule as for the Y axis: a fifth of the range as a whole
                        // number, floored at MinChartScaleLog.
                        if ( qsCNVChartCtrl1.XAxisCNV.Interval <= 0 )
                        {
                            // Example: Min 0, Max 37 gives 7.4, which Math.Round takes to 7. A
                            // typed positive interval skips this step.
                            qsCNVChartCtrl1.XAxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min ) / 5 ) ); // 5 is 5 tic marks
                        }

                        // MaxSignificantDigits is used for every interval rounding in this method.
                        // Changing it alters the displayed and stored intervals of all the charts
                        // handled here.
                        double TempXInterval = MathHelper.RoundToSignificantFigures( qsCNVChartCtrl1.XAxisCNV.Interval, MaxSignificantDigits );

                        qsCNVChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );

                        // With Min 0, Max 100 and a derived interval of 20, the quotient is 5.
                        // Whether the fallback runs depends only on where 5 falls against
                        // MinimumTicMarks and MaximumTicMarks.
                        if ( ( qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min ) / qsCNVChartCtrl1.XAxisCNV.Interval > MaximumTicMarks ||
                            ( qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min ) / qsCNVChartCtrl1.XAxisCNV.Interval < MinimumTicMarks )
                        {
                            // The fallback keeps the whole-number rounding. A quotient of 0.5 or
                            // less rounds to 0, which Math.Max then lifts to MinChartScaleLog.
                            qsCNVChartCtrl1.XAxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                            TempXInterval = MathHelper.RoundToSignificantFigures( qsCNVChartCtrl1.XAxisCNV.Interval, MaxSignificantDigits );
                            qsCNVChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );
                        }
                        // From here on XAxisCNV.Interval holds the rounded value, and that is what
                        // CheckManualAxesScale and the calls after it receive.
                        qsCNVChartCtrl1.XAxisCNV.Interval = TempXInterval;
                    }
                    else
                    {
                        // A log X axis is given interval 0, the chart library's automatic setting,
                        // and that 0 is what the calls below receive.
                        qsCNVChartCtrl1.XAxisCNV.Interval = 0;
                    }

                    // The five flags here match the first five passed to RecalculateAxesScale on
                    // the next line, so change them together. Both calls need the finished Max,
                    // Min and Interval, so they follow the interval correction.
                    CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsCNVChartCtrl1.chart, qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval, false, false, false, true, false );
                    // The chart type comes from MainForm.QSMainForm again rather than from a
                    // branch constant, so both calls see the value that chose this branch. The
                    // first and sixth RecalculateAxesScale flags are false in every call in this
                    // method.
                    RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsCNVChartCtrl1.chart, false, false, false, true, false, false );

                    // Fixed values are refreshed only on request. They come before
                    // SetAxisScaleInfoLog/Linear, which read the Fixed fields by ref.
                    if ( UpdateFixedValues )
                    {
                        // The X axis uses the same checkBoxFixedYScale and checkBoxAutoYScale
                        // settings as the Y axis.
                        SetFixedValues( qsCNVChartCtrl1.checkBoxFixedYScale.Checked, qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                   qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                                   ref qsCNVChartCtrl1.XAxisCNV.FixedMax, ref qsCNVChartCtrl1.XAxisCNV.FixedMin, ref qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                                   ref qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, ref qsCNVChartCtrl1.XAxisCNV.FixedMinLog );
                    }

                    // IsLogarithmic is read from the chart again here, after RecalculateAxesScale
                    // has run, rather than reusing the earlier test.
                    if ( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // Log and linear keep separate stored values (MaxLog/MinLog against
                        // Max/Min/Interval). Only the set for the current scale is rewritten
                        // through the out arguments.
                        SetAxisScaleInfoLog( qsCNVChartCtrl1.checkBoxAutoYScale.Checked, qsCNVChartCtrl1.checkBoxFixedYScale.Checked, qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsCNVChartCtrl1.XAxisCNV.MaxLog, qsCNVChartCtrl1.XAxisCNV.MinLog,
                                  ref qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, ref qsCNVChartCtrl1.XAxisCNV.FixedMinLog,
                                  out qsCNVChartCtrl1.XAxisCNV.MaxLog, out qsCNVChartCtrl1.XAxisCNV.MinLog );
                    }
                    else
                    {
                        // Max, Min and Interval go in by value and come back by out, so the call
                        // works from the values held before it runs.
                        SetAxisScaleInfoLinear( qsCNVChartCtrl1.checkBoxAutoYScale.Checked, qsCNVChartCtrl1.checkBoxFixedYScale.Checked, qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                                  ref qsCNVChartCtrl1.XAxisCNV.FixedMax, ref qsCNVChartCtrl1.XAxisCNV.FixedMin, ref qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                                  out qsCNVChartCtrl1.XAxisCNV.Max, out qsCNVChartCtrl1.XAxisCNV.Min, out qsCNVChartCtrl1.XAxisCNV.Interval );
                    }

                    // Refills the boxes from the values just settled, so the user sees what was
                    // actually applied.
                    SetTextBoxAxisScaleInfo( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                             qsCNVChartCtrl1.textBoxXMax, qsCNVChartCtrl1.textBoxXMin, qsCNVChartCtrl1.textBoxXInterval,
                                             qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                                             qsCNVChartCtrl1.XAxisCNV.MaxLog, qsCNVChartCtrl1.XAxisCNV.MinLog );

                    // The Fixed fields are passed in as values and written back through out.
                    // UpdateFixedValues is passed along as well.
                    SetFixedAxisScaleInfo( UpdateFixedValues, qsCNVChartCtrl1.checkBoxFixedYScale.Checked, qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                           qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                                           qsCNVChartCtrl1.XAxisCNV.FixedMax, qsCNVChartCtrl1.XAxisCNV.FixedMin, qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                                           qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, qsCNVChartCtrl1.XAxisCNV.FixedMinLog,
                                           out qsCNVChartCtrl1.XAxisCNV.FixedMax, out qsCNVChartCtrl1.XAxisCNV.FixedMin, out qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                                           out qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, out qsCNVChartCtrl1.XAxisCNV.FixedMinLog );

                    // Applies the settled values to the chart axis. It must come after
                    // SetAxisScaleInfo, which may replace them.
                    UpdateAxis( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                                qsCNVChartCtrl1.XAxisCNV.MaxLog, qsCNVChartCtrl1.XAxisCNV.MinLog );

                    // Labels follow the axis interval and offset set by UpdateAxis, so this has to
                    // run after it.
                    qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval;
                    // The offset is copied together with the interval, so the labels use the same
                    // spacing and offset that UpdateAxis left on the axis.
                    qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IntervalOffset;
                }
                else
                {
                    // Without manual X scaling, a log X axis goes back to interval 0, the chart's
                    // automatic setting.
                    if ( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // Only the chart axis is changed here. XAxisCNV keeps its stored values,
                        // so they are available again the next time manual X scaling is switched
                        // on.
                        qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval = 0;
                    }

                    // Label interval 1 with offset 1. It is written only when it differs, so
                    // repeated calls leave the chart unchanged.
                    if ( qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval != 1 )
                    {
                        // The pair is written only when the interval differs from 1. If the
                        // interval is already 1, the offset is left unchanged even when it is not
                        // 1.
                        qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = 1;
                        qsCNVChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Runs whether or not X was scaled manually, but not after any of the early
                // returns above.
                SetTicksBasedOnLinearLogScale( qsCNVChartCtrl1.chart, null );
            }
            else if ( MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO )
            {
                // Same sequence as the CNV branch, on the ratio control.
                Max = qsRatioChartCtrl1.YAxisRatio.Max;
                // As in the CNV branch, these reads are replaced by the out values of the checks
                // before they are used. The only exception is Interval on the log path, where it
                // is simply left unused.
                Min = qsRatioChartCtrl1.YAxisRatio.Min;
                Interval = qsRatioChartCtrl1.YAxisRatio.Interval;

                // Ratio Y Max uses the same 0 to 1000000000 bounds as the other charts, with
                // YAxisRatio.MaxDefault as the fallback.
                if ( !CheckScaleValue( qsRatioChartCtrl1.textBoxYMax, 0, 1000000000, qsRatioChartCtrl1.YAxisRatio.MaxDefault, out Max ) )
                {
                    // Nothing has been stored yet, so returning here leaves both ratio axes as
                    // they were.
                    return;
                }

                if ( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // Unlike the CNV branch, this corrects the stored Max, not the typed one. The
                    // typed Max replaces it below when Min < Max.
                    if ( qsRatioChartCtrl1.YAxisRatio.Max <= 0 )
                    {
                        // Example: a stored Max of 0 becomes 1 here. If the typed pair is then out
                        // of order, the Min + 1 step below compares this 1 with the stored Min.
                        qsRatioChartCtrl1.YAxisRatio.Max = 1;
                    }

                    // The ratio log minimum uses the same bound and fallback as the CNV Y log
                    // minimum.
                    if ( !CheckLogScaleValue( qsRatioChartCtrl1.textBoxYMin, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                    {
                        // A rejected minimum returns after the stored Max may already have been
                        // raised to 1, because that write happens before this check.
                        return;
                    }
                    // The comparison uses the scratch Max from the text box, not the stored Max
                    // that may just have been raised, so a typed Max of 0 fails it for any Min
                    // above 0.
                    if ( Min < Max )
                    {
                        qsRatioChartCtrl1.YAxisRatio.Max = Max;
                        qsRatioChartCtrl1.YAxisRatio.Min = Min;
                    }

                    // Same Min + 1 correction as for CNV: Min 5, Max 3 becomes Max 6.
                    if ( qsRatioChartCtrl1.YAxisRatio.Max <= qsRatioChartCtrl1.YAxisRatio.Min )
                    {
                        qsRatioChartCtrl1.YAxisRatio.Max = qsRatioChartCtrl1.YAxisRatio.Min + 1;
                    }
                }
                else
                {
                    // The linear ratio minimum has 0 as its lower bound and YAxisRatio.MinDefault
                    // as its fallback, matching the CNV branch.
                    if ( !CheckScaleValue( qsRatioChartCtrl1.textBoxYMin, 0, 1000000000, qsRatioChartCtrl1.YAxisRatio.MinDefault, out Min ) )
                    {
                        return;
                    }

                    if ( !CheckScaleValue( qsRatioChartCtrl1.textBoxYInterval, 0, 1000000000, qsRatioChartCtrl1.YAxisRatio.IntervalDefault, out Interval ) )
                    {
                        // A rejected interval aborts with nothing stored for the ratio Y axis.
                        return;
                    }

                    // Example: typed Max 4, Min 1 and Interval 0.5 are stored together. Typed Max
                    // 1 and Min 4 store none of the three.
                    if ( Min < Max )
                    {
                        qsRatioChartCtrl1.YAxisRatio.Max = Max;
                        qsRatioChartCtrl1.YAxisRatio.Min = Min;
                        qsRatioChartCtrl1.YAxisRatio.Interval = Interval;
                    }
                }

                // Tests the stored pair. On failure the boxes are reset as in the CNV branch and
                // nothing further is applied.
                if ( qsRatioChartCtrl1.YAxisRatio.Max <= qsRatioChartCtrl1.YAxisRatio.Min )
                {
                    double iMax = 1000000000, iMin = 0;
                    MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                    // The sign tests use the stored values. With stored Min 0 and Max 0, both
                    // boxes are refilled before the amplitude comparison rewrites one of them
                    // again.
                    if ( qsRatioChartCtrl1.YAxisRatio.Min <= 0 )
                    {
                        qsRatioChartCtrl1.textBoxYMin.Text = ( ( int )qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ).ToString( FormatValueString );
                    }
                    if ( qsRatioChartCtrl1.YAxisRatio.Max <= 0 )
                    {
                        qsRatioChartCtrl1.textBoxYMax.Text = ( ( int )qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // The comparison target is the FAM amplitude chart, even on the ratio chart,
                    // so that control is read on every reset.
                    if ( qsRatioChartCtrl1.YAxisRatio.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisY.Minimum )
                    {
                        qsRatioChartCtrl1.textBoxYMin.Text = ( ( int )qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ).ToString( FormatValueString );
                    }
                    else
                    {
                        qsRatioChartCtrl1.textBoxYMax.Text = ( ( int )qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // After this return no interval, X, fixed-value or tick work runs for the
                    // ratio chart.
                    return;
                }

                // A log ratio Y axis keeps its stored interval untouched, because its path never
                // reads the interval box.
                if ( !qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // Only an interval of 0 or less is derived. That includes a typed 0, which
                    // CheckScaleValue accepts because its lower bound is 0.
                    if ( qsRatioChartCtrl1.YAxisRatio.Interval <= 0 )
                    {
                        // A fifth of the range as a whole number (halves round to even), floored
                        // at MinChartScaleLog.
                        qsRatioChartCtrl1.YAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min ) / 5 ) ); // 5 is 5 tic marks
                    }

                    // This uses the same significant-figure rounding as every other interval in
                    // the method. The result goes to the box before the tick test runs.
                    double TempYInterval = MathHelper.RoundToSignificantFigures( qsRatioChartCtrl1.YAxisRatio.Interval, MaxSignificantDigits );

                    qsRatioChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );

                    if ( ( qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min ) / qsRatioChartCtrl1.YAxisRatio.Interval > MaximumTicMarks ||
                        ( qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min ) / qsRatioChartCtrl1.YAxisRatio.Interval < MinimumTicMarks )
                    {
                        // The fallback does not use the typed interval at all. It depends only on
                        // the stored range and DefaultTicMarks.
                        qsRatioChartCtrl1.YAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                        TempYInterval = MathHelper.RoundToSignificantFigures( qsRatioChartCtrl1.YAxisRatio.Interval, MaxSignificantDigits );
                        qsRatioChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );
                    }
                    qsRatioChartCtrl1.YAxisRatio.Interval = TempYInterval;
                }

                // checkBoxValue on the ratio control decides whether the X axis is validated, as
                // on CNV.
                if ( qsRatioChartCtrl1.checkBoxValue.Checked )
                {
                    Max = qsRatioChartCtrl1.XAxisRatio.Max;
                    Min = qsRatioChartCtrl1.XAxisRatio.Min;
                    Interval = qsRatioChartCtrl1.XAxisRatio.Interval;

                    // The X Max fallback is XAxisRatio.MaxDefault, with the shared 0 to 1000000000
                    // bounds.
                    if ( !CheckScaleValue( qsRatioChartCtrl1.textBoxXMax, 0, 1000000000, qsRatioChartCtrl1.XAxisRatio.MaxDefault, out Max ) )
                    {
                        return;
                    }
                    if ( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // The fallback for this box is MinChartScaleLogDefault, while the lower
                        // bound stays MinChartScaleLog.
                        if ( !CheckLogScaleValue( qsRatioChartCtrl1.textBoxXMin, MinChartScaleLog, 1000000000, MinChartScaleLogDefault, out Min ) )
                        {
                            return;
                        }
                        // Neither Max nor Min is corrected on this log X path, so a typed Max of 0
                        // is simply not committed.
                        if ( Min < Max )
                        {
                            qsRatioChartCtrl1.XAxisRatio.Max = Max;
                            qsRatioChartCtrl1.XAxisRatio.Min = Min;
                        }
                    }
                    else
                    {
                        // The linear X minimum falls back to XAxisRatio.MinDefault. Only the log
                        // path uses MinChartScaleLogDefault.
                        if ( !CheckScaleValue( qsRatioChartCtrl1.textBoxXMin, 0, 1000000000, qsRatioChartCtrl1.XAxisRatio.MinDefault, out Min ) )
                        {
                            return;
                        }

                        if ( !CheckScaleValue( qsRatioChartCtrl1.textBoxXInterval, 0, 1000000000, qsRatioChartCtrl1.XAxisRatio.IntervalDefault, out Interval ) )
                        {
                            return;
                        }

                        // The typed interval is stored only with an ordered pair, as on every
                        // other linear axis in this method.
                        if ( Min < Max )
                        {
                            qsRatioChartCtrl1.XAxisRatio.Max = Max;
                            qsRatioChartCtrl1.XAxisRatio.Min = Min;
                            qsRatioChartCtrl1.XAxisRatio.Interval = Interval;
                        }
                    }

                    // As with CNV, the log X branch has no Max correction, so this can fire on a
                    // log X axis.
                    if ( qsRatioChartCtrl1.XAxisRatio.Max <= qsRatioChartCtrl1.XAxisRatio.Min )
                    {
                        double iMax = 1000000000, iMin = 0;
                        MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                        // As on Y, the sign tests use the stored X values before the amplitude
                        // comparison picks one box to rewrite.
                        if ( qsRatioChartCtrl1.XAxisRatio.Min <= 0 )
                        {
                            qsRatioChartCtrl1.textBoxXMin.Text = ( ( int )( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }

                        if ( qsRatioChartCtrl1.XAxisRatio.Max <= 0 )
                        {
                            qsRatioChartCtrl1.textBoxXMax.Text = ( ( int )( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }

                        // The X reset compares against the FAM amplitude chart's X minimum, the X
                        // counterpart of the Y comparison.
                        if ( qsRatioChartCtrl1.XAxisRatio.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisX.Minimum )
                        {
                            qsRatioChartCtrl1.textBoxXMin.Text = ( ( int )( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }
                        else
                        {
                            qsRatioChartCtrl1.textBoxXMax.Text = ( ( int )( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }

                        // The X values stay as stored, but none of them reach the chart, because
                        // UpdateAxis is skipped.
                        return;
                    }

                    if ( !qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        if ( qsRatioChartCtrl1.XAxisRatio.Interval <= 0 )
                        {
                            // Example: Min 0, Max 12 gives 2.4, which Math.Round takes to 2.
                            qsRatioChartCtrl1.XAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min ) / 5 ) ); // 5 is 5 tic marks
                        }

                        double TempXInterval = MathHelper.RoundToSignificantFigures( qsRatioChartCtrl1.XAxisRatio.Interval, MaxSignificantDigits );

                        qsRatioChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );

                        // Both quotients use the interval just set or typed, before the
                        // significant-figure rounding is stored back.
                        if ( ( qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min ) / qsRatioChartCtrl1.XAxisRatio.Interval > MaximumTicMarks ||
                            ( qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min ) / qsRatioChartCtrl1.XAxisRatio.Interval < MinimumTicMarks )
                        {
                            qsRatioChartCtrl1.XAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                            TempXInterval = MathHelper.RoundToSignificantFigures( qsRatioChartCtrl1.XAxisRatio.Interval, MaxSignificantDigits );
                            qsRatioChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );
                        }
                        // The rounded interval replaces the stored one on both paths, the direct
                        // one and the fallback.
                        qsRatioChartCtrl1.XAxisRatio.Interval = TempXInterval;
                    }
                    else
                    {
                        // Interval 0 lets the chart pick the interval on a log X axis.
                        qsRatioChartCtrl1.XAxisRatio.Interval = 0;
                    }

                    // Same flag pattern as the CNV X axis; keep it matched with the next call.
                    CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsRatioChartCtrl1.chart, qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval, false, false, false, true, false );
                    // The flags are identical to the CNV X call; only the chart argument differs.
                    RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsRatioChartCtrl1.chart, false, false, false, true, false, false );

                    // SetFixedValues receives the X values after the interval correction but
                    // before SetAxisScaleInfoLog or Linear may replace them. It also writes the
                    // Fixed fields by ref.
                    if ( UpdateFixedValues )
                    {
                        SetFixedValues( qsRatioChartCtrl1.checkBoxFixedYScale.Checked, qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                   qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                                   ref qsRatioChartCtrl1.XAxisRatio.FixedMax, ref qsRatioChartCtrl1.XAxisRatio.FixedMin, ref qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                                   ref qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatioChartCtrl1.XAxisRatio.FixedMinLog );
                    }

                    // The ratio control's checkBoxAutoYScale and checkBoxFixedYScale drive the X
                    // call, as on CNV.
                    if ( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        SetAxisScaleInfoLog( qsRatioChartCtrl1.checkBoxAutoYScale.Checked, qsRatioChartCtrl1.checkBoxFixedYScale.Checked, qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsRatioChartCtrl1.XAxisRatio.MaxLog, qsRatioChartCtrl1.XAxisRatio.MinLog,
                                  ref qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatioChartCtrl1.XAxisRatio.FixedMinLog,
                                  out qsRatioChartCtrl1.XAxisRatio.MaxLog, out qsRatioChartCtrl1.XAxisRatio.MinLog );
                    }
                    else
                    {
                        SetAxisScaleInfoLinear( qsRatioChartCtrl1.checkBoxAutoYScale.Checked, qsRatioChartCtrl1.checkBoxFixedYScale.Checked, qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                                  ref qsRatioChartCtrl1.XAxisRatio.FixedMax, ref qsRatioChartCtrl1.XAxisRatio.FixedMin, ref qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                                  out qsRatioChartCtrl1.XAxisRatio.Max, out qsRatioChartCtrl1.XAxisRatio.Min, out qsRatioChartCtrl1.XAxisRatio.Interval );
                    }

                    // The boxes show the values that SetAxisScaleInfoLog or Linear has just
                    // produced. The log pair is passed even on a linear axis, and the log flag
                    // selects between them.
                    SetTextBoxAxisScaleInfo( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                             qsRatioChartCtrl1.textBoxXMax, qsRatioChartCtrl1.textBoxXMin, qsRatioChartCtrl1.textBoxXInterval,
                                             qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                                             qsRatioChartCtrl1.XAxisRatio.MaxLog, qsRatioChartCtrl1.XAxisRatio.MinLog );

                    // This call runs whether or not UpdateFixedValues is set, because the flag is
                    // passed as an argument instead of guarding the call.
                    SetFixedAxisScaleInfo( UpdateFixedValues, qsRatioChartCtrl1.checkBoxFixedYScale.Checked, qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                           qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                                           qsRatioChartCtrl1.XAxisRatio.FixedMax, qsRatioChartCtrl1.XAxisRatio.FixedMin, qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                                           qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, qsRatioChartCtrl1.XAxisRatio.FixedMinLog,
                                           out qsRatioChartCtrl1.XAxisRatio.FixedMax, out qsRatioChartCtrl1.XAxisRatio.FixedMin, out qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                                           out qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, out qsRatioChartCtrl1.XAxisRatio.FixedMinLog );

                    // UpdateAxis receives both the linear triple and the log pair for the ratio X
                    // axis, and reads the chart's own state to tell them apart.
                    UpdateAxis( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                                qsRatioChartCtrl1.XAxisRatio.MaxLog, qsRatioChartCtrl1.XAxisRatio.MinLog );

                    // This runs after UpdateAxis, so the label interval copies the axis interval
                    // that call has just set.
                    qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval;
                    qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IntervalOffset;
                }
                else
                {
                    // Same reset of a log X axis to the automatic interval when manual X scaling
                    // is off.
                    if ( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // Only the chart axis is reset. XAxisRatio keeps its stored values.
                        qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval = 0;
                    }

                    // Repeated calls with the label interval already at 1 change nothing, not even
                    // an offset that differs from 1.
                    if ( qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval != 1 )
                    {
                        qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = 1;
                        qsRatioChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Reached only when neither the Y path nor the X path has returned early.
                SetTicksBasedOnLinearLogScale( qsRatioChartCtrl1.chart, null );
            }
            else if ( MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2 )
            {
                // Same sequence as the ratio branch, on the second ratio control, which also keeps
                // its axes in YAxisRatio and XAxisRatio.
                Max = qsRatio2ChartCtrl1.YAxisRatio.Max;
                // The second ratio control has its own YAxisRatio object and text boxes. Nothing
                // here is shared with qsRatioChartCtrl1.
                Min = qsRatio2ChartCtrl1.YAxisRatio.Min;
                Interval = qsRatio2ChartCtrl1.YAxisRatio.Interval;
                // The steps match the ratio branch one for one. A change to one branch needs the
                // same edit in the other to keep the two alike.
                if ( !CheckScaleValue( qsRatio2ChartCtrl1.textBoxYMax, 0, 1000000000, qsRatio2ChartCtrl1.YAxisRatio.MaxDefault, out Max ) )
                {
                    // Returning here leaves both axes of the second ratio chart unchanged.
                    return;
                }

                if ( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // As in the ratio branch, the stored Max is raised, and the typed one replaces
                    // it below when Min < Max.
                    if ( qsRatio2ChartCtrl1.YAxisRatio.Max <= 0 )
                    {
                        // Only the stored Max is raised. The commit test below still uses the
                        // typed Max, which may be 0.
                        qsRatio2ChartCtrl1.YAxisRatio.Max = 1;
                    }

                    if ( !CheckLogScaleValue( qsRatio2ChartCtrl1.textBoxYMin, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                    {
                        // A rejected minimum returns after the stored Max may already have been
                        // raised to 1.
                        return;
                    }
                    // Example: typed Max 10 and typed Min 0.5 are committed. A typed Max of 0 is
                    // not committed for any Min above 0.
                    if ( Min < Max )
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Max = Max;
                        qsRatio2ChartCtrl1.YAxisRatio.Min = Min;
                    }

                    if ( qsRatio2ChartCtrl1.YAxisRatio.Max <= qsRatio2ChartCtrl1.YAxisRatio.Min )
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Max = qsRatio2ChartCtrl1.YAxisRatio.Min + 1;
                    }
                }
                else
                {
                    // The linear minimum falls back to YAxisRatio.MinDefault on this control.
                    if ( !CheckScaleValue( qsRatio2ChartCtrl1.textBoxYMin, 0, 1000000000, qsRatio2ChartCtrl1.YAxisRatio.MinDefault, out Min ) )
                    {
                        return;
                    }

                    if ( !CheckScaleValue( qsRatio2ChartCtrl1.textBoxYInterval, 0, 1000000000, qsRatio2ChartCtrl1.YAxisRatio.IntervalDefault, out Interval ) )
                    {
                        return;
                    }

                    // The interval is stored only together with an ordered pair, so typed Max 2,
                    // Min 3, Interval 1 stores nothing.
                    if ( Min < Max )
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Max = Max;
                        qsRatio2ChartCtrl1.YAxisRatio.Min = Min;
                        qsRatio2ChartCtrl1.YAxisRatio.Interval = Interval;
                    }
                }

                // Tests the stored pair; on failure the boxes are reset and nothing further is
                // applied.
                if ( qsRatio2ChartCtrl1.YAxisRatio.Max <= qsRatio2ChartCtrl1.YAxisRatio.Min )
                {
                    double iMax = 1000000000, iMin = 0;
                    MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                    // The sign tests use the stored values of this control's YAxisRatio.
                    if ( qsRatio2ChartCtrl1.YAxisRatio.Min <= 0 )
                    {
                        qsRatio2ChartCtrl1.textBoxYMin.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ) ).ToString( FormatValueString );
                    }
                    if ( qsRatio2ChartCtrl1.YAxisRatio.Max <= 0 )
                    {
                        qsRatio2ChartCtrl1.textBoxYMax.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ) ).ToString( FormatValueString );
                    }

                    // This again compares with the FAM amplitude chart's Y minimum, not with
                    // another ratio chart.
                    if ( qsRatio2ChartCtrl1.YAxisRatio.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisY.Minimum )
                    {
                        qsRatio2ChartCtrl1.textBoxYMin.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ) ).ToString( FormatValueString );
                    }
                    else
                    {
                        qsRatio2ChartCtrl1.textBoxYMax.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ) ).ToString( FormatValueString );
                    }

                    // No interval, X or tick work runs for this chart after this return.
                    return;
                }

                if ( !qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // Example: Min 1, Max 11 gives a range of 10 and an interval of 2.
                    if ( qsRatio2ChartCtrl1.YAxisRatio.Interval <= 0 )
                    {
                        // A fifth of the range as a whole number, floored at MinChartScaleLog.
                        qsRatio2ChartCtrl1.YAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min ) / 5 ) ); // 5 is 5 tic marks
                    }

                    // This interval goes to the box before the tick test, and is replaced there if
                    // the test fails.
                    double TempYInterval = MathHelper.RoundToSignificantFigures( qsRatio2ChartCtrl1.YAxisRatio.Interval, MaxSignificantDigits );

                    qsRatio2ChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );

                    // The quotients divide by the unrounded stored interval, which is positive
                    // after the derivation above.
                    if ( ( qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min ) / qsRatio2ChartCtrl1.YAxisRatio.Interval > MaximumTicMarks ||
                        ( qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min ) / qsRatio2ChartCtrl1.YAxisRatio.Interval < MinimumTicMarks )
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                        TempYInterval = MathHelper.RoundToSignificantFigures( qsRatio2ChartCtrl1.YAxisRatio.Interval, MaxSignificantDigits );
                        qsRatio2ChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );
                    }
                    // The rounded value is stored on both paths.
                    qsRatio2ChartCtrl1.YAxisRatio.Interval = TempYInterval;
                }

                // checkBoxValue on the second ratio control gates its X axis.
                if ( qsRatio2ChartCtrl1.checkBoxValue.Checked )
                {
                    Max = qsRatio2ChartCtrl1.XAxisRatio.Max;
                    Min = qsRatio2ChartCtrl1.XAxisRatio.Min;
                    Interval = qsRatio2ChartCtrl1.XAxisRatio.Interval;

                    // The X Max fallback is this control's XAxisRatio.MaxDefault.
                    if ( !CheckScaleValue( qsRatio2ChartCtrl1.textBoxXMax, 0, 1000000000, qsRatio2ChartCtrl1.XAxisRatio.MaxDefault, out Max ) )
                    {
                        return;
                    }
                    if ( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // Unlike the first ratio chart, this X log minimum falls back to
                        // MinChartScaleLog rather than MinChartScaleLogDefault.
                        if ( !CheckLogScaleValue( qsRatio2ChartCtrl1.textBoxXMin, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                        {
                            return;
                        }
                        // No correction precedes this test, so a typed Max of 0 leaves the stored
                        // pair in place.
                        if ( Min < Max )
                        {
                            qsRatio2ChartCtrl1.XAxisRatio.Max = Max;
                            qsRatio2ChartCtrl1.XAxisRatio.Min = Min;
                        }
                    }
                    else
                    {
                        // The linear X minimum falls back to XAxisRatio.MinDefault.
                        if ( !CheckScaleValue( qsRatio2ChartCtrl1.textBoxXMin, 0, 1000000000, qsRatio2ChartCtrl1.XAxisRatio.MinDefault, out Min ) )
                        {
                            return;
                        }

                        if ( !CheckScaleValue( qsRatio2ChartCtrl1.textBoxXInterval, 0, 1000000000, qsRatio2ChartCtrl1.XAxisRatio.IntervalDefault, out Interval ) )
                        {
                            return;
                        }

                        // The interval is committed with the pair or not at all.
                        if ( Min < Max )
                        {
                            qsRatio2ChartCtrl1.XAxisRatio.Max = Max;
                            qsRatio2ChartCtrl1.XAxisRatio.Min = Min;
                            qsRatio2ChartCtrl1.XAxisRatio.Interval = Interval;
                        }
                    }

                    // The log X branch has no Max correction, so this can fire on a log X axis.
                    if ( qsRatio2ChartCtrl1.XAxisRatio.Max <= qsRatio2ChartCtrl1.XAxisRatio.Min )
                    {
                        double iMax = 1000000000, iMin = 0;
                        MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                        // As elsewhere, a stored Min or Max of 0 or below refills its box before
                        // the amplitude comparison.
                        if ( qsRatio2ChartCtrl1.XAxisRatio.Min <= 0 )
                        {
                            qsRatio2ChartCtrl1.textBoxXMin.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }
                        if ( qsRatio2ChartCtrl1.XAxisRatio.Max <= 0 )
                        {
                            qsRatio2ChartCtrl1.textBoxXMax.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }
                        // The X reset compares against the amplitude chart's X minimum.
                        if ( qsRatio2ChartCtrl1.XAxisRatio.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisX.Minimum )
                        {
                            qsRatio2ChartCtrl1.textBoxXMin.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }
                        else
                        {
                            qsRatio2ChartCtrl1.textBoxXMax.Text = ( ( int )( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }

                        // Returning skips UpdateAxis, so the chart's X axis is not changed by this
                        // call.
                        return;
                    }

                    if ( !qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        if ( qsRatio2ChartCtrl1.XAxisRatio.Interval <= 0 )
                        {
                            // Example: Min 0, Max 7 gives 1.4, which Math.Round takes to 1.
                            qsRatio2ChartCtrl1.XAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min ) / 5 ) ); // 5 is 5 tic marks
                        }

                        // This uses the same significant-figure rounding as every other interval
                        // here.
                        double TempXInterval = MathHelper.RoundToSignificantFigures( qsRatio2ChartCtrl1.XAxisRatio.Interval, MaxSignificantDigits );

                        qsRatio2ChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );

                        if ( ( qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min ) / qsRatio2ChartCtrl1.XAxisRatio.Interval > MaximumTicMarks ||
                            ( qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min ) / qsRatio2ChartCtrl1.XAxisRatio.Interval < MinimumTicMarks )
                        {
                            // The fallback uses DefaultTicMarks with the same whole-number
                            // rounding and MinChartScaleLog floor.
                            qsRatio2ChartCtrl1.XAxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                            TempXInterval = MathHelper.RoundToSignificantFigures( qsRatio2ChartCtrl1.XAxisRatio.Interval, MaxSignificantDigits );
                            qsRatio2ChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );
                        }
                        // The stored X interval ends as the rounded value on every linear path.
                        qsRatio2ChartCtrl1.XAxisRatio.Interval = TempXInterval;
                    }
                    else
                    {
                        // Interval 0 lets the chart pick the interval on a log X axis.
                        qsRatio2ChartCtrl1.XAxisRatio.Interval = 0;
                    }

                    // X flag pattern; keep it matched with RecalculateAxesScale on the next line.
                    CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsRatio2ChartCtrl1.chart, qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval, false, false, false, true, false );
                    // These are the same X flags as the CNV and ratio calls.
                    RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsRatio2ChartCtrl1.chart, false, false, false, true, false, false );

                    // Fixed values for this X axis are refreshed only when UpdateFixedValues is
                    // set.
                    if ( UpdateFixedValues )
                    {
                        SetFixedValues( qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked, qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                   qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                                   ref qsRatio2ChartCtrl1.XAxisRatio.FixedMax, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMin, ref qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                                   ref qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog );
                    }

                    // IsLogarithmic is read again after RecalculateAxesScale to choose which value
                    // set is rewritten.
                    if ( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        SetAxisScaleInfoLog( qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked, qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked, qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                qsRatio2ChartCtrl1.XAxisRatio.MaxLog, qsRatio2ChartCtrl1.XAxisRatio.MinLog,
                                ref qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog,
                                out qsRatio2ChartCtrl1.XAxisRatio.MaxLog, out qsRatio2ChartCtrl1.XAxisRatio.MinLog );
                    }
                    else
                    {
                        SetAxisScaleInfoLinear( qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked, qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked, qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                                qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                                                ref qsRatio2ChartCtrl1.XAxisRatio.FixedMax, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMin, ref qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                                                out qsRatio2ChartCtrl1.XAxisRatio.Max, out qsRatio2ChartCtrl1.XAxisRatio.Min, out qsRatio2ChartCtrl1.XAxisRatio.Interval );
                    }

                    // The X boxes are refilled from the values just settled for the second ratio
                    // chart.
                    SetTextBoxAxisScaleInfo( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                             qsRatio2ChartCtrl1.textBoxXMax, qsRatio2ChartCtrl1.textBoxXMin, qsRatio2ChartCtrl1.textBoxXInterval,
                                             qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                                             qsRatio2ChartCtrl1.XAxisRatio.MaxLog, qsRatio2ChartCtrl1.XAxisRatio.MinLog );

                    // The Fixed fields go in by value and come back through out, whatever
                    // UpdateFixedValues holds.
                    SetFixedAxisScaleInfo( UpdateFixedValues, qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked, qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                           qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                                           qsRatio2ChartCtrl1.XAxisRatio.FixedMax, qsRatio2ChartCtrl1.XAxisRatio.FixedMin, qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                                           qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog,
                                           out qsRatio2ChartCtrl1.XAxisRatio.FixedMax, out qsRatio2ChartCtrl1.XAxisRatio.FixedMin, out qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                                           out qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, out qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog );

                    // UpdateAxis runs after SetFixedAxisScaleInfo, so it sees any values that call
                    // changed.
                    UpdateAxis( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                                qsRatio2ChartCtrl1.XAxisRatio.MaxLog, qsRatio2ChartCtrl1.XAxisRatio.MinLog );

                    // The label spacing copies the axis interval set by UpdateAxis.
                    qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval;
                    qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IntervalOffset;
                }
                else
                {
                    // Same reset of a log X axis to the automatic interval when manual X scaling
                    // is off.
                    if ( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // Only a log X axis has its interval reset to 0 here. A linear axis keeps
                        // its chart interval.
                        qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval = 0;
                    }

                    // The label interval and offset are written only when the interval is not
                    // already 1.
                    if ( qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval != 1 )
                    {
                        qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = 1;
                        qsRatio2ChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // This runs only when every check for this chart has passed.
                SetTicksBasedOnLinearLogScale( qsRatio2ChartCtrl1.chart, null );
            }
            else if ( MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS )
            {
                // Unlike the other branches, the Min read here is used by the log corrections
                // below.
                Max = qsEventsChartCtrl1.YAxisEvents.Max;
                // Unlike the other branches, the stored Min read here feeds the log corrections
                // below before CheckLogScaleValue replaces it.
                Min = qsEventsChartCtrl1.YAxisEvents.Min;
                Interval = qsEventsChartCtrl1.YAxisEvents.Interval;

                // Fallback values for the events chart come from the static EventsY and EventsX
                // defaults, not from the axis object.
                if ( !CheckScaleValue( qsEventsChartCtrl1.textBoxYMax, 0, 1000000000, ZenraBex.QSAnalyzeCharts.EventsYMaxDefault, out Max ) )
                {
                    // Nothing on the events axes has changed when this returns.
                    return;
                }

                // A log events Y axis gets three scratch corrections before its minimum is read
                // from the box.
                if ( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // These corrections compare against the Min stored on the axis. Min is then
                    // replaced from the text box, so only the adjusted Max carries forward.
                    // Example: stored Min 3 and typed Max 3 give Max 4; stored Min 0 becomes 1
                    // first.
                    if ( Min <= 0 )
                    {
                        // Example: a stored Min of 0 becomes 1, so the Max <= Min test below
                        // compares with 1.
                        Min = 1;
                    }

                    if ( Max <= 0 )
                    {
                        // A typed Max of 0 passes CheckScaleValue, whose lower bound is 0, and is
                        // raised to 1 here.
                        Max = 1;
                    }

                    if ( Max <= Min )
                    {
                        // Adding 1 keeps the gap unchanged in size. Stored Min 5 and typed Max 1
                        // give Max 2, which is still below Min, so the typed pair may still fail
                        // the commit test.
                        Max += 1;
                    }

                    // Lower bound and fallback are 1, not MinChartScaleLog, so a log count axis
                    // starts at 1 or above.
                    if ( !CheckLogScaleValue( qsEventsChartCtrl1.textBoxYMin, 1, 1000000000, 1, out Min ) )
                    {
                        // A rejected minimum returns with the scratch corrections discarded,
                        // because nothing has been stored yet.
                        return;
                    }
                    // Min here is the typed value. With a corrected Max of 4, any typed Min below
                    // 4 commits the pair.
                    if ( Min < Max )
                    {
                        qsEventsChartCtrl1.YAxisEvents.Max = Max;
                        qsEventsChartCtrl1.YAxisEvents.Min = Min;
                    }

                    // Same Min + 1 correction as in the other charts.
                    if ( qsEventsChartCtrl1.YAxisEvents.Max <= qsEventsChartCtrl1.YAxisEvents.Min )
                    {
                        qsEventsChartCtrl1.YAxisEvents.Max = qsEventsChartCtrl1.YAxisEvents.Min + 1;
                    }
                }
                else
                {
                    // The linear minimum falls back to EventsYMinDefault, with 0 as its lower
                    // bound.
                    if ( !CheckScaleValue( qsEventsChartCtrl1.textBoxYMin, 0, 1000000000, ZenraBex.QSAnalyzeCharts.EventsYMinDefault, out Min ) )
                    {
                        return;
                    }

                    // The events interval falls back to EventsYIntervalDefault.
                    if ( !CheckScaleValue( qsEventsChartCtrl1.textBoxYInterval, 0, 1000000000, ZenraBex.QSAnalyzeCharts.EventsYIntervalDefault, out Interval ) )
                    {
                        return;
                    }

                    // The typed interval is stored only with an ordered pair.
                    if ( Min < Max )
                    {
                        qsEventsChartCtrl1.YAxisEvents.Max = Max;
                        qsEventsChartCtrl1.YAxisEvents.Min = Min;
                        qsEventsChartCtrl1.YAxisEvents.Interval = Interval;
                    }
                }

                // Tests the stored pair; on failure the boxes are reset and nothing further is
                // applied.
                if ( qsEventsChartCtrl1.YAxisEvents.Max <= qsEventsChartCtrl1.YAxisEvents.Min )
                {
                    double iMax = 1000000000, iMin = 0;
                    MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                    // The sign tests use the stored YAxisEvents values.
                    if ( qsEventsChartCtrl1.YAxisEvents.Min <= 0 )
                    {
                        qsEventsChartCtrl1.textBoxYMin.Text = ( ( int )qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ).ToString( FormatValueString );
                    }
                    if ( qsEventsChartCtrl1.YAxisEvents.Max <= 0 )
                    {
                        qsEventsChartCtrl1.textBoxYMax.Text = ( ( int )qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // As in the other branches, the comparison target is the FAM amplitude chart's
                    // Y minimum.
                    if ( qsEventsChartCtrl1.YAxisEvents.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisY.Minimum )
                    {
                        qsEventsChartCtrl1.textBoxYMin.Text = ( ( int )qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ).ToString( FormatValueString );
                    }
                    else
                    {
                        qsEventsChartCtrl1.textBoxYMax.Text = ( ( int )qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // No interval, X or tick work runs for the events chart after this return.
                    return;
                }

                if ( !qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // Example: Min 0, Max 500 gives an interval of 100.
                    if ( qsEventsChartCtrl1.YAxisEvents.Interval <= 0 )
                    {
                        // A fifth of the range as a whole number, floored at MinChartScaleLog.
                        qsEventsChartCtrl1.YAxisEvents.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min ) / 5 ) ); // 5 is 5 tic marks
                    }

                    // Same significant-figure rounding as the other charts. The box is written
                    // before the tick test.
                    double TempYInterval = MathHelper.RoundToSignificantFigures( qsEventsChartCtrl1.YAxisEvents.Interval, MaxSignificantDigits );

                    qsEventsChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );

                    if ( ( qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min ) / qsEventsChartCtrl1.YAxisEvents.Interval > MaximumTicMarks ||
                        ( qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min ) / qsEventsChartCtrl1.YAxisEvents.Interval < MinimumTicMarks )
                    {
                        // Example: range 500 with a typed interval of 1 gives a count of 500. If
                        // that is above MaximumTicMarks, the interval becomes Math.Round(500 /
                        // DefaultTicMarks), with MinChartScaleLog as the floor.
                        qsEventsChartCtrl1.YAxisEvents.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                        TempYInterval = MathHelper.RoundToSignificantFigures( qsEventsChartCtrl1.YAxisEvents.Interval, MaxSignificantDigits );
                        qsEventsChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );
                    }
                    // The rounded value is what stays in YAxisEvents.Interval.
                    qsEventsChartCtrl1.YAxisEvents.Interval = TempYInterval;
                }

                // Manual X scaling on the events chart is gated by its own checkBoxValue.
                if ( qsEventsChartCtrl1.checkBoxValue.Checked )
                {
                    Max = qsEventsChartCtrl1.XAxisEvents.Max;
                    Min = qsEventsChartCtrl1.XAxisEvents.Min;
                    Interval = qsEventsChartCtrl1.XAxisEvents.Interval;

                    // The X Max fallback is the static EventsXMaxDefault rather than a value on
                    // XAxisEvents.
                    if ( !CheckScaleValue( qsEventsChartCtrl1.textBoxXMax, 0, 1000000000, ZenraBex.QSAnalyzeCharts.EventsXMaxDefault, out Max ) )
                    {
                        return;
                    }
                    if ( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // The X log minimum is bounded below by 1 but falls back to
                        // MinChartScaleLog.
                        if ( !CheckLogScaleValue( qsEventsChartCtrl1.textBoxXMin, 1, 1000000000, MinChartScaleLog, out Min ) )
                        {
                            // A false result returns with XAxisEvents unchanged.
                            return;
                        }
                        // Example: typed Max 100 and Min 1 are committed. A typed Max of 0 is not,
                        // because 1 < 0 is false.
                        if ( Min < Max )
                        {
                            qsEventsChartCtrl1.XAxisEvents.Max = Max;
                            qsEventsChartCtrl1.XAxisEvents.Min = Min;
                        }
                    }
                    else
                    {
                        // The linear X minimum falls back to EventsXMinDefault.
                        if ( !CheckScaleValue( qsEventsChartCtrl1.textBoxXMin, 0, 1000000000, ZenraBex.QSAnalyzeCharts.EventsXMinDefault, out Min ) )
                        {
                            return;
                        }

                        // The X interval falls back to EventsXIntervalDefault.
                        if ( !CheckScaleValue( qsEventsChartCtrl1.textBoxXInterval, 0, 1000000000, ZenraBex.QSAnalyzeCharts.EventsXIntervalDefault, out Interval ) )
                        {
                            return;
                        }

                        // All three X values are committed together, or none of them.
                        if ( Min < Max )
                        {
                            qsEventsChartCtrl1.XAxisEvents.Max = Max;
                            qsEventsChartCtrl1.XAxisEvents.Min = Min;
                            qsEventsChartCtrl1.XAxisEvents.Interval = Interval;
                        }
                    }

                    // The log X branch has no Max correction, so this can fire on a log X axis.
                    if ( qsEventsChartCtrl1.XAxisEvents.Max <= qsEventsChartCtrl1.XAxisEvents.Min )
                    {
                        double iMax = 1000000000, iMin = 0;
                        MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                        // A stored X Min of 0 or below refills its box from the chart's X minimum.
                        if ( qsEventsChartCtrl1.XAxisEvents.Min <= 0 )
                        {
                            qsEventsChartCtrl1.textBoxXMin.Text = ( ( int )( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }

                        if ( qsEventsChartCtrl1.XAxisEvents.Max <= 0 )
                        {
                            qsEventsChartCtrl1.textBoxXMax.Text = ( ( int )( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }

                        // The X reset compares against the amplitude chart's X minimum, like the
                        // other charts.
                        if ( qsEventsChartCtrl1.XAxisEvents.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisX.Minimum )
                        {
                            qsEventsChartCtrl1.textBoxXMin.Text = ( ( int )( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Minimum ) ).ToString( FormatValueString );
                        }
                        else
                        {
                            qsEventsChartCtrl1.textBoxXMax.Text = ( ( int )( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Maximum ) ).ToString( FormatValueString );
                        }

                        // The chart's X axis is not changed by this call once this returns.
                        return;
                    }

                    if ( !qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        if ( qsEventsChartCtrl1.XAxisEvents.Interval <= 0 )
                        {
                            // Example: Min 0, Max 24 gives 4.8, which Math.Round takes to 5.
                            qsEventsChartCtrl1.XAxisEvents.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min ) / 5 ) ); // 5 is 5 tic marks
                        }

                        double TempXInterval = MathHelper.RoundToSignificantFigures( qsEventsChartCtrl1.XAxisEvents.Interval, MaxSignificantDigits );

                        qsEventsChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );

                        // The quotients use the stored interval, which is positive after the
                        // derivation step.
                        if ( ( qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min ) / qsEventsChartCtrl1.XAxisEvents.Interval > MaximumTicMarks ||
                            ( qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min ) / qsEventsChartCtrl1.XAxisEvents.Interval < MinimumTicMarks )
                        {
                            qsEventsChartCtrl1.XAxisEvents.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                            TempXInterval = MathHelper.RoundToSignificantFigures( qsEventsChartCtrl1.XAxisEvents.Interval, MaxSignificantDigits );
                            qsEventsChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );
                        }
                        // The rounded interval is stored on both the direct path and the fallback
                        // path.
                        qsEventsChartCtrl1.XAxisEvents.Interval = TempXInterval;
                    }
                    else
                    {
                        // Interval 0 lets the chart pick the interval on a log X axis.
                        qsEventsChartCtrl1.XAxisEvents.Interval = 0;
                    }

                    // These are the same X flags as the other charts, and they match the first
                    // five flags of RecalculateAxesScale on the next line.
                    CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsEventsChartCtrl1.chart, qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval, false, false, false, true, false );
                    RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsEventsChartCtrl1.chart, false, false, false, true, false, false );

                    // Fixed values are refreshed only on request, before SetAxisScaleInfo reads
                    // them by ref.
                    if ( UpdateFixedValues )
                    {
                        // The events X axis uses checkBoxFixedYScale, as the CNV and ratio X axes
                        // do.
                        SetFixedValues( qsEventsChartCtrl1.checkBoxFixedYScale.Checked, qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                   qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                                   ref qsEventsChartCtrl1.XAxisEvents.FixedMax, ref qsEventsChartCtrl1.XAxisEvents.FixedMin, ref qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                                   ref qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, ref qsEventsChartCtrl1.XAxisEvents.FixedMinLog );
                    }

                    // IsLogarithmic is read again to choose between the log and linear value sets.
                    if ( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        SetAxisScaleInfoLog( qsEventsChartCtrl1.checkBoxAutoYScale.Checked, qsEventsChartCtrl1.checkBoxFixedYScale.Checked, qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsEventsChartCtrl1.XAxisEvents.MaxLog, qsEventsChartCtrl1.XAxisEvents.MinLog,
                                  ref qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, ref qsEventsChartCtrl1.XAxisEvents.FixedMinLog,
                                  out qsEventsChartCtrl1.XAxisEvents.MaxLog, out qsEventsChartCtrl1.XAxisEvents.MinLog );
                    }
                    else
                    {
                        SetAxisScaleInfoLinear( qsEventsChartCtrl1.checkBoxAutoYScale.Checked, qsEventsChartCtrl1.checkBoxFixedYScale.Checked, qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                                  ref qsEventsChartCtrl1.XAxisEvents.FixedMax, ref qsEventsChartCtrl1.XAxisEvents.FixedMin, ref qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                                  out qsEventsChartCtrl1.XAxisEvents.Max, out qsEventsChartCtrl1.XAxisEvents.Min, out qsEventsChartCtrl1.XAxisEvents.Interval );
                    }

                    // The X boxes are refilled from the settled values, so they show what was
                    // applied.
                    SetTextBoxAxisScaleInfo( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                             qsEventsChartCtrl1.textBoxXMax, qsEventsChartCtrl1.textBoxXMin, qsEventsChartCtrl1.textBoxXInterval,
                                             qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                                             qsEventsChartCtrl1.XAxisEvents.MaxLog, qsEventsChartCtrl1.XAxisEvents.MinLog );

                    // This call runs whatever UpdateFixedValues holds, with the flag passed along.
                    SetFixedAxisScaleInfo( UpdateFixedValues, qsEventsChartCtrl1.checkBoxFixedYScale.Checked, qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                           qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                                           qsEventsChartCtrl1.XAxisEvents.FixedMax, qsEventsChartCtrl1.XAxisEvents.FixedMin, qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                                           qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, qsEventsChartCtrl1.XAxisEvents.FixedMinLog,
                                           out qsEventsChartCtrl1.XAxisEvents.FixedMax, out qsEventsChartCtrl1.XAxisEvents.FixedMin, out qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                                           out qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, out qsEventsChartCtrl1.XAxisEvents.FixedMinLog );

                    // This applies the settled X values to the chart after every helper that may
                    // change them has run.
                    UpdateAxis( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                                qsEventsChartCtrl1.XAxisEvents.MaxLog, qsEventsChartCtrl1.XAxisEvents.MinLog );

                    // The label spacing follows the axis interval set by UpdateAxis.
                    qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval;
                    qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IntervalOffset;
                }
                else
                {
                    // Unlike the other charts, a log X axis keeps its interval here when manual X
                    // scaling is off; only the label spacing is reset.
                    if ( qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval != 1 )
                    {
                        // This is written only when the label interval differs from 1, so repeated
                        // calls change nothing.
                        qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = 1;
                        qsEventsChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Runs only when Y and, where enabled, X have passed for the events chart.
                SetTicksBasedOnLinearLogScale( qsEventsChartCtrl1.chart, null );
            }
            else if ( MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION ||
                      MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                      MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION )
            {
                // The three concentration chart types share one control. The Y2 axis is handled
                // between the Y commit and the Y order check.
                Max = qsConcentrationChartCtrl1.YAxis.Max;
                // YAxis is one object for all three concentration types. Only the Y2 axis object
                // changes with the radio buttons.
                Min = qsConcentrationChartCtrl1.YAxis.Min;
                Interval = qsConcentrationChartCtrl1.YAxis.Interval;

                // Y Max uses the same bounds as every other chart, with YAxis.MaxDefault as the
                // fallback.
                if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxYMax, 0, 1000000000, qsConcentrationChartCtrl1.YAxis.MaxDefault, out Max ) )
                {
                    // Returning here leaves both Y and Y2 untouched.
                    return;
                }
                // No Max correction or Min + 1 adjustment on this log Y axis, so an out-of-order
                // pair is left to the order check after the Y2 axis.
                if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    // This log minimum uses the same bound and fallback as the CNV Y log minimum.
                    if ( !CheckLogScaleValue( qsConcentrationChartCtrl1.textBoxYMin, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                    {
                        return;
                    }
                    // With a typed Max of 0 and a typed Min above 0, nothing is stored, and the Y
                    // order check later tests the existing pair.
                    if ( Min < Max )
                    {
                        qsConcentrationChartCtrl1.YAxis.Max = Max;
                        qsConcentrationChartCtrl1.YAxis.Min = Min;
                    }
                }
                else
                {
                    // The linear minimum falls back to YAxis.MinDefault.
                    if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxYMin, 0, 1000000000, qsConcentrationChartCtrl1.YAxis.MinDefault, out Min ) )
                    {
                        return;
                    }

                    // A rejected interval returns before YAxis or any Y2 axis changes.
                    if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxYInterval, 0, 1000000000, qsConcentrationChartCtrl1.YAxis.IntervalDefault, out Interval ) )
                    {
                        return;
                    }

                    // YAxis is committed here, before the Y2 axis is processed. A later return
                    // does not undo this commit.
                    if ( Min < Max )
                    {
                        qsConcentrationChartCtrl1.YAxis.Max = Max;
                        qsConcentrationChartCtrl1.YAxis.Min = Min;
                        qsConcentrationChartCtrl1.YAxis.Interval = Interval;
                    }
                }

                // For FAM_VIC_CONCENTRATION, the Y2 axis is processed only while
                // checkBoxShowY2Axis is checked. For FAM or VIC alone it follows the radio buttons
                // directly.
                if ( MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION )
                {
                    // When checkBoxShowY2Axis is unchecked, the combined chart skips Y2 entirely
                    // and goes on to the Y order check.
                    if ( qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked )
                    {
                        // CNV and None need Enabled and Checked, and the ratio option needs
                        // Visible and Checked. If none matches, the Y2 axis is not touched.
                        if ( qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked )
                        {
                            // The scratch variables are reused for Y2. The Y values are already
                            // stored in YAxis, so nothing is lost.
                            Max = qsConcentrationChartCtrl1.Y2AxisCNV.Max;
                            Min = qsConcentrationChartCtrl1.Y2AxisCNV.Min;
                            Interval = qsConcentrationChartCtrl1.Y2AxisCNV.Interval;


                            // Same validation as the Y axis, against the Y2 boxes and the
                            // Y2AxisCNV values.
                            if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Max, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisCNV.MaxDefault, out Max ) )
                            {
                                // Returning here leaves YAxis committed but skips the Y order
                                // check, the Y interval and the X axis.
                                return;
                            }
                            // AxisY2 has its own IsLogarithmic setting, which is separate from
                            // AxisY.
                            if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                // The Y2 log minimum uses MinChartScaleLog as both its bound and
                                // its fallback.
                                if ( !CheckLogScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                                {
                                    return;
                                }
                                // Only the Y2 pair is committed on the log path.
                                // Y2AxisCNV.Interval is left as it was.
                                if ( Min < Max )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max = Max;
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Min = Min;
                                }
                            }
                            else
                            {
                                // The linear Y2 minimum falls back to Y2AxisCNV.MinDefault.
                                if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisCNV.MinDefault, out Min ) )
                                {
                                    return;
                                }

                                // A rejected Y2 interval returns with YAxis already committed and
                                // Y2AxisCNV untouched.
                                if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisCNV.IntervalDefault, out Interval ) )
                                {
                                    return;
                                }

                                // The Y2 interval is stored only with an ordered Y2 pair.
                                if ( Min < Max )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max = Max;
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Min = Min;
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Interval;
                                }
                            }

                            // On failure only the message is shown and the Y2 boxes are not
                            // refilled. The return also skips the Y order check, the X axis and
                            // SetTicksBasedOnLinearLogScale.
                            if ( qsConcentrationChartCtrl1.Y2AxisCNV.Max <= qsConcentrationChartCtrl1.Y2AxisCNV.Min )
                            {
                                double iMax = 1000000000, iMin = 0;
                                MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                                return;
                            }

                            // The Y2 interval work runs only on a linear Y2 axis. A log Y2 axis
                            // keeps its stored interval.
                            if ( !qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                // CNV Y2 rounds the fifth of the range to a whole number: Min 0,
                                // Max 4 gives 0.8, which becomes 1.
                                if ( qsConcentrationChartCtrl1.Y2AxisCNV.Interval <= 0 )
                                {
                                    // A fifth of the range as a whole number, floored at
                                    // MinChartScaleLog.
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / 5 ) ); // 5 is 5 tic marks
                                }

                                // This interval goes to the Y2 box before the tick test, which may
                                // replace it.
                                double TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisCNV.Interval, MaxSignificantDigits );

                                qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );

                                // The quotients divide by the unrounded Y2 interval.
                                if ( ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval > MaximumTicMarks ||
                                    ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval < MinimumTicMarks )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                                    TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisCNV.Interval, MaxSignificantDigits );
                                    qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );
                                }
                                // The rounded interval is stored on both paths.
                                qsConcentrationChartCtrl1.Y2AxisCNV.Interval = TempYInterval;
                            }

                            // Y2 flag pattern for CNV; the five flags match the first five of
                            // RecalculateAxesScale on the next line.
                            CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval, false, true, true, false, false );
                            // These flags differ from the X pattern in the second and third
                            // positions and leave the fourth false. The sixth flag is false, as in
                            // every call here.
                            RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, false, true, true, false, false, false );

                            if ( UpdateFixedValues )
                            {
                                // The concentration control uses checkBoxFixedScale and
                                // checkBoxAutoScale for every axis, not separate Y and X boxes.
                                SetFixedValues( qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                               qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                               ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                               ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog );
                            }

                            // IsLogarithmic is read from AxisY2 again after RecalculateAxesScale.
                            if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                SetAxisScaleInfoLog( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                          qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog,
                                          ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog,
                                          out qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.MinLog );
                            }
                            else
                            {
                                SetAxisScaleInfoLinear( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                          qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                          ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                          out qsConcentrationChartCtrl1.Y2AxisCNV.Max, out qsConcentrationChartCtrl1.Y2AxisCNV.Min, out qsConcentrationChartCtrl1.Y2AxisCNV.Interval );
                            }

                            // The Y2 boxes are refilled from the values just settled.
                            SetTextBoxAxisScaleInfo( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                                     qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                                     qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                                     qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog );

                            // This runs whatever UpdateFixedValues holds, with the flag passed
                            // along.
                            SetFixedAxisScaleInfo( UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                                   qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                                   qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                                   qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog,
                                                   out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                                   out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog );

                            // Applies the settled Y2 values to the chart's AxisY2.
                            UpdateAxis( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                        qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                        qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog );

                            // don't remove these lines when changing the scales
                            FixForYAxisLogScaleBug( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2 );
                        }
                        else if ( qsConcentrationChartCtrl1.radioButtonShowRatio.Visible && qsConcentrationChartCtrl1.radioButtonShowRatio.Checked )
                        {
                            // The ratio option is tested on Visible, not Enabled. A checked ratio
                            // button that is visible but disabled still selects this path.
                            Max = qsConcentrationChartCtrl1.Y2AxisRatio.Max;
                            Min = qsConcentrationChartCtrl1.Y2AxisRatio.Min;
                            Interval = qsConcentrationChartCtrl1.Y2AxisRatio.Interval;

                            // The Y2 Max fallback is Y2AxisRatio.MaxDefault.
                            if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Max, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisRatio.MaxDefault, out Max ) )
                            {
                                // Returning here leaves YAxis committed and skips the Y order
                                // check and X.
                                return;
                            }
                            if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                // The Y2 log minimum uses the same bound and fallback as the CNV
                                // Y2 path.
                                if ( !CheckLogScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                                {
                                    return;
                                }
                                // Only the pair is committed on a log Y2 axis.
                                if ( Min < Max )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max = Max;
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Min = Min;
                                }
                            }
                            else
                            {
                                // The linear Y2 minimum falls back to Y2AxisRatio.MinDefault.
                                if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisRatio.MinDefault, out Min ) )
                                {
                                    return;
                                }

                                if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisRatio.IntervalDefault, out Interval ) )
                                {
                                    return;
                                }

                                // All three ratio Y2 values are stored together, or none of them.
                                if ( Min < Max )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max = Max;
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Min = Min;
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Interval;
                                }
                            }

                            // As for CNV, a failure shows the message only and returns before the
                            // Y order check and the X axis.
                            if ( qsConcentrationChartCtrl1.Y2AxisRatio.Max <= qsConcentrationChartCtrl1.Y2AxisRatio.Min )
                            {
                                double iMax = 1000000000, iMin = 0;
                                MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                                // Unlike the chart-level Y checks, no box is refilled before this
                                // return.
                                return;
                            }

                            if ( !qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                if ( qsConcentrationChartCtrl1.Y2AxisRatio.Interval <= 0 )
                                {
                                    // Ratio Y2 rounds to a whole number, unlike the Y2AxisConc
                                    // path further down.
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / 5 ) ); // 5 is 5 tic marks
                                }

                                // The same significant-figure rounding is used as on every other
                                // axis.
                                double TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisRatio.Interval, MaxSignificantDigits );

                                qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );

                                // The quotients use the unrounded interval.
                                if ( ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval > MaximumTicMarks ||
                                    ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval < MinimumTicMarks )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                                    TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisRatio.Interval, MaxSignificantDigits );
                                    qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );
                                }
                                // The rounded interval is stored.
                                qsConcentrationChartCtrl1.Y2AxisRatio.Interval = TempYInterval;
                            }

                            // The ratio Y2 pattern differs from CNV in the third and fifth flags;
                            // keep both calls matched.
                            CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval, false, true, false, false, true );
                            // The third flag false and the fifth true set this call apart from the
                            // CNV Y2 call.
                            RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, false, true, false, false, true, false );

                            // Fixed values for ratio Y2 are refreshed only on request.
                            if ( UpdateFixedValues )
                            {
                                SetFixedValues( qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                               qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                               ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                               ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog );
                            }

                            // IsLogarithmic is read again to pick the log or linear value set.
                            if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                SetAxisScaleInfoLog( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                        qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog,
                                        ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog,
                                        out qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.MinLog );
                            }
                            else
                            {
                                SetAxisScaleInfoLinear( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                        qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                        ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                        out qsConcentrationChartCtrl1.Y2AxisRatio.Max, out qsConcentrationChartCtrl1.Y2AxisRatio.Min, out qsConcentrationChartCtrl1.Y2AxisRatio.Interval );
                            }

                            // The Y2 boxes are refilled from the settled ratio values.
                            SetTextBoxAxisScaleInfo( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                                     qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                                     qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                                     qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog );

                            // This runs whatever UpdateFixedValues holds.
                            SetFixedAxisScaleInfo( UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                                   qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                                   qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                                   qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog,
                                                   out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                                   out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog );

                            // Applies the settled ratio values to AxisY2.
                            UpdateAxis( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                        qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                        qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog );

                            // don't remove these lines when changing the scales
                            FixForYAxisLogScaleBug( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2 );
                        }
                        else if ( qsConcentrationChartCtrl1.radioButtonShowNone.Enabled && qsConcentrationChartCtrl1.radioButtonShowNone.Checked )
                        {
                            // Y2AxisConc is the third Y2 object on this control. It is reached
                            // only here, for the combined chart type with None selected.
                            Max = qsConcentrationChartCtrl1.Y2AxisConc.Max;
                            Min = qsConcentrationChartCtrl1.Y2AxisConc.Min;
                            Interval = qsConcentrationChartCtrl1.Y2AxisConc.Interval;

                            // The Y2 Max fallback is Y2AxisConc.MaxDefault.
                            if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Max, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisConc.MaxDefault, out Max ) )
                            {
                                // Returning here leaves YAxis committed and skips the rest.
                                return;
                            }
                            if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                // The log minimum uses the same bound and fallback as the other Y2
                                // paths.
                                if ( !CheckLogScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                                {
                                    return;
                                }
                                // Only the pair is committed on a log Y2 axis.
                                if ( Min < Max )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisConc.Max = Max;
                                    qsConcentrationChartCtrl1.Y2AxisConc.Min = Min;
                                }
                            }
                            else
                            {
                                // The linear minimum falls back to Y2AxisConc.MinDefault.
                                if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisConc.MinDefault, out Min ) )
                                {
                                    return;
                                }

                                // The interval box falls back to Y2AxisConc.IntervalDefault.
                                if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisConc.IntervalDefault, out Interval ) )
                                {
                                    return;
                                }

                                // All three values are stored together, or none of them.
                                if ( Min < Max )
                                {
                                    qsConcentrationChartCtrl1.Y2AxisConc.Max = Max;
                                    qsConcentrationChartCtrl1.Y2AxisConc.Min = Min;
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = Interval;
                                }
                            }

                            // Failure shows the message only; the Y2 boxes keep their text.
                            if ( qsConcentrationChartCtrl1.Y2AxisConc.Max <= qsConcentrationChartCtrl1.Y2AxisConc.Min )
                            {
                                double iMax = 1000000000, iMin = 0;
                                MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                                return;
                            }

                            // Only a linear Y2 axis gets the derived and rounded interval.
                            if ( !qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                if ( qsConcentrationChartCtrl1.Y2AxisConc.Interval <= 0 )
                                {
                                    // No Math.Round on this axis, so the interval may be
                                    // fractional: Min 0, Max 1 gives 0.2, then Math.Max with
                                    // MinChartScaleLog.
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = Math.Max( MinChartScaleLog, ( qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min ) / 5 ); // 5 is 5 tic marks
                                }

                                // The unrounded quotient goes straight into
                                // RoundToSignificantFigures, which is the only rounding the value
                                // gets on this path.
                                double TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisConc.Interval, MaxSignificantDigits );

                                qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );

                                // The tick count uses the stored interval before rounding.
                                if ( ( qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min ) / qsConcentrationChartCtrl1.Y2AxisConc.Interval > MaximumTicMarks ||
                                    ( qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min ) / qsConcentrationChartCtrl1.Y2AxisConc.Interval < MinimumTicMarks )
                                {
                                    // The fallback also skips Math.Round, so the quotient keeps
                                    // any fractional part until Math.Max compares it with
                                    // MinChartScaleLog.
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = Math.Max( MinChartScaleLog, ( qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min ) / DefaultTicMarks ); // 50 is number of tic marks
                                    TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisConc.Interval, MaxSignificantDigits );
                                    qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );
                                }
                                // The rounded value is stored on both paths.
                                qsConcentrationChartCtrl1.Y2AxisConc.Interval = TempYInterval;
                            }

                            // The concentration Y2 pattern sets only the second flag; keep both
                            // calls matched.
                            CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval, false, true, false, false, false );
                            // Only the second flag is true, a pattern that no other call in this
                            // method uses.
                            RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, false, true, false, false, false, false );

                            // Fixed values for the concentration Y2 axis are refreshed only on
                            // request.
                            if ( UpdateFixedValues )
                            {
                                SetFixedValues( qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                               qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                               ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                               ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog );
                            }

                            // IsLogarithmic is read again to choose the value set.
                            if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                            {
                                SetAxisScaleInfoLog( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                          qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, qsConcentrationChartCtrl1.Y2AxisConc.MinLog,
                                          ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog,
                                          out qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, out qsConcentrationChartCtrl1.Y2AxisConc.MinLog );
                            }
                            else
                            {
                                SetAxisScaleInfoLinear( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                          qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                          ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                          out qsConcentrationChartCtrl1.Y2AxisConc.Max, out qsConcentrationChartCtrl1.Y2AxisConc.Min, out qsConcentrationChartCtrl1.Y2AxisConc.Interval );
                            }

                            // The Y2 boxes are refilled from the settled concentration values.
                            SetTextBoxAxisScaleInfo( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                                     qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                                     qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                                     qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, qsConcentrationChartCtrl1.Y2AxisConc.MinLog );

                            // This runs whatever UpdateFixedValues holds.
                            SetFixedAxisScaleInfo( UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                                   qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                                   qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                                   qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog,
                                                   out qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, out qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, out qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                                   out qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog );

                            // Applies the settled concentration values to AxisY2.
                            UpdateAxis( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                        qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                        qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, qsConcentrationChartCtrl1.Y2AxisConc.MinLog );

                            // don't remove these lines when changing the scales
                            FixForYAxisLogScaleBug( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2 );
                        }
                    }
                }
                else if ( qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked )
                {
                    // Outside FAM_VIC_CONCENTRATION there is no None option here, so Y2AxisConc is
                    // processed only for the combined chart.
                    Max = qsConcentrationChartCtrl1.Y2AxisCNV.Max;
                    Min = qsConcentrationChartCtrl1.Y2AxisCNV.Min;
                    // The scratch values are reused for Y2, because YAxis already holds the
                    // committed Y values.
                    Interval = qsConcentrationChartCtrl1.Y2AxisCNV.Interval;

                    // The Y2 Max fallback is Y2AxisCNV.MaxDefault, as in the combined chart's CNV
                    // path.
                    if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Max, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisCNV.MaxDefault, out Max ) )
                    {
                        // As in the combined path, returning here skips the Y order check and the
                        // X axis.
                        return;
                    }
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                    {
                        // Same log minimum bound and fallback as the other Y2 paths.
                        if ( !CheckLogScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                        {
                            return;
                        }
                        // Only the pair is committed on a log Y2 axis.
                        if ( Min < Max )
                        {
                            qsConcentrationChartCtrl1.Y2AxisCNV.Max = Max;
                            qsConcentrationChartCtrl1.Y2AxisCNV.Min = Min;
                        }
                    }
                    else
                    {
                        // The linear minimum falls back to Y2AxisCNV.MinDefault.
                        if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisCNV.MinDefault, out Min ) )
                        {
                            return;
                        }

                        if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisCNV.IntervalDefault, out Interval ) )
                        {
                            return;
                        }

                        // The Y2 interval is stored only with an ordered pair.
                        if ( Min < Max )
                        {
                            qsConcentrationChartCtrl1.Y2AxisCNV.Max = Max;
                            qsConcentrationChartCtrl1.Y2AxisCNV.Min = Min;
                            qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Interval;
                        }
                    }

                    // As above, a failure returns without refilling the Y2 boxes and before the Y
                    // order check.
                    if ( qsConcentrationChartCtrl1.Y2AxisCNV.Max <= qsConcentrationChartCtrl1.Y2AxisCNV.Min )
                    {
                        double iMax = 1000000000, iMin = 0;
                        MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                        // No Y2 box is refilled before this return.
                        return;
                    }

                    if ( !qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                    {
                        if ( qsConcentrationChartCtrl1.Y2AxisCNV.Interval <= 0 )
                        {
                            // Example: Min 0, Max 4 gives 0.8, which Math.Round takes to 1.
                            qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / 5 ) ); // 5 is 5 tic marks
                        }

                        // The same significant-figure rounding is used as on the other axes.
                        double TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisCNV.Interval, MaxSignificantDigits );

                        qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );

                        // The quotients use the unrounded interval.
                        if ( ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval > MaximumTicMarks ||
                            ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval < MinimumTicMarks )
                        {
                            qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                            TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisCNV.Interval, MaxSignificantDigits );
                            qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );
                        }
                        // The rounded interval is stored.
                        qsConcentrationChartCtrl1.Y2AxisCNV.Interval = TempYInterval;
                    }

                    // Same CNV Y2 flag pattern as in the combined-chart branch.
                    CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval, false, true, true, false, false );
                    RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, false, true, true, false, false, false );

                    // Fixed values are refreshed only on request.
                    if ( UpdateFixedValues )
                    {
                        SetFixedValues( qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                               qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                               ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                               ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog );
                    }

                    // IsLogarithmic is read again after RecalculateAxesScale.
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                    {
                        SetAxisScaleInfoLog( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                  qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog,
                                  ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog,
                                  out qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.MinLog );
                    }
                    else
                    {
                        SetAxisScaleInfoLinear( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                  qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                  ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                  out qsConcentrationChartCtrl1.Y2AxisCNV.Max, out qsConcentrationChartCtrl1.Y2AxisCNV.Min, out qsConcentrationChartCtrl1.Y2AxisCNV.Interval );
                    }

                    // The Y2 boxes are refilled from the settled values.
                    SetTextBoxAxisScaleInfo( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                             qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                             qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                             qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog );

                    // This runs whatever UpdateFixedValues holds.
                    SetFixedAxisScaleInfo( UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                           qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                           qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                           qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog,
                                           out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                           out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog );

                    // Applies the settled values to AxisY2.
                    UpdateAxis( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog );

                    // don't remove these lines when changing the scales
                    FixForYAxisLogScaleBug( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2 );
                }
                else if ( qsConcentrationChartCtrl1.radioButtonShowRatio.Visible && qsConcentrationChartCtrl1.radioButtonShowRatio.Checked )
                {
                    // Reached when the CNV button is not both enabled and checked. If the ratio
                    // button is not both visible and checked either, no Y2 work is done and
                    // control goes to the Y order check.
                    Max = qsConcentrationChartCtrl1.Y2AxisRatio.Max;
                    Min = qsConcentrationChartCtrl1.Y2AxisRatio.Min;
                    Interval = qsConcentrationChartCtrl1.Y2AxisRatio.Interval;

                    // The Y2 Max fallback is Y2AxisRatio.MaxDefault.
                    if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Max, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisRatio.MaxDefault, out Max ) )
                    {
                        // Returning here leaves YAxis committed and skips the rest.
                        return;
                    }
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                    {
                        // Same log minimum bound and fallback as the other Y2 paths.
                        if ( !CheckLogScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                        {
                            return;
                        }
                        // Only the pair is committed on a log Y2 axis.
                        if ( Min < Max )
                        {
                            qsConcentrationChartCtrl1.Y2AxisRatio.Max = Max;
                            qsConcentrationChartCtrl1.Y2AxisRatio.Min = Min;
                        }
                    }
                    else
                    {
                        // The linear minimum falls back to Y2AxisRatio.MinDefault.
                        if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Min, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisRatio.MinDefault, out Min ) )
                        {
                            return;
                        }

                        if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1000000000, qsConcentrationChartCtrl1.Y2AxisRatio.IntervalDefault, out Interval ) )
                        {
                            return;
                        }

                        // All three values are stored together, or none of them.
                        if ( Min < Max )
                        {
                            qsConcentrationChartCtrl1.Y2AxisRatio.Max = Max;
                            qsConcentrationChartCtrl1.Y2AxisRatio.Min = Min;
                            qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Interval;
                        }
                    }

                    // A failure returns without refilling the Y2 boxes and before the Y order
                    // check.
                    if ( qsConcentrationChartCtrl1.Y2AxisRatio.Max <= qsConcentrationChartCtrl1.Y2AxisRatio.Min )
                    {
                        double iMax = 1000000000, iMin = 0;
                        MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                        return;
                    }

                    if ( !qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                    {
                        if ( qsConcentrationChartCtrl1.Y2AxisRatio.Interval <= 0 )
                        {
                            // Example: Min 0, Max 3 gives 0.6, which Math.Round takes to 1.
                            qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / 5 ) ); // 5 is 5 tic marks
                        }

                        // The same significant-figure rounding is used as on the other axes.
                        double TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisRatio.Interval, MaxSignificantDigits );

                        qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );

                        // The quotients use the unrounded interval.
                        if ( ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval > MaximumTicMarks ||
                            ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval < MinimumTicMarks )
                        {
                            qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                            TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.Y2AxisRatio.Interval, MaxSignificantDigits );
                            qsConcentrationChartCtrl1.textBoxY2Interval.Text = TempYInterval.ToString( FormatValueString );
                        }
                        // The rounded interval is stored.
                        qsConcentrationChartCtrl1.Y2AxisRatio.Interval = TempYInterval;
                    }

                    // Same ratio Y2 flag pattern as in the combined-chart branch.
                    CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval, false, true, false, false, true );
                    RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, false, true, false, false, true, false );

                    // Fixed values are refreshed only on request.
                    if ( UpdateFixedValues )
                    {
                        SetFixedValues( qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                               qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                               ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                               ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog );
                    }

                    // IsLogarithmic is read again to choose the value set.
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic )
                    {
                        SetAxisScaleInfoLog( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                  qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog,
                                  ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog,
                                  out qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.MinLog );
                    }
                    else
                    {
                        SetAxisScaleInfoLinear( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                  qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                  ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                  out qsConcentrationChartCtrl1.Y2AxisRatio.Max, out qsConcentrationChartCtrl1.Y2AxisRatio.Min, out qsConcentrationChartCtrl1.Y2AxisRatio.Interval );
                    }

                    // The Y2 boxes are refilled from the settled values.
                    SetTextBoxAxisScaleInfo( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                             qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                             qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                             qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog );

                    // This runs whatever UpdateFixedValues holds.
                    SetFixedAxisScaleInfo( UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2.IsLogarithmic,
                                           qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                           qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                           qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog,
                                           out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                           out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog );

                    // Applies the settled ratio values to AxisY2.
                    UpdateAxis( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2,
                                qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog );

                    // don't remove these lines when changing the scales
                    FixForYAxisLogScaleBug( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY2 );
                }

                // The Y order check comes only after the Y2 axis has been applied above, so Y2
                // changes remain even when this returns.
                if ( qsConcentrationChartCtrl1.YAxis.Max <= qsConcentrationChartCtrl1.YAxis.Min )
                {
                    double iMax = 1000000000, iMin = 0;
                    MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                    // The sign tests use the stored YAxis values.
                    if ( qsConcentrationChartCtrl1.YAxis.Min <= 0 )
                    {
                        qsConcentrationChartCtrl1.textBoxYMin.Text = ( ( int )( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ) ).ToString( FormatValueString );
                    }
                    if ( qsConcentrationChartCtrl1.YAxis.Max <= 0 )
                    {
                        qsConcentrationChartCtrl1.textBoxYMax.Text = ( ( int )qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // The comparison target is the FAM amplitude chart's Y minimum, as in the
                    // other branches.
                    if ( qsConcentrationChartCtrl1.YAxis.Min != qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ChartAreas[ "Default" ].AxisY.Minimum )
                    {
                        qsConcentrationChartCtrl1.textBoxYMin.Text = ( ( int )( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Minimum ) ).ToString( FormatValueString );
                    }
                    else
                    {
                        qsConcentrationChartCtrl1.textBoxYMax.Text = ( ( int )qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.Maximum ).ToString( FormatValueString );
                    }

                    // This return comes after any Y2 UpdateAxis has run, so AxisY2 may already
                    // show its new scale while X is left untouched.
                    return;
                }

                // A log Y axis keeps its stored interval, because its path never reads the
                // interval box.
                if ( !qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisY.IsLogarithmic )
                {
                    if ( qsConcentrationChartCtrl1.YAxis.Interval <= 0 )
                    {
                        // No Math.Round here either, so a range of 1 gives 0.2 before Math.Max
                        // with MinChartScaleLog. The X axis of this chart does round.
                        qsConcentrationChartCtrl1.YAxis.Interval = Math.Max( MinChartScaleLog, ( qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min ) / 5 ); // 5 is 5 tic marks
                    }

                    double TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.YAxis.Interval, MaxSignificantDigits );

                    qsConcentrationChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );

                    if ( ( qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min ) / qsConcentrationChartCtrl1.YAxis.Interval > MaximumTicMarks ||
                        ( qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min ) / qsConcentrationChartCtrl1.YAxis.Interval < MinimumTicMarks )
                    {
                        // Without Math.Round, the fallback keeps any fractional part of range /
                        // DefaultTicMarks before the MinChartScaleLog floor.
                        qsConcentrationChartCtrl1.YAxis.Interval = Math.Max( MinChartScaleLog, ( qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min ) / DefaultTicMarks ) ; // 50 is number of tic marks
                        TempYInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.YAxis.Interval, MaxSignificantDigits );
                        qsConcentrationChartCtrl1.textBoxYInterval.Text = TempYInterval.ToString( FormatValueString );
                    }
                    // The rounded interval is stored on both paths.
                    qsConcentrationChartCtrl1.YAxis.Interval = TempYInterval;
                }

                // X on the concentration chart is gated by checkBoxValue, like the other charts.
                if ( qsConcentrationChartCtrl1.checkBoxValue.Checked )
                {
                    Max = qsConcentrationChartCtrl1.XAxis.Max;
                    Min = qsConcentrationChartCtrl1.XAxis.Min;
                    Interval = qsConcentrationChartCtrl1.XAxis.Interval;

                    // The X Max fallback is XAxis.MaxDefault.
                    if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxXMax, 0, 1000000000, qsConcentrationChartCtrl1.XAxis.MaxDefault, out Max ) )
                    {
                        // Returning here leaves YAxis and any Y2 axis already applied, with X
                        // untouched.
                        return;
                    }
                    // Unlike the other charts, a log X axis here keeps its stored interval; it is
                    // not set to 0 before the calls below.
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // The X log minimum uses MinChartScaleLog as both its bound and its
                        // fallback.
                        if ( !CheckLogScaleValue( qsConcentrationChartCtrl1.textBoxXMin, MinChartScaleLog, 1000000000, MinChartScaleLog, out Min ) )
                        {
                            return;
                        }
                        // Only the pair is committed on a log X axis.
                        if ( Min < Max )
                        {
                            qsConcentrationChartCtrl1.XAxis.Max = Max;
                            qsConcentrationChartCtrl1.XAxis.Min = Min;
                        }
                    }
                    else
                    {
                        // The linear minimum falls back to XAxis.MinDefault.
                        if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxXMin, 0, 1000000000, qsConcentrationChartCtrl1.XAxis.MinDefault, out Min ) )
                        {
                            return;
                        }

                        // The interval box falls back to XAxis.IntervalDefault.
                        if ( !CheckScaleValue( qsConcentrationChartCtrl1.textBoxXInterval, 0, 1000000000, qsConcentrationChartCtrl1.XAxis.IntervalDefault, out Interval ) )
                        {
                            return;
                        }

                        // All three X values are stored together, or none of them.
                        if ( Min < Max )
                        {
                            qsConcentrationChartCtrl1.XAxis.Max = Max;
                            qsConcentrationChartCtrl1.XAxis.Min = Min;
                            qsConcentrationChartCtrl1.XAxis.Interval = Interval;
                        }
                    }

                    // Only the message is shown; the X boxes are not refilled from the chart.
                    if ( qsConcentrationChartCtrl1.XAxis.Max <= qsConcentrationChartCtrl1.XAxis.Min )
                    {
                        double iMax = 1000000000, iMin = 0;
                        MessageBox.Show( "Please make sure the Max is > the min and both are valid integers between " + iMin.ToString() + " and " + iMax.ToString(), "Incorrect Value", MessageBoxButtons.OK );

                        // Returning here skips UpdateAxis for X and the tick setup. Y2 may already
                        // have been applied.
                        return;
                    }

                    if ( !qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        if ( qsConcentrationChartCtrl1.XAxis.Interval <= 0 )
                        {
                            // The X axis of the concentration chart rounds to a whole number,
                            // unlike its Y and Y2 concentration axes.
                            qsConcentrationChartCtrl1.XAxis.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min ) / 5 ) ); // 5 is 5 tic marks
                        }

                        // The same significant-figure rounding is used as on the other axes.
                        double TempXInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.XAxis.Interval, MaxSignificantDigits );

                        qsConcentrationChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );

                        // The quotients use the unrounded interval.
                        if ( ( qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min ) / qsConcentrationChartCtrl1.XAxis.Interval > MaximumTicMarks ||
                            ( qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min ) / qsConcentrationChartCtrl1.XAxis.Interval < MinimumTicMarks )
                        {
                            // The fallback keeps the whole-number rounding, as this chart's first
                            // X step does.
                            qsConcentrationChartCtrl1.XAxis.Interval = Math.Max( MinChartScaleLog, Math.Round( ( qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min ) / DefaultTicMarks ) ); // 50 is number of tic marks
                            TempXInterval = MathHelper.RoundToSignificantFigures( qsConcentrationChartCtrl1.XAxis.Interval, MaxSignificantDigits );
                            qsConcentrationChartCtrl1.textBoxXInterval.Text = TempXInterval.ToString( FormatValueString );
                        }

                        // The rounded interval is stored.
                        qsConcentrationChartCtrl1.XAxis.Interval = TempXInterval;
                    }

                    // X flag pattern; keep it matched with RecalculateAxesScale on the next line.
                    CheckManualAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval, false, false, false, true, false );
                    // These are the same X flags as the other charts.
                    RecalculateAxesScale( MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart, false, false, false, true, false, false );

                    // Fixed values for X are refreshed only on request.
                    if ( UpdateFixedValues )
                    {
                        // The concentration X axis uses checkBoxFixedScale, the same box as its Y2
                        // axis.
                        SetFixedValues( qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                   qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                                   ref qsConcentrationChartCtrl1.XAxis.FixedMax, ref qsConcentrationChartCtrl1.XAxis.FixedMin, ref qsConcentrationChartCtrl1.XAxis.FixedInterval,
                                   ref qsConcentrationChartCtrl1.XAxis.FixedMaxLog, ref qsConcentrationChartCtrl1.XAxis.FixedMinLog );
                    }

                    // IsLogarithmic is read again after RecalculateAxesScale.
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        SetAxisScaleInfoLog( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsConcentrationChartCtrl1.XAxis.MaxLog, qsConcentrationChartCtrl1.XAxis.MinLog,
                                  ref qsConcentrationChartCtrl1.XAxis.FixedMaxLog, ref qsConcentrationChartCtrl1.XAxis.FixedMinLog,
                                  out qsConcentrationChartCtrl1.XAxis.MaxLog, out qsConcentrationChartCtrl1.XAxis.MinLog );
                    }
                    else
                    {
                        SetAxisScaleInfoLinear( qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                  qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                                  ref qsConcentrationChartCtrl1.XAxis.FixedMax, ref qsConcentrationChartCtrl1.XAxis.FixedMin, ref qsConcentrationChartCtrl1.XAxis.FixedInterval,
                                  out qsConcentrationChartCtrl1.XAxis.Max, out qsConcentrationChartCtrl1.XAxis.Min, out qsConcentrationChartCtrl1.XAxis.Interval );
                    }

                    // The X boxes are refilled from the settled values.
                    SetTextBoxAxisScaleInfo( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                             qsConcentrationChartCtrl1.textBoxXMax, qsConcentrationChartCtrl1.textBoxXMin, qsConcentrationChartCtrl1.textBoxXInterval,
                                             qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                                             qsConcentrationChartCtrl1.XAxis.MaxLog, qsConcentrationChartCtrl1.XAxis.MinLog );

                    // This runs whatever UpdateFixedValues holds.
                    SetFixedAxisScaleInfo( UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic,
                                           qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                                           qsConcentrationChartCtrl1.XAxis.FixedMax, qsConcentrationChartCtrl1.XAxis.FixedMin, qsConcentrationChartCtrl1.XAxis.FixedInterval,
                                           qsConcentrationChartCtrl1.XAxis.FixedMaxLog, qsConcentrationChartCtrl1.XAxis.FixedMinLog,
                                           out qsConcentrationChartCtrl1.XAxis.FixedMax, out qsConcentrationChartCtrl1.XAxis.FixedMin, out qsConcentrationChartCtrl1.XAxis.FixedInterval,
                                           out qsConcentrationChartCtrl1.XAxis.FixedMaxLog, out qsConcentrationChartCtrl1.XAxis.FixedMinLog );

                    // Applies the settled values to the chart's X axis.
                    UpdateAxis( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX,
                                qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                                qsConcentrationChartCtrl1.XAxis.MaxLog, qsConcentrationChartCtrl1.XAxis.MinLog );

                    // The label spacing copies the axis interval set by UpdateAxis.
                    qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval;
                    qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IntervalOffset;
                }
                else
                {
                    // Same reset of a log X axis to the automatic interval when manual X scaling
                    // is off.
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.IsLogarithmic )
                    {
                        // Only the chart axis is reset. XAxis keeps its stored values.
                        qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.Interval = 0;
                    }

                    // The pair is written only when the label interval is not already 1.
                    if ( qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval != 1 )
                    {
                        qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.Interval = 1;
                        qsConcentrationChartCtrl1.chart.ChartAreas[ "Default" ].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Runs only after Y, any selected Y2 axis and, when enabled, X have all passed.
                SetTicksBasedOnLinearLogScale( qsConcentrationChartCtrl1.chart, null );
            }
        }
    }
}
