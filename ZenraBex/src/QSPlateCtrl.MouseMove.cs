/*
 * Turns pointer movement over the plate grid into drag-selection requests. Each MouseMove handler
 * stands for one fixed place on the 8 by 12 plate, either a single well or a whole header line. It
 * forwards that place, together with the event args and the sender, to plateDragSelect, and does
 * nothing else. Column headers send (column, 0), row headers send (0, row), and wells send
 * (column, row). The handlers keep no state of their own, and the hover handlers at the end take
 * no action.
 */
using System;
using System.Windows.Forms;

using ZedGraph;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        /// <summary>
        /// Column-header handlers pass (column, 0). The first argument is the plate column, 1 to
        /// 12, and a 0 in the row slot stands for every row. Dragging over the "06" header
        /// therefore extends the selection with all eight wells of column 6, A06 through H06. Every
        /// call here hands plateDragSelect the event args before the sender, which is the reverse
        /// of the handler's own parameter order. New handlers must keep that order.
        /// </summary>
        private void buttonPlateSelectAll06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 0, e, sender); }
        /// <summary>
        /// MouseMoveEventArgs derives from EventArgs, so a handler declared with EventArgs can
        /// still be attached to a MouseEventHandler. e is handed on as received, so plateDragSelect
        /// gets whatever args object the event raised.
        /// </summary>
        private void buttonPlateSelectAll07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 0, e, sender); }
        private void buttonPlateSelectAll08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 0, e, sender); }
        private void buttonPlateSelectAll09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 0, e, sender); }
        /// <summary>
        /// (10, 0) is column 10. The two-digit suffix in the handler name is the same number the
        /// handler sends, so header 10 covers A10 through H10.
        /// </summary>
        private void buttonPlateSelectAll10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 0, e, sender); }
        private void buttonPlateSelectAll11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 0, e, sender); }
        /// <summary>
        /// (12, 0) is the rightmost header and covers A12 through H12. With the row slot at 0, the
        /// column value alone picks the cells.
        /// </summary>
        private void buttonPlateSelectAll12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 0, e, sender); }
        /// <summary>
        /// Row headers swap the roles: the column slot is 0 and the row runs 1 to 8 with A = 1
        /// through H = 8. For example, (0, 2) covers row B, wells B01 through B12. Rows and columns
        /// both count from 1, so a 0 in either slot never names a real well and can only mean "the
        /// whole line".
        /// </summary>
        private void buttonPlateSelectAllA_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 1, e, sender); }
        private void buttonPlateSelectAllB_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 2, e, sender); }
        private void buttonPlateSelectAllC_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 3, e, sender); }
        /// <summary>
        /// Row D is the fourth letter, so (0, 4) covers D01 through D12. Every row header sends the
        /// letter's position, counting A as 1.
        /// </summary>
        private void buttonPlateSelectAllD_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 4, e, sender); }
        private void buttonPlateSelectAllE_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 5, e, sender); }
        private void buttonPlateSelectAllF_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 6, e, sender); }
        /// <summary>
        /// (0, 7) is row G, which covers G01 through G12. The only row header after it is H, which
        /// sends 8.
        /// </summary>
        private void buttonPlateSelectAllG_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 7, e, sender); }
        /// <summary>
        /// Row H is 8, the last row. No header handler in this file passes a row above 8 or a
        /// column above 12.
        /// </summary>
        private void buttonPlateSelectAllH_MouseMove(object sender, EventArgs e) { plateDragSelect(0, 8, e, sender); }

        /// <summary>
        /// Well handlers pass (column, row) with both values nonzero. The column comes first even
        /// though the well name puts the row letter first: A01 is (1, 1), and B03 is (3, 2). If the
        /// two are swapped, the transposed well is picked instead of the one under the pointer. For
        /// columns 9 to 12, the swapped value also lands outside the 1 to 8 row range.
        /// </summary>
        private void qsWellInfoCtrlA01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 1, e, sender); }
        /// <summary>
        /// Within row A only the first argument changes. A02 sends (2, 1), one column to the right
        /// of A01 at (1, 1).
        /// </summary>
        private void qsWellInfoCtrlA02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 1, e, sender); }
        private void qsWellInfoCtrlA03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 1, e, sender); }
        private void qsWellInfoCtrlA04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 1, e, sender); }
        private void qsWellInfoCtrlA05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 1, e, sender); }
        private void qsWellInfoCtrlA06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 1, e, sender); }
        private void qsWellInfoCtrlA07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 1, e, sender); }
        private void qsWellInfoCtrlA08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 1, e, sender); }
        /// <summary>
        /// The leading zero in the name does not carry into the call. A09 passes the integer 9.
        /// </summary>
        private void qsWellInfoCtrlA09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 1, e, sender); }
        private void qsWellInfoCtrlA10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 1, e, sender); }
        private void qsWellInfoCtrlA11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 1, e, sender); }
        /// <summary>
        /// Column 12 with row 1 is the top-right corner of the 8 × 12 grid. The column value for
        /// wells never exceeds 12 and never drops below 1.
        /// </summary>
        private void qsWellInfoCtrlA12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 1, e, sender); }

        /// <summary>
        /// Row B keeps 2 in the second slot for all twelve wells. B01 is (1, 2), the well directly
        /// below A01.
        /// </summary>
        private void qsWellInfoCtrlB01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 2, e, sender); }
        private void qsWellInfoCtrlB02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 2, e, sender); }
        private void qsWellInfoCtrlB03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 2, e, sender); }
        private void qsWellInfoCtrlB04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 2, e, sender); }
        private void qsWellInfoCtrlB05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 2, e, sender); }
        private void qsWellInfoCtrlB06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 2, e, sender); }
        private void qsWellInfoCtrlB07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 2, e, sender); }
        private void qsWellInfoCtrlB08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 2, e, sender); }
        private void qsWellInfoCtrlB09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 2, e, sender); }
        private void qsWellInfoCtrlB10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 2, e, sender); }
        private void qsWellInfoCtrlB11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 2, e, sender); }
        private void qsWellInfoCtrlB12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 2, e, sender); }

        /// <summary>
        /// Row C is 3. If swapped into (3, 1), the call for C01 would select A03, a different well
        /// on another row.
        /// </summary>
        private void qsWellInfoCtrlC01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 3, e, sender); }
        private void qsWellInfoCtrlC02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 3, e, sender); }
        private void qsWellInfoCtrlC03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 3, e, sender); }
        private void qsWellInfoCtrlC04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 3, e, sender); }
        private void qsWellInfoCtrlC05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 3, e, sender); }
        private void qsWellInfoCtrlC06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 3, e, sender); }
        private void qsWellInfoCtrlC07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 3, e, sender); }
        private void qsWellInfoCtrlC08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 3, e, sender); }
        private void qsWellInfoCtrlC09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 3, e, sender); }
        private void qsWellInfoCtrlC10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 3, e, sender); }
        private void qsWellInfoCtrlC11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 3, e, sender); }
        /// <summary>
        /// C12 sends (12, 3). The column slot is at its maximum while the row stays at 3.
        /// </summary>
        private void qsWellInfoCtrlC12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 3, e, sender); }

        /// <summary>
        /// Row D wells send 4 as the row, which matches the D header's (0, 4) for the same line.
        /// </summary>
        private void qsWellInfoCtrlD01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 4, e, sender); }
        private void qsWellInfoCtrlD02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 4, e, sender); }
        private void qsWellInfoCtrlD03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 4, e, sender); }
        private void qsWellInfoCtrlD04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 4, e, sender); }
        private void qsWellInfoCtrlD05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 4, e, sender); }
        private void qsWellInfoCtrlD06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 4, e, sender); }
        private void qsWellInfoCtrlD07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 4, e, sender); }
        private void qsWellInfoCtrlD08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 4, e, sender); }
        private void qsWellInfoCtrlD09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 4, e, sender); }
        private void qsWellInfoCtrlD10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 4, e, sender); }
        private void qsWellInfoCtrlD11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 4, e, sender); }
        private void qsWellInfoCtrlD12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 4, e, sender); }

        /// <summary>
        /// Row E is 5, the first row of the plate's lower half. E01 sends (1, 5), and the E header
        /// sends (0, 5) for the same line.
        /// </summary>
        private void qsWellInfoCtrlE01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 5, e, sender); }
        private void qsWellInfoCtrlE02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 5, e, sender); }
        private void qsWellInfoCtrlE03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 5, e, sender); }
        private void qsWellInfoCtrlE04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 5, e, sender); }
        private void qsWellInfoCtrlE05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 5, e, sender); }
        private void qsWellInfoCtrlE06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 5, e, sender); }
        private void qsWellInfoCtrlE07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 5, e, sender); }
        private void qsWellInfoCtrlE08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 5, e, sender); }
        private void qsWellInfoCtrlE09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 5, e, sender); }
        private void qsWellInfoCtrlE10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 5, e, sender); }
        private void qsWellInfoCtrlE11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 5, e, sender); }
        private void qsWellInfoCtrlE12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 5, e, sender); }

        /// <summary>
        /// Row F is 6, so F01 through F12 send (1, 6) up to (12, 6).
        /// </summary>
        private void qsWellInfoCtrlF01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 6, e, sender); }
        private void qsWellInfoCtrlF02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 6, e, sender); }
        private void qsWellInfoCtrlF03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 6, e, sender); }
        private void qsWellInfoCtrlF04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 6, e, sender); }
        private void qsWellInfoCtrlF05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 6, e, sender); }
        private void qsWellInfoCtrlF06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 6, e, sender); }
        private void qsWellInfoCtrlF07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 6, e, sender); }
        /// <summary>
        /// F08 is (8, 6). Swapped to (6, 8), it would select H06 instead.
        /// </summary>
        private void qsWellInfoCtrlF08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 6, e, sender); }
        private void qsWellInfoCtrlF09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 6, e, sender); }
        private void qsWellInfoCtrlF10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 6, e, sender); }
        private void qsWellInfoCtrlF11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 6, e, sender); }
        private void qsWellInfoCtrlF12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 6, e, sender); }

        /// <summary>
        /// Row G is 7. G01 sends (1, 7), and swapped to (7, 1) it would select A07 instead.
        /// </summary>
        private void qsWellInfoCtrlG01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 7, e, sender); }
        private void qsWellInfoCtrlG02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 7, e, sender); }
        private void qsWellInfoCtrlG03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 7, e, sender); }
        private void qsWellInfoCtrlG04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 7, e, sender); }
        private void qsWellInfoCtrlG05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 7, e, sender); }
        private void qsWellInfoCtrlG06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 7, e, sender); }
        private void qsWellInfoCtrlG07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 7, e, sender); }
        private void qsWellInfoCtrlG08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 7, e, sender); }
        private void qsWellInfoCtrlG09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 7, e, sender); }
        private void qsWellInfoCtrlG10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 7, e, sender); }
        private void qsWellInfoCtrlG11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 7, e, sender); }
        /// <summary>
        /// G12 is (12, 7). A transposed (7, 12) would put 12 in the row slot, past H, the last row,
        /// at 8.
        /// </summary>
        private void qsWellInfoCtrlG12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 7, e, sender); }

        /// <summary>
        /// Row H uses 8 for every well in the row. (12, 8) at H12 is the far corner and the largest
        /// pair any well handler sends.
        /// </summary>
        private void qsWellInfoCtrlH01_MouseMove(object sender, EventArgs e) { plateDragSelect(1, 8, e, sender); }
        /// <summary>
        /// H02 sends (2, 8). Every H well keeps 8 in the row slot, which is the highest row value
        /// any handler here passes.
        /// </summary>
        private void qsWellInfoCtrlH02_MouseMove(object sender, EventArgs e) { plateDragSelect(2, 8, e, sender); }
        private void qsWellInfoCtrlH03_MouseMove(object sender, EventArgs e) { plateDragSelect(3, 8, e, sender); }
        private void qsWellInfoCtrlH04_MouseMove(object sender, EventArgs e) { plateDragSelect(4, 8, e, sender); }
        private void qsWellInfoCtrlH05_MouseMove(object sender, EventArgs e) { plateDragSelect(5, 8, e, sender); }
        private void qsWellInfoCtrlH06_MouseMove(object sender, EventArgs e) { plateDragSelect(6, 8, e, sender); }
        private void qsWellInfoCtrlH07_MouseMove(object sender, EventArgs e) { plateDragSelect(7, 8, e, sender); }
        /// <summary>
        /// H08 sends (8, 8), where both arguments are equal. Swapping them would therefore still
        /// pick the same well.
        /// </summary>
        private void qsWellInfoCtrlH08_MouseMove(object sender, EventArgs e) { plateDragSelect(8, 8, e, sender); }
        private void qsWellInfoCtrlH09_MouseMove(object sender, EventArgs e) { plateDragSelect(9, 8, e, sender); }
        private void qsWellInfoCtrlH10_MouseMove(object sender, EventArgs e) { plateDragSelect(10, 8, e, sender); }
        private void qsWellInfoCtrlH11_MouseMove(object sender, EventArgs e) { plateDragSelect(11, 8, e, sender); }
        private void qsWellInfoCtrlH12_MouseMove(object sender, EventArgs e) { plateDragSelect(12, 8, e, sender); }

        #region "EMPTY MOUSE EVENT HANDLERS"

        /// <summary>
        /// MouseHover is declared with the plain EventHandler signature, which is why these take
        /// EventArgs rather than MouseEventArgs. With empty bodies, resting the pointer on a header
        /// changes neither the selection nor any other state.
        /// </summary>
        private void buttonPlateSelectAll_MouseHover(object sender, EventArgs e) { }
        /// <summary>
        /// The numbered hover handlers 01 through 09 are as empty as the unnumbered one above, so
        /// hovering over any of these headers is ignored in the same way. In this file, selection
        /// requests come only from the MouseMove handlers.
        /// </summary>
        private void buttonPlateSelectAll01_MouseHover(object sender, EventArgs e) { }
        private void buttonPlateSelectAll02_MouseHover(object sender, EventArgs e) { }
        private void buttonPlateSelectAll03_MouseHover(object sender, EventArgs e) { }
        private void buttonPlateSelectAll04_MouseHover(object sender, EventArgs e) { }
        private void buttonPlateSelectAll05_MouseHover(object sender, EventArgs e) { }
        private void buttonPlateSelectAll06_MouseHover(object sender, EventArgs e) { }
        private void buttonPlateSelectAll07_MouseHover(object sender, EventArgs e) { }
        private void buttonPlateSelectAll08_MouseHover(object sender, EventArgs e) { }
        /// <summary>
        /// Hover and move for the same header are handled separately. Header 09's MouseMove
        /// forwards (9, 0), while this hover handler does nothing.
        /// </summary>
        private void buttonPlateSelectAll09_MouseHover(object sender, EventArgs e) { }

        #endregion
    }
}
