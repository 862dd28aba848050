/*
 * Gives a user control that shows an 8 by 12 grid of well controls inside a table layout panel,
 * with a select button for each row and column and one for the whole plate. The constructor builds
 * the designer layout first and then runs Initialize, which resets the interaction flags, rebuilds
 * the tooltip and stamps each well with its 1-based column and row. GetCellPosition turns the
 * current mouse position into a table cell by adding up the row and column styles. plateSelect
 * records the chosen cell and shares the well found there with the main form.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        /// <summary>
        /// Null until Initialize runs; Initialize creates it once and does not clear it on later
        /// calls, so earlier entries survive a re-initialize.
        /// </summary>
        public List<QSWellInfoCtrl> selectedPlateWellList = null;
        /// <summary>
        /// Set only by plateSelect when the chosen cell holds a well; the same reference is copied
        /// to the main form.
        /// </summary>
        public QSWellInfoCtrl lastSelectedControl = null;
        /// <summary>
        /// Column and row of the last cell passed to plateSelect, kept even when that cell holds no
        /// well.
        /// </summary>
        private Point lastSelectedWellPos;
        /// <summary>
        /// Rebuilt on every Initialize call; the previous instance is disposed first so its
        /// tooltips do not stay attached to the wells.
        /// </summary>
        private ToolTip QSToolTip = null;
        /// <summary>
        /// Initialize sets all six of these flags to false together.
        /// </summary>
        public bool QSPlateLayoutClick = false;
        public bool QSPlateLayoutDoubleClick = false;
        public bool QSPlateLayoutMouseDown = false;
        public bool QSPlateLayoutMouseMove = false;
        public bool QSPlateLayoutMouseHover = false;
        public bool QSPlateLayoutMouseUp = false;

        /// <summary>
        /// Container that the tooltip registers with; Initialize creates it if the designer left it
        /// null.
        /// </summary>
        private IContainer components;
        public Panel panelTable;
        public global::TableLayoutPanel tableLayoutPanelPlateLayoutData;
        /// <summary>
        /// One field per well, named by row letter A to H and column 01 to 12, 96 in all.
        /// </summary>
        private QSWellInfoCtrl qsWellInfoCtrlA12;
        private QSWellInfoCtrl qsWellInfoCtrlA11;
        private QSWellInfoCtrl qsWellInfoCtrlA10;
        private QSWellInfoCtrl qsWellInfoCtrlA09;
        private QSWellInfoCtrl qsWellInfoCtrlA08;
        private QSWellInfoCtrl qsWellInfoCtrlA07;
        private QSWellInfoCtrl qsWellInfoCtrlA06;
        private QSWellInfoCtrl qsWellInfoCtrlA05;
        private QSWellInfoCtrl qsWellInfoCtrlA04;
        private QSWellInfoCtrl qsWellInfoCtrlA03;
        private QSWellInfoCtrl qsWellInfoCtrlA02;
        private QSWellInfoCtrl qsWellInfoCtrlA01;
        private QSWellInfoCtrl qsWellInfoCtrlB12;
        private QSWellInfoCtrl qsWellInfoCtrlB11;
        private QSWellInfoCtrl qsWellInfoCtrlB10;
        private QSWellInfoCtrl qsWellInfoCtrlB09;
        private QSWellInfoCtrl qsWellInfoCtrlB08;
        private QSWellInfoCtrl qsWellInfoCtrlB07;
        private QSWellInfoCtrl qsWellInfoCtrlB06;
        private QSWellInfoCtrl qsWellInfoCtrlB05;
        private QSWellInfoCtrl qsWellInfoCtrlB04;
        private QSWellInfoCtrl qsWellInfoCtrlB03;
        private QSWellInfoCtrl qsWellInfoCtrlB02;
        private QSWellInfoCtrl qsWellInfoCtrlB01;
        private QSWellInfoCtrl qsWellInfoCtrlC12;
        private QSWellInfoCtrl qsWellInfoCtrlC11;
        private QSWellInfoCtrl qsWellInfoCtrlC10;
        private QSWellInfoCtrl qsWellInfoCtrlC09;
        private QSWellInfoCtrl qsWellInfoCtrlC08;
        private QSWellInfoCtrl qsWellInfoCtrlC07;
        private QSWellInfoCtrl qsWellInfoCtrlC06;
        private QSWellInfoCtrl qsWellInfoCtrlC04;
        private QSWellInfoCtrl qsWellInfoCtrlC03;
        private QSWellInfoCtrl qsWellInfoCtrlC02;
        private QSWellInfoCtrl qsWellInfoCtrlC01;
        private QSWellInfoCtrl qsWellInfoCtrlD12;
        private QSWellInfoCtrl qsWellInfoCtrlD11;
        private QSWellInfoCtrl qsWellInfoCtrlD10;
        private QSWellInfoCtrl qsWellInfoCtrlD09;
        private QSWellInfoCtrl qsWellInfoCtrlD08;
        private QSWellInfoCtrl qsWellInfoCtrlD07;
        private QSWellInfoCtrl qsWellInfoCtrlD06;
        private QSWellInfoCtrl qsWellInfoCtrlD05;
        private QSWellInfoCtrl qsWellInfoCtrlD04;
        private QSWellInfoCtrl qsWellInfoCtrlD03;
        private QSWellInfoCtrl qsWellInfoCtrlD02;
        private QSWellInfoCtrl qsWellInfoCtrlD01;
        private QSWellInfoCtrl qsWellInfoCtrlE12;
        private QSWellInfoCtrl qsWellInfoCtrlE11;
        private QSWellInfoCtrl qsWellInfoCtrlE10;
        private QSWellInfoCtrl qsWellInfoCtrlE09;
        private QSWellInfoCtrl qsWellInfoCtrlE08;
        private QSWellInfoCtrl qsWellInfoCtrlE07;
        private QSWellInfoCtrl qsWellInfoCtrlE06;
        private QSWellInfoCtrl qsWellInfoCtrlE05;
        private QSWellInfoCtrl qsWellInfoCtrlE04;
        private QSWellInfoCtrl qsWellInfoCtrlE03;
        private QSWellInfoCtrl qsWellInfoCtrlE02;
        private QSWellInfoCtrl qsWellInfoCtrlE01;
        private QSWellInfoCtrl qsWellInfoCtrlF12;
        private QSWellInfoCtrl qsWellInfoCtrlF11;
        private QSWellInfoCtrl qsWellInfoCtrlF10;
        private QSWellInfoCtrl qsWellInfoCtrlF09;
        private QSWellInfoCtrl qsWellInfoCtrlF08;
        private QSWellInfoCtrl qsWellInfoCtrlF07;
        private QSWellInfoCtrl qsWellInfoCtrlF06;
        private QSWellInfoCtrl qsWellInfoCtrlF05;
        private QSWellInfoCtrl qsWellInfoCtrlF04;
        private QSWellInfoCtrl qsWellInfoCtrlF03;
        private QSWellInfoCtrl qsWellInfoCtrlF02;
        private QSWellInfoCtrl qsWellInfoCtrlF01;
        private QSWellInfoCtrl qsWellInfoCtrlG12;
        private QSWellInfoCtrl qsWellInfoCtrlG11;
        private QSWellInfoCtrl qsWellInfoCtrlG10;
        private QSWellInfoCtrl qsWellInfoCtrlG09;
        private QSWellInfoCtrl qsWellInfoCtrlG08;
        private QSWellInfoCtrl qsWellInfoCtrlG07;
        private QSWellInfoCtrl qsWellInfoCtrlG06;
        private QSWellInfoCtrl qsWellInfoCtrlG05;
        private QSWellInfoCtrl qsWellInfoCtrlG04;
        private QSWellInfoCtrl qsWellInfoCtrlG03;
        private QSWellInfoCtrl qsWellInfoCtrlG02;
        private QSWellInfoCtrl qsWellInfoCtrlG01;
        private QSWellInfoCtrl qsWellInfoCtrlH12;
        private QSWellInfoCtrl qsWellInfoCtrlH11;
        private QSWellInfoCtrl qsWellInfoCtrlH10;
        private QSWellInfoCtrl qsWellInfoCtrlH09;
        private QSWellInfoCtrl qsWellInfoCtrlH08;
        private QSWellInfoCtrl qsWellInfoCtrlH07;
        private QSWellInfoCtrl qsWellInfoCtrlH06;
        private QSWellInfoCtrl qsWellInfoCtrlH05;
        private QSWellInfoCtrl qsWellInfoCtrlH04;
        private QSWellInfoCtrl qsWellInfoCtrlH03;
        private QSWellInfoCtrl qsWellInfoCtrlH02;
        private QSWellInfoCtrl qsWellInfoCtrlH01;
        private QSWellInfoCtrl qsWellInfoCtrlC05;
        /// <summary>
        /// Row, column and whole-plate select buttons; SetToolTipText gives each one its own text.
        /// </summary>
        public BorderlessButtonDC buttonPlateSelectAll12;
        public BorderlessButtonDC buttonPlateSelectAll11;
        public BorderlessButtonDC buttonPlateSelectAll10;
        public BorderlessButtonDC buttonPlateSelectAll09;
        public BorderlessButtonDC buttonPlateSelectAll08;
        public BorderlessButtonDC buttonPlateSelectAll07;
        public BorderlessButtonDC buttonPlateSelectAll06;
        public BorderlessButtonDC buttonPlateSelectAll05;
        public BorderlessButtonDC buttonPlateSelectAll04;
        public BorderlessButtonDC buttonPlateSelectAll03;
        public BorderlessButtonDC buttonPlateSelectAll02;
        public BorderlessButtonDC buttonPlateSelectAll;
        public BorderlessButtonDC buttonPlateSelectAll01;
        public BorderlessButtonDC buttonPlateSelectAllA;
        public BorderlessButtonDC buttonPlateSelectAllB;
        public BorderlessButtonDC buttonPlateSelectAllC;
        public BorderlessButtonDC buttonPlateSelectAllD;
        public BorderlessButtonDC buttonPlateSelectAllE;
        public BorderlessButtonDC buttonPlateSelectAllF;
        public BorderlessButtonDC buttonPlateSelectAllG;
        public BorderlessButtonDC buttonPlateSelectAllH;

        public QSPlateCtrl()
        {
            // Must run before Initialize, which reads the table cells and the buttons that this
            // call creates.
            InitializeComponent();

            Initialize();
        }

        public void Initialize()
        {
            if (selectedPlateWellList == null)
            {
                selectedPlateWellList = new List<QSWellInfoCtrl>();
            }

            // Clears any mouse state left from earlier use so the control starts idle.
            QSPlateLayoutClick = QSPlateLayoutDoubleClick = QSPlateLayoutMouseDown = QSPlateLayoutMouseMove = QSPlateLayoutMouseHover = QSPlateLayoutMouseUp = false;

            QSPlateLayoutMouseUp = QSPlateLayoutClick;

            // On a second call the old tooltip is disposed before a new one replaces it.
            if (QSToolTip != null)
            {
                QSToolTip.Dispose();
            }
            if (components == null)
            {
                components = new Container();
            }
            // The tooltip has to exist before SetToolTipText runs, since that method calls it for
            // every well and button.
            QSToolTip = new ToolTip(components);

            SetToolTipText();

            QSWellInfoCtrl wellCtrl = null;

            // Rows 1 to 8 and columns 1 to 12 are the well cells; row 0 and column 0 lie outside
            // this loop. The cast throws if any of these cells holds another kind of control, and
            // an empty cell gives null and then fails on the next line.
            for (int rowNumber = 1; rowNumber <= 8; rowNumber++)
            {
                for (int colNumber = 1; colNumber <= 12; colNumber++)
                {
                    wellCtrl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(colNumber, rowNumber);
                    // X is the column and Y the row, both 1-based: the well in column 3, row 2
                    // gets (3, 2).
                    wellCtrl.position = new Point(colNumber, rowNumber);
                }
            }
        }

        /// <summary>
        /// Walks the same 96 cells as Initialize, then gives each of the 21 buttons fixed text.
        /// </summary>
        private void SetToolTipText()
        {
            QSWellInfoCtrl wellCtrl = null;
            string toolTipText;

            for (int rowNumber = 1; rowNumber <= 8; rowNumber++)
            {
                for (int colNumber = 1; colNumber <= 12; colNumber++)
                {
                    wellCtrl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(colNumber, rowNumber);

                    // The well's FixedLabel fills both placeholders, so the select and edit parts
                    // name the same well.
                    toolTipText = string.Format("Click - Select Well {0}; Double Click - Edit Well {1}", wellCtrl.w.FixedLabel, wellCtrl.w.FixedLabel);

                    QSToolTip.SetToolTip(wellCtrl, toolTipText);
                }
            }

            QSToolTip.SetToolTip(buttonPlateSelectAll12, "Click - Select Col 12; Double Click - Edit Col 12");
            QSToolTip.SetToolTip(buttonPlateSelectAll11, "Click - Select Col 11; Double Click - Edit Col 11");
            QSToolTip.SetToolTip(buttonPlateSelectAll10, "Click - Select Col 10; Double Click - Edit Col 10");
            QSToolTip.SetToolTip(buttonPlateSelectAll09, "Click - Select Col 9; Double Click - Edit Col 9");
            QSToolTip.SetToolTip(buttonPlateSelectAll08, "Click - Select Col 8; Double Click - Edit Col 8");
            QSToolTip.SetToolTip(buttonPlateSelectAll07, "Click - Select Col 7; Double Click - Edit Col 7");
            QSToolTip.SetToolTip(buttonPlateSelectAll06, "Click - Select Col 6; Double Click - Edit Col 6");
            QSToolTip.SetToolTip(buttonPlateSelectAll05, "Click - Select Col 5; Double Click - Edit Col 5");
            QSToolTip.SetToolTip(buttonPlateSelectAll04, "Click - Select Col 4; Double Click - Edit Col 4");
            QSToolTip.SetToolTip(buttonPlateSelectAll03, "Click - Select Col 3; Double Click - Edit Col 3");
            QSToolTip.SetToolTip(buttonPlateSelectAll02, "Click - Select Col 2; Double Click - Edit Col 2");
            QSToolTip.SetToolTip(buttonPlateSelectAll01, "Click - Select Col 1; Double Click - Edit Col 1");

            QSToolTip.SetToolTip(buttonPlateSelectAll, "Click - Select All Rows and Cols; Double Click - Edit All Rows and Cols");
            QSToolTip.SetToolTip(buttonPlateSelectAllA, "Click - Select Row A; Double Click - Edit Row A");
            QSToolTip.SetToolTip(buttonPlateSelectAllB, "Click - Select Row B; Double Click - Edit Row B");
            QSToolTip.SetToolTip(buttonPlateSelectAllC, "Click - Select Row C; Double Click - Edit Row C");
            QSToolTip.SetToolTip(buttonPlateSelectAllD, "Click - Select Row D; Double Click - Edit Row D");
            QSToolTip.SetToolTip(buttonPlateSelectAllE, "Click - Select Row E; Double Click - Edit Row E");
            QSToolTip.SetToolTip(buttonPlateSelectAllF, "Click - Select Row F; Double Click - Edit Row F");
            QSToolTip.SetToolTip(buttonPlateSelectAllG, "Click - Select Row G; Double Click - Edit Row G");
            QSToolTip.SetToolTip(buttonPlateSelectAllH, "Click - Select Row H; Double Click - Edit Row H");

        } //SetToolTipText

        /// <summary>
        /// Finds the cell under the mouse pointer by adding each row's height, and then each
        /// column's width, until the running total passes the pointer's offset. A row or column
        /// that is never passed stays 0, so a pointer below or right of the last cell reports row
        /// or column 0.
        /// </summary>
        public static TableLayoutPanelCellPosition GetCellPosition(TableLayoutPanel panel)
        {
            // Compute the position of the mouse relative to the TableLayoutPanel:
            Point point = panel.PointToClient(Control.MousePosition);

            // Starts at (0, 0); that is the result for any axis whose loop finishes without a
            // match.
            TableLayoutPanelCellPosition tlpPos = new TableLayoutPanelCellPosition(0, 0);

            // Determine the row and column numbers of the cell in which the
            // mouse is positioned:
            Size size = panel.Size;

            // Width and height are divided as integers before the cast: a 400 pixel width over 12
            // columns gives 33, not 33.33. These averages are used only for AutoSize rows and
            // columns.
            SizeF average = new SizeF((float)(size.Width / panel.ColumnCount), (float)(size.Height / panel.RowCount));

            float height = 0;

            for (int row = 0; row < panel.RowCount; row++)
            {
                // Only Absolute, Percent and AutoSize are handled; any other SizeType adds nothing
                // to the running height.
                SizeType sizeType = panel.RowStyles[row].SizeType;
                float rowHeight = panel.RowStyles[row].Height;

                switch (sizeType)
                {
                    case SizeType.Absolute:
                        height += rowHeight;
                        break;
                    case SizeType.Percent:
                        // Percent is taken of the whole panel height, not of the space left after
                        // absolute rows: 25 percent of a 200 pixel panel adds 50.
                        height += (rowHeight / 100) * size.Height;
                        break;
                    case SizeType.AutoSize:
                        height += average.Height;
                        break;
                }

                // Strict comparison with the truncated total: with rows of 20 and 30 pixels and
                // point.Y = 35, row 0 ends at 20 (not past 35) and row 1 ends at 50, so row 1 is
                // chosen. A pointer exactly on the 20 pixel line falls into row 1, and a negative
                // Y gives row 0.
                if ((int)height > point.Y)
                {
                    tlpPos.Row = row;
                    break;
                }//done searching the row
            }//done searching for the row

            float width = 0;

            // Same accumulation as the row loop, but across ColumnStyles and measured against
            // point.X.
            for (int column = 0; column < panel.ColumnCount; column++)
            {
                SizeType sizeType = panel.ColumnStyles[column].SizeType;
                float columnWidth = panel.ColumnStyles[column].Width;

                switch (sizeType)
                {
                    case SizeType.Absolute:
                        width += columnWidth;
                        break;
                    case SizeType.Percent:
                        // As with rows, the percentage is taken of the full panel width.
                        width += (columnWidth / 100) * size.Width;
                        break;
                    case SizeType.AutoSize:
                        width += average.Width;
                        break;
                }

                if ((int)width > point.X)
                {
                    tlpPos.Column = column;
                    break;
                }//done searching the column
            }//done searching for the column

            return tlpPos;
        }

        /// <summary>
        /// Takes the column first and the row second, the same order as GetControlFromPosition.
        /// </summary>
        public void plateSelect(int column, int row)
        {
            // Remembers the cell as the last one selected; header cells leave lastSelectedControl as it was.
            lastSelectedWellPos = new Point(column, row);
            // The as cast gives null for an empty cell or a cell holding a non-well control such
            // as a select button, and no exception is thrown.
            QSWellInfoCtrl wic = tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row) as QSWellInfoCtrl;
            // The well editor reads the main form's copy (focus on close, default texts).
            if (wic != null)
                lastSelectedControl = MainForm.QSMainForm.lastSelectedControl = wic;
        } //plateSelect

    } //QSPlateCtrl
} //ZenraBex
