using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Small 96-well map of the analyze and run tables. tableLayoutPanel1 holds a QSMiniWellInfoCtrl
    /// per well at (column 1-12, row 1-8) and BorderlessButtonDC headers in row 0 and column 0
    /// (the corner selects all). Clicking selects wells for analysis; Ctrl adds to the selection.
    /// </summary>
    public partial class QSMiniPlateCtrl : UserControl
    {
        public Control lastSelectedAnalyzeControl;
        public Point lastSelectedAnalyzeWellPos;
        private bool selectionEnabled = true;

        public QSMiniPlateCtrl()
        {
            InitializeComponent();
            tableLayoutPanel1.SuspendLayout();
            for (int row = 0; row <= 8; row++)
            {
                for (int col = 0; col <= 12; col++)
                {
                    Control c;
                    if (row == 0 || col == 0)
                    {
                        BorderlessButtonDC b = new BorderlessButtonDC();
                        b.Text = row == 0 && col == 0 ? "All" : row == 0 ? col.ToString("00") : ((char)('A' + row - 1)).ToString();
                        b.BackColor = Color.White;
                        b.ForeColor = SystemColors.Highlight;
                        b.Click += Header_Click;
                        c = b;
                    }
                    else
                    {
                        c = new QSMiniWellInfoCtrl(MainForm.ConvertToString(row, col));
                        HookClick(c);
                    }
                    c.Dock = DockStyle.Fill;
                    c.Margin = new Padding(0);
                    tableLayoutPanel1.Controls.Add(c, col, row);
                }
            }
            tableLayoutPanel1.ResumeLayout();
            SizeChanged += QSMiniPlateCtrl_SizeChanged;
        }

        /// <summary>Lays the wells out again for the new size of the map.</summary>
        public void QSMiniPlateCtrl_SizeChanged(object sender, EventArgs e)
        {
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel1.Invalidate(true);
        }

        // The well controls are made of labels and pictures, so their children pass clicks on too.
        private void HookClick(Control c)
        {
            c.MouseClick += Well_MouseClick;
            foreach (Control child in c.Controls) HookClick(child);
        }

        /// <summary>
        /// Turns well selection by mouse on or off (off while a run shows its progress here).
        /// </summary>
        public void SetEnabled(bool enable)
        {
            selectionEnabled = enable;
        }

        private void Well_MouseClick(object sender, MouseEventArgs e)
        {
            if (!selectionEnabled || e.Button != MouseButtons.Left) return;
            Control c = (Control)sender;
            while (!(c is QSMiniWellInfoCtrl)) c = c.Parent;
            TableLayoutPanelCellPosition p = tableLayoutPanel1.GetPositionFromControl(c);
            bool saveMultiple = MainForm.QSMainForm.SelectMultipleWells;
            MainForm.QSMainForm.SelectMultipleWells = (ModifierKeys & Keys.Control) != 0;
            selectWell(p.Column, p.Row);
            MainForm.QSMainForm.SelectMultipleWells = saveMultiple;
        }

        private void Header_Click(object sender, EventArgs e)
        {
            if (!selectionEnabled) return;
            TableLayoutPanelCellPosition p = tableLayoutPanel1.GetPositionFromControl((Control)sender);
            bool saveMultiple = MainForm.QSMainForm.SelectMultipleWells;
            MainForm.QSMainForm.SelectMultipleWells = (ModifierKeys & Keys.Control) != 0;
            for (int row = 1; row <= 8; row++)
            {
                for (int col = 1; col <= 12; col++)
                {
                    if ((p.Row == 0 && p.Column != 0 && col != p.Column) || (p.Column == 0 && p.Row != 0 && row != p.Row)) continue;
                    if (SelectWellOnly(col, row)) MainForm.QSMainForm.SelectMultipleWells = true;
                }
            }
            MainForm.QSMainForm.SelectMultipleWells = saveMultiple;
            UpdateAnalyzeDisplay();
        }

        /// <summary>
        /// Selects the well at (column, row) for analysis as a click does: it replaces the
        /// selection, or joins it while MainForm.SelectMultipleWells is set; then the charts and
        /// table show the new selection.
        /// </summary>
        public void selectWell(int col, int row)
        {
            if (SelectWellOnly(col, row)) UpdateAnalyzeDisplay();
        }

        private bool SelectWellOnly(int col, int row)
        {
            MainForm m = MainForm.QSMainForm;
            QSMiniWellInfoCtrl ctrl = tableLayoutPanel1.GetControlFromPosition(col, row) as QSMiniWellInfoCtrl;
            if (ctrl == null || !ctrl.Enabled || m.AnalyzedPeakDataSet == null || m.AnalyzedPeakDataSet[Well.ConvertToInt(ctrl.w.FixedLabel)] == null) return false;
            if (!m.SelectMultipleWells)
            {
                foreach (QSMiniWellInfoCtrl s in m.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList) s.deselect();
                m.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();
            }
            if (!m.setupSelectedAnalyzePlateWellList(ctrl, false)) return false;
            m.currentAnalyzeMiniWellCtrl = ctrl;
            lastSelectedAnalyzeControl = ctrl;
            lastSelectedAnalyzeWellPos = ctrl.position;
            m.QSAnalyzeChartsForm1.ResetCharts = true;
            return true;
        }

        private static void UpdateAnalyzeDisplay()
        {
            MainForm m = MainForm.QSMainForm;
            if (!m.QSAnalyzeChartsForm1.UpdateChartSelectedList(false)) return;
            m.QSAnalyzeChartsForm1.SharedInitialize(false, true);
            m.QSAnalyzeTableCtrl1.ResetTotalErrorForSelectedAnalyzePlateWellList();
            m.ShowAnalyzeDisplay(true, true);
        }
    }
}
