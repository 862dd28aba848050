using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// QSMessageBox whose text is centred in the box.
    /// </summary>
    public class QSMessageBoxCenteredText : QSMessageBox
    {
        public QSMessageBoxCenteredText(String message, String caption, MessageBoxButtons msgButtons, MessageBoxIcon msgIcon)
            : base(message, caption, msgButtons, msgIcon)
        {
            labelQuestion.TextAlign = ContentAlignment.MiddleCenter;
        }
    }
}
