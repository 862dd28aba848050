using System;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// About box: the main window fills richTextBoxAbout with the version, engine, firmware and
    /// instrument details before showing it.
    /// </summary>
    public partial class QSAboutBox : Form
    {
        public MainForm QSMainForm;

        public QSAboutBox(MainForm mainForm)
        {
            InitializeComponent();
            QSMainForm = mainForm;
            Icon = mainForm.Icon;
        }
    }
}
