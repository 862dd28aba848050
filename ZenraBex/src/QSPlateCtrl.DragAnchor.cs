using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSPlateCtrl
    {
        /// <summary>Cell where the current drag started.</summary>
        private Point dragAnchor;

        /// <summary>
        /// Adds the wells from the drag's first cell to (column, row) to the selection; without a
        /// drag (arrow keys) just that cell. A header cell stands for its whole row or column, and
        /// the corner for the plate. The well at (column, row) becomes the last selected one.
        /// </summary>
        private void plateDragSelect(int column, int row)
        {
            if (!QSPlateLayoutMouseDown || !QSPlateLayoutMouseMove)
            {
                dragAnchor = new Point(column, row);
                QSPlateLayoutMouseMove = QSPlateLayoutMouseDown;
                // A new press starts a new selection; with Ctrl held it adds to the old one.
                if (Control.ModifierKeys != Keys.Control)
                    MainForm.QSMainForm.DeselectAll();
            }
            int c1 = Math.Min(dragAnchor.X, column), c2 = Math.Max(dragAnchor.X, column);
            int r1 = Math.Min(dragAnchor.Y, row), r2 = Math.Max(dragAnchor.Y, row);
            if (c1 == 0) { c1 = 1; c2 = 12; }
            if (r1 == 0) { r1 = 1; r2 = 8; }
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                {
                    QSWellInfoCtrl wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(c, r);
                    wic.select();
                    if (!selectedPlateWellList.Contains(wic))
                    {
                        wic.w.SelectedPos = (byte)(100 + selectedPlateWellList.Count);
                        selectedPlateWellList.Add(wic);
                    }
                }
            if (column != 0 && row != 0)
                plateSelect(column, row);
        }
    }
}
