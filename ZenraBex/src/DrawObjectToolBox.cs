/*
 * Builds a top-down column with one bordered button for each drawing shape. The palette keeps no
 * state of its own: each button only passes its mode to the main window's manual clustering
 * control.
 */
using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Drawing-tool palette of a chart overlay: lasso, polygon and ellipse, which set the tool
    /// kit's selection mode.
    /// </summary>
    public class DrawObjectToolBox : UserControl
    {
        public DrawObjectToolBox()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            AddTool(panel, "Lasso", ManualClusteringCtrl.ClusteringSelectionMode.Lasso);
            AddTool(panel, "Polygon", ManualClusteringCtrl.ClusteringSelectionMode.Polygon);
            AddTool(panel, "Ellipse", ManualClusteringCtrl.ClusteringSelectionMode.Ellipse);
            Controls.Add(panel);
        }

        private static void AddTool(FlowLayoutPanel panel, string text, ManualClusteringCtrl.ClusteringSelectionMode mode)
        {
            BorderlessButton b = new BorderlessButton { Text = text, Width = 80, Style = BorderlessButton.ButtonStyle.Bordered, BorderColor = System.Drawing.Color.Gray };
            // The lambda captures this call's mode parameter, so each button keeps its own shape.
            // The clustering control is looked up when the button is clicked, not when the palette
            // is built.
            b.Click += (s, e) => MainForm.QSMainForm.manualClusteringCtrl0.SetSelectionModeButton(mode);
            panel.Controls.Add(b);
        }
    }
}
