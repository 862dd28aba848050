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

        #region Component Designer generated code

        /// <summary>
        /// Other code finds chart parts by Name: chart area "Default", title "Title", and the
        /// series "Series", "SeriesMax", "SeriesMin", "ErrorBar", "RWErrorBar" (CNV and ratio
        /// charts) and "Series1" to "Series5" with their "_Label" series (events chart).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panelMainCNV = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPrint = new BorderlessButton();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.panelScale = new System.Windows.Forms.Panel();
            this.textBorderlessButtonChartOptions = new TextBorderlessButton();
            this.textBoxXMin = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonXMin = new TextBorderlessButton();
            this.checkBoxShowPoissonErrorBars = new System.Windows.Forms.CheckBox();
            this.textBoxYMin = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonScale = new TextBorderlessButton();
            this.textBorderlessButtonYMin = new TextBorderlessButton();
            this.textBoxXInterval = new System.Windows.Forms.TextBox();
            this.textBoxXMax = new System.Windows.Forms.TextBox();
            this.textBoxYInterval = new System.Windows.Forms.TextBox();
            this.textBoxYMax = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonXInterval = new TextBorderlessButton();
            this.textBorderlessButtonXMax = new TextBorderlessButton();
            this.checkBoxShowErrorBars = new System.Windows.Forms.CheckBox();
            this.checkBoxFixedYScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonSetManualScale = new TextBorderlessButton();
            this.textBorderlessButtonYInterval = new TextBorderlessButton();
            this.checkBoxAutoYScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonYMax = new TextBorderlessButton();
            this.panelEvents = new System.Windows.Forms.Panel();
            this.checkBoxEventsTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsNeg = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsPos = new System.Windows.Forms.CheckBox();
            this.checkBoxVICEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxFAMEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxXLogScale = new System.Windows.Forms.CheckBox();
            this.panelAxisName = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.checkBoxLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxNameXLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxWellXLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxValue = new System.Windows.Forms.CheckBox();
            this.checkBoxMerge = new System.Windows.Forms.CheckBox();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.checkBoxShow68Percent = new System.Windows.Forms.CheckBox();
            this.chart = new QSChart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMainCNV.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelScale.SuspendLayout();
            this.panelEvents.SuspendLayout();
            this.panelAxisName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainCNV
            // 
            this.panelMainCNV.Controls.Add(this.panelTopLeft);
            this.panelMainCNV.Controls.Add(this.panelScale);
            this.panelMainCNV.Controls.Add(this.panelEvents);
            this.panelMainCNV.Controls.Add(this.checkBoxXLogScale);
            this.panelMainCNV.Controls.Add(this.panelAxisName);
            this.panelMainCNV.Controls.Add(this.checkBoxLogScale);
            this.panelMainCNV.Controls.Add(this.chart);
            this.panelMainCNV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainCNV.Location = new System.Drawing.Point(0, 0);
            this.panelMainCNV.Margin = new System.Windows.Forms.Padding(0);
            this.panelMainCNV.Name = "panelMainCNV";
            this.panelMainCNV.Size = new System.Drawing.Size(1154, 371);
            this.panelMainCNV.TabIndex = 39;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelTopLeft.Controls.Add(this.buttonCopy);
            this.panelTopLeft.Controls.Add(this.buttonPrint);
            this.panelTopLeft.Controls.Add(this.buttonZoomOut);
            this.panelTopLeft.Location = new System.Drawing.Point(0, 30);
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(28, 95);
            this.panelTopLeft.TabIndex = 44;
            // 
            // buttonCopy
            // 
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Image = global::ZenraBex.Properties.Resources.CopyImage;
            this.buttonCopy.Location = new System.Drawing.Point(0, 0);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(27, 24);
            this.buttonCopy.TabIndex = 67;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopyCNV_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.White;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Image = global::ZenraBex.Properties.Resources.QSPrint;
            this.buttonPrint.Location = new System.Drawing.Point(0, 25);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(23, 23);
            this.buttonPrint.TabIndex = 68;
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrintCNV_Click);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOut.Location = new System.Drawing.Point(0, 53);
            this.buttonZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(20, 20);
            this.buttonZoomOut.TabIndex = 69;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOutCNV_Click);
            // 
            // panelScale
            // 
            this.panelScale.BackColor = System.Drawing.Color.Transparent;
            this.panelScale.Controls.Add(this.checkBoxShow68Percent);
            this.panelScale.Controls.Add(this.textBorderlessButtonChartOptions);
            this.panelScale.Controls.Add(this.textBoxXMin);
            this.panelScale.Controls.Add(this.textBorderlessButtonXMin);
            this.panelScale.Controls.Add(this.checkBoxShowPoissonErrorBars);
            this.panelScale.Controls.Add(this.textBoxYMin);
            this.panelScale.Controls.Add(this.textBorderlessButtonScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYMin);
            this.panelScale.Controls.Add(this.textBoxXInterval);
            this.panelScale.Controls.Add(this.textBoxXMax);
            this.panelScale.Controls.Add(this.textBoxYInterval);
            this.panelScale.Controls.Add(this.textBoxYMax);
            this.panelScale.Controls.Add(this.textBorderlessButtonXInterval);
            this.panelScale.Controls.Add(this.textBorderlessButtonXMax);
            this.panelScale.Controls.Add(this.checkBoxShowErrorBars);
            this.panelScale.Controls.Add(this.checkBoxFixedYScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonSetManualScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYInterval);
            this.panelScale.Controls.Add(this.checkBoxAutoYScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYMax);
            this.panelScale.ForeColor = System.Drawing.Color.Transparent;
            this.panelScale.Location = new System.Drawing.Point(0, 0);
            this.panelScale.Margin = new System.Windows.Forms.Padding(0);
            this.panelScale.Name = "panelScale";
            this.panelScale.Size = new System.Drawing.Size(819, 46);
            this.panelScale.TabIndex = 42;
            // 
            // checkBoxShow68Percent
            // 
            this.checkBoxShow68Percent.AutoSize = true;
            this.checkBoxShow68Percent.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShow68Percent.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShow68Percent.Location = new System.Drawing.Point(192, 3);
            this.checkBoxShow68Percent.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShow68Percent.Name = "checkBoxShow68Percent";
            this.checkBoxShow68Percent.Size = new System.Drawing.Size(62, 16);
            this.checkBoxShow68Percent.TabIndex = 77;
            this.checkBoxShow68Percent.Text = "Use 68%";
            this.checkBoxShow68Percent.UseVisualStyleBackColor = true;
            this.checkBoxShow68Percent.CheckedChanged += new System.EventHandler(this.checkBoxShow68Percent_CheckedChanged);
            // 
            // textBorderlessButtonChartOptions
            // 
            this.textBorderlessButtonChartOptions.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonChartOptions.AutoSize = true;
            this.textBorderlessButtonChartOptions.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonChartOptions.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonChartOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonChartOptions.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonChartOptions.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonChartOptions.Name = "textBorderlessButtonChartOptions";
            this.textBorderlessButtonChartOptions.Size = new System.Drawing.Size(47, 22);
            this.textBorderlessButtonChartOptions.TabIndex = 60;
            this.textBorderlessButtonChartOptions.Text = "Options";
            this.textBorderlessButtonChartOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonChartOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonChartCNVOptions_CheckedChanged);
            // 
            // textBoxXMin
            // 
            this.textBoxXMin.Enabled = false;
            this.textBoxXMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMin.Location = new System.Drawing.Point(301, 24);
            this.textBoxXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMin.MaxLength = 7;
            this.textBoxXMin.Name = "textBoxXMin";
            this.textBoxXMin.Size = new System.Drawing.Size(54, 18);
            this.textBoxXMin.TabIndex = 41;
            this.textBoxXMin.Visible = false;
            this.textBoxXMin.WordWrap = false;
            // 
            // textBorderlessButtonXMin
            // 
            this.textBorderlessButtonXMin.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXMin.AutoSize = true;
            this.textBorderlessButtonXMin.Enabled = false;
            this.textBorderlessButtonXMin.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXMin.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXMin.Location = new System.Drawing.Point(265, 22);
            this.textBorderlessButtonXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMin.Name = "textBorderlessButtonXMin";
            this.textBorderlessButtonXMin.Size = new System.Drawing.Size(35, 22);
            this.textBorderlessButtonXMin.TabIndex = 42;
            this.textBorderlessButtonXMin.TabStop = false;
            this.textBorderlessButtonXMin.Text = "xmin";
            this.textBorderlessButtonXMin.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXMin.Visible = false;
            // 
            // checkBoxShowPoissonErrorBars
            // 
            this.checkBoxShowPoissonErrorBars.AutoSize = true;
            this.checkBoxShowPoissonErrorBars.Checked = true;
            this.checkBoxShowPoissonErrorBars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowPoissonErrorBars.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowPoissonErrorBars.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowPoissonErrorBars.Location = new System.Drawing.Point(142, 25);
            this.checkBoxShowPoissonErrorBars.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowPoissonErrorBars.Name = "checkBoxShowPoissonErrorBars";
            this.checkBoxShowPoissonErrorBars.Size = new System.Drawing.Size(99, 16);
            this.checkBoxShowPoissonErrorBars.TabIndex = 67;
            this.checkBoxShowPoissonErrorBars.Text = "poisson error bars";
            this.checkBoxShowPoissonErrorBars.UseVisualStyleBackColor = true;
            this.checkBoxShowPoissonErrorBars.Visible = false;
            this.checkBoxShowPoissonErrorBars.CheckedChanged += new System.EventHandler(this.checkBoxShowCNVPoissonErrorBars_CheckedChanged);
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Enabled = false;
            this.textBoxYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMin.Location = new System.Drawing.Point(301, 2);
            this.textBoxYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMin.MaxLength = 7;
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new System.Drawing.Size(54, 18);
            this.textBoxYMin.TabIndex = 63;
            this.textBoxYMin.WordWrap = false;
            // 
            // textBorderlessButtonScale
            // 
            this.textBorderlessButtonScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonScale.AutoSize = true;
            this.textBorderlessButtonScale.Enabled = false;
            this.textBorderlessButtonScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonScale.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonScale.Location = new System.Drawing.Point(43, 0);
            this.textBorderlessButtonScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonScale.Name = "textBorderlessButtonScale";
            this.textBorderlessButtonScale.Size = new System.Drawing.Size(37, 22);
            this.textBorderlessButtonScale.TabIndex = 32;
            this.textBorderlessButtonScale.TabStop = false;
            this.textBorderlessButtonScale.Text = "scale";
            this.textBorderlessButtonScale.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonYMin
            // 
            this.textBorderlessButtonYMin.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMin.AutoSize = true;
            this.textBorderlessButtonYMin.Enabled = false;
            this.textBorderlessButtonYMin.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMin.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMin.Location = new System.Drawing.Point(265, 0);
            this.textBorderlessButtonYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMin.Name = "textBorderlessButtonYMin";
            this.textBorderlessButtonYMin.Size = new System.Drawing.Size(36, 22);
            this.textBorderlessButtonYMin.TabIndex = 29;
            this.textBorderlessButtonYMin.TabStop = false;
            this.textBorderlessButtonYMin.Text = "ymin";
            this.textBorderlessButtonYMin.UseVisualStyleBackColor = true;
            // 
            // textBoxXInterval
            // 
            this.textBoxXInterval.Enabled = false;
            this.textBoxXInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXInterval.Location = new System.Drawing.Point(473, 24);
            this.textBoxXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXInterval.MaxLength = 7;
            this.textBoxXInterval.Name = "textBoxXInterval";
            this.textBoxXInterval.Size = new System.Drawing.Size(54, 18);
            this.textBoxXInterval.TabIndex = 43;
            this.textBoxXInterval.Visible = false;
            this.textBoxXInterval.WordWrap = false;
            // 
            // textBoxXMax
            // 
            this.textBoxXMax.Enabled = false;
            this.textBoxXMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMax.Location = new System.Drawing.Point(390, 24);
            this.textBoxXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMax.MaxLength = 7;
            this.textBoxXMax.Name = "textBoxXMax";
            this.textBoxXMax.Size = new System.Drawing.Size(54, 18);
            this.textBoxXMax.TabIndex = 39;
            this.textBoxXMax.Visible = false;
            this.textBoxXMax.WordWrap = false;
            // 
            // textBoxYInterval
            // 
            this.textBoxYInterval.Enabled = false;
            this.textBoxYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYInterval.Location = new System.Drawing.Point(473, 2);
            this.textBoxYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYInterval.MaxLength = 7;
            this.textBoxYInterval.Name = "textBoxYInterval";
            this.textBoxYInterval.Size = new System.Drawing.Size(54, 18);
            this.textBoxYInterval.TabIndex = 65;
            this.textBoxYInterval.WordWrap = false;
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Enabled = false;
            this.textBoxYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMax.Location = new System.Drawing.Point(390, 2);
            this.textBoxYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMax.MaxLength = 7;
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new System.Drawing.Size(54, 18);
            this.textBoxYMax.TabIndex = 64;
            this.textBoxYMax.WordWrap = false;
            // 
            // textBorderlessButtonXInterval
            // 
            this.textBorderlessButtonXInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXInterval.AutoSize = true;
            this.textBorderlessButtonXInterval.Enabled = false;
            this.textBorderlessButtonXInterval.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXInterval.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXInterval.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXInterval.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXInterval.Location = new System.Drawing.Point(439, 22);
            this.textBorderlessButtonXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXInterval.Name = "textBorderlessButtonXInterval";
            this.textBorderlessButtonXInterval.Size = new System.Drawing.Size(32, 22);
            this.textBorderlessButtonXInterval.TabIndex = 44;
            this.textBorderlessButtonXInterval.TabStop = false;
            this.textBorderlessButtonXInterval.Text = "xinc";
            this.textBorderlessButtonXInterval.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXInterval.Visible = false;
            // 
            // textBorderlessButtonXMax
            // 
            this.textBorderlessButtonXMax.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXMax.AutoSize = true;
            this.textBorderlessButtonXMax.Enabled = false;
            this.textBorderlessButtonXMax.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXMax.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXMax.Location = new System.Drawing.Point(351, 22);
            this.textBorderlessButtonXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMax.Name = "textBorderlessButtonXMax";
            this.textBorderlessButtonXMax.Size = new System.Drawing.Size(38, 22);
            this.textBorderlessButtonXMax.TabIndex = 40;
            this.textBorderlessButtonXMax.TabStop = false;
            this.textBorderlessButtonXMax.Text = "xmax";
            this.textBorderlessButtonXMax.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXMax.Visible = false;
            // 
            // checkBoxShowErrorBars
            // 
            this.checkBoxShowErrorBars.AutoSize = true;
            this.checkBoxShowErrorBars.Checked = true;
            this.checkBoxShowErrorBars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowErrorBars.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowErrorBars.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowErrorBars.Location = new System.Drawing.Point(52, 25);
            this.checkBoxShowErrorBars.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowErrorBars.Name = "checkBoxShowErrorBars";
            this.checkBoxShowErrorBars.Size = new System.Drawing.Size(85, 16);
            this.checkBoxShowErrorBars.TabIndex = 38;
            this.checkBoxShowErrorBars.Text = "total error bars";
            this.checkBoxShowErrorBars.UseVisualStyleBackColor = true;
            this.checkBoxShowErrorBars.Visible = false;
            this.checkBoxShowErrorBars.CheckedChanged += new System.EventHandler(this.checkBoxShowCNVErrorBars_CheckedChanged);
            // 
            // checkBoxFixedYScale
            // 
            this.checkBoxFixedYScale.AutoSize = true;
            this.checkBoxFixedYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFixedYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFixedYScale.Location = new System.Drawing.Point(142, 3);
            this.checkBoxFixedYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFixedYScale.Name = "checkBoxFixedYScale";
            this.checkBoxFixedYScale.Size = new System.Drawing.Size(45, 16);
            this.checkBoxFixedYScale.TabIndex = 62;
            this.checkBoxFixedYScale.Text = "fixed";
            this.checkBoxFixedYScale.UseVisualStyleBackColor = true;
            this.checkBoxFixedYScale.CheckedChanged += new System.EventHandler(this.checkBoxCNVFixedYScale_CheckedChanged);
            // 
            // textBorderlessButtonSetManualScale
            // 
            this.textBorderlessButtonSetManualScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonSetManualScale.AutoSize = true;
            this.textBorderlessButtonSetManualScale.Enabled = false;
            this.textBorderlessButtonSetManualScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonSetManualScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonSetManualScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonSetManualScale.Location = new System.Drawing.Point(527, 0);
            this.textBorderlessButtonSetManualScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonSetManualScale.Name = "textBorderlessButtonSetManualScale";
            this.textBorderlessButtonSetManualScale.Size = new System.Drawing.Size(28, 22);
            this.textBorderlessButtonSetManualScale.TabIndex = 66;
            this.textBorderlessButtonSetManualScale.Text = "set";
            this.textBorderlessButtonSetManualScale.UseVisualStyleBackColor = true;
            this.textBorderlessButtonSetManualScale.CheckedChanged += new System.EventHandler(this.textBorderlessButtonCNVSetManualScale_CheckedChanged);
            // 
            // textBorderlessButtonYInterval
            // 
            this.textBorderlessButtonYInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYInterval.AutoSize = true;
            this.textBorderlessButtonYInterval.Enabled = false;
            this.textBorderlessButtonYInterval.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYInterval.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYInterval.Location = new System.Drawing.Point(440, 0);
            this.textBorderlessButtonYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYInterval.Name = "textBorderlessButtonYInterval";
            this.textBorderlessButtonYInterval.Size = new System.Drawing.Size(33, 22);
            this.textBorderlessButtonYInterval.TabIndex = 31;
            this.textBorderlessButtonYInterval.TabStop = false;
            this.textBorderlessButtonYInterval.Text = "yinc";
            this.textBorderlessButtonYInterval.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoYScale
            // 
            this.checkBoxAutoYScale.AutoSize = true;
            this.checkBoxAutoYScale.Checked = true;
            this.checkBoxAutoYScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoYScale.Location = new System.Drawing.Point(95, 3);
            this.checkBoxAutoYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoYScale.Name = "checkBoxAutoYScale";
            this.checkBoxAutoYScale.Size = new System.Drawing.Size(42, 16);
            this.checkBoxAutoYScale.TabIndex = 61;
            this.checkBoxAutoYScale.Text = "auto";
            this.checkBoxAutoYScale.UseVisualStyleBackColor = true;
            this.checkBoxAutoYScale.CheckedChanged += new System.EventHandler(this.checkBoxCNVAutoYScale_CheckedChanged);
            // 
            // textBorderlessButtonYMax
            // 
            this.textBorderlessButtonYMax.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMax.AutoSize = true;
            this.textBorderlessButtonYMax.Enabled = false;
            this.textBorderlessButtonYMax.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMax.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMax.Location = new System.Drawing.Point(351, 0);
            this.textBorderlessButtonYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMax.Name = "textBorderlessButtonYMax";
            this.textBorderlessButtonYMax.Size = new System.Drawing.Size(39, 22);
            this.textBorderlessButtonYMax.TabIndex = 27;
            this.textBorderlessButtonYMax.TabStop = false;
            this.textBorderlessButtonYMax.Text = "ymax";
            this.textBorderlessButtonYMax.UseVisualStyleBackColor = true;
            // 
            // panelEvents
            // 
            this.panelEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEvents.BackColor = System.Drawing.Color.Transparent;
            this.panelEvents.Controls.Add(this.checkBoxEventsTotal);
            this.panelEvents.Controls.Add(this.checkBoxEventsNeg);
            this.panelEvents.Controls.Add(this.checkBoxEventsPos);
            this.panelEvents.Controls.Add(this.checkBoxVICEvents);
            this.panelEvents.Controls.Add(this.checkBoxFAMEvents);
            this.panelEvents.ForeColor = System.Drawing.Color.Transparent;
            this.panelEvents.Location = new System.Drawing.Point(960, 0);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(194, 22);
            this.panelEvents.TabIndex = 45;
            // 
            // checkBoxEventsTotal
            // 
            this.checkBoxEventsTotal.AutoSize = true;
            this.checkBoxEventsTotal.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsTotal.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsTotal.Location = new System.Drawing.Point(146, 3);
            this.checkBoxEventsTotal.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEventsTotal.Name = "checkBoxEventsTotal";
            this.checkBoxEventsTotal.Size = new System.Drawing.Size(42, 16);
            this.checkBoxEventsTotal.TabIndex = 74;
            this.checkBoxEventsTotal.Text = "total";
            this.checkBoxEventsTotal.UseVisualStyleBackColor = true;
            this.checkBoxEventsTotal.CheckedChanged += new System.EventHandler(this.checkBoxEventsTotal_CheckedChanged);
            // 
            // checkBoxEventsNeg
            // 
            this.checkBoxEventsNeg.AutoSize = true;
            this.checkBoxEventsNeg.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsNeg.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsNeg.Location = new System.Drawing.Point(99, 3);
            this.checkBoxEventsNeg.Name = "checkBoxEventsNeg";
            this.checkBoxEventsNeg.Size = new System.Drawing.Size(39, 16);
            this.checkBoxEventsNeg.TabIndex = 73;
            this.checkBoxEventsNeg.Text = "neg";
            this.checkBoxEventsNeg.UseVisualStyleBackColor = true;
            this.checkBoxEventsNeg.CheckedChanged += new System.EventHandler(this.checkBoxEventsNeg_CheckedChanged);
            // 
            // checkBoxEventsPos
            // 
            this.checkBoxEventsPos.AutoSize = true;
            this.checkBoxEventsPos.Checked = true;
            this.checkBoxEventsPos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEventsPos.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsPos.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsPos.Location = new System.Drawing.Point(52, 3);
            this.checkBoxEventsPos.Name = "checkBoxEventsPos";
            this.checkBoxEventsPos.Size = new System.Drawing.Size(39, 16);
            this.checkBoxEventsPos.TabIndex = 72;
            this.checkBoxEventsPos.Text = "pos";
            this.checkBoxEventsPos.UseVisualStyleBackColor = true;
            this.checkBoxEventsPos.CheckedChanged += new System.EventHandler(this.checkBoxEventsPos_CheckedChanged);
            // 
            // checkBoxVICEvents
            // 
            this.checkBoxVICEvents.AutoSize = true;
            this.checkBoxVICEvents.Checked = true;
            this.checkBoxVICEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVICEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVICEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxVICEvents.Location = new System.Drawing.Point(28, 3);
            this.checkBoxVICEvents.Name = "checkBoxVICEvents";
            this.checkBoxVICEvents.Size = new System.Drawing.Size(30, 16);
            this.checkBoxVICEvents.TabIndex = 71;
            this.checkBoxVICEvents.Text = "V";
            this.checkBoxVICEvents.UseVisualStyleBackColor = true;
            this.checkBoxVICEvents.Visible = false;
            this.checkBoxVICEvents.CheckedChanged += new System.EventHandler(this.checkBoxVICEvents_CheckedChanged);
            // 
            // checkBoxFAMEvents
            // 
            this.checkBoxFAMEvents.AutoSize = true;
            this.checkBoxFAMEvents.Checked = true;
            this.checkBoxFAMEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFAMEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFAMEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFAMEvents.Location = new System.Drawing.Point(4, 3);
            this.checkBoxFAMEvents.Name = "checkBoxFAMEvents";
            this.checkBoxFAMEvents.Size = new System.Drawing.Size(30, 16);
            this.checkBoxFAMEvents.TabIndex = 70;
            this.checkBoxFAMEvents.Text = "F";
            this.checkBoxFAMEvents.UseVisualStyleBackColor = true;
            this.checkBoxFAMEvents.Visible = false;
            this.checkBoxFAMEvents.CheckedChanged += new System.EventHandler(this.checkBoxFAMEvents_CheckedChanged);
            // 
            // checkBoxXLogScale
            // 
            this.checkBoxXLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxXLogScale.AutoSize = true;
            this.checkBoxXLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxXLogScale.Location = new System.Drawing.Point(48, 348);
            this.checkBoxXLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxXLogScale.Name = "checkBoxXLogScale";
            this.checkBoxXLogScale.Size = new System.Drawing.Size(44, 16);
            this.checkBoxXLogScale.TabIndex = 76;
            this.checkBoxXLogScale.Text = "x log";
            this.checkBoxXLogScale.UseVisualStyleBackColor = true;
            this.checkBoxXLogScale.Visible = false;
            this.checkBoxXLogScale.CheckedChanged += new System.EventHandler(this.checkBoxCNVXLogScale_CheckedChanged);
            // 
            // panelAxisName
            // 
            this.panelAxisName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAxisName.BackColor = System.Drawing.Color.Transparent;
            this.panelAxisName.Controls.Add(this.radioButton3);
            this.panelAxisName.Controls.Add(this.radioButton1);
            this.panelAxisName.Controls.Add(this.radioButton2);
            this.panelAxisName.Controls.Add(this.checkBoxLabel);
            this.panelAxisName.Controls.Add(this.checkBoxNameXLabel);
            this.panelAxisName.Controls.Add(this.checkBoxWellXLabel);
            this.panelAxisName.Controls.Add(this.checkBoxValue);
            this.panelAxisName.Controls.Add(this.checkBoxMerge);
            this.panelAxisName.ForeColor = System.Drawing.Color.Transparent;
            this.panelAxisName.Location = new System.Drawing.Point(711, 346);
            this.panelAxisName.Margin = new System.Windows.Forms.Padding(0);
            this.panelAxisName.Name = "panelAxisName";
            this.panelAxisName.Size = new System.Drawing.Size(441, 22);
            this.panelAxisName.TabIndex = 33;
            // 
            // radioButton3
            // 
            this.radioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton3.Location = new System.Drawing.Point(152, -1);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(56, 18);
            this.radioButton3.TabIndex = 105;
            this.radioButton3.Text = "single";
            this.toolTip1.SetToolTip(this.radioButton3, "Show the selected individual well data");
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton1.Location = new System.Drawing.Point(0, -1);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(57, 18);
            this.radioButton1.TabIndex = 107;
            this.radioButton1.Text = "both";
            this.toolTip1.SetToolTip(this.radioButton1, "Show both the selected individual and merged well data");
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Checked = true;
            this.radioButton2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton2.Location = new System.Drawing.Point(70, -1);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(68, 18);
            this.radioButton2.TabIndex = 106;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "merged";
            this.toolTip1.SetToolTip(this.radioButton2, "Show the selected merged well data");
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // checkBoxLabel
            // 
            this.checkBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLabel.AutoSize = true;
            this.checkBoxLabel.Checked = true;
            this.checkBoxLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLabel.Location = new System.Drawing.Point(395, 0);
            this.checkBoxLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLabel.Name = "checkBoxLabel";
            this.checkBoxLabel.Size = new System.Drawing.Size(43, 16);
            this.checkBoxLabel.TabIndex = 81;
            this.checkBoxLabel.Text = "label";
            this.checkBoxLabel.UseVisualStyleBackColor = true;
            // 
            // checkBoxNameXLabel
            // 
            this.checkBoxNameXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxNameXLabel.AutoSize = true;
            this.checkBoxNameXLabel.Checked = true;
            this.checkBoxNameXLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNameXLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNameXLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxNameXLabel.Location = new System.Drawing.Point(332, 0);
            this.checkBoxNameXLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxNameXLabel.Name = "checkBoxNameXLabel";
            this.checkBoxNameXLabel.Size = new System.Drawing.Size(47, 16);
            this.checkBoxNameXLabel.TabIndex = 80;
            this.checkBoxNameXLabel.Text = "name";
            this.checkBoxNameXLabel.UseVisualStyleBackColor = true;
            // 
            // checkBoxWellXLabel
            // 
            this.checkBoxWellXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxWellXLabel.AutoSize = true;
            this.checkBoxWellXLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWellXLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxWellXLabel.Location = new System.Drawing.Point(281, 0);
            this.checkBoxWellXLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxWellXLabel.Name = "checkBoxWellXLabel";
            this.checkBoxWellXLabel.Size = new System.Drawing.Size(39, 16);
            this.checkBoxWellXLabel.TabIndex = 79;
            this.checkBoxWellXLabel.Text = "well";
            this.checkBoxWellXLabel.UseVisualStyleBackColor = true;
            // 
            // checkBoxValue
            // 
            this.checkBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxValue.AutoSize = true;
            this.checkBoxValue.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxValue.Location = new System.Drawing.Point(214, 0);
            this.checkBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxValue.Name = "checkBoxValue";
            this.checkBoxValue.Size = new System.Drawing.Size(52, 16);
            this.checkBoxValue.TabIndex = 78;
            this.checkBoxValue.Text = "values";
            this.checkBoxValue.UseVisualStyleBackColor = true;
            // 
            // checkBoxMerge
            // 
            this.checkBoxMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxMerge.AutoSize = true;
            this.checkBoxMerge.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMerge.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxMerge.Location = new System.Drawing.Point(209, 0);
            this.checkBoxMerge.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxMerge.Name = "checkBoxMerge";
            this.checkBoxMerge.Size = new System.Drawing.Size(55, 16);
            this.checkBoxMerge.TabIndex = 77;
            this.checkBoxMerge.Text = "merged";
            this.checkBoxMerge.UseVisualStyleBackColor = true;
            this.checkBoxMerge.Visible = false;
            this.checkBoxMerge.CheckedChanged += new System.EventHandler(this.checkBoxCNVMerge_CheckedChanged);
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(0, 348);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(45, 16);
            this.checkBoxLogScale.TabIndex = 75;
            this.checkBoxLogScale.Text = "y log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxCNVLogScale_CheckedChanged);
            // 
            // chart
            // 
            this.chart.BackSecondaryColor = System.Drawing.Color.White;
            this.chart.BorderlineColor = System.Drawing.Color.Black;
            this.chart.BorderlineWidth = 2;
            this.chart.BorderSkin.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Area3DStyle.Inclination = 15;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep90)));
            chartArea1.AxisX.LabelStyle.Angle = -90;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.Format = "G7";
            chartArea1.AxisX.LabelStyle.Interval = 1D;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 1D;
            chartArea1.AxisX.LabelStyle.TruncatedLabels = true;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MaximumAutoSize = 70F;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.ScaleView.MinSize = 1D;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisX.Title = "Sample";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisX2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX2.LabelStyle.Format = "G7";
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.MaximumAutoSize = 50F;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.ScaleView.MinSize = 1D;
            chartArea1.AxisX2.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.Format = "G7";
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MaximumAutoSize = 50F;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.ScaleView.MinSize = 0.1D;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisY.ScrollBar.Size = 10D;
            chartArea1.AxisY.Title = "Copy Number";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.LabelStyle.Format = "G7";
            chartArea1.AxisY2.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.MaximumAutoSize = 50F;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.ScaleView.MinSize = 0.1D;
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.Empty;
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Black;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Black;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 70F;
            chartArea1.InnerPlotPosition.Width = 83F;
            chartArea1.InnerPlotPosition.X = 12F;
            chartArea1.InnerPlotPosition.Y = 1F;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Margin = new System.Windows.Forms.Padding(0);
            this.chart.Name = "chart";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Legend = "Default";
            series1.MarkerColor = System.Drawing.Color.RoyalBlue;
            series1.Name = "DataSeries";
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series2.Color = System.Drawing.Color.Gray;
            series2.Legend = "Default";
            series2.Name = "RWErrorBar";
            series2.YValuesPerPoint = 3;
            series3.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series3.Color = System.Drawing.Color.Black;
            series3.CustomProperties = "PointWidth=0.2";
            series3.Legend = "Default";
            series3.MarkerBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series3.MarkerSize = 2;
            series3.Name = "ErrorBar";
            series3.ShadowColor = System.Drawing.Color.Empty;
            series3.ShadowOffset = 1;
            series3.YValuesPerPoint = 3;
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.CustomProperties = "LabelStyle=Left";
            series4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series4.IsValueShownAsLabel = true;
            series4.Legend = "Default";
            series4.MarkerBorderColor = System.Drawing.Color.Blue;
            series4.MarkerColor = System.Drawing.Color.Blue;
            series4.MarkerSize = 8;
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series4.Name = "Series";
            series4.SmartLabelStyle.MovingDirection = ((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles)((((((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Right | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Left) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.TopLeft) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.TopRight) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomLeft) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomRight)));
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            series5.LabelAngle = -90;
            series5.Legend = "Default";
            series5.MarkerBorderColor = System.Drawing.Color.Blue;
            series5.MarkerColor = System.Drawing.Color.Transparent;
            series5.MarkerSize = 1;
            series5.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Name = "SeriesMax";
            series5.SmartLabelStyle.Enabled = false;
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            series6.LabelAngle = 90;
            series6.Legend = "Default";
            series6.MarkerBorderColor = System.Drawing.Color.Blue;
            series6.MarkerColor = System.Drawing.Color.Transparent;
            series6.MarkerSize = 1;
            series6.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series6.Name = "SeriesMin";
            series6.SmartLabelStyle.Enabled = false;
            series7.ChartArea = "Default";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series7.Color = System.Drawing.Color.RoyalBlue;
            series7.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series7.Legend = "Default";
            series7.MarkerBorderColor = System.Drawing.Color.Green;
            series7.MarkerColor = System.Drawing.Color.Green;
            series7.MarkerSize = 0;
            series7.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series7.Name = "Series1";
            series7.YValuesPerPoint = 2;
            series8.ChartArea = "Default";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series8.Color = System.Drawing.Color.Blue;
            series8.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series8.Legend = "Default";
            series8.MarkerBorderColor = System.Drawing.Color.Green;
            series8.MarkerColor = System.Drawing.Color.Transparent;
            series8.MarkerSize = 0;
            series8.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series8.Name = "Series2";
            series8.YValuesPerPoint = 2;
            series9.ChartArea = "Default";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series9.Color = System.Drawing.Color.LimeGreen;
            series9.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series9.Legend = "Default";
            series9.MarkerBorderColor = System.Drawing.Color.Green;
            series9.MarkerColor = System.Drawing.Color.Transparent;
            series9.MarkerSize = 0;
            series9.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series9.Name = "Series3";
            series9.YValuesPerPoint = 2;
            series10.ChartArea = "Default";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series10.Color = System.Drawing.Color.Green;
            series10.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series10.Legend = "Default";
            series10.MarkerSize = 0;
            series10.Name = "Series4";
            series10.YValuesPerPoint = 2;
            series11.ChartArea = "Default";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeColumn;
            series11.Color = System.Drawing.Color.Teal;
            series11.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series11.Legend = "Default";
            series11.MarkerSize = 0;
            series11.Name = "Series5";
            series11.YValuesPerPoint = 2;
            series12.ChartArea = "Default";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series12.Legend = "Default";
            series12.MarkerBorderWidth = 0;
            series12.MarkerSize = 0;
            series12.Name = "Series1_Label";
            series13.ChartArea = "Default";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series13.Legend = "Default";
            series13.MarkerBorderWidth = 0;
            series13.MarkerSize = 0;
            series13.Name = "Series2_Label";
            series14.ChartArea = "Default";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series14.Legend = "Default";
            series14.MarkerBorderWidth = 0;
            series14.MarkerSize = 0;
            series14.Name = "Series3_Label";
            series15.ChartArea = "Default";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series15.Legend = "Default";
            series15.MarkerBorderWidth = 0;
            series15.MarkerSize = 0;
            series15.Name = "Series4_Label";
            series16.ChartArea = "Default";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series16.IsValueShownAsLabel = true;
            series16.Legend = "Default";
            series16.MarkerBorderWidth = 0;
            series16.MarkerSize = 0;
            series16.Name = "Series5_Label";
            this.chart.Series.Add(series1);
            this.chart.Series.Add(series2);
            this.chart.Series.Add(series3);
            this.chart.Series.Add(series4);
            this.chart.Series.Add(series5);
            this.chart.Series.Add(series6);
            this.chart.Series.Add(series7);
            this.chart.Series.Add(series8);
            this.chart.Series.Add(series9);
            this.chart.Series.Add(series10);
            this.chart.Series.Add(series11);
            this.chart.Series.Add(series12);
            this.chart.Series.Add(series13);
            this.chart.Series.Add(series14);
            this.chart.Series.Add(series15);
            this.chart.Series.Add(series16);
            this.chart.Size = new System.Drawing.Size(1154, 371);
            this.chart.TabIndex = 4;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "Title";
            title1.Text = "Copy Number Variation";
            this.chart.Titles.Add(title1);
            // 
            // QSCNVChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainCNV);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSCNVChartCtrl";
            this.Size = new System.Drawing.Size(1154, 371);
            this.panelMainCNV.ResumeLayout(false);
            this.panelMainCNV.PerformLayout();
            this.panelTopLeft.ResumeLayout(false);
            this.panelScale.ResumeLayout(false);
            this.panelScale.PerformLayout();
            this.panelEvents.ResumeLayout(false);
            this.panelEvents.PerformLayout();
            this.panelAxisName.ResumeLayout(false);
            this.panelAxisName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
