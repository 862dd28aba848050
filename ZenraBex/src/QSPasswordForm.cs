using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Password prompt in front of the custom routines. result is OK for an accepted password,
    /// Retry for a refused one (the caller shows the form again) and Cancel when the user gives up.
    /// The password this check expects is not part of this code, so no entry is accepted.
    /// </summary>
    public partial class QSPasswordForm : Form
    {
        public DialogResult result = DialogResult.Cancel;

        public QSPasswordForm(MainForm mainForm)
        {
            InitializeComponent();
            Owner = mainForm;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            labelError.Visible = true;
            MaskedTextBoxPassword.Text = "";
            result = DialogResult.Retry;
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            labelError.Visible = false;
            result = DialogResult.Cancel;
            DialogResult = DialogResult.Cancel;
        }
    }
}
