// Stand-in for Ookii.Dialogs' VistaFolderBrowserDialog: a folder picker that returns the chosen folder, shown here by
// the WinForms FolderBrowserDialog. Only the members ZenraBex calls (MainForm.LoadRawData.cs, MainForm.ResizingAndExport.cs).
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public class VistaFolderBrowserDialog
    {
        public string Description { get; set; } = "";
        /// <summary>The description is the only caption the stock folder dialog shows, so it stands as the title too.</summary>
        public bool UseDescriptionForTitle { get; set; }
        /// <summary>The folder to start in, and after OK the folder chosen.</summary>
        public string SelectedPath { get; set; } = "";

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Description;
                // Ookii opens in a folder given with a trailing Windows separator, as its callers give it
                // ("<plate folder>\", "C:\DrariRel\Data\"). The stock dialog finds no such folder, starts at the desktop,
                // and on OK with no other pick hands that path back, under which no file can be written: it gets the folder.
                dialog.SelectedPath = SelectedPath.TrimEnd('\\');
                DialogResult result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
                if (result == DialogResult.OK) SelectedPath = dialog.SelectedPath;
                return result;
            }
        }
    }
}
