using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Floating tool window that holds a manual-clustering tool kit; the main window places it
    /// beside its left panel in analyze mode.
    /// </summary>
    public class QSManualClusteringForm : Form
    {
        public ManualClusteringCtrl manualClusteringCtrl;

        public QSManualClusteringForm()
        {
            manualClusteringCtrl = new ManualClusteringCtrl { Dock = DockStyle.Fill };
            Controls.Add(manualClusteringCtrl);
            ClientSize = manualClusteringCtrl.Size;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Manual Clustering";
        }
    }
}
