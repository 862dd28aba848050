using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;

namespace ZenraBex
{
    using System.Windows.Forms;

    public partial class QSCNVChartCtrl : UserControl
    {
        private void checkBoxCNVFixedYScale_CheckedChanged(object sender, EventArgs e)
        {
            var SkipUpdate = MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                autoCNVYFixedScale = checkBoxFixedYScale.Checked; //store state of fixed click so when proceed to next tab will remember state
                //if auto was also checked then uncheck auto because don't want both checked
                //but don't reset fixed values
                if (autoCNVYFixedScale && checkBoxAutoYScale.Checked)
                {
                    checkBoxAutoYScale.Checked = autoCNVYScale = false;
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                autoRatioYFixedScale = checkBoxFixedYScale.Checked; //store state of fixed click so when proceed to next tab will remember state
                //if auto was also checked then uncheck auto because don't want both checked
                //but don't reset fixed values
                if (autoRatioYFixedScale && checkBoxAutoYScale.Checked)
                {
                    checkBoxAutoYScale.Checked = autoRatioYScale = false;
                }
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                autoEventsYFixedScale = checkBoxFixedYScale.Checked; //store state of fixed click so when proceed to next tab will remember state
                //if auto was also checked then uncheck auto because don't want both checked
                //but don't reset fixed values
                if (autoEventsYFixedScale && checkBoxAutoYScale.Checked)
                {
                    checkBoxAutoYScale.Checked = autoEventsYScale = false;
                }
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = SkipUpdate;

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return;
            textBorderlessButtonSetManualScale.Enabled = textBorderlessButtonYMax.Enabled = textBoxYMax.Enabled = textBorderlessButtonYMin.Enabled = textBoxYMin.Enabled = textBorderlessButtonYInterval.Enabled = textBoxYInterval.Enabled = !checkBoxAutoYScale.Checked;

            if (checkBoxFixedYScale.Checked)
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
                {
                    //force a recalculation if all fixed values are 0 (indicating user has not set fixed values by clicking in text box)
                    if (checkBoxFixedYScale.Checked && YAxisCNV.FixedMin == 0 && YAxisCNV.FixedMax == 0 && YAxisCNV.FixedInterval == 0 &&
                        YAxisCNV.FixedMinLog == -1 && YAxisCNV.FixedMaxLog == 0)
                    {
                        textBorderlessButtonCNVSetManualScale_CheckedChanged(true); //only recalculate for CNV chart
                        return;
                    }

                    //restore values from saved fixed values and update scale display to fixed values
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisCNV.FixedMax, YAxisCNV.FixedMin, YAxisCNV.FixedInterval, YAxisCNV.FixedMaxLog, YAxisCNV.FixedMinLog);
                    textBorderlessButtonCNVSetManualScale_CheckedChanged(false); //only recalculate for CNV chart
                    }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    //force a recalculation if all fixed values are 0 (indicating user has not set fixed values by clicking in text box)
                    if (checkBoxFixedYScale.Checked && YAxisRatio.FixedMin == 0 && YAxisRatio.FixedMax == 0 && YAxisRatio.FixedInterval == 0 && YAxisRatio.FixedMinLog == -1 && YAxisRatio.FixedMaxLog == 0)
                    {
                        textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
                        return;
                    }

                    //restore values from saved fixed values and update scale display to fixed values
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.FixedMax, YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog);
                    textBorderlessButtonRatioSetManualScale_CheckedChanged(false);
                    }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                {
                    //force a recalculation if all fixed values are 0 (indicating user has not set fixed values by clicking in text box)
                    if (checkBoxFixedYScale.Checked && YAxisEvents.FixedMin == 0 && YAxisEvents.FixedMax == 0 && YAxisEvents.FixedInterval == 0 && YAxisEvents.FixedMinLog == -1 && YAxisEvents.FixedMaxLog == 0)
                    {
                        textBorderlessButtonEventsSetManualScale_CheckedChanged(true);
                        return;
                    }

                    //restore values from saved fixed values and update scale display to fixed values
                    QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisEvents.FixedMax, YAxisEvents.FixedMin, YAxisEvents.FixedInterval, YAxisEvents.FixedMaxLog, YAxisEvents.FixedMinLog);
                    textBorderlessButtonEventsSetManualScale_CheckedChanged(false);
                }
            }
            else //bring back original scale
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
                {
                    textBorderlessButtonCNVSetManualScale_CheckedChanged(); //only recalculate for CNV chart
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    textBorderlessButtonRatioSetManualScale_CheckedChanged();
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                {
                    textBorderlessButtonEventsSetManualScale_CheckedChanged();
                }
            }
        }

        public void textBorderlessButtonCNVSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            if (checkBoxAutoYScale.Checked != autoCNVYScale)
            {
                checkBoxAutoYScale.Checked = autoCNVYScale;
            }

            //check to make sure if auto scale is not checked that max > min
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, UpdateFixedValues);

            //check to make sure if auto scale is not checked that max > min
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, true, false, false, false, false, false);

            //set fixed scale values (don't reset the fixed scale values if unless wanted, because want the fixed values to always be the last manual scale checked)
            if (UpdateFixedValues) QSAxis.SetFixedValues(checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, ref YAxisCNV.FixedMax, ref YAxisCNV.FixedMin, ref YAxisCNV.FixedInterval, ref YAxisCNV.FixedMaxLog, ref YAxisCNV.FixedMinLog);

            //Check to see if log scale is set. If log scale is set then CNVMaxLog and CNVMinLog will also be set in
            //the SetAxisScaleInfo function
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisCNV.MaxLog, YAxisCNV.MinLog, ref YAxisCNV.FixedMaxLog, ref YAxisCNV.FixedMinLog, out YAxisCNV.MaxLog, out YAxisCNV.MinLog);

            }
            else //linear
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, ref YAxisCNV.FixedMax, ref YAxisCNV.FixedMin, ref YAxisCNV.FixedInterval, out YAxisCNV.Max, out YAxisCNV.Min, out YAxisCNV.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, YAxisCNV.MaxLog, YAxisCNV.MinLog);

            //set fixed scale values
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, YAxisCNV.FixedMax, YAxisCNV.FixedMin, YAxisCNV.FixedInterval, YAxisCNV.FixedMaxLog, YAxisCNV.FixedMinLog, out YAxisCNV.FixedMax, out YAxisCNV.FixedMin, out YAxisCNV.FixedInterval, out YAxisCNV.FixedMaxLog, out YAxisCNV.FixedMinLog);

            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, YAxisCNV.MaxLog, YAxisCNV.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
        }

        public void textBorderlessButtonRatioSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            if (checkBoxAutoYScale.Checked != autoRatioYScale)
            {
                checkBoxAutoYScale.Checked = autoRatioYScale;
            }
            //check to make sure if auto scale is not checked that max > min
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, UpdateFixedValues);

            //check to make sure if auto scale is not checked that max > min
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, true, false, false, false, false, false);

            //set fixed scale values (don't reset the fixed scale values if unless wanted, because want the fixed values to always be the last manual scale checked)
            if (UpdateFixedValues) QSAxis.SetFixedValues(checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin, ref YAxisRatio.FixedInterval, ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog);

            //Check to see if log scale is set. If log scale is set then CNVMaxLog and CNVMinLog will also be set in
            //the SetAxisScaleInfo function
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisRatio.MaxLog, YAxisRatio.MinLog, ref YAxisRatio.FixedMaxLog, ref YAxisRatio.FixedMinLog, out YAxisRatio.MaxLog, out YAxisRatio.MinLog);

            }
            else //linear
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, ref YAxisRatio.FixedMax, ref YAxisRatio.FixedMin, ref YAxisRatio.FixedInterval, out YAxisRatio.Max, out YAxisRatio.Min, out YAxisRatio.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.FixedMax, YAxisRatio.FixedMin, YAxisRatio.FixedInterval, YAxisRatio.FixedMaxLog, YAxisRatio.FixedMinLog, out YAxisRatio.FixedMax, out YAxisRatio.FixedMin, out YAxisRatio.FixedInterval, out YAxisRatio.FixedMaxLog, out YAxisRatio.FixedMinLog);
            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
        }

        public void textBorderlessButtonEventsSetManualScale_CheckedChanged(bool UpdateFixedValues = false)
        {
            if (checkBoxAutoYScale.Checked != autoEventsYScale)
            {
                checkBoxAutoYScale.Checked = autoEventsYScale;
            }
            //check to make sure if auto scale is not checked that max > min
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckChartMaxMinInterval(chart, UpdateFixedValues);

            //check to make sure if auto scale is not checked that max > min
            MainForm.QSMainForm.QSAnalyzeChartsForm1.CheckManualAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, true, false, false, false, false);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.RecalculateAxesScale(MainForm.QSMainForm.QSAnalyzeChartType, chart, true, false, false, false, false, false);

            //set fixed scale values (don't reset the fixed scale values if unless wanted, because want the fixed values to always be the last manual scale checked)
            if (UpdateFixedValues) QSAxis.SetFixedValues(checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, ref YAxisEvents.FixedMax, ref YAxisEvents.FixedMin, ref YAxisEvents.FixedInterval, ref YAxisEvents.FixedMaxLog, ref YAxisEvents.FixedMinLog);

            //Check to see if log scale is set. If log scale is set then CNVMaxLog and CNVMinLog will also be set in
            //the SetAxisScaleInfo function
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                QSAxis.SetAxisScaleInfoLog(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisEvents.MaxLog, YAxisEvents.MinLog, ref YAxisEvents.FixedMaxLog, ref YAxisEvents.FixedMinLog, out YAxisEvents.MaxLog, out YAxisEvents.MinLog);

            }
            else //linear
            {
                QSAxis.SetAxisScaleInfoLinear(checkBoxAutoYScale.Checked, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, ref YAxisEvents.FixedMax, ref YAxisEvents.FixedMin, ref YAxisEvents.FixedInterval, out YAxisEvents.Max, out YAxisEvents.Min, out YAxisEvents.Interval);
            }

            QSAxis.SetTextBoxAxisScaleInfo(chart.ChartAreas["Default"].AxisY.IsLogarithmic, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.MaxLog, YAxisEvents.MinLog);
            QSAxis.SetFixedAxisScaleInfo(UpdateFixedValues, checkBoxFixedYScale.Checked, chart.ChartAreas["Default"].AxisY.IsLogarithmic, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.FixedMax, YAxisEvents.FixedMin, YAxisEvents.FixedInterval, YAxisEvents.FixedMaxLog, YAxisEvents.FixedMinLog, out YAxisEvents.FixedMax, out YAxisEvents.FixedMin, out YAxisEvents.FixedInterval, out YAxisEvents.FixedMaxLog, out YAxisEvents.FixedMinLog);

            QSAxis.UpdateAxis(chart.ChartAreas["Default"].AxisY, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.MaxLog, YAxisEvents.MinLog);
            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);
        }

        private void textBorderlessButtonCNVSetManualScale_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                textBorderlessButtonCNVSetManualScale_CheckedChanged(true); //only recalculate for CNV chart
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                textBorderlessButtonRatioSetManualScale_CheckedChanged(true);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                textBorderlessButtonEventsSetManualScale_CheckedChanged(true);
            }
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        private void checkBoxShowCNVErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        private void checkBoxShowCNVPoissonErrorBars_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        private void buttonCopyCNV_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.CopyChart(chart);
        }

        public void buttonPrintCNV_Click(object sender, EventArgs e)
        {
            QSAnalyzeCharts.PrintChart(chart);
        }

        public void buttonZoomOutCNV_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            chart.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0); //this will zoom out to entire dataset
            chart.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
            buttonZoomOut.Visible = false;
        }

        public void checkBoxCNVLogScale_CheckedChanged()
        {
            double tempCNVMin = 0.0;
            double tempCNVMax = 0.0;
            double tempCNVInterval = 0.0;

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                CNVYLog = checkBoxLogScale.Checked;
                if (!CNVYLog)
                {
                    if (YAxisCNV.Min == .01 || YAxisCNV.Min == .01)
                    {
                        YAxisCNV.Min = 0;
                    }
                }

                if (CNVYLog)
                {
                    YAxisCNV.MaxLog = YAxisCNV.Max;
                    if (YAxisCNV.Min <= 0)
                    {
                        YAxisCNV.MinLog = 0.01;
                    }
                    else
                    {
                        YAxisCNV.MinLog = YAxisCNV.Min;
                    }
                }
                else
                {
                    //check to see if the range is < 10 and if < 10 will set interval to 1. That is because
                    //if interval is < 1 you might get something like the min will be 0.35 and the next
                    //step will be 0.4 and so on. Stepping by less than 1 is clearly a mistake.
                    if (YAxisCNV.Max - YAxisCNV.Min > 10.0)
                    {
                        MainForm.CalculateAxisInfo(YAxisCNV.Min, YAxisCNV.Max, ref tempCNVMin, ref tempCNVMax, ref tempCNVInterval, 10, true, false, 7);
                        YAxisCNV.Interval = tempCNVInterval;
                    }
                    else
                    {
                        YAxisCNV.Interval = 1;
                    }
                }
                QSAxis.SetTextBoxAxisScaleInfo(CNVYLog, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisCNV.Max, YAxisCNV.Min, YAxisCNV.Interval, YAxisCNV.MaxLog, YAxisCNV.MinLog);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                RatioYLog = checkBoxLogScale.Checked;
                if (!RatioYLog && (YAxisRatio.Min == .01 || YAxisRatio.Min == .01))
                {
                    YAxisRatio.Min = 0;
                }

                if (RatioYLog)
                {
                    YAxisRatio.MaxLog = YAxisRatio.Max;
                    if (YAxisRatio.Min <= 0)
                    {
                        YAxisRatio.MinLog = 0.01;
                    }
                }
                else
                {
                    //check to see if the range is < 10 and if < 10 will set interval to 1. That is because
                    //if interval is < 1 you might get something like the min will be 0.35 and the next
                    //step will be 0.4 and so on. Stepping by less than 1 is clearly a mistake.
                    if (YAxisRatio.Max - YAxisRatio.Min > 10.0)
                    {
                        MainForm.CalculateAxisInfo(YAxisRatio.Min, YAxisRatio.Max, ref tempCNVMin, ref tempCNVMax, ref tempCNVInterval, 10, false, false, 7);
                        YAxisRatio.Interval = tempCNVInterval;
                    }
                    else
                    {
                        YAxisRatio.Interval = 1;
                    }
                }
                QSAxis.SetTextBoxAxisScaleInfo(RatioYLog, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisRatio.Max, YAxisRatio.Min, YAxisRatio.Interval, YAxisRatio.MaxLog, YAxisRatio.MinLog);
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                EventYLog = checkBoxLogScale.Checked;
                if (!EventYLog && (YAxisEvents.Min == .01 || YAxisEvents.Min == .01 || YAxisEvents.Min == 1))
                {
                    YAxisEvents.Min = 0;
                }

                if (EventYLog)
                {
                    YAxisEvents.MaxLog = YAxisEvents.Max;
                    if (YAxisEvents.Min <= 0)
                    {
                        YAxisEvents.MinLog = 1.0;
                    }
                }
                else
                {
                    //check to see if the range is < 10 and if < 10 will set interval to 1. That is because
                    //if interval is < 1 you might get something like the min will be 0.35 and the next
                    //step will be 0.4 and so on. Stepping by less than 1 is clearly a mistake.
                    if (YAxisEvents.Max - YAxisEvents.Min > 10.0)
                    {
                        MainForm.CalculateAxisInfo(YAxisEvents.Min, YAxisEvents.Max, ref tempCNVMin, ref tempCNVMax, ref tempCNVInterval, 10, true, false, 7);
                        YAxisEvents.Interval = tempCNVInterval;
                    }
                    else
                    {
                        YAxisEvents.Interval = 1;
                    }
                }
                QSAxis.SetTextBoxAxisScaleInfo(EventYLog, textBoxYMax, textBoxYMin, textBoxYInterval, YAxisEvents.Max, YAxisEvents.Min, YAxisEvents.Interval, YAxisEvents.MaxLog, YAxisEvents.MinLog);
            }

            //If change the log scale status then set the max and min to that of the respective linear or log max and min
            //which where changed above when the log check box was checked or unchecked.
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic != checkBoxLogScale.Checked)
            {
                chart.ChartAreas["Default"].AxisY.IsLogarithmic = checkBoxLogScale.Checked;
            }

            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                chart.ChartAreas["Default"].AxisY.Interval = 0;

                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = YAxisCNV.MaxLog;
                    chart.ChartAreas["Default"].AxisY.Minimum = YAxisCNV.MinLog;
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = YAxisRatio.MaxLog;
                    chart.ChartAreas["Default"].AxisY.Minimum = YAxisRatio.MinLog;
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = YAxisEvents.MaxLog;
                    chart.ChartAreas["Default"].AxisY.Minimum = YAxisEvents.MinLog;
                }
            }
            else //linear scale so have to set the original linear max, min and interval values
            {
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = YAxisCNV.Max;
                    chart.ChartAreas["Default"].AxisY.Minimum = YAxisCNV.Min;
                    chart.ChartAreas["Default"].AxisY.Interval = YAxisCNV.Interval;
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = YAxisRatio.Max;
                    chart.ChartAreas["Default"].AxisY.Minimum = YAxisRatio.Min;
                    chart.ChartAreas["Default"].AxisY.Interval = YAxisRatio.Interval;
                }
                else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                {
                    chart.ChartAreas["Default"].AxisY.Maximum = YAxisEvents.Max;
                    chart.ChartAreas["Default"].AxisY.Minimum = YAxisEvents.Min;
                    chart.ChartAreas["Default"].AxisY.Interval = YAxisEvents.Interval;
                }
            }
            QSAnalyzeCharts.SetTicksBasedOnLinearLogScale(chart, null);

            if (!chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                var tempValue = (int)Math.Round(MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Minimum, 5));
                chart.ChartAreas["Default"].AxisY.Minimum = tempValue;
                textBoxYMin.Text = tempValue.ToString("g7");
            }
            else
            {
                var tempValue = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisY.Minimum, 5);
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
                {
                    if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
                    {
                        if (tempValue == 0)
                        {
                            tempValue = Math.Max(0.01, tempValue);
                        }
                        else
                        {
                            tempValue = Math.Max(0.01, tempValue);
                        }
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
                    {
                        tempValue = Math.Max(1, tempValue);
                    }
                    else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
                    {
                        tempValue = Math.Max(0.0000000001, tempValue);
                    }
                    else
                    {
                        if (tempValue == 0)
                        {
                            tempValue = Math.Max(0.01, tempValue);
                        }
                        else
                        {
                            tempValue = Math.Max(0.01, tempValue);
                        }
                    }

                }

                chart.ChartAreas["Default"].AxisY.Minimum = tempValue;
                textBoxYMin.Text = tempValue.ToString("g7");
            }

            QSAxis.FixForYAxisLogScaleBug(chart.ChartAreas["Default"].AxisY);

            //If log for y axis is set then make the interval not visible
            if (chart.ChartAreas["Default"].AxisY.IsLogarithmic)
            {
                textBoxYInterval.Visible = false;
                textBorderlessButtonYInterval.Visible = false;
            }
            else
            {
                textBoxYInterval.Visible = true;
                textBorderlessButtonYInterval.Visible = true;
            }
        }

        private void checkBoxCNVLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxCNVLogScale_CheckedChanged();

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return; //stop processing if going through all loops

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        public void checkBoxCNVXLogScale_CheckedChanged()
        {
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                CNVXLog = checkBoxXLogScale.Checked;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO)
            {
                RatioXLog = checkBoxXLogScale.Checked;
            }
            else if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.EVENTS)
            {
                EventXLog = checkBoxXLogScale.Checked;
            }

            var tempMax = chart.ChartAreas["Default"].AxisX.Maximum;
            var tempMin = chart.ChartAreas["Default"].AxisX.Minimum;
            if (chart.ChartAreas["Default"].AxisX.IsLogarithmic != checkBoxXLogScale.Checked)
            {
                chart.ChartAreas["Default"].AxisX.IsLogarithmic = checkBoxXLogScale.Checked;
            }

            chart.ChartAreas["Default"].AxisX.Maximum = tempMax;
            chart.ChartAreas["Default"].AxisX.Minimum = tempMin;

            if (!chart.ChartAreas["Default"].AxisX.IsLogarithmic)
            {
                chart.ChartAreas["Default"].AxisX.MinorGrid.Interval = 0;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Interval = 0;
                chart.ChartAreas["Default"].AxisX.LogarithmBase = 10;
                chart.ChartAreas["Default"].AxisX.MinorGrid.Enabled = false;
                chart.ChartAreas["Default"].AxisX.MinorTickMark.Enabled = false;
                var tempMin2 = (int)Math.Round(MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Minimum, 5), MidpointRounding.AwayFromZero);
                chart.ChartAreas["Default"].AxisX.Minimum = tempMin2;
                textBoxXMin.Text = tempMin2.ToString("g7");
            }
            else //need to do complicated managment of axes gets messaged up when switch ot log scale
            {
                chart.ChartAreas["Default"].AxisX.Interval = 0;
                chart.ChartAreas["Default"].AxisX.Maximum = Math.Max(chart.ChartAreas["Default"].AxisX.Maximum, 2);
                QSAxis.UpdateAxisMinorGridAndTick(chart.ChartAreas["Default"].AxisX);
                chart.ChartAreas["Default"].AxisX.Minimum = 0.01;
                var tempMin2 = MathHelper.RoundToSignificantFigures(chart.ChartAreas["Default"].AxisX.Minimum, 5);
                if (chart.ChartAreas["Default"].AxisX.IsLogarithmic)
                {
                    if (tempMin2 == 0)
                    {
                        tempMin2 = Math.Max(0.01, tempMin2);
                    }
                    else
                    {
                        tempMin2 = Math.Max(0.01, tempMin2);
                    }
                }
                chart.ChartAreas["Default"].AxisX.Minimum = tempMin2;
                textBoxXMin.Text = tempMin2.ToString("g7");
            }
        }

        private void checkBoxCNVXLogScale_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxCNVXLogScale_CheckedChanged();

            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return; //stop processing if going through all loops

            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }
        }

        private void checkBoxCNVMerge_CheckedChanged(object sender, EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate) return; //stop processing if going through all loops

            if (checkBoxMerge.Checked && textBorderlessButtonChartOptions.Text == "Hide")
            {
                checkBoxShowErrorBars.Visible = true;
            }
            else
            {
                checkBoxShowErrorBars.Visible = false;
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = true;

            //user wants two graphs displayed but currently there is only one, so need to go to the calculation routine
            if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
            }

            MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate = false;
        }
    }
}
