using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Audit-log window of regulated mode: shows the plate's log entries. Before a save
    /// (ShowSaveMessage(true)) it also asks the reason for the change; OK logs that comment and
    /// returns OK, Cancel stops the save.
    /// </summary>
    public partial class QS21CFR11LogForm : Form
    {
        private MainForm QSMainForm;
        private bool saveMode;

        public QS21CFR11LogForm(MainForm mainForm)
        {
            InitializeComponent();
            QSMainForm = mainForm;
        }

        public void ShowSaveMessage(bool show)
        {
            saveMode = show;
            labelComment.Visible = textBoxComment.Visible = buttonCancel.Visible = show;
            buttonOK.Text = show ? "Save" : "Close";
            textBoxComment.Text = "";
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && QSMainForm.m_p21CFR11FunctionalityMgr != null)
                richTextBoxLog.Text = QSMainForm.m_p21CFR11FunctionalityMgr.PlateLogEntries;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (saveMode)
            {
                if (string.IsNullOrWhiteSpace(textBoxComment.Text))
                {
                    MessageBox.Show(this, "Enter a comment describing the reason for saving.", Text);
                    return;
                }
                QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry("Save comment: " + textBoxComment.Text.Trim());
            }
            DialogResult = DialogResult.OK;
        }
    }
}
