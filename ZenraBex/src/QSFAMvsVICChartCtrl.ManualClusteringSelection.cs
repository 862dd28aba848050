/*
 * Adds one shared switch, on by default, to the partial chart control class.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using System.Runtime.Remoting;

using ZedGraph;



namespace ZenraBex
{
    public partial class QSFAMvsVICChartCtrl : UserControl
    {
        /// <summary>
        /// Static, so one value serves all instances, and any code can change it.
        /// </summary>
        public static bool UseManualClusteringSelection = true;
    }
}
