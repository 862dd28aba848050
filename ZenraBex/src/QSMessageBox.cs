using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Message box with three captioned buttons. ShowThis returns Yes for the left button, No
    /// for the middle one (OK when only OK was asked for) and Cancel for the right one; closing
    /// the box otherwise returns Cancel.
    /// </summary>
    public partial class QSMessageBox : Form
    {
        protected DialogResult result = DialogResult.Cancel;
        protected MessageBoxButtons buttons;

        public QSMessageBox(String message, String caption, MessageBoxButtons msgButtons, MessageBoxIcon msgIcon)
        {
            InitializeComponent();
            labelQuestion.Text = message;
            Text = caption;
            buttons = msgButtons;
        }

        public void setButtonLeftText(String text) { buttonLeft.Text = text; }
        public void setButtonMiddleText(String text) { buttonMiddle.Text = text; }
        public void setButtonRightText(String text) { buttonRight.Text = text; }

        public DialogResult ShowThis(IWin32Window owner, String message = "", String caption = "MessageBox", MessageBoxButtons msgButtons = MessageBoxButtons.OK, MessageBoxIcon msgIcon = MessageBoxIcon.Asterisk)
        {
            if (message != "") labelQuestion.Text = message;
            Text = caption;
            buttons = msgButtons;
            result = DialogResult.Cancel;
            ShowDialog(owner);
            return result;
        }

        private void buttonLeft_Click(object sender, EventArgs e) { result = DialogResult.Yes; Close(); }
        private void buttonMiddle_Click(object sender, EventArgs e) { result = buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No; Close(); }
        private void buttonRight_Click(object sender, EventArgs e) { result = DialogResult.Cancel; Close(); }
    }
}
