using System;
using System.IO;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Lists the routine files of the current routines folder: Run executes the chosen one,
    /// Browse opens any routine file. The buttons of the main window are restored to
    /// runButtonEnabled afterwards.
    /// </summary>
    public partial class CustomRoutinesDialog : Form
    {
        private bool runButtonEnabled;
        private string folder;

        public CustomRoutinesDialog(bool runButtonEnabled)
        {
            InitializeComponent();
            this.runButtonEnabled = runButtonEnabled;
            folder = new RoutinesManager(RoutinesManager.DefaultStandardRoutinesSysRevFolder, false).CurrentRoutinesFolder;
            if (Directory.Exists(folder))
                foreach (string f in Directory.GetFiles(folder, "*.qtl"))
                    listBoxRoutines.Items.Add(Path.GetFileName(f));
            buttonRun.Enabled = false;
        }

        private void listBoxRoutines_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonRun.Enabled = listBoxRoutines.SelectedIndex >= 0;
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            if (listBoxRoutines.SelectedIndex < 0) return;
            string routine = Path.Combine(folder, (string)listBoxRoutines.SelectedItem);
            Hide();
            MainForm.QSMainForm.ExecuteCustomRoutine(routine, runButtonEnabled);
            DialogResult = DialogResult.OK;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            Hide();
            MainForm.QSMainForm.LoadAndExecuteCustomRoutine(runButtonEnabled);
            DialogResult = DialogResult.OK;
        }
    }
}
