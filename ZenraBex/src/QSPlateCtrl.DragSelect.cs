/*
 * Turns mouse gestures on a plate grid into a well selection: row 0 and column 0 of
 * tableLayoutPanelPlateLayoutData hold header buttons, and columns 1 to 12 by rows 1 to 8 hold
 * QSWellInfoCtrl wells. Each handler passes a fixed (column, row) for its control, double-clicks
 * to plateEditSelectWells, presses to beginPlateDragSelect and moves to the four-argument
 * plateDragSelect. A left press sets QSPlateLayoutMouseDown and clears QSPlateLayoutMouseMove,
 * which makes the two-argument plateDragSelect record the cell as dragAnchor. Moves then read the
 * cell from GetCellPosition and ask for the rectangle from the anchor to it, until
 * endPlateDragSelect clears QSPlateLayoutMouseDown. Wells that join the selection are appended to
 * selectedPlateWellList and stamped with SelectedPos, 100 plus the list count before the add, so
 * the stamps follow selection order.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        /// <summary>
        /// Double-click handlers pass the column first, then the row number with A as 1. G09 is (9,
        /// 7) and H01 is (1, 8).
        /// </summary>
        private void qsWellInfoCtrlG09_DoubleClick(object sender, EventArgs e)
        {
            // Row 7 is the G row, and plateEditSelectWells gets the same (9, 7) pair that the G09
            // MouseDown handler passes to beginPlateDragSelect.
            plateEditSelectWells(9, 7);
        }

        private void qsWellInfoCtrlG10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 7);
        }

        private void qsWellInfoCtrlG11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11, 7);
        }

        private void qsWellInfoCtrlG12_DoubleClick(object sender, EventArgs e)
        {
            // Column 12 is the right edge of the plate, the same bound the two-argument
            // plateDragSelect uses for c2 when a row header widens a range.
            plateEditSelectWells(12, 7);
        }

        private void qsWellInfoCtrlH01_DoubleClick(object sender, EventArgs e)
        {
            // H01 starts the last row, row 8, which is also r2 when a column header widens a range
            // to the full height.
            plateEditSelectWells(1, 8);
        }

        private void qsWellInfoCtrlH02_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(2, 8);
        }

        private void qsWellInfoCtrlH03_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(3, 8);
        }

        private void qsWellInfoCtrlH04_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(4, 8);
        }

        private void qsWellInfoCtrlH05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5, 8);
        }

        private void qsWellInfoCtrlH06_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(6, 8);
        }

        private void qsWellInfoCtrlH07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7, 8);
        }

        private void qsWellInfoCtrlH08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8, 8);
        }

        private void qsWellInfoCtrlH09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9, 8);
        }

        private void qsWellInfoCtrlH10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 8);
        }

        private void qsWellInfoCtrlH11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11, 8);
        }

        private void qsWellInfoCtrlH12_DoubleClick(object sender, EventArgs e)
        {
            // H12, (12, 8), is the far corner from A01, (1, 1); a drag between the two covers all
            // 96 wells.
            plateEditSelectWells(12, 8);
        }

        #region functions to select/unselect plate
        /// <summary>
        /// Only the left button starts a drag, and other buttons leave the flags unchanged. All
        /// four flags are set before the first cell is handled, so they always start from the same
        /// state whatever an earlier gesture left behind.
        /// </summary>
        private void beginPlateDragSelect(int column, int row, MouseEventArgs e)
        {
            // The MouseDown handlers below all come through here, so only a left press can set
            // QSPlateLayoutMouseDown from them; the four-argument plateDragSelect checks that flag
            // and not the button.
            if (e.Button == MouseButtons.Left)
            {
                // Down must be set before the call: the two-argument plateDragSelect copies it
                // into QSPlateLayoutMouseMove, so after this press both are true and later calls
                // extend the range instead of restarting it.
                QSPlateLayoutMouseDown = true;
                // Move is cleared so that the two-argument plateDragSelect sees it false, records
                // this cell as dragAnchor and calls DeselectAll unless Ctrl alone is held; Ctrl
                // together with Shift is not equal to Keys.Control, so it still clears. Example:
                // pressing B04 with no modifier makes (4, 2) the anchor of a fresh selection.
                QSPlateLayoutMouseMove = false;
                QSPlateLayoutMouseHover = false;
                // QSPlateLayoutMouseUp goes false for the new gesture; endPlateDragSelect sets it
                // true again when this drag ends.
                QSPlateLayoutMouseUp = false;
                // The two-argument overload takes the cell in (column, row) order.
                plateDragSelect(column, row);
            }
        }

        /// <summary>
        /// A cell is handled only while the left button is held and a drag has set
        /// QSPlateLayoutMouseDown.
        /// </summary>
        private void plateDragSelect(int column, int row, MouseEventArgs e)
        {
            // A move with no button or with another button held returns here, even while a
            // left-button drag is flagged as running.
            if (e.Button == MouseButtons.Left)
            {
                // Without a prior press through a begin method, QSPlateLayoutMouseDown is false
                // and the call does nothing, so moves over the grid alone change no selection.
                if (QSPlateLayoutMouseDown)
                {
                    bool selected;
                    // Row 0 and column 0 of the panel hold BorderlessButtonDC header buttons, with
                    // the whole-plate button at (0, 0). Every other cell holds a QSWellInfoCtrl,
                    // and the cast is picked to match.
                    if (column == 0 || row == 0)
                    {
                        // An explicit cast of a control that is not a BorderlessButtonDC throws
                        // InvalidCastException, so the panel layout must keep header buttons in
                        // row 0 and column 0.
                        BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                        selected = bbdc.selected;
                    }
                    else
                    {
                        // Likewise this cast needs every cell in columns 1 to 12 and rows 1 to 8
                        // to hold a QSWellInfoCtrl.
                        QSWellInfoCtrl wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                        selected = wic.selected;
                    }
                    // Only a cell that is already selected goes on to be recorded in the selection
                    // order.
                    if (selected)
                    {
                        // The header test repeats on the same (column, row), so a cell lands in
                        // the branch that matches the cast used for it above.
                        if (column == 0 || row == 0)
                        {
                            BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                            if (!bbdc.selected)
                            {
                                bbdc.select();
                            }
                        }
                        else
                        {
                            QSWellInfoCtrl wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                            if (!wic.selected)
                            {
                                wic.select();
                            }
                        }
                        // Header buttons never enter selectedPlateWellList; only wells do.
                        // SelectedPos is 100 plus the list length before the add, so the first
                        // well gets 100 and the fourth gets 103. There is no Contains check here,
                        // so a well passed again is appended again with a new position. Once the
                        // list holds 156 entries, the byte cast wraps in the default unchecked
                        // context: 100 + 156 = 256 becomes 0.
                        if (row != 0 && column != 0)
                        {
                            ((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row)).w.SelectedPos = (byte)(100 + selectedPlateWellList.Count);
                            // The add comes after SelectedPos is set, so the position uses the
                            // count from before this well joined. Swapping the two lines would
                            // shift every position up by one.
                            selectedPlateWellList.Add((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Left button only. The flags change only when a drag was started. A release with no
        /// matching press leaves QSPlateLayoutMouseUp as it was.
        /// </summary>
        private void endPlateDragSelect(int column, int row, MouseEventArgs e)
        {
            // Only a left release ends the drag here; releasing another button leaves
            // QSPlateLayoutMouseDown set, so the four-argument plateDragSelect keeps reacting to
            // moves.
            if (e.Button == MouseButtons.Left)
            {
                GetCellPosition(this.tableLayoutPanelPlateLayoutData);
                if (QSPlateLayoutMouseDown)
                {
                    // With Down false, the four-argument plateDragSelect returns at its first
                    // test, so moving after the release no longer widens the selection.
                    QSPlateLayoutMouseDown = false;
                    // Move is cleared too, so the next two-argument plateDragSelect call takes its
                    // reset branch and picks a new anchor instead of stretching from this drag's
                    // anchor.
                    QSPlateLayoutMouseMove = false;
                    QSPlateLayoutMouseHover = false;
                    // Up is the one flag left true once a drag has ended.
                    QSPlateLayoutMouseUp = true;
                }
            }
        }

        /// <summary>
        /// Unlike the MouseEventArgs overload, this one does not test the button, so any caller
        /// starts a drag.
        /// </summary>
        private void beginPlateDragSelect(int column, int row, EventArgs e)
        {
            QSPlateLayoutMouseDown = true;
            // As in the MouseEventArgs version, clearing Move before the call makes
            // plateDragSelect(column, row) set the anchor and copy Down into Move.
            QSPlateLayoutMouseMove = false;
            QSPlateLayoutMouseHover = false;
            QSPlateLayoutMouseUp = false;
            // For a header cell the range widens at once: (0, 3) selects the 12 wells of row C,
            // and (0, 0) selects all 96, with no plateSelect call since column is 0.
            plateDragSelect(column, row);
        }

        /// <summary>
        /// Same steps as the MouseEventArgs version without the button test. It runs for any event
        /// while QSPlateLayoutMouseDown is set.
        /// </summary>
        private void plateDragSelect(int column, int row, EventArgs e)
        {

            // Runs for any event or button, as long as a begin method has set
            // QSPlateLayoutMouseDown and no end method has cleared it since.
            if (QSPlateLayoutMouseDown)
            {
                bool selected;
                // Header coordinates pick the BorderlessButtonDC cast and well coordinates the
                // QSWellInfoCtrl cast; a control of the other type in that cell makes the explicit
                // cast throw.
                if (column == 0 || row == 0)
                {
                    BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    selected = bbdc.selected;
                }
                else
                {
                    QSWellInfoCtrl wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                    selected = wic.selected;
                }
                // Example: with three wells already listed, a selected C05 passed here gets
                // SelectedPos 103 and becomes the fourth entry.
                if (selected)
                {
                    if (column == 0 || row == 0)
                    {
                        BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                        if (!bbdc.selected)
                        {
                            bbdc.select();
                        }
                    }
                    else
                    {
                        QSWellInfoCtrl wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row);
                        if (!wic.selected)
                        {
                            wic.select();
                        }
                    }
                    // Same 100-plus-count position rule as above. Header cells are not recorded.
                    if (row != 0 && column != 0)
                    {
                        ((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row)).w.SelectedPos = (byte)(100 + selectedPlateWellList.Count);
                        selectedPlateWellList.Add((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(column, row));
                    }
                }
            }
        }

        /// <summary>
        /// Selects one cell. For a well, it also focuses it and makes it lastSelectedControl.
        /// </summary>
        private void selectCell(int column, int row)
        {

            GetCellPosition(tableLayoutPanelPlateLayoutData);
            // row and column are copied unchanged, so the guards on row and column and the lookups
            // on currentRow and currentColumn always refer to the same cell.
            int currentRow = row;
            int currentColumn = column;

            // wic stays null for header cells, so focus, plateSelect and lastSelectedControl below
            // are touched only for wells.
            QSWellInfoCtrl wic = null;
            bool selected = false;
            if (currentColumn == 0 || currentRow == 0)
            {
                BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                selected = bbdc.selected;
            }
            else
            {
                // wic1 and wic come from the same cell, so both refer to one QSWellInfoCtrl; wic
                // is kept for the focus and selection steps after this block.
                QSWellInfoCtrl wic1 = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                selected = wic1.selected;
                wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
            }
            // Example: selectCell(5, 3) on an already selected C05 while the list holds two wells
            // sets its SelectedPos to 102 and appends it here.
            if (selected)
            {
                if (currentColumn == 0 || currentRow == 0)
                {
                    BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                    if (!bbdc.selected)
                    {
                        bbdc.select();
                    }
                }
                else
                {
                    QSWellInfoCtrl wic1 = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                    if (!wic1.selected)
                    {
                        wic1.select();
                    }
                }
                if (row != 0 && column != 0)
                {
                    ((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow)).w.SelectedPos = (byte)(100 + selectedPlateWellList.Count);
                    selectedPlateWellList.Add((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow));
                }
            }
            // Header buttons skip this block, so lastSelectedControl only ever refers to a well.
            if (wic != null)
            {
                // Focus runs before plateSelect and select, for a well that was already selected
                // as well as for a new one.
                wic.Focus();
                // If the well was already selected, the block above has just appended it, and
                // Contains stops a second entry. An unselected well is appended here instead, with
                // the same 100-plus-count position.
                if (!selectedPlateWellList.Contains((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow)) && currentRow != 0 && currentColumn != 0)
                {
                    ((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow)).w.SelectedPos = (byte)(100 + selectedPlateWellList.Count);
                    // Example: an unselected D02, (2, 4), with five wells listed gets SelectedPos
                    // 105 here and is appended as the sixth entry.
                    selectedPlateWellList.Add(wic);
                }
                // plateSelect receives (column, row), the same order as the lookups.
                plateSelect(currentColumn, currentRow);
                // select() runs whether or not the well was already selected before this call.
                wic.select();
                // lastSelectedControl is set last, after plateSelect, so it refers to this well
                // once the method returns.
                lastSelectedControl = wic;
            }
        }

        /// <summary>
        /// MouseMove overload. The cell it looks up comes from GetCellPosition on the panel, not
        /// from column and row. During a drag, WinForms sends MouseMove to the control that took
        /// the press, so the handler's own coordinates stay at the cell where the drag began.
        /// </summary>
        private void plateDragSelect(int column, int row, EventArgs e, object sender)
        {

            // Only a drag started by a begin method gets past this test; moving over the grid with
            // no drag running returns at once.
            if (QSPlateLayoutMouseDown)
            {
                TableLayoutPanelCellPosition tlpcp = GetCellPosition(this.tableLayoutPanelPlateLayoutData);
                // The row and column from tlpcp are copied once, and every lookup and guard below
                // uses these two values.
                int currentRow = tlpcp.Row;
                int currentColumn = tlpcp.Column;
                bool selected = false;
                // A move over a header button can happen mid-drag, so the header branch needs the
                // BorderlessButtonDC cast just as in the press path.
                if (currentColumn == 0 || currentRow == 0)
                {
                    BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                    selected = bbdc.selected;
                }
                else
                {
                    QSWellInfoCtrl wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                    selected = wic.selected;
                }

                // Unlike the other overloads, this one acts on cells that are not yet selected.
                // Once a cell is selected, later moves over it see selected and skip this block. A
                // well is therefore appended once per pass while it stays selected.
                if (!selected)
                {
                    // Example: a drag anchored on row header A, (0, 1), that moves onto column
                    // header 03 at (3, 0) selects that button here; the two-argument call that
                    // follows then has c1 = 0 and r1 = 0, widens both ranges to all 96 wells, and
                    // skips plateSelect because row is 0.
                    if (currentColumn == 0 || currentRow == 0)
                    {
                        BorderlessButtonDC bbdc = (BorderlessButtonDC)this.tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                        if (!bbdc.selected)
                        {
                            bbdc.select();
                        }
                    }
                    else
                    {
                        // Example: a drag anchored on C03, (3, 3), that moves onto C04, (4, 3),
                        // selects C04 here; with two wells already listed it gets SelectedPos 102
                        // and is appended.
                        QSWellInfoCtrl wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow);
                        if (!wic.selected)
                        {
                            wic.select();
                        }
                    }
                    // This guard and the lookups both use the cell from GetCellPosition.
                    if (currentColumn != 0 && currentRow != 0)
                    {
                        ((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow)).w.SelectedPos = (byte)(100 + selectedPlateWellList.Count);
                        // The two-argument call that follows fills the rectangle from the anchor
                        // to this cell, and its Contains check finds the well appended here, so it
                        // is listed once for this move. Moving on to C05 adds it the same way,
                        // leaving columns 3 to 5 of row C listed.
                        selectedPlateWellList.Add((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(currentColumn, currentRow));
                    }
                }
                // The two-argument overload then gets the current cell in (column, row) order,
                // whether or not this move selected it.
                plateDragSelect(currentColumn, currentRow);
            }
        }

        /// <summary>
        /// Same as the MouseEventArgs version without the button test. The flags change only when a
        /// drag was started.
        /// </summary>
        private void endPlateDragSelect(int column, int row, EventArgs e)
        {
            // With no drag in progress this does nothing, so a second call right after the first
            // changes no flags.
            if (QSPlateLayoutMouseDown)
            {
                // Clearing Down stops the four-argument plateDragSelect from reacting to later
                // moves.
                QSPlateLayoutMouseDown = false;
                QSPlateLayoutMouseMove = false;
                QSPlateLayoutMouseHover = false;
                // Up true with Down, Move and Hover false is the state a finished drag leaves.
                QSPlateLayoutMouseUp = true;
            }
        }

        #region EVENTS

        /// <summary>
        /// Header handlers use panel coordinates. The whole-plate button is (0, 0), column headers
        /// 01 to 12 are (n, 0), and row headers A to H are (0, n) with A as 1.
        /// </summary>
        private void buttonPlateSelectAll_MouseDown(object sender, MouseEventArgs e)
        {
            // The whole-plate button passes (0, 0); the two-argument plateDragSelect widens both
            // ranges, selecting all 96 wells, and calls no plateSelect because column is 0.
            beginPlateDragSelect(0, 0, e);
        }

        private void buttonPlateSelectAll01_MouseDown(object sender, MouseEventArgs e)
        {
            // Column header 01 passes (1, 0): the row range widens to 1 to 8, so a left press
            // selects the eight wells A01 to H01.
            beginPlateDragSelect(1, 0, e);
        }

        private void buttonPlateSelectAll02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 0, e);
        }

        private void buttonPlateSelectAll03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 0, e);
        }

        private void buttonPlateSelectAll04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 0, e);
        }

        private void buttonPlateSelectAll05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 0, e);
        }

        private void buttonPlateSelectAll06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 0, e);
        }

        private void buttonPlateSelectAll07_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(7, 0, e);
        }

        private void buttonPlateSelectAll08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 0, e);
        }

        private void buttonPlateSelectAll09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 0, e);
        }

        private void buttonPlateSelectAll10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 0, e);
        }

        private void buttonPlateSelectAll11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 0, e);
        }

        private void buttonPlateSelectAll12_MouseDown(object sender, MouseEventArgs e)
        {
            // Column 12 is the last column header; a drag from here that reaches row header A at
            // (0, 1) widens both ranges to the whole plate, since both minimums are then 0.
            beginPlateDragSelect(12, 0, e);
        }

        private void buttonPlateSelectAllA_MouseDown(object sender, MouseEventArgs e)
        {
            // Row header A passes (0, 1): the column range widens to 1 to 12, so a left press
            // selects A01 to A12.
            beginPlateDragSelect(0, 1, e);
        }

        private void buttonPlateSelectAllB_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(0, 2, e);
        }

        private void buttonPlateSelectAllC_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(0, 3, e);
        }

        private void buttonPlateSelectAllD_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(0, 4, e);
        }

        private void buttonPlateSelectAllE_MouseDown(object sender, MouseEventArgs e)
        {
            // Row E is 5, so dragging from here to well G03 at (3, 7) covers rows 5 to 7 across
            // all 12 columns, 36 wells, because c1 = 0 widens the columns; plateSelect(3, 7) then
            // runs as neither coordinate is 0.
            beginPlateDragSelect(0, 5, e);
        }

        private void buttonPlateSelectAllF_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(0, 6, e);
        }

        private void buttonPlateSelectAllG_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(0, 7, e);
        }

        private void buttonPlateSelectAllH_MouseDown(object sender, MouseEventArgs e)
        {
            // Row H, (0, 8), is the bottom header; 8 is also the row bound the two-argument
            // plateDragSelect uses when a column header widens a range.
            beginPlateDragSelect(0, 8, e);
        }

        /// <summary>
        /// Well handlers pass the column first, then the row with A as 1. A01 is (1, 1), C07 is (7,
        /// 3) and H12 is (12, 8).
        /// </summary>
        private void qsWellInfoCtrlA01_MouseDown(object sender, MouseEventArgs e)
        {
            // A01 is the top-left well; pressing it with only Ctrl held keeps the earlier
            // selection, and plateSelect(1, 1) runs because neither coordinate is 0.
            beginPlateDragSelect(1, 1, e);
        }

        private void qsWellInfoCtrlA02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 1, e);
        }

        private void qsWellInfoCtrlA03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 1, e);
        }

        private void qsWellInfoCtrlA04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 1, e);
        }

        private void qsWellInfoCtrlA05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 1, e);
        }

        private void qsWellInfoCtrlA06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 1, e);
        }

        private void qsWellInfoCtrlA07_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: pressing A07, (7, 1), and dragging to C09, (9, 3), selects columns 7 to 9
            // over rows 1 to 3, nine wells.
            beginPlateDragSelect(7, 1, e);
        }

        private void qsWellInfoCtrlA08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 1, e);
        }

        private void qsWellInfoCtrlA09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 1, e);
        }

        private void qsWellInfoCtrlA10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 1, e);
        }

        private void qsWellInfoCtrlA11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 1, e);
        }

        private void qsWellInfoCtrlA12_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(12, 1, e);
        }

        private void qsWellInfoCtrlB01_MouseDown(object sender, MouseEventArgs e)
        {
            // Row B is 2. A press here becomes dragAnchor (1, 2) because beginPlateDragSelect has
            // just cleared Move.
            beginPlateDragSelect(1, 2, e);
        }

        private void qsWellInfoCtrlB02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 2, e);
        }

        private void qsWellInfoCtrlB03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 2, e);
        }

        private void qsWellInfoCtrlB04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 2, e);
        }

        private void qsWellInfoCtrlB05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 2, e);
        }

        private void qsWellInfoCtrlB06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 2, e);
        }

        private void qsWellInfoCtrlB07_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(7, 2, e);
        }

        private void qsWellInfoCtrlB08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 2, e);
        }

        private void qsWellInfoCtrlB09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 2, e);
        }

        private void qsWellInfoCtrlB10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 2, e);
        }

        private void qsWellInfoCtrlB11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 2, e);
        }

        private void qsWellInfoCtrlB12_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(12, 2, e);
        }

        private void qsWellInfoCtrlC01_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(1, 3, e);
        }

        private void qsWellInfoCtrlC02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 3, e);
        }

        private void qsWellInfoCtrlC03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 3, e);
        }

        private void qsWellInfoCtrlC04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 3, e);
        }

        private void qsWellInfoCtrlC05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 3, e);
        }

        private void qsWellInfoCtrlC06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 3, e);
        }

        private void qsWellInfoCtrlC07_MouseDown(object sender, MouseEventArgs e)
        {
            // C07 is (7, 3); a drag from here back to A01 still works because the two-argument
            // plateDragSelect orders each pair with Math.Min and Math.Max, giving columns 1 to 7
            // and rows 1 to 3, 21 wells.
            beginPlateDragSelect(7, 3, e);
        }

        private void qsWellInfoCtrlC08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 3, e);
        }

        private void qsWellInfoCtrlC09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 3, e);
        }

        private void qsWellInfoCtrlC10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 3, e);
        }

        private void qsWellInfoCtrlC11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 3, e);
        }

        private void qsWellInfoCtrlC12_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(12, 3, e);
        }

        private void qsWellInfoCtrlD01_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(1, 4, e);
        }

        private void qsWellInfoCtrlD02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 4, e);
        }

        private void qsWellInfoCtrlD03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 4, e);
        }

        private void qsWellInfoCtrlD04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 4, e);
        }

        private void qsWellInfoCtrlD05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 4, e);
        }

        private void qsWellInfoCtrlD06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 4, e);
        }

        private void qsWellInfoCtrlD07_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: a drag from D07, (7, 4), to H12, (12, 8), covers columns 7 to 12 and rows 4
            // to 8, 30 wells.
            beginPlateDragSelect(7, 4, e);
        }

        private void qsWellInfoCtrlD08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 4, e);
        }

        private void qsWellInfoCtrlD09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 4, e);
        }

        private void qsWellInfoCtrlD10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 4, e);
        }

        private void qsWellInfoCtrlD11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 4, e);
        }

        private void qsWellInfoCtrlD12_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(12, 4, e);
        }

        private void qsWellInfoCtrlE01_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(1, 5, e);
        }

        private void qsWellInfoCtrlE02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 5, e);
        }

        private void qsWellInfoCtrlE03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 5, e);
        }

        private void qsWellInfoCtrlE04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 5, e);
        }

        private void qsWellInfoCtrlE05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 5, e);
        }

        private void qsWellInfoCtrlE06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 5, e);
        }

        private void qsWellInfoCtrlE07_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(7, 5, e);
        }

        private void qsWellInfoCtrlE08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 5, e);
        }

        private void qsWellInfoCtrlE09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 5, e);
        }

        private void qsWellInfoCtrlE10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 5, e);
        }

        private void qsWellInfoCtrlE11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 5, e);
        }

        private void qsWellInfoCtrlE12_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(12, 5, e);
        }

        private void qsWellInfoCtrlF01_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(1, 6, e);
        }

        private void qsWellInfoCtrlF02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 6, e);
        }

        private void qsWellInfoCtrlF03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 6, e);
        }

        private void qsWellInfoCtrlF04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 6, e);
        }

        private void qsWellInfoCtrlF05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 6, e);
        }

        private void qsWellInfoCtrlF06_MouseDown(object sender, MouseEventArgs e)
        {
            // F06 is (6, 6); pressing it after a finished drag starts a new anchor, since
            // endPlateDragSelect left Move false.
            beginPlateDragSelect(6, 6, e);
        }

        private void qsWellInfoCtrlF07_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(7, 6, e);
        }

        private void qsWellInfoCtrlF08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 6, e);
        }

        private void qsWellInfoCtrlF09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 6, e);
        }

        private void qsWellInfoCtrlF10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 6, e);
        }

        private void qsWellInfoCtrlF11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 6, e);
        }

        private void qsWellInfoCtrlF12_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(12, 6, e);
        }

        private void qsWellInfoCtrlG01_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(1, 7, e);
        }

        private void qsWellInfoCtrlG02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 7, e);
        }

        private void qsWellInfoCtrlG03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 7, e);
        }

        private void qsWellInfoCtrlG04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 7, e);
        }

        private void qsWellInfoCtrlG05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 7, e);
        }

        private void qsWellInfoCtrlG06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 7, e);
        }

        private void qsWellInfoCtrlG07_MouseDown(object sender, MouseEventArgs e)
        {
            // G07 is one of the wells whose column and row are equal, so a swapped pair would look
            // the same here; for G09 the order (9, 7) matters.
            beginPlateDragSelect(7, 7, e);
        }

        private void qsWellInfoCtrlG08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 7, e);
        }

        private void qsWellInfoCtrlG09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 7, e);
        }

        private void qsWellInfoCtrlG10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 7, e);
        }

        private void qsWellInfoCtrlG11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 7, e);
        }

        private void qsWellInfoCtrlG12_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(12, 7, e);
        }

        private void qsWellInfoCtrlH01_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(1, 8, e);
        }

        private void qsWellInfoCtrlH02_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(2, 8, e);
        }

        private void qsWellInfoCtrlH03_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(3, 8, e);
        }

        private void qsWellInfoCtrlH04_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(4, 8, e);
        }

        private void qsWellInfoCtrlH05_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(5, 8, e);
        }

        private void qsWellInfoCtrlH06_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(6, 8, e);
        }

        private void qsWellInfoCtrlH07_MouseDown(object sender, MouseEventArgs e)
        {
            // H07 is (7, 8); a drag from here up to A07, (7, 1), selects the eight wells of column
            // 7.
            beginPlateDragSelect(7, 8, e);
        }

        private void qsWellInfoCtrlH08_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(8, 8, e);
        }

        private void qsWellInfoCtrlH09_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(9, 8, e);
        }

        private void qsWellInfoCtrlH10_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(10, 8, e);
        }

        private void qsWellInfoCtrlH11_MouseDown(object sender, MouseEventArgs e)
        {
            beginPlateDragSelect(11, 8, e);
        }

        private void qsWellInfoCtrlH12_MouseDown(object sender, MouseEventArgs e)
        {
            // H12 is the bottom-right well; a drag from here that reaches the whole-plate button
            // at (0, 0) widens both ranges and selects all 96 wells, without a plateSelect call.
            beginPlateDragSelect(12, 8, e);
        }

        /// <summary>
        /// MouseMove handlers pass sender and take the EventArgs overload. The cell it acts on
        /// comes from GetCellPosition, so the (0, 0) passed here does not pick the cell.
        /// </summary>
        private void buttonPlateSelectAll_MouseMove(object sender, EventArgs e)
        {
            // If GetCellPosition reports the whole-plate button at (0, 0) during a drag, the
            // two-argument call widens both ranges to all 96 wells.
            plateDragSelect(0, 0, e, sender);
        }


        /// <summary>
        /// These handlers take EventArgs while MouseMove supplies MouseEventArgs; C# parameter
        /// contravariance lets such a method be attached to a MouseEventHandler, and the
        /// MouseEventArgs is passed on as e.
        /// </summary>
        private void buttonPlateSelectAll01_MouseMove(object sender, EventArgs e)
        {
            plateDragSelect(1, 0, e, sender);
        }

        private void buttonPlateSelectAll02_MouseMove(object sender, EventArgs e)
        {
            // Example: with the anchor on D05, (5, 4), a move that GetCellPosition reports as
            // column header 02 at (2, 0) selects columns 2 to 5 over rows 1 to 8, 32 wells, since
            // row 0 widens the rows.
            plateDragSelect(2, 0, e, sender);
        }

        private void buttonPlateSelectAll03_MouseMove(object sender, EventArgs e)
        {
            plateDragSelect(3, 0, e, sender);
        }

        private void buttonPlateSelectAll04_MouseMove(object sender, EventArgs e)
        {
            plateDragSelect(4, 0, e, sender);
        }

        private void buttonPlateSelectAll05_MouseMove(object sender, EventArgs e)
        {
            // Example: with the anchor on A01, a move reported at column header 05, (5, 0),
            // selects columns 1 to 5 over all eight rows, 40 wells.
            plateDragSelect(5, 0, e, sender);
        }

        #endregion

        #endregion

    }
}
