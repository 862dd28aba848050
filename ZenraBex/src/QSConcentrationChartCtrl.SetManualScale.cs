using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex {
   public partial class QSConcentrationChartCtrl : UserControl {
 
      /// <summary>
      /// Called with UpdateFixedValues true only when the current limits should be stored as fixed
      /// values; the default false leaves the stored fixed values as they are.
      /// </summary>
      public void textBorderlessButtonConcSetManualScale_CheckedChanged(Boolean UpdateFixedValues = false) {

         // Set the manual scale if we are on a manualscale chart
         MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, false);
         MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
            chart, YAxis.Max, YAxis.Min, YAxis.Interval, true, false, false, false, false);
         MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType,
            chart, true, false, false, false, false, false);

         // If we acutally set the fixed values than update them (to remember for the future) by using the current values in the controls
         if (UpdateFixedValues) {
            // This runs before the log/linear branch, because the calls below read the fixed
            // fields by ref and should see the freshly stored values.
            QSAxis.SetFixedValues(checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
               YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog);
         }

         // Get the correct values to use below by looking at logarithmic or not, fixed scale or not
         if (chart.ChartAreas["Default"].AxisY.IsLogarithmic) {
            // MaxLog and MinLog are passed in by value and then written as out, so the call reads
            // the old values. Interval is left unchanged on a log scale.
            QSAxis.SetAxisScaleInfoLog(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY,
               YAxis.MaxLog, YAxis.MinLog, ref YAxis.FixedMaxLog, ref YAxis.FixedMinLog, out YAxis.MaxLog, out YAxis.MinLog);
         }
         else {
            // Linear scale uses Max, Min and Interval; the log fields are left unchanged.
            QSAxis.SetAxisScaleInfoLinear(checkBoxAutoScale.Checked, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY,
               YAxis.Max, YAxis.Min, YAxis.Interval, ref YAxis.FixedMax, ref YAxis.FixedMin, ref YAxis.FixedInterval,
               out YAxis.Max, out YAxis.Min, out YAxis.Interval);
         }

         // Set the textboxes
         QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin,
            textBoxYInterval, YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.MaxLog, YAxis.MinLog);

         // Set fixed values by copying from real values
         QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic,
            YAxis.Max, YAxis.Min, YAxis.Interval, YAxis.FixedMax, YAxis.FixedMin, YAxis.FixedInterval,
            YAxis.FixedMaxLog, YAxis.FixedMinLog, out YAxis.FixedMax, out YAxis.FixedMin, out YAxis.FixedInterval,
            out YAxis.FixedMaxLog, out YAxis.FixedMinLog);

         // Update in case log change got lost
         QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxis.Max, YAxis.Min, YAxis.Interval,
            YAxis.MaxLog, YAxis.MinLog);

         // Touch the yaxis maximum, if it was logarithmic, to fix major interval bug
         QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
      }
   }
}
