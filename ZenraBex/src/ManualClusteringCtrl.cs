using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Tool kit of manual clustering: the selection mode (threshold line, lasso, polygon,
    /// ellipse), the droplet type (cluster) that a drawn region assigns, and undo/redo of the
    /// cluster calls changed by drawing. The mode and droplet type are static because every chart
    /// control reads them.
    /// </summary>
    public partial class ManualClusteringCtrl : UserControl
    {
        /// <summary>
        /// Cluster a drawn region assigns. The values of NegNeg..NegPos are the 2-D cluster codes
        /// kept in the high nibble of an event's cluster call (first sign channel 0).
        /// </summary>
        public enum DropletType { None = -1, NegNeg = 1, PosNeg = 2, PosPos = 3, NegPos = 4 }
        public enum ClusteringSelectionMode { ThresholdLine, Lasso, Polygon, Ellipse }

        public static DropletType currentDropletTypeBeingUsed = DropletType.None;
        public static ClusteringSelectionMode currentSelectionMode = ClusteringSelectionMode.ThresholdLine;

        /// <summary>
        /// Cluster calls and cluster flags of one well before (or after) a change.
        /// </summary>
        public class EventClusterCallsState
        {
            public int WellIndex;
            public byte[] ClusterCalls;
            public bool[] UseClusterAlgorithm;
            public bool[] UseManualSetting;
        }

        // Each entry is one user action and holds the state of every well it changed.
        public Stack<List<EventClusterCallsState>> UndoEventClusterCalls = new Stack<List<EventClusterCallsState>>();
        public Stack<List<EventClusterCallsState>> RedoEventClusterCalls = new Stack<List<EventClusterCallsState>>();
        public Stack<List<EventClusterCallsState>> UndoEventThresholdClusterCalls = new Stack<List<EventClusterCallsState>>();
        public Stack<List<EventClusterCallsState>> RedoEventThresholdClusterCalls = new Stack<List<EventClusterCallsState>>();

        private bool updatingButtons;

        public ManualClusteringCtrl()
        {
            InitializeComponent();
            UpdateToolkitButtons();
        }

        public bool IsThresholdMode()
        {
            return currentSelectionMode == ClusteringSelectionMode.ThresholdLine;
        }

        public void SetToThresholdMode(bool updateCharts = true)
        {
            SetSelectionModeButton(ClusteringSelectionMode.ThresholdLine, updateCharts);
        }

        /// <summary>
        /// Makes mode the current selection mode, shows it on the buttons and tells the charts;
        /// with updateCharts the chart overlays are prepared for it.
        /// </summary>
        public void SetSelectionModeButton(ClusteringSelectionMode mode, bool updateCharts = true)
        {
            currentSelectionMode = mode;
            if (mode != ClusteringSelectionMode.ThresholdLine && currentDropletTypeBeingUsed == DropletType.None)
                currentDropletTypeBeingUsed = DropletType.NegNeg;
            DrawObjectCanvas.SetCorrectDrawObjectCanvasModes();
            QSAnalyzeCharts f = MainForm.QSMainForm.QSAnalyzeChartsForm1;
            if (f != null)
            {
                f.qsFAMvsVICZedChartCtrl1.SetThresholdMode(mode);
                f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.SetThresholdMode(mode);
                f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.SetThresholdMode(mode);
            }
            UpdateToolkitButtons();
            if (updateCharts) DrawInnerChartBitmap();
        }

        /// <summary>
        /// In threshold-line mode the visible charts of the current chart type capture their plot
        /// area (used while a threshold is dragged); in a drawing mode the drawing overlay of the
        /// chart is prepared instead.
        /// </summary>
        public void DrawInnerChartBitmap(bool refresh = false)
        {
            QSAnalyzeCharts f = MainForm.QSMainForm.QSAnalyzeChartsForm1;
            if (f == null) return;
            bool twoD = MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VERSUS_VIC;
            QSAmplitudeZedChartCtrl[] oneD = { f.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1, f.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1 };
            if (IsThresholdMode())
            {
                if (twoD && f.qsFAMvsVICZedChartCtrl1.Visible && f.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.Visible)
                    f.qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.CreateInnerChartBitmap(refresh);
                foreach (QSAmplitudeZedChartCtrl c in oneD)
                    if (!twoD && c.Visible && c.chartAmplitude.Visible) c.chartAmplitude.CreateInnerChartBitmap(refresh);
            }
            else if (twoD)
            {
                if (f.qsFAMvsVICZedChartCtrl1.drawObjectCtrl != null) f.qsFAMvsVICZedChartCtrl1.PrepareForManualClustering();
            }
            else
            {
                foreach (QSAmplitudeZedChartCtrl c in oneD)
                    if (c.Visible && c.drawObjectCtrl != null) c.PrepareForManualClustering();
            }
        }

        /// <summary>
        /// Shows the current mode and droplet type on the buttons; undo and redo are enabled only
        /// when there is something to undo or redo, and the drawing tools only on reaction maps.
        /// </summary>
        public void UpdateToolkitButtons()
        {
            updatingButtons = true;
            buttonThreshold.Checked = currentSelectionMode == ClusteringSelectionMode.ThresholdLine;
            buttonLasso.Checked = currentSelectionMode == ClusteringSelectionMode.Lasso;
            buttonPolygon.Checked = currentSelectionMode == ClusteringSelectionMode.Polygon;
            buttonEllipse.Checked = currentSelectionMode == ClusteringSelectionMode.Ellipse;
            buttonLasso.Enabled = buttonPolygon.Enabled = buttonEllipse.Enabled = DrawObjectCanvas.IsReactionMap;
            bool drawing = !IsThresholdMode();
            buttonNegNeg.Checked = drawing && currentDropletTypeBeingUsed == DropletType.NegNeg;
            buttonPosNeg.Checked = drawing && currentDropletTypeBeingUsed == DropletType.PosNeg;
            buttonPosPos.Checked = drawing && currentDropletTypeBeingUsed == DropletType.PosPos;
            buttonNegPos.Checked = drawing && currentDropletTypeBeingUsed == DropletType.NegPos;
            buttonNegNeg.Enabled = buttonPosNeg.Enabled = buttonPosPos.Enabled = buttonNegPos.Enabled = drawing;
            buttonUndo.Enabled = UndoEventClusterCalls.Count > 0;
            buttonRedo.Enabled = RedoEventClusterCalls.Count > 0;
            updatingButtons = false;
        }

        /// <summary>
        /// Selects the charts' display modes for the selected wells: the manual cluster maps are
        /// shown when any selected well uses manual settings.
        /// </summary>
        public void SetDrawObjectCanvasDisplayModesBasedOnSelectedWells()
        {
            bool manual = false;
            foreach (QSMiniWellInfoCtrl qs in MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList)
                if (qs.w.UseManualSetting[0] || qs.w.UseManualSetting[1]) manual = true;
            DrawObjectCanvas.IsManual = manual;
            DrawObjectCanvas.SetCorrectDrawObjectCanvasModes();
        }

        /// <summary>
        /// Records the cluster state of the given wells before a change, as one undo step; the
        /// redo history is dropped.
        /// </summary>
        public void SaveUndoState(byte[][] clusterCallsSet, IList<Well> wells)
        {
            UndoEventClusterCalls.Push(CaptureState(clusterCallsSet, wells));
            RedoEventClusterCalls.Clear();
            UpdateToolkitButtons();
        }

        public bool UndoClusterCalls(byte[][] clusterCallsSet, IList<Well> plateWells)
        {
            return Restore(UndoEventClusterCalls, RedoEventClusterCalls, clusterCallsSet, plateWells);
        }

        public bool RedoClusterCalls(byte[][] clusterCallsSet, IList<Well> plateWells)
        {
            return Restore(RedoEventClusterCalls, UndoEventClusterCalls, clusterCallsSet, plateWells);
        }

        private static List<EventClusterCallsState> CaptureState(byte[][] clusterCallsSet, IEnumerable<Well> wells)
        {
            List<EventClusterCallsState> state = new List<EventClusterCallsState>();
            foreach (Well w in wells)
            {
                int i = Well.ConvertToInt(w.FixedLabel);
                state.Add(new EventClusterCallsState
                {
                    WellIndex = i,
                    ClusterCalls = clusterCallsSet[i] == null ? null : (byte[])clusterCallsSet[i].Clone(),
                    UseClusterAlgorithm = (bool[])w.UseClusterAlgorithm.Clone(),
                    UseManualSetting = (bool[])w.UseManualSetting.Clone()
                });
            }
            return state;
        }

        // Pops a step from one history, saves the present state of its wells on the other, and
        // puts the popped state back. plateWells is indexed by well number.
        private bool Restore(Stack<List<EventClusterCallsState>> from, Stack<List<EventClusterCallsState>> to, byte[][] clusterCallsSet, IList<Well> plateWells)
        {
            if (from.Count == 0) return false;
            List<EventClusterCallsState> step = from.Pop();
            List<Well> wells = new List<Well>();
            foreach (EventClusterCallsState s in step) wells.Add(plateWells[s.WellIndex]);
            to.Push(CaptureState(clusterCallsSet, wells));
            foreach (EventClusterCallsState s in step)
            {
                clusterCallsSet[s.WellIndex] = s.ClusterCalls == null ? null : (byte[])s.ClusterCalls.Clone();
                Array.Copy(s.UseClusterAlgorithm, plateWells[s.WellIndex].UseClusterAlgorithm, s.UseClusterAlgorithm.Length);
                Array.Copy(s.UseManualSetting, plateWells[s.WellIndex].UseManualSetting, s.UseManualSetting.Length);
            }
            UpdateToolkitButtons();
            return true;
        }

        /// <summary>
        /// Recounts and redraws the charts after the cluster calls of the selected wells changed.
        /// </summary>
        public static void RefreshChartsAfterClusterChange()
        {
            MainForm m = MainForm.QSMainForm;
            // The charts keep their cluster maps once built; rebuilt here, as auto analyze does.
            m.QSAnalyzeChartsForm1.ResetIntensityMapSeries();
            QSAnalyzeCharts.SkipReclustering = false;
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = true;
            m.QSAnalyzeTableCtrl1.ChartSelectedData(true, false, true);
            m.QSAnalyzeChartsForm1.showChartDisplay(m.QSAnalyzeChartType, false, true);
            QSAnalyzeCharts.UpdateFAMvsVICSeriesDataAndTitlesFlag = false;
        }

        private void UndoRedo(bool undo)
        {
            // The history is kept by the main window's tool kit, whichever tool kit was clicked.
            MainForm m = MainForm.QSMainForm;
            ManualClusteringCtrl kit = m.manualClusteringCtrl0;
            IList<Well> plateWells = PlateWells();
            if (!(undo ? kit.UndoClusterCalls(m.AnalyzedEventClusterCallsSet, plateWells) : kit.RedoClusterCalls(m.AnalyzedEventClusterCallsSet, plateWells))) return;
            UpdateToolkitButtons();
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                m.m_p21CFR11FunctionalityMgr.AddLogEntry(undo ? "Manual clustering change undone." : "Manual clustering change redone.");
            RefreshChartsAfterClusterChange();
        }

        /// <summary>
        /// The plate's wells by well number, taken from the analyze mini plate.
        /// </summary>
        public static IList<Well> PlateWells()
        {
            Well[] wells = new Well[96];
            var t = MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1;
            foreach (Control c in t.Controls)
            {
                QSMiniWellInfoCtrl mw = c as QSMiniWellInfoCtrl;
                if (mw != null) wells[Well.ConvertToInt(mw.w.FixedLabel)] = mw.w;
            }
            return wells;
        }

        private void buttonMode_CheckedChanged(object sender, EventArgs e)
        {
            if (updatingButtons || !((CheckBox)sender).Checked) { UpdateToolkitButtons(); return; }
            SetSelectionModeButton(sender == buttonLasso ? ClusteringSelectionMode.Lasso : sender == buttonPolygon ? ClusteringSelectionMode.Polygon
                : sender == buttonEllipse ? ClusteringSelectionMode.Ellipse : ClusteringSelectionMode.ThresholdLine);
        }

        private void buttonDropletType_CheckedChanged(object sender, EventArgs e)
        {
            if (updatingButtons || !((CheckBox)sender).Checked) { UpdateToolkitButtons(); return; }
            currentDropletTypeBeingUsed = sender == buttonPosNeg ? DropletType.PosNeg : sender == buttonPosPos ? DropletType.PosPos
                : sender == buttonNegPos ? DropletType.NegPos : DropletType.NegNeg;
            UpdateToolkitButtons();
        }

        // The auto-analyze dialog applies its choice to the selected wells on OK.
        private void buttonAuto_Click(object sender, EventArgs e)
        {
            MainForm.QSMainForm.AutoModeForm1.Initialize();
            MainForm.QSMainForm.AutoModeForm1.Show(MainForm.QSMainForm);
        }

        private void buttonUndo_Click(object sender, EventArgs e) { UndoRedo(true); }
        private void buttonRedo_Click(object sender, EventArgs e) { UndoRedo(false); }
    }
}
