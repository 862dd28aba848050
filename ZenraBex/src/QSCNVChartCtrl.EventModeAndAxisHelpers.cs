using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenraBex
{
    public partial class QSCNVChartCtrl
    {
        /// <summary>The X scale controls are shown only with values on X, and the interval box never on a log X axis.</summary>
        public void HideCNVValuesGUIIfNecessary()
        {
            bool show = checkBoxValue.Checked;
            checkBoxXLogScale.Visible = textBorderlessButtonXMin.Visible = textBorderlessButtonXMax.Visible = textBoxXMin.Visible = textBoxXMax.Visible = show;
            textBorderlessButtonXInterval.Visible = textBoxXInterval.Visible = show && !chart.ChartAreas["Default"].AxisX.IsLogarithmic;
        }

        /// <summary>
        /// Maps the channel boxes and the positive, negative and total boxes onto the events
        /// chart mode: only "total" gives TOTALS, no channel or no measure gives NONE.
        /// </summary>
        public void SetChartEventMode()
        {
            bool fam = checkBoxFAMEvents.Checked, vic = checkBoxVICEvents.Checked;
            bool pos = checkBoxEventsPos.Checked, neg = checkBoxEventsNeg.Checked, total = checkBoxEventsTotal.Checked;
            QSAnalyzeCharts.ChartEventMode mode;
            if (!(fam || vic) || !(pos || neg || total)) mode = QSAnalyzeCharts.ChartEventMode.NONE;
            else if (!pos && !neg) mode = QSAnalyzeCharts.ChartEventMode.TOTALS;
            else mode = (QSAnalyzeCharts.ChartEventMode)Enum.Parse(typeof(QSAnalyzeCharts.ChartEventMode),
                (fam && vic ? "FAM_VIC_" : fam ? "FAM_" : "VIC_") + (pos && neg ? "POSITIVES_AND_NEGATIVES" : pos ? "POSITIVES" : "NEGATIVES") + (total ? "_AND_TOTAL" : ""));
            MainForm.QSMainForm.QSAnalyzeChartsForm1.chartEventMode = mode;
        }

        /// <summary>
        /// A log axis whose minimum is 0 or less, or the 0.01 default, starts at the power of ten
        /// at or below the smallest nonzero CNV of the selected wells (0.01 when none is smaller).
        /// </summary>
        private void SetYMinForLogScale(Axis axis)
        {
            if (axis.Minimum > 0 && axis.Minimum != 0.01) return;
            var values = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Where(c => c.w.CNV.HasValue && c.w.CNV.Value > 0).Select(c => c.w.CNV.Value).ToList();
            axis.Minimum = values.Count > 0 && values.Min() < 0.01 ? Math.Pow(10, Math.Floor(Math.Log10(values.Min()))) : 0.01;
        }
    }
}
