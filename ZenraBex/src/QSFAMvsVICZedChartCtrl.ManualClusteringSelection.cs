/*
 * Holds two static settings for QSFAMvsVICZedChartCtrl: whether manual clustering selection is
 * used, on by default, and the current selection mode, which starts as ThresholdLine.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;
using System.IO;
using Path = System.IO.Path;

namespace ZenraBex
{
    public partial class QSFAMvsVICZedChartCtrl : UserControl
    {
        public static bool UseManualClusteringSelection = true;
        public static ManualClusteringCtrl.ClusteringSelectionMode currentSelectionMode = ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine;
    }
}
