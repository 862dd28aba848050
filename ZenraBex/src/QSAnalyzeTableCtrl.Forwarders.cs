using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeTableCtrl
    {
        /// <summary>Channel indexes of the per-channel arrays of Well.</summary>
        private static class Settings { public const int Type_FAM = 0, Type_VIC = 1; }

        /// <summary>Regroups the merged wells from the wells selected in this table.</summary>
        public void SetDefaultMergedWellsBasedOnAnalyzeSelection()
        {
            ArrayList wells = new ArrayList(selectedAnalyzePlateWellList.Select(c => c.w).ToList());
            MainForm.QSMainForm.SetDefaultMergedWellsBasedOnAnalyzeSelection(wells, MainForm.QSMainForm.ShowGUI);
            // the table, its filters and the charts read the groups as this control's mini-well lists
            MergedNameList = MainForm.QSMainForm.MergedNameList.ToList();
            MergedList = MainForm.QSMainForm.MergedList.Select(g => g.Select(w => selectedAnalyzePlateWellList.First(c => c.w == w)).ToList()).ToList();
            MergedSelectedList = MainForm.QSMainForm.MergedSelectedList.Select(w => new QSMiniWellInfoCtrl { w = w, SampleName = w.SampleName, FAMSampleName = w.AssayTarget[0], VICSampleName = w.AssayTarget[1] }).ToList();
        }

        public void RemovePreviousWellBoundaries(QSChart chart, int count) { MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellBoundaries(chart, count); }

        public void RemovePreviousWellThresholds(QSChart chart, int count) { MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholds(chart, count); }

        public void RemovePreviousWellThresholdStrips(QSChart chart, int count) { MainForm.QSMainForm.QSAnalyzeChartsForm1.RemovePreviousWellThresholdStrips(chart, count); }

        /// <summary>Threshold cursor mode (true) or selection mode (false) of one of this control's charts.</summary>
        public void SetChartMode(QSChart chart, bool thresholdMode)
        {
            MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chart, thresholdMode ? MainForm.ChartSelectMode.SET_THRESHOLD : MainForm.ChartSelectMode.SELECT);
        }

    }
}
