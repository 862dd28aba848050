using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Run log window (Ctrl+L): the event log and the error log of the run, written by the run's
    /// loggers. Closing it by its close box only hides it, so it keeps collecting.
    /// </summary>
    public partial class QSLoggingForm : Form
    {
        public MainForm QSMainForm;

        public QSLoggingForm(MainForm mainForm)
        {
            InitializeComponent();
            QSMainForm = mainForm;
        }

        public TextBoxEventLog RichTextBoxEventLog() { return textBoxEventLog; }
        public TextBoxEventLog RichTextBoxErrorLog() { return textBoxErrorLog; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
