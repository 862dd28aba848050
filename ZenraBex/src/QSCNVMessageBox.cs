/*
 * Shows a one-button help box for the copy-number settings. When the caller passes an empty
 * message, the box uses the built-in explanatory text instead. The inherited left and right
 * buttons are hidden, leaving only the middle one.
 */
using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Help box of the copy-number experiment settings: explains the copy numbers it asks for.
    /// </summary>
    public class QSCNVMessageBox : QSMessageBox
    {
        private const string CNVInformation =
            "Copy Number Variation (CNV)\n\n" +
            "The copy number of a target is its concentration divided by the concentration of the reference, " +
            "multiplied by the number of reference copies per genome.\n\n" +
            "Reference Copy Number: copies of the reference per genome (2 for a diploid reference).\n" +
            "Target Copy Number: expected copies of the target, used for comparison.";

        /// <summary>
        /// Only an exactly empty message selects the built-in text; a null message is passed on to
        /// the base unchanged.
        /// </summary>
        public QSCNVMessageBox(String message, String caption, MessageBoxButtons msgButtons, MessageBoxIcon msgIcon)
            : base(message == "" ? CNVInformation : message, caption, msgButtons, msgIcon)
        {
            buttonLeft.Visible = buttonRight.Visible = false;
            buttonMiddle.Text = "OK";
            // Enter and Escape both press the middle button, since it is the only one left
            // visible.
            AcceptButton = CancelButton = buttonMiddle;
        }
    }
}
