/*
 * Validates the max, min and interval text boxes of the analyze view picked by
 * MainForm.QSMainForm.QSAnalyzeChartType, stores the accepted values in that view's axis objects
 * and pushes them to the chart. The CNV, ratio and events views follow one order: parse and store
 * the primary Y axis, stop with a modal warning if the stored range has max ≤ min, bring a linear
 * Y interval into a 1 to 50 step window, then do the same for the X axis when checkBoxValue is
 * set, and finish with SetTicksBasedOnLinearLogScale. The concentration views handle a second Y
 * axis, picked by radio buttons, after storing the primary Y values and before checking them. Each
 * X or second Y axis goes, in this order, through CheckManualAxesScale, RecalculateAxesScale,
 * SetFixedValues when asked, the log or linear SetAxisScaleInfo helper, SetTextBoxAxisScaleInfo,
 * SetFixedAxisScaleInfo and UpdateAxis. The ZedGraph amplitude chart of qsFAM_VICZedChartsCtrl1 is
 * only read, while the boxes are refilled after a warning.
 */
using System;
using System.Windows.Forms;

using ZedGraph;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Applies the axis limits typed into the text boxes of whichever analyze view is active.
        /// The view is chosen by MainForm.QSMainForm.QSAnalyzeChartType, not by the chart argument.
        /// Every failed parse and every max ≤ min check returns at once. Axes already written
        /// earlier in the same pass keep their new values, and later axes keep their old ones.
        /// UpdateFixedValues only decides whether SetFixedValues runs and what
        /// SetFixedAxisScaleInfo is told.
        /// </summary>
        public void CheckChartMaxMinInterval(QSZedChart chart, bool UpdateFixedValues = false)
        {
            // val, val2 and val3 are scratch slots for the max, min and interval of the axis being
            // parsed. Each parse call writes one of them through its out parameter. The stores
            // below copy from them only when val2 < val, so max and min reach an axis object
            // together or not at all.
            double val = 0;
            double val2 = 0;
            double val3 = 0;
            // maxVal and minVal exist only for the warning text. Each warning sets them to 1e9 and
            // 0 just before MessageBox.Show, so the zeros they start with are never what the user
            // reads.
            double maxVal = 0;
            double minVal = 0;
            // tempDbInterval2 carries the five-figure interval from
            // MathHelper.RoundToSignificantFigures into the interval text box and, at the end of
            // each linear block, back into the axis object. It is reused for every axis, and each
            // block assigns it before reading it.
            double tempDbInterval2 = 0;

            // The chart types are tested in this order and at most one branch runs. A
            // QSAnalyzeChartType other than CNV, RATIO, RATIO_2, EVENTS or the three concentration
            // types matches no branch, and the method then changes nothing and shows nothing.
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                val = qsCNVChartCtrl1.YAxisCNV.Max;
                val2 = qsCNVChartCtrl1.YAxisCNV.Min;
                val3 = qsCNVChartCtrl1.YAxisCNV.Interval;

                // Max is parsed before the log test, so on both paths it gets the 0 to 1e9 bounds
                // and YAxisCNV.MaxDefault. A false result returns before this method has written
                // any field of the CNV view.
                if (!CheckScaleValue(qsCNVChartCtrl1.textBoxYMax, 0, 1e9,
                    qsCNVChartCtrl1.YAxisCNV.MaxDefault, out val, false)) return;
                // The log or linear rules are picked from the chart area's current
                // AxisY.IsLogarithmic flag. The same three boxes are therefore read differently
                // depending on how the axis is drawn when this method runs, and the log path never
                // reads textBoxYInterval.
                if (qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // A log axis cannot show zero or a negative value. A non-positive typed
                    // maximum is replaced by 1 before it is compared with the minimum. For
                    // example, a typed 0 with a minimum of 0.01 gives a range of 0.01 to 1.
                    if (val <= 0)
                    {
                        val = 1;
                    }
                    // The log minimum is bounded below by 1e-10, a positive number, so a log Y
                    // axis does not get a zero lower bound from this box.
                    if (!CheckLogScaleValue(qsCNVChartCtrl1.textBoxYMin,
                        1e-10, 1e9,
                        1e-10, out val2)) return;
                    // The typed pair is stored only when min < max. An equal or inverted pair
                    // leaves YAxisCNV with its previous limits, and those are what the checks
                    // below see.
                    if (val2 < val)
                    {
                        // Only Max and Min are written on the log path. YAxisCNV.Interval keeps
                        // the value the linear path last stored, and the interval block further
                        // down is skipped for a log axis, so that interval is not normalised in
                        // this pass.
                        qsCNVChartCtrl1.YAxisCNV.Max = val;
                        qsCNVChartCtrl1.YAxisCNV.Min = val2;
                    }
                    // A log axis needs a nonempty positive range. If the stored pair is still not
                    // ordered, Max is pushed one unit above Min, so Min 5 and Max 5 become 5 and
                    // 6. On this path Max then exceeds Min, so the warning below in practice comes
                    // from the linear path.
                    if (qsCNVChartCtrl1.YAxisCNV.Max <= qsCNVChartCtrl1.YAxisCNV.Min)
                    {
                        qsCNVChartCtrl1.YAxisCNV.Max = qsCNVChartCtrl1.YAxisCNV.Min + 1;
                    }
                }
                else
                {
                    // The linear path also reads the interval box. The interval is written only
                    // together with a valid min/max pair, so the three values stay consistent.
                    if (!CheckScaleValue(qsCNVChartCtrl1.textBoxYMin, 0, 1e9,
                        qsCNVChartCtrl1.YAxisCNV.MinDefault, out val2, false)) return;
                    // The interval box is read after the min box. An unparsable interval therefore
                    // returns even when max and min were valid, and then none of the three values
                    // reaches YAxisCNV.
                    if (!CheckScaleValue(qsCNVChartCtrl1.textBoxYInterval, 0, 1e9,
                        qsCNVChartCtrl1.YAxisCNV.IntervalDefault, out val3, false)) return;
                    // The comparison is strict. Typed min 10 and max 10 store nothing, and the
                    // range check below then tests the previous YAxisCNV limits rather than the
                    // typed ones. Typed min 0 and max 100 pass and are stored.
                    if (val2 < val)
                    {
                        qsCNVChartCtrl1.YAxisCNV.Max = val;
                        qsCNVChartCtrl1.YAxisCNV.Min = val2;
                        // The interval is stored exactly as parsed, even when it is zero or gives
                        // far too many steps for the span. The block after the range check
                        // rebuilds or rescales it, so a value written here can still change before
                        // the axis helpers see it.
                        qsCNVChartCtrl1.YAxisCNV.Interval = val3;
                    }
                }
                // An unusable range shows the warning and puts the chart's current axis limits
                // back into the boxes. It then returns before the interval and the X axis are
                // touched. minVal and maxVal here only feed the message text.
                if (qsCNVChartCtrl1.YAxisCNV.Max <= qsCNVChartCtrl1.YAxisCNV.Min)
                {
                    // The warning text is built from these two constants, so it reads 0 and
                    // 1000000000 on every axis and view of this method, linear or log. The double
                    // 1e9 prints without an exponent under the default ToString.
                    maxVal = 1e9;
                    minVal = 0;
                    // MessageBox.Show blocks until the user presses OK. The text boxes are
                    // refilled only after the dialog closes, and the method then returns without
                    // handing anything to the chart helpers.
                    System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                        minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                    // The refill reads the chart area's AxisY.Minimum and AxisY.Maximum, the
                    // limits currently drawn, not the YAxisCNV fields tested just above. Those
                    // fields keep whatever the stores above put in them.
                    if (qsCNVChartCtrl1.YAxisCNV.Min <= 0)
                    {
                        // The cast to int truncates the chart's current limit before it is shown.
                        // A minimum of 0.5 is written back as "0" and a maximum of 2.9 as "2".
                        qsCNVChartCtrl1.textBoxYMin.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    }
                    if (qsCNVChartCtrl1.YAxisCNV.Max <= 0)
                    {
                        // ToString("g7") on an int keeps up to seven significant digits, so a
                        // drawn maximum of 1000000000 is written back as 1E+09 and 12345678 as
                        // 1.234568E+07. Values up to the 1e9 parse bound fit in an int, whose
                        // largest value is 2147483647.
                        qsCNVChartCtrl1.textBoxYMax.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    }
                    if (qsCNVChartCtrl1.YAxisCNV.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min)
                        qsCNVChartCtrl1.textBoxYMin.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    else
                        qsCNVChartCtrl1.textBoxYMax.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    // This return skips the interval normalisation, the whole X axis and
                    // SetTicksBasedOnLinearLogScale. After a bad Y range the X boxes therefore
                    // stay exactly as typed, and the tick setup is not run again.
                    return;
                }
                // Interval arithmetic is done only for a linear Y axis. On a log axis the typed
                // interval box is not read at all.
                if (!qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // A zero or negative interval would break the tick-count test below, so it is
                    // rebuilt as a fifth of the span, rounded and floored at 1e-10. For Max 100
                    // and Min 0 that gives 20. Math.Round uses banker's rounding by default, so a
                    // span of 12.5 gives 2, not 3.
                    if (qsCNVChartCtrl1.YAxisCNV.Interval <= 0)
                        qsCNVChartCtrl1.YAxisCNV.Interval = Math.Max(1e-10,
                            Math.Round((qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / 5));
                    // The text box is filled in g7 form, which has at most 7 significant digits. A
                    // value from RoundToSignificantFigures with 5 figures is therefore shown
                    // without further loss.
                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.YAxisCNV.Interval, 5);
                    // The box is written here with the interval as it stands. It is written again
                    // inside the block below if that block replaces the interval, so the last
                    // write is the one the user sees.
                    qsCNVChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    // Keeps the number of intervals across the span between 1 and 50. With span
                    // 100 and interval 1 there would be 100 steps, so the interval becomes
                    // Math.Round(100 / 50) = 2. With span 100 and interval 200 the ratio is 0.5,
                    // so it also becomes 2. The test uses the unrounded Interval, not
                    // tempDbInterval2.
                    if (((qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / qsCNVChartCtrl1.YAxisCNV.Interval > 50) ||
                        ((qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / qsCNVChartCtrl1.YAxisCNV.Interval < 1))
                    {
                        // Dividing by 50 gives the smallest interval the test above accepts,
                        // exactly 50 steps. A span of 1000 gives 20.
                        qsCNVChartCtrl1.YAxisCNV.Interval = Math.Max(1e-10,
                            Math.Round((qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / 50) > 0 ? Math.Round((qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / 50) : (qsCNVChartCtrl1.YAxisCNV.Max - qsCNVChartCtrl1.YAxisCNV.Min) / 50);
                        // The replacement goes through the same five-figure helper as the first
                        // interval, so both writes to textBoxYInterval use the same rounding and
                        // the g7 format.
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.YAxisCNV.Interval, 5);
                        qsCNVChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    }
                    // The stored interval is the same rounded value now shown in textBoxYInterval,
                    // so the text box and YAxisCNV agree.
                    qsCNVChartCtrl1.YAxisCNV.Interval = tempDbInterval2;
                }

                // checkBoxValue switches the X axis to typed limits. When it is clear, the X axis
                // is left to the chart and only its label spacing is set below.
                if (qsCNVChartCtrl1.checkBoxValue.Checked)
                {
                    val = qsCNVChartCtrl1.XAxisCNV.Max;
                    val2 = qsCNVChartCtrl1.XAxisCNV.Min;
                    val3 = qsCNVChartCtrl1.XAxisCNV.Interval;

                    if (!CheckScaleValue(qsCNVChartCtrl1.textBoxXMax, 0, 1e9,
                        qsCNVChartCtrl1.XAxisCNV.MaxDefault, out val, false)) return;
                    // The X maximum goes through the linear check even on a log axis. Only the
                    // minimum gets the log bounds, and unlike the Y axis no clamp is applied to a
                    // non-positive maximum here.
                    if (qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // The log X path reads no interval box. XAxisCNV.Interval is set to 0
                        // further down instead, whatever textBoxXInterval holds.
                        if (!CheckLogScaleValue(qsCNVChartCtrl1.textBoxXMin,
                            1e-10, 1e9,
                            1e-10, out val2)) return;
                        // On a log X axis, min 0.01 and max 1000 are stored. A typed min above the
                        // max, say 10 and 5, stores nothing, and the range check then tests the
                        // earlier XAxisCNV limits.
                        if (val2 < val)
                        {
                            qsCNVChartCtrl1.XAxisCNV.Max = val;
                            qsCNVChartCtrl1.XAxisCNV.Min = val2;
                        }
                    }
                    else
                    {
                        if (!CheckScaleValue(qsCNVChartCtrl1.textBoxXMin, 0, 1e9,
                            qsCNVChartCtrl1.XAxisCNV.MinDefault, out val2, false)) return;
                        // X min and interval are paired with XAxisCNV.MinDefault and
                        // IntervalDefault. These belong to the X axis object, so the X boxes never
                        // share default arguments with the Y boxes.
                        if (!CheckScaleValue(qsCNVChartCtrl1.textBoxXInterval, 0, 1e9,
                            qsCNVChartCtrl1.XAxisCNV.IntervalDefault, out val3, false)) return;
                        // As for Y, min, max and interval are stored together only when min < max.
                        if (val2 < val)
                        {
                            qsCNVChartCtrl1.XAxisCNV.Max = val;
                            qsCNVChartCtrl1.XAxisCNV.Min = val2;
                            // A typed X interval of 0 with min 0 and max 100 is stored as 0 here.
                            // It is then rebuilt below to Math.Round(100 / 5) = 20, which gives 5
                            // steps and passes the 1 to 50 window unchanged.
                            qsCNVChartCtrl1.XAxisCNV.Interval = val3;
                        }
                    }

                    // Same rule as the Y axis: warn, restore the boxes from the chart's current X
                    // limits, and return. This return comes after the Y axis values above have
                    // already been stored.
                    if (qsCNVChartCtrl1.XAxisCNV.Max <= qsCNVChartCtrl1.XAxisCNV.Min)
                    {
                        maxVal = 1e9;
                        minVal = 0;
                        // The text names no axis, so the user sees the same message for an X
                        // failure as for a Y failure in this view.
                        System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                            minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                        // The refill reads the chart area's AxisX.Minimum and AxisX.Maximum, the
                        // limits currently drawn, while XAxisCNV keeps the values stored above.
                        if (qsCNVChartCtrl1.XAxisCNV.Min <= 0)
                        {
                            // The int cast truncates here too. An X minimum of 0.25 is shown as
                            // "0".
                            qsCNVChartCtrl1.textBoxXMin.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        }
                        if (qsCNVChartCtrl1.XAxisCNV.Max <= 0)
                        {
                            // The cast truncates before formatting, so a drawn X maximum of 2.9 is
                            // written back as 2.
                            qsCNVChartCtrl1.textBoxXMax.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        }
                        if (qsCNVChartCtrl1.XAxisCNV.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min)
                            qsCNVChartCtrl1.textBoxXMin.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        else
                            qsCNVChartCtrl1.textBoxXMax.Text = ((int)qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        // This return also skips the label spacing and
                        // SetTicksBasedOnLinearLogScale, even though the Y interval was already
                        // normalised and written to its box above.
                        return;
                    }

                    // For a log X axis this block is skipped and textBoxXInterval keeps its text.
                    // Only the stored interval is reset, in the else branch.
                    if (!qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // Same interval rebuild as for Y, with a fifth of the span, rounded and
                        // floored at 1e-10.
                        if (qsCNVChartCtrl1.XAxisCNV.Interval <= 0)
                            qsCNVChartCtrl1.XAxisCNV.Interval = Math.Max(1e-10,
                                Math.Round((qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / 5));
                        // The five-figure value is shown first. If the window test below passes,
                        // this is the final X interval, and it is also what XAxisCNV keeps.
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.XAxisCNV.Interval, 5);
                        qsCNVChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        // Same 1 to 50 step window as for Y. An X span of 500 with interval 5
                        // gives 100 steps, so it becomes Math.Round(500 / 50) = 10.
                        if (((qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / qsCNVChartCtrl1.XAxisCNV.Interval > 50) ||
                            ((qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / qsCNVChartCtrl1.XAxisCNV.Interval < 1))
                        {
                            // Trace for span 40 and interval 80: 0.5 steps is below 1, and
                            // Math.Round(0.8) = 1 is above 0 and is taken, giving 40 steps. For
                            // span 20, Math.Round(0.4) = 0, so the unrounded 0.4 is taken and
                            // gives exactly 50 steps.
                            qsCNVChartCtrl1.XAxisCNV.Interval = Math.Max(1e-10,
                                Math.Round((qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / 50) > 0 ? Math.Round((qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / 50) : (qsCNVChartCtrl1.XAxisCNV.Max - qsCNVChartCtrl1.XAxisCNV.Min) / 50);
                            tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsCNVChartCtrl1.XAxisCNV.Interval, 5);
                            qsCNVChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        }
                        // Assigned after both possible box writes, so XAxisCNV.Interval ends as
                        // the same rounded figure the user sees, and the helper calls below
                        // receive that figure.
                        qsCNVChartCtrl1.XAxisCNV.Interval = tempDbInterval2;
                    }
                    else
                    {
                        // In the .NET chart control an axis Interval of 0 means automatic. A log X
                        // axis is therefore handed on with no fixed step.
                        qsCNVChartCtrl1.XAxisCNV.Interval = 0;
                    }
                    // These two calls take the final Max, Min and Interval, so they must stay
                    // after the interval adjustments above. The fourth flag is the one set in
                    // every X-axis call in this method.
                    CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsCNVChartCtrl1.chart,
                        qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval, false, false, false, true, false);
                    // RecalculateAxesScale gets the chart and the chart type but no limits. Its
                    // flag list is one entry longer than that of CheckManualAxesScale. Here the
                    // first five entries match and the sixth is false.
                    RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsCNVChartCtrl1.chart,
                        false, false, false, true, false, false);
                    // Fixed values are recorded only when the caller asks for it. Otherwise the
                    // stored Fixed* fields are left as they are, and SetFixedAxisScaleInfo below
                    // still reads them.
                    if (UpdateFixedValues)
                    {
                        // The fixed-scale choice passed for the X axis is checkBoxFixedYScale, and
                        // this view reads no separate X box for it. The five Fixed fields are
                        // written in place through ref.
                        SetFixedValues(qsCNVChartCtrl1.checkBoxFixedYScale.Checked, qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                            qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                            ref qsCNVChartCtrl1.XAxisCNV.FixedMax, ref qsCNVChartCtrl1.XAxisCNV.FixedMin, ref qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                            ref qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, ref qsCNVChartCtrl1.XAxisCNV.FixedMinLog);
                    }
                    // Log axes carry their limits in MaxLog and MinLog, separate from Max and Min.
                    // Switching scale therefore does not overwrite the linear limits.
                    if (qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // The log helper receives MaxLog and MinLog, not the Max and Min stored
                        // from the boxes above, and writes MaxLog and MinLog back through out.
                        // FixedMaxLog and FixedMinLog go by ref, so it can change them in place
                        // too.
                        SetAxisScaleInfoLog(qsCNVChartCtrl1.checkBoxAutoYScale.Checked, qsCNVChartCtrl1.checkBoxFixedYScale.Checked,
                            qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX, qsCNVChartCtrl1.XAxisCNV.MaxLog, qsCNVChartCtrl1.XAxisCNV.MinLog,
                            ref qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, ref qsCNVChartCtrl1.XAxisCNV.FixedMinLog, out qsCNVChartCtrl1.XAxisCNV.MaxLog, out qsCNVChartCtrl1.XAxisCNV.MinLog);
                    }
                    else
                    {
                        // Max, Min and Interval go in by value and come back through out into the
                        // same fields. The helper therefore sees the values validated above, and
                        // what it returns replaces them.
                        SetAxisScaleInfoLinear(qsCNVChartCtrl1.checkBoxAutoYScale.Checked, qsCNVChartCtrl1.checkBoxFixedYScale.Checked,
                            qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX, qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                            ref qsCNVChartCtrl1.XAxisCNV.FixedMax, ref qsCNVChartCtrl1.XAxisCNV.FixedMin, ref qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                            out qsCNVChartCtrl1.XAxisCNV.Max, out qsCNVChartCtrl1.XAxisCNV.Min, out qsCNVChartCtrl1.XAxisCNV.Interval);
                    }
                    // The boxes are refilled from the values the helper above returned, so any
                    // change it made shows to the user.
                    SetTextBoxAxisScaleInfo(qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                        qsCNVChartCtrl1.textBoxXMax, qsCNVChartCtrl1.textBoxXMin, qsCNVChartCtrl1.textBoxXInterval,
                        qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                        qsCNVChartCtrl1.XAxisCNV.MaxLog, qsCNVChartCtrl1.XAxisCNV.MinLog);
                    // The Fixed fields go in by value and come back through out into the same
                    // fields. Whatever SetFixedAxisScaleInfo returns therefore replaces them,
                    // whether or not SetFixedValues ran above.
                    SetFixedAxisScaleInfo(UpdateFixedValues, qsCNVChartCtrl1.checkBoxFixedYScale.Checked,
                        qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic, qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min, qsCNVChartCtrl1.XAxisCNV.Interval,
                        qsCNVChartCtrl1.XAxisCNV.FixedMax, qsCNVChartCtrl1.XAxisCNV.FixedMin, qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                        qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, qsCNVChartCtrl1.XAxisCNV.FixedMinLog, out qsCNVChartCtrl1.XAxisCNV.FixedMax, out qsCNVChartCtrl1.XAxisCNV.FixedMin, out qsCNVChartCtrl1.XAxisCNV.FixedInterval,
                        out qsCNVChartCtrl1.XAxisCNV.FixedMaxLog, out qsCNVChartCtrl1.XAxisCNV.FixedMinLog);
                    // UpdateAxis runs after the text boxes and fixed values are settled, and it
                    // receives the final linear and log limits together.
                    UpdateAxis(qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX, qsCNVChartCtrl1.XAxisCNV.Max, qsCNVChartCtrl1.XAxisCNV.Min,
                        qsCNVChartCtrl1.XAxisCNV.Interval, qsCNVChartCtrl1.XAxisCNV.MaxLog, qsCNVChartCtrl1.XAxisCNV.MinLog);
                    // Label spacing is copied from the axis after UpdateAxis, so labels follow
                    // whatever interval and offset the axis has at that point.
                    qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval;
                    qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IntervalOffset;
                }
                else
                {
                    // With typed X limits off, a log X axis gets an automatic interval.
                    if (qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // Interval 0 hands the tick spacing back to the chart only for a log X
                        // axis. A linear X axis keeps whatever Interval it already has while
                        // checkBoxValue is clear.
                        qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }
                    // Labels fall back to every 1 unit with offset 1. They are only assigned when
                    // they differ, so a chart already in that state is not changed.
                    if (qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval != 1)
                    {
                        // A label spacing copied from the axis in an earlier pass with
                        // checkBoxValue set is replaced here. When LabelStyle.Interval is already
                        // 1, the offset is not touched, even if it is not 1.
                        qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        qsCNVChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Tick setup runs last, once every axis of this view has been handled, and also
                // when the X axis was left automatic.
                SetTicksBasedOnLinearLogScale(qsCNVChartCtrl1.chart, null);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                // The ratio view runs the CNV sequence on qsRatioChartCtrl1, with YAxisRatio and
                // XAxisRatio as its axis objects and their own defaults. The bounds, checks and
                // call order match the CNV branch.
                val = qsRatioChartCtrl1.YAxisRatio.Max;
                val2 = qsRatioChartCtrl1.YAxisRatio.Min;
                val3 = qsRatioChartCtrl1.YAxisRatio.Interval;

                // As in CNV, max is parsed before the log test with the linear 0 to 1e9 bounds. A
                // false result returns before any ratio field is written.
                if (!CheckScaleValue(qsRatioChartCtrl1.textBoxYMax, 0, 1e9,
                    qsRatioChartCtrl1.YAxisRatio.MaxDefault, out val, false)) return;
                if (qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (qsRatioChartCtrl1.YAxisRatio.Max <= 0)
                    {
                        qsRatioChartCtrl1.YAxisRatio.Max = 1;
                    }
                    // As for CNV, the log minimum must be at least 1e-10.
                    if (!CheckLogScaleValue(qsRatioChartCtrl1.textBoxYMin,
                        1e-10, 1e9,
                        1e-10, out val2)) return;
                    // Typed ratio limits of 0.1 and 10 on a log Y axis are stored as Min 0.1 and
                    // Max 10. No interval box is read, and YAxisRatio.Interval is left as it was.
                    if (val2 < val)
                    {
                        qsRatioChartCtrl1.YAxisRatio.Max = val;
                        qsRatioChartCtrl1.YAxisRatio.Min = val2;
                    }
                    // Same Max = Min + 1 adjustment as the CNV log path, so Min 2 and Max 2 become
                    // 2 and 3.
                    if (qsRatioChartCtrl1.YAxisRatio.Max <= qsRatioChartCtrl1.YAxisRatio.Min)
                    {
                        qsRatioChartCtrl1.YAxisRatio.Max = qsRatioChartCtrl1.YAxisRatio.Min + 1;
                    }
                }
                else
                {
                    if (!CheckScaleValue(qsRatioChartCtrl1.textBoxYMin, 0, 1e9,
                        qsRatioChartCtrl1.YAxisRatio.MinDefault, out val2, false)) return;
                    // A bad min or interval box returns before YAxisRatio changes, so the three
                    // stores below happen together or not at all.
                    if (!CheckScaleValue(qsRatioChartCtrl1.textBoxYInterval, 0, 1e9,
                        qsRatioChartCtrl1.YAxisRatio.IntervalDefault, out val3, false)) return;
                    if (val2 < val)
                    {
                        qsRatioChartCtrl1.YAxisRatio.Max = val;
                        qsRatioChartCtrl1.YAxisRatio.Min = val2;
                        // The interval is stored as typed. A ratio span of 2 with interval 0.01
                        // goes in as 0.01, which is 200 steps, and is rescaled below to 2 / 50 =
                        // 0.04.
                        qsRatioChartCtrl1.YAxisRatio.Interval = val3;
                    }
                }
                // Warn, restore the boxes from the current chart limits with the int truncation,
                // and stop before the interval and the X axis.
                if (qsRatioChartCtrl1.YAxisRatio.Max <= qsRatioChartCtrl1.YAxisRatio.Min)
                {
                    maxVal = 1e9;
                    minVal = 0;
                    // The dialog is modal, so the refill and the return follow only after OK is
                    // pressed.
                    System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                        minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                    if (qsRatioChartCtrl1.YAxisRatio.Min <= 0)
                    {
                        // The cast drops fractions toward zero, so a drawn ratio minimum of 0.8
                        // comes back as 0 and a maximum of 1.5 as 1. Ratio limits below 1
                        // therefore lose their decimals in the boxes.
                        qsRatioChartCtrl1.textBoxYMin.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    }
                    if (qsRatioChartCtrl1.YAxisRatio.Max <= 0)
                    {
                        qsRatioChartCtrl1.textBoxYMax.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    }
                    if (qsRatioChartCtrl1.YAxisRatio.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min)
                        qsRatioChartCtrl1.textBoxYMin.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    else
                        qsRatioChartCtrl1.textBoxYMax.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    // Returning leaves the X axis, the label spacing and the tick setup for this
                    // view unrun.
                    return;
                }
                if (!qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // A non-positive interval becomes a fifth of the span, rounded and floored at
                    // 1e-10. A ratio span of 4 gives Math.Round(0.8) = 1.
                    if (qsRatioChartCtrl1.YAxisRatio.Interval <= 0)
                        qsRatioChartCtrl1.YAxisRatio.Interval = Math.Max(1e-10,
                            Math.Round((qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / 5));
                    // Trace: span 3 with interval 0 is rebuilt above as Math.Round(0.6) = 1. Three
                    // steps then pass the window, and the box shows 1.
                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.YAxisRatio.Interval, 5);
                    qsRatioChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    // Same 1 to 50 step window. A span of 10 with interval 0.1 gives 100 steps and
                    // is replaced by 10 / 50 = 0.2, unrounded because it rounds to 0.
                    if (((qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / qsRatioChartCtrl1.YAxisRatio.Interval > 50) ||
                        ((qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / qsRatioChartCtrl1.YAxisRatio.Interval < 1))
                    {
                        // For ratio spans of 25 or less, Math.Round(span / 50) is 0, because 0.5
                        // rounds to the even 0. The unrounded quotient is then used, so a span of
                        // 5 gives 0.1, while a span of 60 gives Math.Round(1.2) = 1.
                        qsRatioChartCtrl1.YAxisRatio.Interval = Math.Max(1e-10,
                            Math.Round((qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / 50) > 0 ? Math.Round((qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / 50) : (qsRatioChartCtrl1.YAxisRatio.Max - qsRatioChartCtrl1.YAxisRatio.Min) / 50);
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.YAxisRatio.Interval, 5);
                        qsRatioChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    }
                    // YAxisRatio.Interval ends as the rounded figure shown in textBoxYInterval, as
                    // in the CNV branch.
                    qsRatioChartCtrl1.YAxisRatio.Interval = tempDbInterval2;
                }

                // Typed X limits apply only when checkBoxValue is set. Otherwise only label
                // spacing is reset below.
                if (qsRatioChartCtrl1.checkBoxValue.Checked)
                {
                    val = qsRatioChartCtrl1.XAxisRatio.Max;
                    val2 = qsRatioChartCtrl1.XAxisRatio.Min;
                    val3 = qsRatioChartCtrl1.XAxisRatio.Interval;

                    // Ratio X max is parsed with the linear bounds whether or not the X axis is
                    // logarithmic.
                    if (!CheckScaleValue(qsRatioChartCtrl1.textBoxXMax, 0, 1e9,
                        qsRatioChartCtrl1.XAxisRatio.MaxDefault, out val, false)) return;
                    if (qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // The log X path reads no interval box. XAxisRatio.Interval is set to 0
                        // further down.
                        if (!CheckLogScaleValue(qsRatioChartCtrl1.textBoxXMin,
                            1e-10, 1e9,
                            1e-10, out val2)) return;
                        if (val2 < val)
                        {
                            qsRatioChartCtrl1.XAxisRatio.Max = val;
                            qsRatioChartCtrl1.XAxisRatio.Min = val2;
                        }
                    }
                    else
                    {
                        if (!CheckScaleValue(qsRatioChartCtrl1.textBoxXMin, 0, 1e9,
                            qsRatioChartCtrl1.XAxisRatio.MinDefault, out val2, false)) return;
                        // An unparsable X interval returns before XAxisRatio changes. The ratio Y
                        // values stored earlier stay.
                        if (!CheckScaleValue(qsRatioChartCtrl1.textBoxXInterval, 0, 1e9,
                            qsRatioChartCtrl1.XAxisRatio.IntervalDefault, out val3, false)) return;
                        if (val2 < val)
                        {
                            qsRatioChartCtrl1.XAxisRatio.Max = val;
                            qsRatioChartCtrl1.XAxisRatio.Min = val2;
                            // The X interval goes in unadjusted. The block after the range check
                            // rebuilds a non-positive value from the span, or rescales one that
                            // lies outside the 1 to 50 window.
                            qsRatioChartCtrl1.XAxisRatio.Interval = val3;
                        }
                    }

                    // An unusable X range warns, restores the boxes and returns. The ratio Y axis
                    // values stored above stay in place.
                    if (qsRatioChartCtrl1.XAxisRatio.Max <= qsRatioChartCtrl1.XAxisRatio.Min)
                    {
                        maxVal = 1e9;
                        minVal = 0;
                        // Same fixed message as every other warning here, with no axis named.
                        System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                            minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                        if (qsRatioChartCtrl1.XAxisRatio.Min <= 0)
                        {
                            // A negative drawn minimum also truncates toward zero, so -0.5 comes
                            // back as 0.
                            qsRatioChartCtrl1.textBoxXMin.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        }
                        if (qsRatioChartCtrl1.XAxisRatio.Max <= 0)
                        {
                            qsRatioChartCtrl1.textBoxXMax.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        }
                        if (qsRatioChartCtrl1.XAxisRatio.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min)
                            qsRatioChartCtrl1.textBoxXMin.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        else
                            qsRatioChartCtrl1.textBoxXMax.Text = ((int)qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        // Returning skips the X helpers, so the Fixed fields of XAxisRatio and the
                        // chart's X axis keep their earlier state.
                        return;
                    }

                    // The X normalisation repeats the Y arithmetic, with Math.Round in both the
                    // rebuild and the fallback.
                    if (!qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // A ratio X span of 7 with interval 0 becomes Math.Round(1.4) = 1, giving
                        // 7 steps.
                        if (qsRatioChartCtrl1.XAxisRatio.Interval <= 0)
                            qsRatioChartCtrl1.XAxisRatio.Interval = Math.Max(1e-10,
                                Math.Round((qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / 5));
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.XAxisRatio.Interval, 5);
                        qsRatioChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        // The test divides by XAxisRatio.Interval, which is still the unrounded
                        // value. tempDbInterval2 replaces it only at the end of the block.
                        if (((qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / qsRatioChartCtrl1.XAxisRatio.Interval > 50) ||
                            ((qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / qsRatioChartCtrl1.XAxisRatio.Interval < 1))
                        {
                            // Span 100 with interval 0.5 gives 200 steps. Math.Round(2) = 2
                            // replaces it, giving 50 steps, the top of the window.
                            qsRatioChartCtrl1.XAxisRatio.Interval = Math.Max(1e-10,
                                Math.Round((qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / 50) > 0 ? Math.Round((qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / 50) : (qsRatioChartCtrl1.XAxisRatio.Max - qsRatioChartCtrl1.XAxisRatio.Min) / 50);
                            tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatioChartCtrl1.XAxisRatio.Interval, 5);
                            qsRatioChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        }
                        qsRatioChartCtrl1.XAxisRatio.Interval = tempDbInterval2;
                    }
                    else
                    {
                        // A log X axis is passed on with an automatic (0) interval.
                        qsRatioChartCtrl1.XAxisRatio.Interval = 0;
                    }
                    // These must follow the interval adjustments, since they take the final X
                    // values. The flag pattern matches the other X-axis calls.
                    CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsRatioChartCtrl1.chart,
                        qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval, false, false, false, true, false);
                    // The flag lists match the CNV X calls exactly. Only the chart and the
                    // XAxisRatio limits differ.
                    RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsRatioChartCtrl1.chart,
                                        false, false, false, true, false, false);
                    if (UpdateFixedValues)
                    {
                        // SetFixedValues takes ref fields, so XAxisRatio's members must stay
                        // fields.
                        SetFixedValues(qsRatioChartCtrl1.checkBoxFixedYScale.Checked, qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                            qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                            ref qsRatioChartCtrl1.XAxisRatio.FixedMax, ref qsRatioChartCtrl1.XAxisRatio.FixedMin, ref qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                            ref qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatioChartCtrl1.XAxisRatio.FixedMinLog);
                    }

                    // The log or linear helper is picked from the chart area's current AxisX flag,
                    // read again here rather than carried over from the parse step.
                    if (qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        SetAxisScaleInfoLog(qsRatioChartCtrl1.checkBoxAutoYScale.Checked, qsRatioChartCtrl1.checkBoxFixedYScale.Checked,
                            qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX, qsRatioChartCtrl1.XAxisRatio.MaxLog, qsRatioChartCtrl1.XAxisRatio.MinLog,
                            ref qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatioChartCtrl1.XAxisRatio.FixedMinLog, out qsRatioChartCtrl1.XAxisRatio.MaxLog, out qsRatioChartCtrl1.XAxisRatio.MinLog);
                    }
                    else
                    {
                        // The linear helper receives Max, Min and Interval by value and returns
                        // them through out into the same XAxisRatio fields. The text boxes and
                        // UpdateAxis below therefore see its results.
                        SetAxisScaleInfoLinear(qsRatioChartCtrl1.checkBoxAutoYScale.Checked, qsRatioChartCtrl1.checkBoxFixedYScale.Checked,
                            qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX, qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                            ref qsRatioChartCtrl1.XAxisRatio.FixedMax, ref qsRatioChartCtrl1.XAxisRatio.FixedMin, ref qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                            out qsRatioChartCtrl1.XAxisRatio.Max, out qsRatioChartCtrl1.XAxisRatio.Min, out qsRatioChartCtrl1.XAxisRatio.Interval);
                    }
                    // Both the linear and the log limits are passed, with the axis log flag
                    // alongside.
                    SetTextBoxAxisScaleInfo(qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                        qsRatioChartCtrl1.textBoxXMax, qsRatioChartCtrl1.textBoxXMin, qsRatioChartCtrl1.textBoxXInterval,
                        qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                        qsRatioChartCtrl1.XAxisRatio.MaxLog, qsRatioChartCtrl1.XAxisRatio.MinLog);
                    SetFixedAxisScaleInfo(UpdateFixedValues, qsRatioChartCtrl1.checkBoxFixedYScale.Checked,
                        qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic, qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min, qsRatioChartCtrl1.XAxisRatio.Interval,
                        qsRatioChartCtrl1.XAxisRatio.FixedMax, qsRatioChartCtrl1.XAxisRatio.FixedMin, qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                        qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, qsRatioChartCtrl1.XAxisRatio.FixedMinLog, out qsRatioChartCtrl1.XAxisRatio.FixedMax, out qsRatioChartCtrl1.XAxisRatio.FixedMin, out qsRatioChartCtrl1.XAxisRatio.FixedInterval,
                        out qsRatioChartCtrl1.XAxisRatio.FixedMaxLog, out qsRatioChartCtrl1.XAxisRatio.FixedMinLog);
                    // UpdateAxis gets the AxisX object with both limit sets once every field has
                    // its final value. The label lines below read the axis only after it returns.
                    UpdateAxis(qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX, qsRatioChartCtrl1.XAxisRatio.Max, qsRatioChartCtrl1.XAxisRatio.Min,
                        qsRatioChartCtrl1.XAxisRatio.Interval, qsRatioChartCtrl1.XAxisRatio.MaxLog, qsRatioChartCtrl1.XAxisRatio.MinLog);
                    // Labels follow the axis interval and offset as they stand after UpdateAxis.
                    qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval;
                    qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IntervalOffset;
                }
                else
                {
                    // Without typed X limits, a log X axis gets an automatic interval and labels
                    // fall back to every 1 unit.
                    if (qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // Same automatic log X interval as in the CNV view.
                        qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }
                    if (qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval != 1)
                    {
                        // Labels fall back to every 1 unit with offset 1, but only when the
                        // interval is not already 1.
                        qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        qsRatioChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Tick setup runs last for the ratio view.
                SetTicksBasedOnLinearLogScale(qsRatioChartCtrl1.chart, null);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2)
            {
                // This branch repeats the ratio logic through qsRatio2ChartCtrl1. Its axis objects
                // have the same names, YAxisRatio and XAxisRatio, but are reached through this
                // second control rather than through qsRatioChartCtrl1.
                val = qsRatio2ChartCtrl1.YAxisRatio.Max;
                val2 = qsRatio2ChartCtrl1.YAxisRatio.Min;
                val3 = qsRatio2ChartCtrl1.YAxisRatio.Interval;

                // Max is parsed first, with the YAxisRatio.MaxDefault of this control.
                if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxYMax, 0, 1e9,
                    qsRatio2ChartCtrl1.YAxisRatio.MaxDefault, out val, false)) return;
                if (qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (qsRatio2ChartCtrl1.YAxisRatio.Max <= 0)
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Max = 1;
                    }
                    if (!CheckLogScaleValue(qsRatio2ChartCtrl1.textBoxYMin,
                        1e-10, 1e9,
                        1e-10, out val2)) return;
                    // A typed log pair of 0.5 and 50 is stored as Min 0.5 and Max 50.
                    if (val2 < val)
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Max = val;
                        qsRatio2ChartCtrl1.YAxisRatio.Min = val2;
                    }
                    // Max is lifted to Min + 1 when the log range is still not ordered.
                    if (qsRatio2ChartCtrl1.YAxisRatio.Max <= qsRatio2ChartCtrl1.YAxisRatio.Min)
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Max = qsRatio2ChartCtrl1.YAxisRatio.Min + 1;
                    }
                }
                else
                {
                    // The linear path reads min and then interval, returning at the first failure
                    // with YAxisRatio untouched.
                    if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxYMin, 0, 1e9,
                        qsRatio2ChartCtrl1.YAxisRatio.MinDefault, out val2, false)) return;
                    if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxYInterval, 0, 1e9,
                        qsRatio2ChartCtrl1.YAxisRatio.IntervalDefault, out val3, false)) return;
                    // Min 0 and max 0 typed together store nothing, so the range check below sees
                    // the previous limits.
                    if (val2 < val)
                    {
                        qsRatio2ChartCtrl1.YAxisRatio.Max = val;
                        qsRatio2ChartCtrl1.YAxisRatio.Min = val2;
                        qsRatio2ChartCtrl1.YAxisRatio.Interval = val3;
                    }
                }
                // Warn, restore the boxes from the chart's current Y limits, and return before the
                // interval and the X axis.
                if (qsRatio2ChartCtrl1.YAxisRatio.Max <= qsRatio2ChartCtrl1.YAxisRatio.Min)
                {
                    maxVal = 1e9;
                    minVal = 0;
                    // Modal warning, then the box refill and an early return.
                    System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                        minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                    if (qsRatio2ChartCtrl1.YAxisRatio.Min <= 0)
                    {
                        // The refill uses this control's own chart area, with AxisY.Minimum
                        // truncated to an int.
                        qsRatio2ChartCtrl1.textBoxYMin.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    }
                    if (qsRatio2ChartCtrl1.YAxisRatio.Max <= 0)
                    {
                        qsRatio2ChartCtrl1.textBoxYMax.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    }
                    if (qsRatio2ChartCtrl1.YAxisRatio.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min)
                        qsRatio2ChartCtrl1.textBoxYMin.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    else
                        qsRatio2ChartCtrl1.textBoxYMax.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    return;
                }
                if (!qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // A non-positive interval becomes a rounded fifth of the span, at least 1e-10.
                    if (qsRatio2ChartCtrl1.YAxisRatio.Interval <= 0)
                        qsRatio2ChartCtrl1.YAxisRatio.Interval = Math.Max(1e-10,
                            Math.Round((qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / 5));
                    // Trace: span 7.5 with interval 0 becomes Math.Round(1.5) = 2 under round half
                    // to even, giving 3.75 steps, inside the window.
                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.YAxisRatio.Interval, 5);
                    qsRatio2ChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    // Same 1 to 50 step window, with span / 50 as the fallback.
                    if (((qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / qsRatio2ChartCtrl1.YAxisRatio.Interval > 50) ||
                        ((qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / qsRatio2ChartCtrl1.YAxisRatio.Interval < 1))
                    {
                        // Span 1 with interval 0.001 gives 1000 steps. Math.Round(0.02) = 0, so
                        // the unrounded 0.02 is taken.
                        qsRatio2ChartCtrl1.YAxisRatio.Interval = Math.Max(1e-10,
                            Math.Round((qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / 50) > 0 ? Math.Round((qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / 50) : (qsRatio2ChartCtrl1.YAxisRatio.Max - qsRatio2ChartCtrl1.YAxisRatio.Min) / 50);
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.YAxisRatio.Interval, 5);
                        qsRatio2ChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    }
                    qsRatio2ChartCtrl1.YAxisRatio.Interval = tempDbInterval2;
                }

                // Typed X limits apply only when checkBoxValue is set.
                if (qsRatio2ChartCtrl1.checkBoxValue.Checked)
                {
                    val = qsRatio2ChartCtrl1.XAxisRatio.Max;
                    val2 = qsRatio2ChartCtrl1.XAxisRatio.Min;
                    val3 = qsRatio2ChartCtrl1.XAxisRatio.Interval;

                    // X max uses the linear bounds on both X paths.
                    if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxXMax, 0, 1e9,
                        qsRatio2ChartCtrl1.XAxisRatio.MaxDefault, out val, false)) return;
                    if (qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // The log X path reads no interval box.
                        if (!CheckLogScaleValue(qsRatio2ChartCtrl1.textBoxXMin,
                            1e-10, 1e9,
                            1e-10, out val2)) return;
                        if (val2 < val)
                        {
                            qsRatio2ChartCtrl1.XAxisRatio.Max = val;
                            qsRatio2ChartCtrl1.XAxisRatio.Min = val2;
                        }
                    }
                    else
                    {
                        if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxXMin, 0, 1e9,
                            qsRatio2ChartCtrl1.XAxisRatio.MinDefault, out val2, false)) return;
                        if (!CheckScaleValue(qsRatio2ChartCtrl1.textBoxXInterval, 0, 1e9,
                            qsRatio2ChartCtrl1.XAxisRatio.IntervalDefault, out val3, false)) return;
                        // Typed X min 5, max 50 and interval 5 are stored together. The span of 45
                        // then gives 9 steps, inside the window.
                        if (val2 < val)
                        {
                            qsRatio2ChartCtrl1.XAxisRatio.Max = val;
                            qsRatio2ChartCtrl1.XAxisRatio.Min = val2;
                            qsRatio2ChartCtrl1.XAxisRatio.Interval = val3;
                        }
                    }

                    // An unusable X range warns and returns after the Y values have already been
                    // stored.
                    if (qsRatio2ChartCtrl1.XAxisRatio.Max <= qsRatio2ChartCtrl1.XAxisRatio.Min)
                    {
                        maxVal = 1e9;
                        minVal = 0;
                        // The same fixed text as all other warnings in this method.
                        System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                            minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                        if (qsRatio2ChartCtrl1.XAxisRatio.Min <= 0)
                        {
                            qsRatio2ChartCtrl1.textBoxXMin.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        }
                        if (qsRatio2ChartCtrl1.XAxisRatio.Max <= 0)
                        {
                            qsRatio2ChartCtrl1.textBoxXMax.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        }
                        if (qsRatio2ChartCtrl1.XAxisRatio.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min)
                            qsRatio2ChartCtrl1.textBoxXMin.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        else
                            qsRatio2ChartCtrl1.textBoxXMax.Text = ((int)qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        // The Y values already stored and normalised above are kept.
                        return;
                    }

                    // Linear X only. A log X axis goes to the else branch, which sets the interval
                    // to 0.
                    if (!qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        if (qsRatio2ChartCtrl1.XAxisRatio.Interval <= 0)
                            qsRatio2ChartCtrl1.XAxisRatio.Interval = Math.Max(1e-10,
                                Math.Round((qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / 5));
                        // A span of 1 with interval 0 was rebuilt as Math.Round(0.2) = 0 and
                        // floored at 1e-10. The test then sees 1e10 steps and the fallback gives 1
                        // / 50 = 0.02.
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.XAxisRatio.Interval, 5);
                        qsRatio2ChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        if (((qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / qsRatio2ChartCtrl1.XAxisRatio.Interval > 50) ||
                            ((qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / qsRatio2ChartCtrl1.XAxisRatio.Interval < 1))
                        {
                            qsRatio2ChartCtrl1.XAxisRatio.Interval = Math.Max(1e-10,
                                Math.Round((qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / 50) > 0 ? Math.Round((qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / 50) : (qsRatio2ChartCtrl1.XAxisRatio.Max - qsRatio2ChartCtrl1.XAxisRatio.Min) / 50);
                            tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsRatio2ChartCtrl1.XAxisRatio.Interval, 5);
                            qsRatio2ChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        }
                        qsRatio2ChartCtrl1.XAxisRatio.Interval = tempDbInterval2;
                    }
                    else
                    {
                        // A log X axis gets the automatic interval of 0.
                        qsRatio2ChartCtrl1.XAxisRatio.Interval = 0;
                    }
                    // This pair runs after the final X values are known.
                    CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsRatio2ChartCtrl1.chart,
                        qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval, false, false, false, true, false);
                    // Same flag lists as the other X calls in this method.
                    RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsRatio2ChartCtrl1.chart,
                                        false, false, false, true, false, false);
                    if (UpdateFixedValues)
                    {
                        // Fixed values use the checkBoxFixedYScale of this control.
                        SetFixedValues(qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked, qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                            qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                            ref qsRatio2ChartCtrl1.XAxisRatio.FixedMax, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMin, ref qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                            ref qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog);
                    }
                    if (qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        SetAxisScaleInfoLog(qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked, qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked,
                            qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX, qsRatio2ChartCtrl1.XAxisRatio.MaxLog, qsRatio2ChartCtrl1.XAxisRatio.MinLog,
                            ref qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog, out qsRatio2ChartCtrl1.XAxisRatio.MaxLog, out qsRatio2ChartCtrl1.XAxisRatio.MinLog);
                    }
                    else
                    {
                        SetAxisScaleInfoLinear(qsRatio2ChartCtrl1.checkBoxAutoYScale.Checked, qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked,
                            qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX, qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                            ref qsRatio2ChartCtrl1.XAxisRatio.FixedMax, ref qsRatio2ChartCtrl1.XAxisRatio.FixedMin, ref qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                            out qsRatio2ChartCtrl1.XAxisRatio.Max, out qsRatio2ChartCtrl1.XAxisRatio.Min, out qsRatio2ChartCtrl1.XAxisRatio.Interval);
                    }
                    SetTextBoxAxisScaleInfo(qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                        qsRatio2ChartCtrl1.textBoxXMax, qsRatio2ChartCtrl1.textBoxXMin, qsRatio2ChartCtrl1.textBoxXInterval,
                        qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                        qsRatio2ChartCtrl1.XAxisRatio.MaxLog, qsRatio2ChartCtrl1.XAxisRatio.MinLog);
                    SetFixedAxisScaleInfo(UpdateFixedValues, qsRatio2ChartCtrl1.checkBoxFixedYScale.Checked,
                        qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic, qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min, qsRatio2ChartCtrl1.XAxisRatio.Interval,
                        qsRatio2ChartCtrl1.XAxisRatio.FixedMax, qsRatio2ChartCtrl1.XAxisRatio.FixedMin, qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                        qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog, out qsRatio2ChartCtrl1.XAxisRatio.FixedMax, out qsRatio2ChartCtrl1.XAxisRatio.FixedMin, out qsRatio2ChartCtrl1.XAxisRatio.FixedInterval,
                        out qsRatio2ChartCtrl1.XAxisRatio.FixedMaxLog, out qsRatio2ChartCtrl1.XAxisRatio.FixedMinLog);
                    // UpdateAxis runs once the Fixed fields are settled, as in the other views.
                    UpdateAxis(qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX, qsRatio2ChartCtrl1.XAxisRatio.Max, qsRatio2ChartCtrl1.XAxisRatio.Min,
                        qsRatio2ChartCtrl1.XAxisRatio.Interval, qsRatio2ChartCtrl1.XAxisRatio.MaxLog, qsRatio2ChartCtrl1.XAxisRatio.MinLog);
                    // Labels follow the axis after UpdateAxis.
                    qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval;
                    qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IntervalOffset;
                }
                else
                {
                    // With typed X limits off, a log X axis gets the automatic interval 0.
                    if (qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }
                    // The label reset is skipped when LabelStyle.Interval already equals 1.
                    if (qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval != 1)
                    {
                        qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        qsRatio2ChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Tick setup runs last for this view.
                SetTicksBasedOnLinearLogScale(qsRatio2ChartCtrl1.chart, null);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                // The events view starts like CNV but passes control-level defaults such as
                // EventsYMaxDefault, not defaults held by the axis object.
                val = qsEventsChartCtrl1.YAxisEvents.Max;
                val2 = qsEventsChartCtrl1.YAxisEvents.Min;
                val3 = qsEventsChartCtrl1.YAxisEvents.Interval;

                // The events view takes its defaults from fields on this control, such as
                // EventsYMaxDefault, rather than from the axis object.
                if (!CheckScaleValue(qsEventsChartCtrl1.textBoxYMax, 0, 1e9,
                    EventsYMaxDefault, out val, false)) return;
                if (qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // The clamp applies to val, the typed value, not to the stored field. A typed
                    // 0 with min 1 therefore gives 1 and 1, which fails val2 < val and stores
                    // nothing.
                    if (val <= 0)
                    {
                        val = 1;
                    }
                    // On a log axis the event-count minimum must be at least 1, not 1e-10 as in
                    // the other views. Log Y starts at one event or more.
                    if (!CheckLogScaleValue(qsEventsChartCtrl1.textBoxYMin,
                        1, 1e9,
                        1e-10, out val2)) return;
                    // A log events range of 1 to 10000 is stored as typed.
                    if (val2 < val)
                    {
                        qsEventsChartCtrl1.YAxisEvents.Max = val;
                        qsEventsChartCtrl1.YAxisEvents.Min = val2;
                    }
                    // Same Max = Min + 1 adjustment, so a typed range of 1 to 1 becomes 1 to 2.
                    if (qsEventsChartCtrl1.YAxisEvents.Max <= qsEventsChartCtrl1.YAxisEvents.Min)
                    {
                        qsEventsChartCtrl1.YAxisEvents.Max = qsEventsChartCtrl1.YAxisEvents.Min + 1;
                    }
                }
                else
                {
                    // The linear path passes EventsYMinDefault and EventsYIntervalDefault.
                    if (!CheckScaleValue(qsEventsChartCtrl1.textBoxYMin, 0, 1e9,
                        EventsYMinDefault, out val2, false)) return;
                    if (!CheckScaleValue(qsEventsChartCtrl1.textBoxYInterval, 0, 1e9,
                        EventsYIntervalDefault, out val3, false)) return;
                    // Typed min 0, max 1000 and interval 100 are stored together and give 10
                    // steps.
                    if (val2 < val)
                    {
                        qsEventsChartCtrl1.YAxisEvents.Max = val;
                        qsEventsChartCtrl1.YAxisEvents.Min = val2;
                        qsEventsChartCtrl1.YAxisEvents.Interval = val3;
                    }
                }
                // Warn, restore the boxes from the chart limits with int truncation, and return.
                if (qsEventsChartCtrl1.YAxisEvents.Max <= qsEventsChartCtrl1.YAxisEvents.Min)
                {
                    maxVal = 1e9;
                    minVal = 0;
                    System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                        minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                    if (qsEventsChartCtrl1.YAxisEvents.Min <= 0)
                    {
                        // A drawn events minimum of 0.5 comes back as 0.
                        qsEventsChartCtrl1.textBoxYMin.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    }
                    if (qsEventsChartCtrl1.YAxisEvents.Max <= 0)
                    {
                        qsEventsChartCtrl1.textBoxYMax.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    }
                    if (qsEventsChartCtrl1.YAxisEvents.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min)
                        qsEventsChartCtrl1.textBoxYMin.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    else
                        qsEventsChartCtrl1.textBoxYMax.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    // Returns before the events X axis is read.
                    return;
                }
                if (!qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // A non-positive interval becomes a rounded fifth of the span. A span of 1000
                    // events gives 200.
                    if (qsEventsChartCtrl1.YAxisEvents.Interval <= 0)
                        qsEventsChartCtrl1.YAxisEvents.Interval = Math.Max(1e-10,
                            Math.Round((qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / 5));
                    // A span of 7 events with interval 0 became Math.Round(1.4) = 1, so seven
                    // one-event steps.
                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.YAxisEvents.Interval, 5);
                    qsEventsChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    // Same 1 to 50 step window. A span of 1000 with interval 10 gives 100 steps
                    // and becomes 20.
                    if (((qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / qsEventsChartCtrl1.YAxisEvents.Interval > 50) ||
                        ((qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / qsEventsChartCtrl1.YAxisEvents.Interval < 1))
                    {
                        // Span 30 with interval 0.1 gives 300 steps. Math.Round(0.6) = 1 replaces
                        // it, giving 30 steps.
                        qsEventsChartCtrl1.YAxisEvents.Interval = Math.Max(1e-10,
                            Math.Round((qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / 50) > 0 ? Math.Round((qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / 50) : (qsEventsChartCtrl1.YAxisEvents.Max - qsEventsChartCtrl1.YAxisEvents.Min) / 50);
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.YAxisEvents.Interval, 5);
                        qsEventsChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    }
                    qsEventsChartCtrl1.YAxisEvents.Interval = tempDbInterval2;
                }

                // checkBoxValue gates typed X limits for events, as in the other views.
                if (qsEventsChartCtrl1.checkBoxValue.Checked)
                {
                    val = qsEventsChartCtrl1.XAxisEvents.Max;
                    val2 = qsEventsChartCtrl1.XAxisEvents.Min;
                    val3 = qsEventsChartCtrl1.XAxisEvents.Interval;

                    // EventsXMaxDefault is passed with the X max box.
                    if (!CheckScaleValue(qsEventsChartCtrl1.textBoxXMax, 0, 1e9,
                        EventsXMaxDefault, out val, false)) return;
                    if (qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // The log X minimum is also bounded below by 1 in this view.
                        if (!CheckLogScaleValue(qsEventsChartCtrl1.textBoxXMin,
                            1, 1e9,
                            1e-10, out val2)) return;
                        if (val2 < val)
                        {
                            qsEventsChartCtrl1.XAxisEvents.Max = val;
                            qsEventsChartCtrl1.XAxisEvents.Min = val2;
                        }
                    }
                    else
                    {
                        // EventsXMinDefault and EventsXIntervalDefault are passed with the X min
                        // and interval boxes.
                        if (!CheckScaleValue(qsEventsChartCtrl1.textBoxXMin, 0, 1e9,
                            EventsXMinDefault, out val2, false)) return;
                        if (!CheckScaleValue(qsEventsChartCtrl1.textBoxXInterval, 0, 1e9,
                            EventsXIntervalDefault, out val3, false)) return;
                        if (val2 < val)
                        {
                            qsEventsChartCtrl1.XAxisEvents.Max = val;
                            qsEventsChartCtrl1.XAxisEvents.Min = val2;
                            qsEventsChartCtrl1.XAxisEvents.Interval = val3;
                        }
                    }

                    // An unusable X range warns and returns after the Y values are stored.
                    if (qsEventsChartCtrl1.XAxisEvents.Max <= qsEventsChartCtrl1.XAxisEvents.Min)
                    {
                        maxVal = 1e9;
                        minVal = 0;
                        System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                            minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                        if (qsEventsChartCtrl1.XAxisEvents.Min <= 0)
                        {
                            // The refill comes from the events chart's drawn X limits.
                            qsEventsChartCtrl1.textBoxXMin.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        }
                        if (qsEventsChartCtrl1.XAxisEvents.Max <= 0)
                        {
                            qsEventsChartCtrl1.textBoxXMax.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        }
                        if (qsEventsChartCtrl1.XAxisEvents.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.XAxis.Scale.Min)
                            qsEventsChartCtrl1.textBoxXMin.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.Minimum).ToString("g7");
                        else
                            qsEventsChartCtrl1.textBoxXMax.Text = ((int)qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.Maximum).ToString("g7");
                        // The events Y values stored above are kept.
                        return;
                    }

                    if (!qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // A span of 24 with interval 0 becomes Math.Round(4.8) = 5, giving 4.8
                        // steps.
                        if (qsEventsChartCtrl1.XAxisEvents.Interval <= 0)
                            qsEventsChartCtrl1.XAxisEvents.Interval = Math.Max(1e-10,
                                Math.Round((qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / 5));
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.XAxisEvents.Interval, 5);
                        qsEventsChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        if (((qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / qsEventsChartCtrl1.XAxisEvents.Interval > 50) ||
                            ((qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / qsEventsChartCtrl1.XAxisEvents.Interval < 1))
                        {
                            // Span 200 with interval 1 gives 200 steps. Math.Round(4) = 4 replaces
                            // it, giving 50 steps.
                            qsEventsChartCtrl1.XAxisEvents.Interval = Math.Max(1e-10,
                                Math.Round((qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / 50) > 0 ? Math.Round((qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / 50) : (qsEventsChartCtrl1.XAxisEvents.Max - qsEventsChartCtrl1.XAxisEvents.Min) / 50);
                            tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsEventsChartCtrl1.XAxisEvents.Interval, 5);
                            qsEventsChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        }
                        qsEventsChartCtrl1.XAxisEvents.Interval = tempDbInterval2;
                    }
                    else
                    {
                        // A log X axis gets the automatic interval of 0.
                        qsEventsChartCtrl1.XAxisEvents.Interval = 0;
                    }
                    // Events X reaches the same helpers with the same flags as the other X axes.
                    CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsEventsChartCtrl1.chart,
                        qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval, false, false, false, true, false);
                    RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsEventsChartCtrl1.chart,
                                        false, false, false, true, false, false);
                    if (UpdateFixedValues)
                    {
                        SetFixedValues(qsEventsChartCtrl1.checkBoxFixedYScale.Checked, qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                            qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                            ref qsEventsChartCtrl1.XAxisEvents.FixedMax, ref qsEventsChartCtrl1.XAxisEvents.FixedMin, ref qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                            ref qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, ref qsEventsChartCtrl1.XAxisEvents.FixedMinLog);
                    }
                    if (qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        SetAxisScaleInfoLog(qsEventsChartCtrl1.checkBoxAutoYScale.Checked, qsEventsChartCtrl1.checkBoxFixedYScale.Checked,
                            qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX, qsEventsChartCtrl1.XAxisEvents.MaxLog, qsEventsChartCtrl1.XAxisEvents.MinLog,
                            ref qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, ref qsEventsChartCtrl1.XAxisEvents.FixedMinLog, out qsEventsChartCtrl1.XAxisEvents.MaxLog, out qsEventsChartCtrl1.XAxisEvents.MinLog);
                    }
                    else
                    {
                        SetAxisScaleInfoLinear(qsEventsChartCtrl1.checkBoxAutoYScale.Checked, qsEventsChartCtrl1.checkBoxFixedYScale.Checked,
                            qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX, qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                            ref qsEventsChartCtrl1.XAxisEvents.FixedMax, ref qsEventsChartCtrl1.XAxisEvents.FixedMin, ref qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                            out qsEventsChartCtrl1.XAxisEvents.Max, out qsEventsChartCtrl1.XAxisEvents.Min, out qsEventsChartCtrl1.XAxisEvents.Interval);
                    }
                    SetTextBoxAxisScaleInfo(qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                        qsEventsChartCtrl1.textBoxXMax, qsEventsChartCtrl1.textBoxXMin, qsEventsChartCtrl1.textBoxXInterval,
                        qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                        qsEventsChartCtrl1.XAxisEvents.MaxLog, qsEventsChartCtrl1.XAxisEvents.MinLog);
                    SetFixedAxisScaleInfo(UpdateFixedValues, qsEventsChartCtrl1.checkBoxFixedYScale.Checked,
                        qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic, qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min, qsEventsChartCtrl1.XAxisEvents.Interval,
                        qsEventsChartCtrl1.XAxisEvents.FixedMax, qsEventsChartCtrl1.XAxisEvents.FixedMin, qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                        qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, qsEventsChartCtrl1.XAxisEvents.FixedMinLog, out qsEventsChartCtrl1.XAxisEvents.FixedMax, out qsEventsChartCtrl1.XAxisEvents.FixedMin, out qsEventsChartCtrl1.XAxisEvents.FixedInterval,
                        out qsEventsChartCtrl1.XAxisEvents.FixedMaxLog, out qsEventsChartCtrl1.XAxisEvents.FixedMinLog);
                    UpdateAxis(qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX, qsEventsChartCtrl1.XAxisEvents.Max, qsEventsChartCtrl1.XAxisEvents.Min,
                        qsEventsChartCtrl1.XAxisEvents.Interval, qsEventsChartCtrl1.XAxisEvents.MaxLog, qsEventsChartCtrl1.XAxisEvents.MinLog);
                    // Labels follow the axis interval after UpdateAxis.
                    qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval;
                    qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.IntervalOffset;
                }
                else if (qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval != 1)
                {
                    // Unlike the other views, the events branch does not set a log X interval to 0
                    // when typed X limits are off. Only the label spacing is reset here.
                    qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                    qsEventsChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                }
                // Tick setup runs last for the events view.
                SetTicksBasedOnLinearLogScale(qsEventsChartCtrl1.chart, null);
            }
            else if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION) ||
                (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION) ||
                (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION))
            {
                // One control, qsConcentrationChartCtrl1, serves all three concentration types.
                // Its primary axis objects are named YAxis and XAxis.
                val = qsConcentrationChartCtrl1.YAxis.Max;
                val2 = qsConcentrationChartCtrl1.YAxis.Min;
                val3 = qsConcentrationChartCtrl1.YAxis.Interval;

                // The primary Y values are parsed and stored before the second axis, but their
                // range is checked only after it. A second-axis failure therefore returns with the
                // new YAxis values stored and unchecked.
                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxYMax, 0, 1e9,
                    qsConcentrationChartCtrl1.YAxis.MaxDefault, out val, false)) return;
                // The concentration log path neither clamps a non-positive maximum nor lifts Max
                // above Min. An unusable range is left for the check after the second axis.
                if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // Unlike CNV, a non-positive typed max is compared as it stands here, so any
                    // positive min leaves YAxis unchanged.
                    if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxYMin,
                        1e-10, 1e9,
                        1e-10, out val2)) return;
                    if (val2 < val)
                    {
                        qsConcentrationChartCtrl1.YAxis.Max = val;
                        qsConcentrationChartCtrl1.YAxis.Min = val2;
                    }
                }
                else
                {
                    // The linear path uses the YAxis defaults of the concentration control.
                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxYMin, 0, 1e9,
                        qsConcentrationChartCtrl1.YAxis.MinDefault, out val2, false)) return;
                    // A bad interval box returns before YAxis changes.
                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxYInterval, 0, 1e9,
                        qsConcentrationChartCtrl1.YAxis.IntervalDefault, out val3, false)) return;
                    // The primary Y values are stored here but checked only further down, after
                    // the second axis has been handled.
                    if (val2 < val)
                    {
                        qsConcentrationChartCtrl1.YAxis.Max = val;
                        qsConcentrationChartCtrl1.YAxis.Min = val2;
                        qsConcentrationChartCtrl1.YAxis.Interval = val3;
                    }
                }
                // For the dual-channel type, the second axis is handled only while
                // checkBoxShowY2Axis is checked. The radio buttons then choose between its CNV,
                // ratio and concentration limits.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION)
                {
                    // When checkBoxShowY2Axis is clear, none of the Y2 objects is read. The
                    // single-channel radio branches below are not reached either, because they sit
                    // in the else chain of the chart-type test.
                    if (qsConcentrationChartCtrl1.checkBoxShowY2Axis.Checked)
                    {
                        // The CNV and none choices test Enabled, while the ratio choice tests
                        // Visible. A checked but disabled or hidden button is skipped.
                        if (qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                        {
                            // The second axis always reads textBoxY2Max, textBoxY2Min and
                            // textBoxY2Interval. Which object the values land in, Y2AxisCNV,
                            // Y2AxisRatio or Y2AxisConc, depends on the radio button.
                            val = qsConcentrationChartCtrl1.Y2AxisCNV.Max;
                            val2 = qsConcentrationChartCtrl1.Y2AxisCNV.Min;
                            val3 = qsConcentrationChartCtrl1.Y2AxisCNV.Interval;

                            // Y2AxisCNV.MaxDefault goes with the Y2 max box in this branch.
                            if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e9,
                                qsConcentrationChartCtrl1.Y2AxisCNV.MaxDefault, out val, false)) return;
                            // Log rules follow the chart area's current AxisY2 flag.
                            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min,
                                    1e-10, 1e9,
                                    1e-10, out val2)) return;
                                // A log Y2 pair of 0.1 and 100 is stored as typed.
                                if (val2 < val)
                                {
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max = val;
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Min = val2;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e9,
                                    qsConcentrationChartCtrl1.Y2AxisCNV.MinDefault, out val2, false)) return;
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1e9,
                                    qsConcentrationChartCtrl1.Y2AxisCNV.IntervalDefault, out val3, false)) return;
                                // The three Y2 CNV values are stored together, and only when min
                                // is below max.
                                if (val2 < val)
                                {
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max = val;
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Min = val2;
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = val3;
                                }
                            }

                            // On the second axis an unusable range only warns and returns. The
                            // boxes are not restored from the chart.
                            if (qsConcentrationChartCtrl1.Y2AxisCNV.Max <= qsConcentrationChartCtrl1.Y2AxisCNV.Min)
                            {
                                maxVal = 1e9;
                                minVal = 0;
                                System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                                    minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                                // Returning leaves the primary Y check, the X axis and the tick
                                // setup unrun for this pass.
                                return;
                            }

                            if (!qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                // A non-positive interval becomes a rounded fifth of the span, at
                                // least 1e-10. A CNV span of 10 gives 2.
                                if (qsConcentrationChartCtrl1.Y2AxisCNV.Interval <= 0)
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max(1e-10,
                                        Math.Round((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 5));
                                // Span 10 with a typed interval of 3 is kept, since about 3.3
                                // steps lies inside the window.
                                tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Interval, 5);
                                qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                                // Same 1 to 50 step window for the second axis.
                                if (((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval > 50) ||
                                    ((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval < 1))
                                {
                                    // Span 3 with interval 0.01 gives 300 steps. Math.Round(0.06)
                                    // = 0, so 0.06 is taken.
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max(1e-10,
                                        Math.Round((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50) > 0 ? Math.Round((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50) : (qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50);
                                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Interval, 5);
                                    qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                                }
                                qsConcentrationChartCtrl1.Y2AxisCNV.Interval = tempDbInterval2;
                            }

                            // The second flag is set for every second-axis call. The third is set
                            // only for the CNV limits and the fifth only for the ratio limits, so
                            // these positions must match the limits passed.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval, false, true, true, false, false);
                            // The first flag is false in every CheckManualAxesScale and
                            // RecalculateAxesScale call in this method, and the sixth flag of
                            // RecalculateAxesScale is false in each call too.
                            RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                                false, true, true, false, false, false);
                            if (UpdateFixedValues)
                            {
                                // The fixed-scale choice for all concentration axes comes from
                                // checkBoxFixedScale.
                                SetFixedValues(qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                    ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                    ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog);
                            }
                            // The auto and fixed state for this axis come from checkBoxAutoScale
                            // and checkBoxFixedScale, the same two boxes used for every
                            // concentration axis in this method.
                            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                SetAxisScaleInfoLog(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog,
                                    ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                            }
                            else
                            {
                                SetAxisScaleInfoLinear(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                    ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                    out qsConcentrationChartCtrl1.Y2AxisCNV.Max, out qsConcentrationChartCtrl1.Y2AxisCNV.Min, out qsConcentrationChartCtrl1.Y2AxisCNV.Interval);
                            }
                            SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                            SetFixedAxisScaleInfo(UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                                qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                                out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog);
                            // UpdateAxis targets AxisY2. The primary AxisY of this chart gets no
                            // UpdateAxis call in this method, and its new values stay in YAxis and
                            // the Y boxes.
                            UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min,
                                qsConcentrationChartCtrl1.Y2AxisCNV.Interval, qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                            // Called after UpdateAxis on the second axis in every branch, so it
                            // sees the limits just applied.
                            FixForYAxisLogScaleBug(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
                        }
                        else if (qsConcentrationChartCtrl1.radioButtonShowRatio.Visible && qsConcentrationChartCtrl1.radioButtonShowRatio.Checked)
                        {
                            // The ratio branch is taken when radioButtonShowRatio is visible and
                            // checked and the CNV test has failed.
                            val = qsConcentrationChartCtrl1.Y2AxisRatio.Max;
                            val2 = qsConcentrationChartCtrl1.Y2AxisRatio.Min;
                            val3 = qsConcentrationChartCtrl1.Y2AxisRatio.Interval;

                            if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e9,
                                qsConcentrationChartCtrl1.Y2AxisRatio.MaxDefault, out val, false)) return;
                            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min,
                                    1e-10, 1e9,
                                    1e-10, out val2)) return;
                                if (val2 < val)
                                {
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max = val;
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Min = val2;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e9,
                                    qsConcentrationChartCtrl1.Y2AxisRatio.MinDefault, out val2, false)) return;
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1e9,
                                    qsConcentrationChartCtrl1.Y2AxisRatio.IntervalDefault, out val3, false)) return;
                                // A linear Y2 ratio set of min 0, max 4 and interval 1 is stored
                                // together and gives 4 steps.
                                if (val2 < val)
                                {
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max = val;
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Min = val2;
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = val3;
                                }
                            }

                            // An unusable ratio range on the second axis warns and returns,
                            // leaving the boxes as typed.
                            if (qsConcentrationChartCtrl1.Y2AxisRatio.Max <= qsConcentrationChartCtrl1.Y2AxisRatio.Min)
                            {
                                maxVal = 1e9;
                                minVal = 0;
                                System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                                    minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                                // Like the CNV return, this one leaves the primary Y range
                                // unchecked.
                                return;
                            }

                            if (!qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                // A non-positive interval becomes a rounded fifth of the span, at
                                // least 1e-10.
                                if (qsConcentrationChartCtrl1.Y2AxisRatio.Interval <= 0)
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max(1e-10,
                                        Math.Round((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 5));
                                // Trace: span 2 with interval 0 became Math.Round(0.4) = 0,
                                // floored at 1e-10, and that figure is written to the box first.
                                // The test then sees 2e10 steps, and the box is rewritten with the
                                // unrounded 2 / 50 = 0.04.
                                tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Interval, 5);
                                qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                                if (((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval > 50) ||
                                    ((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval < 1))
                                {
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max(1e-10,
                                        Math.Round((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50) > 0 ? Math.Round((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50) : (qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50);
                                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Interval, 5);
                                    qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                                }
                                qsConcentrationChartCtrl1.Y2AxisRatio.Interval = tempDbInterval2;
                            }

                            // The fifth flag marks the ratio limits, as opposed to the third for
                            // CNV.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval, false, true, false, false, true);
                            // Here the fifth flag of both calls is set together with the second.
                            RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                                false, true, false, false, true, false);
                            if (UpdateFixedValues)
                            {
                                SetFixedValues(qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                    ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                    ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog);
                            }
                            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                SetAxisScaleInfoLog(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog,
                                    ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                            }
                            else
                            {
                                SetAxisScaleInfoLinear(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                    ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                    out qsConcentrationChartCtrl1.Y2AxisRatio.Max, out qsConcentrationChartCtrl1.Y2AxisRatio.Min, out qsConcentrationChartCtrl1.Y2AxisRatio.Interval);
                            }
                            SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                            SetFixedAxisScaleInfo(UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                                qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                                out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog);
                            UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min,
                                qsConcentrationChartCtrl1.Y2AxisRatio.Interval, qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                            // Applied after UpdateAxis, as in the CNV branch.
                            FixForYAxisLogScaleBug(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
                        }
                        else if (qsConcentrationChartCtrl1.radioButtonShowNone.Enabled && qsConcentrationChartCtrl1.radioButtonShowNone.Checked)
                        {
                            // The radioButtonShowNone branch still reads the Y2 boxes and applies
                            // them, storing the values in Y2AxisConc.
                            val = qsConcentrationChartCtrl1.Y2AxisConc.Max;
                            val2 = qsConcentrationChartCtrl1.Y2AxisConc.Min;
                            val3 = qsConcentrationChartCtrl1.Y2AxisConc.Interval;

                            if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e9,
                                qsConcentrationChartCtrl1.Y2AxisConc.MaxDefault, out val, false)) return;
                            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min,
                                    1e-10, 1e9,
                                    1e-10, out val2)) return;
                                if (val2 < val)
                                {
                                    qsConcentrationChartCtrl1.Y2AxisConc.Max = val;
                                    qsConcentrationChartCtrl1.Y2AxisConc.Min = val2;
                                }
                            }
                            else
                            {
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e9,
                                    qsConcentrationChartCtrl1.Y2AxisConc.MinDefault, out val2, false)) return;
                                if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1e9,
                                    qsConcentrationChartCtrl1.Y2AxisConc.IntervalDefault, out val3, false)) return;
                                if (val2 < val)
                                {
                                    qsConcentrationChartCtrl1.Y2AxisConc.Max = val;
                                    qsConcentrationChartCtrl1.Y2AxisConc.Min = val2;
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = val3;
                                }
                            }

                            // An unusable range warns and returns without restoring the boxes.
                            if (qsConcentrationChartCtrl1.Y2AxisConc.Max <= qsConcentrationChartCtrl1.Y2AxisConc.Min)
                            {
                                maxVal = 1e9;
                                minVal = 0;
                                System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                                    minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                                return;
                            }

                            // Concentration intervals on the second axis skip Math.Round in both
                            // the rebuild and the fallback.
                            if (!qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                // Concentration intervals skip Math.Round, so fractional steps
                                // survive. A span of 0.5 gives 0.1, whereas rounding would give 0
                                // and fall back to 1e-10.
                                if (qsConcentrationChartCtrl1.Y2AxisConc.Interval <= 0)
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = Math.Max(1e-10,
                                        (qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min) / 5);
                                // Span 0.5 with a typed interval of 0.2 gives 2.5 steps and is
                                // kept.
                                tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisConc.Interval, 5);
                                qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                                // The fallback is span / 50, also unrounded. A span of 0.5 gives
                                // 0.01.
                                if (((qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min) / qsConcentrationChartCtrl1.Y2AxisConc.Interval > 50) ||
                                    ((qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min) / qsConcentrationChartCtrl1.Y2AxisConc.Interval < 1))
                                {
                                    // A span of 1e-9 gives 2e-11, which Math.Max lifts to 1e-10.
                                    qsConcentrationChartCtrl1.Y2AxisConc.Interval = Math.Max(1e-10,
                                        (qsConcentrationChartCtrl1.Y2AxisConc.Max - qsConcentrationChartCtrl1.Y2AxisConc.Min) / 50);
                                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisConc.Interval, 5);
                                    qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                                }
                                qsConcentrationChartCtrl1.Y2AxisConc.Interval = tempDbInterval2;
                            }

                            // Only the second-axis flag is set, which marks the concentration
                            // limits on that axis.
                            CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval, false, true, false, false, false);
                            // Only the second flag is set for this branch.
                            RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                                false, true, false, false, false, false);
                            if (UpdateFixedValues)
                            {
                                SetFixedValues(qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                    qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                    ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                    ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog);
                            }
                            if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                            {
                                SetAxisScaleInfoLog(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, qsConcentrationChartCtrl1.Y2AxisConc.MinLog,
                                    ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, out qsConcentrationChartCtrl1.Y2AxisConc.MinLog);
                            }
                            else
                            {
                                SetAxisScaleInfoLinear(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                    ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                    out qsConcentrationChartCtrl1.Y2AxisConc.Max, out qsConcentrationChartCtrl1.Y2AxisConc.Min, out qsConcentrationChartCtrl1.Y2AxisConc.Interval);
                            }
                            SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                                qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                                qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, qsConcentrationChartCtrl1.Y2AxisConc.MinLog);
                            SetFixedAxisScaleInfo(UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                                qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic, qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min, qsConcentrationChartCtrl1.Y2AxisConc.Interval,
                                qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisConc.FixedMax, out qsConcentrationChartCtrl1.Y2AxisConc.FixedMin, out qsConcentrationChartCtrl1.Y2AxisConc.FixedInterval,
                                out qsConcentrationChartCtrl1.Y2AxisConc.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisConc.FixedMinLog);
                            UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisConc.Max, qsConcentrationChartCtrl1.Y2AxisConc.Min,
                                qsConcentrationChartCtrl1.Y2AxisConc.Interval, qsConcentrationChartCtrl1.Y2AxisConc.MaxLog, qsConcentrationChartCtrl1.Y2AxisConc.MinLog);
                            // Applied after UpdateAxis, as in the other second-axis branches.
                            FixForYAxisLogScaleBug(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
                        }
                    }
                }
                else if (qsConcentrationChartCtrl1.radioButtonShowCNV.Enabled && qsConcentrationChartCtrl1.radioButtonShowCNV.Checked)
                {
                    // For FAM_CONCENTRATION and VIC_CONCENTRATION the second axis is driven by the
                    // radio buttons alone. checkBoxShowY2Axis is not read on this path, and there
                    // is no radioButtonShowNone branch, so Y2AxisConc is not updated for these
                    // types.
                    val = qsConcentrationChartCtrl1.Y2AxisCNV.Max;
                    val2 = qsConcentrationChartCtrl1.Y2AxisCNV.Min;
                    val3 = qsConcentrationChartCtrl1.Y2AxisCNV.Interval;

                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e9,
                        qsConcentrationChartCtrl1.Y2AxisCNV.MaxDefault, out val, false)) return;
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min,
                            1e-10, 1e9,
                            1e-10, out val2)) return;
                        if (val2 < val)
                        {
                            qsConcentrationChartCtrl1.Y2AxisCNV.Max = val;
                            qsConcentrationChartCtrl1.Y2AxisCNV.Min = val2;
                        }
                    }
                    else
                    {
                        if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e9,
                            qsConcentrationChartCtrl1.Y2AxisCNV.MinDefault, out val2, false)) return;
                        if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1e9,
                            qsConcentrationChartCtrl1.Y2AxisCNV.IntervalDefault, out val3, false)) return;
                        if (val2 < val)
                        {
                            qsConcentrationChartCtrl1.Y2AxisCNV.Max = val;
                            qsConcentrationChartCtrl1.Y2AxisCNV.Min = val2;
                            qsConcentrationChartCtrl1.Y2AxisCNV.Interval = val3;
                        }
                    }

                    // An unusable range warns and returns before the primary Y and the X axis are
                    // checked.
                    if (qsConcentrationChartCtrl1.Y2AxisCNV.Max <= qsConcentrationChartCtrl1.Y2AxisCNV.Min)
                    {
                        // Returning here leaves the primary YAxis with the values stored above and
                        // the X axis unread.
                        maxVal = 1e9;
                        minVal = 0;
                        System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                            minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                        return;
                    }

                    if (!qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        // A non-positive interval becomes a rounded fifth of the span, at least
                        // 1e-10.
                        if (qsConcentrationChartCtrl1.Y2AxisCNV.Interval <= 0)
                            qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max(1e-10,
                                Math.Round((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 5));
                        // Span 1000 with interval 7 gives about 143 steps, so the block below
                        // replaces it with Math.Round(20) = 20.
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Interval, 5);
                        qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                        if (((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval > 50) ||
                            ((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / qsConcentrationChartCtrl1.Y2AxisCNV.Interval < 1))
                        {
                            qsConcentrationChartCtrl1.Y2AxisCNV.Interval = Math.Max(1e-10,
                                Math.Round((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50) > 0 ? Math.Round((qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50) : (qsConcentrationChartCtrl1.Y2AxisCNV.Max - qsConcentrationChartCtrl1.Y2AxisCNV.Min) / 50);
                            tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisCNV.Interval, 5);
                            qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                        }
                        qsConcentrationChartCtrl1.Y2AxisCNV.Interval = tempDbInterval2;
                    }

                    // Same flag pattern as the dual-channel CNV branch.
                    CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                        qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval, false, true, true, false, false);
                    RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                                false, true, true, false, false, false);
                    if (UpdateFixedValues)
                    {
                        SetFixedValues(qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                            qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                            ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                            ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog);
                    }
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        SetAxisScaleInfoLog(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                            qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog,
                            ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                    }
                    else
                    {
                        SetAxisScaleInfoLinear(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                            qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                            ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                            out qsConcentrationChartCtrl1.Y2AxisCNV.Max, out qsConcentrationChartCtrl1.Y2AxisCNV.Min, out qsConcentrationChartCtrl1.Y2AxisCNV.Interval);
                    }
                    SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                        qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                        qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                        qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                    SetFixedAxisScaleInfo(UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                        qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min, qsConcentrationChartCtrl1.Y2AxisCNV.Interval,
                        qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                        qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMax, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMin, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedInterval,
                        out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisCNV.FixedMinLog);
                    UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisCNV.Max, qsConcentrationChartCtrl1.Y2AxisCNV.Min,
                        qsConcentrationChartCtrl1.Y2AxisCNV.Interval, qsConcentrationChartCtrl1.Y2AxisCNV.MaxLog, qsConcentrationChartCtrl1.Y2AxisCNV.MinLog);
                    // Applied after UpdateAxis.
                    FixForYAxisLogScaleBug(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
                }
                else if (qsConcentrationChartCtrl1.radioButtonShowRatio.Visible && qsConcentrationChartCtrl1.radioButtonShowRatio.Checked)
                {
                    // The single-channel ratio branch runs only when radioButtonShowRatio is
                    // visible and checked and the CNV test has failed.
                    val = qsConcentrationChartCtrl1.Y2AxisRatio.Max;
                    val2 = qsConcentrationChartCtrl1.Y2AxisRatio.Min;
                    val3 = qsConcentrationChartCtrl1.Y2AxisRatio.Interval;

                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Max, 0, 1e9,
                        qsConcentrationChartCtrl1.Y2AxisRatio.MaxDefault, out val, false)) return;
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxY2Min,
                            1e-10, 1e9,
                            1e-10, out val2)) return;
                        if (val2 < val)
                        {
                            qsConcentrationChartCtrl1.Y2AxisRatio.Max = val;
                            qsConcentrationChartCtrl1.Y2AxisRatio.Min = val2;
                        }
                    }
                    else
                    {
                        if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Min, 0, 1e9,
                            qsConcentrationChartCtrl1.Y2AxisRatio.MinDefault, out val2, false)) return;
                        if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxY2Interval, 0, 1e9,
                            qsConcentrationChartCtrl1.Y2AxisRatio.IntervalDefault, out val3, false)) return;
                        if (val2 < val)
                        {
                            qsConcentrationChartCtrl1.Y2AxisRatio.Max = val;
                            qsConcentrationChartCtrl1.Y2AxisRatio.Min = val2;
                            qsConcentrationChartCtrl1.Y2AxisRatio.Interval = val3;
                        }
                    }

                    // An unusable ratio range warns and returns before the primary axes are
                    // checked.
                    if (qsConcentrationChartCtrl1.Y2AxisRatio.Max <= qsConcentrationChartCtrl1.Y2AxisRatio.Min)
                    {
                        maxVal = 1e9;
                        minVal = 0;
                        System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                            minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                        return;
                    }

                    if (!qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        // A non-positive interval becomes a rounded fifth of the span, at least
                        // 1e-10.
                        if (qsConcentrationChartCtrl1.Y2AxisRatio.Interval <= 0)
                            qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max(1e-10,
                                Math.Round((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 5));
                        // Span 50 with interval 0 becomes Math.Round(10) = 10, giving 5 steps.
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Interval, 5);
                        qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                        if (((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval > 50) ||
                            ((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / qsConcentrationChartCtrl1.Y2AxisRatio.Interval < 1))
                        {
                            qsConcentrationChartCtrl1.Y2AxisRatio.Interval = Math.Max(1e-10,
                                Math.Round((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50) > 0 ? Math.Round((qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50) : (qsConcentrationChartCtrl1.Y2AxisRatio.Max - qsConcentrationChartCtrl1.Y2AxisRatio.Min) / 50);
                            tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.Y2AxisRatio.Interval, 5);
                            qsConcentrationChartCtrl1.textBoxY2Interval.Text = tempDbInterval2.ToString("g7");
                        }
                        qsConcentrationChartCtrl1.Y2AxisRatio.Interval = tempDbInterval2;
                    }

                    // Same flag pattern as the dual-channel ratio branch.
                    CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                        qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval, false, true, false, false, true);
                    RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                                false, true, false, false, true, false);
                    if (UpdateFixedValues)
                    {
                        SetFixedValues(qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                            qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                            ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                            ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog);
                    }
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic)
                    {
                        SetAxisScaleInfoLog(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                            qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog,
                            ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                    }
                    else
                    {
                        SetAxisScaleInfoLinear(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                            qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                            ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, ref qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                            out qsConcentrationChartCtrl1.Y2AxisRatio.Max, out qsConcentrationChartCtrl1.Y2AxisRatio.Min, out qsConcentrationChartCtrl1.Y2AxisRatio.Interval);
                    }
                    SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic,
                        qsConcentrationChartCtrl1.textBoxY2Max, qsConcentrationChartCtrl1.textBoxY2Min, qsConcentrationChartCtrl1.textBoxY2Interval,
                        qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                        qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                    SetFixedAxisScaleInfo(UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                        qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2.IsLogarithmic, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min, qsConcentrationChartCtrl1.Y2AxisRatio.Interval,
                        qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                        qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMax, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMin, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedInterval,
                        out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMaxLog, out qsConcentrationChartCtrl1.Y2AxisRatio.FixedMinLog);
                    UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2, qsConcentrationChartCtrl1.Y2AxisRatio.Max, qsConcentrationChartCtrl1.Y2AxisRatio.Min,
                        qsConcentrationChartCtrl1.Y2AxisRatio.Interval, qsConcentrationChartCtrl1.Y2AxisRatio.MaxLog, qsConcentrationChartCtrl1.Y2AxisRatio.MinLog);
                    // Applied after UpdateAxis.
                    FixForYAxisLogScaleBug(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY2);
                }

                // The primary Y range is checked only here, after any second-axis update above has
                // already been applied. It warns, restores the boxes from the chart with int
                // truncation, and returns.
                if (qsConcentrationChartCtrl1.YAxis.Max <= qsConcentrationChartCtrl1.YAxis.Min)
                {
                    // Any second-axis branch that ran has already gone through UpdateAxis by this
                    // point, so a failure here does not undo it.
                    maxVal = 1e9;
                    minVal = 0;
                    System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                        minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                    if (qsConcentrationChartCtrl1.YAxis.Min <= 0)
                    {
                        // The int cast drops fractions, so a concentration minimum of 0.3 is shown
                        // as "0".
                        qsConcentrationChartCtrl1.textBoxYMin.Text = ((int)qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    }
                    if (qsConcentrationChartCtrl1.YAxis.Max <= 0)
                    {
                        qsConcentrationChartCtrl1.textBoxYMax.Text = ((int)qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    }
                    if (qsConcentrationChartCtrl1.YAxis.Min != qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.GraphPane.YAxis.Scale.Min)
                        qsConcentrationChartCtrl1.textBoxYMin.Text = ((int)qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.Minimum).ToString("g7");
                    else
                        qsConcentrationChartCtrl1.textBoxYMax.Text = ((int)qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.Maximum).ToString("g7");
                    return;
                }
                // The primary concentration interval block runs only once the range check above
                // has passed.
                if (!qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    // The primary concentration interval is not rounded to a whole number. A span
                    // of 2 gives 0.4 rather than Math.Round(0.4) = 0.
                    if (qsConcentrationChartCtrl1.YAxis.Interval <= 0)
                        qsConcentrationChartCtrl1.YAxis.Interval = Math.Max(1e-10,
                            (qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min) / 5);
                    // Span 0.3 with interval 0 becomes 0.06, giving 5 steps, whereas Math.Round
                    // would have given 0.
                    tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.YAxis.Interval, 5);
                    qsConcentrationChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    // Same 1 to 50 step window, with an unrounded span / 50 as the fallback. A
                    // span of 2 with interval 0.01 gives 200 steps and becomes 0.04.
                    if (((qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min) / qsConcentrationChartCtrl1.YAxis.Interval > 50) ||
                        ((qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min) / qsConcentrationChartCtrl1.YAxis.Interval < 1))
                    {
                        qsConcentrationChartCtrl1.YAxis.Interval = Math.Max(1e-10,
                            (qsConcentrationChartCtrl1.YAxis.Max - qsConcentrationChartCtrl1.YAxis.Min) / 50);
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.YAxis.Interval, 5);
                        qsConcentrationChartCtrl1.textBoxYInterval.Text = tempDbInterval2.ToString("g7");
                    }
                    qsConcentrationChartCtrl1.YAxis.Interval = tempDbInterval2;
                }

                // Typed X limits apply only when checkBoxValue is set.
                if (qsConcentrationChartCtrl1.checkBoxValue.Checked)
                {
                    val = qsConcentrationChartCtrl1.XAxis.Max;
                    val2 = qsConcentrationChartCtrl1.XAxis.Min;
                    val3 = qsConcentrationChartCtrl1.XAxis.Interval;

                    // XAxis.MaxDefault goes with the X max box, and the parse bounds are the same
                    // as for every other max box.
                    if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxXMax, 0, 1e9,
                        qsConcentrationChartCtrl1.XAxis.MaxDefault, out val, false)) return;
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        if (!CheckLogScaleValue(qsConcentrationChartCtrl1.textBoxXMin,
                            1e-10, 1e9,
                            1e-10, out val2)) return;
                        if (val2 < val)
                        {
                            qsConcentrationChartCtrl1.XAxis.Max = val;
                            qsConcentrationChartCtrl1.XAxis.Min = val2;
                        }
                    }
                    else
                    {
                        if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxXMin, 0, 1e9,
                            qsConcentrationChartCtrl1.XAxis.MinDefault, out val2, false)) return;
                        if (!CheckScaleValue(qsConcentrationChartCtrl1.textBoxXInterval, 0, 1e9,
                            qsConcentrationChartCtrl1.XAxis.IntervalDefault, out val3, false)) return;
                        // The X min, max and interval are stored together, and only when min is
                        // below max.
                        if (val2 < val)
                        {
                            qsConcentrationChartCtrl1.XAxis.Max = val;
                            qsConcentrationChartCtrl1.XAxis.Min = val2;
                            qsConcentrationChartCtrl1.XAxis.Interval = val3;
                        }
                    }

                    // An unusable X range warns and returns without restoring the boxes. The Y
                    // values and any second axis stay applied.
                    if (qsConcentrationChartCtrl1.XAxis.Max <= qsConcentrationChartCtrl1.XAxis.Min)
                    {
                        maxVal = 1e9;
                        minVal = 0;
                        System.Windows.Forms.MessageBox.Show("Please make sure the Max is > the min and both are valid integers between " +
                            minVal.ToString() + " and " + maxVal.ToString(), "Incorrect Value", MessageBoxButtons.OK);
                        // Returning here skips the label spacing and the tick setup, while AxisY2
                        // keeps any update made above.
                        return;
                    }

                    // The X interval here is rounded to a whole number, unlike the concentration Y
                    // axes above.
                    if (!qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // Span 96 with interval 0 becomes Math.Round(19.2) = 19, which gives about
                        // 5 steps.
                        if (qsConcentrationChartCtrl1.XAxis.Interval <= 0)
                            qsConcentrationChartCtrl1.XAxis.Interval = Math.Max(1e-10,
                                Math.Round((qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / 5));
                        tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.XAxis.Interval, 5);
                        qsConcentrationChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        if (((qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / qsConcentrationChartCtrl1.XAxis.Interval > 50) ||
                            ((qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / qsConcentrationChartCtrl1.XAxis.Interval < 1))
                        {
                            // Span 30 with interval 0.5 gives 60 steps. Math.Round(0.6) = 1
                            // replaces it, giving 30 steps.
                            qsConcentrationChartCtrl1.XAxis.Interval = Math.Max(1e-10,
                                Math.Round((qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / 50) > 0 ? Math.Round((qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / 50) : (qsConcentrationChartCtrl1.XAxis.Max - qsConcentrationChartCtrl1.XAxis.Min) / 50);
                            tempDbInterval2 = MathHelper.RoundToSignificantFigures(qsConcentrationChartCtrl1.XAxis.Interval, 5);
                            qsConcentrationChartCtrl1.textBoxXInterval.Text = tempDbInterval2.ToString("g7");
                        }
                        qsConcentrationChartCtrl1.XAxis.Interval = tempDbInterval2;
                    }

                    // On a log X axis the stored interval is passed unchanged. This view has no
                    // step that sets it to 0 first.
                    CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                        qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval, false, false, false, true, false);
                    RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, qsConcentrationChartCtrl1.chart,
                                                false, false, false, true, false, false);
                    if (UpdateFixedValues)
                    {
                        // The checkBoxFixedScale of the concentration control drives the X fixed
                        // values too.
                        SetFixedValues(qsConcentrationChartCtrl1.checkBoxFixedScale.Checked, qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                            qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                            ref qsConcentrationChartCtrl1.XAxis.FixedMax, ref qsConcentrationChartCtrl1.XAxis.FixedMin, ref qsConcentrationChartCtrl1.XAxis.FixedInterval,
                            ref qsConcentrationChartCtrl1.XAxis.FixedMaxLog, ref qsConcentrationChartCtrl1.XAxis.FixedMinLog);
                    }
                    // On a log X axis the helper reads MaxLog and MinLog, while the calls above
                    // received XAxis.Interval as it was stored.
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        SetAxisScaleInfoLog(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                            qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX, qsConcentrationChartCtrl1.XAxis.MaxLog, qsConcentrationChartCtrl1.XAxis.MinLog,
                            ref qsConcentrationChartCtrl1.XAxis.FixedMaxLog, ref qsConcentrationChartCtrl1.XAxis.FixedMinLog, out qsConcentrationChartCtrl1.XAxis.MaxLog, out qsConcentrationChartCtrl1.XAxis.MinLog);
                    }
                    else
                    {
                        SetAxisScaleInfoLinear(qsConcentrationChartCtrl1.checkBoxAutoScale.Checked, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                            qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX, qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                            ref qsConcentrationChartCtrl1.XAxis.FixedMax, ref qsConcentrationChartCtrl1.XAxis.FixedMin, ref qsConcentrationChartCtrl1.XAxis.FixedInterval,
                            out qsConcentrationChartCtrl1.XAxis.Max, out qsConcentrationChartCtrl1.XAxis.Min, out qsConcentrationChartCtrl1.XAxis.Interval);
                    }
                    SetTextBoxAxisScaleInfo(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic,
                        qsConcentrationChartCtrl1.textBoxXMax, qsConcentrationChartCtrl1.textBoxXMin, qsConcentrationChartCtrl1.textBoxXInterval,
                        qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                        qsConcentrationChartCtrl1.XAxis.MaxLog, qsConcentrationChartCtrl1.XAxis.MinLog);
                    SetFixedAxisScaleInfo(UpdateFixedValues, qsConcentrationChartCtrl1.checkBoxFixedScale.Checked,
                        qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic, qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min, qsConcentrationChartCtrl1.XAxis.Interval,
                        qsConcentrationChartCtrl1.XAxis.FixedMax, qsConcentrationChartCtrl1.XAxis.FixedMin, qsConcentrationChartCtrl1.XAxis.FixedInterval,
                        qsConcentrationChartCtrl1.XAxis.FixedMaxLog, qsConcentrationChartCtrl1.XAxis.FixedMinLog, out qsConcentrationChartCtrl1.XAxis.FixedMax, out qsConcentrationChartCtrl1.XAxis.FixedMin, out qsConcentrationChartCtrl1.XAxis.FixedInterval,
                        out qsConcentrationChartCtrl1.XAxis.FixedMaxLog, out qsConcentrationChartCtrl1.XAxis.FixedMinLog);
                    UpdateAxis(qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX, qsConcentrationChartCtrl1.XAxis.Max, qsConcentrationChartCtrl1.XAxis.Min,
                        qsConcentrationChartCtrl1.XAxis.Interval, qsConcentrationChartCtrl1.XAxis.MaxLog, qsConcentrationChartCtrl1.XAxis.MinLog);
                    // Labels follow the axis interval and offset after UpdateAxis.
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval;
                    qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IntervalOffset;
                }
                else
                {
                    // Without typed X limits, a log X axis gets an automatic interval and labels
                    // fall back to every 1 unit.
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                    {
                        // Same automatic log X interval as in the CNV and ratio views.
                        qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.Interval = 0;
                    }
                    if (qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval != 1)
                    {
                        // The label reset is skipped when LabelStyle.Interval already equals 1,
                        // leaving the offset as it is.
                        qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.Interval = 1;
                        qsConcentrationChartCtrl1.chart.ChartAreas["Default"].AxisX.LabelStyle.IntervalOffset = 1;
                    }
                }
                // Tick setup runs last for the concentration view.
                SetTicksBasedOnLinearLogScale(qsConcentrationChartCtrl1.chart, null);
            }
        }
    }
}
