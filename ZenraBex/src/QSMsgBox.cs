/*
 * Maps its own button and icon choices onto QSMessageBox: ShowDialog sets the visible buttons and
 * captions, calls ShowThis, then turns the base result into this box's answer.
 */
using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Instrument-error box. With AbortContinue, ShowDialog returns Abort for the Abort button and
    /// OK for Continue.
    /// </summary>
    public class QSMsgBox : QSMessageBox
    {
        public enum QSMsgBoxIcon { Information, Exclamation }
        public enum QSMsgBoxButtons { OK, AbortContinue }

        public QSMsgBox(Form owner) : base("", "MessageBox", MessageBoxButtons.OK, MessageBoxIcon.Information)
        {
            Owner = owner;
        }

        public DialogResult ShowDialog(IWin32Window owner, string text, string caption, QSMsgBoxButtons msgButtons, QSMsgBoxIcon msgIcon)
        {
            bool abortContinue = msgButtons == QSMsgBoxButtons.AbortContinue;
            buttonMiddle.Visible = !abortContinue;
            buttonLeft.Visible = buttonRight.Visible = abortContinue;
            buttonLeft.Text = "Abort";
            buttonRight.Text = "Continue";
            buttonMiddle.Text = "OK";
            // Esc clicks the only visible button on the right, so in AbortContinue mode Esc means
            // Continue.
            CancelButton = abortContinue ? buttonRight : buttonMiddle;
            // Passing OK makes the base's middle button return OK rather than No.
            DialogResult r = ShowThis(owner, text, caption, abortContinue ? MessageBoxButtons.AbortRetryIgnore : MessageBoxButtons.OK,
                msgIcon == QSMsgBoxIcon.Exclamation ? MessageBoxIcon.Exclamation : MessageBoxIcon.Information);
            // An OK box returns OK from the button, or Cancel when closed otherwise.
            if (!abortContinue) return r;
            // The left button gives Yes, which becomes Abort; Continue or closing the box gives
            // Cancel, which becomes OK.
            return r == DialogResult.Yes ? DialogResult.Abort : DialogResult.OK;
        }
    }
}
