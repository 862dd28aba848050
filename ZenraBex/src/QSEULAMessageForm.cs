using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Start-up reminder of the end-user licence agreement. Ticking "Do not show this message
    /// again" clears Settings.ShowEULAMessageForm, which the main window reads at start.
    /// </summary>
    public partial class QSEULAMessageForm : Form
    {
        public MainForm QSMainForm;

        public QSEULAMessageForm(MainForm mainForm)
        {
            InitializeComponent();
            QSMainForm = mainForm;
            Icon = mainForm.Icon;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (checkBoxDoNotShow.Checked)
            {
                ZenraBex.Properties.Settings.Default.ShowEULAMessageForm = false;
                ZenraBex.Properties.Settings.Default.Save();
            }
            Close();
        }
    }
}
