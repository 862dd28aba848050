using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Asks whether an old plate file is reprocessed with the current algorithm, with the details
    /// below the question and, when shown, the choice to keep the manual settings or re-analyze.
    /// The left button returns OK (Yes for Yes/No boxes), the right one Cancel (No).
    /// </summary>
    public partial class QSReprocessMessageBox : Form
    {
        private DialogResult result = DialogResult.Cancel;
        private MessageBoxButtons buttons;

        public QSReprocessMessageBox(Form owner)
        {
            InitializeComponent();
            Owner = owner;
        }

        public DialogResult ShowThis(IWin32Window owner, String question, String caption, MessageBoxButtons msgButtons, MessageBoxIcon msgIcon)
        {
            richTextBoxQuestion.Text = question;
            Text = caption;
            buttons = msgButtons;
            result = msgButtons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.Cancel;
            ShowDialog(owner);
            return result;
        }

        private void buttonLeft_Click(object sender, EventArgs e)
        {
            result = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            Close();
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            result = buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.Cancel;
            Close();
        }
    }
}
