/*
 * Turns a mouse release on the plate grid into a column and row pair and passes that pair, with
 * the mouse event, to endPlateDragSelect. It also repaints every well in two views of the plate
 * back to a plain state. Each MouseUp handler is bound to one fixed spot: the corner button, a
 * column header, a row header or a single well. It passes constant numbers and never reads its
 * sender, and header buttons use 0 for the axis they span. ResetTableBackgrounds walks the same
 * 1-based 8 by 12 grid and resets this control's well and the miniature plate's well at each
 * position before moving on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        #region "hover handlers"
        private void buttonPlateSelectAll10_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAll11_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAll12_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllA_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllB_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllC_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllD_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllE_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllF_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllG_MouseHover(object sender, EventArgs e)
        {

        }

        private void buttonPlateSelectAllH_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlA12_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlB12_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlC12_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlD12_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlE12_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlF12_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlG12_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH01_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH02_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH03_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH04_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH05_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH06_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH07_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH08_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH09_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH10_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH11_MouseHover(object sender, EventArgs e)
        {

        }

        private void qsWellInfoCtrlH12_MouseHover(object sender, EventArgs e)
        {

        }

        #endregion

        #region "mouse handlers"

        /// <summary>
        /// Every MouseUp handler below forwards to endPlateDragSelect with the column first and the
        /// row second, the same order the grid lookup in ResetTableBackgrounds uses. Columns run 1
        /// to 12 and rows run 1 (A) to 8 (H). A 0 in either place marks a header button rather than
        /// a well. This corner button passes (0, 0), meaning neither a specific column nor a
        /// specific row.
        /// </summary>
        private void buttonPlateSelectAll_MouseUp(object sender, MouseEventArgs e)
        {
            // This is the only call in the file where both arguments are 0. Every other handler
            // passes at least one nonzero value, so (0, 0) is the one pair that names no row and
            // no column.
            endPlateDragSelect(0, 0, e);
        }

        /// <summary>
        /// Column header buttons pass their column number with row 0. For example, column 7 sends
        /// (7, 0).
        /// </summary>
        private void buttonPlateSelectAll01_MouseUp(object sender, MouseEventArgs e)
        {
            // Across the twelve column header handlers only the first argument changes, counting
            // from 1 here up to 12. The second argument stays 0 in all of them.
            endPlateDragSelect(1, 0, e);
        }

        private void buttonPlateSelectAll02_MouseUp(object sender, MouseEventArgs e)
        {
            // The zero-padded "02" in the handler name becomes the plain integer 2. The padding
            // lives only in the control name and never reaches endPlateDragSelect.
            endPlateDragSelect(2, 0, e);
        }

        private void buttonPlateSelectAll03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 0, e);
        }

        private void buttonPlateSelectAll04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 0, e);
        }

        private void buttonPlateSelectAll05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 0, e);
        }

        private void buttonPlateSelectAll06_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(6, 0, e);
        }

        private void buttonPlateSelectAll07_MouseUp(object sender, MouseEventArgs e)
        {
            // Column 7 sends (7, 0), the same column number that every well from A07 down to H07
            // passes as its first argument.
            endPlateDragSelect(7, 0, e);
        }

        private void buttonPlateSelectAll08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 0, e);
        }

        private void buttonPlateSelectAll09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 0, e);
        }

        private void buttonPlateSelectAll10_MouseUp(object sender, MouseEventArgs e)
        {
            // The column header handlers run past 9 without any change in the pattern: "10" in the
            // name gives 10 here, with the row still 0.
            endPlateDragSelect(10, 0, e);
        }

        private void buttonPlateSelectAll11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 0, e);
        }

        private void buttonPlateSelectAll12_MouseUp(object sender, MouseEventArgs e)
        {
            // 12 is the largest column value passed anywhere in this file. It matches the
            // inclusive upper bound of the column loop in ResetTableBackgrounds.
            endPlateDragSelect(12, 0, e);
        }

        /// <summary>
        /// Row header buttons pass column 0 with the row letter turned into a number, A = 1 through
        /// H = 8. For example, row D sends (0, 4).
        /// </summary>
        private void buttonPlateSelectAllA_MouseUp(object sender, MouseEventArgs e)
        {
            // Row headers and column headers share the same call, so the position of the 0 is the
            // only thing that tells them apart. Written as (1, 0), this call would carry the value
            // sent by the column 1 header instead of the row A header.
            endPlateDragSelect(0, 1, e);
        }

        private void buttonPlateSelectAllB_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(0, 2, e);
        }

        private void buttonPlateSelectAllC_MouseUp(object sender, MouseEventArgs e)
        {
            // C is the third letter, so this sends (0, 3). That is the same row number every well
            // from C01 to C12 passes as its second argument.
            endPlateDragSelect(0, 3, e);
        }

        private void buttonPlateSelectAllD_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(0, 4, e);
        }

        private void buttonPlateSelectAllE_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(0, 5, e);
        }

        private void buttonPlateSelectAllF_MouseUp(object sender, MouseEventArgs e)
        {
            // F is the sixth letter, giving (0, 6). A well such as F09 then sends (9, 6), sharing
            // this 6 in second place.
            endPlateDragSelect(0, 6, e);
        }

        private void buttonPlateSelectAllG_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(0, 7, e);
        }

        private void buttonPlateSelectAllH_MouseUp(object sender, MouseEventArgs e)
        {
            // H sends (0, 8), the largest row value passed in this file. The largest column value,
            // 12, comes from the column 12 header and the twelve wells in column 12.
            endPlateDragSelect(0, 8, e);
        }

        /// <summary>
        /// Well handlers pass the number in the control name as the column and the row letter as
        /// the row. For example, A01 sends (1, 1), D07 sends (7, 4) and H12 sends (12, 8). The name
        /// lists the row first, but the call lists the column first, so keep that order when adding
        /// or editing a handler.
        /// </summary>
        private void qsWellInfoCtrlA01_MouseUp(object sender, MouseEventArgs e)
        {
            // A01 is the top-left well and sends (1, 1). One step to the right, A02 raises only
            // the first argument, giving (2, 1).
            endPlateDragSelect(1, 1, e);
        }

        private void qsWellInfoCtrlA02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 1, e);
        }

        private void qsWellInfoCtrlA03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 1, e);
        }

        private void qsWellInfoCtrlA04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 1, e);
        }

        private void qsWellInfoCtrlA05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 1, e);
        }

        private void qsWellInfoCtrlA06_MouseUp(object sender, MouseEventArgs e)
        {
            // A06 sends (6, 1). The column comes from the digits at the end of the name and the
            // row from the letter A, which stays 1 across all of row A.
            endPlateDragSelect(6, 1, e);
        }

        private void qsWellInfoCtrlA07_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(7, 1, e);
        }

        private void qsWellInfoCtrlA08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 1, e);
        }

        private void qsWellInfoCtrlA09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 1, e);
        }

        private void qsWellInfoCtrlA10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 1, e);
        }

        private void qsWellInfoCtrlA11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 1, e);
        }

        private void qsWellInfoCtrlA12_MouseUp(object sender, MouseEventArgs e)
        {
            // A12 closes row A with (12, 1). The next handler, B01, goes back to column 1 and
            // raises the row to 2.
            endPlateDragSelect(12, 1, e);
        }

        private void qsWellInfoCtrlB01_MouseUp(object sender, MouseEventArgs e)
        {
            // Every well in row B passes 2 as the second argument because B is the second letter.
            // B01 starts the row at (1, 2).
            endPlateDragSelect(1, 2, e);
        }

        private void qsWellInfoCtrlB02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 2, e);
        }

        private void qsWellInfoCtrlB03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 2, e);
        }

        private void qsWellInfoCtrlB04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 2, e);
        }

        private void qsWellInfoCtrlB05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 2, e);
        }

        private void qsWellInfoCtrlB06_MouseUp(object sender, MouseEventArgs e)
        {
            // B06 sends (6, 2), not (2, 6). The (2, 6) pair belongs to F02, so swapping the
            // arguments would point at a different well.
            endPlateDragSelect(6, 2, e);
        }

        private void qsWellInfoCtrlB07_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(7, 2, e);
        }

        private void qsWellInfoCtrlB08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 2, e);
        }

        private void qsWellInfoCtrlB09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 2, e);
        }

        private void qsWellInfoCtrlB10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 2, e);
        }

        private void qsWellInfoCtrlB11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 2, e);
        }

        private void qsWellInfoCtrlB12_MouseUp(object sender, MouseEventArgs e)
        {
            // B12 ends row B at (12, 2). Its column matches the column 12 header's first argument,
            // and its row matches the row B header's second argument.
            endPlateDragSelect(12, 2, e);
        }

        private void qsWellInfoCtrlC01_MouseUp(object sender, MouseEventArgs e)
        {
            // Row C wells pass 3 as the row, starting here at (1, 3) and ending at C12 with (12,
            // 3).
            endPlateDragSelect(1, 3, e);
        }

        private void qsWellInfoCtrlC02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 3, e);
        }

        private void qsWellInfoCtrlC03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 3, e);
        }

        private void qsWellInfoCtrlC04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 3, e);
        }

        private void qsWellInfoCtrlC05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 3, e);
        }

        private void qsWellInfoCtrlC06_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(6, 3, e);
        }

        private void qsWellInfoCtrlC07_MouseUp(object sender, MouseEventArgs e)
        {
            // C07 sends (7, 3). Like every well, it lines up with exactly one column header, (7,
            // 0), and one row header, (0, 3), by sharing one nonzero value with each.
            endPlateDragSelect(7, 3, e);
        }

        private void qsWellInfoCtrlC08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 3, e);
        }

        private void qsWellInfoCtrlC09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 3, e);
        }

        private void qsWellInfoCtrlC10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 3, e);
        }

        private void qsWellInfoCtrlC11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 3, e);
        }

        private void qsWellInfoCtrlC12_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(12, 3, e);
        }

        private void qsWellInfoCtrlD01_MouseUp(object sender, MouseEventArgs e)
        {
            // Row D uses 4 for the row, so D01 is (1, 4). Its example neighbour D07, (7, 4), sits
            // six columns to the right.
            endPlateDragSelect(1, 4, e);
        }

        private void qsWellInfoCtrlD02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 4, e);
        }

        private void qsWellInfoCtrlD03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 4, e);
        }

        private void qsWellInfoCtrlD04_MouseUp(object sender, MouseEventArgs e)
        {
            // D04 sends (4, 4), one of the eight wells, A01, B02 up to H08, whose column and row
            // numbers are equal. For these, swapped arguments still give the same call, so a swap
            // error would not show here.
            endPlateDragSelect(4, 4, e);
        }

        private void qsWellInfoCtrlD05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 4, e);
        }

        private void qsWellInfoCtrlD06_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(6, 4, e);
        }

        private void qsWellInfoCtrlD07_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(7, 4, e);
        }

        private void qsWellInfoCtrlD08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 4, e);
        }

        private void qsWellInfoCtrlD09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 4, e);
        }

        private void qsWellInfoCtrlD10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 4, e);
        }

        private void qsWellInfoCtrlD11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 4, e);
        }

        private void qsWellInfoCtrlD12_MouseUp(object sender, MouseEventArgs e)
        {
            // D12 closes row D with (12, 4), the last call before the row number moves to 5.
            endPlateDragSelect(12, 4, e);
        }

        private void qsWellInfoCtrlE01_MouseUp(object sender, MouseEventArgs e)
        {
            // Row E is row 5, so E01 sends (1, 5). The column again starts at 1 because each row
            // restarts the column count.
            endPlateDragSelect(1, 5, e);
        }

        private void qsWellInfoCtrlE02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 5, e);
        }

        private void qsWellInfoCtrlE03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 5, e);
        }

        private void qsWellInfoCtrlE04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 5, e);
        }

        private void qsWellInfoCtrlE05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 5, e);
        }

        private void qsWellInfoCtrlE06_MouseUp(object sender, MouseEventArgs e)
        {
            // E06 sends (6, 5). Here the column and row differ by one, so an argument swap would
            // give (5, 6), which belongs to F05.
            endPlateDragSelect(6, 5, e);
        }

        private void qsWellInfoCtrlE07_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(7, 5, e);
        }

        private void qsWellInfoCtrlE08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 5, e);
        }

        private void qsWellInfoCtrlE09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 5, e);
        }

        private void qsWellInfoCtrlE10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 5, e);
        }

        private void qsWellInfoCtrlE11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 5, e);
        }

        private void qsWellInfoCtrlE12_MouseUp(object sender, MouseEventArgs e)
        {
            // E12 ends row E at (12, 5). Together with the handlers before it, 60 wells in rows A
            // to E have now been mapped, 5 rows times 12 columns.
            endPlateDragSelect(12, 5, e);
        }

        private void qsWellInfoCtrlF01_MouseUp(object sender, MouseEventArgs e)
        {
            // Row F passes 6 as its row, beginning with (1, 6) here.
            endPlateDragSelect(1, 6, e);
        }

        private void qsWellInfoCtrlF02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 6, e);
        }

        private void qsWellInfoCtrlF03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 6, e);
        }

        private void qsWellInfoCtrlF04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 6, e);
        }

        private void qsWellInfoCtrlF05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 6, e);
        }

        private void qsWellInfoCtrlF06_MouseUp(object sender, MouseEventArgs e)
        {
            // F06 is (6, 6), one of the diagonal wells whose two arguments match.
            endPlateDragSelect(6, 6, e);
        }

        private void qsWellInfoCtrlF07_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(7, 6, e);
        }

        private void qsWellInfoCtrlF08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 6, e);
        }

        private void qsWellInfoCtrlF09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 6, e);
        }

        private void qsWellInfoCtrlF10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 6, e);
        }

        private void qsWellInfoCtrlF11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 6, e);
        }

        private void qsWellInfoCtrlF12_MouseUp(object sender, MouseEventArgs e)
        {
            // F12 closes row F at (12, 6). The next handler starts row G at column 1 again.
            endPlateDragSelect(12, 6, e);
        }

        private void qsWellInfoCtrlG01_MouseUp(object sender, MouseEventArgs e)
        {
            // G is the seventh letter, so every G well passes 7 as the row, starting at (1, 7).
            endPlateDragSelect(1, 7, e);
        }

        private void qsWellInfoCtrlG02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 7, e);
        }

        private void qsWellInfoCtrlG03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 7, e);
        }

        private void qsWellInfoCtrlG04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 7, e);
        }

        private void qsWellInfoCtrlG05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 7, e);
        }

        private void qsWellInfoCtrlG06_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(6, 7, e);
        }

        private void qsWellInfoCtrlG07_MouseUp(object sender, MouseEventArgs e)
        {
            // G07 sends (7, 7), another diagonal well with equal column and row.
            endPlateDragSelect(7, 7, e);
        }

        private void qsWellInfoCtrlG08_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(8, 7, e);
        }

        private void qsWellInfoCtrlG09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 7, e);
        }

        private void qsWellInfoCtrlG10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 7, e);
        }

        private void qsWellInfoCtrlG11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 7, e);
        }

        private void qsWellInfoCtrlG12_MouseUp(object sender, MouseEventArgs e)
        {
            // G12 ends row G at (12, 7), leaving only row H, with row value 8, to follow.
            endPlateDragSelect(12, 7, e);
        }

        /// <summary>
        /// Row H is the last row, index 8, which is the upper bound of the row loop in
        /// ResetTableBackgrounds.
        /// </summary>
        private void qsWellInfoCtrlH01_MouseUp(object sender, MouseEventArgs e)
        {
            // H01 is the bottom-left well, sending (1, 8). Its column is the smallest well column
            // and its row the largest.
            endPlateDragSelect(1, 8, e);
        }

        private void qsWellInfoCtrlH02_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(2, 8, e);
        }

        private void qsWellInfoCtrlH03_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(3, 8, e);
        }

        private void qsWellInfoCtrlH04_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(4, 8, e);
        }

        private void qsWellInfoCtrlH05_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(5, 8, e);
        }

        private void qsWellInfoCtrlH06_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(6, 8, e);
        }

        private void qsWellInfoCtrlH07_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(7, 8, e);
        }

        private void qsWellInfoCtrlH08_MouseUp(object sender, MouseEventArgs e)
        {
            // H08 sends (8, 8), the last of the eight diagonal wells. No well in columns 9 to 12
            // can have matching numbers, because no row goes above 8.
            endPlateDragSelect(8, 8, e);
        }

        private void qsWellInfoCtrlH09_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(9, 8, e);
        }

        private void qsWellInfoCtrlH10_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(10, 8, e);
        }

        private void qsWellInfoCtrlH11_MouseUp(object sender, MouseEventArgs e)
        {
            endPlateDragSelect(11, 8, e);
        }

        private void qsWellInfoCtrlH12_MouseUp(object sender, MouseEventArgs e)
        {
            // H12 is the bottom-right well and sends (12, 8). Both values are the largest used by
            // any well and equal the inclusive bounds the reset loops stop at.
            endPlateDragSelect(12, 8, e);
        }
        #endregion

        /// <summary>
        /// Puts every well in both the full plate and the miniature plate back to black text on a
        /// white background with no border. One pass over the 8 x 12 = 96 grid positions resets the
        /// well at the same position in both views. That keeps the two views in step position by
        /// position, provided both tables share the same layout. Every well cell in both tables
        /// must hold the expected control type. MainForm.QSMainForm and its run table and mini
        /// plate controls must already exist when this is called.
        /// </summary>
        public void ResetTableBackgrounds()
        {
            // These are declared once outside the loops and reassigned on every pass. A value left
            // over from a previous pass is never read, because both variables are reassigned
            // before use.
            QSWellInfoCtrl wic = null;
            // mwic holds the miniature-plate well for the current grid position. It is typed
            // separately from wic because the miniature table holds QSMiniWellInfoCtrl rather than
            // QSWellInfoCtrl.
            QSMiniWellInfoCtrl mwic = null;
            // r and c are declared outside the for statements, so they still exist after the loops
            // end. By then r is 9 and c is 13, one past each inclusive bound, though nothing below
            // the loops reads them.
            int r = 0;
            // c is reset to 1 by the inner for statement at the start of every row. Its value from
            // the end of the previous row, 13, is therefore never used as a lookup column.
            int c = 0;


            // Both loops start at 1, so index 0, which the mouse handlers use for header buttons,
            // is never looked up as a well. Row and column bounds are inclusive: 8 rows and 12
            // columns.
            for (r = 1; r <= 8; r++)
            {
                // The column loop is nested inside the row loop, so wells are reset row by row:
                // A01 to A12 first, then B01 to B12, and so on until H12. Each well's two views
                // are finished before the next position is looked up, so any partial reset stops
                // at a row and column boundary.
                for (c = 1; c <= 12; c++)
                {
                    // GetControlFromPosition takes the column first and the row second, so c is
                    // the column and r the row. It returns null for an empty cell, and a cast of
                    // null passes silently, so an empty cell fails only on the next line. A cell
                    // holding any other control type fails here with an InvalidCastException.
                    wic = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(c, r);
                    // ForeColor and BackColor are set on the well control itself. The label
                    // methods called a few lines below are separate calls and do not replace these
                    // two property settings.
                    wic.ForeColor = Color.Black;
                    wic.BackColor = Color.White;
                    // Whatever border style the well had before this call, it ends as None here.
                    // Every position gets the same three property values, so no well keeps its
                    // earlier look once the loop passes it.
                    wic.BorderStyle = BorderStyle.None;
                    // The argument is the same Color.Black just given to ForeColor, so the
                    // control's text colour and the colour passed to its label method agree after
                    // the reset.
                    wic.setLabelForegroundColors(Color.Black);
                    // The full view calls the ExceptConc variant, but the miniature view below
                    // calls setLabelBackgroundColors. The two views do not reset their label
                    // backgrounds through the same method, so a change to one call does not carry
                    // over to the other.
                    wic.setLabelBackgroundColorsExceptConc(Color.White);

                    // The miniature plate is reached through the static MainForm.QSMainForm path
                    // rather than through this control. Its table is indexed with the same (c, r)
                    // pair, so its wells must sit at the same column and row positions as the full
                    // plate's wells. An empty cell there gives null, which fails on the next line.
                    // Any other control type fails the cast.
                    mwic = (QSMiniWellInfoCtrl)MainForm.QSMainForm.QSRunTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(c, r);
                    // The lookup runs on every pass of the loop, 96 times for a full reset, and
                    // goes through the whole MainForm.QSMainForm chain each time. If any link in
                    // that chain is null, the loop throws on its first pass, before any miniature
                    // well is reset.
                    mwic.ForeColor = Color.Black;
                    // These two lines set the same Black and White values as the full-view well
                    // above, applied to the miniature well at the same column and row.
                    mwic.BackColor = Color.White;
                    // Border, colours and labels are reset on both views with the same values,
                    // black on white and no border. That way a well looks the same in the full and
                    // the miniature plate after a reset.
                    mwic.BorderStyle = BorderStyle.None;
                    // Black is passed here as well, matching the ForeColor set two lines above.
                    // The miniature label text then ends up the same colour as the full-view label
                    // text.
                    mwic.setLabelForegroundColors(Color.Black);
                    // White matches the BackColor set on the miniature well above. The full view
                    // passes the same White to its ExceptConc method, so both views receive one
                    // background colour even though they go through different methods.
                    mwic.setLabelBackgroundColors(Color.White);
                    // Control.Update paints any area already invalidated by the colour changes
                    // above right now, instead of waiting for the message loop. Each well is
                    // therefore redrawn as the loop reaches it, which is 192 synchronous repaints
                    // for a full reset (96 wells in each of the two views).
                    wic.Update();
                    // The miniature well is updated right after the full-view well at the same
                    // position. Both views of one well are therefore painted before the loop moves
                    // to the next column.
                    mwic.Update();
                }
            }
        }
    }

}
