using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Asks the password that protects an exported PDF, or that none is wanted, and whether the
    /// table is rendered on a single page. result is OK or Cancel as the user closed it.
    /// </summary>
    public partial class QS21CFR11PDFPasswordForm : Form
    {
        public DialogResult result = DialogResult.Cancel;

        public QS21CFR11PDFPasswordForm(MainForm mainForm)
        {
            InitializeComponent();
            Owner = mainForm;
        }

        public string Password { get { return textBoxPassword.Text; } }
        public bool NoPasswordOptionChecked { get { return checkBoxNoPassword.Checked; } }
        public bool IsRenderInSinglePage { get { return checkBoxSinglePage.Checked; } }

        public void ShowPasswordError(bool show)
        {
            labelError.Visible = show;
        }

        private void checkBoxNoPassword_CheckedChanged(object sender, EventArgs e)
        {
            textBoxPassword.Enabled = !checkBoxNoPassword.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            result = DialogResult.OK;
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            result = DialogResult.Cancel;
            DialogResult = DialogResult.Cancel;
        }
    }
}
