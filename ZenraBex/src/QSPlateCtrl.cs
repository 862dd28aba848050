/*
 * Turns mouse input on a plate grid of twelve numbered columns (01 to 12) and eight lettered rows
 * (A to H) into plate positions. Each single-click handler passes a fixed (column, row) pair to
 * plateSelect. Each double-click handler passes the same pair to plateEditSelectWells, which shows
 * and initializes the well editor form held by MainForm.QSMainForm.
 * GetRowColPosFromTableCellControl works from the sender instead: it reads a well's FixedLabel or
 * a header's Text and returns the row first and the column second. The code shares state through
 * MainForm.QSMainForm.currentWellCtrl, the editor's SkipUpdate flag and this control's
 * QSPlateLayoutDoubleClick member, which is set at the end of each double click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
{
        /// <summary>
        /// Maps a clicked well or header control to a plate position. A well also becomes
        /// MainForm.QSMainForm.currentWellCtrl as a side effect. The select-all button, unlisted
        /// header text and any other sender type all come back as (0, 0).
        /// </summary>
        private Point GetRowColPosFromTableCellControl(object sender)
        {
            // A new System.Drawing.Point already holds (0, 0). Every path below that matches
            // nothing returns this value unchanged, so callers get (0, 0) whenever no branch
            // applies.
            Point rowCol = new Point();

            rowCol.X = rowCol.Y = 0;
            // GetType() == typeof(...) matches the exact type only, so a subclass of
            // QSWellInfoCtrl or BorderlessButtonDC falls through to the (0, 0) result. A null
            // sender throws NullReferenceException here.
            if (sender.GetType() == typeof(QSWellInfoCtrl))
            {
                // currentWellCtrl is assigned before the label is converted, so it still changes
                // even if ConvertToRowColumn throws.
                MainForm.QSMainForm.currentWellCtrl = (QSWellInfoCtrl)sender;
                // A well's position comes from its FixedLabel, not from the control's name or its
                // place in the layout.
                rowCol = MainForm.ConvertToRowColumn(MainForm.QSMainForm.currentWellCtrl.w.FixedLabel);
                // Returns here, so a well never reaches the header checks below. The Point is
                // passed on exactly as ConvertToRowColumn produces it, and this method does no
                // range check of its own.
                return rowCol;
            }
            // Reached only when the sender's exact type is not QSWellInfoCtrl. For header clicks
            // this method leaves currentWellCtrl unchanged, so it still refers to the last well
            // clicked.
            if (sender.GetType() == typeof(BorderlessButtonDC))
            {
                // The cast cannot throw, because the exact type was checked on the line before.
                BorderlessButtonDC c = (BorderlessButtonDC)sender;
                // Header buttons are told apart only by exact, case-sensitive Text. Column headers
                // give X = 0 and Y = column number (1 to 12). Row headers give X = row index (A =
                // 1 through H = 8) and Y = 0. For example, "07" gives (0, 7) and "C" gives (3, 0).
                // Because only one coordinate is set, 0 in the other one marks a whole row or
                // column.
                if (c.Text == "")
                {
                    // Empty text is the select-all button. Text not listed below also ends as (0,
                    // 0), such as "1" without its leading zero or a lowercase "a". Callers cannot
                    // tell that apart from select-all.
                    rowCol.X = 0; rowCol.Y = 0;
                }
                else if (c.Text == "01")
                {
                    // Column 1. Columns 01 to 09 are compared in their zero-padded, two-character
                    // form, so a header's Text must keep that padding for these branches to match.
                    rowCol.X = 0; rowCol.Y = 1;
                }
                else if (c.Text == "02")
                {
                    rowCol.X = 0; rowCol.Y = 2;
                }
                else if (c.Text == "03")
                {
                    rowCol.X = 0; rowCol.Y = 3;
                }
                else if (c.Text == "04")
                {
                    rowCol.X = 0; rowCol.Y = 4;
                }
                else if (c.Text == "05")
                {
                    // For header "05" this method returns (0, 5). The Click handler for the same
                    // header passes (5, 0) to plateSelect, with the axes the other way round.
                    rowCol.X = 0; rowCol.Y = 5;
                }
                else if (c.Text == "06")
                {
                    rowCol.X = 0; rowCol.Y = 6;
                }
                else if (c.Text == "07")
                {
                    rowCol.X = 0; rowCol.Y = 7;
                }
                else if (c.Text == "08")
                {
                    // Header "08" gives (0, 8). X stays 0 for every column header in this chain.
                    rowCol.X = 0; rowCol.Y = 8;
                }
                else if (c.Text == "09")
                {
                    rowCol.X = 0; rowCol.Y = 9;
                }
                else if (c.Text == "10")
                {
                    // From 10 on the numbers already have two digits, so "10", "11" and "12" are
                    // matched exactly as written.
                    rowCol.X = 0; rowCol.Y = 10;
                }
                else if (c.Text == "11")
                {
                    rowCol.X = 0; rowCol.Y = 11;
                }
                else if (c.Text == "12")
                {
                    // 12 is the highest column in the chain. A header reading "13" or higher
                    // matches no branch and returns (0, 0).
                    rowCol.X = 0; rowCol.Y = 12;
                }
                else if (c.Text == "A")
                {
                    // Row headers start at 1, not 0, because 0 in X is kept for column headers and
                    // select-all.
                    rowCol.X = 1; rowCol.Y = 0;
                }
                else if (c.Text == "B")
                {
                    // Each letter after A adds one to X, so the row index equals the letter's
                    // place in the alphabet. For example, B gives 2 and E gives 5.
                    rowCol.X = 2; rowCol.Y = 0;
                }
                else if (c.Text == "C")
                {
                    rowCol.X = 3; rowCol.Y = 0;
                }
                else if (c.Text == "D")
                {
                    // D gives (4, 0), because D is the fourth letter.
                    rowCol.X = 4; rowCol.Y = 0;
                }
                else if (c.Text == "E")
                {
                    rowCol.X = 5; rowCol.Y = 0;
                }
                else if (c.Text == "F")
                {
                    // F gives (6, 0) here. buttonPlateSelectAllF_Click passes the same row as (0,
                    // 6), with the axes swapped.
                    rowCol.X = 6; rowCol.Y = 0;
                }
                else if (c.Text == "G")
                {
                    rowCol.X = 7; rowCol.Y = 0;
                }
                else if (c.Text == "H")
                {
                    // H is the last row letter handled, so on this header path X never goes above
                    // 8.
                    rowCol.X = 8; rowCol.Y = 0;
                }
                // The branches are chained with else-if, so at most one assignment pair runs. Each
                // header therefore yields exactly one position before the method returns.
                return rowCol;
            }
            // Any sender that is neither a well nor a header button gets (0, 0).
            return rowCol;
        }

        /// <summary>
        /// Click handlers pass the column number first and the row index second, with 0 meaning
        /// "all" on that axis. So (0, 0) is the whole plate. This is the reverse of the header
        /// mapping in GetRowColPosFromTableCellControl, which puts the row in X and the column in
        /// Y.
        /// </summary>
        private void buttonPlateSelectAll_Click(object sender, EventArgs e)
        {
            // The (0, 0) passed here matches what GetRowColPosFromTableCellControl returns for the
            // empty-text header. Select-all is the one header position where both axis orders give
            // the same pair.
            plateSelect(0,0);
        }

        /// <summary>
        /// Column headers 01 to 12 pass (column, 0). For example, header 05 passes (5, 0).
        /// </summary>
        private void buttonPlateSelectAll01_Click(object sender, EventArgs e)
        {
            // GetRowColPosFromTableCellControl maps header "01" to (0, 1), but this handler passes
            // (1, 0). Code that moves values between the two must swap X and Y.
            plateSelect(1,0);
        }
        
        /// <summary>
        /// From 02 to 12, each column handler differs only in its first argument, which equals the
        /// header's number. The second argument is 0 in every one of them.
        /// </summary>
        private void buttonPlateSelectAll02_Click(object sender, EventArgs e)
        {
            plateSelect(2,0);
        }
        
        private void buttonPlateSelectAll03_Click(object sender, EventArgs e)
        {
            plateSelect(3, 0);
        }
        
        private void buttonPlateSelectAll04_Click(object sender, EventArgs e)
        {
            plateSelect(4, 0);
        }
        
        private void buttonPlateSelectAll05_Click(object sender, EventArgs e)
        {
            // Column 5 uses (5, 0) in both this Click handler and the matching DoubleClick
            // handler.
            plateSelect(5, 0);
        }
        
        private void buttonPlateSelectAll06_Click(object sender, EventArgs e)
        {
            plateSelect(6, 0);
        }
        
        private void buttonPlateSelectAll07_Click(object sender, EventArgs e)
        {
            plateSelect(7, 0);
        }
        
        private void buttonPlateSelectAll08_Click(object sender, EventArgs e)
        {
            plateSelect(8, 0);
        }
        
        private void buttonPlateSelectAll09_Click(object sender, EventArgs e)
        {
            plateSelect(9, 0);
        }
        
        private void buttonPlateSelectAll10_Click(object sender, EventArgs e)
        {
            plateSelect(10, 0);
        }
        
        private void buttonPlateSelectAll11_Click(object sender, EventArgs e)
        {
            plateSelect(11, 0);
        }
        
        private void buttonPlateSelectAll12_Click(object sender, EventArgs e)
        {
            // Header 12 passes the largest first argument of any header handler. The second
            // argument stays 0.
            plateSelect(12, 0);
        }
        
        /// <summary>
        /// Row headers A to H pass (0, row index), with A = 1 through H = 8. For example, D passes
        /// (0, 4).
        /// </summary>
        private void buttonPlateSelectAllA_Click(object sender, EventArgs e)
        {
            // GetRowColPosFromTableCellControl maps row A to (1, 0), but this handler passes (0,
            // 1), with the row index moved into the second slot.
            plateSelect(0, 1);
        }
        
        /// <summary>
        /// Each later letter raises the second argument by one: B passes 2, C passes 3, and so on
        /// up to H at 8. The first argument stays 0 throughout.
        /// </summary>
        private void buttonPlateSelectAllB_Click(object sender, EventArgs e)
        {
            plateSelect(0, 2);
        }
        
        private void buttonPlateSelectAllC_Click(object sender, EventArgs e)
        {
            plateSelect(0, 3);
        }
        
        private void buttonPlateSelectAllD_Click(object sender, EventArgs e)
        {
            plateSelect(0, 4);
        }
        
        private void buttonPlateSelectAllE_Click(object sender, EventArgs e)
        {
            plateSelect(0, 5);
        }
        
        private void buttonPlateSelectAllF_Click(object sender, EventArgs e)
        {
            plateSelect(0, 6);
        }
        
        private void buttonPlateSelectAllG_Click(object sender, EventArgs e)
        {
            plateSelect(0, 7);
        }
        
        private void buttonPlateSelectAllH_Click(object sender, EventArgs e)
        {
            // Row H passes 8, the largest second argument of any handler in this control.
            plateSelect(0, 8);
        }
        
        /// <summary>
        /// Well handlers pass (column, row index). For example, A01 passes (1, 1), A12 passes (12,
        /// 1), C05 passes (5, 3) and H12 passes (12, 8). The letter sets the second argument and
        /// the two-digit number sets the first.
        /// </summary>
        private void qsWellInfoCtrlA01_Click(object sender, EventArgs e)
        {
            // A01, the first well, passes (1, 1). Neither argument is 0, so unlike the header
            // handlers this names one well rather than a full row or column.
            plateSelect(1,1);
        }
        
        private void qsWellInfoCtrlA02_Click(object sender, EventArgs e)
        {
            plateSelect(2, 1);
        }
        
        private void qsWellInfoCtrlA03_Click(object sender, EventArgs e)
        {
            plateSelect(3, 1);
        }
        
        private void qsWellInfoCtrlA04_Click(object sender, EventArgs e)
        {
            plateSelect(4, 1);
        }
        
        private void qsWellInfoCtrlA05_Click(object sender, EventArgs e)
        {
            plateSelect(5, 1);
        }
        
        private void qsWellInfoCtrlA06_Click(object sender, EventArgs e)
        {
            plateSelect(6, 1);
        }
        
        private void qsWellInfoCtrlA07_Click(object sender, EventArgs e)
        {
            plateSelect(7, 1);
        }
        
        private void qsWellInfoCtrlA08_Click(object sender, EventArgs e)
        {
            plateSelect(8, 1);
        }
        
        private void qsWellInfoCtrlA09_Click(object sender, EventArgs e)
        {
            plateSelect(9, 1);
        }
        
        private void qsWellInfoCtrlA10_Click(object sender, EventArgs e)
        {
            plateSelect(10, 1);
        }
        
        private void qsWellInfoCtrlA11_Click(object sender, EventArgs e)
        {
            plateSelect(11, 1);
        }
        
        private void qsWellInfoCtrlA12_Click(object sender, EventArgs e)
        {
            // A12 ends row A. The next handler, B01, resets the column to 1 and raises the row
            // index to 2.
            plateSelect(12, 1);
        }
        
        private void qsWellInfoCtrlB01_Click(object sender, EventArgs e)
        {
            // B01 passes (1, 2): column 1 first, then row index 2 for B.
            plateSelect(1, 2);
        }

        private void qsWellInfoCtrlB02_Click(object sender, EventArgs e)
        {
            plateSelect(2, 2);
        }
        
        private void qsWellInfoCtrlB03_Click(object sender, EventArgs e)
        {
            plateSelect(3, 2);
        }
        
        private void qsWellInfoCtrlB04_Click(object sender, EventArgs e)
        {
            plateSelect(4, 2);
        }

        private void qsWellInfoCtrlB05_Click(object sender, EventArgs e)
        {
            plateSelect(5, 2);
        }
        
        private void qsWellInfoCtrlB06_Click(object sender, EventArgs e)
        {
            plateSelect(6, 2);
        }
        
        private void qsWellInfoCtrlB07_Click(object sender, EventArgs e)
        {
            plateSelect(7, 2);
        }
        
        private void qsWellInfoCtrlB08_Click(object sender, EventArgs e)
        {
            plateSelect(8, 2);
        }

        private void qsWellInfoCtrlB09_Click(object sender, EventArgs e)
        {
            plateSelect(9, 2);
        }
        
        private void qsWellInfoCtrlB10_Click(object sender, EventArgs e)
        {
            plateSelect(10, 2);
        }
        
        private void qsWellInfoCtrlB11_Click(object sender, EventArgs e)
        {
            plateSelect(11, 2);
        }
        
        private void qsWellInfoCtrlB12_Click(object sender, EventArgs e)
        {
            // B12 passes (12, 2), the last column of row B.
            plateSelect(12, 2);
        }

        /// <summary>
        /// Row C starts here, and every C handler passes 3 as its second argument.
        /// </summary>
        private void qsWellInfoCtrlC01_Click(object sender, EventArgs e)
        {
            plateSelect(1, 3);
        }
        
        private void qsWellInfoCtrlC02_Click(object sender, EventArgs e)
        {
            plateSelect(2, 3);
        }
        
        private void qsWellInfoCtrlC03_Click(object sender, EventArgs e)
        {
            plateSelect(3, 3);
        }
        
        private void qsWellInfoCtrlC04_Click(object sender, EventArgs e)
        {
            plateSelect(4, 3);
        }

        private void qsWellInfoCtrlC05_Click(object sender, EventArgs e)
        {
            plateSelect(5, 3);
        }
        
        private void qsWellInfoCtrlC06_Click(object sender, EventArgs e)
        {
            plateSelect(6, 3);
        }
        
        private void qsWellInfoCtrlC07_Click(object sender, EventArgs e)
        {
            plateSelect(7, 3);
        }
        
        private void qsWellInfoCtrlC08_Click(object sender, EventArgs e)
        {
            plateSelect(8, 3);
        }

        private void qsWellInfoCtrlC09_Click(object sender, EventArgs e)
        {
            plateSelect(9, 3);
        }
        
        private void qsWellInfoCtrlC10_Click(object sender, EventArgs e)
        {
            plateSelect(10, 3);
        }
        
        private void qsWellInfoCtrlC11_Click(object sender, EventArgs e)
        {
            plateSelect(11, 3);
        }
        
        private void qsWellInfoCtrlC12_Click(object sender, EventArgs e)
        {
            // C12 passes (12, 3). Across a row only the first argument changes, running from 1 to
            // 12.
            plateSelect(12, 3);
        }

        private void qsWellInfoCtrlD01_Click(object sender, EventArgs e)
        {
            // D01 passes (1, 4), since D is the fourth letter.
            plateSelect(1, 4);
        }
        
        private void qsWellInfoCtrlD02_Click(object sender, EventArgs e)
        {
            plateSelect(2, 4);
        }
        
        private void qsWellInfoCtrlD03_Click(object sender, EventArgs e)
        {
            plateSelect(3, 4);
        }
        
        private void qsWellInfoCtrlD04_Click(object sender, EventArgs e)
        {
            plateSelect(4, 4);
        }

        private void qsWellInfoCtrlD05_Click(object sender, EventArgs e)
        {
            plateSelect(5, 4);
        }
        
        private void qsWellInfoCtrlD06_Click(object sender, EventArgs e)
        {
            plateSelect(6, 4);
        }
        
        private void qsWellInfoCtrlD07_Click(object sender, EventArgs e)
        {
            plateSelect(7, 4);
        }
        
        private void qsWellInfoCtrlD08_Click(object sender, EventArgs e)
        {
            plateSelect(8, 4);
        }

        private void qsWellInfoCtrlD09_Click(object sender, EventArgs e)
        {
            plateSelect(9, 4);
        }
        
        private void qsWellInfoCtrlD10_Click(object sender, EventArgs e)
        {
            plateSelect(10, 4);
        }
        
        private void qsWellInfoCtrlD11_Click(object sender, EventArgs e)
        {
            plateSelect(11, 4);
        }
        
        private void qsWellInfoCtrlD12_Click(object sender, EventArgs e)
        {
            plateSelect(12, 4);
        }

        /// <summary>
        /// Every row E handler, E01 through E12, passes 5 as its second argument.
        /// </summary>
        private void qsWellInfoCtrlE01_Click(object sender, EventArgs e)
        {
            plateSelect(1, 5);
        }

        private void qsWellInfoCtrlE02_Click(object sender, EventArgs e)
        {
            plateSelect(2, 5);
        }
        
        private void qsWellInfoCtrlE03_Click(object sender, EventArgs e)
        {
            // E03 passes (3, 5). Spacing inside the argument lists varies between handlers but has
            // no effect on the values.
            plateSelect(3,5);
        }
        
        private void qsWellInfoCtrlE04_Click(object sender, EventArgs e)
        {
            plateSelect(4, 5);
        }

        private void qsWellInfoCtrlE05_Click(object sender, EventArgs e)
        {
            plateSelect(5, 5);
        }
        
        private void qsWellInfoCtrlE06_Click(object sender, EventArgs e)
        {
            plateSelect(6, 5);
        }
        
        private void qsWellInfoCtrlE07_Click(object sender, EventArgs e)
        {
            plateSelect(7, 5);
        }
        

        private void qsWellInfoCtrlE08_Click(object sender, EventArgs e)
        {
            plateSelect(8, 5);
        }

        private void qsWellInfoCtrlE09_Click(object sender, EventArgs e)
        {
            plateSelect(9, 5);
        }
        
        private void qsWellInfoCtrlE10_Click(object sender, EventArgs e)
        {
            plateSelect(10, 5);
        }
        
        private void qsWellInfoCtrlE11_Click(object sender, EventArgs e)
        {
            plateSelect(11,5);
        }
        
        private void qsWellInfoCtrlE12_Click(object sender, EventArgs e)
        {
            // E12 passes (12, 5), the last column of row E.
            plateSelect(12,5);
        }

        /// <summary>
        /// Every row F handler passes 6 as its second argument. F01 passes (1, 6).
        /// </summary>
        private void qsWellInfoCtrlF01_Click(object sender, EventArgs e)
        {
            plateSelect(1, 6);
        }
        
        private void qsWellInfoCtrlF02_Click(object sender, EventArgs e)
        {
            plateSelect(2, 6);
        }

        private void qsWellInfoCtrlF03_Click(object sender, EventArgs e)
        {
            plateSelect(3,6);
        }
        
        private void qsWellInfoCtrlF04_Click(object sender, EventArgs e)
        {
            plateSelect(4,6);
        }

        private void qsWellInfoCtrlF05_Click(object sender, EventArgs e)
        {
            plateSelect(5,6);
        }
        
        private void qsWellInfoCtrlF06_Click(object sender, EventArgs e)
        {
            plateSelect(6,6);
        }
        
        private void qsWellInfoCtrlF07_Click(object sender, EventArgs e)
        {
            plateSelect(7,6);
        }
        
        private void qsWellInfoCtrlF08_Click(object sender, EventArgs e)
        {
            plateSelect(8,6);
        }

        private void qsWellInfoCtrlF09_Click(object sender, EventArgs e)
        {
            plateSelect(9,6);
        }
        
        private void qsWellInfoCtrlF10_Click(object sender, EventArgs e)
        {
            plateSelect(10,6);
        }
        
        private void qsWellInfoCtrlF11_Click(object sender, EventArgs e)
        {
            plateSelect(11,6);
        }
        
        private void qsWellInfoCtrlF12_Click(object sender, EventArgs e)
        {
            // F12 passes (12, 6).
            plateSelect(12,6);
        }

        /// <summary>
        /// Row G passes 7 as its second argument, so G01 passes (1, 7).
        /// </summary>
        private void qsWellInfoCtrlG01_Click(object sender, EventArgs e)
        {
            plateSelect(1,7);
        }

        private void qsWellInfoCtrlG02_Click(object sender, EventArgs e)
        {
            plateSelect(2,7);
        }

        private void qsWellInfoCtrlG03_Click(object sender, EventArgs e)
        {
            plateSelect(3,7);
        }

        private void qsWellInfoCtrlG04_Click(object sender, EventArgs e)
        {
            plateSelect(4,7);
        }
        
        private void qsWellInfoCtrlG05_Click(object sender, EventArgs e)
        {
            plateSelect(5,7);
        }
        
        private void qsWellInfoCtrlG06_Click(object sender, EventArgs e)
        {
            plateSelect(6,7);
        }
        
        private void qsWellInfoCtrlG07_Click(object sender, EventArgs e)
        {
            plateSelect(7,7);
        }
        
        private void qsWellInfoCtrlG08_Click(object sender, EventArgs e)
        {
            plateSelect(8,7);
        }

        private void qsWellInfoCtrlG09_Click(object sender, EventArgs e)
        {
            plateSelect(9,7);
        }

        private void qsWellInfoCtrlG10_Click(object sender, EventArgs e)
        {
            plateSelect(10,7);
        }
        
        private void qsWellInfoCtrlG11_Click(object sender, EventArgs e)
        {
            plateSelect(11,7);
        }
        
        private void qsWellInfoCtrlG12_Click(object sender, EventArgs e)
        {
            plateSelect(12,7);
        }
        
        /// <summary>
        /// Every handler in row H, the last row, passes 8. H01 passes (1, 8).
        /// </summary>
        private void qsWellInfoCtrlH01_Click(object sender, EventArgs e)
        {
            plateSelect(1,8);
        }

        private void qsWellInfoCtrlH02_Click(object sender, EventArgs e)
        {
            plateSelect(2,8);
        }
        
        private void qsWellInfoCtrlH03_Click(object sender, EventArgs e)
        {
            plateSelect(3,8);
        }
        
        private void qsWellInfoCtrlH04_Click(object sender, EventArgs e)
        {
            plateSelect(4,8);
        }

        private void qsWellInfoCtrlH05_Click(object sender, EventArgs e)
        {
            plateSelect(5,8);
        }
        
        private void qsWellInfoCtrlH06_Click(object sender, EventArgs e)
        {
            plateSelect(6,8);
        }
        
        private void qsWellInfoCtrlH07_Click(object sender, EventArgs e)
        {
            plateSelect(7,8);
        }
        
        private void qsWellInfoCtrlH08_Click(object sender, EventArgs e)
        {
            plateSelect(8,8);
        }

        private void qsWellInfoCtrlH09_Click(object sender, EventArgs e)
        {
            plateSelect(9,8);
        }
        
        private void qsWellInfoCtrlH10_Click(object sender, EventArgs e)
        {
            plateSelect(10,8);
        }
        
        private void qsWellInfoCtrlH11_Click(object sender, EventArgs e)
        {
            plateSelect(11,8);
        }
        
        private void qsWellInfoCtrlH12_Click(object sender, EventArgs e)
        {
            // H12, the bottom-right well, passes (12, 8), the largest value on both axes among the
            // well handlers.
            plateSelect(12,8);
        }

        //////////////
        /// Double button click
        /// 
        public void plateEditSelectWells(int row, int col)
        {
                // Opens the well editor for a double-clicked position. SkipUpdate is held true
                // while the editor is shown and initialized, and cleared only after Initialize
                // returns. If Show or Initialize throws, nothing here sets it back, so it stays
                // true.
                MainForm.QSMainForm.QSWellEditorForm1.SkipUpdate = true;
                // The editor form's Visible stays true while the form is minimized or covered by
                // other windows. In those states this branch is skipped and only Initialize runs.
                if (!MainForm.QSMainForm.QSWellEditorForm1.Visible)
                {
                    // panel1 is made visible before the first Show, so the editor first appears
                    // with it. When the editor is already open, this whole branch is skipped and
                    // panel1 keeps its current visibility.
                    if (!MainForm.QSMainForm.QSWellEditorForm1.panel1.Visible)
                    {
                        // This assignment runs only when panel1 is hidden. If panel1 is already
                        // visible nothing changes, so either way the panel is visible when the
                        // form is first shown.
                        MainForm.QSMainForm.QSWellEditorForm1.panel1.Visible = true;
                    }
                    // Show is reached only while the editor is hidden. Passing this control as
                    // owner opens the editor as an owned window rather than a free-standing one.
                    MainForm.QSMainForm.QSWellEditorForm1.Show(this);
                }
                // Initialize(true) runs on every double click, whether the editor was just shown
                // or was already open.
                MainForm.QSMainForm.QSWellEditorForm1.Initialize(true);
                // Each completed call runs the same true-then-false sequence, so SkipUpdate is
                // false again after every double click that finishes without an exception.
                MainForm.QSMainForm.QSWellEditorForm1.SkipUpdate = false;
                // Set last, once the editor has been shown and initialized.
                QSPlateLayoutDoubleClick = true;

        
        }
        
        /// <summary>
        /// When both events are wired on one control, Windows Forms raises Click before
        /// DoubleClick, so the matching Click handler has already run for this position.
        /// Double-click handlers pass the same values as their Click counterparts. The first
        /// argument lands in the parameter named row but carries the column number.
        /// </summary>
        private void buttonPlateSelectAll_DoubleClick(object sender, EventArgs e)
        {
            // When both events are wired to the select-all button, plateSelect(0, 0) has already
            // returned before this call opens the editor.
            plateEditSelectWells(0,0);
        }

        /// <summary>
        /// Column header 01 passes (1, 0), the same value as its Click handler.
        /// </summary>
        private void buttonPlateSelectAll01_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(1,0);
        }
        
        private void buttonPlateSelectAll02_DoubleClick(object sender, EventArgs e)
        {
            // Header 02 passes (2, 0), the same pair as buttonPlateSelectAll02_Click.
            plateEditSelectWells(2,0);
        }
        
        private void buttonPlateSelectAll03_DoubleClick(object sender, EventArgs e)
        {
            // Header 03 passes (3, 0). Its column number arrives in the parameter named row.
            plateEditSelectWells(3, 0);
        }
        
        private void buttonPlateSelectAll04_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(4, 0);
        }
        
        private void buttonPlateSelectAll05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5, 0);
        }
        
        private void buttonPlateSelectAll06_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(6, 0);
        }
        
        private void buttonPlateSelectAll07_DoubleClick(object sender, EventArgs e)
        {
            // Header 07 passes (7, 0). The second argument is 0 for every column header on the
            // double-click path as well.
            plateEditSelectWells(7, 0);
        }
        
        private void buttonPlateSelectAll08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8, 0);
        }
        
        private void buttonPlateSelectAll09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9, 0);
        }
        
        private void buttonPlateSelectAll10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 0);
        }
        
        private void buttonPlateSelectAll11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11, 0);
        }
        
        private void buttonPlateSelectAll12_DoubleClick(object sender, EventArgs e)
        {
            // Header 12 passes (12, 0), the same pair as buttonPlateSelectAll12_Click.
            plateEditSelectWells(12, 0);
        }
        
        /// <summary>
        /// Row header A passes (0, 1), the same value as its Click handler.
        /// </summary>
        private void buttonPlateSelectAllA_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(0, 1);
        }
        
        private void buttonPlateSelectAllB_DoubleClick(object sender, EventArgs e)
        {
            // Row B passes (0, 2), so its row index lands in the parameter named col.
            plateEditSelectWells(0, 2);
        }
        
        private void buttonPlateSelectAllC_DoubleClick(object sender, EventArgs e)
        {
            // Row C passes (0, 3), one more than row B.
            plateEditSelectWells(0, 3);
        }
        
        private void buttonPlateSelectAllD_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(0, 4);
        }
        
        private void buttonPlateSelectAllE_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(0, 5);
        }
        
        private void buttonPlateSelectAllF_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(0, 6);
        }
        
        private void buttonPlateSelectAllG_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(0, 7);
        }
        
        private void buttonPlateSelectAllH_DoubleClick(object sender, EventArgs e)
        {
            // Row H passes (0, 8), the largest row index on the double-click path.
            plateEditSelectWells(0, 8);
        }
        
        /// <summary>
        /// Well A01 passes (1, 1), column first, the same value as its Click handler.
        /// </summary>
        private void qsWellInfoCtrlA01_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(1,1);
        }
        
        private void qsWellInfoCtrlA02_DoubleClick(object sender, EventArgs e)
        {
            // A02 passes (2, 1): the column in the first argument and row A's index 1 in the
            // second.
            plateEditSelectWells(2, 1);
        }
        
        private void qsWellInfoCtrlA03_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(3, 1);
        }
        
        private void qsWellInfoCtrlA04_DoubleClick(object sender, EventArgs e)
        {
            // A04 passes (4, 1), matching qsWellInfoCtrlA04_Click.
            plateEditSelectWells(4, 1);
        }
        
        private void qsWellInfoCtrlA05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5, 1);
        }
        
        private void qsWellInfoCtrlA06_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(6, 1);
        }
        
        private void qsWellInfoCtrlA07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7, 1);
        }
        
        private void qsWellInfoCtrlA08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8, 1);
        }
        
        private void qsWellInfoCtrlA09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9, 1);
        }
        
        private void qsWellInfoCtrlA10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 1);
        }
        
        private void qsWellInfoCtrlA11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11, 1);
        }
        
        private void qsWellInfoCtrlA12_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(12, 1);
        }
        
        private void qsWellInfoCtrlB01_DoubleClick(object sender, EventArgs e)
        {
            // B01 passes (1, 2), matching qsWellInfoCtrlB01_Click.
            plateEditSelectWells(1, 2);
        }

        private void qsWellInfoCtrlB02_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(2, 2);
        }
        
        private void qsWellInfoCtrlB03_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(3, 2);
        }
        
        private void qsWellInfoCtrlB04_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(4, 2);
        }

        private void qsWellInfoCtrlB05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5, 2);
        }
        
        private void qsWellInfoCtrlB06_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(6, 2);
        }
        
        private void qsWellInfoCtrlB07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7, 2);
        }
        
        private void qsWellInfoCtrlB08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8, 2);
        }

        private void qsWellInfoCtrlB09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9, 2);
        }
        
        private void qsWellInfoCtrlB10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 2);
        }
        
        private void qsWellInfoCtrlB11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11, 2);
        }
        
        private void qsWellInfoCtrlB12_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(12, 2);
        }

        private void qsWellInfoCtrlC01_DoubleClick(object sender, EventArgs e)
        {
            // Every row C double-click handler passes 3 as its second argument. C01 gives (1, 3).
            plateEditSelectWells(1, 3);
        }
        
        private void qsWellInfoCtrlC02_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(2, 3);
        }
        
        private void qsWellInfoCtrlC03_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(3, 3);
        }
        
        private void qsWellInfoCtrlC04_DoubleClick(object sender, EventArgs e)
        {
            // C04 passes (4, 3).
            plateEditSelectWells(4, 3);
        }

        private void qsWellInfoCtrlC05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5, 3);
        }
        
        private void qsWellInfoCtrlC06_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(6, 3);
        }
        
        private void qsWellInfoCtrlC07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7, 3);
        }
        
        private void qsWellInfoCtrlC08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8, 3);
        }

        private void qsWellInfoCtrlC09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9, 3);
        }
        
        private void qsWellInfoCtrlC10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 3);
        }
        
        private void qsWellInfoCtrlC11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11, 3);
        }
        
        private void qsWellInfoCtrlC12_DoubleClick(object sender, EventArgs e)
        {
            // C12 passes (12, 3), the end of row C.
            plateEditSelectWells(12, 3);
        }

        private void qsWellInfoCtrlD01_DoubleClick(object sender, EventArgs e)
        {
            // D01 passes (1, 4) into the row and col parameters, in that order.
            plateEditSelectWells(1, 4);
        }
        
        private void qsWellInfoCtrlD02_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(2, 4);
        }
        
        private void qsWellInfoCtrlD03_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(3, 4);
        }
        
        private void qsWellInfoCtrlD04_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(4, 4);
        }

        private void qsWellInfoCtrlD05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5, 4);
        }
        
        private void qsWellInfoCtrlD06_DoubleClick(object sender, EventArgs e)
        {
            // D06 passes (6, 4).
            plateEditSelectWells(6, 4);
        }
        
        private void qsWellInfoCtrlD07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7, 4);
        }
        
        private void qsWellInfoCtrlD08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8, 4);
        }

        private void qsWellInfoCtrlD09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9, 4);
        }
        
        private void qsWellInfoCtrlD10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 4);
        }
        
        private void qsWellInfoCtrlD11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11, 4);
        }
        
        private void qsWellInfoCtrlD12_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(12, 4);
        }

        private void qsWellInfoCtrlE01_DoubleClick(object sender, EventArgs e)
        {
            // Every row E double-click handler passes 5 as its second argument.
            plateEditSelectWells(1, 5);
        }

        private void qsWellInfoCtrlE02_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(2, 5);
        }
        
        private void qsWellInfoCtrlE03_DoubleClick(object sender, EventArgs e)
        {
            // E03 passes (3, 5), the same pair as qsWellInfoCtrlE03_Click.
            plateEditSelectWells(3,5);
        }
        
        private void qsWellInfoCtrlE04_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(4, 5);
        }

        private void qsWellInfoCtrlE05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5, 5);
        }
        
        private void qsWellInfoCtrlE06_DoubleClick(object sender, EventArgs e)
        {
            // E06 passes (6, 5).
            plateEditSelectWells(6, 5);
        }
        
        private void qsWellInfoCtrlE07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7, 5);
        }

        private void qsWellInfoCtrlE08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8, 5);
        }

        private void qsWellInfoCtrlE09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9, 5);
        }
        
        private void qsWellInfoCtrlE10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10, 5);
        }
        
        private void qsWellInfoCtrlE11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11,5);
        }
        
        private void qsWellInfoCtrlE12_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(12,5);
        }

        private void qsWellInfoCtrlF01_DoubleClick(object sender, EventArgs e)
        {
            // F01 passes (1, 6), the start of row F.
            plateEditSelectWells(1, 6);
        }
        
        private void qsWellInfoCtrlF02_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(2, 6);
        }

        private void qsWellInfoCtrlF03_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(3,6);
        }
        
        private void qsWellInfoCtrlF04_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(4,6);
        }

        private void qsWellInfoCtrlF05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5,6);
        }
        
        private void qsWellInfoCtrlF06_DoubleClick(object sender, EventArgs e)
        {
            // F06 passes (6, 6), one of the wells whose two arguments are equal.
            plateEditSelectWells(6,6);
        }
        
        private void qsWellInfoCtrlF07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7,6);
        }
        
        private void qsWellInfoCtrlF08_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(8,6);
        }

        private void qsWellInfoCtrlF09_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(9,6);
        }
        
        private void qsWellInfoCtrlF10_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(10,6);
        }
        
        private void qsWellInfoCtrlF11_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(11,6);
        }
        
        private void qsWellInfoCtrlF12_DoubleClick(object sender, EventArgs e)
        {
            // F12 passes (12, 6), the end of row F.
            plateEditSelectWells(12,6);
        }

        private void qsWellInfoCtrlG01_DoubleClick(object sender, EventArgs e)
        {
            // G01 passes (1, 7), and every row G double-click handler passes 7 as its second
            // argument.
            plateEditSelectWells(1,7);
        }

        private void qsWellInfoCtrlG02_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(2,7);
        }

        private void qsWellInfoCtrlG03_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(3,7);
        }

        private void qsWellInfoCtrlG04_DoubleClick(object sender, EventArgs e)
        {
            // G04 passes (4, 7).
            plateEditSelectWells(4,7);
        }
        
        private void qsWellInfoCtrlG05_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(5,7);
        }
        
        private void qsWellInfoCtrlG06_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(6,7);
        }
        
        private void qsWellInfoCtrlG07_DoubleClick(object sender, EventArgs e)
        {
            plateEditSelectWells(7,7);
        }
        
        private void qsWellInfoCtrlG08_DoubleClick(object sender, EventArgs e)
        {
            // G08 passes (8, 7), column first, like every well handler in this control.
            plateEditSelectWells(8,7);
        }
    }
}
