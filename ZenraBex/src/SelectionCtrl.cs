/*
 * Shows a row of tool icons and tracks which one is chosen. Each click handler passes a
 * SelectionType to SelectDropletCell, which resets every icon to Gainsboro, sets the chosen one to
 * Gray and stores the choice in currentSelectionTypeBeingUsed. Initialize must run after
 * InitializeComponent, because it lists the designer-created boxes, and it starts with
 * SpiderLines_Tool selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class SelectionCtrl : UserControl
    {
        /// <summary>
        /// The numeric values double as indices into PictureBoxSelectionList, so this order and the
        /// Add order in Initialize must match: SpiderLines_Tool 0, Polygon 1, Lasso 2, Ellipse 3,
        /// Transform_Tool 4.
        /// </summary>
        public enum     SelectionType        { SpiderLines_Tool, Polygon, Lasso, Ellipse,        Transform_Tool, Delete = 4 };
        /// <summary>
        /// Public so callers can read the active tool; within this class only SelectDropletCell
        /// writes it.
        /// </summary>
        public SelectionType currentSelectionTypeBeingUsed;

        public List<PictureBox>     PictureBoxSelectionList;

        public SelectionCtrl()
        {
            InitializeComponent();

            Initialize();
        }

        public void Initialize()
        {
            PictureBoxSelectionList = new List<PictureBox>();
            PictureBoxSelectionList.Add( pictureBoxSpiderLines_Tool    );
            PictureBoxSelectionList.Add( pictureBoxPolygon             );
            PictureBoxSelectionList.Add( pictureBoxLasso               );
            PictureBoxSelectionList.Add( pictureBoxEllipse             );
            PictureBoxSelectionList.Add( pictureBoxTransform_Tool      );
            PictureBoxSelectionList.Add( pictureBoxDelete              );

            SelectDropletCell(SelectionType.SpiderLines_Tool);
        }

        /// <summary>
        /// Resetting every listed box leaves exactly one highlighted once SelectDropletCell colours
        /// its choice.
        /// </summary>
        public void DeselectAllPictureBoxSelectionItems()
        {
            foreach (PictureBox pictureBox in PictureBoxSelectionList)
                pictureBox.BackColor = Color.Gainsboro;
        }

        public void SelectDropletCell( SelectionType selectionType )
        {
            DeselectAllPictureBoxSelectionItems();

            // The enum value is used directly as the list index, so it must stay within 0..5 for
            // the six boxes, or an ArgumentOutOfRangeException is thrown.
            PictureBoxSelectionList[ (int)selectionType ].BackColor = Color.Gray;
            // Set after the highlight, so an index that throws leaves the previous choice stored.
            currentSelectionTypeBeingUsed                           = selectionType;
        }

        private void pictureBoxPolygon_Click(object sender, EventArgs e)
        {
            SelectDropletCell(SelectionType.Polygon);
        }

        private void pictureBoxLasso_Click(object sender, EventArgs e)
        {
            SelectDropletCell(SelectionType.Lasso);
        }

        private void pictureBoxEllipse_Click(object sender, EventArgs e)
        {
            SelectDropletCell(SelectionType.Ellipse);
        }

        private void pictureBoxDelete_Click(object sender, EventArgs e)
        {
            SelectDropletCell(SelectionType.Transform_Tool);
        }

        private void pictureBoxSpiderLines_Tool_Click(object sender, EventArgs e)
        {
            SelectDropletCell(SelectionType.SpiderLines_Tool);
        }

        private void pictureBoxTransform_Tool_Click(object sender, EventArgs e)
        {
            SelectDropletCell(SelectionType.Transform_Tool);
        }
    }
}
